/*
 * Shows a small modal dialog with a description supplied by the caller and a number box limited to
 * 1..1000. The static DajLiczbeElementow returns the chosen number. It creates, shows and disposes
 * its own instance, so callers never hold the form. A result of 0 can only mean cancel, because
 * the box cannot produce 0. The OK and Cancel buttons, and Enter or Escape pressed in the number
 * box, all just set DialogResult, which ends ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe
{
    /// <summary>
    /// Okno pytające o liczbę wierszy do dodania lub wstawienia (przyciski "N wierszy").
    /// </summary>
    public partial class frmNumberElements : Form
    {
        public frmNumberElements()
        {
            InitializeComponent();
            // Translation has to follow InitializeComponent so that the controls exist when it
            // walks them.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            panel1.BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
        }

        /// <summary>
        /// Pokazuje okno z opisem i zwraca wybraną liczbę elementów; 0 gdy anulowano.
        /// </summary>
        public static int DajLiczbeElementow(string opis)
        {
            frmNumberElements okno = new frmNumberElements();
            // The description is set before ShowDialog, so it is already in place when the window
            // first appears.
            okno.labelOpis.Text = opis;
            int liczba = 0;
            if (okno.ShowDialog() == DialogResult.OK)
                liczba = Convert.ToInt32(okno.numericUpDownLiczba.Value);
            // A form shown with ShowDialog is not disposed when it closes, so the method releases
            // it itself.
            okno.Dispose();
            return liczba;
        }

        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void ribbonButtonAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This handler is hooked only to the number box, so the keys work only while that box has
        /// focus.
        /// </summary>
        private void numericUpDownLiczba_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter zatwierdza, Escape anuluje, jak przyciski okna.
            if (e.KeyCode == Keys.Enter) this.DialogResult = DialogResult.OK;
            if (e.KeyCode == Keys.Escape) this.DialogResult = DialogResult.Cancel;
        }

        #region Kod generowany przez Projektanta składników

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label labelOpis;
        private NumericUpDown numericUpDownLiczba;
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
        /// The number box is limited to 1..1000 and starts at 1, and its KeyDown handler gives the
        /// keyboard shortcuts. The dialog is fixed in size and opens centred on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelOpis = new System.Windows.Forms.Label();
            this.numericUpDownLiczba = new System.Windows.Forms.NumericUpDown();
            this.ribbonButtonOK = new mRibbon.RibbonButton();
            this.ribbonButtonAnuluj = new mRibbon.RibbonButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiczba)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelOpis);
            this.panel1.Controls.Add(this.numericUpDownLiczba);
            this.panel1.Controls.Add(this.ribbonButtonOK);
            this.panel1.Controls.Add(this.ribbonButtonAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 111);
            this.panel1.TabIndex = 0;
            // 
            // labelOpis
            // 
            this.labelOpis.BackColor = System.Drawing.Color.Transparent;
            this.labelOpis.Location = new System.Drawing.Point(12, 9);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Size = new System.Drawing.Size(260, 30);
            this.labelOpis.TabIndex = 0;
            this.labelOpis.Text = "labelOpis";
            // 
            // numericUpDownLiczba
            // 
            this.numericUpDownLiczba.Location = new System.Drawing.Point(15, 45);
            this.numericUpDownLiczba.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownLiczba.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLiczba.Name = "numericUpDownLiczba";
            this.numericUpDownLiczba.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownLiczba.TabIndex = 1;
            this.numericUpDownLiczba.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLiczba.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownLiczba_KeyDown);
            // 
            // ribbonButtonOK
            // 
            this.ribbonButtonOK.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonOK.IsFlat = true;
            this.ribbonButtonOK.IsHover = false;
            this.ribbonButtonOK.IsPressed = false;
            this.ribbonButtonOK.Location = new System.Drawing.Point(116, 72);
            this.ribbonButtonOK.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOK.Name = "ribbonButtonOK";
            this.ribbonButtonOK.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOK.Size = new System.Drawing.Size(75, 30);
            this.ribbonButtonOK.TabIndex = 2;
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
            this.ribbonButtonAnuluj.Location = new System.Drawing.Point(197, 72);
            this.ribbonButtonAnuluj.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonAnuluj.Name = "ribbonButtonAnuluj";
            this.ribbonButtonAnuluj.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonAnuluj.Size = new System.Drawing.Size(75, 30);
            this.ribbonButtonAnuluj.TabIndex = 3;
            this.ribbonButtonAnuluj.Text = "Anuluj";
            this.ribbonButtonAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonAnuluj.Click += new System.EventHandler(this.ribbonButtonAnuluj_Click);
            // 
            // frmNumberElements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 111);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNumberElements";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmNumberElements";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiczba)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
