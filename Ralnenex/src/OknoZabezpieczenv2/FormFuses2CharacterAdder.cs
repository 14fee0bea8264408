/*
 * Shows a dialog for entering a name plus an RCD-or-other choice, and accepts only a name that the
 * database object does not already hold for that choice. The caller reads CharacterName, Rcd and
 * CharacterId after the dialog closes with OK. A non-empty id means an existing record is loaded
 * to prefill the text box and radio buttons. The constructor needs the controls built before that
 * record is loaded, and styling and language are applied last.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using mRibbon;

#endregion

namespace OknoZabezpieczenv2 {
  public class FormFuses2CharacterAdder : Form {
    private BazaFusesMDBv2 _baza;
    private string _CharacterName = "";
    private string _characterId = "";
    private DataTable _dataTable;
    private bool _rcd = true;
    private RibbonButton bAnuluj;
    private RibbonButton bOK;
    private Container components = null;

    private Label lNazwa;
    private RibbonPanel ribbonPanel1;
    private RadioButton rbtOther;
    private RadioButton rbtRCD;

    private CSTControls.cstTextBox tBNazwa;

    /// <summary>
    /// InitializeComponent must run first, because LoadCharacter writes into tBNazwa and the radio
    /// buttons.
    /// </summary>
    public FormFuses2CharacterAdder(string characterId, BazaFusesMDBv2 baza) {
      InitializeComponent();
      _characterId = characterId;
      _baza = baza;
      LoadCharacter();
      SetStyleAndLanguage();
    }


    public string CharacterId {
      get { return _characterId; }
    }

    public string CharacterName {
      get { return _CharacterName; }
    }

    public bool Rcd {
      get { return _rcd; }
    }

    #region zdarzenia

    private void bAnuluj_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.Cancel;
    }

    private void bOK_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Both radio buttons share ribbonPanel1, so picking rbtOther unchecks rbtRCD and also lands
    /// here. The name is checked again because ExistName depends on _rcd.
    /// </summary>
    private void rbtRCD_CheckedChanged(object sender, EventArgs e) {
      _rcd = rbtRCD.Checked;
      EnableButtonOk();
    }

    #endregion

    #region metody

    private void tBNazwa_OnTextChange(object cstTextBox, EventArgs e) {
      EnableButtonOk();
    }

    /// <summary>
    /// OK is enabled only for non-empty text that ExistName reports as absent for the current _rcd.
    /// In that case _CharacterName takes the text, and a taken name sets it to "". Empty text only
    /// disables OK and leaves _CharacterName unchanged.
    /// </summary>
    private void EnableButtonOk() {
      if (tBNazwa.Text != "") {
        bool isExist = _baza.ExistName(tBNazwa.Text,_rcd);
        bOK.Enabled = !isExist;
        if (!isExist) {
          _CharacterName = tBNazwa.Text;
        }
        else {
          _CharacterName = "";
        }
      }
      else {
        bOK.Enabled = false;
      }
    }

    private void LoadCharacter() {
      if (_characterId != "") {
        int id;
        // If parsing fails, id stays 0 and GetName is still called with it.
        int.TryParse(_characterId, out id);
        _dataTable = _baza.GetName(id);
        SetDataTable();
      }
    }

    /// <summary>
    /// Only the first row is read. If the Nam_RCD text does not parse as a bool, TryParse sets _rcd
    /// to false.
    /// </summary>
    private void SetDataTable() {
      if (_dataTable != null) {
        if (_dataTable.Rows.Count > 0) {
          DataRow dr = _dataTable.Rows[0];
          if (_dataTable.Columns.Contains("Nam_RCD")) {
            bool.TryParse(dr["Nam_RCD"].ToString().ToString(), out _rcd);
          }

          if (_dataTable.Columns.Contains("Nam_RCD")) {
            bool.TryParse(dr["Nam_RCD"].ToString().ToString(), out _rcd);
          }

          if (_dataTable.Columns.Contains("Nam_Char")) {
            _CharacterName = dr["Nam_Char"].ToString();
            tBNazwa.Text = _CharacterName;
            // An ID mismatch is only logged, and loading continues.
            if (dr["Namk_1_ID"].ToString() != _characterId) {
              Logger.LogInfo("ID dla edycji bezpiecznika jest inne\n");
            }
          }
          // Copies _rcd into both radio buttons so exactly one of them is checked.
          SetRcd();
        }
      }
    }

    private void SetRcd() {
      rbtRCD.Checked = _rcd;
      rbtOther.Checked = !_rcd;
    }

    private void SetStyleAndLanguage() {
      Program.lang.WczytajAutoDlaKontenera(Controls, true, Name);
      ProgramVisualStyle.SetStyleWindows(this);
      lNazwa.ForeColor = Color.Black;
      tBNazwa.BorderColor = RibbonColors.ReturnOuterRectangleColor();
      tBNazwa.ForeColor = Color.Black;
      SetIcon();
    }

    private void SetIcon() {
      Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
    }

    #endregion

    /// <summary>
    /// Enter accepts the dialog under the same rule as the OK button, so a rejected name cannot be
    /// submitted from the keyboard.
    /// </summary>
    private void tBNazwa_KeyUp(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Return && bOK.Enabled) {
        DialogResult = DialogResult.OK;
      }
    }
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region InitializeComponent

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.lNazwa = new System.Windows.Forms.Label();
      this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
      this.rbtOther = new System.Windows.Forms.RadioButton();
      this.rbtRCD = new System.Windows.Forms.RadioButton();
      this.bOK = new mRibbon.RibbonButton();
      this.bAnuluj = new mRibbon.RibbonButton();
      this.tBNazwa = new CSTControls.cstTextBox();
      this.ribbonPanel1.SuspendLayout();
      this.SuspendLayout();
            // 
            // lNazwa
            // 
            this.lNazwa.AutoSize = true;
      this.lNazwa.BackColor = System.Drawing.Color.Transparent;
      this.lNazwa.Location = new System.Drawing.Point(18, 9);
      this.lNazwa.Name = "lNazwa";
      this.lNazwa.Size = new System.Drawing.Size(35, 13);
      this.lNazwa.TabIndex = 8;
      this.lNazwa.Text = "label1";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.rbtOther);
      this.ribbonPanel1.Controls.Add(this.rbtRCD);
      this.ribbonPanel1.Controls.Add(this.bOK);
      this.ribbonPanel1.Controls.Add(this.bAnuluj);
      this.ribbonPanel1.Controls.Add(this.tBNazwa);
      this.ribbonPanel1.Controls.Add(this.lNazwa);
      this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
      this.ribbonPanel1.Name = "ribbonPanel1";
      this.ribbonPanel1.Size = new System.Drawing.Size(381, 110);
      this.ribbonPanel1.TabIndex = 6;
            // 
            // rbtOther
            // 
            this.rbtOther.AutoSize = true;
      this.rbtOther.BackColor = System.Drawing.Color.Transparent;
      this.rbtOther.Location = new System.Drawing.Point(21, 74);
      this.rbtOther.Name = "rbtOther";
      this.rbtOther.Size = new System.Drawing.Size(85, 17);
      this.rbtOther.TabIndex = 13;
      this.rbtOther.Text = "radioButton2";
      this.rbtOther.UseVisualStyleBackColor = false;
            // 
            // rbtRCD
            // 
            this.rbtRCD.AutoSize = true;
      this.rbtRCD.BackColor = System.Drawing.Color.Transparent;
      this.rbtRCD.Checked = true;
      this.rbtRCD.Location = new System.Drawing.Point(21, 52);
      this.rbtRCD.Name = "rbtRCD";
      this.rbtRCD.Size = new System.Drawing.Size(85, 17);
      this.rbtRCD.TabIndex = 12;
      this.rbtRCD.TabStop = true;
      this.rbtRCD.Text = "radioButton1";
      this.rbtRCD.UseVisualStyleBackColor = false;
      this.rbtRCD.CheckedChanged += new System.EventHandler(this.rbtRCD_CheckedChanged);
            // 
            // bOK
            // 
            this.bOK.BackColor = System.Drawing.Color.Transparent;
      this.bOK.Enabled = false;
      this.bOK.IsFlat = false;
      this.bOK.IsHover = false;
      this.bOK.IsPressed = false;
      this.bOK.Location = new System.Drawing.Point(292, 63);
      this.bOK.Margin = new System.Windows.Forms.Padding(1);
      this.bOK.Name = "bOK";
      this.bOK.Padding = new System.Windows.Forms.Padding(2);
      this.bOK.Size = new System.Drawing.Size(79, 40);
      this.bOK.TabIndex = 11;
      this.bOK.Text = "ribbonButton1";
      this.bOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bAnuluj
            // 
            this.bAnuluj.BackColor = System.Drawing.Color.Transparent;
      this.bAnuluj.IsFlat = false;
      this.bAnuluj.IsHover = false;
      this.bAnuluj.IsPressed = false;
      this.bAnuluj.Location = new System.Drawing.Point(211, 63);
      this.bAnuluj.Margin = new System.Windows.Forms.Padding(1);
      this.bAnuluj.Name = "bAnuluj";
      this.bAnuluj.Padding = new System.Windows.Forms.Padding(2);
      this.bAnuluj.Size = new System.Drawing.Size(79, 40);
      this.bAnuluj.TabIndex = 10;
      this.bAnuluj.Text = "ribbonButton1";
      this.bAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.bAnuluj.Click += new System.EventHandler(this.bAnuluj_Click);
            // 
            // tBNazwa
            // 
            this.tBNazwa.BorderColor = System.Drawing.Color.Black;
      this.tBNazwa.Location = new System.Drawing.Point(15, 25);
      this.tBNazwa.MaxLength = 32767;
      this.tBNazwa.Multiline = false;
      this.tBNazwa.Name = "tBNazwa";
      this.tBNazwa.SelectedText = "";
      this.tBNazwa.SelectionLength = 0;
      this.tBNazwa.SelectionStart = 0;
      this.tBNazwa.Size = new System.Drawing.Size(354, 20);
      this.tBNazwa.TabIndex = 9;
      this.tBNazwa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.tBNazwa.OnTextChange += new CSTControls.cstTextBox.TextChangedHandler(this.tBNazwa_OnTextChange);
      this.tBNazwa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBNazwa_KeyUp);
            // 
            // FormFuses2CharacterAdder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(381, 110);
      this.Controls.Add(this.ribbonPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormFuses2CharacterAdder";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "OknoWpiszNazwe";
      this.ribbonPanel1.ResumeLayout(false);
      this.ribbonPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
