using System;
using System.Collections.Generic;
using System.IO;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.DBManager.Updater;
using QuaneRen.MP2003.Globals;
using QuaneRen.MP2003.MobileDataServer.Settings;
using Xunit;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	/// <summary>
	/// The tests share the static MPDatabase.Param, which the most recently created SettingsManager
	/// sets.
	/// </summary>
	public class DatabaseTests
	{
		[Fact]
		public void CreatedDatabaseIsUpdatedTo415AndLoadsItsSettings()
		{
			using (TestDatabase db = new TestDatabase())
			{
				// Creating the database must produce exactly one message, the creation notice.
				Assert.Equal("База данных " + db.Name + " создана.", Assert.Single(Dialogs.Messages));
				Assert.True(SettingsManager.CheckDatabase());
				Assert.True(db.Manager.Settings.DBSettings.DBVersion == new BaseVersion(4, 15));
				Assert.Equal("Сервер данных", db.Manager.Settings.GeneralSettings.SystemTitle);
				Assert.Equal(1000, db.Manager.Settings.GeneralSettings.SystemId);
				// A new database holds profiles 1 and 2, returned in ascending order.
				Assert.Equal(new[] { 1, 2 }, db.Manager.Settings.GetProfileIDs());
			}
		}

		[Fact]
		public void SavedSettingsAreReadBackByANewManager()
		{
			using (TestDatabase db = new TestDatabase())
			{
				MDSSettings s = db.Manager.Settings;
				GeneralSettings g = s.GeneralSettings;
				g.SystemTitle = "Склад 2";
				g.SystemId = 1234;
				g.UsedSAreaIds = "3,5";
				g.StartupDelay = 7;
				g.LogMaxSize = 20;
				g.LockPassword = "pw";
				DBCleanUpSettings c = s.DbCleanUPSettings;
				c.ArchiveDays = 5;
				c.DayStartFrom = new DateTime(2020, 2, 3);
				c.StartAtTime = new DateTime(2020, 2, 3, 4, 5, 6);
				c.PeriodValue = 2;
				c.PeriodType = PeriodType.Week;
				c.StartAtDay = 3;
				SynchronizationSettings y = s.SynchronizationSettings;
				y.OnLinePort = 3000;
				y.SynchronizationEnabled = y.SynchronizationRealizationDisabled = y.SynchronizationNewDataDisabled = true;
				y.DsIPAddress = "10.0.0.2";
				y.DsIPPort = 3001;
				y.SelectedSyncProfile = 2;
				// Reading 50 back later requires profile 2 to be a user profile, since only those
				// are saved.
				s.GetDataPumpSettings(2)[DataPumpSyncSettingsKeys.PackageSize] = 50;
				s.GetDataPumpSettings(2).CorrectionNeeded = true;
				db.Manager.SaveSettings();

				// With the shared store cleared, the new manager sees only what SaveSettings wrote
				// to the file.
				FileSettings.Values.Clear();
				// This manager rebinds MPDatabase.Param to its own settings, loaded from the same
				// file.
				SettingsManager manager = new SettingsManager(db.FileName);
				manager.LoadFileSettings();
				manager.LoadSettings();
				Assert.Equal("7", FileSettings.GetString(DBConst.waitBeforeConnect, "0"));
				MDSSettings l = manager.Settings;
				// The name comes from the file, not from the default "DataServer".
				Assert.Equal(db.Name, l.DBSettings.DBName);
				Assert.Equal(new object[] { "Склад 2", 1234, "3,5", 7, 20, "pw" }, new object[] { l.GeneralSettings.SystemTitle, l.GeneralSettings.SystemId,
					l.GeneralSettings.UsedSAreaIds, l.GeneralSettings.StartupDelay, l.GeneralSettings.LogMaxSize, l.GeneralSettings.LockPassword });
				c = l.DbCleanUPSettings;
				// Dates round trip because DateFormat keeps seconds.
				Assert.Equal(new object[] { 5, s.DbCleanUPSettings.DayStartFrom, s.DbCleanUPSettings.StartAtTime, (byte)2, PeriodType.Week, (byte)3 },
					new object[] { c.ArchiveDays, c.DayStartFrom, c.StartAtTime, c.PeriodValue, c.PeriodType, c.StartAtDay });
				y = l.SynchronizationSettings;
				Assert.Equal(new object[] { 3000, true, true, true, "10.0.0.2", 3001, 2 }, new object[] { y.OnLinePort, y.SynchronizationEnabled,
					y.SynchronizationRealizationDisabled, y.SynchronizationNewDataDisabled, y.DsIPAddress, y.DsIPPort, y.SelectedSyncProfile });
				Assert.Equal(50, l.GetDataPumpSettings(2)[DataPumpSyncSettingsKeys.PackageSize]);
			}
		}

		[Fact]
		public void CheckDatabaseIsFalseForDatabasesNotOfThisProgram()
		{
			// The postgres database must hold no db_version row for this program.
			DataBaseSettings settings = new SettingsManager("none.xml").Settings.DBSettings;
			settings.DBName = "postgres";
			settings.Password = "postgres";
			Assert.False(SettingsManager.CheckDatabase());
			// With Access, CheckDatabase returns false before any query.
			settings.DBType = DBType.Access;
			Assert.False(SettingsManager.CheckDatabase());
		}

		[Fact]
		public void WrongPasswordReachesCallerAsMPDbExceptionWithServerMessage()
		{
			DataBaseSettings settings = new SettingsManager("none.xml").Settings.DBSettings;
			settings.DBName = "postgres";
			settings.Password = "wrong";
			// CheckDatabase does not catch connection errors, so the server text reaches the
			// caller.
			MPDbException ex = Assert.Throws<MPDbException>(() => SettingsManager.CheckDatabase());
			Assert.Contains("password authentication failed", ex.Message);
		}

		[Fact]
		public void VersionsCompareByValue()
		{
			BaseVersion v = new BaseVersion(4, 15);
			Assert.True(new BaseVersion(4, 15) == v && !(new BaseVersion(4, 15) != v));
			Assert.True(new BaseVersion(4, 16) != v && !(new BaseVersion(4, 16) == v));
			// 4.2 < 4.15 shows that the minor part compares as a number.
			Assert.True(new BaseVersion(4, 2) < v && !(new BaseVersion(4, 2) > v));
			Assert.True(new BaseVersion(5, 0) > v && !(new BaseVersion(5, 0) < v));
			// The major part decides first: 3.20 < 4.15.
			Assert.True(new BaseVersion(3, 20) < v);
			Assert.False(v < v || v > v);
		}

		[Fact]
		public void CheckKeyValueRejectsWrongValuesWithTheirMessages()
		{
			Func<DataPumpSyncSettingsKeys, int, string> error = (key, value) =>
			{
				try
				{
					DataPumpSynchronizationSettings.CheckKeyValue(key, value);
					return null;
				}
				catch (Exception ex)
				{
					return ex.Message;
				}
			};
			// SyncInterval rejects 0 and below, while other keys accept 0.
			Assert.Equal(CultureStrings.WrongUpdateInterval, error(DataPumpSyncSettingsKeys.SyncInterval, 0));
			Assert.Equal(CultureStrings.WrongUpdateInterval, error(DataPumpSyncSettingsKeys.SyncInterval, -1));
			Assert.Equal(CultureStrings.ValueMustBeNonNegative, error(DataPumpSyncSettingsKeys.PackageSize, -1));
			Assert.Equal(CultureStrings.ValueMustBeNonNegative, error(DataPumpSyncSettingsKeys.RetryCount, -1));
			Assert.Null(error(DataPumpSyncSettingsKeys.SyncInterval, 1));
			Assert.Null(error(DataPumpSyncSettingsKeys.PackageSize, 0));
		}

		[Fact]
		public void UsedAreasTextIsParsedAndWritten()
		{
			// The list starts non-empty to show that parsing clears it.
			List<int> ids = new List<int> { 9 };
			GeneralSettings.ParseUsedSAreasString("0", ids);
			Assert.Empty(ids);
			Assert.Equal("0", GeneralSettings.GetUsedSAreasString(ids));
			GeneralSettings.ParseUsedSAreasString("7,8", ids);
			Assert.Equal(new[] { 7, 8 }, ids);
			Assert.Equal("7,8", GeneralSettings.GetUsedSAreasString(ids));
		}

		[Fact]
		public void UpdateBaseRunsNewerBlocksInOrderBelowTheBound()
		{
			using (TestDatabase db = new TestDatabase())
			{
				string script = Path.Combine(Path.GetTempPath(), db.Name + ".sql");
				// 4.2 is below the database's version and 5.1 not below the bound: neither may run.
				File.WriteAllText(script, "-- version 4.2\nSELECT 1/0;\n-- version 4.16\nCREATE TABLE t (v int);\n"
					+ "-- version 4.17\nINSERT INTO t VALUES (1);\n-- version 5.1\nINSERT INTO t VALUES (2);\n");
				// The script is deleted even if UpdateBase throws.
				try
				{
					DBUpdater.UpdateBase(SystemType.MobliDataServer, 5, script);
				}
				finally
				{
					File.Delete(script);
				}
				db.Manager.LoadDBParameters();
				// Only 4.16 and 4.17 ran, so the table exists and holds 1. PostgreSQL's sum of int
				// is bigint, hence 1L.
				Assert.Equal(new BaseVersion(4, 17), db.Manager.Settings.DBSettings.DBVersion);
				Assert.Equal(1L, MPDatabase.Scalar("SELECT sum(v) FROM t"));
			}
		}
	}
}
