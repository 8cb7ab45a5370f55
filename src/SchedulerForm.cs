/*
 * A modal dialog edits a ScheduleParam passed by reference. ManageScheduler copies the fields into
 * the controls, shows the form, and writes the controls back only when the dialog ends with OK.
 * Setting the period type fires cbxPeriodType_SelectedIndexChanged, which refills or hides the day
 * list. For that reason the type must be set before the day index is restored. The form is
 * disposed in a finally block, whether the dialog ends or throws.
 */
using System;
using System.Windows.Forms;

using QuaneRen.Globals.Forms;
using QuaneRen.MP2003.Globals;

namespace QuaneRen.MP2003.MobileDataServer
{
	internal class SchedulerForm : System.Windows.Forms.Form
	{
		#region Construction and initialization
		private System.ComponentModel.IContainer components;

		private SchedulerForm()
		{
			InitializeComponent();

			// Casts go both ways between this list's index and PeriodType (reading, writing and
			// the switch), so the items must stay in the enum's numeric order.
			this.cbxPeriodType.Items.Clear();
			this.cbxPeriodType.Items.Add(CultureStrings.Day);
			this.cbxPeriodType.Items.Add(CultureStrings.Week);
			this.cbxPeriodType.Items.Add(CultureStrings.Month);
		}
		#endregion

		#region Managed methods
		internal static bool ManageScheduler(IWin32Window owner, ref ScheduleParam schedulerParameters)
		{
			if(owner == null)
				throw new ArgumentNullException("owner");

			SchedulerForm xSchedulerForm = new SchedulerForm();
			try
			{
				xSchedulerForm.dtpStartupDay.Value = schedulerParameters.DayStartFrom;
				xSchedulerForm.dtpStartupTime.Value = schedulerParameters.StartAtTime;
				// NumericUpDown throws ArgumentOutOfRangeException for a value outside
				// Minimum..Maximum. Minimum is 1, so a PeriodVal of 0 fails here.
				xSchedulerForm.npdPeriodValue.Value = schedulerParameters.PeriodVal;
				// This assignment runs the type handler at once, so cbxPeriod is already filled
				// when the check below reads its count.
				xSchedulerForm.cbxPeriodType.SelectedIndex = (int)schedulerParameters.PeriodTp;
				// StartAtDay is 1-based and the index is 0-based: a weekday 1..7 starting at
				// Monday, or a day of month 1..31. The list is empty for Day. Visible can't tell,
				// since no control reports it before ShowDialog.
				if(schedulerParameters.StartAtDay > 0 && schedulerParameters.StartAtDay <= xSchedulerForm.cbxPeriod.Items.Count)
					xSchedulerForm.cbxPeriod.SelectedIndex = schedulerParameters.StartAtDay - 1;

				// ShowDialog blocks until the form closes. Cancel and Escape close it through
				// CancelButton; OK closes it through btnOK_Click.
				bool xIsSelected = (xSchedulerForm.ShowDialog(owner) == DialogResult.OK);
				if(xIsSelected)
				{
					schedulerParameters.DayStartFrom = xSchedulerForm.dtpStartupDay.Value;
					schedulerParameters.StartAtTime = xSchedulerForm.dtpStartupTime.Value;
					schedulerParameters.PeriodVal = (byte)xSchedulerForm.npdPeriodValue.Value;
					schedulerParameters.PeriodTp = (PeriodType)xSchedulerForm.cbxPeriodType.SelectedIndex;
					// For example, Month with "15" selected gives index 14 and stores 15. When the
					// list was never filled, -1 + 1 stores 0.
					schedulerParameters.StartAtDay = (byte)(xSchedulerForm.cbxPeriod.SelectedIndex + 1);
				}

				return xIsSelected;
			}
			finally
			{
				xSchedulerForm.Dispose();
			}
		}
		#endregion

		#region Form events
		/// <summary>
		/// OK goes through this handler rather than a preset DialogResult, so the dialog can stay
		/// open while no period type is selected.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(this.cbxPeriodType.SelectedIndex == -1)
			{
				MPMessage.ShowWarning(CultureStrings.SchedulerPeriodNotSelected);
				// Keeps the dialog open: OK is set below only once a period type is chosen.
				this.DialogResult = DialogResult.None;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void cbxPeriodType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.cbxPeriodType.SelectedIndex == -1)
			{
				this.lblPeriod.Visible = false;
				this.cbxPeriod.Visible = false;
				return;
			}

