/*
 * Shows a modal dialog that edits a Client object in place. ManageClient copies the client's
 * fields into the controls, shows the form, and writes the edited values back only when the dialog
 * closes with OK. btnOK_Click decides that outcome: it checks the identifier, trading area and
 * name, and sets DialogResult.None on any failure. The trading area is either typed as text or
 * picked from a combo box, depending on the list passed in, and both methods branch on which of
 * the two is in use.
 */
using System;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using QuaneRen.MP2003.MobileDataServer.Settings;

using QuaneRen.MP2003.MobileDataServer.Settings.Clients;

namespace QuaneRen.MP2003.MobileDataServer
{
  /// <summary>
  /// Диалог управления клиентом
  /// </summary>
	internal class ManageClientsForm : Form
	{
    #region Attributes
    /// <summary>
    /// Stays null, because InitializeComponent here never creates a container; Dispose checks for
    /// that.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblClientId;
    private System.Windows.Forms.TextBox edtClientId;
    /// <summary>
    /// cbxClientSarea and edtClientSArea occupy the same spot. ManageClient hides one of them, so
    /// only the other is shown.
    /// </summary>
    private System.Windows.Forms.ComboBox cbxClientSarea;
    private System.Windows.Forms.TextBox edtClientSArea;
    private System.Windows.Forms.Label lblClientSArea;
    private System.Windows.Forms.TextBox edtClientName;
    private System.Windows.Forms.Label lblClientName;
    private System.Windows.Forms.CheckBox chckbxBlockClient;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    #endregion

    #region Properties
    #endregion

    #region Events

    #endregion

    #region .ctor
    private ManageClientsForm()
		{
			InitializeComponent();
		}
    #endregion

    #region Methods
    /// <summary>
    /// Добавление клиента
    /// </summary>
    /// <param name="owner">Хозяин</param>
    /// <param name="sAreas">Список доступных торговых площадок</param>
    /// <param name="client">Параметры</param>
    /// <returns>Флаг - добавление или нет</returns>
    internal static bool ManageClient(IWin32Window owner, ReadOnlyCollection<int> sAreas, Client client)
    {
      if (owner == null)
        throw new ArgumentNullException("owner");
      if (sAreas == null)
        throw new ArgumentNullException("sAreas");
      // With no entries, the combo box could never get a selection, so OK could never be accepted.
      if (sAreas.Count == 0)
        throw new ArgumentOutOfRangeException("count");
      if (client == null)
        throw new ArgumentNullException("client");

      // Controls are read back after ShowDialog returns but before the using block disposes the
      // form.
      using (ManageClientsForm form = new ManageClientsForm())
      {
        if (client.NewClient)
          form.Text = CultureStrings.ClientCreateCaption;
        else
          form.Text = CultureStrings.ClientEditCaption;
        // The identifier can only be typed for a new client; an existing client's Id is shown but
        // locked.
        form.edtClientId.Enabled = client.NewClient;
        form.edtClientId.Text = client.Id;
        // A list holding a single 0 switches to free-text entry. Any other list fills the combo
        // box in order, so an item's combo index equals its index in sAreas.
        if (sAreas.Count == 1 && sAreas[0] == 0)
        {
          form.cbxClientSarea.Visible = false;
          form.edtClientSArea.Text = client.SAreaId.ToString();
        }
        else
        {
          form.edtClientSArea.Visible = false;
          foreach (int i in sAreas)
            form.cbxClientSarea.Items.Add(i);
          // If client.SAreaId is not in the list, IndexOf gives -1 and nothing is selected, which
          // btnOK_Click refuses until the user picks an entry.
          form.cbxClientSarea.SelectedIndex = sAreas.IndexOf(client.SAreaId);
        }
        form.edtClientName.Text = client.Name;
        form.chckbxBlockClient.Checked = client.Blocked;
        bool result = form.ShowDialog(owner) == DialogResult.OK;
        if (result)
        {
          client.Id = form.edtClientId.Text;
          // Same test as above, so the value comes from whichever control was shown. int.Parse
          // succeeds here because btnOK_Click already accepted this text with int.TryParse.
          if (sAreas.Count == 1 && sAreas[0] == 0)
            client.SAreaId = int.Parse(form.edtClientSArea.Text);
          else
            client.SAreaId = sAreas[form.cbxClientSarea.SelectedIndex];
          client.Name = form.edtClientName.Text;
          client.Blocked = form.chckbxBlockClient.Checked;
        }
        return result;
      }
    }
    #endregion

    #region Event Invokators

    #endregion

