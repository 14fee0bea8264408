/*
 * Shows the statistics of the open protocol in a read-only text box, with a Copy button and a
 * Close button that also answers Escape. On Shown it displays a "Waith" text, computes the lines
 * with a wait cursor, then fills the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe
{
    /// <summary>
    /// Statystyka otwartego protokołu (Protokol.GenerujStatystyki): liczba obiektów i pomiarów
    /// w każdym raporcie i razem.
    /// </summary>
    public class frmStatystyki : Form
    {
        private TextBox textBoxStatystyki;
        private Button buttonKopiuj;
        private Button buttonZamknij;

        public frmStatystyki()
        {
            InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            ProgramVisualStyle.SetStyleWindows(this);
        }

        private void frmStatystyki_Shown(object sender, EventArgs e)
        {
            // The counting runs on the open protocol; "Waith" is shown until it is done.
            textBoxStatystyki.Text = Program.lang.ReadString(StaleRaportu.SekcjaStatystyka, "Waith", "Waith");
            Cursor = Cursors.WaitCursor;
            // Repaints before the synchronous count so the placeholder and wait cursor appear;
            // otherwise the window stays unpainted until counting ends.
            Refresh();
            if (Program.MainForm.protokol != null)
                textBoxStatystyki.Lines = Program.MainForm.protokol.GenerujStatystyki().ToArray();
            else
                textBoxStatystyki.Text = "";
            // Puts the caret at the start with no text selected.
            textBoxStatystyki.Select(0, 0);
            Cursor = Cursors.Default;
        }

        private void buttonKopiuj_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty box (no open protocol)
            // copies nothing.
            if (textBoxStatystyki.Text.Length > 0)
                Clipboard.SetText(textBoxStatystyki.Text);
        }

        private void InitializeComponent()
        {
            this.textBoxStatystyki = new TextBox();
            this.buttonKopiuj = new Button();
            this.buttonZamknij = new Button();
            this.SuspendLayout();
            this.textBoxStatystyki.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxStatystyki.Location = new Point(12, 12);
            this.textBoxStatystyki.Multiline = true;
            this.textBoxStatystyki.Name = "textBoxStatystyki";
            this.textBoxStatystyki.ReadOnly = true;
            this.textBoxStatystyki.ScrollBars = ScrollBars.Vertical;
            this.textBoxStatystyki.Size = new Size(400, 320);
            this.textBoxStatystyki.TabIndex = 0;
            this.buttonKopiuj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonKopiuj.Location = new Point(256, 342);
            this.buttonKopiuj.Name = "buttonKopiuj";
            this.buttonKopiuj.Size = new Size(75, 23);
            this.buttonKopiuj.TabIndex = 1;
            this.buttonKopiuj.Text = "Copy";
            this.buttonKopiuj.Click += new EventHandler(this.buttonKopiuj_Click);
            this.buttonZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonZamknij.DialogResult = DialogResult.Cancel;
            this.buttonZamknij.Location = new Point(337, 342);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new Size(75, 23);
            this.buttonZamknij.TabIndex = 2;
            this.buttonZamknij.Text = "Close";
            this.CancelButton = this.buttonZamknij;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 377);
            this.Controls.Add(this.textBoxStatystyki);
            this.Controls.Add(this.buttonKopiuj);
            this.Controls.Add(this.buttonZamknij);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "frmStatystyki";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmStatystyki";
            this.Shown += new EventHandler(this.frmStatystyki_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
