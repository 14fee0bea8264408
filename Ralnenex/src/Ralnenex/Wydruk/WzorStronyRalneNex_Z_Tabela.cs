/*
 * Builds a report page whose body is a data table defined by column options. The constructor first
 * calls SprawdzCzyTabelaSieMiesci, which fills the static ListaKolumn through StworzListeKolumn
 * and reports whether the column widths fit. A portrait page that is too narrow is turned to
 * landscape, and an optional stretch widens the R00_Name column to fill the page. CreateItems then
 * adds the table, and optionally the legend and the additional-information block, each of which
 * moves the shared WzorRaportuv3.Top down. The column, header and detail builders walk ListaKolumn
 * in the same order, so cell i belongs to column i, and each row builder adds its height to
 * wielkosc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using RalneNex.Wydruk;
using Rdl;

using System.Windows.Forms;
using RalneNex;

namespace RalneNex.Wydruk
{
    class WzorStronyRalneNex_Z_Tabela : WzorStronyRalneNex
    {
        #region Atrybuty obiektu

        /// <summary>
        /// Static, so it is shared by every page of this kind and rebuilt in each constructor. The
        /// legend page receives this same list object.
        /// </summary>
        protected static List<KlasaKolumnyRalneNex> ListaKolumn;

        #endregion

        #region Konstruktor
        /// <summary>
        /// SprawdzCzyTabelaSieMiesci must run first because, besides giving its answer, it rebuilds
        /// ListaKolumn, which the summing loop below reads. It is the left operand, so it is called
        /// even when the page is already landscape.
        /// </summary>
        public WzorStronyRalneNex_Z_Tabela()
            : base()
        {
            //Sprawdzenie szerokosci strony
            if (SprawdzCzyTabelaSieMiesci() == false && dane_raportu.orientacja_strony == EnumOrientacja.Pionowa)
            {
                // Only a portrait page is turned; UstawWymiary then sets the page dimensions for
                // the new orientation.
                dane_raportu.orientacja_strony = EnumOrientacja.Pozioma;
                UstawWymiary(dane_raportu.orientacja_strony);
            }

            int sumaSzerokosci = 0;
            foreach(var kol in ListaKolumn)
            {
                sumaSzerokosci += kol.szerokosc;
            }

            // Stretching adds all the spare width to R00_Name. For example, columns of 20, 60 and
            // 40 on a 180-wide area sum to 120 and leave 60, so R00_Name grows by 60. Nothing
            // changes when that column is absent. Because the base check rebuilds the list in
            // every constructor, the growth does not pile up across pages.
            if(Program.czyRozciagacTabeleNaSzerokoscStrony && sumaSzerokosci < szerokosc_max_elementu)
            {
                int index = ListaKolumn.FindIndex((k) => { return k.nazwa_pola == "R00_Name"; });
                if(index >= 0)
                {
                    ListaKolumn[index].szerokosc += WzorRaportuv3.szerokosc_max_elementu - sumaSzerokosci;
                }
            }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Tworzy listę widocznych kolumn tabeli wraz z ich szerokościami i opisami
        /// </summary>
        public static List<KlasaKolumnyRalneNex> StworzListeKolumn(string nazwa_tabeli)
        {
            List<KlasaKolumnyRalneNex> ret = new List<KlasaKolumnyRalneNex>();

            Napisy napisy = null;
            // Meter reports and the persons table read their columns from the global column
            // options; every other table uses the per-report options.
            if(nazwa_tabeli == StaleRaportu.SekcjaMierniki + "_wydruk_raport" || nazwa_tabeli == StaleRaportu.SekcjaOsoby) {
                napisy = Program.OpcjeKolumnGlobalne;
            }
            else {
                napisy = Program.OpcjeKolumn;
            }

            foreach (string kol in napisy.ReadSubSection(nazwa_tabeli, "kolumny"))
            {
                bool czyWidoczny;
                // A missing visible entry gives "!!!", which bool.TryParse rejects, leaving false,
                // so only columns marked true are kept.
                bool.TryParse(napisy.ReadSubSectionStringExactValue(nazwa_tabeli, "kolumny", kol, "visible", "!!!"), out czyWidoczny);

                if (czyWidoczny)
                {
                    int szerokosc;
                    // A missing or unparsable width becomes 0 and the column is dropped, so every
                    // kept column has a positive width.
                    int.TryParse(napisy.ReadSubSectionStringExactValue(nazwa_tabeli, "kolumny", kol, "width", "0"), out szerokosc);
                    if (szerokosc > 0)
                    {
                        KlasaKolumnyRalneNex dodawanaKlasa = new KlasaKolumnyRalneNex();
                        dodawanaKlasa.szerokosc = szerokosc;
                        dodawanaKlasa.nazwa_pola = kol;
                        string opis = napisy.ReadSubSectionStringExactValue(nazwa_tabeli, "kolumny", kol, "name", "!!!");
                        string jednostka = napisy.ReadSubSectionStringExactValue(nazwa_tabeli, "kolumny", kol, "defaultUnit", "!!!");
                        // A unit is shown on a second line in brackets, so caption Voltage with
                        // unit V becomes "Voltage\n[V]". Jednostka then makes the column's detail
                        // cells right-aligned.
                        if (jednostka.Length > 0)
                        {
                            dodawanaKlasa.Jednostka = true;
                            opis += "\n[" + jednostka + "]";
                        }
                        dodawanaKlasa.tekst = opis;
                        dodawanaKlasa.typ = napisy.ReadSubSectionStringExactValue(nazwa_tabeli, "kolumny", kol, "typ", "");
                        // value_do_bazy is the RDL expression the detail cell shows; by default it
                        // is the data field with the column's own name.
                        dodawanaKlasa.value_do_bazy = "=Fields!" + kol + ".Value";
                        if (dodawanaKlasa.typ.ToLower() == "image")
                        {
                            // For images the expression yields Nothing when the field converts to
                            // an empty Base64 string, so an empty image field shows no image.
                            dodawanaKlasa.value_do_bazy = "=IIf(Len(System.Convert.ToBase64string(Fields!" + kol + ".Value))=0, NOTHING,Fields!" + kol + ".Value)";
                        }

                        // When numbering is not kept inside the table, the R00_idLP column shows
                        // the report's running row number instead of the stored value, except in
                        // the UWAGI table.
                        if (!ReportOptions.TabelaInnerNumerationPoint && dodawanaKlasa.nazwa_pola == "R00_idLP" && nazwa_tabeli != "UWAGI")
                        {
                            dodawanaKlasa.value_do_bazy = "=RowNumber(nothing)";
                        }


                        bool cze_w_leg;
                        // Legend membership is false when the option is missing or is not a
                        // boolean.
                        bool.TryParse(napisy.ReadSubSectionStringExactValue(nazwa_tabeli, "kolumny", kol, "visiblelegend", "false"), out cze_w_leg);
                        dodawanaKlasa.czy_w_legendzie = cze_w_leg;
                        ret.Add(dodawanaKlasa);
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Returns true when the summed widths fit in szerokosc_max_elementu, so a sum exactly
        /// equal to that width still counts as fitting.
        /// </summary>
        protected virtual bool SprawdzCzyTabelaSieMiesci()
        {
            int szer = 0;
            ListaKolumn = StworzListeKolumn(Nazwa_Tabeli);

            if (ListaKolumn != null)
            {
                foreach (KlasaKolumnyRalneNex klasa in ListaKolumn)
                {
                    szer += klasa.szerokosc;
                }
            }

            if (szer > szerokosc_max_elementu)
            {
                return false;
            }
            return true;
        }

        public override object[] CreateItems()
        {
            // The 10 here and the 5 below are gaps placed before each block. Every block reads Top
            // when it is built and then advances it, so the order of these steps is the vertical
            // order on the page.
            WzorRaportuv3.Top += 10;
            List<object> zwroc = new List<object>();

            zwroc.Add(CreateTable());
            if (LegendaDoTabeli)
            {
                WzorRaportuv3.Top += 5;
                // The legend gets the static list, so it sees the constructor's width changes and
                // the same legend flags as the main table.
                StronaSLegendaTabeli legenda = new StronaSLegendaTabeli(WzorStronyRalneNex_Z_Tabela.ListaKolumn);
                zwroc.AddRange(legenda.CreateItems());
            }

            if (InformacjeDodatkowe)
            {
                WzorRaportuv3.Top += 5;
                StronaInfromacjeDodatkowe informacje_dod = new StronaInfromacjeDodatkowe();
                zwroc.AddRange(informacje_dod.CreateItems());
            }
            return zwroc.ToArray();
        }

        public override TableType CreateTable()
        {
            // This public entry never forces a page break before the table.
            return CreateTable(false);
        }

        protected virtual TableType CreateTable(bool czy_podzial)
        {
            // wielkosc collects the heights added by the row and group builders called in the
            // Items initializer. Top is written into the table before it is advanced, so the table
            // starts at the old Top and later items start below it.
            wielkosc = 0;
            TableType table = new TableType();
            table.Name = "Table" + WzorRaportuv3.Numeracja_Komorek;
            // These values pair by position with ItemsElementName below: Details, Header,
            // TableColumns, dataset name, Top, Left, PageBreakAtStart and TableGroups. The dataset
            // name is "DataSet_" followed by Nazwa_Tabeli, so the report needs a dataset of that
            // name.
            table.Items = new object[] { CreateTableDetails(), CreateTableHeader(), CreateTableColumns(), "DataSet_" + Nazwa_Tabeli, WzorRaportuv3.Top + "mm", 0 + "mm", czy_podzial, CreateTableGroups() };
            table.ItemsElementName = new ItemsChoiceType21[] { ItemsChoiceType21.Details, ItemsChoiceType21.Header, ItemsChoiceType21.TableColumns, ItemsChoiceType21.DataSetName, ItemsChoiceType21.Top, ItemsChoiceType21.Left, ItemsChoiceType21.PageBreakAtStart, ItemsChoiceType21.TableGroups };
            WzorRaportuv3.Top += wielkosc;
            return table;
        }

        protected override TableRowType CreateTableDetailsRow()
        {
            wielkosc += Wysokosc_Wiersza;
            TableRowType zwroc = new TableRowType();
            // The visibility expression is true for rows whose R00_RowType begins with "TM" and
            // false for every other row.
            zwroc.Items = new object[] { CreateVisibility("=IIF(Left(Fields!R00_RowType.Value,2)=\"TM\",true,false)") ,CreateTableDetailsCells(), Wysokosc_Wiersza + "mm" };
            
            return zwroc;
        }


        protected override TableGroupsType CreateTableGroups()
        {
            TableGroupsType zwroc = new TableGroupsType();
            zwroc.TableGroup = new TableGroupType[]{CreateTableGroup()};
            // The group's row height is added here, on top of the 1 that CreateHeaderGroupingRow
            // adds for each group header row.
            wielkosc += Wysokosc_Wiersza;
            return zwroc;
        }

        protected override TableGroupType CreateTableGroup()
        {
            TableGroupType zwroc = new TableGroupType();
            zwroc.Items = new object[] { CreateGrouping(), CreateGroupingHeader() };
            return zwroc;
        }

        protected override GroupingType CreateGrouping()
        {
            GroupingType zwroc = new GroupingType();
            zwroc.Name = "Grupa_Pokoj" + WzorRaportuv3.Numeracja_Komorek;
            zwroc.Items = new object[]{ CreateGroupExpressions()};
            zwroc.ItemsElementName = new ItemsChoiceType17[] { ItemsChoiceType17.GroupExpressions };
            return zwroc;
        }

        protected override GroupExpressionsType CreateGroupExpressions()
        {
            GroupExpressionsType zwroc = new GroupExpressionsType();
            // Rows are grouped by R00_Grupa, so each distinct value gets its own group header.
            zwroc.GroupExpression = new string[] { "=Fields!R00_Grupa.Value" };
            return zwroc;
        }

        protected override TableRowsType CreateHeaderGroupingRows()
        {
            TableRowsType zwroc = new TableRowsType();
            // Each group has two header rows: row 1 shows the warnings and row 2 the constant
            // text.
            zwroc.TableRow = new TableRowType[] { CreateHeaderGroupingRow(1), CreateHeaderGroupingRow(2) };
            return zwroc;
        }


        protected TableRowType CreateHeaderGroupingRow(int nr)
        {
            // Each group header row is 1 mm tall and adds exactly 1 to wielkosc to match.
            ++wielkosc;
            TableRowType zwroc = new TableRowType();
            if (nr == 1)
            {
                zwroc.Items = new object[] { CreateHeaderGroupingCells(nr), 1 + "mm" };
            }
            else
            {
                // Row 2 gets a visibility expression that is true when R00_Const is empty; row 1
                // gets no visibility entry.
                zwroc.Items = new object[] { CreateVisibility("=IIF(Len(Fields!R00_Const.Value)>0,false,true)"), CreateHeaderGroupingCells(nr), 1 + "mm" };
            }
            return zwroc;
        }

        protected TableCellsType CreateHeaderGroupingCells(int nr)
        {
            TableCellsType zwroc = new TableCellsType();
            List<TableCellType> celle = new List<TableCellType>();
            // With numbering outside the table, a numbering cell comes first. It receives nr as a
            // string, which the textbox builder tells apart from the int passed to the wide cell.
            if (!ReportOptions.TabelaInnerNumerationPoint)
            {
                celle.Add(CreateHeaderGroupingCellNumbering(nr.ToString()));
            }
            celle.Add(CreateHeaderGroupingCell(nr));


            zwroc.TableCell = celle.ToArray();
            
            return zwroc;
        }

        /// <summary>
        /// The numbering cell gets no span value, unlike CreateHeaderGroupingCell, so it stays one
        /// column wide.
        /// </summary>
        protected TableCellType CreateHeaderGroupingCellNumbering(object o)
        {
            TableCellType zwroc = new TableCellType();
            zwroc.Items = new object[]{CreateHeaderGroupingCellReportItems(o)};
            return zwroc;
        }


        protected override TableCellType CreateHeaderGroupingCell(object o)
        {
            TableCellType zwroc = new TableCellType();
            // The wide cell spans the columns not taken by the numbering cell. With 6 columns and
            // outside numbering it spans 5, so the 1 + 5 cells keep the row at 6 columns.
            uint iloscWierszy = (uint)(ListaKolumn.Count);
            if(!ReportOptions.TabelaInnerNumerationPoint)
            {
                iloscWierszy--;
            }
            zwroc.Items = new object[]{iloscWierszy, CreateHeaderGroupingCellReportItems(o)};
            return zwroc;
        }


        protected override TextboxType CreateHeaderGroupingCellTextbox(object o)
        {
            TextboxType zwroc = new TextboxType();
            zwroc.Name = "HeaderPokoj" + WzorRaportuv3.Numeracja_Komorek;
            string wartosc = "";

            
            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_DetailsTitle);

            // An int marks the wide cell. Position 1 holds the warnings with no bottom border and
            // position 2 holds the constant text with no top border, so the two rows look like one
            // box.
            if (o != null && o is int)
            {
                int pozycja = (int)o;
                if (pozycja == 1)
                {
                    wartosc = "=Fields!R00_Warnings.Value";
                    styl.Obramowanie_bottom = "None";
                }
                if (pozycja == 2)
                {
                    wartosc = "=Fields!R00_Const.Value";
                    styl.Obramowanie_top = "None";
                    styl.TextAlign = "Left";
                }
            }



            // A string marks the numbering cell. In the first row it holds the group number
            // expression, in the detail style with black text and no bottom border; in the second
            // row it only drops the top border to join the first.
            if (o != null && o is string && !ReportOptions.TabelaInnerNumerationPoint)
            {
                if(o.ToString() == "1")
                {
                    wartosc = "=RowNumber(nothing)-CountRows()+1";
                    styl = ZrobStyl(EnumStyliTekstu.Tabela_Details);
                    
                    styl.Color = "Black";
                    styl.Obramowanie_bottom = "None";
                }
                else
                {
                    styl.Obramowanie_top = "None";
                }
            }


            zwroc.Items = new object[] { wartosc, styl.ToStyl(), true };
            zwroc.ItemsElementName = new ItemsChoiceType14[]{ItemsChoiceType14.Value, ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow};
            return zwroc;
        }

        protected override TableColumnsType CreateTableColumns()
        {
            TableColumnsType zwroc = new TableColumnsType();
            List<TableColumnType> kolumny = new List<TableColumnType>();
            // One column is made per entry, in list order and with its configured width; the
            // header and detail cells follow the same order.
            foreach (KlasaKolumnyRalneNex klasa in ListaKolumn)
            {
                kolumny.Add(CreateTableColumn(klasa.szerokosc));
            }

            zwroc.TableColumn = kolumny.ToArray();
            return zwroc;
        }


        protected override HeaderType CreateTableHeader()
        {
            HeaderType zwroc = new HeaderType();
            // The header rows repeat on every page the table spans.
            zwroc.Items = new object[] { CreateHeaderTableRows(), true };
            zwroc.ItemsElementName = new ItemsChoiceType20[] { ItemsChoiceType20.TableRows, ItemsChoiceType20.RepeatOnNewPage };
            return zwroc;
        }


        protected override TableRowsType CreateHeaderTableRows()
        {
            TableRowsType zwroc = new TableRowsType();
            List<TableRowType> wiersze = new List<TableRowType>();
            // Row 1 is the report title and row 5 the column captions.
            wiersze.Add(CreateHeaderTableRow(1));
            wiersze.Add(CreateHeaderTableRow(5));
            zwroc.TableRow = wiersze.ToArray();
            return zwroc;
        }

        protected TableRowType CreateHeaderTableRow(int nr)
        {
            // Each header row adds one row height to wielkosc.
            wielkosc += Wysokosc_Wiersza;
            TableRowType zwroc = new TableRowType();
            zwroc.Items = new object[] { CreateHeaderTableCells(nr), Wysokosc_Wiersza + "mm" };
            return zwroc;
        }

        protected TableCellsType CreateHeaderTableCells(int nr)
        {
            TableCellsType zwroc = new TableCellsType();
            List<TableCellType> celle = new List<TableCellType>();

            switch (nr)
            {
                case 1:
                    // Row 1 is a single cell given the column count. It holds the report name,
                    // looked up under the name of the current EnumRaportow value, and its duet
                    // number 4 selects the title style in CreateHeaderTableCellTextbox.
                    celle.Add(CreateHeaderTableCell((uint)(ListaKolumn.Count), new duet(4,Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow,Enum.GetName(typeof(EnumRaportow),dane_raportu.ktoryRaport),"!!!"))));
                    break;
                case 2:
                    celle.Add(CreateHeaderTableCell((uint)(ListaKolumn.Count), new duet(1, Program.lang.ReadString(StaleRaportu.SekcjaNaglowek, "Pomiarowcy", "!!!") + DajWykonawcow(" "))));
                    break;
                case 3:
                    celle.Add(CreateHeaderTableCell((uint)(ListaKolumn.Count), new duet(2, Program.lang.ReadString(StaleRaportu.SekcjaNaglowek, "WarunkiOgolne", "!!!"))));
                    break;
                case 4:
                    celle.Add(CreateHeaderTableCell((uint)(ListaKolumn.Count), new duet(3, DajWarunkiOgolne(Enum.GetName(typeof(EnumRaportow), dane_raportu.ktoryRaport)))));
                    break;
                case 5:
                    // Row 5 has one caption cell per column, in column order.
                    foreach (KlasaKolumnyRalneNex klasa in ListaKolumn)
                    {
                        celle.Add(CreateHeaderTableCell(klasa));
                    }
                    break;
                default:
                    break;
            }

            zwroc.TableCell = celle.ToArray();
            return zwroc;
        }


        protected override TextboxType CreateHeaderTableCellTextbox(object o)
        {
            TextboxType zwroc = new TextboxType();
            zwroc.Name = "HeaderTableCell_" + WzorRaportuv3.Numeracja_Komorek;
            string wartosc = "";

            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_Header);

            // A column supplies its caption, which may include a bracketed unit on a second line.
            if (o is KlasaKolumnyRalneNex)
            {
                wartosc = ((KlasaKolumnyRalneNex)o).tekst;
            }

            if (o is duet)
            {
                wartosc = ((duet)o).drugi_element.ToString();

                // The duet number picks the style: 1 and 3 give plain header text, 2 the header
                // heading style and 4 the title style. Any other number keeps Tabela_Header.
                switch (((duet)o).numer_wiersza)
                {
                    case 1:
                        styl = ZrobStyl(EnumStyliTekstu.Naglowek_Tekst);
                        
                        break;
                    case 2:
                        styl = ZrobStyl(EnumStyliTekstu.Naglowek_Naglowek);
                        
                        break;
                    case 3:
                        styl = ZrobStyl(EnumStyliTekstu.Naglowek_Tekst);
                        
                        break;
                    case 4:
                        styl = ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header);
                        break;
                    default:
                        break;
                }

            }
            
            zwroc.Items = new object[] { wartosc, styl.ToStyl(), true };
            zwroc.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow };
            return zwroc;
        }


        protected override TableCellsType CreateTableDetailsCells()
        {
            TableCellsType zwroc = new TableCellsType();
            List<TableCellType> celle = new List<TableCellType>();
            foreach (KlasaKolumnyRalneNex klasa in ListaKolumn)
            {
                celle.Add(CreateTableDetailsCell(klasa));
            }
            zwroc.TableCell = celle.ToArray();
            return zwroc;
        }

        protected override TextboxType CreateTableDetailsCellTextbox(object o)
        {
            TextboxType zwroc = new TextboxType();
            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_Details);
            // This style is used unchanged when o is not a column, which gives an empty cell in
            // the detail style.
            StyleType styleT = styl.ToStyl();
            zwroc.Name = "TableDetailsCellTextbox_" + WzorRaportuv3.Numeracja_Komorek;
            string wartosc = "";

            if (o != null && o is KlasaKolumnyRalneNex)
            {
                KlasaKolumnyRalneNex p = o as KlasaKolumnyRalneNex;
                string nazwa = p.nazwa_pola;
                wartosc = p.value_do_bazy;

                if (p.typ == "ocena")
                {
                    string pozytywnie = Program.lang.ReadString("Other", "_Positiv", "!!!BAD");
                    string negatywnei = Program.lang.ReadString("Other", "_Negativ", "!!!BAD");
                    string ostrzezenie = Program.lang.ReadString("Other", "_Warnings", "!!!BAD");
                    // Field values "1", "-1" and "2" map to the localized positive, negative and
                    // warning texts. Any other value matches no branch, so Switch returns Nothing
                    // and the cell is empty.
                    wartosc = "=Switch(Fields!" + nazwa + ".Value =\"1\" , \" " + pozytywnie + "\", Fields!" + nazwa + ".Value =\"-1\", \" " + negatywnei + "\",  Fields!" + nazwa + ".Value =\"2\", \" " + ostrzezenie + "\")";
                }

                if (p.typ == "checkBox")
                {
                    // Check box columns only replace the style; the value expression stays as
                    // built above.
                    styl = ZrobStyl(EnumStyliTekstu.CheckBox_Kolumna);
                }

                if (p.typ == "test")
                {
                    string pozytywnie = Program.lang.ReadString("Other", "_TestOK", "BAD");
                    string negatywnei = Program.lang.ReadString("Other", "_TestNOK", "BAD");
                    // As with ocena, the OK and not-OK texts are localized, and values that match
                    // no branch give an empty cell.
                    wartosc = "=Switch(Fields!" + nazwa + ".Value =\"1\" , \" " + pozytywnie + "\",  Fields!R00_Evaluate.Value =\"-1\", \" " + negatywnei + "\")";
                }

                if (p.typ == "ciaglosc")
                {
                    string pozytywnie = Program.lang.ReadString("Other", "_CiagloscOK", "BAD");
                    string negatywnei = Program.lang.ReadString("Other", "_CiagloscNOK", "BAD");
                    wartosc = "=Switch(Fields!" + nazwa + ".Value =\"1\" , \"" + pozytywnie + "\",  Fields!R00_Evaluate.Value =\"-1\", \"" + negatywnei + "\")";
                }

                // Columns with a unit are right-aligned.
                if(p.Jednostka)
                {
                    styl.TextAlign = "Right";
                }

                // ToStyl is called again so the style changes made above reach the textbox.
                styleT = styl.ToStyl();
            }

            zwroc.Items = new object[] { wartosc, styleT, true };
            zwroc.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow };
            return zwroc;
        }

        #endregion
    }

    /// <summary>
    /// Describes one visible table column as built by StworzListeKolumn; the table, header, detail
    /// and legend builders all read their per-column data from it.
    /// </summary>
    public class KlasaKolumnyRalneNex
    {
        /// <summary>
        /// Width in the same units as szerokosc_max_elementu. The widths are summed to decide the
        /// page orientation and how much to stretch R00_Name.
        /// </summary>
        public int szerokosc;
        /// <summary>
        /// Option key of the column, also used as the data field name in the cell expression.
        /// </summary>
        public string nazwa_pola = "";
        public string tekst = "";
        public string value_do_bazy = "";
        public string typ = "";
        /// <summary>
        /// Set from visiblelegend; only flagged columns get a row in the legend table.
        /// </summary>
        public bool czy_w_legendzie;
        /// <summary>
        /// True when the column has a non-empty unit; it right-aligns the detail cells.
        /// </summary>
        public bool Jednostka = false;

    }
}
