namespace QuaneRen.MP2003
{
	/// <summary>
	/// Виды систем комплекса; значение хранится в таблице версии БД.
	/// </summary>
	internal enum SystemType
	{
		MobliDataServer = 1
	}
}
