namespace QuaneRen.MP2003.MobileDataServer
{
	partial class SettingsForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
			this.tbpDatabase = new System.Windows.Forms.TabPage();
			this.gbxDBCCleanUpSettings = new System.Windows.Forms.GroupBox();
			this.edtLogClearPeriod = new System.Windows.Forms.TextBox();
			this.btnCleanUpScheduler = new System.Windows.Forms.Button();
			this.lblLogClearPeriodDays = new System.Windows.Forms.Label();
			this.lblLogClearPeriod = new System.Windows.Forms.Label();
			this.gbxDBSettings = new System.Windows.Forms.GroupBox();
			this.edtDBName = new System.Windows.Forms.TextBox();
			this.edtDBServerLocation = new System.Windows.Forms.TextBox();
			this.edtDBLogin = new System.Windows.Forms.TextBox();
			this.lblDBVersion = new System.Windows.Forms.Label();
			this.lblDBLogin = new System.Windows.Forms.Label();
			this.lblDBName = new System.Windows.Forms.Label();
			this.lblDBServerLocation = new System.Windows.Forms.Label();
			this.edtDBType = new System.Windows.Forms.TextBox();
			this.btnChangeDB = new System.Windows.Forms.Button();
			this.lblDBType = new System.Windows.Forms.Label();
			this.tbpCommon = new System.Windows.Forms.TabPage();
			this.btnLockParameters = new System.Windows.Forms.Button();
			this.edtLogMaxSize = new System.Windows.Forms.TextBox();
			this.edtWaitBeforeConnect = new System.Windows.Forms.TextBox();
			this.lblLogMaxSize = new System.Windows.Forms.Label();
			this.lblWaitBeforeConnect = new System.Windows.Forms.Label();
			this.gbxSArea = new System.Windows.Forms.GroupBox();
			this.btnChangeUsedAreas = new System.Windows.Forms.Button();
			this.edtUsedAreas = new System.Windows.Forms.TextBox();
			this.lblUsedAreas = new System.Windows.Forms.Label();
			this.gbxApplicationSettings = new System.Windows.Forms.GroupBox();
			this.edtSystemID = new System.Windows.Forms.TextBox();
			this.edtSystemName = new System.Windows.Forms.TextBox();
			this.lblSystemID = new System.Windows.Forms.Label();
			this.lblSystemName = new System.Windows.Forms.Label();
			this.chckbxAutoStart = new System.Windows.Forms.CheckBox();
			this.tbcSettings = new System.Windows.Forms.TabControl();
			this.tbpExternalSync = new System.Windows.Forms.TabPage();
			this.chckbxDSSyncRealisationDisable = new System.Windows.Forms.CheckBox();
			this.gbxDataServerSync = new System.Windows.Forms.GroupBox();
			this.lblDSSettingsCaption = new System.Windows.Forms.Label();
			this.cbxDSSyncProfile = new System.Windows.Forms.ComboBox();
			this.lblDSSyncProfile = new System.Windows.Forms.Label();
			this.dtgvDSSyncSettings = new System.Windows.Forms.DataGridView();
			this.clmnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.chckbxDSSyncEnable = new System.Windows.Forms.CheckBox();
			this.lblDSLocation = new System.Windows.Forms.Label();
			this.edtDSLocation = new System.Windows.Forms.TextBox();
			this.gbxOnLineServices = new System.Windows.Forms.GroupBox();
			this.edtOnLineServicesPort = new System.Windows.Forms.TextBox();
			this.lblOnLineServicesPort = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.chckbxDSSyncNewDataDisable = new System.Windows.Forms.CheckBox();
			this.tbpDatabase.SuspendLayout();
			this.gbxDBCCleanUpSettings.SuspendLayout();
			this.gbxDBSettings.SuspendLayout();
			this.tbpCommon.SuspendLayout();
			this.gbxSArea.SuspendLayout();
			this.gbxApplicationSettings.SuspendLayout();
			this.tbcSettings.SuspendLayout();
			this.tbpExternalSync.SuspendLayout();
			this.gbxDataServerSync.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgvDSSyncSettings)).BeginInit();
			this.gbxOnLineServices.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbpDatabase
			// 
			this.tbpDatabase.Controls.Add(this.gbxDBCCleanUpSettings);
			this.tbpDatabase.Controls.Add(this.gbxDBSettings);
			this.tbpDatabase.Location = new System.Drawing.Point(4, 22);
			this.tbpDatabase.Name = "tbpDatabase";
			this.tbpDatabase.Size = new System.Drawing.Size(426, 358);
			this.tbpDatabase.TabIndex = 4;
			this.tbpDatabase.Text = "База данных";
			this.tbpDatabase.UseVisualStyleBackColor = true;
			// 
			// gbxDBCCleanUpSettings
			// 
			this.gbxDBCCleanUpSettings.Controls.Add(this.edtLogClearPeriod);
			this.gbxDBCCleanUpSettings.Controls.Add(this.btnCleanUpScheduler);
			this.gbxDBCCleanUpSettings.Controls.Add(this.lblLogClearPeriodDays);
			this.gbxDBCCleanUpSettings.Controls.Add(this.lblLogClearPeriod);
			this.gbxDBCCleanUpSettings.Location = new System.Drawing.Point(6, 150);
			this.gbxDBCCleanUpSettings.Name = "gbxDBCCleanUpSettings";
			this.gbxDBCCleanUpSettings.Size = new System.Drawing.Size(413, 175);
			this.gbxDBCCleanUpSettings.TabIndex = 1;
			this.gbxDBCCleanUpSettings.TabStop = false;
			// 
			// edtLogClearPeriod
			// 
			this.edtLogClearPeriod.Location = new System.Drawing.Point(238, 17);
			this.edtLogClearPeriod.MaxLength = 9;
			this.edtLogClearPeriod.Name = "edtLogClearPeriod";
			this.edtLogClearPeriod.Size = new System.Drawing.Size(50, 20);
			this.edtLogClearPeriod.TabIndex = 1;
			this.edtLogClearPeriod.Text = "1";
			// 
			// btnCleanUpScheduler
			// 
			this.btnCleanUpScheduler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCleanUpScheduler.Location = new System.Drawing.Point(8, 48);
			this.btnCleanUpScheduler.Name = "btnCleanUpScheduler";
			this.btnCleanUpScheduler.Size = new System.Drawing.Size(280, 26);
			this.btnCleanUpScheduler.TabIndex = 3;
			this.btnCleanUpScheduler.Text = "Расписание удаления устаревших записей...";
			this.btnCleanUpScheduler.Click += new System.EventHandler(this.btnCleanUpScheduler_Click);
			// 
			// lblLogClearPeriodDays
			// 
			this.lblLogClearPeriodDays.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLogClearPeriodDays.Location = new System.Drawing.Point(289, 18);
			this.lblLogClearPeriodDays.Name = "lblLogClearPeriodDays";
			this.lblLogClearPeriodDays.Size = new System.Drawing.Size(52, 16);
			this.lblLogClearPeriodDays.TabIndex = 2;
			this.lblLogClearPeriodDays.Text = "суток";
			this.lblLogClearPeriodDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLogClearPeriod
			// 
			this.lblLogClearPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLogClearPeriod.Location = new System.Drawing.Point(3, 18);
			this.lblLogClearPeriod.Name = "lblLogClearPeriod";
			this.lblLogClearPeriod.Size = new System.Drawing.Size(240, 16);
			this.lblLogClearPeriod.TabIndex = 0;
			this.lblLogClearPeriod.Text = "Сохранять записи журналов на протяжении:";
			this.lblLogClearPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbxDBSettings
			// 
			this.gbxDBSettings.Controls.Add(this.edtDBName);
			this.gbxDBSettings.Controls.Add(this.edtDBServerLocation);
			this.gbxDBSettings.Controls.Add(this.edtDBLogin);
			this.gbxDBSettings.Controls.Add(this.lblDBVersion);
			this.gbxDBSettings.Controls.Add(this.lblDBLogin);
			this.gbxDBSettings.Controls.Add(this.lblDBName);
			this.gbxDBSettings.Controls.Add(this.lblDBServerLocation);
			this.gbxDBSettings.Controls.Add(this.edtDBType);
			this.gbxDBSettings.Controls.Add(this.btnChangeDB);
			this.gbxDBSettings.Controls.Add(this.lblDBType);
			this.gbxDBSettings.Location = new System.Drawing.Point(6, 8);
			this.gbxDBSettings.Name = "gbxDBSettings";
			this.gbxDBSettings.Size = new System.Drawing.Size(413, 136);
			this.gbxDBSettings.TabIndex = 0;
			this.gbxDBSettings.TabStop = false;
			// 
			// edtDBName
			// 
			this.edtDBName.Location = new System.Drawing.Point(92, 80);
			this.edtDBName.Name = "edtDBName";
			this.edtDBName.ReadOnly = true;
			this.edtDBName.Size = new System.Drawing.Size(196, 20);
			this.edtDBName.TabIndex = 6;
			// 
			// edtDBServerLocation
			// 
			this.edtDBServerLocation.Location = new System.Drawing.Point(92, 56);
			this.edtDBServerLocation.Name = "edtDBServerLocation";
			this.edtDBServerLocation.ReadOnly = true;
			this.edtDBServerLocation.Size = new System.Drawing.Size(196, 20);
			this.edtDBServerLocation.TabIndex = 4;
			// 
			// edtDBLogin
			// 
			this.edtDBLogin.Location = new System.Drawing.Point(92, 104);
			this.edtDBLogin.Name = "edtDBLogin";
			this.edtDBLogin.ReadOnly = true;
			this.edtDBLogin.Size = new System.Drawing.Size(196, 20);
			this.edtDBLogin.TabIndex = 9;
			// 
			// lblDBVersion
			// 
			this.lblDBVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDBVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDBVersion.Location = new System.Drawing.Point(296, 83);
			this.lblDBVersion.Name = "lblDBVersion";
			this.lblDBVersion.Size = new System.Drawing.Size(112, 16);
			this.lblDBVersion.TabIndex = 7;
			this.lblDBVersion.Text = "Версия:";
			this.lblDBVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDBLogin
			// 
			this.lblDBLogin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDBLogin.Location = new System.Drawing.Point(37, 104);
			this.lblDBLogin.Name = "lblDBLogin";
			this.lblDBLogin.Size = new System.Drawing.Size(53, 17);
			this.lblDBLogin.TabIndex = 8;
			this.lblDBLogin.Text = "Логин:";
			this.lblDBLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDBName
			// 
			this.lblDBName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDBName.Location = new System.Drawing.Point(8, 84);
			this.lblDBName.Name = "lblDBName";
			this.lblDBName.Size = new System.Drawing.Size(82, 16);
			this.lblDBName.TabIndex = 5;
			this.lblDBName.Text = "Название БД:";
			this.lblDBName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDBServerLocation
			// 
			this.lblDBServerLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDBServerLocation.Location = new System.Drawing.Point(18, 60);
			this.lblDBServerLocation.Name = "lblDBServerLocation";
			this.lblDBServerLocation.Size = new System.Drawing.Size(72, 16);
			this.lblDBServerLocation.TabIndex = 3;
			this.lblDBServerLocation.Text = "Сервер БД:";
			this.lblDBServerLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edtDBType
			// 
			this.edtDBType.Location = new System.Drawing.Point(8, 32);
			this.edtDBType.Name = "edtDBType";
			this.edtDBType.ReadOnly = true;
			this.edtDBType.Size = new System.Drawing.Size(280, 20);
			this.edtDBType.TabIndex = 1;
			// 
			// btnChangeDB
			// 
			this.btnChangeDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChangeDB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnChangeDB.Location = new System.Drawing.Point(294, 31);
			this.btnChangeDB.Name = "btnChangeDB";
			this.btnChangeDB.Size = new System.Drawing.Size(112, 23);
			this.btnChangeDB.TabIndex = 2;
			this.btnChangeDB.Text = "Изменить БД...";
			this.btnChangeDB.Click += new System.EventHandler(this.btnChangeDB_Click);
			// 
			// lblDBType
			// 
			this.lblDBType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDBType.Location = new System.Drawing.Point(6, 15);
			this.lblDBType.Name = "lblDBType";
			this.lblDBType.Size = new System.Drawing.Size(208, 16);
			this.lblDBType.TabIndex = 0;
			this.lblDBType.Text = "Формат внутренней базы данных:";
			// 
			// tbpCommon
			// 
			this.tbpCommon.Controls.Add(this.btnLockParameters);
			this.tbpCommon.Controls.Add(this.edtLogMaxSize);
			this.tbpCommon.Controls.Add(this.edtWaitBeforeConnect);
			this.tbpCommon.Controls.Add(this.lblLogMaxSize);
			this.tbpCommon.Controls.Add(this.lblWaitBeforeConnect);
			this.tbpCommon.Controls.Add(this.gbxSArea);
			this.tbpCommon.Controls.Add(this.gbxApplicationSettings);
			this.tbpCommon.Controls.Add(this.chckbxAutoStart);
			this.tbpCommon.Location = new System.Drawing.Point(4, 22);
			this.tbpCommon.Name = "tbpCommon";
			this.tbpCommon.Size = new System.Drawing.Size(426, 358);
			this.tbpCommon.TabIndex = 1;
			this.tbpCommon.Text = "Общие";
			this.tbpCommon.UseVisualStyleBackColor = true;
			// 
			// btnLockParameters
			// 
			this.btnLockParameters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnLockParameters.Location = new System.Drawing.Point(7, 259);
			this.btnLockParameters.Name = "btnLockParameters";
			this.btnLockParameters.Size = new System.Drawing.Size(166, 26);
			this.btnLockParameters.TabIndex = 6;
			this.btnLockParameters.Text = "Параметры блокировки...";
			this.btnLockParameters.Click += new System.EventHandler(this.btnLockParameters_Click);
			// 
			// edtLogMaxSize
			// 
			this.edtLogMaxSize.Location = new System.Drawing.Point(152, 224);
			this.edtLogMaxSize.MaxLength = 3;
			this.edtLogMaxSize.Name = "edtLogMaxSize";
			this.edtLogMaxSize.Size = new System.Drawing.Size(264, 20);
			this.edtLogMaxSize.TabIndex = 5;
			this.edtLogMaxSize.Text = "10";
			// 
			// edtWaitBeforeConnect
			// 
			this.edtWaitBeforeConnect.Location = new System.Drawing.Point(152, 200);
			this.edtWaitBeforeConnect.MaxLength = 3;
			this.edtWaitBeforeConnect.Name = "edtWaitBeforeConnect";
			this.edtWaitBeforeConnect.Size = new System.Drawing.Size(264, 20);
			this.edtWaitBeforeConnect.TabIndex = 3;
			this.edtWaitBeforeConnect.Text = "0";
			// 
			// lblLogMaxSize
			// 
			this.lblLogMaxSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLogMaxSize.Location = new System.Drawing.Point(14, 225);
			this.lblLogMaxSize.Name = "lblLogMaxSize";
			this.lblLogMaxSize.Size = new System.Drawing.Size(136, 16);
			this.lblLogMaxSize.TabIndex = 4;
			this.lblLogMaxSize.Text = "Размер лога, МБ:";
			this.lblLogMaxSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblWaitBeforeConnect
			// 
			this.lblWaitBeforeConnect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblWaitBeforeConnect.Location = new System.Drawing.Point(4, 202);
			this.lblWaitBeforeConnect.Name = "lblWaitBeforeConnect";
			this.lblWaitBeforeConnect.Size = new System.Drawing.Size(145, 16);
			this.lblWaitBeforeConnect.TabIndex = 2;
			this.lblWaitBeforeConnect.Text = "Ожидание соединения, с:";
			this.lblWaitBeforeConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbxSArea
			// 
			this.gbxSArea.Controls.Add(this.btnChangeUsedAreas);
			this.gbxSArea.Controls.Add(this.edtUsedAreas);
			this.gbxSArea.Controls.Add(this.lblUsedAreas);
			this.gbxSArea.Location = new System.Drawing.Point(6, 104);
			this.gbxSArea.Name = "gbxSArea";
			this.gbxSArea.Size = new System.Drawing.Size(413, 88);
			this.gbxSArea.TabIndex = 1;
			this.gbxSArea.TabStop = false;
			// 
			// btnChangeUsedAreas
			// 
			this.btnChangeUsedAreas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnChangeUsedAreas.Location = new System.Drawing.Point(311, 49);
			this.btnChangeUsedAreas.Name = "btnChangeUsedAreas";
			this.btnChangeUsedAreas.Size = new System.Drawing.Size(96, 26);
			this.btnChangeUsedAreas.TabIndex = 2;
			this.btnChangeUsedAreas.Text = "Изменить...";
			this.btnChangeUsedAreas.Click += new System.EventHandler(this.btnChangeUsedAreas_Click);
			// 
			// edtUsedAreas
			// 
			this.edtUsedAreas.Location = new System.Drawing.Point(151, 25);
			this.edtUsedAreas.Name = "edtUsedAreas";
			this.edtUsedAreas.ReadOnly = true;
			this.edtUsedAreas.Size = new System.Drawing.Size(256, 20);
			this.edtUsedAreas.TabIndex = 1;
			this.edtUsedAreas.Text = "0";
			// 
			// lblUsedAreas
			// 
			this.lblUsedAreas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblUsedAreas.Location = new System.Drawing.Point(9, 25);
			this.lblUsedAreas.Name = "lblUsedAreas";
			this.lblUsedAreas.Size = new System.Drawing.Size(140, 16);
			this.lblUsedAreas.TabIndex = 0;
			this.lblUsedAreas.Text = "Торговая площадка:";
			this.lblUsedAreas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbxApplicationSettings
			// 
			this.gbxApplicationSettings.Controls.Add(this.edtSystemID);
			this.gbxApplicationSettings.Controls.Add(this.edtSystemName);
			this.gbxApplicationSettings.Controls.Add(this.lblSystemID);
			this.gbxApplicationSettings.Controls.Add(this.lblSystemName);
			this.gbxApplicationSettings.Location = new System.Drawing.Point(6, 8);
			this.gbxApplicationSettings.Name = "gbxApplicationSettings";
			this.gbxApplicationSettings.Size = new System.Drawing.Size(413, 80);
			this.gbxApplicationSettings.TabIndex = 0;
			this.gbxApplicationSettings.TabStop = false;
			// 
			// edtSystemID
			// 
			this.edtSystemID.Location = new System.Drawing.Point(152, 40);
			this.edtSystemID.MaxLength = 9;
			this.edtSystemID.Name = "edtSystemID";
			this.edtSystemID.Size = new System.Drawing.Size(256, 20);
			this.edtSystemID.TabIndex = 3;
			this.edtSystemID.Text = "1000";
			// 
			// edtSystemName
			// 
			this.edtSystemName.Location = new System.Drawing.Point(152, 16);
			this.edtSystemName.MaxLength = 100;
			this.edtSystemName.Name = "edtSystemName";
			this.edtSystemName.Size = new System.Drawing.Size(256, 20);
			this.edtSystemName.TabIndex = 1;
			this.edtSystemName.Text = "Сервер данных";
			// 
			// lblSystemID
			// 
			this.lblSystemID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSystemID.Location = new System.Drawing.Point(6, 40);
			this.lblSystemID.Name = "lblSystemID";
			this.lblSystemID.Size = new System.Drawing.Size(145, 16);
			this.lblSystemID.TabIndex = 2;
			this.lblSystemID.Text = "Идентификатор системы:";
			this.lblSystemID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSystemName
			// 
			this.lblSystemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSystemName.Location = new System.Drawing.Point(31, 17);
			this.lblSystemName.Name = "lblSystemName";
			this.lblSystemName.Size = new System.Drawing.Size(120, 16);
			this.lblSystemName.TabIndex = 0;
			this.lblSystemName.Text = "Название системы:";
			this.lblSystemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chckbxAutoStart
			// 
			this.chckbxAutoStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chckbxAutoStart.Location = new System.Drawing.Point(7, 308);
			this.chckbxAutoStart.Name = "chckbxAutoStart";
			this.chckbxAutoStart.Size = new System.Drawing.Size(395, 17);
			this.chckbxAutoStart.TabIndex = 7;
			this.chckbxAutoStart.Text = "запускать сервер автоматически при старте операционной системы";
			// 
			// tbcSettings
			// 
			this.tbcSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbcSettings.Controls.Add(this.tbpCommon);
			this.tbcSettings.Controls.Add(this.tbpDatabase);
			this.tbcSettings.Controls.Add(this.tbpExternalSync);
			this.tbcSettings.Location = new System.Drawing.Point(2, 2);
			this.tbcSettings.Name = "tbcSettings";
			this.tbcSettings.SelectedIndex = 0;
			this.tbcSettings.Size = new System.Drawing.Size(434, 408);
			this.tbcSettings.TabIndex = 0;
			// 
			// tbpExternalSync
			// 
			this.tbpExternalSync.Controls.Add(this.chckbxDSSyncRealisationDisable);
			this.tbpExternalSync.Controls.Add(this.gbxDataServerSync);
			this.tbpExternalSync.Controls.Add(this.gbxOnLineServices);
			this.tbpExternalSync.Location = new System.Drawing.Point(4, 22);
			this.tbpExternalSync.Name = "tbpExternalSync";
			this.tbpExternalSync.Size = new System.Drawing.Size(426, 382);
			this.tbpExternalSync.TabIndex = 5;
			this.tbpExternalSync.Text = "Поставка данных";
			this.tbpExternalSync.UseVisualStyleBackColor = true;
			// 
			// chckbxDSSyncRealisationDisable
			// 
			this.chckbxDSSyncRealisationDisable.Location = new System.Drawing.Point(12, 331);
			this.chckbxDSSyncRealisationDisable.Name = "chckbxDSSyncRealisationDisable";
			this.chckbxDSSyncRealisationDisable.Size = new System.Drawing.Size(280, 16);
			this.chckbxDSSyncRealisationDisable.TabIndex = 2;
			this.chckbxDSSyncRealisationDisable.Text = "Не отправлять реализацию";
			// 
			// gbxDataServerSync
			// 
			this.gbxDataServerSync.Controls.Add(this.chckbxDSSyncNewDataDisable);
			this.gbxDataServerSync.Controls.Add(this.lblDSSettingsCaption);
			this.gbxDataServerSync.Controls.Add(this.cbxDSSyncProfile);
			this.gbxDataServerSync.Controls.Add(this.lblDSSyncProfile);
			this.gbxDataServerSync.Controls.Add(this.dtgvDSSyncSettings);
			this.gbxDataServerSync.Controls.Add(this.chckbxDSSyncEnable);
			this.gbxDataServerSync.Controls.Add(this.lblDSLocation);
			this.gbxDataServerSync.Controls.Add(this.edtDSLocation);
			this.gbxDataServerSync.Location = new System.Drawing.Point(6, 51);
			this.gbxDataServerSync.Name = "gbxDataServerSync";
			this.gbxDataServerSync.Size = new System.Drawing.Size(413, 328);
			this.gbxDataServerSync.TabIndex = 1;
			this.gbxDataServerSync.TabStop = false;
			// 
			// lblDSSettingsCaption
			// 
			this.lblDSSettingsCaption.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblDSSettingsCaption.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.lblDSSettingsCaption.ForeColor = System.Drawing.Color.White;
			this.lblDSSettingsCaption.Location = new System.Drawing.Point(6, 91);
			this.lblDSSettingsCaption.Name = "lblDSSettingsCaption";
			this.lblDSSettingsCaption.Size = new System.Drawing.Size(401, 20);
			this.lblDSSettingsCaption.TabIndex = 5;
			this.lblDSSettingsCaption.Text = "Параметры синхронизации с внешней системой:";
			this.lblDSSettingsCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxDSSyncProfile
			// 
			this.cbxDSSyncProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDSSyncProfile.Location = new System.Drawing.Point(69, 67);
			this.cbxDSSyncProfile.Name = "cbxDSSyncProfile";
			this.cbxDSSyncProfile.Size = new System.Drawing.Size(338, 21);
			this.cbxDSSyncProfile.TabIndex = 4;
			this.cbxDSSyncProfile.SelectedIndexChanged += new System.EventHandler(this.cbxDSSyncProfile_SelectedIndexChanged);
			// 
			// lblDSSyncProfile
			// 
			this.lblDSSyncProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDSSyncProfile.Location = new System.Drawing.Point(3, 68);
			this.lblDSSyncProfile.Name = "lblDSSyncProfile";
			this.lblDSSyncProfile.Size = new System.Drawing.Size(60, 16);
			this.lblDSSyncProfile.TabIndex = 3;
			this.lblDSSyncProfile.Text = "Профиль:";
			this.lblDSSyncProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtgvDSSyncSettings
			// 
			this.dtgvDSSyncSettings.AllowUserToAddRows = false;
			this.dtgvDSSyncSettings.AllowUserToDeleteRows = false;
			this.dtgvDSSyncSettings.AllowUserToResizeColumns = false;
			this.dtgvDSSyncSettings.AllowUserToResizeRows = false;
			this.dtgvDSSyncSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtgvDSSyncSettings.ColumnHeadersVisible = false;
			this.dtgvDSSyncSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnKey,
            this.clmnDescription,
            this.clmnValue});
			this.dtgvDSSyncSettings.Location = new System.Drawing.Point(6, 111);
			this.dtgvDSSyncSettings.MultiSelect = false;
			this.dtgvDSSyncSettings.Name = "dtgvDSSyncSettings";
			this.dtgvDSSyncSettings.RowHeadersVisible = false;
			this.dtgvDSSyncSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtgvDSSyncSettings.Size = new System.Drawing.Size(401, 157);
			this.dtgvDSSyncSettings.TabIndex = 6;
			this.dtgvDSSyncSettings.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dtgvDSSyncSettings_DataError);
			this.dtgvDSSyncSettings.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dtgvDSSyncSettings_RowValidating);
			// 
			// clmnKey
			// 
			this.clmnKey.HeaderText = "YYYYY";
			this.clmnKey.Name = "clmnKey";
			this.clmnKey.ReadOnly = true;
			this.clmnKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.clmnKey.Visible = false;
			// 
			// clmnDescription
			// 
			this.clmnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.clmnDescription.HeaderText = "Description";
			this.clmnDescription.Name = "clmnDescription";
			this.clmnDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.clmnDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmnValue
			// 
			this.clmnValue.HeaderText = "Value";
			this.clmnValue.Name = "clmnValue";
			this.clmnValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.clmnValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// chckbxDSSyncEnable
			// 
			this.chckbxDSSyncEnable.Location = new System.Drawing.Point(6, 19);
			this.chckbxDSSyncEnable.Name = "chckbxDSSyncEnable";
			this.chckbxDSSyncEnable.Size = new System.Drawing.Size(280, 16);
			this.chckbxDSSyncEnable.TabIndex = 0;
			this.chckbxDSSyncEnable.Text = "Выполнять синхронизацию с сервером данных";
			this.chckbxDSSyncEnable.CheckedChanged += new System.EventHandler(this.chckbxDSSyncEnable_CheckedChanged);
			// 
			// lblDSLocation
			// 
			this.lblDSLocation.Location = new System.Drawing.Point(6, 44);
			this.lblDSLocation.Name = "lblDSLocation";
			this.lblDSLocation.Size = new System.Drawing.Size(164, 16);
			this.lblDSLocation.TabIndex = 1;
			this.lblDSLocation.Text = "Размещение сервера данных:";
			this.lblDSLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// edtDSLocation
			// 
			this.edtDSLocation.Location = new System.Drawing.Point(176, 41);
			this.edtDSLocation.Name = "edtDSLocation";
			this.edtDSLocation.Size = new System.Drawing.Size(231, 20);
			this.edtDSLocation.TabIndex = 2;
			// 
			// gbxOnLineServices
			// 
			this.gbxOnLineServices.Controls.Add(this.edtOnLineServicesPort);
			this.gbxOnLineServices.Controls.Add(this.lblOnLineServicesPort);
			this.gbxOnLineServices.Location = new System.Drawing.Point(6, 0);
			this.gbxOnLineServices.Name = "gbxOnLineServices";
			this.gbxOnLineServices.Size = new System.Drawing.Size(413, 47);
			this.gbxOnLineServices.TabIndex = 0;
			this.gbxOnLineServices.TabStop = false;
			// 
			// edtOnLineServicesPort
			// 
			this.edtOnLineServicesPort.Location = new System.Drawing.Point(176, 16);
			this.edtOnLineServicesPort.MaxLength = 5;
			this.edtOnLineServicesPort.Name = "edtOnLineServicesPort";
			this.edtOnLineServicesPort.Size = new System.Drawing.Size(231, 20);
			this.edtOnLineServicesPort.TabIndex = 1;
			this.edtOnLineServicesPort.Text = "2011";
			// 
			// lblOnLineServicesPort
			// 
			this.lblOnLineServicesPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblOnLineServicesPort.Location = new System.Drawing.Point(6, 17);
			this.lblOnLineServicesPort.Name = "lblOnLineServicesPort";
			this.lblOnLineServicesPort.Size = new System.Drawing.Size(132, 16);
			this.lblOnLineServicesPort.TabIndex = 0;
			this.lblOnLineServicesPort.Text = "Порт online-сервисов:";
			this.lblOnLineServicesPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(114, 416);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 26);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Отменить";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point(2, 416);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(104, 26);
			this.btnOk.TabIndex = 1;
			this.btnOk.Tag = "";
			this.btnOk.Text = "Принять";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// chckbxDSSyncNewDataDisable
			// 
			this.chckbxDSSyncNewDataDisable.Location = new System.Drawing.Point(6, 302);
			this.chckbxDSSyncNewDataDisable.Name = "chckbxDSSyncNewDataDisable";
			this.chckbxDSSyncNewDataDisable.Size = new System.Drawing.Size(280, 16);
			this.chckbxDSSyncNewDataDisable.TabIndex = 7;
			this.chckbxDSSyncNewDataDisable.Text = "Не принимать новые данные";
			// 
			// SettingsForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(437, 448);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.tbcSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Параметры";
			this.tbpDatabase.ResumeLayout(false);
			this.gbxDBCCleanUpSettings.ResumeLayout(false);
			this.gbxDBCCleanUpSettings.PerformLayout();
			this.gbxDBSettings.ResumeLayout(false);
			this.gbxDBSettings.PerformLayout();
			this.tbpCommon.ResumeLayout(false);
			this.tbpCommon.PerformLayout();
			this.gbxSArea.ResumeLayout(false);
			this.gbxSArea.PerformLayout();
			this.gbxApplicationSettings.ResumeLayout(false);
			this.gbxApplicationSettings.PerformLayout();
			this.tbcSettings.ResumeLayout(false);
			this.tbpExternalSync.ResumeLayout(false);
			this.gbxDataServerSync.ResumeLayout(false);
			this.gbxDataServerSync.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgvDSSyncSettings)).EndInit();
			this.gbxOnLineServices.ResumeLayout(false);
			this.gbxOnLineServices.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabPage tbpDatabase;
		private System.Windows.Forms.GroupBox gbxDBCCleanUpSettings;
		private System.Windows.Forms.TextBox edtLogClearPeriod;
		private System.Windows.Forms.Button btnCleanUpScheduler;
		private System.Windows.Forms.Label lblLogClearPeriodDays;
		private System.Windows.Forms.Label lblLogClearPeriod;
		private System.Windows.Forms.GroupBox gbxDBSettings;
		private System.Windows.Forms.TextBox edtDBName;
		private System.Windows.Forms.TextBox edtDBServerLocation;
		private System.Windows.Forms.TextBox edtDBLogin;
		private System.Windows.Forms.Label lblDBVersion;
		private System.Windows.Forms.Label lblDBLogin;
		private System.Windows.Forms.Label lblDBName;
		private System.Windows.Forms.Label lblDBServerLocation;
		private System.Windows.Forms.TextBox edtDBType;
		private System.Windows.Forms.Button btnChangeDB;
		private System.Windows.Forms.Label lblDBType;
		private System.Windows.Forms.TabPage tbpCommon;
		private System.Windows.Forms.Button btnLockParameters;
		private System.Windows.Forms.TextBox edtLogMaxSize;
		private System.Windows.Forms.TextBox edtWaitBeforeConnect;
		private System.Windows.Forms.Label lblLogMaxSize;
		private System.Windows.Forms.Label lblWaitBeforeConnect;
		private System.Windows.Forms.GroupBox gbxSArea;
		private System.Windows.Forms.Button btnChangeUsedAreas;
		private System.Windows.Forms.TextBox edtUsedAreas;
		private System.Windows.Forms.Label lblUsedAreas;
		private System.Windows.Forms.GroupBox gbxApplicationSettings;
		private System.Windows.Forms.TextBox edtSystemID;
		private System.Windows.Forms.TextBox edtSystemName;
		private System.Windows.Forms.Label lblSystemID;
		private System.Windows.Forms.Label lblSystemName;
		private System.Windows.Forms.CheckBox chckbxAutoStart;
		private System.Windows.Forms.TabControl tbcSettings;
		private System.Windows.Forms.TabPage tbpExternalSync;
		private System.Windows.Forms.GroupBox gbxDataServerSync;
		private System.Windows.Forms.CheckBox chckbxDSSyncEnable;
		private System.Windows.Forms.Label lblDSLocation;
		private System.Windows.Forms.TextBox edtDSLocation;
		private System.Windows.Forms.GroupBox gbxOnLineServices;
		private System.Windows.Forms.TextBox edtOnLineServicesPort;
		private System.Windows.Forms.Label lblOnLineServicesPort;
		private System.Windows.Forms.DataGridView dtgvDSSyncSettings;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ComboBox cbxDSSyncProfile;
		private System.Windows.Forms.Label lblDSSyncProfile;
		private System.Windows.Forms.Label lblDSSettingsCaption;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmnKey;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmnDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmnValue;
		private System.Windows.Forms.CheckBox chckbxDSSyncRealisationDisable;
		private System.Windows.Forms.CheckBox chckbxDSSyncNewDataDisable;
	}
}
