using System;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.Globals;

namespace QuaneRen.MP2003.MPLog
{
	/// <summary>
	/// Журнал в таблице mds_log БД, на которой программа запущена: параметры подключения
	/// берутся при создании и не меняются до перезапуска.
	/// </summary>
	internal class MPDatabaseLog : ILogWriter
	{
		private readonly DBParam param = MPDatabase.Param();

		public void Write(DateTime time, string message, Log.MessageType messageType, LogInfo info)
		{
			MPDatabase.Run(param, connection => MPDatabase.Command(connection, "INSERT INTO mds_log (logged_at, message_type, event_code, system_id, message) VALUES (@p0, @p1, @p2, @p3, @p4)",
				time, (int)messageType, info.EventCode, info.LogParam, message).ExecuteNonQuery());
		}
	}
}
