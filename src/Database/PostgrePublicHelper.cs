using System;

using QuaneRen.Globals.Forms;
using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.Globals;
using QuaneRen.MP2003.MobileDataServer;

namespace QuaneRen.MP2003.DataProviders.PostgreDataProvider
{
	internal static class PostgrePublicHelper
	{
		/// <summary>
		/// Создаёт БД на сервере и в ней таблицу версии с типом системы и версией 0.0.
		/// Об успехе или ошибке сообщает сам.
		/// </summary>
		internal static void CreateDb(DBParam param, SystemType systemType)
		{
			DBParam server = param;
			server.DBName = "postgres";
			try
			{
				MPDatabase.Run(server, connection =>
					MPDatabase.Command(connection, "CREATE DATABASE \"" + param.DBName.Replace("\"", "\"\"") + "\"").ExecuteNonQuery());
				MPDatabase.Run(param, connection =>
					MPDatabase.Command(connection,
						"CREATE TABLE db_version (system_type integer NOT NULL, hi_ver integer NOT NULL, lo_ver integer NOT NULL);" +
						"INSERT INTO db_version (system_type, hi_ver, lo_ver) VALUES (@p0, 0, 0)", (int)systemType).ExecuteNonQuery());
			}
			catch (MPDbException ex)
			{
				MPMessage.ShowErrorEx(CultureStrings.DBError, ex);
				return;
			}
			MPMessage.ShowInfo(string.Format("База данных {0} создана.", param.DBName));
		}
	}
}
