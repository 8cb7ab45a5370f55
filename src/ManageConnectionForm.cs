/*
 * Collects connection settings for a workstation link over either an IP socket or IrDA, creating a
 * new settings object or editing an existing one. The constructor binds the device type list to
 * the combo box and lays out the fields for the first type. cbxDeviceType_SelectedIndexChanged
 * swaps labels and fields whenever the type changes. After OK, AddConnection or ChangeConnection
 * calls ParseConnectionSettings, which copies the fields into the settings object by selected
 * index. btnOk_Click keeps the dialog open until the parameter text is filled in and, for sockets,
 * passes StringHelper.ValidateIP4.
 */
using System;
using System.Windows.Forms;

using QuaneRen.Globals;
using QuaneRen.Globals.Forms;
using QuaneRen.MP2003.MobileDataServer.Settings.Connections;
using QuaneRen.MP2003.MobileDataServer.Devices.IO.Device;

namespace QuaneRen.MP2003.MobileDataServer
{
  /// <summary>
  /// Диалог управления подключением рабочих станций
  /// </summary>
  internal class ManageConnectionForm : Form
  {
    /// <summary>
    /// Список используемых видов устройств
    /// </summary>
    private DeviceTypeHelper deviceTypes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox gbxParameters;
    private System.Windows.Forms.NumericUpDown nudIPPort;
    private System.Windows.Forms.Label lblIPPort;
    private System.Windows.Forms.TextBox edtParameterString;
    private System.Windows.Forms.Label lblParameterString;
    private System.Windows.Forms.Label lblDeviceType;
    private System.Windows.Forms.ComboBox cbxDeviceType;
    private System.Windows.Forms.CheckBox chckbxLockDevice;
    /// <summary>
    /// Data source of cbxDeviceType; deviceTypes fills it in the constructor, and the combo box
    /// shows each item's Value.
    /// </summary>
    private System.Windows.Forms.BindingSource bsDeviceName;
    #region Конструктор
    /// <summary>
    /// Конструктор
    /// </summary>
    private ManageConnectionForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      //Создание списка доступных драйверов
      deviceTypes = new DeviceTypeHelper();
      deviceTypes.SetBinding(this.bsDeviceName);
      cbxDeviceType.DisplayMember = "Value";

      //Формирование диалога
      cbxDeviceType.SelectedIndex = 0;
      // Called directly because assigning SelectedIndex may raise no change event, yet the fields
      // must still be set up for index 0.
      cbxDeviceType_SelectedIndexChanged(null, null);
		}
    #endregion
    /// <summary>
    /// Формирует параметры подключения по информации формы
    /// </summary>
    /// <param name="settings">Указатель на результирующий объект</param>
    private void ParseConnectionSettings(BaseConnectionSettings settings)
    {
      // Indices follow the order of deviceTypes: 0 is a socket, 1 is IrDA. settings must be of the
      // matching type, since the as-cast otherwise gives null.
      switch (cbxDeviceType.SelectedIndex)
      {
        // The port comes from the NumericUpDown, whose Value is confined to 2200–65535, so the
        // Int32 conversion cannot overflow.
        case  0: //Подключение по сетевому IP соединению
          (settings as SocketConnectionSettings).IPAddress = edtParameterString.Text.Trim();
          (settings as SocketConnectionSettings).IPPort = Convert.ToInt32(nudIPPort.Value);
          break;
        case 1: //Подключение через IRDA  интерфейс
          (settings as IrDAConnectionSettings).IrDAConnection = edtParameterString.Text.Trim();
          break;
        // Any other index, including -1 when nothing is selected, throws.
        default:
          throw new NotImplementedException();
      }

      //Установка дополнительной информации о подключении
      settings.DeviceConnectionState = chckbxLockDevice.Checked ? DeviceConnectionState.Block : DeviceConnectionState.Allow;
    }
    /// <summary>
    /// Добавление подключения
    /// </summary>
    /// <param name="owner">Хозяин окна</param>
    /// <param name="settings">Создаваемый объект настроек подключения</param>
    /// <returns>Флаг - подтверждение или нет</returns>
    internal static bool AddConnection(IWin32Window owner, out BaseConnectionSettings settings)
    {
      using (ManageConnectionForm form = new ManageConnectionForm()) 
      {
        form.Text = CultureStrings.AddConnectionCaption;

        // The form stays alive inside the using block, so its controls can still be read after
        // ShowDialog returns.
        bool result = form.ShowDialog(owner) == DialogResult.OK;
        if (result)
        {
          // The selected list entry decides the concrete settings type, which has to match the
          // index cases in ParseConnectionSettings.
          settings = BaseConnectionSettings.CreateConnection(form.deviceTypes[form.cbxDeviceType.SelectedIndex]);
          form.ParseConnectionSettings(settings);
        }
        else
          settings = null;
        // settings is null whenever false is returned.
        return result;
      }
    }
    /// <summary>
    /// Изменение подключения
    /// </summary>
    /// <param name="owner">Хозяин окна</param>
    /// <param name="settings">Изменяемый объект настроек подключения</param>
    /// <returns>Флаг - подтверждение или нет</returns>
    internal static bool ChangeConnection(IWin32Window owner, BaseConnectionSettings settings)
    {
      if (settings == null)
        throw new ArgumentNullException("settings");

      using (ManageConnectionForm form = new ManageConnectionForm()) 
      {
        form.Text = CultureStrings.ChangeConnectionCaption;
        // The type is locked because ParseConnectionSettings casts the existing object by index; a
        // different index would make that cast yield null.
        form.cbxDeviceType.Enabled = false;
        switch (settings.DeviceType)
        {
          case DeviceClient.DeviceTypeEnum.Socket:
            // The index is set before the text because the change handler clears the address or
            // loads the IrDA default. Text assigned first would be overwritten.
            form.cbxDeviceType.SelectedIndex = 0;
            SocketConnectionSettings s = settings as SocketConnectionSettings;
            form.edtParameterString.Text = s.IPAddress;
            // IPPort must lie within 2200–65535, since NumericUpDown throws for values outside
            // Minimum and Maximum.
            form.nudIPPort.Value = s.IPPort;
            break;
          case DeviceClient.DeviceTypeEnum.IrDA:
            form.cbxDeviceType.SelectedIndex = 1;
            IrDAConnectionSettings i = settings as IrDAConnectionSettings;
            form.edtParameterString.Text = i.IrDAConnection;
            break;
        }
        form.chckbxLockDevice.Checked = settings.DeviceConnectionState == DeviceConnectionState.Block;
          
        // On Cancel the settings object is left untouched; on OK it is overwritten in place.
        bool result = form.ShowDialog(owner) == DialogResult.OK;
        if (result)
          form.ParseConnectionSettings(settings);
        return result;
      }
    }
    #region Обработчики событий

