/*
 * Asks how many copies of a row to make and which of four duplication modes to use. The caller
 * reads both through Ilosc and TypDublowania after the modal dialog closes with OK. The ribbon
 * buttons only set DialogResult, which ends ShowDialog; the choices stay on the controls until the
 * caller reads them. The panel that fills the form takes the first ribbon background gradient
 * colour, and the transparent labels and radio buttons let that colour show through.
 */
using System;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe
{
    /// <summary>
    /// Dublowanie rozszerzone (F4): ile kopii wiersza i w jaki sposób je zrobić.
    /// </summary>
    public partial class frmDublujEx : Form
    {
        public frmDublujEx()
        {
            InitializeComponent();
            // Translation runs after InitializeComponent because it walks the controls created
            // there.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            panel1.BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
        }

        /// <summary>
        /// Liczba kopii (lub nadpisywanych wierszy).
        /// </summary>
        public int Ilosc
        {
            // Value is a decimal. The designer keeps it between 1 and 1000 with no decimal places,
            // so the conversion is exact; a value of 5 gives 5.
            get { return Convert.ToInt32(numericUpDownIlosc.Value); }
        }

        /// <summary>
        /// 1 nadpisz kolejne wiersze, 2 nadpisz tylko puste komórki kolejnych wierszy,
        /// 3 wstaw kopie pod wierszem, 4 dodaj kopie na końcu grupy.
        /// </summary>
        public int TypDublowania()
        {
            // The radio buttons share one panel, so at most one is checked. radioButtonNadpisz
            // starts checked, which makes 1 the default answer, and 0 is returned only if none is
            // checked.
            if (radioButtonNadpisz.Checked) return 1;
            if (radioButtonNadpiszPuste.Checked) return 2;
            if (radioButtonWstaw.Checked) return 3;
            if (radioButtonDodajNaKoncu.Checked) return 4;
            return 0;
        }

        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it. The ribbon buttons have no
            // DialogResult of their own, which is why these handlers exist.
            this.DialogResult = DialogResult.OK;
        }

        private void ribbonButtonAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Kod generowany przez Projektanta składników

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label labelIlosc;
        private NumericUpDown numericUpDownIlosc;
        private RadioButton radioButtonNadpisz;
        private RadioButton radioButtonNadpiszPuste;
        private RadioButton radioButtonWstaw;
        private RadioButton radioButtonDodajNaKoncu;
        private mRibbon.RibbonButton ribbonButtonOK;
        private mRibbon.RibbonButton ribbonButtonAnuluj;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The count is limited to 1..1000 and starts at 1, and the first mode starts checked. The
        /// fixed dialog has no minimise or maximise box and opens centred on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelIlosc = new System.Windows.Forms.Label();
            this.numericUpDownIlosc = new System.Windows.Forms.NumericUpDown();
            this.radioButtonNadpisz = new System.Windows.Forms.RadioButton();
            this.radioButtonNadpiszPuste = new System.Windows.Forms.RadioButton();
            this.radioButtonWstaw = new System.Windows.Forms.RadioButton();
            this.radioButtonDodajNaKoncu = new System.Windows.Forms.RadioButton();
            this.ribbonButtonOK = new mRibbon.RibbonButton();
            this.ribbonButtonAnuluj = new mRibbon.RibbonButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIlosc)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelIlosc);
            this.panel1.Controls.Add(this.numericUpDownIlosc);
            this.panel1.Controls.Add(this.radioButtonNadpisz);
            this.panel1.Controls.Add(this.radioButtonNadpiszPuste);
            this.panel1.Controls.Add(this.radioButtonWstaw);
            this.panel1.Controls.Add(this.radioButtonDodajNaKoncu);
            this.panel1.Controls.Add(this.ribbonButtonOK);
            this.panel1.Controls.Add(this.ribbonButtonAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 201);
            this.panel1.TabIndex = 0;
            // 
            // labelIlosc
            // 
            this.labelIlosc.AutoSize = true;
            this.labelIlosc.BackColor = System.Drawing.Color.Transparent;
            this.labelIlosc.Location = new System.Drawing.Point(12, 14);
            this.labelIlosc.Name = "labelIlosc";
            this.labelIlosc.Size = new System.Drawing.Size(50, 13);
            this.labelIlosc.TabIndex = 0;
            this.labelIlosc.Text = "Ilość";
            // 
            // numericUpDownIlosc
            // 
            this.numericUpDownIlosc.Location = new System.Drawing.Point(120, 12);
            this.numericUpDownIlosc.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownIlosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownIlosc.Name = "numericUpDownIlosc";
            this.numericUpDownIlosc.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownIlosc.TabIndex = 1;
            this.numericUpDownIlosc.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // radioButtonNadpisz
            // 
            this.radioButtonNadpisz.AutoSize = true;
            this.radioButtonNadpisz.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonNadpisz.Checked = true;
            this.radioButtonNadpisz.Location = new System.Drawing.Point(15, 45);
            this.radioButtonNadpisz.Name = "radioButtonNadpisz";
            this.radioButtonNadpisz.Size = new System.Drawing.Size(180, 17);
            this.radioButtonNadpisz.TabIndex = 2;
            this.radioButtonNadpisz.TabStop = true;
            this.radioButtonNadpisz.Text = "Nadpisz kolejne wiersze";
            this.radioButtonNadpisz.UseVisualStyleBackColor = false;
            // 
            // radioButtonNadpiszPuste
            // 
            this.radioButtonNadpiszPuste.AutoSize = true;
            this.radioButtonNadpiszPuste.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonNadpiszPuste.Location = new System.Drawing.Point(15, 68);
            this.radioButtonNadpiszPuste.Name = "radioButtonNadpiszPuste";
            this.radioButtonNadpiszPuste.Size = new System.Drawing.Size(250, 17);
            this.radioButtonNadpiszPuste.TabIndex = 3;
            this.radioButtonNadpiszPuste.Text = "Uzupełnij puste komórki kolejnych wierszy";
            this.radioButtonNadpiszPuste.UseVisualStyleBackColor = false;
            // 
            // radioButtonWstaw
            // 
            this.radioButtonWstaw.AutoSize = true;
            this.radioButtonWstaw.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonWstaw.Location = new System.Drawing.Point(15, 91);
            this.radioButtonWstaw.Name = "radioButtonWstaw";
            this.radioButtonWstaw.Size = new System.Drawing.Size(180, 17);
            this.radioButtonWstaw.TabIndex = 4;
            this.radioButtonWstaw.Text = "Wstaw kopie pod wierszem";
            this.radioButtonWstaw.UseVisualStyleBackColor = false;
            // 
            // radioButtonDodajNaKoncu
            // 
            this.radioButtonDodajNaKoncu.AutoSize = true;
            this.radioButtonDodajNaKoncu.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDodajNaKoncu.Location = new System.Drawing.Point(15, 114);
            this.radioButtonDodajNaKoncu.Name = "radioButtonDodajNaKoncu";
            this.radioButtonDodajNaKoncu.Size = new System.Drawing.Size(180, 17);
            this.radioButtonDodajNaKoncu.TabIndex = 5;
            this.radioButtonDodajNaKoncu.Text = "Dodaj kopie na końcu grupy";
            this.radioButtonDodajNaKoncu.UseVisualStyleBackColor = false;
            // 
            // ribbonButtonOK
            // 
            this.ribbonButtonOK.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonOK.IsFlat = true;
            this.ribbonButtonOK.IsHover = false;
            this.ribbonButtonOK.IsPressed = false;
            this.ribbonButtonOK.Location = new System.Drawing.Point(136, 160);
            this.ribbonButtonOK.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOK.Name = "ribbonButtonOK";
            this.ribbonButtonOK.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOK.Size = new System.Drawing.Size(75, 30);
            this.ribbonButtonOK.TabIndex = 6;
            this.ribbonButtonOK.Text = "OK";
            this.ribbonButtonOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonOK.Click += new System.EventHandler(this.ribbonButtonOK_Click);
            // 
            // ribbonButtonAnuluj
            // 
            this.ribbonButtonAnuluj.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonAnuluj.IsFlat = true;
            this.ribbonButtonAnuluj.IsHover = false;
            this.ribbonButtonAnuluj.IsPressed = false;
            this.ribbonButtonAnuluj.Location = new System.Drawing.Point(217, 160);
            this.ribbonButtonAnuluj.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonAnuluj.Name = "ribbonButtonAnuluj";
            this.ribbonButtonAnuluj.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonAnuluj.Size = new System.Drawing.Size(75, 30);
            this.ribbonButtonAnuluj.TabIndex = 7;
            this.ribbonButtonAnuluj.Text = "Anuluj";
            this.ribbonButtonAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonAnuluj.Click += new System.EventHandler(this.ribbonButtonAnuluj_Click);
            // 
            // frmDublujEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 201);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDublujEx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDublujEx";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIlosc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
