namespace QuaneRen.MP2003.MobileDataServer
{
	partial class LockPasswordForm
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
			if ( disposing && ( components != null ) )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockPasswordForm));
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.edtConfirmationPassword = new System.Windows.Forms.TextBox();
			this.lblNewPassword = new System.Windows.Forms.Label();
			this.edtNewPassword = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.AutoSize = true;
			this.lblConfirmPassword.Location = new System.Drawing.Point( 31, 44 );
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new System.Drawing.Size( 91, 13 );
			this.lblConfirmPassword.TabIndex = 2;
			this.lblConfirmPassword.Text = "Подтверждение:";
			this.lblConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edtConfirmationPassword
			// 
			this.edtConfirmationPassword.Location = new System.Drawing.Point( 126, 43 );
			this.edtConfirmationPassword.MaxLength = 15;
			this.edtConfirmationPassword.Name = "edtConfirmationPassword";
			this.edtConfirmationPassword.PasswordChar = '*';
			this.edtConfirmationPassword.Size = new System.Drawing.Size( 161, 20 );
			this.edtConfirmationPassword.TabIndex = 3;
			this.edtConfirmationPassword.UseSystemPasswordChar = true;
			// 
			// lblNewPassword
			// 
			this.lblNewPassword.AutoSize = true;
			this.lblNewPassword.Location = new System.Drawing.Point( 11, 14 );
			this.lblNewPassword.Name = "lblNewPassword";
			this.lblNewPassword.Size = new System.Drawing.Size( 111, 13 );
			this.lblNewPassword.TabIndex = 0;
			this.lblNewPassword.Text = "Пароль блокировки:";
			this.lblNewPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// edtNewPassword
			// 
			this.edtNewPassword.Location = new System.Drawing.Point( 126, 12 );
			this.edtNewPassword.MaxLength = 15;
			this.edtNewPassword.Name = "edtNewPassword";
			this.edtNewPassword.PasswordChar = '*';
			this.edtNewPassword.Size = new System.Drawing.Size( 161, 20 );
			this.edtNewPassword.TabIndex = 1;
			this.edtNewPassword.UseSystemPasswordChar = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point( 182, 84 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 104, 26 );
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Отменить";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point( 5, 84 );
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size( 104, 26 );
			this.btnOK.TabIndex = 4;
			this.btnOK.Tag = "";
			this.btnOK.Text = "Принять";
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			//
			// LockPasswordForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size( 290, 114 );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.lblConfirmPassword );
			this.Controls.Add( this.edtConfirmationPassword );
			this.Controls.Add( this.lblNewPassword );
			this.Controls.Add( this.edtNewPassword );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LockPasswordForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Параметры блокировки";
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblConfirmPassword;
		private System.Windows.Forms.TextBox edtConfirmationPassword;
		private System.Windows.Forms.Label lblNewPassword;
		private System.Windows.Forms.TextBox edtNewPassword;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
	}
}
