namespace QuaneRen.MP2003.MobileDataServer
{
	partial class DBConnectionForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBConnectionForm));
			this.btnSelectDBPath = new System.Windows.Forms.Button();
			this.cbxDBType = new System.Windows.Forms.ComboBox();
			this.lblDBType = new System.Windows.Forms.Label();
			this.edtDBName = new System.Windows.Forms.TextBox();
			this.edtDBServer = new System.Windows.Forms.TextBox();
			this.edtDBPassword = new System.Windows.Forms.TextBox();
			this.edtDBLogin = new System.Windows.Forms.TextBox();
			this.lblDBName = new System.Windows.Forms.Label();
			this.lblDBServer = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblDBPassword = new System.Windows.Forms.Label();
			this.lblDBLogin = new System.Windows.Forms.Label();
			this.dbFileBrowseDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnCreateDB = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSelectDBPath
			// 
			this.btnSelectDBPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelectDBPath.Location = new System.Drawing.Point(258, 87);
			this.btnSelectDBPath.Name = "btnSelectDBPath";
			this.btnSelectDBPath.Size = new System.Drawing.Size(34, 23);
			this.btnSelectDBPath.TabIndex = 6;
			this.btnSelectDBPath.Text = "...";
			this.btnSelectDBPath.Click += new System.EventHandler(this.btnSelectDBPath_Click);
			// 
			// cbxDBType
			// 
			this.cbxDBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDBType.Items.AddRange(new object[] {
            "MS SQL Server 2000/MSDE",
            "Firebird 2.0",
            "Oracle",
            "Postgre"});
			this.cbxDBType.Location = new System.Drawing.Point(9, 28);
			this.cbxDBType.Name = "cbxDBType";
			this.cbxDBType.Size = new System.Drawing.Size(283, 21);
			this.cbxDBType.TabIndex = 1;
			this.cbxDBType.SelectionChangeCommitted += new System.EventHandler(this.cbxDBType_SelectionChangeCommitted);
			// 
			// lblDBType
			// 
			this.lblDBType.Location = new System.Drawing.Point(9, 8);
			this.lblDBType.Name = "lblDBType";
			this.lblDBType.Size = new System.Drawing.Size(220, 16);
			this.lblDBType.TabIndex = 0;
			this.lblDBType.Text = "Формат внутренней базы данных";
			// 
			// edtDBName
			// 
			this.edtDBName.Location = new System.Drawing.Point(103, 89);
			this.edtDBName.Name = "edtDBName";
			this.edtDBName.Size = new System.Drawing.Size(153, 20);
			this.edtDBName.TabIndex = 5;
			this.edtDBName.Text = "DataServer";
			// 
			// edtDBServer
			// 
			this.edtDBServer.Location = new System.Drawing.Point(103, 65);
			this.edtDBServer.Name = "edtDBServer";
			this.edtDBServer.Size = new System.Drawing.Size(189, 20);
			this.edtDBServer.TabIndex = 3;
			this.edtDBServer.Text = "(local)";
			// 
			// edtDBPassword
			// 
			this.edtDBPassword.Location = new System.Drawing.Point(103, 153);
			this.edtDBPassword.Name = "edtDBPassword";
			this.edtDBPassword.PasswordChar = '*';
			this.edtDBPassword.Size = new System.Drawing.Size(189, 20);
			this.edtDBPassword.TabIndex = 10;
			// 
			// edtDBLogin
			// 
			this.edtDBLogin.Location = new System.Drawing.Point(103, 129);
			this.edtDBLogin.Name = "edtDBLogin";
			this.edtDBLogin.Size = new System.Drawing.Size(189, 20);
			this.edtDBLogin.TabIndex = 8;
			this.edtDBLogin.Text = "sa";
			// 
			// lblDBName
			// 
			this.lblDBName.Location = new System.Drawing.Point(9, 92);
			this.lblDBName.Name = "lblDBName";
			this.lblDBName.Size = new System.Drawing.Size(88, 16);
			this.lblDBName.TabIndex = 4;
			this.lblDBName.Text = "Название БД:";
			this.lblDBName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDBServer
			// 
			this.lblDBServer.Location = new System.Drawing.Point(12, 68);
			this.lblDBServer.Name = "lblDBServer";
			this.lblDBServer.Size = new System.Drawing.Size(86, 16);
			this.lblDBServer.TabIndex = 2;
			this.lblDBServer.Text = "Сервер БД:";
			this.lblDBServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(216, 189);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 26);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Отменить";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(9, 189);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(87, 26);
			this.btnOK.TabIndex = 11;
			this.btnOK.Tag = "";
			this.btnOK.Text = "Принять";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblDBPassword
			// 
			this.lblDBPassword.Location = new System.Drawing.Point(43, 153);
			this.lblDBPassword.Name = "lblDBPassword";
			this.lblDBPassword.Size = new System.Drawing.Size(53, 16);
			this.lblDBPassword.TabIndex = 9;
			this.lblDBPassword.Text = "Пароль:";
			this.lblDBPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDBLogin
			// 
			this.lblDBLogin.Location = new System.Drawing.Point(43, 132);
			this.lblDBLogin.Name = "lblDBLogin";
			this.lblDBLogin.Size = new System.Drawing.Size(53, 16);
			this.lblDBLogin.TabIndex = 7;
			this.lblDBLogin.Text = "Логин:";
			this.lblDBLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dbFileBrowseDialog
			// 
			this.dbFileBrowseDialog.Filter = "Файл БД (*.gdb; *.fdb)|*.gdb;*.fdb|Всі файли (*.*)|*.*";
			this.dbFileBrowseDialog.RestoreDirectory = true;
			this.dbFileBrowseDialog.Title = "Вкажіть базу даних";
			// 
			// btnCreateDB
			// 
			this.btnCreateDB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCreateDB.Location = new System.Drawing.Point(103, 189);
			this.btnCreateDB.Name = "btnCreateDB";
			this.btnCreateDB.Size = new System.Drawing.Size(107, 26);
			this.btnCreateDB.TabIndex = 28;
			this.btnCreateDB.Tag = "";
			this.btnCreateDB.Text = "Создать БД";
			this.btnCreateDB.Visible = false;
			this.btnCreateDB.Click += new System.EventHandler(this.btnCreateDB_Click);
			// 
			// DBConnectionForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(298, 219);
			this.Controls.Add(this.btnCreateDB);
			this.Controls.Add(this.btnSelectDBPath);
			this.Controls.Add(this.cbxDBType);
			this.Controls.Add(this.lblDBType);
			this.Controls.Add(this.edtDBName);
			this.Controls.Add(this.edtDBServer);
			this.Controls.Add(this.edtDBPassword);
			this.Controls.Add(this.edtDBLogin);
			this.Controls.Add(this.lblDBName);
			this.Controls.Add(this.lblDBServer);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblDBPassword);
			this.Controls.Add(this.lblDBLogin);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DBConnectionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Подключение к базе данных";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button btnSelectDBPath;
		private System.Windows.Forms.ComboBox cbxDBType;
		private System.Windows.Forms.Label lblDBType;
		private System.Windows.Forms.TextBox edtDBName;
		private System.Windows.Forms.TextBox edtDBServer;
		private System.Windows.Forms.TextBox edtDBPassword;
		private System.Windows.Forms.TextBox edtDBLogin;
		private System.Windows.Forms.Label lblDBName;
		private System.Windows.Forms.Label lblDBServer;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblDBPassword;
		private System.Windows.Forms.Label lblDBLogin;
		private System.Windows.Forms.OpenFileDialog dbFileBrowseDialog;
		private System.Windows.Forms.Button btnCreateDB;
	}
}
