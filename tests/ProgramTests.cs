using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.Globals;
using Xunit;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void FirstStartAsksForTheDatabaseCreatesItAndOpensTheMainWindow()
		{
			string name = "mds_test_" + Guid.NewGuid().ToString("N").Substring(0, 12);
			string settingsFile = Path.Combine(Application.StartupPath, "MobileDataServer.xml");
			// With no settings file, Main takes the first-start path and asks for the database.
			File.Delete(settingsFile);
			// Under the test host the application base has no trailing separator.
			Consts.Globals.RemotingConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MobileDataServer.config");
			string caption = null;
			try
			{
				// The steps are: create the database, answer "created", OK the connection dialog,
				// answer DBUpdated, then read the main window's caption and exit.
				Dialogs.Run(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null),
					Dialogs.Fill("btnCreateDB", "edtDBName", name, "edtDBPassword", "postgres"),
					Dialogs.Ok,
					form => Dialogs.Click(form, "btnOK"),
					Dialogs.Ok,
					form => { caption = form.Text; Dialogs.Click(form, "btnExit"); });
				// The creation message is compared as literal text.
				Assert.Equal(new[] { "База данных " + name + " создана.", CultureStrings.DBUpdated }, Dialogs.Messages);
				Assert.Equal(AppInfo.GetAppName(SystemType.MobliDataServer) + " - Сервер данных", caption);
				Assert.Contains(name, File.ReadAllText(settingsFile));
				// Exiting through btnExit logs MDSStoped once into the new database.
				Assert.Equal(1L, MPDatabase.Scalar("SELECT count(*) FROM mds_log WHERE message = @p0", CultureStrings.MDSStoped));
			}
			finally
			{
				Log.ClearWritersList();
				File.Delete(settingsFile);
				TestDatabase.Drop(name);
			}
		}

		[Fact]
		public void SecondCopyWithoutTheUnlockSwitchWarnsAndLeaves()
		{
			// Held here as a running first copy holds it.
			using (Mutex firstCopy = new Mutex(false, "88864BD2-E260-4fa0-B103-266902BBCD85"))
			{
				// The single step answers the warning. Had the main window opened, no step would
				// be left for it and Run would fail.
				Dialogs.Run(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), Dialogs.Ok);
				Assert.Equal(new[] { string.Format(CultureStrings.MDSAlredyStarted, AppInfo.GetAppName(SystemType.MobliDataServer)) }, Dialogs.Messages);
			}
		}
	}
}
