using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuaneRen.Globals.Forms;

namespace QuaneRen.MP2003.MobileDataServer
{
	/// <summary>
	/// Список торговых площадок, используемых сервером.
	/// </summary>
	internal class SAreasManagerForm : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox lbxSAreas;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		private SAreasManagerForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Изменение списка площадок; ids меняется, только если форма закрыта кнопкой "Принять".
		/// </summary>
		internal static bool ManageSAreas(IWin32Window owner, List<int> ids)
		{
			// ShowDialog(owner) with CenterParent needs a parent window to center on.
			if (owner == null)
				throw new ArgumentNullException("owner");

			using (SAreasManagerForm form = new SAreasManagerForm())
			{
				// Ids are stored as boxed ints. Contains compares them by value, and the loops
				// cast them back to int.
				foreach (int id in ids)
					form.lbxSAreas.Items.Add(id);

				// Принять carries DialogResult.OK and is the accept button, so clicking it or
				// pressing Enter closes the form with OK.
				bool result = form.ShowDialog(owner) == DialogResult.OK;
				if (result)
				{
					ids.Clear();
					foreach (int id in form.lbxSAreas.Items)
						ids.Add(id);
				}
				return result;
			}
		}

		private bool CheckNewSArea(int sAreaID)
		{
			// The same id cannot appear twice in the list.
			if (lbxSAreas.Items.Contains(sAreaID))
			{
				MPMessage.ShowWarning(CultureStrings.SAreaAlreadyInList);
				return false;
			}
			return true;
		}

		#region Обработчики событий
		private void btnAdd_Click(object sender, EventArgs e)
		{
			int sAreaID;
			if (ManageSAreaForm.AddSArea(this, out sAreaID) && CheckNewSArea(sAreaID))
				lbxSAreas.Items.Add(sAreaID);
		}

		private void btnChange_Click(object sender, EventArgs e)
		{
			int index = lbxSAreas.SelectedIndex;
			if (index == -1)
				return;
			int sAreaID = (int)lbxSAreas.Items[index];
			// An unchanged id is skipped before the duplicate check; otherwise it would match
			// itself and warn.
			if (ManageSAreaForm.ManageSArea(this, ref sAreaID) && sAreaID != (int)lbxSAreas.Items[index] && CheckNewSArea(sAreaID))
				lbxSAreas.Items[index] = sAreaID;
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// With nothing selected, SelectedIndex is -1 and nothing is removed.
			if (lbxSAreas.SelectedIndex != -1)
				lbxSAreas.Items.RemoveAt(lbxSAreas.SelectedIndex);
		}
		#endregion

		#region Рабочие функции
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbxSAreas = new System.Windows.Forms.ListBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbxSAreas
			// 
			this.lbxSAreas.Location = new System.Drawing.Point(8, 8);
			this.lbxSAreas.Name = "lbxSAreas";
			this.lbxSAreas.Size = new System.Drawing.Size(150, 160);
			this.lbxSAreas.TabIndex = 0;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(166, 8);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(104, 26);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Добавить...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnChange
			// 
			this.btnChange.Location = new System.Drawing.Point(166, 40);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(104, 26);
			this.btnChange.TabIndex = 2;
			this.btnChange.Text = "Изменить...";
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(166, 72);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(104, 26);
			this.btnRemove.TabIndex = 3;
			this.btnRemove.Text = "Удалить";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(54, 180);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(104, 26);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "Принять";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(166, 180);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 26);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Отменить";
			// 
			// SAreasManagerForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(278, 214);
			this.Controls.Add(this.lbxSAreas);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SAreasManagerForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Используемые торговые площадки";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
