using System;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.DBManager.Updater;
using QuaneRen.MP2003.MobileDataServer.Settings;
using Xunit;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	public class DatabaseTests
	{
		[Fact]
		public void CreatedDatabaseIsUpdatedTo415AndLoadsItsSettings()
		{
			using (TestDatabase db = new TestDatabase())
			{
				Assert.Equal("База данных " + db.Name + " создана.", Assert.Single(Dialogs.Messages));
				Assert.True(SettingsManager.CheckDatabase());
				Assert.True(db.Manager.Settings.DBSettings.DBVersion == new BaseVersion(4, 15));
				Assert.Equal("Сервер данных", db.Manager.Settings.GeneralSettings.SystemTitle);
				Assert.Equal(1000, db.Manager.Settings.GeneralSettings.SystemId);
				Assert.Equal(new[] { 1, 2 }, db.Manager.Settings.GetProfileIDs());
			}
		}
	}
}