    #region Event Handlers
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      if (string.IsNullOrEmpty(this.edtClientId.Text.Trim()))
      {
        MessageBox.Show(this, CultureStrings.SettingsIncorrect, CultureStrings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        // None keeps the dialog open for correction: OK is set only once every check has
        // passed.
        this.DialogResult = DialogResult.None;
        return;
      }
      if (cbxClientSarea.Visible && cbxClientSarea.SelectedIndex == -1)
      {
        MessageBox.Show(this, CultureStrings.SettingsIncorrect, CultureStrings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.DialogResult = DialogResult.None;
        return;
      }
      // Starts at 1 so the positivity check passes when the combo box is used: the text box is
      // then hidden, && skips the parse, and sArea stays 1.
      int sArea = 1;
      if (edtClientSArea.Visible && !int.TryParse(edtClientSArea.Text, out sArea))
      {
        MessageBox.Show(this, CultureStrings.SettingsIncorrect, CultureStrings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.DialogResult = DialogResult.None;
        return;
      }
      // Typed trading areas must be positive; text "0" or "-3" parses but is refused here.
      if (sArea <= 0)
      {
        MessageBox.Show(this, CultureStrings.SettingsIncorrect, CultureStrings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.DialogResult = DialogResult.None;
        return;
      }
      if (string.IsNullOrEmpty(this.edtClientName.Text.Trim()))
      {
        MessageBox.Show(this, CultureStrings.SettingsIncorrect, CultureStrings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.DialogResult = DialogResult.None;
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
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.lblClientId = new System.Windows.Forms.Label();
      this.edtClientId = new System.Windows.Forms.TextBox();
      this.cbxClientSarea = new System.Windows.Forms.ComboBox();
      this.edtClientSArea = new System.Windows.Forms.TextBox();
      this.lblClientSArea = new System.Windows.Forms.Label();
      this.edtClientName = new System.Windows.Forms.TextBox();
      this.lblClientName = new System.Windows.Forms.Label();
      this.chckbxBlockClient = new System.Windows.Forms.CheckBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // lblClientId
      //
      this.lblClientId.AutoSize = true;
      this.lblClientId.Location = new System.Drawing.Point(12, 15);
      this.lblClientId.Name = "lblClientId";
      this.lblClientId.Size = new System.Drawing.Size(131, 13);
      this.lblClientId.TabIndex = 0;
      this.lblClientId.Text = "Идентификатор клиента";
      //
      // edtClientId
      //
      this.edtClientId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtClientId.Location = new System.Drawing.Point(149, 12);
      this.edtClientId.MaxLength = 20;
      this.edtClientId.Name = "edtClientId";
      this.edtClientId.Size = new System.Drawing.Size(171, 20);
      this.edtClientId.TabIndex = 1;
      //
      // cbxClientSarea
      //
      this.cbxClientSarea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxClientSarea.FormattingEnabled = true;
      this.cbxClientSarea.Location = new System.Drawing.Point(149, 38);
      this.cbxClientSarea.Name = "cbxClientSarea";
      this.cbxClientSarea.Size = new System.Drawing.Size(171, 21);
      this.cbxClientSarea.TabIndex = 2;
      //
      // edtClientSArea
      //
      this.edtClientSArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtClientSArea.Location = new System.Drawing.Point(149, 39);
      this.edtClientSArea.Name = "edtClientSArea";
      this.edtClientSArea.Size = new System.Drawing.Size(171, 20);
      this.edtClientSArea.TabIndex = 3;
      //
      // lblClientSArea
      //
      this.lblClientSArea.AutoSize = true;
      this.lblClientSArea.Location = new System.Drawing.Point(12, 41);
      this.lblClientSArea.Name = "lblClientSArea";
      this.lblClientSArea.Size = new System.Drawing.Size(109, 13);
      this.lblClientSArea.TabIndex = 2;
      this.lblClientSArea.Text = "Торговая площадка";
      //
      // edtClientName
      //
      this.edtClientName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtClientName.Location = new System.Drawing.Point(149, 65);
      this.edtClientName.MaxLength = 50;
      this.edtClientName.Name = "edtClientName";
      this.edtClientName.Size = new System.Drawing.Size(171, 20);
      this.edtClientName.TabIndex = 5;
      //
      // lblClientName
      //
      this.lblClientName.AutoSize = true;
      this.lblClientName.Location = new System.Drawing.Point(12, 68);
      this.lblClientName.Name = "lblClientName";
      this.lblClientName.Size = new System.Drawing.Size(73, 13);
      this.lblClientName.TabIndex = 4;
      this.lblClientName.Text = "Имя клиента";
      //
      // chckbxBlockClient
      //
      this.chckbxBlockClient.AutoSize = true;
      this.chckbxBlockClient.Location = new System.Drawing.Point(15, 91);
      this.chckbxBlockClient.Name = "chckbxBlockClient";
      this.chckbxBlockClient.Size = new System.Drawing.Size(148, 17);
      this.chckbxBlockClient.TabIndex = 6;
      this.chckbxBlockClient.Text = "Заблокировать клиента";
      this.chckbxBlockClient.UseVisualStyleBackColor = true;
      //
      // btnOK
      //
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(164, 119);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 7;
      this.btnOK.Text = "ОК";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      //
      // btnCancel
      //
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(245, 119);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 8;
      this.btnCancel.Text = "Отмена";
      this.btnCancel.UseVisualStyleBackColor = true;
      //
      // ManageClientsForm
      //
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(332, 154);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.chckbxBlockClient);
      this.Controls.Add(this.lblClientName);
      this.Controls.Add(this.edtClientName);
      this.Controls.Add(this.lblClientSArea);
      this.Controls.Add(this.edtClientId);
      this.Controls.Add(this.lblClientId);
      this.Controls.Add(this.edtClientSArea);
      this.Controls.Add(this.cbxClientSarea);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ManageClientsForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Изменение клиента";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
