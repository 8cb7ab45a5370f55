namespace QuaneRen.MP2003.MobileDataServer.Settings
{
	/// <summary>
	/// Параметры online-сервисов и синхронизации с сервером данных.
	/// </summary>
	internal class SynchronizationSettings
	{
		internal int OnLinePort = 2011;
		internal bool SynchronizationEnabled;
		internal bool SynchronizationRealizationDisabled;
		internal bool SynchronizationNewDataDisabled;
		internal string DsIPAddress = "127.0.0.1";
		internal int DsIPPort = 2010;
		internal int SelectedSyncProfile = 1;
	}
}
