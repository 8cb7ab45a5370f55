using System;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.Globals;

namespace QuaneRen.MP2003.MPLog
{
	/// <summary>
	/// Журнал в таблице mds_log БД программы.
	/// </summary>
	internal class MPDatabaseLog : ILogWriter
	{
		public void Write(DateTime time, string message, Log.MessageType messageType, LogInfo info)
		{
			MPDatabase.Execute("INSERT INTO mds_log (logged_at, message_type, event_code, system_id, message) VALUES (@p0, @p1, @p2, @p3, @p4)",
				time, (int)messageType, info.EventCode, info.LogParam, message);
		}
	}
}
