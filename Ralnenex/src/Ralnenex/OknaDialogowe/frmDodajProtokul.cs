/*
 * Lists the reports that may be added to a protocol in a checked list, ticking those the open
 * protocol already holds, and hands back the ticked reports when the dialog ends with OK. One item
 * is added per entry of dostepneRaporty, in array order, so a checked index maps straight back to
 * its report; ShowDialogWyboru depends on this, and reordering either side would return the wrong
 * reports. Each item's text is the enum name plus a display name read from the column options,
 * which falls back to the enum name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex
{
    /// <summary>
    /// Wybór raportów protokołu: zaznaczone są raporty, które protokół już ma. Dodawanie i
    /// usuwanie tabel robi wołający (Protokol.UtworzNowyRaport / UsunRaport).
    /// </summary>
    public class frmDodajProtokul : Form
    {
        /// <summary>
        /// Raporty, które można dodać do protokołu (strona tytułowa jest zawsze).
        /// </summary>
        private static readonly EnumRaportow[] dostepneRaporty = {
            EnumRaportow.OGLEDZINY, EnumRaportow.R01, EnumRaportow.R02, EnumRaportow.R03, EnumRaportow.R04,
            EnumRaportow.R05, EnumRaportow.R06, EnumRaportow.R07, EnumRaportow.R08, EnumRaportow.R09,
            EnumRaportow.R10, EnumRaportow.R11, EnumRaportow.R12, EnumRaportow.R13, EnumRaportow.R18,
            EnumRaportow.R14, EnumRaportow.R15 };

        private CheckedListBox checkedListBoxRaporty;
        private Button buttonOK;
        private Button buttonAnuluj;

        public frmDodajProtokul()
        {
            InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            ProgramVisualStyle.SetStyleWindows(this);
            foreach (EnumRaportow raport in dostepneRaporty)
            {
                string nazwa = Enum.GetName(typeof(EnumRaportow), raport);
                // When no protocol is open, protokol is null and nothing is ticked.
                bool jest = Program.MainForm.protokol != null && Program.MainForm.protokol.ListaRaportow.Contains(raport);
                checkedListBoxRaporty.Items.Add(nazwa + " - " + Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, nazwa, nazwa), jest);
            }
        }

        /// <summary>
        /// Pokazuje okno.
        /// </summary>
        /// <returns>Raporty zaznaczone przez użytkownika albo null, gdy wybór anulowano</returns>
        public List<EnumRaportow> ShowDialogWyboru()
        {
            // Cancel, Escape through CancelButton, or closing the window all give null. OK with
            // nothing ticked gives an empty list instead, so callers can tell the two apart.
            if (ShowDialog(Program.MainForm) != DialogResult.OK)
                return null;
            List<EnumRaportow> wybrane = new List<EnumRaportow>();
            // CheckedIndices yields positions in list order. Because R18 sits between R13 and R14
            // in the array, index 14 maps to R18 and not to R14.
            foreach (int i in checkedListBoxRaporty.CheckedIndices)
                wybrane.Add(dostepneRaporty[i]);
            return wybrane;
        }

        /// <summary>
        /// Both buttons carry a DialogResult and are set as AcceptButton and CancelButton, so Enter
        /// and Escape close the dialog without handlers. CheckOnClick ticks an item on a single
        /// click.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkedListBoxRaporty = new CheckedListBox();
            this.buttonOK = new Button();
            this.buttonAnuluj = new Button();
            this.SuspendLayout();
            this.checkedListBoxRaporty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkedListBoxRaporty.CheckOnClick = true;
            this.checkedListBoxRaporty.Location = new Point(12, 12);
            this.checkedListBoxRaporty.Name = "checkedListBoxRaporty";
            this.checkedListBoxRaporty.Size = new Size(520, 304);
            this.checkedListBoxRaporty.TabIndex = 0;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(376, 326);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonAnuluj.DialogResult = DialogResult.Cancel;
            this.buttonAnuluj.Location = new Point(457, 326);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new Size(75, 23);
            this.buttonAnuluj.TabIndex = 2;
            this.buttonAnuluj.Text = "Cancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonAnuluj;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 361);
            this.Controls.Add(this.checkedListBoxRaporty);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAnuluj);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "frmDodajProtokul";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmDodajProtokul";
            this.ResumeLayout(false);
        }
    }
}
