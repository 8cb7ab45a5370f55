using System;

namespace QuaneRen.MP2003.MobileDataServer
{
	/// <summary>
	/// Ошибка в сохранённых настройках сервера.
	/// </summary>
	internal class MDSException : Exception
	{
		internal MDSException(string message) : base(message)
		{
		}
	}
}
