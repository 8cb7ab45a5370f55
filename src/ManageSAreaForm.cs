/*
 * Asks for a single positive trading area identifier, either to add a new one or to edit an
 * existing one. AddSArea starts from the -1 sentinel and delegates to ManageSArea. ManageSArea
 * fills the text box and caption, shows the dialog, and parses the text back only on OK.
 * btnOk_Click refuses empty, non-numeric and non-positive input before the dialog may close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuaneRen.Globals.Forms;

namespace QuaneRen.MP2003.MobileDataServer
{
  /// <summary>
  /// Форма управления торговыми площадками, 
  /// отображаемыми на мобильном сервере 
  /// </summary>

  internal class ManageSAreaForm : Form
  {
    /// <summary>
    /// ИД торговой площадки по умолчанию
    /// </summary>
    private const int defaultSAreaID = -1;
    #region Controls
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnlSeparator;
    private System.Windows.Forms.Label lblSAreaID;
    private System.Windows.Forms.TextBox edtSAreaID;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    #endregion

    #region .ctor
    //
    // Конструктор формы
    //
    private ManageSAreaForm()
    {
      InitializeComponent();
    }
    #endregion

    #region Методы
    /// <summary>
    /// Добавление торговой площадки
    /// </summary>
    /// <param name="owner">Хозяин</param>
    /// <param name="sAreaID">Добавляемая торговая площадка</param>
    internal static bool AddSArea(IWin32Window owner, out int sAreaID)
    {
      // On Cancel, sAreaID keeps this -1, since ManageSArea assigns it only after OK.
      sAreaID = defaultSAreaID;
      return ManageSArea(owner, ref sAreaID);
    }

    /// <summary>
    /// Изменение/создание новой торговой площадки
    /// </summary>
    /// <param name="owner">Хозяин</param>
    /// <param name="sAreaID">Изменяемая торговая площадка</param>
    internal static bool ManageSArea(IWin32Window owner, ref int sAreaID)
    {
      if (owner == null)
        throw new ArgumentNullException("owner");

      // Any value below -1 is treated as -1, so for example -7 opens an empty dialog with the
      // new-area caption.
      if (sAreaID < defaultSAreaID)
        sAreaID = defaultSAreaID;

      using (ManageSAreaForm form = new ManageSAreaForm())
      {
        // An existing id such as 42 is shown as the text "42" with the edit caption; -1 leaves the
        // box empty.
        if (sAreaID != defaultSAreaID)
        {
          form.edtSAreaID.Text = sAreaID.ToString();
          form.Text = CultureStrings.EditSAreaCaption;
        }
        else
          form.Text = CultureStrings.NewSAreaCaption;
       
        bool result = form.ShowDialog(owner) == DialogResult.OK;
        if (result) 
        {
          // This parse succeeds because btnOk_Click already accepted the same text with
          // int.TryParse.
          sAreaID = int.Parse(form.edtSAreaID.Text);
        }
        return result;
      }
    }
    #endregion

    #region Обработчики событий
    private void btnOk_Click(object sender, EventArgs e)
    {
      if (String.IsNullOrEmpty(edtSAreaID.Text))
      {
        MPMessage.ShowWarning(CultureStrings.SAreaIDEmpty);
        edtSAreaID.Focus();
        DialogResult = DialogResult.None;
        return;
      }
      int sareaID;
      if (!int.TryParse(edtSAreaID.Text, out sareaID))
      {
        MPMessage.ShowWarning(CultureStrings.SAreaMustBeNumeric);
        edtSAreaID.Focus();
        DialogResult = DialogResult.None;
        return;
      }
      // Zero and negative values parse but are refused, reusing the numeric-input message.
      if (sareaID <= 0)
      {
        MPMessage.ShowWarning(CultureStrings.SAreaMustBeNumeric);
        edtSAreaID.Focus();
        DialogResult = DialogResult.None;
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
    /// 
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// edtSAreaID.MaxLength is 9, so the largest value that can be typed, 999999999, stays below
    /// Int32.MaxValue.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlSeparator = new System.Windows.Forms.Panel();
      this.lblSAreaID = new System.Windows.Forms.Label();
      this.edtSAreaID = new System.Windows.Forms.TextBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // pnlSeparator
      // 
      this.pnlSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlSeparator.Location = new System.Drawing.Point(5, 64);
      this.pnlSeparator.Name = "pnlSeparator";
      this.pnlSeparator.Size = new System.Drawing.Size(224, 2);
      this.pnlSeparator.TabIndex = 2;
      // 
      // lblSAreaID
      // 
      this.lblSAreaID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lblSAreaID.Location = new System.Drawing.Point(7, 16);
      this.lblSAreaID.Name = "lblSAreaID";
      this.lblSAreaID.Size = new System.Drawing.Size(208, 16);
      this.lblSAreaID.TabIndex = 0;
      this.lblSAreaID.Text = "Идентификатор торговой площадки:";
      // 
      // edtSAreaID
      // 
      this.edtSAreaID.Location = new System.Drawing.Point(9, 32);
      this.edtSAreaID.MaxLength = 9;
      this.edtSAreaID.Name = "edtSAreaID";
      this.edtSAreaID.Size = new System.Drawing.Size(216, 20);
      this.edtSAreaID.TabIndex = 1;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnCancel.Location = new System.Drawing.Point(125, 81);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(104, 26);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Отменить";
      // 
      // btnOk
      // 
      this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btnOk.Location = new System.Drawing.Point(5, 81);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(104, 26);
      this.btnOk.TabIndex = 3;
      this.btnOk.Tag = "";
      this.btnOk.Text = "Принять";
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // ManageSAreaForm
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(234, 111);
      this.Controls.Add(this.pnlSeparator);
      this.Controls.Add(this.lblSAreaID);
      this.Controls.Add(this.edtSAreaID);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ManageSAreaForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "ManageSArea";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
