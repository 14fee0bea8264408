/*
 * Renders the remarks section of a report as an RDL table in which every data record takes two
 * rows: one with the ordinary columns and one where the R00_Warnings field spans the full width.
 * The overrides drop R00_Warnings from the width check, the column definitions and the first
 * header and detail rows. They also add two nested groups, on R00_Grupa and R00_Podgrupa, whose
 * header rows span the width too. CreateItems stacks the title, table, global remarks and closing
 * text, moving the shared WzorRaportuv3.Top after each. Row builders add their heights to
 * wielkosc, which CreateTable resets and then adds to Top.
 */
using Rdl;
using RalneNex;
using System;
using System.Collections.Generic;

namespace RalneNex.Wydruk {
    class StronaUwagi : WzorStronyRalneNex_Z_Tabela {
        /// <summary>
        /// Also stores a fresh ListaKolumn built from Nazwa_Tabeli, and the other builders here
        /// read that list. Widths are summed for every column except R00_Warnings, because that
        /// field prints in its own spanning row; e.g. widths 30, 50 and 70 fit a 180 mm limit,
        /// while 30, 50 and 110 do not.
        /// </summary>
        protected override bool SprawdzCzyTabelaSieMiesci() {
            int suma_szerokosci = 0;
            ListaKolumn = StworzListeKolumn(Nazwa_Tabeli);
            foreach (KlasaKolumnyRalneNex kolumna in ListaKolumn) {
                if (kolumna.nazwa_pola != "R00_Warnings")
                    suma_szerokosci += kolumna.szerokosc;
            }
            if (suma_szerokosci > WzorRaportuv3.szerokosc_max_elementu)
                return false;
            return true;
        }
        public override object[] CreateItems() {
            // Leaves a 10 mm gap above the section title.
            WzorRaportuv3.Top += 10;
            List<object> resoult = new List<object>();
            // The title text is looked up in the column options under the enum name of the current
            // report, falling back to "!!!" when missing.
            string nazwa_raportu = Enum.GetName(typeof(EnumRaportow), dane_raportu.ktoryRaport);
            resoult.Add(CreateTextboxAddHeight(Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, nazwa_raportu, "!!!"), 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()));
            // The table is added only when there are rows, and it is followed by a further 5 mm
            // gap.
            if (HasTableRow) {
                resoult.Add(CreateTable());
                WzorRaportuv3.Top += 5;
            }
            string uwagi_globalne = DajUwagiGlobalne("");
            // Global remarks are printed only when DajUwagiGlobalne returns a non-empty string,
            // and they then push Top down by 1.
            if (uwagi_globalne != "") {
                resoult.Add(CreateTextboxAddHeight(uwagi_globalne, 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Uwagi_Tabela_Details).ToStyl()));
                WzorRaportuv3.Top++;
            }
            // The closing text from the language file is always added, below whatever was placed
            // before it.
            resoult.Add(CreateTextboxAddHeight(Program.lang.ReadString(StaleRaportu.SekcjaUwagi, "PrawoBudowlane", "!!!"), 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Uwagi_Tekst_Pod_Tabela).ToStyl()));
            return resoult.ToArray();
        }
        /// <summary>
        /// Resets wielkosc, lets the row builders called while the item array is evaluated left to
        /// right add their heights, and then moves Top down by the sum so later items sit under the
        /// table. The table itself is placed at Top as it stood before that move. Items must match
        /// ItemsElementName by index. The data set name, "DataSet_" plus the table name, has to
        /// match a data set declared for the report, and czy_podzial becomes PageBreakAtStart.
        /// </summary>
        protected override TableType CreateTable(bool czy_podzial) {
            wielkosc = 0;
            TableType tabela = new TableType();
            tabela.Name = "Table" + Numeracja_Komorek;
            tabela.Items = new object[] { CreateTableDetails(), CreateTableHeader(), CreateTableColumns(), "DataSet_" + Nazwa_Tabeli, WzorRaportuv3.Top + "mm", 0 + "mm", czy_podzial, CreateTableGroups() };
            tabela.ItemsElementName = new ItemsChoiceType21[] { ItemsChoiceType21.Details, ItemsChoiceType21.Header, ItemsChoiceType21.TableColumns, ItemsChoiceType21.DataSetName, ItemsChoiceType21.Top, ItemsChoiceType21.Left, ItemsChoiceType21.PageBreakAtStart, ItemsChoiceType21.TableGroups };
            WzorRaportuv3.Top += wielkosc;
            return tabela;
        }
        protected override TableColumnsType CreateTableColumns() {
            TableColumnsType kolumny = new TableColumnsType();
            List<TableColumnType> lista = new List<TableColumnType>();
            foreach (KlasaKolumnyRalneNex kolumna in ListaKolumn) {
                // R00_Warnings gets no column of its own; its values appear in the spanning second
                // row.
                if (kolumna.nazwa_pola != "R00_Warnings") {
                    // R00_Name is widened by 1 mm on the column object itself, so the new width
                    // stays in ListaKolumn.
                    if (kolumna.nazwa_pola == "R00_Name")
                        kolumna.szerokosc++;
                    lista.Add(CreateTableColumn(kolumna.szerokosc));
                }
            }
            kolumny.TableColumn = lista.ToArray();
            return kolumny;
        }
        protected override TableRowsType CreateHeaderTableRows() {
            TableRowsType wiersze = new TableRowsType();
            // The two header rows mirror the two detail rows: first the column captions, then the
            // R00_Warnings caption.
            wiersze.TableRow = new TableRowType[] { CreateHeaderTableRow(1), CreateHeaderTableRow(2) };
            return wiersze;
        }
        protected TableRowType CreateHeaderTableRow(int nr) {
            // Each header row adds its height to wielkosc so that CreateTable can move Top past
            // the table.
            wielkosc += Wysokosc_Wiersza;
            TableRowType wiersz = new TableRowType();
            wiersz.Items = new object[] { CreateHeaderTableCells(nr), Wysokosc_Wiersza + "mm" };
            return wiersz;
        }
        protected TableCellsType CreateHeaderTableCells(int nr) {
            TableCellsType komorki = new TableCellsType();
            List<TableCellType> lista = new List<TableCellType>();
            if (nr == 1) {
                foreach (KlasaKolumnyRalneNex kolumna in ListaKolumn) {
                    if (kolumna.nazwa_pola != "R00_Warnings")
                        lista.Add(CreateHeaderTableCell(kolumna));
                }
            }
            if (nr == 2) {
                // The single cell spans ListaKolumn.Count - 1 columns, which is every column
                // except R00_Warnings; with five entries it spans four. This relies on
                // R00_Warnings appearing exactly once in the list.
                lista.Add(CreateHeaderTableCell((uint)(ListaKolumn.Count - 1), ListaKolumn.Find(k => k.nazwa_pola == "R00_Warnings")));
            }
            komorki.TableCell = lista.ToArray();
            return komorki;
        }
        protected override TableRowsType CreateTableDetailsRows() {
            TableRowsType wiersze = new TableRowsType();
            wiersze.TableRow = new TableRowType[] { CreateTableDetailsRow(1), CreateTableDetailsRow(2) };
            return wiersze;
        }
        protected TableRowType CreateTableDetailsRow(int nr) {
            wielkosc += Wysokosc_Wiersza;
            TableRowType wiersz = new TableRowType();
            // Both detail rows carry the same visibility expression, which tests whether
            // R00_RowType equals "TM000", so the two rows of a record show or hide together.
            wiersz.Items = new object[] { CreateVisibility("=IIF(Fields!R00_RowType.Value=\"TM000\",true,false)"), CreateTableDetailsCells(nr), Wysokosc_Wiersza + "mm" };
            return wiersz;
        }
        protected TableCellsType CreateTableDetailsCells(int nr) {
            TableCellsType komorki = new TableCellsType();
            List<TableCellType> lista = new List<TableCellType>();
            if (nr == 1) {
                foreach (KlasaKolumnyRalneNex kolumna in ListaKolumn) {
                    if (kolumna.nazwa_pola != "R00_Warnings")
                        lista.Add(CreateTableDetailsCell(kolumna));
                }
            }
            if (nr == 2) {
                // As in the header, a single cell spanning all printed columns holds the
                // R00_Warnings value.
                lista.Add(CreateTableDetailsCell((uint)(ListaKolumn.Count - 1), ListaKolumn.Find(k => k.nazwa_pola == "R00_Warnings")));
            }
            komorki.TableCell = lista.ToArray();
            return komorki;
        }
        /// <summary>
        /// The cell value is the column's value_do_bazy when a column object is passed, and an
        /// empty string otherwise. CanGrow lets long remarks make the row taller.
        /// </summary>
        protected override TextboxType CreateTableDetailsCellTextbox(object o) {
            TextboxType pole = new TextboxType();
            pole.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            string wartosc = "";
            if (o != null && o is KlasaKolumnyRalneNex)
                wartosc = ((KlasaKolumnyRalneNex)o).value_do_bazy;
            pole.Items = new object[] { wartosc, ZrobStyl(EnumStyliTekstu.Uwagi_Tabela_Details).ToStyl(), true };
            pole.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow };
            return pole;
        }
        /// <summary>
        /// The outer group splits on R00_Grupa but its header displays R00_Warnings; the inner
        /// group splits on R00_Podgrupa and displays it. The height added here is on top of the two
        /// group header rows counted in CreateHeaderGroupingRow.
        /// </summary>
        protected override TableGroupsType CreateTableGroups() {
            TableGroupsType grupy = new TableGroupsType();
            ReportGroupingObject grupa = new ReportGroupingObject();
            grupa.Expression = "=Fields!R00_Grupa.Value";
            grupa.Value = "=Fields!R00_Warnings.Value";
            ReportGroupingObject podgrupa = new ReportGroupingObject();
            podgrupa.Expression = "=Fields!R00_Podgrupa.Value";
            podgrupa.Value = "=Fields!R00_Podgrupa.Value";
            grupy.TableGroup = new TableGroupType[] { CreateTableGroup(grupa), CreateTableGroup(podgrupa) };
            wielkosc += Wysokosc_Wiersza;
            return grupy;
        }
        protected TableGroupType CreateTableGroup(ReportGroupingObject groupExp) {
            TableGroupType grupa = new TableGroupType();
            // Only Expression drives the grouping; the whole object is passed to the header so its
            // Value becomes the displayed text.
            grupa.Items = new object[] { CreateGrouping(groupExp.Expression), CreateGroupingHeader(groupExp) };
            return grupa;
        }
        protected GroupingType CreateGrouping(string groupExp) {
            GroupingType grupowanie = new GroupingType();
            grupowanie.Name = "Grupa_Pokoj" + Numeracja_Komorek;
            grupowanie.Items = new object[] { CreateGroupExpressions(groupExp) };
            grupowanie.ItemsElementName = new ItemsChoiceType17[] { ItemsChoiceType17.GroupExpressions };
            return grupowanie;
        }
        protected GroupExpressionsType CreateGroupExpressions(string groupExp) {
            GroupExpressionsType wyrazenia = new GroupExpressionsType();
            wyrazenia.GroupExpression = new string[] { groupExp };
            return wyrazenia;
        }
        protected TableRowType CreateHeaderGroupingRow(object groupExp) {
            wielkosc += Wysokosc_Wiersza;
            TableRowType wiersz = new TableRowType();
            wiersz.Items = new object[] { CreateHeaderGroupingCells(groupExp), Wysokosc_Wiersza + "mm" };
            return wiersz;
        }
        protected TableCellsType CreateHeaderGroupingCells(object groupExp) {
            TableCellsType komorki = new TableCellsType();
            komorki.TableCell = new TableCellType[] { CreateHeaderGroupingCell(groupExp) };
            return komorki;
        }
        protected HeaderType CreateGroupingHeader(object groupExp) {
            HeaderType naglowek = new HeaderType();
            // Group headers are not repeated when a group continues onto a new page.
            naglowek.Items = new object[] { CreateHeaderGroupingRows(groupExp), false };
            naglowek.ItemsElementName = new ItemsChoiceType20[] { ItemsChoiceType20.TableRows, ItemsChoiceType20.RepeatOnNewPage };
            return naglowek;
        }
        protected TableRowsType CreateHeaderGroupingRows(object groupExp) {
            TableRowsType wiersze = new TableRowsType();
            wiersze.TableRow = new TableRowType[] { CreateHeaderGroupingRow(groupExp) };
            return wiersze;
        }
        protected TableCellType CreateHeaderGroupingCell(object o) {
            TableCellType komorka = new TableCellType();
            // One cell spans ListaKolumn.Count - 1 columns, the full printed width.
            komorka.Items = new object[] { (uint)(ListaKolumn.Count - 1), CreateHeaderGroupingCellReportItems(o) };
            return komorka;
        }
        /// <summary>
        /// Shows R00_Warnings when no ReportGroupingObject is passed. A grouping object supplies
        /// its own Value, and a Number above 1 aligns the text left instead of using the style's
        /// own alignment.
        /// </summary>
        protected override TextboxType CreateHeaderGroupingCellTextbox(object o) {
            TextboxType pole = new TextboxType();
            pole.Name = "HeaderPokoj" + Numeracja_Komorek;
            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_DetailsTitle);
            string wartosc = "=Fields!R00_Warnings.Value";
            if (o != null && o is ReportGroupingObject) {
                ReportGroupingObject grupa = o as ReportGroupingObject;
                wartosc = grupa.Value;
                if (grupa.Number > 1)
                    styl.TextAlign = "Left";
            }
            pole.Items = new object[] { wartosc, styl.ToStyl(), true };
            pole.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow };
            return pole;
        }
    }
}
