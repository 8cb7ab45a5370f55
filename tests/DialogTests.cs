using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;

using QuaneRen.MP2003.Globals;
using QuaneRen.MP2003.MobileDataServer.Settings;
using QuaneRen.MP2003.MobileDataServer.Settings.Clients;
using QuaneRen.MP2003.MobileDataServer.Settings.Connections;
using Xunit;

namespace QuaneRen.MP2003.MobileDataServer.Tests
{
	/// <summary>
	/// Each test's step list has to be used up exactly. Dialogs.Run fails if a dialog is left open
	/// or a step is left over.
	/// </summary>
	public class DialogTests
	{
		[Fact]
		public void DatabaseDialogFillsTypeDefaultsRefusesEmptyLoginAndSavesOnlyOnOk()
		{
			DataBaseSettings settings = new DataBaseSettings();
			DBParam shown = new DBParam();
			// A refused OK shows a message box. Dialogs.Ok closes it, and the dialog becomes the
			// top form again, so the next step acts on it.
			bool result = Dialogs.Run(() => DBConnectionForm.ChangeDataBaseSettings(Dialogs.Owner, settings),
				form =>
				{
					// A user's pick: the index changes, then SelectionChangeCommitted is raised.
					ComboBox type = Dialogs.Get<ComboBox>(form, "cbxDBType");
					type.SelectedIndex = 1;
					typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(type, new object[] { EventArgs.Empty });
					// This is read before OK, so it holds what picking index 1 put into the
					// fields. The assertion below expects the Firebird200 defaults.
					shown = ((DBConnectionForm)form).DBParam;
					// The login is left empty so that OK is refused with DBLoginEmpty.
					Dialogs.Fill("btnOK", "edtDBLogin", "")(form);
				},
				Dialogs.Ok,
				Dialogs.Fill("btnOK", "edtDBServer", " srv ", "edtDBName", " db ", "edtDBLogin", " user ", "edtDBPassword", " pw "));
			Assert.True(result);
			Assert.Equal(DataBaseSettings.GetDefualtDBParam(DBType.Firebird200), shown);
			Assert.Equal(new[] { CultureStrings.DBLoginEmpty }, Dialogs.Messages);
			// The fields were typed with surrounding spaces but are saved trimmed.
			Assert.Equal(new DBParam { DBType = DBType.Firebird200, ServerLocation = "srv", DBName = "db", Login = "user", Password = "pw" }, settings.GetDBParam());

			// Fields edited and then cancelled must leave the saved settings unchanged.
			Assert.False(Dialogs.Run(() => DBConnectionForm.ChangeDataBaseSettings(Dialogs.Owner, settings),
				Dialogs.Fill("btnCancel", "edtDBName", "other", "edtDBLogin", "other")));
			Assert.Equal("db", settings.DBName);
			Assert.Equal("user", settings.Login);
		}

		[Fact]
		public void LockPasswordIsGivenOnlyWhenBothBoxesMatch()
		{
			string password = null;
			// The two boxes differ only in case, and that still counts as a mismatch.
			bool result = Dialogs.Run(() => LockPasswordForm.ChangeLockPassword(Dialogs.Owner, out password),
				Dialogs.Fill("btnOK", "edtNewPassword", "secret", "edtConfirmationPassword", "Secret"),
				Dialogs.Ok,
				Dialogs.Fill("btnOK", "edtConfirmationPassword", "secret"));
			Assert.True(result);
			Assert.Equal("secret", password);
			Assert.Equal(new[] { CultureStrings.PasswordMismatch }, Dialogs.Messages);
		}

		[Fact]
		public void SAreaDialogAcceptsOnlyAPositiveNumber()
		{
			int id = 0;
			// Empty, non-numeric and zero input are all refused. Zero gives the same message as
			// "1a", not a separate one.
			Assert.True(Dialogs.Run(() => ManageSAreaForm.AddSArea(Dialogs.Owner, out id),
				Dialogs.Fill("btnOk"), Dialogs.Ok,
				Dialogs.Fill("btnOk", "edtSAreaID", "1a"), Dialogs.Ok,
				Dialogs.Fill("btnOk", "edtSAreaID", "0"), Dialogs.Ok,
				Dialogs.Fill("btnOk", "edtSAreaID", "42")));
			Assert.Equal(42, id);
			Assert.Equal(new[] { CultureStrings.SAreaIDEmpty, CultureStrings.SAreaMustBeNumeric, CultureStrings.SAreaMustBeNumeric }, Dialogs.Messages);

			string shown = null;
			// The current id, 42, is shown, and the edited value comes back through ref.
			Assert.True(Dialogs.Run(() => ManageSAreaForm.ManageSArea(Dialogs.Owner, ref id),
				form => { shown = Dialogs.Get<TextBox>(form, "edtSAreaID").Text; Dialogs.Fill("btnOk", "edtSAreaID", "43")(form); }));
			Assert.Equal("42", shown);
			Assert.Equal(43, id);
		}

