/*
 * Dictionary window for measurement points, built in code with two tabs. The first tab lists
 * points filtered by the selected types and a search text, and it edits points and types. The
 * second tab lists groups and the points linked to them. Every read and write goes through the
 * BazaDataMDB given to the constructor, and after each change the affected lists are reloaded from
 * it. OnLoad fills types, groups and points before it switches tab and preselects a group, so
 * zakladka and nazwaGrupy must be set before the window is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RalneNex.Okno_Glowne;

namespace OknoPunktyPomiarowev3
{
    /// <summary>
    /// Okno słownika punktów pomiarowych (tabele Items, Typ, Grupa, GrupaItemsRelation w data.mdb).
    /// Zakładka Typ: punkty z typami, dodawanie, zmiana i usuwanie punktów i typów. Zakładka Grupa:
    /// grupy punktów, dodawanie i usuwanie grup oraz punktów w grupie. Wszystko przez BazaDataMDB.
    /// </summary>
    public class OknoPunktyPomiarowev3 : Form
    {
        private readonly BazaDataMDB _baza;

        /// <summary>
        /// Zakładka pokazana po otwarciu (Default i Faza pokazują zakładkę Typ).
        /// </summary>
        public OknoPunktyPomiaroweZakladka zakladka = OknoPunktyPomiaroweZakladka.Default;
        /// <summary>
        /// Grupa zaznaczona po otwarciu; pusta lub nieznana zostawia pierwszą.
        /// </summary>
        public string nazwaGrupy = "";

        private TabControl tabControl1;
        private TabPage tabPageTyp;
        private TabPage tabPageGrupa;
        private ListBox listBoxTyp;
        private DataGridView dataGridViewTyp;
        private TextBox textBoxSzukaj;
        private TextBox textBoxNazwa;
        private ComboBox comboBoxTyp;
        private ListBox listBoxGrupa;
        private DataGridView dataGridViewGrupa;
        private TextBox textBoxGrupa;
        private TextBox textBoxPunktGrupy;

        /// <summary>
        /// tabelaRaportu: tabela raportu, do której okno wstawiałoby punkty; null (jedyne wywołanie)
        /// otwiera sam słownik, pozostałe argumenty dotyczą wtedy tylko wstawiania i nie są używane.
        /// </summary>
        public OknoPunktyPomiarowev3(DataGridView tabelaRaportu, BazaDataMDB bazaData, bool trybWstawiania,
            string kolumna, bool numeruj, bool dodajNaglowek)
        {
            _baza = bazaData;
            InitializeComponent();
            ProgramVisualStyle.SetStyleWindows(this);
        }

        #region InitializeComponent

        /// <summary>
        /// In each tab the grid is added before the left list and the bottom panel. WinForms docks
        /// controls in reverse order, so the list and panel take their edges first and the Fill
        /// grid gets the rest. The OK button only sets DialogResult, which closes the modal window.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            tabPageTyp = new TabPage("Punkty i typy");
            tabPageGrupa = new TabPage("Grupy");
            tabControl1.TabPages.Add(tabPageTyp);
            tabControl1.TabPages.Add(tabPageGrupa);

            // Zakładka Typ: lista typów z lewej, punkty wybranych typów w środku, edycja na dole.
            listBoxTyp = new ListBox { Dock = DockStyle.Left, Width = 160, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false };
            listBoxTyp.SelectedIndexChanged += delegate { WczytajPunkty(); };
            dataGridViewTyp = NowaTabela();
            dataGridViewTyp.SelectionChanged += dataGridViewTyp_SelectionChanged;
            textBoxSzukaj = new TextBox { Width = 150 };
            textBoxSzukaj.TextChanged += delegate { WczytajPunkty(); };
            textBoxNazwa = new TextBox { Width = 180 };
            comboBoxTyp = new ComboBox { Width = 150 };
            var panelTyp = NowyPanel();
            panelTyp.Controls.AddRange(new Control[]
            {
                new Label { Text = "Szukaj:", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, textBoxSzukaj,
                new Label { Text = "Punkt:", AutoSize = true, Margin = new Padding(12, 7, 0, 0) }, textBoxNazwa,
                new Label { Text = "Typ:", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, comboBoxTyp,
                NowyPrzycisk("Dodaj", buttonDodajPunkt_Click), NowyPrzycisk("Zmień", buttonZmienPunkt_Click),
                NowyPrzycisk("Usuń", buttonUsunPunkt_Click), NowyPrzycisk("Usuń typ", buttonUsunTyp_Click)
            });
            tabPageTyp.Controls.Add(dataGridViewTyp);
            tabPageTyp.Controls.Add(listBoxTyp);
            tabPageTyp.Controls.Add(panelTyp);

            // Zakładka Grupa: lista grup z lewej, punkty grupy w środku, edycja na dole.
            listBoxGrupa = new ListBox { Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
            listBoxGrupa.SelectedIndexChanged += delegate { WczytajPunktyGrupy(); };
            dataGridViewGrupa = NowaTabela();
            textBoxGrupa = new TextBox { Width = 150 };
            textBoxPunktGrupy = new TextBox { Width = 180 };
            var panelGrupa = NowyPanel();
            panelGrupa.Controls.AddRange(new Control[]
            {
                new Label { Text = "Grupa:", AutoSize = true, Margin = new Padding(3, 7, 0, 0) }, textBoxGrupa,
                NowyPrzycisk("Dodaj grupę", buttonDodajGrupe_Click), NowyPrzycisk("Usuń grupę", buttonUsunGrupe_Click),
                new Label { Text = "Punkt:", AutoSize = true, Margin = new Padding(12, 7, 0, 0) }, textBoxPunktGrupy,
                NowyPrzycisk("Dodaj do grupy", buttonDodajDoGrupy_Click), NowyPrzycisk("Usuń z grupy", buttonUsunZGrupy_Click)
            });
            tabPageGrupa.Controls.Add(dataGridViewGrupa);
            tabPageGrupa.Controls.Add(listBoxGrupa);
            tabPageGrupa.Controls.Add(panelGrupa);

            var panelOk = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var buttonOk = NowyPrzycisk("OK", delegate { DialogResult = DialogResult.OK; });
            panelOk.Controls.Add(buttonOk);

            Controls.Add(tabControl1);
            Controls.Add(panelOk);
            AcceptButton = buttonOk;
            Name = "OknoPunktyPomiarowev3";
            Text = "Punkty pomiarowe";
            ClientSize = new Size(900, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        private static DataGridView NowaTabela()
        {
            var tabela = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            // Hooking ColumnAdded here lets both grids hide or rename the columns that are
            // generated when a DataSource is bound.
            tabela.ColumnAdded += tabela_ColumnAdded;
            return tabela;
        }

        /// <summary>
        /// Widoczne są tylko nazwa i typ punktu; identyfikatory są potrzebne, ale ukryte.
        /// </summary>
        private static void tabela_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Any other column, GRU_Nazwa included, is hidden in both grids.
            e.Column.Visible = e.Column.Name == "ITE_Nazwa" || e.Column.Name == "ITE_Typ";
            if (e.Column.Name == "ITE_Nazwa") e.Column.HeaderText = "Punkt";
            if (e.Column.Name == "ITE_Typ") e.Column.HeaderText = "Typ";
        }

        private static FlowLayoutPanel NowyPanel()
        {
            return new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64, WrapContents = true };
        }

        private static Button NowyPrzycisk(string tekst, EventHandler klik)
        {
            var button = new Button { Text = tekst, AutoSize = true };
            button.Click += klik;
            return button;
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // Types are loaded before points, because WczytajPunkty reads the type selection.
            // Loading the groups selects one, and that fills the group grid.
            base.OnLoad(e);
            WczytajTypy();
            WczytajGrupy();
            WczytajPunkty();
            if (zakladka == OknoPunktyPomiaroweZakladka.Grupa)
                tabControl1.SelectedTab = tabPageGrupa;
            // Setting SelectedItem fires SelectedIndexChanged, which loads that group's points.
            if (!string.IsNullOrEmpty(nazwaGrupy) && listBoxGrupa.Items.Contains(nazwaGrupy))
                listBoxGrupa.SelectedItem = nazwaGrupy;
        }

        #region Zakładka Typ

        private void WczytajTypy()
        {
            var typy = new List<string>();
            // The same list feeds the filter list and the combo. DodajTypJezeliNowy uses
            // membership in the combo to tell whether a type already exists.
            _baza.AktualizujListeTypPunktowPomiarowych(ref typy);
            listBoxTyp.Items.Clear();
            listBoxTyp.Items.AddRange(typy.ToArray());
            comboBoxTyp.Items.Clear();
            comboBoxTyp.Items.AddRange(typy.ToArray());
        }

        /// <summary>
        /// Punkty zaznaczonych typów (bez zaznaczenia: wszystkie), z nazwą zawierającą szukany tekst.
        /// </summary>
        private void WczytajPunkty()
        {
            var typy = new List<string>();
            foreach (object typ in listBoxTyp.SelectedItems) typy.Add(typ.ToString());
            dataGridViewTyp.DataSource = _baza.PokazPunktyPomiaroweTyp(typy, textBoxSzukaj.Text, "ITE_Nazwa", SortOrder.Ascending);
        }

        private void dataGridViewTyp_SelectionChanged(object sender, EventArgs e)
        {
            // With no current row, for example while the grid is empty, the edit boxes keep their
            // text.
            if (dataGridViewTyp.CurrentRow == null) return;
            textBoxNazwa.Text = Convert.ToString(dataGridViewTyp.CurrentRow.Cells["ITE_Nazwa"].Value);
            comboBoxTyp.Text = Convert.ToString(dataGridViewTyp.CurrentRow.Cells["ITE_Typ"].Value);
        }

        /// <summary>
        /// Nowy typ trafia do tabeli Typ, zanim punkt się do niego odwoła.
        /// </summary>
        private void DodajTypJezeliNowy(string typ)
        {
            // An empty type is never added. After AddTyp both type lists are reloaded, so the next
            // check finds the new type in the combo.
            if (typ.Length > 0 && !comboBoxTyp.Items.Contains(typ))
            {
                _baza.AddTyp(typ);
                WczytajTypy();
            }
        }

        private void buttonDodajPunkt_Click(object sender, EventArgs e)
        {
            string nazwa = textBoxNazwa.Text.Trim();
            // A blank name is ignored without a message. A name that already exists shows a
            // message and is not added.
            if (nazwa.Length == 0) return;
            if (_baza.ExistPunktPomiarowy(nazwa))
            {
                MessageBox.Show(this, "Punkt \"" + nazwa + "\" już istnieje.", Text);
                return;
            }
            DodajTypJezeliNowy(comboBoxTyp.Text.Trim());
            _baza.DodajPunktPomiarowy(nazwa, comboBoxTyp.Text.Trim());
            WczytajPunkty();
        }

        private void buttonZmienPunkt_Click(object sender, EventArgs e)
        {
            if (dataGridViewTyp.CurrentRow == null || textBoxNazwa.Text.Trim().Length == 0) return;
            // The point is found by its hidden ITEk_1_ID and gets the trimmed name and type from
            // the edit boxes.
            string id = Convert.ToString(dataGridViewTyp.CurrentRow.Cells["ITEk_1_ID"].Value);
            DodajTypJezeliNowy(comboBoxTyp.Text.Trim());
            _baza.AktualizujPunktPomiarowy(id, textBoxNazwa.Text.Trim(), comboBoxTyp.Text.Trim());
            WczytajPunkty();
        }

        private void buttonUsunPunkt_Click(object sender, EventArgs e)
        {
            var ids = new List<string>();
            foreach (DataGridViewRow row in dataGridViewTyp.SelectedRows)
                ids.Add(Convert.ToString(row.Cells["ITEk_1_ID"].Value));
            if (ids.Count == 0) return;
            // Example: three selected rows ask "Usunąć zaznaczone punkty (3)?", and only Yes
            // deletes them.
            if (MessageBox.Show(this, "Usunąć zaznaczone punkty (" + ids.Count + ")?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            _baza.UsunPunktyPomiarowy(ids.ToArray());
            WczytajPunkty();
            // The group tab is reloaded as well, since its grid can list the removed points.
            WczytajPunktyGrupy();
        }

        /// <summary>
        /// Usuwa zaznaczone typy; ich punkty zostają, bez typu.
        /// </summary>
        private void buttonUsunTyp_Click(object sender, EventArgs e)
        {
            if (listBoxTyp.SelectedItems.Count == 0) return;
            if (MessageBox.Show(this, "Usunąć zaznaczone typy?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            foreach (object typ in listBoxTyp.SelectedItems)
                _baza.UsunTypPomiarowaOpis(typ.ToString());
            // After the reload nothing is selected in the type list, so WczytajPunkty then shows
            // all points.
            WczytajTypy();
            WczytajPunkty();
        }

        #endregion

        #region Zakładka Grupa

        private void WczytajGrupy()
        {
            var grupy = new List<string>();
            _baza.AktualizujListeGrupaPunktowPomiarowych(ref grupy);
            object zaznaczona = listBoxGrupa.SelectedItem;
            listBoxGrupa.Items.Clear();
            listBoxGrupa.Items.AddRange(grupy.ToArray());
            // The previous selection is kept if that group still exists. Otherwise the first group
            // is selected, which loads its points through SelectedIndexChanged. With no groups the
            // grid is reloaded directly.
            if (zaznaczona != null && listBoxGrupa.Items.Contains(zaznaczona)) listBoxGrupa.SelectedItem = zaznaczona;
            else if (listBoxGrupa.Items.Count > 0) listBoxGrupa.SelectedIndex = 0;
            else WczytajPunktyGrupy();
        }

        /// <summary>
        /// Punkty zaznaczonej grupy: wszystkie powiązania, zawężone do grupy po stronie tabeli.
        /// </summary>
        private void WczytajPunktyGrupy()
        {
            var tabela = _baza.PokazPunktyPomiaroweGrupa(null, "");
            var widok = tabela.DefaultView;
            string grupa = listBoxGrupa.SelectedItem == null ? "" : listBoxGrupa.SelectedItem.ToString();
            // The filter is applied on the view, not in the query. Single quotes are doubled so
            // that a name containing an apostrophe stays a valid filter literal. With no group
            // selected the filter matches GRU_Nazwa = '', and without that column every row shows.
            widok.RowFilter = tabela.Columns.Contains("GRU_Nazwa") ? "GRU_Nazwa = '" + grupa.Replace("'", "''") + "'" : "";
            // The view, not the table, is bound, so buttonUsunGrupe_Click can walk the filtered
            // rows as a DataView.
            dataGridViewGrupa.DataSource = widok;
        }

        private string WybranaGrupa()
        {
            return listBoxGrupa.SelectedItem == null ? null : listBoxGrupa.SelectedItem.ToString();
        }

        private void buttonDodajGrupe_Click(object sender, EventArgs e)
        {
            string grupa = textBoxGrupa.Text.Trim();
            // Blank names and names that already exist are ignored without a message.
            if (grupa.Length == 0 || _baza.ExistGrupa(grupa)) return;
            _baza.DodajGrupe(grupa, false);
            WczytajGrupy();
            listBoxGrupa.SelectedItem = grupa;
        }

        /// <summary>
        /// Usuwa grupę i jej powiązania; punkty zostają w słowniku.
        /// </summary>
        private void buttonUsunGrupe_Click(object sender, EventArgs e)
        {
            string grupa = WybranaGrupa();
            if (grupa == null) return;
            if (MessageBox.Show(this, "Usunąć grupę \"" + grupa + "\"?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // The links are removed first, taken from the bound view of the selected group. Then
            // the group row is removed by the id that GetId finds by name.
            foreach (DataRowView row in (DataView)dataGridViewGrupa.DataSource)
                _baza.UsunGrupaZItem(Convert.ToString(row["GIRk_1_ID"]));
            _baza.UsunGrupa(Convert.ToInt32(_baza.GetId("Grupa", "GRUk_1_ID", "GRU_Nazwa", grupa)));
            // WczytajGrupy then selects the first remaining group, if there is one.
            listBoxGrupa.SelectedItem = null;
            WczytajGrupy();
        }

        /// <summary>
        /// Punkt spoza słownika zostaje do niego dodany (bez typu).
        /// </summary>
        private void buttonDodajDoGrupy_Click(object sender, EventArgs e)
        {
            string grupa = WybranaGrupa();
            string punkt = textBoxPunktGrupy.Text.Trim();
            if (grupa == null || punkt.Length == 0) return;
            // Both grids are reloaded because the call can change the dictionary as well as the
            // group.
            _baza.AddItemsToGrupa(grupa, new List<string> { punkt });
            WczytajPunktyGrupy();
            WczytajPunkty();
        }

        private void buttonUsunZGrupy_Click(object sender, EventArgs e)
        {
            // Each selected link is removed by its hidden GIRk_1_ID, and the points stay. With
            // nothing selected no call is made, but the grid is still reloaded.
            foreach (DataGridViewRow row in dataGridViewGrupa.SelectedRows)
                _baza.UsunGrupaZItem(Convert.ToString(row.Cells["GIRk_1_ID"].Value));
            WczytajPunktyGrupy();
        }

        #endregion
    }
}
