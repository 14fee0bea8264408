/*
 * Popup dialog that collects four text values and hands them back through the string properties.
 * The caller sets the button text, image and title with SetButton, may prefill or clear the boxes,
 * and reads the properties after the dialog hides itself. Confirming also stores the
 * textBoxProducent value in the "Producenci" dictionary. That dictionary fills the box's
 * autocomplete list when a form is constructed.
 */
namespace RalneNex.OknaDialogowe.Mierniki
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using mRibbon;
    using System.Drawing;

    #endregion
    public partial class frmDodajMiernik : mRibbon.RibbonPopup
    {
        public bool trybEdit { set { this._trybEdycji = value; } }

        private bool _trybEdycji = false;

        public string producent
        {
            get { return this.textBoxProducent.Text; }
            set { this.textBoxProducent.Text = value; }
        }
        public string nazwa
        {
            get { return this.textBoxNazwa.Text; }
            set { this.textBoxNazwa.Text = value; }
        }
        public string SN
        {
            get { return this.textBoxSN.Text; }
            set { this.textBoxSN.Text = value; }
        }
        public string PIN
        {
            get { return this.textBoxPIN.Text; }
            set { this.textBoxPIN.Text = value; }
        }

        public frmDodajMiernik()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it walks the controls that call creates.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, 
                                                 this.Name);
            // Ustawienia autouzupełniania pola producenta (ułatwianie życia:))
            this.textBoxProducent.AutoCompleteCustomSource.
                    AddRange(Program.slowniki.DajSlownik("Producenci").ToArray());
            this.textBoxProducent.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.textBoxProducent.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        public string ID = "";

        private void textBoxNazwa_TextChanged(object sender, EventArgs e)
        {
            // Shared by three boxes. Only spaces are stripped, so "  " counts as empty and keeps
            // the button disabled. textBoxPIN is not checked at all.
            this.ribbonButton1.Enabled = (this.textBoxProducent.Text.Replace(" ", "").Length > 0) && (this.textBoxNazwa.Text.Replace(" ", "").Length > 0) && (this.textBoxSN.Text.Replace(" ", "").Length > 0);
        }
        public void ResetujPola()
        {
            this.textBoxProducent.Text = "";
            this.textBoxNazwa.Text = "";
            this.textBoxSN.Text = "";
            this.textBoxPIN.Text = "";
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            Program.slowniki.DodajDoSlownika("Producenci", this.textBoxProducent.Text);
            // Hide rather than Close keeps the instance and its field values, so the caller can
            // still read the properties and reuse the form after ResetujPola.
            this.Hide();
        }

        public void SetButton(string tekst, Image obrazek, string tytul)
        {
            this.ribbonButton1.Text = tekst;
            this.ribbonButton1.Image = obrazek;
            this.labelTytul.Text = tytul;
        }

        private void textBoxProducent_KeyUp(object sender, KeyEventArgs e)
        {
            Program.slowniki.DoControlOnKeyUp(sender, e, "Producenci");
        }

        private void frmDodajPomiarowca_Deactivate(object sender, EventArgs e)
        {
            // When focus leaves the popup, clears the pressed look of the ribbon button it was
            // anchored to and redraws it.
            if (this.kontrolkaKotwiczaca is RibbonButton)
            {
                (this.kontrolkaKotwiczaca as RibbonButton).IsPressed = false;
                this.kontrolkaKotwiczaca.Refresh();
            }
        }
    }
}