		[Fact]
		public void ConnectionDialogGivesSocketAndIrDAProfilesAndEditsInPlace()
		{
			BaseConnectionSettings added = null;
			// "localhost" is refused with SettingsIncorrect, and the same dialog then accepts
			// 127.0.0.1. The checked lock box is expected back as Block.
			Assert.True(Dialogs.Run(() => ManageConnectionForm.AddConnection(Dialogs.Owner, out added),
				Dialogs.Fill("btnOk", "edtParameterString", "localhost"),
				Dialogs.Ok,
				form =>
				{
					Dialogs.Get<NumericUpDown>(form, "nudIPPort").Value = 5000;
					Dialogs.Get<CheckBox>(form, "chckbxLockDevice").Checked = true;
					Dialogs.Fill("btnOk", "edtParameterString", "127.0.0.1")(form);
				}));
			Assert.Equal(new[] { CultureStrings.SettingsIncorrect }, Dialogs.Messages);
			SocketConnectionSettings socket = Assert.IsType<SocketConnectionSettings>(added);
			Assert.Equal("127.0.0.1", socket.IPAddress);
			Assert.Equal(5000, socket.IPPort);
			Assert.Equal(DeviceConnectionState.Block, socket.DeviceConnectionState);

			// Device type index 1 gives an IrDA profile. OK with no edits yields its default value
			// and Allow.
			Assert.True(Dialogs.Run(() => ManageConnectionForm.AddConnection(Dialogs.Owner, out added),
				form => { Dialogs.Get<ComboBox>(form, "cbxDeviceType").SelectedIndex = 1; Dialogs.Click(form, "btnOk"); }));
			Assert.Equal(IrDAConnectionSettings.IrDAConnectionDefaultValue, Assert.IsType<IrDAConnectionSettings>(added).IrDAConnection);
			Assert.Equal(DeviceConnectionState.Allow, added.DeviceConnectionState);

			// Only the port and the lock are changed: the address must have been shown.
			Assert.True(Dialogs.Run(() => ManageConnectionForm.ChangeConnection(Dialogs.Owner, socket),
				form =>
				{
					Dialogs.Get<NumericUpDown>(form, "nudIPPort").Value = 6000;
					Dialogs.Get<CheckBox>(form, "chckbxLockDevice").Checked = false;
					Dialogs.Click(form, "btnOk");
				}));
			Assert.Equal("127.0.0.1", socket.IPAddress);
			Assert.Equal(6000, socket.IPPort);
			Assert.Equal(DeviceConnectionState.Allow, socket.DeviceConnectionState);
		}

		[Fact]
		public void ClientDialogRefusesMissingFieldsAndGivesTheClientItsArea()
		{
			Client client = new Client();
			// The refusals come in this order: no id, then no area picked, then a name of only a
			// space. Area index 1 of { 5, 7 } gives 7.
			Assert.True(Dialogs.Run(() => ManageClientsForm.ManageClient(Dialogs.Owner, new ReadOnlyCollection<int>(new[] { 5, 7 }), client),
				Dialogs.Fill("btnOK", "edtClientName", "Ivan"), Dialogs.Ok,
				Dialogs.Fill("btnOK", "edtClientId", "c1"), Dialogs.Ok,
				form => { Dialogs.Get<ComboBox>(form, "cbxClientSarea").SelectedIndex = 1; Dialogs.Fill("btnOK", "edtClientName", " ")(form); }, Dialogs.Ok,
				Dialogs.Fill("btnOK", "edtClientName", "Ivan")));
			Assert.Equal(new[] { CultureStrings.SettingsIncorrect, CultureStrings.SettingsIncorrect, CultureStrings.SettingsIncorrect }, Dialogs.Messages);
			Assert.Equal("c1", client.Id);
			Assert.Equal(7, client.SAreaId);
			Assert.Equal("Ivan", client.Name);

			// With the list { 0 }, the area is taken from the edtClientSArea text, as the
			// assertion shows.
			Assert.True(Dialogs.Run(() => ManageClientsForm.ManageClient(Dialogs.Owner, new ReadOnlyCollection<int>(new[] { 0 }), client),
				Dialogs.Fill("btnOK", "edtClientSArea", "12")));
			Assert.Equal(12, client.SAreaId);
		}
	}
}
