/*
 * Lets the user pick entries from a named program dictionary, shown in a checked list, and returns
 * them as text. SelectItemsFromSlownik stores the dictionary name and the mode in fields, fills
 * the list, shows the dialog modally and turns the result into a string. The event handlers read
 * the same two fields while the dialog is open, so the fields must be set before ShowDialog. In
 * single mode, selecting an entry copies it into the text box and double-clicking accepts it; in
 * multi mode, the ticked entries are joined by new lines. The delete button removes the selected
 * entry from the dictionary itself and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe
{
    /// <summary>
    /// Wybór wpisów ze słownika programu (Program.slowniki): jeden albo wiele, z możliwością
    /// wpisania nowego tekstu i usunięcia wpisu ze słownika.
    /// </summary>
    public partial class frmSelectFromSlownik : Form
    {
        /// <summary>
        /// Set anew on each SelectItemsFromSlownik call. WczytajSlownik, DajWybor and the delete
        /// and list handlers all read it.
        /// </summary>
        private string nazwaSlownika;
        /// <summary>
        /// Picks between single mode (the highlighted item) and multi mode (the ticked items). Both
        /// DajWybor and the list handlers branch on it.
        /// </summary>
        private bool wieleElementow;

        public frmSelectFromSlownik()
        {
            InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            panel1.BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
        }

        /// <summary>
        /// Pokazuje słownik i zwraca wybór: przy wieleElementow zaznaczone wpisy, każdy w osobnej
        /// linii; inaczej jeden wpis. Z wpisywanie pole tekstu (zaczynające od wartosc) pozwala
        /// wpisać własny tekst, który jest wtedy zwracany. Anulowanie zwraca "".
        /// </summary>
        public string SelectItemsFromSlownik(string nazwaSlownika, bool wieleElementow, bool wpisywanie, string wartosc = null)
        {
            // The fields have to be set before WczytajSlownik, which reads nazwaSlownika to choose
            // the dictionary.
            this.nazwaSlownika = nazwaSlownika;
            this.wieleElementow = wieleElementow;
            checkedListBoxSlownik.CheckOnClick = true;
            WczytajSlownik();
            textBoxWartosc.Visible = wpisywanie;
            // A null wartosc leaves the box empty. In single mode the box is later overwritten by
            // whatever entry the user selects.
            textBoxWartosc.Text = wartosc ?? "";
            // Cancel or closing the window returns "". That looks the same as OK with nothing
            // chosen, so callers cannot tell the two apart.
            if (ShowDialog() != DialogResult.OK)
                return "";
            // With wpisywanie the text box always wins, even in multi mode, and ticks are then
            // ignored. In single mode the box holds the last selected entry, possibly edited by
            // the user.
            if (wpisywanie)
                return textBoxWartosc.Text;
            return DajWybor();
        }

        private void WczytajSlownik()
        {
            // Clearing first stops a reload after a deletion from listing the entries twice. Any
            // ticks and the selection are lost as a result.
            checkedListBoxSlownik.Items.Clear();
            foreach (string wpis in Program.slowniki.DajSlownik(nazwaSlownika))
                checkedListBoxSlownik.Items.Add(wpis);
        }

        /// <summary>
        /// Zaznaczone wpisy (przy wyborze wielu) albo wpis wskazany.
        /// </summary>
        private string DajWybor()
        {
            // Single mode returns the highlighted item and ignores ticks. If nothing is
            // highlighted, it returns "".
            if (!wieleElementow)
                return checkedListBoxSlownik.SelectedItem == null ? "" : checkedListBoxSlownik.SelectedItem.ToString();
            List<string> wybrane = new List<string>();
            foreach (object wpis in checkedListBoxSlownik.CheckedItems)
                wybrane.Add(wpis.ToString());
            // Entries come out in list order. With "a" and "b" ticked the result is "a", a new
            // line, then "b"; with nothing ticked it is "".
            return string.Join(Environment.NewLine, wybrane.ToArray());
        }

        private void checkedListBoxSlownik_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Przy jednym wpisie wskazanie przepisuje go do pola tekstu, skąd można go poprawić.
            if (!wieleElementow && checkedListBoxSlownik.SelectedItem != null)
                textBoxWartosc.Text = checkedListBoxSlownik.SelectedItem.ToString();
        }

        private void checkedListBoxSlownik_DoubleClick(object sender, EventArgs e)
        {
            // In multi mode a double-click does not close the dialog; the clicks only toggle ticks
            // through CheckOnClick.
            if (!wieleElementow && checkedListBoxSlownik.SelectedItem != null)
                this.DialogResult = DialogResult.OK;
        }

        private void ribbonButtonUsun_Click(object sender, EventArgs e)
        {
            // Only the highlighted entry is deleted, not the ticked ones. With nothing highlighted
            // the click does nothing.
            if (checkedListBoxSlownik.SelectedItem == null) return;
            Program.slowniki.UsunZeSlownika(nazwaSlownika, checkedListBoxSlownik.SelectedItem.ToString());
            WczytajSlownik();
        }

        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void ribbonButtonAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Kod generowany przez Projektanta składników

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private CheckedListBox checkedListBoxSlownik;
        private TextBox textBoxWartosc;
        private mRibbon.RibbonButton ribbonButtonUsun;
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
        /// The list is anchored on all four sides, so it grows with the window, which has the
        /// default sizable border. The text box and the buttons stay pinned to the bottom edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkedListBoxSlownik = new System.Windows.Forms.CheckedListBox();
            this.textBoxWartosc = new System.Windows.Forms.TextBox();
            this.ribbonButtonUsun = new mRibbon.RibbonButton();
            this.ribbonButtonOK = new mRibbon.RibbonButton();
            this.ribbonButtonAnuluj = new mRibbon.RibbonButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkedListBoxSlownik);
            this.panel1.Controls.Add(this.textBoxWartosc);
            this.panel1.Controls.Add(this.ribbonButtonUsun);
            this.panel1.Controls.Add(this.ribbonButtonOK);
            this.panel1.Controls.Add(this.ribbonButtonAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 341);
            this.panel1.TabIndex = 0;
            // 
            // checkedListBoxSlownik
            // 
            this.checkedListBoxSlownik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxSlownik.FormattingEnabled = true;
            this.checkedListBoxSlownik.Location = new System.Drawing.Point(12, 12);
            this.checkedListBoxSlownik.Name = "checkedListBoxSlownik";
            this.checkedListBoxSlownik.Size = new System.Drawing.Size(360, 244);
            this.checkedListBoxSlownik.TabIndex = 0;
            this.checkedListBoxSlownik.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxSlownik_SelectedIndexChanged);
            this.checkedListBoxSlownik.DoubleClick += new System.EventHandler(this.checkedListBoxSlownik_DoubleClick);
            // 
            // textBoxWartosc
            // 
            this.textBoxWartosc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWartosc.Location = new System.Drawing.Point(12, 266);
            this.textBoxWartosc.Name = "textBoxWartosc";
            this.textBoxWartosc.Size = new System.Drawing.Size(360, 20);
            this.textBoxWartosc.TabIndex = 1;
            // 
            // ribbonButtonUsun
            // 
            this.ribbonButtonUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonUsun.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonUsun.IsFlat = true;
            this.ribbonButtonUsun.IsHover = false;
            this.ribbonButtonUsun.IsPressed = false;
            this.ribbonButtonUsun.Location = new System.Drawing.Point(12, 298);
            this.ribbonButtonUsun.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonUsun.Name = "ribbonButtonUsun";
            this.ribbonButtonUsun.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonUsun.Size = new System.Drawing.Size(75, 30);
            this.ribbonButtonUsun.TabIndex = 2;
            this.ribbonButtonUsun.Text = "Usuń";
            this.ribbonButtonUsun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonUsun.Click += new System.EventHandler(this.ribbonButtonUsun_Click);
            // 
            // ribbonButtonOK
            // 
            this.ribbonButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonButtonOK.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonOK.IsFlat = true;
            this.ribbonButtonOK.IsHover = false;
            this.ribbonButtonOK.IsPressed = false;
            this.ribbonButtonOK.Location = new System.Drawing.Point(216, 298);
            this.ribbonButtonOK.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOK.Name = "ribbonButtonOK";
            this.ribbonButtonOK.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOK.Size = new System.Drawing.Size(75, 30);
            this.ribbonButtonOK.TabIndex = 3;
            this.ribbonButtonOK.Text = "OK";
            this.ribbonButtonOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonOK.Click += new System.EventHandler(this.ribbonButtonOK_Click);
            // 
            // ribbonButtonAnuluj
            // 
            this.ribbonButtonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonButtonAnuluj.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonAnuluj.IsFlat = true;
            this.ribbonButtonAnuluj.IsHover = false;
            this.ribbonButtonAnuluj.IsPressed = false;
            this.ribbonButtonAnuluj.Location = new System.Drawing.Point(297, 298);
            this.ribbonButtonAnuluj.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonAnuluj.Name = "ribbonButtonAnuluj";
            this.ribbonButtonAnuluj.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonAnuluj.Size = new System.Drawing.Size(75, 30);
            this.ribbonButtonAnuluj.TabIndex = 4;
            this.ribbonButtonAnuluj.Text = "Anuluj";
            this.ribbonButtonAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonAnuluj.Click += new System.EventHandler(this.ribbonButtonAnuluj_Click);
            // 
            // frmSelectFromSlownik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 341);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "frmSelectFromSlownik";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSelectFromSlownik";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
