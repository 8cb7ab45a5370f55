using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using QuaneRen.MP2003.Database;
using QuaneRen.MP2003.Globals;
using QuaneRen.MP2003.MPLog;
using QuaneRen.MP2003.MobileDataServer.Settings.Clients;
using QuaneRen.MP2003.MobileDataServer.Settings.Connections;
using Xunit;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// The settings form writes auto-start under this key, so it is created first on a machine
		/// without it.
		/// </summary>
		internal static void CreateRunKey()
		{
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
		}

		public MainFormTests()
		{
			CreateRunKey();
		}

		private static void Select(Form form, string list)
		{
			// Change and Remove act on the selected row, and each test holds exactly one.
			Dialogs.Get<ListView>(form, list).Items[0].Selected = true;
		}

		[Fact]
		public void ClientIsAddedChangedAndRemovedInDatabaseAndDuplicateIdRefused()
		{
			using (TestDatabase db = new TestDatabase())
			using (MainForm form = new MainForm(db.Manager))
			{
				form.Show();
				Dialogs.Run(() => Dialogs.Click(form, "btnAddClient"), Dialogs.Fill("btnOK", "edtClientId", "C1", "edtClientSArea", "5", "edtClientName", "Ann"));
				// The duplicate id is refused with a message, and the database keeps the first
				// client unchanged.
				Dialogs.Run(() => Dialogs.Click(form, "btnAddClient"), Dialogs.Fill("btnOK", "edtClientId", "C1", "edtClientSArea", "6", "edtClientName", "Bob"), Dialogs.Ok);
				Assert.Equal(CultureStrings.ClientAlredyExists, Assert.Single(Dialogs.Messages));
				Client client = Assert.Single(Client.LoadClients());
				Assert.Equal(new object[] { "C1", 5, "Ann" }, new object[] { client.Id, client.SAreaId, client.Name });

				Select(form, "lvClients");
				Dialogs.Run(() => Dialogs.Click(form, "btnChangeClient"), Dialogs.Fill("btnOK", "edtClientSArea", "7", "edtClientName", "Carl"));
				client = Assert.Single(Client.LoadClients());
				Assert.Equal(new object[] { "C1", 7, "Carl" }, new object[] { client.Id, client.SAreaId, client.Name });

				Select(form, "lvClients");
				Dialogs.Run(() => Dialogs.Click(form, "btnRemoveClient"), Dialogs.Answer(DialogResult.Yes));
				// The confirmation text has a line break put into it.
				Assert.Equal(string.Format(CultureStrings.ConfirmClientRemove, Environment.NewLine), Assert.Single(Dialogs.Messages));
				Assert.Empty(Client.LoadClients());

				form.Close();
				// Closing the window directly, not through Exit, leaves the reason None.
				Assert.Equal(UserCloseReason.None, form.UserCloseReason);
			}
		}

		[Fact]
		public void ConnectionIsAddedAndRemovedInDatabase()
		{
			using (TestDatabase db = new TestDatabase())
			using (MainForm form = new MainForm(db.Manager))
			{
				form.Show();
				Dialogs.Run(() => Dialogs.Click(form, "btnAddConnection"), f =>
				{
					Dialogs.Set(f, "edtParameterString", "127.0.0.1");
					Dialogs.Get<NumericUpDown>(f, "nudIPPort").Value = 3000;
					Dialogs.Click(f, "btnOk");
				});
				SocketConnectionSettings connection = Assert.IsType<SocketConnectionSettings>(Assert.Single(BaseConnectionSettings.LoadConnections()));
				// This checks the address:port form.
				Assert.Equal("127.0.0.1:3000", connection.ToString());

				Select(form, "lvConnections");
				Dialogs.Run(() => Dialogs.Click(form, "btnRemoveConnection"), Dialogs.Answer(DialogResult.Yes));
				Assert.Equal(CultureStrings.ConfirmConnectionRemove, Assert.Single(Dialogs.Messages));
				Assert.Empty(BaseConnectionSettings.LoadConnections());
			}
		}

		[Fact]
		public void UsedSAreasListRefusesDuplicateAndKeepsItsIdsOnCancel()
		{
			List<int> ids = new List<int> { 5 };
			// The duplicate 5 is refused by the manager form after the id dialog closes. That is
			// why the step after Ok clicks Add on it again.
			Assert.True(Dialogs.Run(() => SAreasManagerForm.ManageSAreas(Dialogs.Owner, ids),
				form => Dialogs.Click(form, "btnAdd"), Dialogs.Fill("btnOk", "edtSAreaID", "5"), Dialogs.Ok,
				form => Dialogs.Click(form, "btnAdd"), Dialogs.Fill("btnOk", "edtSAreaID", "7"),
				form => Dialogs.Click(form, "btnOk")));
			Assert.Equal(CultureStrings.SAreaAlreadyInList, Assert.Single(Dialogs.Messages));
			Assert.Equal(new List<int> { 5, 7 }, ids);

			// Cancel returns false and leaves the caller's list as it was, even though 9 was
			// added.
			Assert.False(Dialogs.Run(() => SAreasManagerForm.ManageSAreas(Dialogs.Owner, ids),
				form => Dialogs.Click(form, "btnAdd"), Dialogs.Fill("btnOk", "edtSAreaID", "9"),
				form => Dialogs.Click(form, "btnCancel")));
			Assert.Equal(new List<int> { 5, 7 }, ids);
		}

		[Fact]
		public void ExitQuitsAndChangedDatabaseReboots()
		{
			using (TestDatabase db = new TestDatabase())
			{
				MainForm form = new MainForm(db.Manager);
				form.Show();
				Dialogs.Click(form, "btnExit");
				Assert.Equal(UserCloseReason.Quit, form.UserCloseReason);

				// A plain Exit has not written the settings file, but the database change does.
				Assert.False(File.Exists(db.FileName));
				// This is made before the database is changed, so it belongs to the starting
				// database.
				MPDatabaseLog log = new MPDatabaseLog();
				form = new MainForm(db.Manager);
				form.Show();
				Dialogs.Run(() => Dialogs.Click(form, "btnSettings"), f =>
					{
						Dialogs.Get<TabControl>(f, "tbcSettings").SelectedIndex = 1;
						Dialogs.Click(f, "btnChangeDB");
					}, Dialogs.Answer(DialogResult.Yes),
					Dialogs.Fill("btnOK", "edtDBName", db.Name + "_new"), Dialogs.Ok);
				// Messages[0] is the change confirmation, and RebootNeeded follows the dialog's
				// OK.
				Assert.Equal(CultureStrings.RebootNeeded, Dialogs.Messages[1]);
				Assert.Equal(UserCloseReason.Reboot, form.UserCloseReason);
				Assert.False(form.Visible);
				Assert.True(File.Exists(db.FileName));
				// The database log keeps writing to the database the program started on.
				log.Write(DateTime.Now, CultureStrings.MDSStoped, Log.MessageType.Information, MPLogInfoHolder.GetLogInfo(LogEventCodes.PDTServer.MDSInterface));
				// One row in the original database shows the log ignored the switch to the _new
				// name.
				Assert.Equal(1L, MPDatabase.Run(TestDatabase.Param(db.Name), c => MPDatabase.Command(c, "SELECT count(*) FROM mds_log").ExecuteScalar()));
			}
		}
	}
}
