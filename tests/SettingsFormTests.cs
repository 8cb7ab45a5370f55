using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;

using QuaneRen.MP2003.MobileDataServer.Settings;
using Xunit;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	public class SettingsFormTests
	{
		public SettingsFormTests()
		{
			MainFormTests.CreateRunKey();
		}

		private static Action<Form> PickProfile(int index, int syncInterval, string button)
		{
			return form =>
			{
				Dialogs.Get<ComboBox>(form, "cbxDSSyncProfile").SelectedIndex = index;
				// Rows are indexed by the key's value and column 2 holds the value, so the table
				// must follow the enum order.
				Dialogs.Get<DataTable>(form, "syncProfileData").Rows[(int)DataPumpSyncSettingsKeys.SyncInterval][2] = syncInterval;
				Dialogs.Click(form, button);
			};
		}

		[Fact]
		public void FieldsAndUserProfileComeBackOnOkAndPredefinedProfileStaysAsItWas()
		{
			using (TestDatabase db = new TestDatabase())
			{
				MDSSettings settings = db.Manager.Settings;
				// These start opposite to the expected results, so the assertions show the dialog
				// wrote them.
				bool rebootRequired = true, predefinedReadOnly = false;
				Assert.True(Dialogs.Run(() => SettingsForm.ShowSettings(Dialogs.Owner, settings, out rebootRequired),
					form =>
					{
						Dialogs.Get<CheckBox>(form, "chckbxDSSyncEnable").Checked = true;
						// edtDSLocation is split at the colon into address and port.
						Dialogs.Fill("btnOk", "edtSystemName", "Склад", "edtSystemID", "77", "edtWaitBeforeConnect", "5", "edtLogMaxSize", "20",
							"edtLogClearPeriod", "3", "edtOnLineServicesPort", "2022", "edtDSLocation", "10.0.0.5:2012")(form);
						// Profile index 1 is saved as SelectedSyncProfile 2, and its interval of
						// 30 is kept.
						PickProfile(1, 30, "btnOk")(form);
					}));
				Assert.False(rebootRequired);
				GeneralSettings general = settings.GeneralSettings;
				Assert.Equal(new object[] { "Склад", 77, 5, 20, 3 }, new object[] { general.SystemTitle, general.SystemId, general.StartupDelay, general.LogMaxSize, settings.DbCleanUPSettings.ArchiveDays });
				SynchronizationSettings sync = settings.SynchronizationSettings;
				Assert.Equal(new object[] { 2022, true, "10.0.0.5", 2012, 2 }, new object[] { sync.OnLinePort, sync.SynchronizationEnabled, sync.DsIPAddress, sync.DsIPPort, sync.SelectedSyncProfile });
				Assert.Equal(30, settings.GetDataPumpSettings(2)[DataPumpSyncSettingsKeys.SyncInterval]);

				Assert.True(Dialogs.Run(() => SettingsForm.ShowSettings(Dialogs.Owner, settings, out rebootRequired),
					form =>
					{
						PickProfile(0, 45, "btnOk")(form);
						// The predefined profile's value column is read-only. The 45 put into the
						// table is not saved, and the interval stays 15.
						predefinedReadOnly = Dialogs.Get<DataGridView>(form, "dtgvDSSyncSettings").Columns[2].ReadOnly;
					}));
				Assert.True(predefinedReadOnly);
				Assert.Equal(1, sync.SelectedSyncProfile);
				Assert.Equal(15, settings.GetDataPumpSettings(1)[DataPumpSyncSettingsKeys.SyncInterval]);
			}
		}

		[Fact]
		public void WrongSystemIdAndServerLocationAreRefusedAndNoKeepsTheDatabase()
		{
			using (TestDatabase db = new TestDatabase())
			{
				bool rebootRequired;
				int tab = -1;
				Assert.False(Dialogs.Run(() => SettingsForm.ShowSettings(Dialogs.Owner, db.Manager.Settings, out rebootRequired),
					form =>
					{
						// The refusal of SystemID 0 switches to tab 0, as tab records below.
						Dialogs.Get<TabControl>(form, "tbcSettings").SelectedIndex = 2;
						Dialogs.Fill("btnOk", "edtSystemID", "0")(form);
					},
					Dialogs.Ok,
					form =>
					{
						tab = Dialogs.Get<TabControl>(form, "tbcSettings").SelectedIndex;
						// 1000 is accepted, but a location without a port is refused.
						Dialogs.Fill("btnOk", "edtSystemID", "1000", "edtDSLocation", "10.0.0.5")(form);
					},
					Dialogs.Ok,
					form =>
					{
						Dialogs.Get<TabControl>(form, "tbcSettings").SelectedIndex = 1;
						// The change-database question is answered No. The form stays open and the
						// database is kept, and Cancel then returns false.
						Dialogs.Click(form, "btnChangeDB");
					},
					Dialogs.Answer(DialogResult.No),
					Dialogs.Fill("btnCancel")));
				Assert.Equal(0, tab);
				Assert.Equal(new[] { CultureStrings.IncorrectedValue, CultureStrings.IncorrectedValue, CultureStrings.ChangesCancelConfirm }, Dialogs.Messages);
				Assert.Equal(1000, db.Manager.Settings.GeneralSettings.SystemId);
			}
		}

		[Fact]
		public void AutoStartBoxWritesAndRemovesTheRunValue()
		{
			using (TestDatabase db = new TestDatabase())
			{
				bool rebootRequired;
				foreach (bool autoStart in new[] { true, false })
				{
					Dialogs.Run(() => SettingsForm.ShowSettings(Dialogs.Owner, db.Manager.Settings, out rebootRequired), form =>
					{
						Dialogs.Get<CheckBox>(form, "chckbxAutoStart").Checked = autoStart;
						Dialogs.Click(form, "btnOk");
					});
					// Unchecking the box removes the value, so it reads null.
					object value = Registry.LocalMachine.OpenSubKey(Consts.Globals.KeyName).GetValue("Chelentano");
					// The path is quoted, so a folder with spaces in its name still starts the program.
					Assert.Equal(autoStart ? "\"" + Path.Combine(Application.StartupPath, AppDomain.CurrentDomain.FriendlyName) + "\" " + Consts.Globals.ParamRunService : null, value);
				}
			}
		}
	}
}
