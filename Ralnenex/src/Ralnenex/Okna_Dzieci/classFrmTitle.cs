/*
 * Edits a protocol's title page in a form whose controls are built in code at fixed positions
 * inside one scrolling panel. The constructor fills the text fields and dates from a RaportTITLE
 * opened on the main form's protocol, then binds the two grids to the meter and person tables the
 * protocol returns. Edits to fields only set the modified flag, and Zapisz copies them back into
 * the report object. Meter and person buttons change the protocol directly and rebind the grids.
 * The wczytywanie flag is raised whenever the form is refilled from the report, so filling fields
 * in code does not count as a user edit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RalneNex.Okno_Glowne;
using RalneNex.OknaDialogowe.Mierniki;
using RalneNex.OknaDialogowe.Pomiarowcy;
using RalneNex.OknaDialogowe.WlascicieleIMiejscaPomiarowe;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Strona tytułowa protokołu (raport TITLE): tytuł, numer, daty, właściciel i obiekt, pogoda,
    /// przyczyna pomiarów, orzeczenie i uwagi, oraz mierniki i osoby wykonujące pomiary.
    /// Mierniki i osoby są zapisywane w protokole od razu, pozostałe pola przy Zapisz.
    /// </summary>
    internal class classFrmTitle : classFormRaport
    {
        #region Pola

        /// <summary>
        /// Report object behind every field on the form. It is created in the constructor, read by
        /// WczytajWartosciDoFormularza, written by ZapiszWartosciZformularza and disposed in
        /// Zamknij.
        /// </summary>
        private RaportTITLE t;

        /// <summary>
        /// Blokuje ustawianie modified, gdy formularz jest wypełniany z raportu.
        /// </summary>
        private bool wczytywanie;

        /// <summary>
        /// Źródło ustawień domyślnych strony tytułowej w Data\Settings.mdb.
        /// </summary>
        private const string ZrodloDomyslne = "TITLE";

        /// <summary>
        /// Translation section used for two things: the automatic control texts in the constructor
        /// and the grid column headers in NazwijKolumny.
        /// </summary>
        private string nazwa_strony = "Rap_StrTitle";

        #endregion

        public classFrmTitle()
        {
            // Raised before InitializeComponent because the field helpers attach pole_Zmiana.
            // Filling the fields below then raises TextChanged and ValueChanged without marking
            // the form modified.
            wczytywanie = true;
            InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);
            BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
            CustomDataGridView.UstawStyl(dataGridViewMierniki);
            CustomDataGridView.UstawStyl(dataGridViewOsoby);
            // Kolumny powstają dopiero przy wiązaniu danych, gdy okno ma już rodzica.
            dataGridViewMierniki.DataBindingComplete += delegate { UkryjKolumny(dataGridViewMierniki, "MIEk_1_ID"); NazwijKolumny(dataGridViewMierniki); };
            // Besides the key columns, the signature image and source columns are hidden. These
            // handlers run again after every rebinding, because the columns are regenerated each
            // time.
            dataGridViewOsoby.DataBindingComplete += delegate { UkryjKolumny(dataGridViewOsoby, "OSOk_1_ID", "OSO_Podpis", "OSO_Source"); NazwijKolumny(dataGridViewOsoby); };
            // The window caption comes from the report-name section under the TITLE enum name.
            // "!!!" is shown when no entry exists.
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE), "!!!");
            t = new RaportTITLE(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            WczytajWartosciDoFormularza();
            WczytajListy();
            modified = false;
            wczytywanie = false;
        }

        #region Okno raportu

        public override string TypRaportu()
        {
            return t.NazwaStringRaportu;
        }

        /// <summary>
        /// Przeładowuje okno z pliku protokołu (po cofnięciu zmian); z pelne także listy mierników
        /// i osób.
        /// </summary>
        public void Reroad(bool pelne)
        {
            // Layout is suspended while the fields change. t.Reload rereads the report before the
            // form is refilled, and the flag keeps the refill from counting as an edit.
            wczytywanie = true;
            SuspendLayout();
            t.Reload();
            WczytajWartosciDoFormularza();
            if (pelne) WczytajListy();
            ResumeLayout();
            modified = false;
            wczytywanie = false;
        }

        public override void Zapisz()
        {
            // Returns early when nothing changed. Zamknij and ZapiszdomyslneUstawienia call this
            // unconditionally, so an untouched page is not rewritten.
            if (!modified) return;
            ZapiszWartosciZformularza();
            t.ZapiszDane();
            modified = false;
        }

        public override void Zamknij()
        {
            // Pending edits must be saved before t is disposed, because Zapisz writes through t.
            Zapisz();
            t.Dispose();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Zapisuje pola tekstowe, mierniki i osoby jako domyślne dla nowych protokołów.
        /// </summary>
        public override void ZapiszdomyslneUstawienia()
        {
            // Stores the text fields exactly as they appear in the controls. The meter and person
            // defaults are read from the protocol, which already holds them.
            Zapisz();
            DefaultSettings c = new DefaultSettings();
            foreach (Control pole in PolaDomyslne())
            {
                // Each key is deleted and then inserted, so only the latest value stays under it.
                // For example, the weather box is stored under "Title_textBoxPogoda".
                c.DelDane(NazwaDomyslna(pole));
                c.InsertDane(NazwaDomyslna(pole), pole.Text);
            }
            // The whole stored meter list for the TITLE source is replaced by the protocol's
            // current list. The person list is replaced in the same way below.
            c.DelMierniki(ZrodloDomyslne);
            foreach (DataRow r in Program.MainForm.protokol.DajMierniki().Rows)
                c.InsertMierniki(ZrodloDomyslne, r["MIE_Producent"].ToString(), r["MIE_Nazwa"].ToString(), r["MIE_SN"].ToString());
            c.DelOsoby(ZrodloDomyslne);
            foreach (DataRow r in Program.MainForm.protokol.DajOsoby().Rows)
                c.InsertOsoby(ZrodloDomyslne, r["OSO_Imie"].ToString(), r["OSO_Nazwisko"].ToString(), r["OSO_NrUprawnien"].ToString(), r["OSO_Stanowisko"].ToString(), r["OSO_Podpis"] as byte[]);
            c.Dispose();
        }

        /// <summary>
        /// Wpisuje do protokołu domyślne pola tekstowe oraz dopisuje domyślne mierniki i osoby,
        /// których jeszcze nie ma.
        /// </summary>
        public override void WczytajdomyslneUstawienia()
        {
            DefaultSettings c = new DefaultSettings();
            foreach (Control pole in PolaDomyslne())
                pole.Text = c.GetDane(NazwaDomyslna(pole));
            DataTable mierniki = Program.MainForm.protokol.DajMierniki();
            foreach (DataRow r in c.GetMierniki(ZrodloDomyslne).Rows)
            {
                // A default meter is skipped only when the protocol has one with the same serial
                // number and name; the producer is not compared. Single quotes are doubled for the
                // Select filter syntax, so a name such as A'1 becomes 'A''1' inside the
                // expression.
                if (mierniki.Select("MIE_SN = '" + r["MIE_SN"].ToString().Replace("'", "''") + "' AND MIE_Nazwa = '" + r["MIE_Nazwa"].ToString().Replace("'", "''") + "'").Length == 0)
                    Program.MainForm.protokol.DodajMiernik(r["MIE_Producent"].ToString(), r["MIE_Nazwa"].ToString(), r["MIE_SN"].ToString());
            }
            DataTable osoby = Program.MainForm.protokol.DajOsoby();
            foreach (DataRow r in c.GetOsoby(ZrodloDomyslne).Rows)
            {
                // Persons match on surname and first name only. DodajOsobe takes the surname
                // before the first name.
                if (osoby.Select("OSO_Nazwisko = '" + r["OSO_Nazwisko"].ToString().Replace("'", "''") + "' AND OSO_Imie = '" + r["OSO_Imie"].ToString().Replace("'", "''") + "'").Length == 0)
                    Program.MainForm.protokol.DodajOsobe(r["OSO_Nazwisko"].ToString(), r["OSO_Imie"].ToString(), r["OSO_NrUprawnien"].ToString(), r["OSO_Stanowisko"].ToString(), r["OSO_Podpis"] as byte[]);
            }
            c.Dispose();
            WczytajListy();
            // Forced true so that Zapisz writes the text fields. When a default equals the current
            // text, no TextChanged event fires and modified would otherwise stay false.
            modified = true;
            Zapisz();
        }

        /// <summary>
        /// Czyści pola tekstowe strony tytułowej (mierniki i osoby zostają).
        /// </summary>
        public override void RestartujDomyslneUstawienia()
        {
            foreach (Control pole in PolaDomyslne())
                pole.Text = "";
            // Forced true for the same reason as in WczytajdomyslneUstawienia: fields that were
            // already empty raise no change event.
            modified = true;
            Zapisz();
        }

        #endregion

        #region Formularz

        /// <summary>
        /// Pola przechowywane jako ustawienia domyślne.
        /// </summary>
        private Control[] PolaDomyslne()
        {
            // The number, dates, owner and object are left out on purpose, so these five are the
            // only fields carried between protocols.
            return new Control[] { textBoxTytul, textBoxPogoda, textBoxPrzyczyna, textBoxOrzeczenie, textBoxUwagi };
        }

        private static string NazwaDomyslna(Control pole)
        {
            // Key in the settings store, formed from the control name. Renaming a control orphans
            // the value already stored under the old name.
            return "Title_" + pole.Name;
        }

        private void WczytajWartosciDoFormularza()
        {
            string n1, n2, n3;
            // The number has three parts. A missing part is shown as an empty box.
            t.DajNumerRaportu(out n1, out n2, out n3);
            textBoxNumer1.Text = n1 ?? "";
            textBoxNumer2.Text = n2 ?? "";
            textBoxNumer3.Text = n3 ?? "";
            textBoxTytul.Text = t.TytulProtokolu;
            UstawDate(dateTimePickerPomiary, t.DataWykonaniaPomiarow);
            UstawDate(dateTimePickerProtokol, t.DataWykonaniaProtokolu);
            textBoxWlasciciel.Text = t.WlascicielObiektu;
            textBoxObiekt.Text = t.NazwaObiektu;
            textBoxPogoda.Text = t.Pogoda;
            textBoxPrzyczyna.Text = t.PrzyczynaPomiarow;
            textBoxOrzeczenie.Text = t.Orzeczenie;
            textBoxUwagi.Text = t.UwagiGlobalne;
        }

        private void ZapiszWartosciZformularza()
        {
            t.ZapiszNumerRaportu(textBoxNumer1.Text, textBoxNumer2.Text, textBoxNumer3.Text);
            t.TytulProtokolu = textBoxTytul.Text;
            // An unchecked picker saves an empty string. A checked one saves the short date in the
            // current culture, which UstawDate parses back with that same culture.
            t.DataWykonaniaPomiarow = dateTimePickerPomiary.Checked ? dateTimePickerPomiary.Value.ToShortDateString() : "";
            t.DataWykonaniaProtokolu = dateTimePickerProtokol.Checked ? dateTimePickerProtokol.Value.ToShortDateString() : "";
            t.WlascicielObiektu = textBoxWlasciciel.Text;
            t.NazwaObiektu = textBoxObiekt.Text;
            t.Pogoda = textBoxPogoda.Text;
            t.PrzyczynaPomiarow = textBoxPrzyczyna.Text;
            t.Orzeczenie = textBoxOrzeczenie.Text;
            t.UwagiGlobalne = textBoxUwagi.Text;
        }

        /// <summary>
        /// Pusta data zostaje pustą (pole bez zaznaczenia).
        /// </summary>
        private static void UstawDate(DateTimePicker pole, string tekst)
        {
            DateTime data;
            // An empty or unparseable text shows today's date with the box unchecked. Saving again
            // without touching the picker therefore writes "" back.
            if (DateTime.TryParse(tekst, out data))
            {
                pole.Value = data;
                pole.Checked = true;
            }
            else
            {
                pole.Value = DateTime.Today;
                pole.Checked = false;
            }
        }

        private void WczytajListy()
        {
            // Assigning a new DataSource rebuilds the grid. Columns are hidden here as well,
            // because DataBindingComplete may not have produced them while the window has no
            // parent yet.
            dataGridViewMierniki.DataSource = Program.MainForm.protokol.DajMierniki();
            dataGridViewOsoby.DataSource = Program.MainForm.protokol.DajOsoby();
            UkryjKolumny(dataGridViewMierniki, "MIEk_1_ID");
            UkryjKolumny(dataGridViewOsoby, "OSOk_1_ID", "OSO_Podpis", "OSO_Source");
        }

        private static void UkryjKolumny(DataGridView siatka, params string[] kolumny)
        {
            foreach (string k in kolumny)
            {
                // Missing columns are ignored, so this is harmless before binding or when the
                // table lacks a column.
                if (siatka.Columns.Contains(k))
                    siatka.Columns[k].Visible = false;
            }
        }

        /// <summary>
        /// Nagłówki kolumn list z pliku tłumaczeń (sekcja strony, klucz nazwa kolumny).
        /// </summary>
        private void NazwijKolumny(DataGridView siatka)
        {
            foreach (DataGridViewColumn k in siatka.Columns)
                k.HeaderText = Program.lang.ReadString(nazwa_strony, k.Name, k.HeaderText);
        }

        private void pole_Zmiana(object sender, EventArgs e)
        {
            // Shared by every text box and date picker through the helpers below.
            if (!wczytywanie) modified = true;
        }

        #endregion

        #region Przyciski

        private void ribbonButtonWlasciciel_Click(object sender, EventArgs e)
        {
            // The current texts are passed in as the dialog's starting values. The boxes change
            // only when the dialog returns true, and those changes mark the form modified through
            // TextChanged.
            string wlasciciel = textBoxWlasciciel.Text;
            string miejsce = textBoxObiekt.Text;
            if (frmWlascicieleIMiejscaPomiarowe.WybierzWlascicielaIMiejscePomiarowe(ref wlasciciel, ref miejsce))
            {
                textBoxWlasciciel.Text = wlasciciel;
                textBoxObiekt.Text = miejsce;
            }
        }

        private void ribbonButtonNumerAuto_Click(object sender, EventArgs e)
        {
            // Field values are pushed into t first, so typed text is not lost when the form is
            // refilled from t after numbering. The form is then marked modified, because t changed
            // but has not been saved.
            ZapiszWartosciZformularza();
            t.PrzydzielNumerAutomatycznie();
            wczytywanie = true;
            WczytajWartosciDoFormularza();
            wczytywanie = false;
            modified = true;
        }

        private void ribbonButtonDodajMiernik_Click(object sender, EventArgs e)
        {
            string producent = "", nazwa = "", sn = "";
            // Starts from empty values. The protocol is changed at once, independent of modified
            // and Zapisz.
            if (frmMierniki.WybierzMiernik(ref producent, ref nazwa, ref sn))
            {
                Program.MainForm.protokol.DodajMiernik(producent, nazwa, sn);
                WczytajListy();
            }
        }

        private void ribbonButtonUsunMiernik_Click(object sender, EventArgs e)
        {
            if (dataGridViewMierniki.CurrentRow == null) return;
            // The key is read from the hidden ID column; hidden cells are still reachable through
            // Cells.
            Program.MainForm.protokol.UsunMiernik(dataGridViewMierniki.CurrentRow.Cells["MIEk_1_ID"].Value.ToString());
            WczytajListy();
        }

        private void ribbonButtonDodajOsobe_Click(object sender, EventArgs e)
        {
            string imie = "", nazwisko = "", uprawnienia = "", funkcja = "";
            // Stays null when the dialog supplies no stamp image.
            byte[] pieczatka = null;
            if (frmPomiarowcy.WybierzPomiarowca(ref imie, ref nazwisko, ref uprawnienia, ref funkcja, ref pieczatka))
            {
                Program.MainForm.protokol.DodajOsobe(nazwisko, imie, uprawnienia, funkcja, pieczatka);
                WczytajListy();
            }
        }

        private void ribbonButtonUsunOsobe_Click(object sender, EventArgs e)
        {
            if (dataGridViewOsoby.CurrentRow == null) return;
            Program.MainForm.protokol.UsunOsobe(dataGridViewOsoby.CurrentRow.Cells["OSOk_1_ID"].Value.ToString());
            WczytajListy();
        }

        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Panel panelGlowny;
        private Label labelTytul;
        private TextBox textBoxTytul;
        private Label labelNumer;
        private TextBox textBoxNumer1;
        private TextBox textBoxNumer2;
        private TextBox textBoxNumer3;
        private mRibbon.RibbonButton ribbonButtonNumerAuto;
        private Label labelDataPomiarow;
        private DateTimePicker dateTimePickerPomiary;
        private Label labelDataProtokolu;
        private DateTimePicker dateTimePickerProtokol;
        private Label labelWlasciciel;
        private TextBox textBoxWlasciciel;
        private mRibbon.RibbonButton ribbonButtonWlasciciel;
        private Label labelObiekt;
        private TextBox textBoxObiekt;
        private Label labelPogoda;
        private TextBox textBoxPogoda;
        private Label labelPrzyczyna;
        private TextBox textBoxPrzyczyna;
        private Label labelOrzeczenie;
        private TextBox textBoxOrzeczenie;
        private Label labelUwagi;
        private TextBox textBoxUwagi;
        private Label labelMierniki;
        private DataGridView dataGridViewMierniki;
        private mRibbon.RibbonButton ribbonButtonDodajMiernik;
        private mRibbon.RibbonButton ribbonButtonUsunMiernik;
        private Label labelOsoby;
        private DataGridView dataGridViewOsoby;
        private mRibbon.RibbonButton ribbonButtonDodajOsobe;
        private mRibbon.RibbonButton ribbonButtonUsunOsobe;

        protected override void Dispose(bool disposing)
        {
            // Disposing components releases designer-owned resources; the controls themselves are
            // children of the panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Etykieta z lewej kolumny formularza.
        /// </summary>
        private Label ZrobEtykiete(string nazwa, int y)
        {
            Label etykieta = new Label();
            etykieta.BackColor = System.Drawing.Color.Transparent;
            // Placed 3 pixels lower than the field at the same y so the texts line up. Its width
            // of 170 ends before the fields start at x 190.
            etykieta.Location = new System.Drawing.Point(12, y + 3);
            etykieta.Name = nazwa;
            etykieta.Size = new System.Drawing.Size(170, 20);
            etykieta.Text = nazwa;
            etykieta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            panelGlowny.Controls.Add(etykieta);
            return etykieta;
        }

        private TextBox ZrobPole(string nazwa, int x, int y, int szerokosc, int wysokosc)
        {
            TextBox pole = new TextBox();
            pole.Location = new System.Drawing.Point(x, y);
            pole.Name = nazwa;
            pole.Size = new System.Drawing.Size(szerokosc, wysokosc);
            // Any height above one line gives a multiline box with a vertical scroll bar. For
            // example, the owner box is 60 high and becomes multiline.
            if (wysokosc > 20)
            {
                pole.Multiline = true;
                pole.ScrollBars = ScrollBars.Vertical;
            }
            // Every field made here marks the form modified, subject to the wczytywanie flag.
            pole.TextChanged += new EventHandler(this.pole_Zmiana);
            panelGlowny.Controls.Add(pole);
            return pole;
        }

        private mRibbon.RibbonButton ZrobPrzycisk(string nazwa, string tekst, int x, int y, EventHandler klik)
        {
            mRibbon.RibbonButton przycisk = new mRibbon.RibbonButton();
            przycisk.BackColor = System.Drawing.Color.Transparent;
            przycisk.IsFlat = false;
            przycisk.IsHover = false;
            przycisk.IsPressed = false;
            przycisk.Location = new System.Drawing.Point(x, y);
            przycisk.Margin = new Padding(1);
            przycisk.Name = nazwa;
            przycisk.Padding = new Padding(2);
            przycisk.Size = new System.Drawing.Size(90, 24);
            przycisk.Text = tekst;
            przycisk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            przycisk.Click += klik;
            panelGlowny.Controls.Add(przycisk);
            return przycisk;
        }

        private DateTimePicker ZrobDate(string nazwa, int y)
        {
            DateTimePicker data = new DateTimePicker();
            data.Format = DateTimePickerFormat.Short;
            data.Location = new System.Drawing.Point(190, y);
            data.Name = nazwa;
            // The check box supplies the Checked state that this form uses to represent an empty
            // date.
            data.ShowCheckBox = true;
            data.Size = new System.Drawing.Size(130, 20);
            data.ValueChanged += new EventHandler(this.pole_Zmiana);
            panelGlowny.Controls.Add(data);
            return data;
        }

        private DataGridView ZrobSiatke(string nazwa, int y)
        {
            DataGridView siatka = new DataGridView();
            // Read-only, single-row, full-row selection keeps CurrentRow pointing at exactly one
            // record for the Usuń buttons.
            siatka.AllowUserToAddRows = false;
            siatka.AllowUserToDeleteRows = false;
            siatka.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            siatka.Location = new System.Drawing.Point(190, y);
            siatka.MultiSelect = false;
            siatka.Name = nazwa;
            siatka.ReadOnly = true;
            siatka.RowHeadersVisible = false;
            siatka.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            siatka.Size = new System.Drawing.Size(500, 110);
            panelGlowny.Controls.Add(siatka);
            return siatka;
        }

        /// <summary>
        /// panelGlowny must exist before the helpers run, since each helper adds its control to it.
        /// Fields sit at x 190 with labels to their left, and rows step down by 28 pixels, or more
        /// after tall fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelGlowny = new System.Windows.Forms.Panel();
            this.panelGlowny.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGlowny
            // 
            this.panelGlowny.AutoScroll = true;
            this.panelGlowny.BackColor = System.Drawing.Color.Transparent;
            this.panelGlowny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGlowny.Location = new System.Drawing.Point(0, 0);
            this.panelGlowny.Name = "panelGlowny";
            this.panelGlowny.Size = new System.Drawing.Size(823, 645);
            this.panelGlowny.TabIndex = 0;
            // 
            // pola strony tytułowej
            // 
            this.labelTytul = ZrobEtykiete("labelTytul", 12);
            this.textBoxTytul = ZrobPole("textBoxTytul", 190, 12, 500, 20);
            this.labelNumer = ZrobEtykiete("labelNumer", 40);
            this.textBoxNumer1 = ZrobPole("textBoxNumer1", 190, 40, 100, 20);
            this.textBoxNumer2 = ZrobPole("textBoxNumer2", 296, 40, 60, 20);
            this.textBoxNumer3 = ZrobPole("textBoxNumer3", 362, 40, 100, 20);
            this.ribbonButtonNumerAuto = ZrobPrzycisk("ribbonButtonNumerAuto", "Auto", 470, 38, new EventHandler(this.ribbonButtonNumerAuto_Click));
            this.labelDataPomiarow = ZrobEtykiete("labelDataPomiarow", 68);
            this.dateTimePickerPomiary = ZrobDate("dateTimePickerPomiary", 68);
            this.labelDataProtokolu = ZrobEtykiete("labelDataProtokolu", 96);
            this.dateTimePickerProtokol = ZrobDate("dateTimePickerProtokol", 96);
            this.labelWlasciciel = ZrobEtykiete("labelWlasciciel", 124);
            this.textBoxWlasciciel = ZrobPole("textBoxWlasciciel", 190, 124, 400, 60);
            this.ribbonButtonWlasciciel = ZrobPrzycisk("ribbonButtonWlasciciel", "...", 600, 122, new EventHandler(this.ribbonButtonWlasciciel_Click));
            this.labelObiekt = ZrobEtykiete("labelObiekt", 192);
            this.textBoxObiekt = ZrobPole("textBoxObiekt", 190, 192, 400, 60);
            this.labelPogoda = ZrobEtykiete("labelPogoda", 260);
            this.textBoxPogoda = ZrobPole("textBoxPogoda", 190, 260, 400, 20);
            this.labelPrzyczyna = ZrobEtykiete("labelPrzyczyna", 288);
            this.textBoxPrzyczyna = ZrobPole("textBoxPrzyczyna", 190, 288, 400, 20);
            this.labelOrzeczenie = ZrobEtykiete("labelOrzeczenie", 316);
            this.textBoxOrzeczenie = ZrobPole("textBoxOrzeczenie", 190, 316, 500, 60);
            this.labelUwagi = ZrobEtykiete("labelUwagi", 384);
            this.textBoxUwagi = ZrobPole("textBoxUwagi", 190, 384, 500, 60);
            this.labelMierniki = ZrobEtykiete("labelMierniki", 452);
            this.dataGridViewMierniki = ZrobSiatke("dataGridViewMierniki", 452);
            this.ribbonButtonDodajMiernik = ZrobPrzycisk("ribbonButtonDodajMiernik", "Dodaj", 700, 452, new EventHandler(this.ribbonButtonDodajMiernik_Click));
            this.ribbonButtonUsunMiernik = ZrobPrzycisk("ribbonButtonUsunMiernik", "Usuń", 700, 480, new EventHandler(this.ribbonButtonUsunMiernik_Click));
            this.labelOsoby = ZrobEtykiete("labelOsoby", 570);
            this.dataGridViewOsoby = ZrobSiatke("dataGridViewOsoby", 570);
            this.ribbonButtonDodajOsobe = ZrobPrzycisk("ribbonButtonDodajOsobe", "Dodaj", 700, 570, new EventHandler(this.ribbonButtonDodajOsobe_Click));
            this.ribbonButtonUsunOsobe = ZrobPrzycisk("ribbonButtonUsunOsobe", "Usuń", 700, 598, new EventHandler(this.ribbonButtonUsunOsobe_Click));
            // 
            // classFrmTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 645);
            this.Controls.Add(this.panelGlowny);
            this.Name = "classFrmTitle";
            this.Text = "classFrmTitle";
            this.panelGlowny.ResumeLayout(false);
            this.panelGlowny.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
