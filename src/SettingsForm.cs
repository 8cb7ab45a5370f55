/*
 * Shows the server settings as a modal dialog and writes the accepted values back into the
 * MDSSettings passed to ShowSettings. ShowSettings builds the form, fills the controls with
 * ParseSettings and reads autostart state with SetAutoStart, then loops on ShowDialog, because the
 * database button closes the dialog with Abort to open the database dialog. On OK, btnOk_Click has
 * validated every numeric field, so the Fill methods can parse without checks. syncProfiles and
 * the combo items share indexes, and the grid edits syncProfileData, whose values move to and from
 * the selected profile.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;

using Microsoft.Win32;

using QuaneRen.Globals;
using QuaneRen.MP2003.Globals;
using QuaneRen.Globals.Forms;
using QuaneRen.MP2003.MobileDataServer.Settings;

namespace QuaneRen.MP2003.MobileDataServer
{
	internal partial class SettingsForm : Form
	{
		/// <summary>
		/// Range check used by btnOk_Click; returns false when the value is out of range and always
		/// sets message to the text to show.
		/// </summary>
		private delegate bool CheckValueDelegate(int value, out string message);

		/// <summary>
		/// Replaced only when LockPasswordForm reports a change; FillGeneralSettings writes it
		/// back.
		/// </summary>
		private string currentLockPassword;
		/// <summary>
		/// Edited through a copy in btnCleanUpScheduler_Click and copied field by field in
		/// FillDBCleanUpSettings.
		/// </summary>
		private ScheduleParam scheduler;
		/// <summary>
		/// One row per DataPumpSyncSettingsKeys value; code reads the columns by index, 0 key, 1
		/// description, 2 value, so their order must not change.
		/// </summary>
		private DataTable syncProfileData;
		/// <summary>
		/// Kept index-aligned with cbxDSSyncProfile.Items, because ParseSettings adds to both in
		/// the same step; the combo's SelectedIndex indexes this list directly.
		/// </summary>
		private List<DataPumpSynchronizationSettings> syncProfiles;

		/// <summary>
		/// Private, so ShowSettings is the only way to create the dialog.
		/// </summary>
		private SettingsForm()
		{
			InitializeComponent();

			
			syncProfiles = new List<DataPumpSynchronizationSettings>();
			syncProfileData = new DataTable();

			syncProfileData.Columns.Add(SyncConst.DataPumpConfig.Key).DataType = typeof(int);

			DataColumn column = syncProfileData.Columns.Add(SyncConst.DataPumpConfig.Description);
			column.DataType = typeof(string);
			column.MaxLength = 150;

			// AllowDBNull is false, so the (int)row[2] casts in FillSettings and RowValidating
			// never see DBNull.
			column = syncProfileData.Columns.Add(SyncConst.DataPumpConfig.Value);
			column.DataType = typeof(int);
			column.AllowDBNull = false;

			foreach (DataPumpSyncSettingsKeys key in Enum.GetValues(typeof(DataPumpSyncSettingsKeys)))
			{
				DataRow row = syncProfileData.NewRow();

				row[SyncConst.DataPumpConfig.Key] = key;
				row[SyncConst.DataPumpConfig.Description] = DataPumpSynchronizationSettings.GetKeyDescription(key);
				// Initial value, overwritten by ReloadPumpSettings once a profile is selected.
				row[SyncConst.DataPumpConfig.Value] = -1;

				syncProfileData.Rows.Add(row);
			}

			// Binds the grid columns to the table by name; the grid keeps the same column order,
			// so index 2 is the value in both.
			clmnKey.DataPropertyName = SyncConst.DataPumpConfig.Key;
			clmnDescription.DataPropertyName = SyncConst.DataPumpConfig.Description;
			clmnValue.DataPropertyName = SyncConst.DataPumpConfig.Value;

			dtgvDSSyncSettings.DataSource = syncProfileData;
		}

		/// <summary>
		/// Setting cbxDSSyncProfile.SelectedIndex raises SelectedIndexChanged, which loads that
		/// profile into the grid. If no profile ID matches the selected one, the combo stays at -1
		/// and btnOk_Click refuses to close.
		/// </summary>
		private void ParseSettings(MDSSettings settings)
		{
			ParseGeneralSettings(settings.GeneralSettings);
			ParseDBSettings(settings.DBSettings);
			ParseDBCleanUpSettings(settings.DbCleanUPSettings);

			foreach (int profileID in settings.GetProfileIDs())
			{
				syncProfiles.Add(settings.GetDataPumpSettings(profileID));
				cbxDSSyncProfile.Items.Add(settings.GetDataPumpSettings(profileID).ProfileTitle);

				if(profileID == settings.SynchronizationSettings.SelectedSyncProfile)
				{
					// Count - 1 is the index of the profile just added; for the third profile that
					// is 2.
					cbxDSSyncProfile.SelectedIndex = syncProfiles.Count - 1;
				}
			}

			ParseSynchronizationSettings(settings.SynchronizationSettings);

			dtgvDSSyncSettings.Columns[0].Visible = false;

			// Called directly because setting Checked raises CheckedChanged only when the value
			// changes.
			UpdateControls();
		}

		private void ParseSynchronizationSettings(SynchronizationSettings synchronizationSettings)
		{
			edtOnLineServicesPort.Text = synchronizationSettings.OnLinePort.ToString();
			chckbxDSSyncEnable.Checked = synchronizationSettings.SynchronizationEnabled;
			chckbxDSSyncRealisationDisable.Checked = synchronizationSettings.SynchronizationRealizationDisabled;
			chckbxDSSyncNewDataDisable.Checked = synchronizationSettings.SynchronizationNewDataDisabled;

			// FillSynchronizationSettings reverses this by splitting on ':', so the address part
			// must not contain one.
			edtDSLocation.Text = synchronizationSettings.DsIPAddress + ':' + synchronizationSettings.DsIPPort.ToString();
		}

		private void ParseDBCleanUpSettings(DBCleanUpSettings cleanUpSettings)
		{ 
			scheduler = cleanUpSettings.GetScheduleParam();
			edtLogClearPeriod.Text = cleanUpSettings.ArchiveDays.ToString();
		}

		private void ParseGeneralSettings(GeneralSettings generalSettings)
		{
			edtSystemName.Text = generalSettings.SystemTitle;
			edtSystemID.Text = generalSettings.SystemId.ToString();
			edtUsedAreas.Text = generalSettings.UsedSAreaIds;
			edtWaitBeforeConnect.Text = generalSettings.StartupDelay.ToString();
			edtLogMaxSize.Text = generalSettings.LogMaxSize.ToString();
			currentLockPassword = generalSettings.LockPassword;
		}

		private void ParseDBSettings(DataBaseSettings dbSettings)
		{
			edtDBServerLocation.Text = dbSettings.ServerName;
			edtDBName.Text = dbSettings.DBName;
			edtDBLogin.Text = dbSettings.Login;

			// The server field is hidden for Access; its text is still filled.
			edtDBServerLocation.Visible = dbSettings.DBType != Globals.DBType.Access;
			lblDBServerLocation.Visible = dbSettings.DBType != Globals.DBType.Access;

			edtDBType.Text = dbSettings.StringDBType;
			lblDBVersion.Text = CultureStrings.Version + dbSettings.DBVersion.Ver;
		}

		
		/// <summary>
		/// The text is parsed into IDs for the manager form and rewritten only if the user
		/// confirms.
		/// </summary>
		private void ChangeUsedSAreas()
		{
			List<int> ids = new List<int>();
			GeneralSettings.ParseUsedSAreasString(edtUsedAreas.Text, ids);

			if (SAreasManagerForm.ManageSAreas(this, ids))
				edtUsedAreas.Text = GeneralSettings.GetUsedSAreasString(ids);
		}

		private void ChangeLockPassword()
		{
			string lockPassword;
			if (LockPasswordForm.ChangeLockPassword(this, out lockPassword))
				currentLockPassword = lockPassword;
		}

		
		/// <summary>
		/// Writes a Run value under HKLM, so the process needs write access to that key. The stored
		/// command line holds the program's path in quotes, since it may contain spaces, and carries
		/// " /hidden". Deleting with false does not throw when the value is missing.
		/// </summary>
		private void SaveAutoStart()
		{
			string startPath = "\"" + Application.StartupPath + System.IO.Path.DirectorySeparatorChar + AppDomain.CurrentDomain.FriendlyName + "\" " + Consts.Globals.ParamRunService;
			using (RegistryKey runKey = Registry.LocalMachine.OpenSubKey(Consts.Globals.KeyName, true))
			{
				if (chckbxAutoStart.Checked)
				{
					runKey.SetValue(Consts.Globals.Application, startPath);
				}
				else
				{
					runKey.DeleteValue(Consts.Globals.Application, false);
				}
			}
		}

		/// <summary>
		/// Opens the same key read-only; the box reflects only whether the value exists, not what
		/// it holds.
		/// </summary>
		private void SetAutoStart()
		{
			using (RegistryKey runKey = Registry.LocalMachine.OpenSubKey(Consts.Globals.KeyName))
			{
				if (runKey.GetValue(Consts.Globals.Application) == null)
				{
					chckbxAutoStart.Checked = false;
					return;
				}
			}
			chckbxAutoStart.Checked = true;
		}

		private void UpdateControls()
		{
			bool syncEnabled = chckbxDSSyncEnable.Checked;
			// Clearing both boxes here means FillSynchronizationSettings stores false for them
			// whenever sync is off.
			if(!syncEnabled)
			{
				chckbxDSSyncRealisationDisable.Checked = false;
				chckbxDSSyncNewDataDisable.Checked = false;
			}

			edtDSLocation.Visible = syncEnabled;
			cbxDSSyncProfile.Visible = syncEnabled;
			lblDSSettingsCaption.Visible = syncEnabled;
			dtgvDSSyncSettings.Visible = syncEnabled;
			lblDSLocation.Visible = syncEnabled;
			lblDSSyncProfile.Visible = syncEnabled;
			chckbxDSSyncRealisationDisable.Visible = syncEnabled;
			chckbxDSSyncNewDataDisable.Visible = syncEnabled;
		}

		/// <summary>
		/// A parse failure shows the given message; when parsing succeeds, the delegate replaces
		/// the message with its own. "abc" gives the numeric message, "0" under checkAsPositive
		/// gives the greater-than-zero message. On failure the field's tab is selected and its text
		/// highlighted.
		/// </summary>
		private bool CheckInputField(string label, string message, int tabIdx, TextBox textBox, CheckValueDelegate checkValue)
		{
			int val;
			bool status = int.TryParse(textBox.Text, out val);
			if(status && checkValue != null)
			{
				status = checkValue(val, out message);
			}

			if(!status)
			{
				ShowError(label, message);

				tbcSettings.SelectedIndex = tabIdx;

				textBox.Focus();
				textBox.Select(0, textBox.Text.Length);
			}
			return status;
		}

		private void ShowError(string field, string message)
		{
			MPMessage.ShowError(String.Format(CultureStrings.IncorrectedValue, field, message));

			// Keeps the form open: btnOk_Click sets OK only once every check has passed.
			this.DialogResult = DialogResult.None;
		}

		/// <summary>
		/// CorrectionNeeded is set on the profile before its values are read into column 2. Values
		/// can be edited only for user profiles.
		/// </summary>
		private void ReloadPumpSettings(DataPumpSynchronizationSettings syncSettings)
		{
			syncSettings.CorrectionNeeded = true;
			foreach (DataRow row in syncProfileData.Rows)
			{
				DataPumpSyncSettingsKeys key = (DataPumpSyncSettingsKeys)row[0];
				row[2] = syncSettings[key];
			}
			dtgvDSSyncSettings.Columns[1].ReadOnly = true;
			dtgvDSSyncSettings.Columns[2].ReadOnly = !syncSettings.UserProfile;
		}






		/// <summary>
		/// Relies on btnOk_Click's checks; otherwise the Parse calls and the index lookup would
		/// throw. Database settings are not written here; they change only through
		/// DBConnectionForm. Grid values go back into the profile only for user profiles, the only
		/// ones whose grid was editable.
		/// </summary>
		private void FillSettings(MDSSettings settings)
		{
			FillGeneralSettings(settings.GeneralSettings);
			FillDBCleanUpSettings(settings.DbCleanUPSettings);

			DataPumpSynchronizationSettings syncSettings = syncProfiles[cbxDSSyncProfile.SelectedIndex];

			settings.SynchronizationSettings.SelectedSyncProfile = syncSettings.ProfileID;
			if(syncSettings.UserProfile)
			{
				foreach (DataRow row in syncProfileData.Rows)
				{
					DataPumpSyncSettingsKeys key = (DataPumpSyncSettingsKeys)row[0];
					syncSettings[key] = (int)row[2];
				}
			}

			FillSynchronizationSettings(settings.SynchronizationSettings);
		}

		private void FillSynchronizationSettings(SynchronizationSettings synchronizationSettings)
		{
			synchronizationSettings.OnLinePort = int.Parse(edtOnLineServicesPort.Text);
			synchronizationSettings.SynchronizationEnabled = chckbxDSSyncEnable.Checked;
			synchronizationSettings.SynchronizationRealizationDisabled = chckbxDSSyncRealisationDisable.Checked;
			synchronizationSettings.SynchronizationNewDataDisabled = chckbxDSSyncNewDataDisable.Checked;

			// btnOk_Click has checked that exactly two parts exist and that the second is numeric.
			string[] ds = edtDSLocation.Text.Split(':');
			synchronizationSettings.DsIPAddress = ds[0];
			synchronizationSettings.DsIPPort = int.Parse(ds[1]);
		}

		private void FillDBCleanUpSettings(DBCleanUpSettings dbCleanUpSettings)
		{
			dbCleanUpSettings.DayStartFrom = scheduler.DayStartFrom;
			dbCleanUpSettings.StartAtTime = scheduler.StartAtTime;
			dbCleanUpSettings.PeriodValue = scheduler.PeriodVal;
			dbCleanUpSettings.PeriodType = scheduler.PeriodTp;
			dbCleanUpSettings.StartAtDay = scheduler.StartAtDay;
			
			dbCleanUpSettings.ArchiveDays = int.Parse(edtLogClearPeriod.Text);
		}

		private void FillGeneralSettings(GeneralSettings generalSettings)
		{
			generalSettings.SystemTitle = edtSystemName.Text;
			generalSettings.SystemId = Int32.Parse(edtSystemID.Text);
			generalSettings.UsedSAreaIds = edtUsedAreas.Text;
			generalSettings.StartupDelay = Int32.Parse(edtWaitBeforeConnect.Text);
			generalSettings.LogMaxSize = Int32.Parse(edtLogMaxSize.Text);
			generalSettings.LockPassword = currentLockPassword;
		}
		

		internal static bool ShowSettings(IWin32Window owner, MDSSettings settings, out bool rebootRequired)
		{
			if(owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			if(settings == null)
			{
				throw new ArgumentNullException("settings");
			}

			using(SettingsForm f = new SettingsForm())
			{
				f.ParseSettings(settings);
				f.SetAutoStart();

				DialogResult resultFrm;

				// Abort means the user agreed to change the database. If that dialog returns true,
				// the result becomes OK with a reboot. Otherwise it stays Abort, and the settings
				// form is shown again with its edits intact.
				do
				{
					resultFrm = f.ShowDialog(owner);
					if (resultFrm == DialogResult.Abort && DBConnectionForm.ChangeDataBaseSettings(owner, settings.DBSettings))
					{
						rebootRequired = true;
						resultFrm = DialogResult.OK;
					}
					else
					{
						rebootRequired = false;
					}
				} while (resultFrm == DialogResult.Abort);

				bool result = resultFrm == DialogResult.OK;
				// Autostart is saved even when a reboot is required, but the other edits are
				// dropped in that case because FillSettings is skipped.
				if (resultFrm == DialogResult.OK)
				{
					f.SaveAutoStart();
				}

				if(result && !rebootRequired)
				{
					f.FillSettings(settings);
				}

				return result;
			}
		}



		#region Обработчики событий

		private void btnChangeUsedAreas_Click(object sender, EventArgs e)
		{
			ChangeUsedSAreas();
		}

		private void btnLockParameters_Click(object sender, EventArgs e)
		{
			ChangeLockPassword();
		}

		private void btnChangeDB_Click(object sender, EventArgs e)
		{
			if (MPMessage.YesNoQuestion(CultureStrings.ChangesCancelConfirm) != DialogResult.Yes)
			{
				// Keeps the dialog open; Abort, which ShowSettings answers with the database
				// dialog, is set only on Yes.
				DialogResult = DialogResult.None;
			}
			else
				DialogResult = DialogResult.Abort;
		}

		private void btnCleanUpScheduler_Click(object sender, EventArgs e)
		{
			// The copy goes out by ref and is adopted only if the scheduler dialog reports
			// success.
			ScheduleParam sp = scheduler;
			if (SchedulerForm.ManageScheduler(this, ref sp))
				scheduler = sp;
		}



		private void chckbxDSSyncEnable_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void cbxDSSyncProfile_SelectedIndexChanged(object sender, EventArgs e)
		{
			// -1 means nothing is selected, so no profile is loaded.
			if (cbxDSSyncProfile.SelectedIndex == -1)
			{
				return;
			}

			ReloadPumpSettings(syncProfiles[cbxDSSyncProfile.SelectedIndex]);
		}

		private void dtgvDSSyncSettings_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Raised when the grid cannot commit a cell, such as text typed into the int value
			// column.
			MPMessage.ShowErrorEx(CultureStrings.ValueMustBeNumeric, e.Exception);
		}

		private void dtgvDSSyncSettings_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			// ColumnIndex is the current cell's column, so the row is checked only when focus
			// leaves from the value column.
			if(e.ColumnIndex != 2)
			{
				return;
			}

			DataPumpSyncSettingsKeys key = (DataPumpSyncSettingsKeys)syncProfileData.Rows[e.RowIndex][0];

			try
			{
				// CheckKeyValue signals a bad value by throwing; cancelling keeps focus on the row
				// until it is corrected.
				DataPumpSynchronizationSettings.CheckKeyValue(key, (int)syncProfileData.Rows[e.RowIndex][2]);
			}
			catch (Exception ex)
			{
				e.Cancel = true;
				MPMessage.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// Checks run in tab order and stop at the first failure, which ShowError leaves at
		/// DialogResult.None. btnOk has no DialogResult of its own, so only the final line closes
		/// the dialog with OK.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			CheckValueDelegate checkAsPositive = delegate(int value, out string message)
			{
				message = CultureStrings.ValueMustBeGraterZero;
				return value > 0;
			};
			CheckValueDelegate checkAsNonNegative = delegate(int value, out string message)
			{
				message = CultureStrings.ValueMustBeNonNegative;
				return value >= 0;
			};

			if (!CheckInputField(lblSystemID.Text, CultureStrings.ValueMustBeNumeric, 0, edtSystemID, checkAsPositive))
			{
				return;
			}

			if (!CheckInputField(lblWaitBeforeConnect.Text, CultureStrings.ValueMustBeNumeric, 0, edtWaitBeforeConnect, checkAsNonNegative))
			{
				return;
			}

			if (!CheckInputField(lblLogMaxSize.Text, CultureStrings.ValueMustBeNumeric, 0, edtLogMaxSize, checkAsPositive))
			{
				return;
			}

			if (!CheckInputField(lblLogClearPeriod.Text, CultureStrings.ValueMustBeNumeric, 1, edtLogClearPeriod, checkAsPositive))
			{
				return;
			}

			if (!CheckInputField(lblOnLineServicesPort.Text, CultureStrings.ValueMustBeNumeric, 2, edtOnLineServicesPort, checkAsPositive))
			{
				return;
			}

			// The location must be "IPv4:port"; a value such as "host:80:1" splits into three
			// parts and fails. It is checked even when sync is disabled.
			string[] ds = edtDSLocation.Text.Split(':');
			if (ds.Length != 2)
			{
				ShowError(lblDSLocation.Text, CultureStrings.DSLocationIncorrect);
				return;
			}
			else if(!StringHelper.ValidateIP4(ds[0]))
			{
				ShowError(lblDSLocation.Text, CultureStrings.DSLocationIncorrect);
				return;
			}
			else if(!StringHelper.IsNumeric(ds[1]))
			{
				ShowError(lblDSLocation.Text, CultureStrings.DSLocationIncorrect);
				return;
			}

			if (cbxDSSyncProfile.SelectedIndex == -1)
			{
				ShowError(lblDSSyncProfile.Text, CultureStrings.DSSyncProfileNotSelected);

				tbcSettings.SelectedIndex = 2;

				cbxDSSyncProfile.Focus();

				this.DialogResult = DialogResult.None;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
		
		#endregion
	}
}
