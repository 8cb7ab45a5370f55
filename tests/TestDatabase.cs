using System;
using System.IO;

using Npgsql;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.DataProviders.PostgreDataProvider;
using QuaneRen.MP2003.DBManager.Updater;
using QuaneRen.MP2003.Globals;
using QuaneRen.MP2003.MobileDataServer.Settings;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	/// <summary>
	/// A new database on the PostgreSQL that .ci/run starts (localhost, postgres/postgres), made as
	/// the connection dialog's "Создать БД" makes it, brought to 4.15 and loaded as Program's start
	/// does; dropped on Dispose.
	/// </summary>
	internal sealed class TestDatabase : IDisposable
	{
		internal readonly string Name = "mds_test_" + Guid.NewGuid().ToString("N").Substring(0, 12);
		internal readonly string FileName;
		internal readonly SettingsManager Manager;

		internal static DBParam Param(string dbName)
		{
			DBParam param = DataBaseSettings.GetDefualtDBParam(DBType.Postgre);
			param.DBName = dbName;
			param.Password = "postgres";
			return param;
		}

		internal TestDatabase()
		{
			FileName = Path.Combine(Path.GetTempPath(), Name + ".xml");
			Manager = new SettingsManager(FileName);
			Manager.Settings.DBSettings.DBName = Name;
			Manager.Settings.DBSettings.Password = "postgres";
			Dialogs.Run(() => PostgrePublicHelper.CreateDb(Manager.Settings.DBSettings.GetDBParam(), SystemType.MobliDataServer), Dialogs.Ok);
			DBUpdater.UpdateBase(SystemType.MobliDataServer, 5, DBConst.UpdateScriptFileName);
			Manager.LoadDBParameters();
			Manager.LoadSettings();
		}

		internal static void Drop(string name)
		{
			NpgsqlConnection.ClearAllPools();
			MPDatabase.Run(Param("postgres"), connection => MPDatabase.Command(connection, "DROP DATABASE IF EXISTS \"" + name + "\"").ExecuteNonQuery());
		}

		public void Dispose()
		{
			Drop(Name);
			File.Delete(FileName);
		}
	}
}
