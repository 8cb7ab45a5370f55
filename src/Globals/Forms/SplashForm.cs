using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuaneRen.MP2003.Globals.Forms
{
	/// <summary>
	/// Заставка, показываемая при запуске программы.
	/// </summary>
	internal class SplashForm : Form
	{
		private System.Windows.Forms.Label lblAppName;
		private System.Windows.Forms.Label lblStatus;

		internal SplashForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Показывает заставку (немодально) с названием программы.
		/// </summary>
		internal void Execute(string appName)
		{
			this.lblAppName.Text = appName;
			this.Show();
			// Update paints at once, so the splash shows even while the UI thread is busy with
			// startup work.
			this.Update();
		}

		/// <summary>
		/// Строка состояния; перерисовывается сразу.
		/// </summary>
		internal string StatusText
		{
			get { return this.lblStatus.Text; }
			set
			{
				this.lblStatus.Text = value;
				// Repainted now for the same reason, so each status change is visible during long
				// steps.
				this.lblStatus.Update();
			}
		}

		private void InitializeComponent()
		{
			this.lblAppName = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblAppName
			// 
			this.lblAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
			this.lblAppName.Location = new System.Drawing.Point(12, 30);
			this.lblAppName.Name = "lblAppName";
			this.lblAppName.Size = new System.Drawing.Size(376, 40);
			this.lblAppName.TabIndex = 0;
			this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(12, 100);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(376, 20);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SplashForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(400, 140);
			this.Controls.Add(this.lblAppName);
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
