using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Operacje na wierszach siatki: przechodzenie między komórkami, schowek, usuwanie,
    /// przesuwanie, edycja w oknach i wygląd wierszy.
    /// </summary>
    partial class classFrmR3Czesciowy
    {
        #region Nazwy raportu

        /// <summary>
        /// Nazwa raportu z EnumRaportow (nazwa węzła w drzewie raportów), np. "R03".
        /// </summary>
        internal string GetRaportEnumName
        {
            get { return t == null ? "" : t.NazwaStringRaportu; }
        }

        /// <summary>
        /// Sekcja raportu w ustawieniach kolumn.
        /// </summary>
        internal string GetStringEnumRaportow
        {
            get { return GetRaportEnumName; }
        }

        #endregion

        #region Okno

        /// <summary>
        /// Wczytuje wiersze raportu od nowa (po cofnięciu lub zmianie opcji kolumn), zostawiając
        /// kursor w tym samym miejscu.
        /// </summary>
        public override void ReloadOkno()
        {
            int wiersz = 0, kolumna = -1;
            if (dataGridView1.CurrentCell != null)
            {
                wiersz = dataGridView1.CurrentCell.RowIndex;
                kolumna = dataGridView1.CurrentCell.ColumnIndex;
            }
            t.PrzeladujDane();
            WczytajKolumny(t.NazwaStringRaportu);
            PrzeladujWiersze(wiersz, kolumna);
            WczytajWartosciDoFormularza();
        }

        /// <summary>
        /// Przelicza wartości kolumn, którym zmieniono jednostkę lub dokładność w opcjach kolumn.
        /// </summary>
        public void PrzeliczDane(DataStorage zmienioneKolumny)
        {
            if (zmienioneKolumny == null || zmienioneKolumny.Count == 0) return;
            t.RefreszValueInKolumn(zmienioneKolumny);
            t.PrzeladujDane();
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Otwiera okno schematów raportu (rysunki dołączane do wydruku).
        /// </summary>
        public void ShowEditSchematy()
        {
            frmSchematy okno = new frmSchematy(t);
            okno.ShowDialog();
            okno.Dispose();
            modified = true;
        }

        /// <summary>
        /// Ustawia liczbę wierszy siatki według raportu i stawia kursor w podanym wierszu (albo
        /// ostatnim istniejącym).
        /// </summary>
        private void PrzeladujWiersze(int wiersz, int kolumna)
        {
            dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
            LoadDataTable();
            if (dataGridView1.Rows.Count > 0)
            {
                if (wiersz >= dataGridView1.Rows.Count) wiersz = dataGridView1.Rows.Count - 1;
                if (wiersz < 0) wiersz = 0;
                if (kolumna < 0 || kolumna >= dataGridView1.Columns.Count || !dataGridView1.Columns[kolumna].Visible)
                    kolumna = FirsVisibleCell(false);
                dataGridView1.CurrentCell = dataGridView1.Rows[wiersz].Cells[kolumna];
            }
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
            dataGridView1_SelectionChanged(null, null);
        }

        #endregion

        #region Przechodzenie między komórkami

        /// <summary>
        /// Czy kolumnę można edytować w oknie lub z klawiatury (sposób edycji z opcji kolumn).
        /// </summary>
        private bool CzyKolumnaEdytowalna(string kolumna)
        {
            switch (SposobEdycjiKolumn.Cell(kolumna))
            {
                case "keyboard":
                case "comboBox":
                case "checkBox":
                case "nameWindows":
                case "dialog3wiersze":
                case "fuse":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Widoczne kolumny w kolejności wyświetlania.
        /// </summary>
        private List<DataGridViewColumn> WidoczneKolumny()
        {
            // Columns.GetFirstColumn/GetNextColumn return null under Mono, so the list is built
            // from the columns themselves.
            List<DataGridViewColumn> lista = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn kolumna in dataGridView1.Columns)
            {
                if (kolumna.Visible) lista.Add(kolumna);
            }
            lista.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            return lista;
        }

        /// <summary>
        /// Indeks pierwszej widocznej kolumny; z edytowalna = true pierwszej widocznej, którą
        /// można edytować (gdy takiej nie ma, pierwszej widocznej).
        /// </summary>
        protected int FirsVisibleCell(bool edytowalna)
        {
            List<DataGridViewColumn> widoczne = WidoczneKolumny();
            if (widoczne.Count == 0) return 0;
            if (edytowalna)
            {
                foreach (DataGridViewColumn kolumna in widoczne)
                {
                    if (CzyKolumnaEdytowalna(kolumna.Name))
                        return kolumna.Index;
                }
            }
            return widoczne[0].Index;
        }

        /// <summary>
        /// Po wpisaniu wartości przenosi kursor do następnej pustej kolumny wiersza pomiaru, którą
        /// można edytować, gdy włączono automatyczne szukanie wolnej komórki.
        /// </summary>
        /// <param name="poEdycji">wołane z CellEndEdit: Enter i Tab przesuwają kursor siatki dopiero po nim</param>
        protected void SzukajKolejnejKolumnyDoEdycji(string rodzajWiersza, string kolumna, bool poEdycji = false)
        {
            if (!Program.defaultSetting.AutoFindNextFreeCell) return;
            if (string.IsNullOrEmpty(rodzajWiersza) || rodzajWiersza[0] != 'P') return;
            if (dataGridView1.CurrentCell == null) return;
            int wiersz = dataGridView1.CurrentCell.RowIndex;
            List<DataGridViewColumn> widoczne = WidoczneKolumny();
            int start = widoczne.FindIndex(delegate(DataGridViewColumn k) { return k.Name == kolumna; });
            for (int i = start + 1; i < widoczne.Count; i++)
            {
                string nazwa = widoczne[i].Name;
                if (!CzyKolumnaEdytowalna(nazwa) || !LokalnieCzyNastepnaMoznaEdytowac(nazwa)) continue;
                if (t.ValueNeed(nazwa, wiersz) != "") continue;
                DataGridViewCell wolna = dataGridView1.Rows[wiersz].Cells[widoczne[i].Index];
                dataGridView1.CurrentCell = wolna;
                // Po Enter i Tab kursor wraca do wolnej komórki, gdy siatka skończy obsługę klawisza.
                if (poEdycji && Control.MouseButtons == MouseButtons.None)
                    BeginInvoke((MethodInvoker)delegate { dataGridView1.CurrentCell = wolna; });
                return;
            }
        }

        /// <summary>
        /// Przechodzi do następnego wiersza w kolumnie kolumna (po wpisaniu danych z miernika).
        /// </summary>
        /// <param name="pomijajTytuly">przeskakuje wiersze tytułów grup</param>
        /// <param name="zaznaczWiersz">zaznacza cały wiersz zamiast komórki</param>
        /// <param name="szukajWolnejKomorki">w nowym wierszu szuka pierwszej pustej kolumny do edycji</param>
        /// <param name="kolumna">indeks kolumny kursora</param>
        internal void GoToNextRow(bool pomijajTytuly, bool zaznaczWiersz, bool szukajWolnejKomorki, int kolumna)
        {
            if (dataGridView1.CurrentCell == null) return;
            int wiersz = dataGridView1.CurrentCell.RowIndex + 1;
            if (pomijajTytuly)
            {
                while (wiersz < dataGridView1.Rows.Count && t.ValueNeed("R00_RowType", wiersz).StartsWith("T"))
                    wiersz++;
            }
            if (wiersz >= dataGridView1.Rows.Count) return;
            if (kolumna < 0 || kolumna >= dataGridView1.Columns.Count || !dataGridView1.Columns[kolumna].Visible)
                kolumna = FirsVisibleCell(true);
            dataGridView1.CurrentCell = dataGridView1.Rows[wiersz].Cells[kolumna];
            dataGridView1.ClearSelection();
            if (zaznaczWiersz)
                dataGridView1.CurrentRow.Selected = true;
            else
                dataGridView1.CurrentCell.Selected = true;
            if (szukajWolnejKomorki)
                SzukajKolejnejKolumnyDoEdycji(t.ValueNeed("R00_RowType", wiersz), dataGridView1.Columns[kolumna].Name);
        }

        #endregion

        #region Grupy

        /// <summary>
        /// Czy raport ma choć jedną grupę (tytuł), do której można dodawać pomiary.
        /// </summary>
        public bool CzyJestGrupa()
        {
            if (t == null) return false;
            // Tytuły i etykiety grup (R00_RowType "T_%") jednym zapytaniem.
            return t.ListaGropNeed(true, true).Rows.Count > 0;
        }

        /// <summary>
        /// Indeks wiersza tytułu grupy sąsiedniej: poprzedniej (kierunek -1) albo następnej (+1)
        /// względem wiersza; -1 gdy jej nie ma.
        /// </summary>
        private int SasiedniTytul(int wiersz, int kierunek)
        {
            for (int i = wiersz + kierunek; i >= 0 && i < t.listaPowiazan.Count; i += kierunek)
            {
                if (t.ValueNeed("R00_RowType", i).StartsWith("T"))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Numer grupy wiersza.
        /// </summary>
        private int GrupaWiersza(int wiersz)
        {
            int grupa;
            int.TryParse(t.ValueNeed("R00_Grupa", wiersz), out grupa);
            return grupa;
        }

        /// <summary>
        /// Indeksy wierszy zaznaczonych (przez komórki lub całe wiersze), rosnąco.
        /// </summary>
        private List<int> ZaznaczoneWiersze()
        {
            List<int> wiersze = new List<int>();
            foreach (DataGridViewCell komorka in dataGridView1.SelectedCells)
            {
                if (!wiersze.Contains(komorka.RowIndex))
                    wiersze.Add(komorka.RowIndex);
            }
            if (wiersze.Count == 0 && dataGridView1.CurrentCell != null)
                wiersze.Add(dataGridView1.CurrentCell.RowIndex);
            wiersze.Sort();
            return wiersze;
        }

        /// <summary>
        /// Zaznaczone wiersze pomiarów z grupy bieżącego wiersza: numery R00_idLP rosnąco.
        /// </summary>
        private List<int> ZaznaczonePomiaryWGrupie(int grupa)
        {
            List<int> lp = new List<int>();
            foreach (int wiersz in ZaznaczoneWiersze())
            {
                int numer;
                if (GrupaWiersza(wiersz) == grupa && t.ValueNeed("R00_RowType", wiersz).StartsWith("P")
                    && int.TryParse(t.ValueNeed("R00_idLP", wiersz), out numer))
                    lp.Add(numer);
            }
            lp.Sort();
            return lp;
        }

        #endregion

        #region Usuwanie i przesuwanie

        /// <summary>
        /// Usuwa zaznaczone pomiary. Na wierszu tytułu usuwa tylko tytuł: pomiary grupy
        /// przechodzą do grupy poprzedniej; pierwszą grupę usuwa się razem z pomiarami.
        /// </summary>
        public void UsunSQL()
        {
            if (dataGridView1.CurrentCell == null) return;
            int wiersz = dataGridView1.CurrentCell.RowIndex;
            int kolumna = dataGridView1.CurrentCell.ColumnIndex;
            int grupa = GrupaWiersza(wiersz);
            if (t.ValueNeed("R00_RowType", wiersz).StartsWith("T"))
            {
                int poprzedni = SasiedniTytul(wiersz, -1);
                if (poprzedni < 0)
                {
                    UsunSQLGrupe();
                    return;
                }
                int nowaGrupa = GrupaWiersza(poprzedni);
                int ostatniLp = t.DajLiczbePolWGrupie(nowaGrupa.ToString()) - 1;
                if (ostatniLp < 0) ostatniLp = 0;
                t.UsunTytulGrupySQL(grupa, nowaGrupa, ostatniLp);
            }
            else
            {
                List<int> lp = ZaznaczonePomiaryWGrupie(grupa);
                if (lp.Count == 0) return;
                t.UsunPomiarySQL(lp, grupa);
            }
            PrzeladujWiersze(wiersz, kolumna);
            Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(dataGridView1.Rows.Count > 0);
        }

        /// <summary>
        /// Usuwa całą grupę bieżącego wiersza (tytuł i pomiary) po potwierdzeniu.
        /// </summary>
        public void UsunSQLGrupe()
        {
            if (dataGridView1.CurrentCell == null) return;
            int wiersz = dataGridView1.CurrentCell.RowIndex;
            int kolumna = dataGridView1.CurrentCell.ColumnIndex;
            int grupa = GrupaWiersza(wiersz);
            if (MessageBox.Show(Program.lang.ReadString("Other", "_UsunGrupe", "_UsunGrupe") + " " + t.GetGroupName(grupa),
                    Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            t.UsunGrupeSQL(grupa);
            t.PrzeladujDane();
            PrzeladujWiersze(wiersz, kolumna);
            Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(dataGridView1.Rows.Count > 0);
        }

        /// <summary>
        /// Przesuwa zaznaczone pomiary o jeden w górę w grupie; na tytule zamienia grupę z
        /// poprzednią.
        /// </summary>
        public void PrzesunWGoreSQL()
        {
            Przesun(true);
        }

        /// <summary>
        /// Przesuwa zaznaczone pomiary o jeden w dół w grupie; na tytule zamienia grupę z
        /// następną.
        /// </summary>
        public void PrzesunWDolSQL()
        {
            Przesun(false);
        }

        private void Przesun(bool gora)
        {
            if (dataGridView1.CurrentCell == null) return;
            int wiersz = dataGridView1.CurrentCell.RowIndex;
            int kolumna = dataGridView1.CurrentCell.ColumnIndex;
            int grupa = GrupaWiersza(wiersz);
            if (t.ValueNeed("R00_RowType", wiersz).StartsWith("T"))
            {
                int sasiad = SasiedniTytul(wiersz, gora ? -1 : 1);
                if (sasiad < 0) return;
                int grupaSasiada = GrupaWiersza(sasiad);
                if (!t.PrzesunGrupeSQL(grupa, grupaSasiada)) return;
                // Po zamianie kursor idzie za tytułem przesuniętej grupy.
                PrzeladujWiersze(wiersz, kolumna);
                for (int i = 0; i < t.listaPowiazan.Count; i++)
                {
                    if (GrupaWiersza(i) == grupaSasiada && t.ValueNeed("R00_RowType", i).StartsWith("T"))
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[kolumna];
                        break;
                    }
                }
                Program.MainForm.SetListaGrup(t.ListaGropNeed(true, false));
                return;
            }
            List<int> lp = ZaznaczonePomiaryWGrupie(grupa);
            if (lp.Count == 0) return;
            int ostatniLp = t.DajLiczbePolWGrupie(grupa.ToString()) - 1;
            // Na brzegu grupy nic się nie przesuwa.
            if (gora && lp[0] <= 1) return;
            if (!gora && lp[lp.Count - 1] >= ostatniLp) return;
            List<Raport.DaneDoPrzesuniecia> lista = new List<Raport.DaneDoPrzesuniecia>();
            foreach (int numer in lp)
            {
                Raport.DaneDoPrzesuniecia dana = new Raport.DaneDoPrzesuniecia();
                if (gora)
                {
                    dana.LP1 = numer - 1;
                    dana.LP2 = numer;
                }
                else
                {
                    dana.LP1 = numer;
                    dana.LP2 = numer + 1;
                }
                lista.Add(dana);
            }
            List<int> wiersze = ZaznaczoneWiersze();
            if (!t.PrzesunDaneSQL(lista, grupa, gora)) return;
            int przesuniecie = gora ? -1 : 1;
            dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
            dataGridView1.CurrentCell = dataGridView1.Rows[wiersz + przesuniecie].Cells[kolumna];
            dataGridView1.ClearSelection();
            foreach (int w in wiersze)
            {
                if (w + przesuniecie >= 0 && w + przesuniecie < dataGridView1.Rows.Count)
                    dataGridView1.Rows[w + przesuniecie].Cells[kolumna].Selected = true;
            }
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
            dataGridView1.Refresh();
        }

        #endregion

        #region Schowek

        /// <summary>
        /// Nazwa kolumny w schowku: przedrostek raportu zamieniony na "RRR_", żeby dane dały się
        /// wkleić do innego raportu.
        /// </summary>
        private string NazwaDoSchowka(string kolumna)
        {
            string przedrostek = t.NazwaStringRaportu + "_";
            if (kolumna.StartsWith(przedrostek))
                return "RRR_" + kolumna.Substring(przedrostek.Length);
            return kolumna;
        }

        /// <summary>
        /// Kopiuje wiersze do skopiowaneObiekty i ich widoczne kolumny jako tekst (tabulatory) do
        /// schowka systemowego. Z kolumna != null kopiowana jest tylko ta kolumna.
        /// </summary>
        private void KopiujWiersze(List<int> wiersze, string kolumna)
        {
            if (wiersze.Count == 0) return;
            DataTable tabela = new DataTable("Schowek");
            List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn k in dataGridView1.Columns)
            {
                if (kolumna != null && k.Name != kolumna) continue;
                // Klucze wiersza zostają w raporcie źródłowym; typ wiersza tylko z tytułem na
                // początku kopii (InsertFromClippboardIntelligent wstawia wtedy tytuł grupy).
                if (k.Name == "R00k_1_ID" || k.Name == "R00_Grupa" || k.Name == "R00_idLP") continue;
                if (k.Name == "R00_RowType" && !t.ValueNeed("R00_RowType", wiersze[0]).StartsWith("T")) continue;
                kolumny.Add(k);
                tabela.Columns.Add(NazwaDoSchowka(k.Name), typeof(string));
            }
            StringBuilder tekst = new StringBuilder();
            foreach (int wiersz in wiersze)
            {
                DataRow rekord = tabela.NewRow();
                bool pierwsza = true;
                foreach (DataGridViewColumn k in kolumny)
                {
                    string wartosc = t.ValueNeed(k.Name, wiersz);
                    rekord[NazwaDoSchowka(k.Name)] = wartosc;
                    if (!k.Visible) continue;
                    if (!pierwsza) tekst.Append('\t');
                    tekst.Append(wartosc.Replace("\r", " ").Replace("\n", " "));
                    pierwsza = false;
                }
                tabela.Rows.Add(rekord);
                tekst.Append("\r\n");
            }
            skopiowaneObiekty = tabela;
            try
            {
                Clipboard.SetText(tekst.ToString());
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z zapisem do schowka:" + ex.Message);
            }
            Program.MainForm.ribbonButtonPast.Enabled = true;
            Program.MainForm.ribbonButtonInsert.Enabled = true;
            Program.MainForm.ribbonButtonInsertOnEnd.Enabled = true;
        }

        /// <summary>
        /// Kopiuje zaznaczone wiersze.
        /// </summary>
        public void Copy()
        {
            if (dataGridView1.CurrentCell == null) return;
            KopiujWiersze(ZaznaczoneWiersze(), null);
        }

        /// <summary>
        /// Kopiuje całą grupę bieżącego wiersza: z tytułem lub same pomiary; z kolumna != null
        /// tylko tę kolumnę pomiarów.
        /// </summary>
        protected void CopyFullGroup(bool zTytulem, string kolumna)
        {
            if (dataGridView1.CurrentCell == null) return;
            int grupa = GrupaWiersza(dataGridView1.CurrentCell.RowIndex);
            List<int> wiersze = new List<int>();
            for (int i = 0; i < t.listaPowiazan.Count; i++)
            {
                if (GrupaWiersza(i) != grupa) continue;
                if (!zTytulem && t.ValueNeed("R00_RowType", i).StartsWith("T")) continue;
                wiersze.Add(i);
            }
            KopiujWiersze(wiersze, kolumna);
        }

        /// <summary>
        /// Zapisuje wartość do komórki wiersza pomiaru, w jednostce i zaokrągleniu kolumny.
        /// </summary>
        private void WpiszWartosc(string id, int wiersz, string kolumna, string wartosc)
        {
            if (t.ZaokragleniaKolumn.Cell(kolumna) != "-1" && t.JednostkiKolumn.Cell(kolumna) != "" && wartosc != "")
                Raport.DajWartoscWJednosceSpecjalnej(wartosc, t.JednostkiKolumn.Cell(kolumna), t.ZaokragleniaKolumn.Cell(kolumna), out wartosc);
            t.WstawPoleTekstoweSQL(id, wiersz, kolumna, wartosc, false);
        }

        /// <summary>
        /// Wpisuje tekst ze schowka systemowego (wiersze i kolumny rozdzielone tabulatorami) do
        /// widocznych kolumn od komórki (wiersz, kolumna); wiersze tytułów są pomijane.
        /// </summary>
        private int WpiszTekstSchowka(string[] linie, int wiersz, int kolumna)
        {
            List<DataGridViewColumn> widoczne = WidoczneKolumny();
            int start = widoczne.FindIndex(delegate(DataGridViewColumn k) { return k.Index == kolumna; });
            if (start < 0) start = 0;
            int ostatni = wiersz;
            foreach (string linia in linie)
            {
                while (wiersz < dataGridView1.Rows.Count && !t.ValueNeed("R00_RowType", wiersz).StartsWith("P"))
                    wiersz++;
                if (wiersz >= dataGridView1.Rows.Count) break;
                string id = t.ValueNeed("R00k_1_ID", wiersz);
                string[] pola = linia.Split('\t');
                for (int j = 0; j < pola.Length && start + j < widoczne.Count; j++)
                {
                    string nazwa = widoczne[start + j].Name;
                    if (!CzyKolumnaEdytowalna(nazwa)) continue;
                    WpiszWartosc(id, wiersz, nazwa, pola[j].Trim());
                }
                t.WyliczWynik(id, "ALL");
                ostatni = wiersz;
                wiersz++;
            }
            return ostatni;
        }

        /// <summary>
        /// Linie tekstu ze schowka systemowego, bez pustej linii końcowej.
        /// </summary>
        private static string[] LinieSchowka()
        {
            string tekst = "";
            try
            {
                if (Clipboard.ContainsText()) tekst = Clipboard.GetText();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem schowka:" + ex.Message);
            }
            tekst = tekst.Replace("\r\n", "\n").TrimEnd('\n');
            if (tekst.Length == 0) return new string[0];
            return tekst.Split('\n');
        }

        /// <summary>
        /// Wkleja tekst ze schowka systemowego na bieżące i kolejne wiersze pomiarów.
        /// </summary>
        public void Past()
        {
            if (dataGridView1.CurrentCell == null) return;
            string[] linie = LinieSchowka();
            if (linie.Length == 0) return;
            Cursor = Cursors.WaitCursor;
            Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "PastFromClipboard", "PastFromClipboard"));
            Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
            int kolumna = dataGridView1.CurrentCell.ColumnIndex;
            int ostatni = WpiszTekstSchowka(linie, dataGridView1.CurrentCell.RowIndex, kolumna);
            Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            dataGridView1.CurrentCell = dataGridView1.Rows[ostatni].Cells[kolumna];
            dataGridView1.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wkleja skopiowane wiersze (także z innego raportu) na bieżące i kolejne wiersze
        /// pomiarów: kolumny są dopasowane po nazwie, wartości przeliczone na jednostki kolumn,
        /// tytuł z kopii jest pomijany.
        /// </summary>
        public void PastIntelligent()
        {
            if (dataGridView1.CurrentCell == null || skopiowaneObiekty == null) return;
            Cursor = Cursors.WaitCursor;
            Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "PastFromClipboard", "PastFromClipboard"));
            Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
            int kolumna = dataGridView1.CurrentCell.ColumnIndex;
            int wiersz = dataGridView1.CurrentCell.RowIndex;
            int ostatni = wiersz;
            bool maTyp = skopiowaneObiekty.Columns.Contains("R00_RowType");
            foreach (DataRow rekord in skopiowaneObiekty.Rows)
            {
                if (maTyp && rekord["R00_RowType"].ToString().StartsWith("T")) continue;
                while (wiersz < dataGridView1.Rows.Count && !t.ValueNeed("R00_RowType", wiersz).StartsWith("P"))
                    wiersz++;
                if (wiersz >= dataGridView1.Rows.Count) break;
                string id = t.ValueNeed("R00k_1_ID", wiersz);
                foreach (DataColumn k in skopiowaneObiekty.Columns)
                {
                    string nazwa = k.ColumnName.Replace("RRR_", t.NazwaStringRaportu + "_");
                    if (!dataGridView1.Columns.Contains(nazwa) || !CzyKolumnaEdytowalna(nazwa)) continue;
                    WpiszWartosc(id, wiersz, nazwa, rekord[k].ToString());
                }
                t.WyliczWynik(id, "ALL");
                ostatni = wiersz;
                wiersz++;
            }
            Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            dataGridView1.CurrentCell = dataGridView1.Rows[ostatni].Cells[kolumna];
            dataGridView1.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wstawia tytuł grupy skopiowany z raportu: przed wierszem index grupy grupa albo, z end,
        /// jako nową grupę na końcu raportu.
        /// </summary>
        protected bool PastTitleLine(DataRow tytul, int index, int grupa, bool end)
        {
            string rodzaj = tytul["R00_RowType"].ToString();
            int styl = 0;
            if (rodzaj.Length > 2) int.TryParse(rodzaj[2].ToString(), out styl);
            bool manual = rodzaj.Length < 2 || rodzaj[1] == 'M';
            DateTime? data = null;
            DateTime odczyt;
            if (tytul.Table.Columns.Contains("R00_Symbol") && DateTime.TryParse(tytul["R00_Symbol"].ToString(), out odczyt))
                data = odczyt;
            bool stale = tytul.Table.Columns.Contains("R00_Bank") && tytul["R00_Bank"].ToString() == "1";
            int typSieci = 0;
            if (tytul.Table.Columns.Contains("R00_Cell")) int.TryParse(tytul["R00_Cell"].ToString(), out typSieci);
            if (typSieci < 0 || typSieci >= TypyObwodow.Length) typSieci = 0;
            string tekst = tytul.Table.Columns.Contains("R00_Warnings") ? tytul["R00_Warnings"].ToString() : "";
            bool wynik;
            if (end)
                wynik = t.DodajTytulSQL(tekst, data, stale, DajStale(), manual, styl, typSieci);
            else
                wynik = t.WstawTytulSQL(tekst, data, stale, DajStale(), manual, index, grupa, styl, typSieci);
            if (wynik)
                Program.MainForm.SetListaGrup(t.ListaGropNeed(true, false));
            return wynik;
        }

        /// <summary>
        /// Wstawia tyle nowych wierszy pomiarów, ile linii ma tekst w schowku systemowym (przed
        /// bieżącym wierszem albo, z end, na końcu grupy), i wpisuje do nich ten tekst.
        /// </summary>
        public void InsertFromClippboard(bool end)
        {
            if (dataGridView1.CurrentRow == null) return;
            string[] linie = LinieSchowka();
            if (linie.Length == 0) return;
            Cursor = Cursors.WaitCursor;
            Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "PastFromClipboard", "PastFromClipboard"));
            Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
            int kolumna = dataGridView1.CurrentCell.ColumnIndex;
            int wiersz = dataGridView1.CurrentCell.RowIndex;
            if (wiersz < dataGridView1.Rows.Count && t.ValueNeed("R00_idLP", wiersz) == "0")
                wiersz++;
            if (end)
            {
                DodajPomiarManualnieSQL(linie.Length);
                wiersz = dataGridView1.CurrentCell.RowIndex - linie.Length + 1;
            }
            else
                WstawPomiarManualnieSQL(linie.Length);
            if (wiersz < 0) wiersz = 0;
            int ostatni = WpiszTekstSchowka(linie, wiersz, kolumna);
            Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            if (ostatni < dataGridView1.Rows.Count)
                dataGridView1.CurrentCell = dataGridView1.Rows[ostatni].Cells[kolumna];
            dataGridView1.Refresh();
            Cursor = Cursors.Default;
        }

        #endregion

        #region Edycja w oknach

        /// <summary>
        /// Edycja nazwy (sposób "nameWindows"): wybór ze słownika kolumny albo wpisanie nowej
        /// nazwy, która trafia do słownika.
        /// </summary>
        protected bool EdytujNazwe(ref string wartosc, string kolumna)
        {
            RalneNex.OknaDialogowe.frmSelectFromSlownik okno = new RalneNex.OknaDialogowe.frmSelectFromSlownik();
            okno.Text = dataGridView1.Columns[kolumna].HeaderText.Replace("\n", " ");
            string nowa = okno.SelectItemsFromSlownik(kolumna, false, true, wartosc);
            bool zatwierdzono = okno.DialogResult == DialogResult.OK;
            okno.Dispose();
            if (!zatwierdzono) return false;
            wartosc = nowa;
            Program.slowniki.DodajDoSlownika(kolumna, nowa);
            t.WstawNazweSQL(dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString(), nowa, kolumna);
            dataGridView1.UpdateCellValue(dataGridView1.Columns[kolumna].Index, dataGridView1.CurrentCell.RowIndex);
            dataGridView1.Refresh();
            return true;
        }

        /// <summary>
        /// Edycja pola wielowierszowego (sposób "dialog3wiersze") w oknie tekstu; z separatorem
        /// innym niż '\0' linie są zapisywane rozdzielone tym znakiem.
        /// </summary>
        protected bool EdytujPoleWieloWierszowe(ref string wartosc, string kolumna, char separator)
        {
            OknoInformacjiDodatkowych okno = new OknoInformacjiDodatkowych();
            okno.Text = dataGridView1.Columns[kolumna].HeaderText.Replace("\n", " ");
            okno.textBoxUwagi.Text = separator == '\0' ? wartosc.Replace("\r\n", "\n").Replace("\n", "\r\n") : wartosc.Replace(separator.ToString(), "\r\n");
            DialogResult wynik = okno.ShowDialog();
            string tekst = okno.textBoxUwagi.Text.Replace("\r\n", "\n");
            okno.Dispose();
            if (wynik != DialogResult.OK) return false;
            if (separator != '\0') tekst = tekst.Replace('\n', separator);
            wartosc = tekst;
            string id = dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString();
            t.WstawPoleTekstoweSQL(id, dataGridView1.CurrentCell.RowIndex, kolumna, tekst);
            dataGridView1.Refresh();
            return true;
        }

        /// <summary>
        /// Przełącza pole zaznaczenia (sposób "checkBox"): puste staje się zaznaczone i odwrotnie.
        /// </summary>
        protected void EdytujCheckBox(string id, int wiersz, string kolumna, string wartosc)
        {
            string nowa = wartosc == "" ? ZnakZaznaczenia : "";
            t.WstawPoleTekstoweSQL(id, wiersz, kolumna, nowa);
            dataGridView1.UpdateCellValue(dataGridView1.Columns[kolumna].Index, wiersz);
        }

        /// <summary>
        /// Znak zaznaczenia w kolumnie checkBox (czcionka Wingdings 2: ptaszek).
        /// </summary>
        protected const string ZnakZaznaczenia = "P";

        #endregion

        #region Wygląd

        /// <summary>
        /// Ustawia wygląd wiersza po zmianie uwag: symbol na marginesie i uwagi w podpowiedzi.
        /// </summary>
        protected void FormatujWygladWiersza(int wiersz)
        {
            if (wiersz < 0 || wiersz >= dataGridView1.Rows.Count) return;
            string uwagi = t.ValueNeed("R00_Warnings", wiersz);
            DataGridViewRowHeaderCell naglowek = dataGridView1.Rows[wiersz].HeaderCell;
            bool tytul = t.ValueNeed("R00_RowType", wiersz).StartsWith("T");
            string symbol = (!tytul && uwagi.Length > 0) ? "!" : null;
            if (!object.Equals(naglowek.Value, symbol))
                naglowek.Value = symbol;
            naglowek.ToolTipText = tytul ? "" : uwagi;
        }

        /// <summary>
        /// Odświeża symbole na marginesie (uwagi) w wyświetlanych wierszach.
        /// </summary>
        protected void SetMarginesSymbol()
        {
            if (t == null || dataGridView1.Rows.Count == 0) return;
            int pierwszy = dataGridView1.FirstDisplayedScrollingRowIndex;
            if (pierwszy < 0) return;
            int ostatni = Math.Min(dataGridView1.Rows.Count, pierwszy + dataGridView1.DisplayedRowCount(true) + 1);
            for (int i = pierwszy; i < ostatni; i++)
                FormatujWygladWiersza(i);
        }

        /// <summary>
        /// Koloruje komórki: tytuły grup tłem nagłówka, pomiary z oceną negatywną na czerwono.
        /// Raporty nadpisują, by ukryć komórki, które w wierszu nie mają znaczenia.
        /// </summary>
        protected virtual void UstalKolorTlaKomorki(ref DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            string rodzaj = t.ValueNeed("R00_RowType", e.RowIndex);
            if (rodzaj.StartsWith("T"))
            {
                if (czcionkaTytulu == null)
                    czcionkaTytulu = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                e.CellStyle.BackColor = ProgramVisualStyle.KolorSredni1;
                e.CellStyle.Font = czcionkaTytulu;
            }
            else if (t.ValueNeed("R00_Evaluate", e.RowIndex) == "-1")
                e.CellStyle.ForeColor = Color.Red;
        }

        /// <summary>
        /// Pogrubiona czcionka wierszy tytułów, tworzona raz.
        /// </summary>
        private Font czcionkaTytulu;

        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                ProgramVisualStyle.CellPaintingRibbon(sender, e);
                return;
            }
            UstalKolorTlaKomorki(ref e);
            // Tekst tytułu grupy (R00_Warnings) jest rysowany w kolumnie nazwy wiersza tytułu.
            if (e.ColumnIndex >= 0 && dataGridView1.Columns[e.ColumnIndex].Name == "R00_Name" && t.ValueNeed("R00_RowType", e.RowIndex).StartsWith("T"))
            {
                e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                TextRenderer.DrawText(e.Graphics, t.ValueNeed("R00_Warnings", e.RowIndex), e.CellStyle.Font, e.CellBounds,
                    (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                e.Handled = true;
            }
        }

        #endregion

        #region Wygląd komórek list

        /// <summary>
        /// Komórka listy (ocena, test, ciągłość) pokazuje tekst z listy kolumny zamiast zapisanej
        /// wartości ("-1" jako "-"); pod Mono komórka listy sama go nie dobiera.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string tekst = ZListyKolumny(e.ColumnIndex, e.Value, true);
            if (tekst == null) return;
            e.Value = tekst;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Z listy kolumny (ocena, test, ciągłość): tekst dla zapisanej wartości (doTekstu) albo
        /// wartość dla tekstu; null, gdy kolumna nie ma listy lub lista nie zna szukanego.
        /// </summary>
        private string ZListyKolumny(int kolumna, object szukany, bool doTekstu)
        {
            DataGridViewComboBoxColumn lista = dataGridView1.Columns[kolumna] as DataGridViewComboBoxColumn;
            DataTable tabela = lista == null ? null : lista.DataSource as DataTable;
            if (tabela == null || szukany == null) return null;
            string z = doTekstu ? lista.ValueMember : lista.DisplayMember;
            string na = doTekstu ? lista.DisplayMember : lista.ValueMember;
            foreach (DataRow wiersz in tabela.Rows)
            {
                if (wiersz[z].ToString() == szukany.ToString())
                    return wiersz[na].ToString();
            }
            return null;
        }

        #endregion
    }
}