    private void cbxDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (cbxDeviceType.SelectedIndex == -1)
        return;

      switch (cbxDeviceType.SelectedIndex)
      {
        case 0:
          lblParameterString.Text = CultureStrings.IPAddress;
          lblIPPort.Visible = true;
          nudIPPort.Visible = true;
          // Socket: the address is typed by hand and the port field is shown.
          edtParameterString.ReadOnly = false;
          edtParameterString.Text = String.Empty;
          break;
        case 1:
          lblParameterString.Text = CultureStrings.IrDAConnectionString;
          lblIPPort.Visible = false;
          nudIPPort.Visible = false;
          // IrDA: the connection string is fixed to IrDAConnectionDefaultValue and made read-only,
          // and the port is hidden.
          edtParameterString.ReadOnly = true;
          edtParameterString.Text = IrDAConnectionSettings.IrDAConnectionDefaultValue;
          break;
        default:
          throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Подтверждение ввода данных
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOk_Click(object sender, System.EventArgs e)
    {
      // The port test applies only while the port field is visible, that is, for sockets.
      if (string.IsNullOrEmpty(edtParameterString.Text.Trim()) ||
        nudIPPort.Visible && (nudIPPort.Value == 0))
      {
        MessageBox.Show(this, CultureStrings.SettingsIncorrect, CultureStrings.Warning, 
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        DialogResult = DialogResult.None;
        return;
      }
      if (cbxDeviceType.SelectedIndex == 0 && !StringHelper.ValidateIP4(edtParameterString.Text.Trim()))
      {
        MessageBox.Show(this, CultureStrings.SettingsIncorrect, CultureStrings.Warning, 
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        DialogResult = DialogResult.None;
        // The rejected address is selected and focused so the user can retype it directly.
        edtParameterString.SelectAll();
        edtParameterString.Focus();
        return;
      }
      this.DialogResult = DialogResult.OK;
    }
    #endregion

    #region Рабочие функции
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// edtParameterString.MaxLength is 15, the length of the longest dotted IPv4 address,
    /// 255.255.255.255. The port starts at 11025, inside its 2200–65535 range.
    /// </summary>
    private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageConnectionForm));
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.gbxParameters = new System.Windows.Forms.GroupBox();
      this.chckbxLockDevice = new System.Windows.Forms.CheckBox();
      this.nudIPPort = new System.Windows.Forms.NumericUpDown();
      this.lblIPPort = new System.Windows.Forms.Label();
      this.edtParameterString = new System.Windows.Forms.TextBox();
      this.lblParameterString = new System.Windows.Forms.Label();
      this.lblDeviceType = new System.Windows.Forms.Label();
      this.cbxDeviceType = new System.Windows.Forms.ComboBox();
      this.bsDeviceName = new System.Windows.Forms.BindingSource(this.components);
      this.gbxParameters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudIPPort)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsDeviceName)).BeginInit();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnCancel.Location = new System.Drawing.Point(176, 185);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(104, 26);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Отменить";
      // 
      // btnOk
      // 
      this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnOk.Location = new System.Drawing.Point(64, 185);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(104, 26);
      this.btnOk.TabIndex = 3;
      this.btnOk.Tag = "";
      this.btnOk.Text = "Принять";
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // gbxParameters
      // 
      this.gbxParameters.Controls.Add(this.chckbxLockDevice);
      this.gbxParameters.Controls.Add(this.nudIPPort);
      this.gbxParameters.Controls.Add(this.lblIPPort);
      this.gbxParameters.Controls.Add(this.edtParameterString);
      this.gbxParameters.Controls.Add(this.lblParameterString);
      this.gbxParameters.Location = new System.Drawing.Point(12, 52);
      this.gbxParameters.Name = "gbxParameters";
      this.gbxParameters.Size = new System.Drawing.Size(268, 127);
      this.gbxParameters.TabIndex = 2;
      this.gbxParameters.TabStop = false;
      this.gbxParameters.Text = "Параметры подключения";
      // 
      // chckbxLockDevice
      // 
      this.chckbxLockDevice.AutoSize = true;
      this.chckbxLockDevice.Location = new System.Drawing.Point(6, 97);
      this.chckbxLockDevice.Name = "chckbxLockDevice";
      this.chckbxLockDevice.Size = new System.Drawing.Size(176, 17);
      this.chckbxLockDevice.TabIndex = 4;
      this.chckbxLockDevice.Text = "Подключение заблокировано";
      this.chckbxLockDevice.UseVisualStyleBackColor = true;
      // 
      // nudIPPort
      // 
      this.nudIPPort.Location = new System.Drawing.Point(6, 71);
      this.nudIPPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.nudIPPort.Minimum = new decimal(new int[] {
            2200,
            0,
            0,
            0});
      this.nudIPPort.Name = "nudIPPort";
      this.nudIPPort.Size = new System.Drawing.Size(256, 20);
      this.nudIPPort.TabIndex = 3;
      this.nudIPPort.Value = new decimal(new int[] {
            11025,
            0,
            0,
            0});
      // 
      // lblIPPort
      // 
      this.lblIPPort.AutoSize = true;
      this.lblIPPort.Location = new System.Drawing.Point(6, 55);
      this.lblIPPort.Name = "lblIPPort";
      this.lblIPPort.Size = new System.Drawing.Size(32, 13);
      this.lblIPPort.TabIndex = 2;
      this.lblIPPort.Text = "Порт";
      // 
      // edtParameterString
      // 
      this.edtParameterString.Location = new System.Drawing.Point(6, 32);
      this.edtParameterString.MaxLength = 15;
      this.edtParameterString.Name = "edtParameterString";
      this.edtParameterString.Size = new System.Drawing.Size(256, 20);
      this.edtParameterString.TabIndex = 1;
      // 
      // lblParameterString
      // 
      this.lblParameterString.AutoSize = true;
      this.lblParameterString.Location = new System.Drawing.Point(6, 16);
      this.lblParameterString.Name = "lblParameterString";
      this.lblParameterString.Size = new System.Drawing.Size(35, 13);
      this.lblParameterString.TabIndex = 0;
      this.lblParameterString.Text = "label2";
      // 
      // lblDeviceType
      // 
      this.lblDeviceType.AutoSize = true;
      this.lblDeviceType.Location = new System.Drawing.Point(12, 9);
      this.lblDeviceType.Name = "lblDeviceType";
      this.lblDeviceType.Size = new System.Drawing.Size(96, 13);
      this.lblDeviceType.TabIndex = 0;
      this.lblDeviceType.Text = "Тип подключения";
      // 
      // cbxDeviceType
      // 
      this.cbxDeviceType.DataSource = this.bsDeviceName;
      this.cbxDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxDeviceType.FormattingEnabled = true;
      this.cbxDeviceType.Location = new System.Drawing.Point(15, 25);
      this.cbxDeviceType.Name = "cbxDeviceType";
      this.cbxDeviceType.Size = new System.Drawing.Size(265, 21);
      this.cbxDeviceType.TabIndex = 1;
      this.cbxDeviceType.SelectedIndexChanged += new System.EventHandler(this.cbxDeviceType_SelectedIndexChanged);
      // 
      // ManageConnectionForm
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(292, 223);
      this.Controls.Add(this.gbxParameters);
      this.Controls.Add(this.cbxDeviceType);
      this.Controls.Add(this.lblDeviceType);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ManageConnectionForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "ManageDeviceForm";
      this.gbxParameters.ResumeLayout(false);
      this.gbxParameters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudIPPort)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsDeviceName)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
