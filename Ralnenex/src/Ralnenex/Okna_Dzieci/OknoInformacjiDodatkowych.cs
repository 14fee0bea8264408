/*
 * Dialog for entering additional information text, which the user types or picks from the
 * "SchematyInformacjeDodatkowe" dictionary. Add stores the text there and sets DialogResult to OK,
 * and Close sets it to Cancel. Either value ends a dialog shown with ShowDialog. While the dialog
 * is open, frmDanych's TopMost flag is switched off and later restored.
 */
using RalneNex.OknaDialogowe;
using System;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    public partial class OknoInformacjiDodatkowych : Form
    {
        /// <summary>
        /// Holds frmDanych's TopMost value from when this dialog was shown, so
        /// OknoEditUwagi_FormClosed can restore it.
        /// </summary>
        private bool topmostWyniki;

        public OknoInformacjiDodatkowych()
        {
            this.InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            ProgramVisualStyle.SetStyleWindows(this);

            this.ribbonPanel1.BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
        }

        private void toolStripAdd_Click(object sender, EventArgs e)
        {
            // The saved text is added to the dictionary that "Słownik" offers, as the inspection
            // window does with its remarks.
            Program.slowniki.DodajDoSlownika("SchematyInformacjeDodatkowe", this.textBoxUwagi.Text);
            this.DialogResult = DialogResult.OK;
        }

        private void toolStripErase_Click(object sender, EventArgs e)
        {
            this.textBoxUwagi.Clear();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmEditUwagi_Activated(object sender, EventArgs e)
        {

        }

        private void textBoxUwagi_TextChanged(object sender, EventArgs e)
        {
            // Any change enables Add, including Clear from Erase and text picked through
            // ribbonButton1.
            this.rBAdd.Enabled = true;
        }

        private void frmEditUwagi_Shown(object sender, EventArgs e)
        {
            // Resetting here overrides any TextChanged raised while the form was being set up.
            this.rBAdd.Enabled = false;

            if (((Program.MainForm.frmDanych) != null))
            {
                this.topmostWyniki = Program.MainForm.frmDanych.TopMost;
                Program.MainForm.frmDanych.TopMost = false;
            }

            this.Focus();
        }

        private void OknoEditUwagi_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only true needs restoring, because Shown already left the flag false.
            if (((Program.MainForm.frmDanych) != null) && this.topmostWyniki)
            {
                Program.MainForm.frmDanych.TopMost = this.topmostWyniki;
            }
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            var ok = new frmSelectFromSlownik();

            // Assigning Text raises TextChanged, which also enables Add.
            this.textBoxUwagi.Text = ok.SelectItemsFromSlownik("SchematyInformacjeDodatkowe", true, false);
            
            ok.Dispose();
        }
    }
}