			switch((PeriodType)this.cbxPeriodType.SelectedIndex)
			{
				case PeriodType.Day:
					this.lblPeriod.Visible = false;
					this.cbxPeriod.Visible = false;
					break;

				case PeriodType.Week:
					this.cbxPeriod.Items.Clear();
					this.cbxPeriod.Items.Add(DayOfWeekText.Monday);
					this.cbxPeriod.Items.Add(DayOfWeekText.Tuesday);
					this.cbxPeriod.Items.Add(DayOfWeekText.Wednesday);
					this.cbxPeriod.Items.Add(DayOfWeekText.Thursday);
					this.cbxPeriod.Items.Add(DayOfWeekText.Friday);
					this.cbxPeriod.Items.Add(DayOfWeekText.Saturday);
					this.cbxPeriod.Items.Add(DayOfWeekText.Sunday);
					// Selecting the first entry means a freshly switched type always yields a day.
					// ManageScheduler may replace that selection right after.
					this.cbxPeriod.SelectedIndex = 0;
					this.lblPeriod.Visible = true;
					this.cbxPeriod.Visible = true;
					break;

				case PeriodType.Month:
					// Clearing first means switching between Week and Month never mixes the two
					// lists.
					this.cbxPeriod.Items.Clear();
					for(int xDay = 1; xDay <= 31; xDay++)
						this.cbxPeriod.Items.Add(xDay.ToString());
					this.cbxPeriod.SelectedIndex = 0;
					this.lblPeriod.Visible = true;
					this.cbxPeriod.Visible = true;
					break;
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated code
		private System.Windows.Forms.GroupBox gbxSchedulerRunParameters;
		private System.Windows.Forms.ComboBox cbxPeriod;
		private System.Windows.Forms.Label lblPeriod;
		private System.Windows.Forms.NumericUpDown npdPeriodValue;
		private System.Windows.Forms.ComboBox cbxPeriodType;
		private System.Windows.Forms.Label lblPeriodValue;
		private System.Windows.Forms.GroupBox gbxSchedulerStartupParameters;
		private System.Windows.Forms.DateTimePicker dtpStartupTime;
		private System.Windows.Forms.DateTimePicker dtpStartupDay;
		private System.Windows.Forms.Label lblStartupTime;
		private System.Windows.Forms.Label lblStartupDay;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		
		/// <summary>
		/// cbxPeriod and lblPeriod start hidden here. Both handlers are attached here, before the
		/// constructor fills cbxPeriodType.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxSchedulerRunParameters = new System.Windows.Forms.GroupBox();
			this.cbxPeriod = new System.Windows.Forms.ComboBox();
			this.lblPeriod = new System.Windows.Forms.Label();
			this.npdPeriodValue = new System.Windows.Forms.NumericUpDown();
			this.cbxPeriodType = new System.Windows.Forms.ComboBox();
			this.lblPeriodValue = new System.Windows.Forms.Label();
			this.gbxSchedulerStartupParameters = new System.Windows.Forms.GroupBox();
			this.dtpStartupTime = new System.Windows.Forms.DateTimePicker();
			this.dtpStartupDay = new System.Windows.Forms.DateTimePicker();
			this.lblStartupTime = new System.Windows.Forms.Label();
			this.lblStartupDay = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.gbxSchedulerRunParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.npdPeriodValue)).BeginInit();
			this.gbxSchedulerStartupParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxSchedulerRunParameters
			// 
			this.gbxSchedulerRunParameters.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.cbxPeriod,
																									 this.lblPeriod,
																									 this.npdPeriodValue,
																									 this.cbxPeriodType,
																									 this.lblPeriodValue});
			this.gbxSchedulerRunParameters.Location = new System.Drawing.Point(10, 94);
			this.gbxSchedulerRunParameters.Name = "gbxSchedulerRunParameters";
			this.gbxSchedulerRunParameters.Size = new System.Drawing.Size(255, 72);
			this.gbxSchedulerRunParameters.TabIndex = 1;
			this.gbxSchedulerRunParameters.TabStop = false;
			// 
			// cbxPeriod
			// 
			this.cbxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPeriod.ItemHeight = 13;
			this.cbxPeriod.Location = new System.Drawing.Point(124, 40);
			this.cbxPeriod.Name = "cbxPeriod";
			this.cbxPeriod.Size = new System.Drawing.Size(121, 21);
			this.cbxPeriod.TabIndex = 4;
			this.cbxPeriod.Visible = false;
			// 
			// lblPeriod
			// 
			this.lblPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPeriod.Location = new System.Drawing.Point(66, 42);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Size = new System.Drawing.Size(55, 16);
			this.lblPeriod.TabIndex = 3;
			this.lblPeriod.Text = "День:";
			this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblPeriod.Visible = false;
			// 
			// npdPeriodValue
			// 
			this.npdPeriodValue.Location = new System.Drawing.Point(124, 18);
			this.npdPeriodValue.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.npdPeriodValue.Name = "npdPeriodValue";
			this.npdPeriodValue.Size = new System.Drawing.Size(40, 20);
			this.npdPeriodValue.TabIndex = 1;
			this.npdPeriodValue.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			// 
			// cbxPeriodType
			// 
			this.cbxPeriodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPeriodType.ItemHeight = 13;
			this.cbxPeriodType.Location = new System.Drawing.Point(164, 18);
			this.cbxPeriodType.Name = "cbxPeriodType";
			this.cbxPeriodType.Size = new System.Drawing.Size(81, 21);
			this.cbxPeriodType.TabIndex = 2;
			this.cbxPeriodType.SelectedIndexChanged += new System.EventHandler(this.cbxPeriodType_SelectedIndexChanged);
			// 
			// lblPeriodValue
			// 
			this.lblPeriodValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPeriodValue.Location = new System.Drawing.Point(6, 19);
			this.lblPeriodValue.Name = "lblPeriodValue";
			this.lblPeriodValue.Size = new System.Drawing.Size(114, 16);
			this.lblPeriodValue.TabIndex = 0;
			this.lblPeriodValue.Text = "Запускать каждые";
			this.lblPeriodValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbxSchedulerStartupParameters
			// 
			this.gbxSchedulerStartupParameters.Controls.AddRange(new System.Windows.Forms.Control[] {
																										this.dtpStartupTime,
																										this.dtpStartupDay,
																										this.lblStartupTime,
																										this.lblStartupDay});
			this.gbxSchedulerStartupParameters.Location = new System.Drawing.Point(10, 16);
			this.gbxSchedulerStartupParameters.Name = "gbxSchedulerStartupParameters";
			this.gbxSchedulerStartupParameters.Size = new System.Drawing.Size(255, 72);
			this.gbxSchedulerStartupParameters.TabIndex = 0;
			this.gbxSchedulerStartupParameters.TabStop = false;
			// 
			// dtpStartupTime
			// 
			this.dtpStartupTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpStartupTime.Location = new System.Drawing.Point(119, 38);
			this.dtpStartupTime.Name = "dtpStartupTime";
			this.dtpStartupTime.ShowUpDown = true;
			this.dtpStartupTime.Size = new System.Drawing.Size(92, 20);
			this.dtpStartupTime.TabIndex = 3;
			// 
			// dtpStartupDay
			// 
			this.dtpStartupDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartupDay.Location = new System.Drawing.Point(119, 14);
			this.dtpStartupDay.Name = "dtpStartupDay";
			this.dtpStartupDay.Size = new System.Drawing.Size(92, 20);
			this.dtpStartupDay.TabIndex = 1;
			// 
			// lblStartupTime
			// 
			this.lblStartupTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStartupTime.Location = new System.Drawing.Point(9, 39);
			this.lblStartupTime.Name = "lblStartupTime";
			this.lblStartupTime.Size = new System.Drawing.Size(109, 16);
			this.lblStartupTime.TabIndex = 2;
			this.lblStartupTime.Text = "Время запуска:";
			this.lblStartupTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblStartupDay
			// 
			this.lblStartupDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStartupDay.Location = new System.Drawing.Point(6, 16);
			this.lblStartupDay.Name = "lblStartupDay";
			this.lblStartupDay.Size = new System.Drawing.Size(113, 16);
			this.lblStartupDay.TabIndex = 0;
			this.lblStartupDay.Text = "Начиная с:";
			this.lblStartupDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(161, 182);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 26);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Отменить";
			// 
			// btnOK
			// 
			this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOK.Location = new System.Drawing.Point(10, 182);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 26);
			this.btnOK.TabIndex = 2;
			this.btnOK.Tag = "";
			this.btnOK.Text = "Принять";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SchedulerForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(274, 215);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbxSchedulerStartupParameters,
																		  this.gbxSchedulerRunParameters,
																		  this.btnCancel,
																		  this.btnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SchedulerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Расписание очистки БД";
			this.gbxSchedulerRunParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.npdPeriodValue)).EndInit();
			this.gbxSchedulerStartupParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
