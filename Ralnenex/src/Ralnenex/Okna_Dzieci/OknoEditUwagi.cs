/*
 * A modal dialog for editing one remark. The text can be typed, cleared or replaced by a pick from
 * the "OknoEditUwagi" dictionary list. Add stores the text in that dictionary and returns OK,
 * while Close returns Cancel. The evaluate checkbox follows whether text is present until
 * customSet is raised, after which it keeps its own value. While the dialog is open, the TopMost
 * flag of Program.MainForm.frmDanych is lowered, and it is restored on close.
 */
using mRibbon;
using RalneNex.OknaDialogowe;
using System;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    public partial class OknoEditUwagi : Form
    {
        /// <summary>
        /// Saved in Shown and read in FormClosed, which restores TopMost only when this was true.
        /// </summary>
        bool topmostWyniki = false;
        /// <summary>
        /// Once true, TextChanged no longer overwrites the checkbox; nothing shown sets it back to
        /// false.
        /// </summary>
        bool customSet = false;

        public OknoEditUwagi()
        {
            InitializeComponent();

            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            ProgramVisualStyle.SetStyleWindows(this);
        }

        public bool SetEvaluateToWorning
        {
            get 
            {
                // Empty text gives false even when the box is checked.
                return textBoxUwagi.Text.Length>0 && checkBoxEvaluate.Checked;
            }
            set
            {
                checkBoxEvaluate.Checked = value;
                // If the text is still empty, customSet stays false, so the next text change
                // overwrites this checked value.
                if (textBoxUwagi.Text.Length > 0)
                {
                    customSet = true;
                }
            }
        }

        private void toolStripAdd_Click(object sender, EventArgs e)
        {
            // The saved remark is added to the dictionary that "Słownik" offers, as the inspection
            // window does with its remarks.
            Program.slowniki.DodajDoSlownika("OknoEditUwagi", textBoxUwagi.Text);
            this.DialogResult = DialogResult.OK;
        }

        private void toolStripErase_Click(object sender, EventArgs e)
        {
            // Clearing raises TextChanged, which enables Add and disables the checkbox.
            textBoxUwagi.Clear();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        private void frmEditUwagi_Activated(object sender, EventArgs e)
        {
           
        }

        private void textBoxUwagi_TextChanged(object sender, EventArgs e)
        {
            // Any change enables Add, clearing included.
            rBAdd.Enabled = true;
            if (!customSet)
                checkBoxEvaluate.Checked = textBoxUwagi.Text.Length > 0;
            checkBoxEvaluate.Enabled = textBoxUwagi.Text.Length > 0;

        }

        private void frmEditUwagi_Shown(object sender, EventArgs e)
        {
            // Text set by the caller before showing has already enabled Add through TextChanged,
            // so the button starts disabled here.
            rBAdd.Enabled = false;
            if (Program.MainForm.frmDanych != null)
            {
                topmostWyniki = Program.MainForm.frmDanych.TopMost;
                Program.MainForm.frmDanych.TopMost = false;
            }
            this.Focus();
        }

        private void OknoEditUwagi_FormClosed(object sender, FormClosedEventArgs e)
        {
            if ((Program.MainForm.frmDanych != null) && (topmostWyniki == true))
            {
                Program.MainForm.frmDanych.TopMost = topmostWyniki;
            }
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            frmSelectFromSlownik frmSelectFromSlownik = new frmSelectFromSlownik();
            // The picked text replaces the whole box and raises TextChanged.
            textBoxUwagi.Text=frmSelectFromSlownik.SelectItemsFromSlownik("OknoEditUwagi", true,false);
            frmSelectFromSlownik.Dispose();
        }

        private void checkBoxEvaluate_Click(object sender, EventArgs e)
        {
            customSet = true;
            rBAdd.Enabled = true;
        }
    }
}
