/*
 * Builds the RDL table of measurement rows for the printout through overrides of the base
 * template's table-building calls. WzorStronyRalnenex supplies embedded images, image header cells
 * and title values from static holders. WzorStronyRalnenex_Z_Tabela lays out the table from the
 * static ListaKolumn: one column and one detail cell per entry, a header that repeats on each
 * page, and a group on R00_Grupa with two 1 mm header rows. Cell textboxes take their look from
 * ZrobStyl and their values from RDL expressions over R00_ fields, with texts localized through
 * MeterDataWindow.OknoDanych.napisy. ListaKolumn, ReportOptions and the image lists must be filled
 * before the build, and wielkosc grows with each row created.
 */
using System.Collections.Generic;
using System.Data;

namespace RalneNex.Wydruk 
{ 
    class WzorStronyRalnenex : WzorRaportuRalnenex
    {
        protected static DataTable tabela_mierniki;
        protected static DataTable tabela_dane_globalne;

        /// <summary>
        /// Read by ZwrocTitleCellValue; while it is null, every title lookup yields an empty
        /// string.
        /// </summary>
        protected static DataStorage nosiciel_danych_title;

        /// <summary>
        /// Static options shared by all instances. TabelaInnerNumerationPoint decides whether the
        /// group header rows get a separate numbering cell.
        /// </summary>
        public static ReportPrintOptions ReportOptions;
        public static bool LegendaDoTabeli = false;
        public static bool InformacjeDodatkowe = false;


        /// <summary>
        /// Tworzy EmbeddedImages
        /// </summary>
        protected override Rdl.EmbeddedImagesType CreateEmbeddedImages()
        {
            Rdl.EmbeddedImagesType embeddedImages = new Rdl.EmbeddedImagesType();

            List<Rdl.EmbeddedImageType> images = new List<Rdl.EmbeddedImageType>();
            // Merges this template's static list with lista_wewnetrznych_obrazkow2, which
            // CreateHeaderTableCellReportItemsImage fills. Only images added before this method
            // runs end up in the report.
            images.AddRange(lista_wewnetrznych_obrazkow.ToArray());
            images.AddRange(WzorRaportuv3.lista_wewnetrznych_obrazkow2.ToArray());

            // With no images the report gets null instead of an empty EmbeddedImagesType.
            if (images.Count == 0)
            {
                return null;
            }

            embeddedImages.EmbeddedImage = images.ToArray();

            return embeddedImages;
        }
        /// <summary>
        /// Zwraca obiekt RectangleType opisuj¹cy obrazek nag³ówka tabeli.
        /// </summary>
        protected override Rdl.RectangleType CreateHeaderTableCellReportItemsImage(Rdl.ReportItemsType reportItems, KlasaKolumnyRalnenex obj)
        {
            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_Header);

            // Registers an image under the column's nazwa_pola, built from its tekst and the
            // header style at three times the column width in pixels (szerokosc * PixelProperty *
            // 3). CreateEmbeddedImages can then include it, and the image item below is created
            // with the same nazwa_pola.
            lista_wewnetrznych_obrazkow2.Add(CreateEmbeddedImage(obj.nazwa_pola, obj.tekst, (int)(obj.szerokosc * PixelProperty * 3f), (int)(obj.szerokosc * 3 * PixelProperty), styl));

            // The image item is created from the style with its bottom border cleared. All four
            // borders are then set to Solid before styl.ToStyl() styles the enclosing rectangle,
            // which spans the column width and Wysokosc_Naglowka.
            styl.Obramowanie_bottom = null;

            var items = new object[] { CreateImage(obj.nazwa_pola, 0, 0, obj.szerokosc, 10, styl) };
            styl.Obramowanie_bottom = "Solid";
            styl.Obramowanie_left = "Solid";
            styl.Obramowanie_right = "Solid";
            styl.Obramowanie_top = "Solid";

            return CreateRectangle(
                CreateRectangleItems(items),
                0, 0,
                obj.szerokosc, Wysokosc_Naglowka,
                styl.ToStyl(),
                false
                );
        }
        public string ZwrocGlobalCellValue(string nazwa)
        {
            return "";
        }
        /// <summary>
        /// Returns the holder's cell for nazwa, or an empty string when the holder is not set or
        /// has no value for that name, so callers never receive null.
        /// </summary>
        public string ZwrocTitleCellValue(string nazwa)
        {
            if (nosiciel_danych_title != null)
            {
                string wynik = nosiciel_danych_title.Cell(nazwa);
                if (wynik != null)
                {
                    return wynik;
                }
            }
            return "";
        }
    }

    class WzorStronyRalnenex_Z_Tabela : WzorStronyRalnenex 
    {
        /// <summary>
        /// Shared by all instances. Its order and count fix the table columns, the detail cells and
        /// the span of the group header cell, so it must be filled before the table is built.
        /// </summary>
        protected static List<KlasaKolumnyRalnenex> ListaKolumn;

        /// <summary>
        /// Zwraca obiekt TableRowType opisuj¹cy wiersz tabeli wynikowej. Zawarte w nim obiekt TableCells bazuje na danych liœcie ListaKolumn, stworzonej w przeci¹¿alnym WzorRaportu.BudujTabele
        /// </summary>
        protected override Rdl.TableRowType CreateTableDetailsRow()
        {
            // Adds one row height to the running wielkosc total.
            wielkosc += Wysokosc_Wiersza;

            // Items hold the visibility, the cells and the height, in that order. The visibility
            // expression is true for rows whose R00_RowType starts with "TM" (e.g. "TM03" gives
            // true, "XX03" gives false). The height is written as text, so a height of 5 becomes
            // "5mm".
            return new Rdl.TableRowType()
            {
                Items = new object[]{
                    CreateVisibility("=IIF(Left(Fields!R00_RowType.Value,2)=\"TM\",true,false)"),
                    CreateTableDetailsCells(),
                    Wysokosc_Wiersza+ "mm"
                }
            };
        }

        protected override Rdl.TableGroupsType CreateTableGroups()
        {
            Rdl.TableGroupsType tableGroups = new Rdl.TableGroupsType();
            tableGroups.TableGroup = new Rdl.TableGroupType[] { CreateTableGroup() };
            // Building the group also adds one row height to wielkosc.
            wielkosc += Wysokosc_Wiersza;
            return tableGroups;
        }

        protected override Rdl.TableGroupType CreateTableGroup()
        {
            Rdl.TableGroupType tableGroup = new Rdl.TableGroupType();
            tableGroup.Items = new object[] { CreateGrouping(), CreateGroupingHeader() };
            return tableGroup;
        }

        protected override Rdl.GroupingType CreateGrouping()
        {
            Rdl.GroupingType grouping = new Rdl.GroupingType();
            // Numeracja_Komorek is appended to the name; RDL requires names to be unique within a
            // report.
            grouping.Name = "Grupa_Pokoj" + Numeracja_Komorek;
            grouping.Items = new object[] { CreateGroupExpressions() };
            // ItemsElementName names each entry of Items by position, so both arrays must keep the
            // same length and order.
            grouping.ItemsElementName = new Rdl.ItemsChoiceType17[] { Rdl.ItemsChoiceType17.GroupExpressions };
            return grouping;
        }
        protected override Rdl.GroupExpressionsType CreateGroupExpressions()
        {
            Rdl.GroupExpressionsType groupexpressions = new Rdl.GroupExpressionsType();
            // Detail rows are grouped by R00_Grupa, so each distinct value gets its own pair of
            // header rows.
            groupexpressions.GroupExpression = new string[] { "=Fields!R00_Grupa.Value" };
            return groupexpressions;
        }

        protected override Rdl.TableRowsType CreateHeaderGroupingRows()
        {
            Rdl.TableRowsType rows = new Rdl.TableRowsType();
            // Row 1 shows R00_Warnings and row 2 shows R00_Const; CreateHeaderGroupingCellTextbox
            // uses the number to pick that content.
            rows.TableRow = new Rdl.TableRowType[] { CreateHeaderGroupingRow(1), CreateHeaderGroupingRow(2) };
            return rows;
        }
        protected Rdl.TableRowType CreateHeaderGroupingRow(int nr)
        {
            // Each group header row is 1 mm tall and adds 1 to wielkosc.
            wielkosc++;
            Rdl.TableRowType row = new Rdl.TableRowType();

            // Row 1 is always built without a visibility rule. Row 2's expression is true when
            // R00_Const is empty, e.g. "" gives true and "abc" gives false.
            if (nr == 1)
            {
                row.Items = new object[]
                {
                    CreateHeaderGroupingCells(nr),
                    1 +"mm"
                };
            }
            else
            {
                row.Items = new object[]
                {
                    CreateVisibility("=IIF(Len(Fields!R00_Const.Value)>0,false,true)"),
                    CreateHeaderGroupingCells(nr),
                    1+"mm"
                };
            }


            return row;
        }
        /// <summary>
        /// Tworzy obiekt TableCellsType.
        /// </summary>
        /// <returns>Obiekt TableCellsType</returns>
        protected Rdl.TableCellsType CreateHeaderGroupingCells(int nr)
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            List<Rdl.TableCellType> lista = new List<Rdl.TableCellType>();

            // Unless TabelaInnerNumerationPoint is set, a numbering cell comes first and gets the
            // row number as a string. CreateHeaderGroupingCellTextbox tells that string apart from
            // the int given to the main cell.
            if (!ReportOptions.TabelaInnerNumerationPoint)
            {
                lista.Add(CreateHeaderGroupingCellNumbering(nr.ToString()));
            }
            lista.Add(CreateHeaderGroupingCell(nr));

            cells.TableCell = lista.ToArray();
            return cells;
        }

        protected Rdl.TableCellType CreateHeaderGroupingCellNumbering(object o)
        {
            Rdl.TableCellType cell = new Rdl.TableCellType();

            cell.Items = new object[] { CreateHeaderGroupingCellReportItems(o) };
            return cell;
        }

        /// <summary>
        /// Tworzy obiekt TableCellType.
        /// </summary>
        /// <returns>Obiekt TableCellType.</returns>
        protected override Rdl.TableCellType CreateHeaderGroupingCell(object o)
        {
            Rdl.TableCellType cell = new Rdl.TableCellType();

            // The main cell spans all columns minus the one taken by the numbering cell: 6 columns
            // give a span of 5 with the numbering cell and 6 without it, so each row covers
            // ListaKolumn.Count columns.
            uint ilosc_komorek = (uint)ListaKolumn.Count;
            if (!ReportOptions.TabelaInnerNumerationPoint)
            {
                ilosc_komorek--;
            }

            cell.Items = new object[] {
                ilosc_komorek,
                CreateHeaderGroupingCellReportItems(o)
            };
            return cell;
        }

        protected override Rdl.TextboxType CreateHeaderGroupingCellTextbox(object o)
        {
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            textbox.Name = "HeaderPokoj" + Numeracja_Komorek;

            string value = "";
            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_DetailsTitle);

            // An int picks the content. Row 1 shows R00_Warnings without a bottom border, and row
            // 2 shows R00_Const without a top border and left-aligned, so the two read as one
            // block. Padding was fixed in ZrobStyl, so the Left set here does not change it.
            if (o != null && o is int)
            {
                int nr = (int)o;
                if (nr == 1)
                {
                    value = "=Fields!R00_Warnings.Value";
                    styl.Obramowanie_bottom = "None";
                }
                if (nr == 2)
                {
                    value = "=Fields!R00_Const.Value";
                    styl.Obramowanie_top = "None";
                    styl.TextAlign = "Left";
                }
            }
            // A string "1" gets a row-number expression in Tabela_Details style with black text
            // and no bottom border. Any other string keeps an empty value and drops the top
            // border, so the numbering column joins across both rows.
            if (o != null && o is string && !ReportOptions.TabelaInnerNumerationPoint)
            {
                if (o.ToString() == "1")
                {
                    value = "=RowNumber(nothing)-CountRows()+1";

                    styl = ZrobStyl(EnumStyliTekstu.Tabela_Details);
                    styl.Color = "Black";
                    styl.Obramowanie_bottom = "None";
                }
                else
                {
                    styl.Obramowanie_top = "None";
                }
            }


            textbox.Items = new object[] {
                value,
                styl.ToStyl(),
                true //can grow
            };
            // Matched to Items by position: value, style, then CanGrow.
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[]
            {
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.Style,
                Rdl.ItemsChoiceType14.CanGrow
            };

            return textbox;
        }

        /// <summary>
        /// Zwraca obiekt TableColumnsType opisuj¹cy kolumny tabeli wyników pomiarów. Jako dane przyjmuje liste ListaKolumn, wype³nian¹ w przeci¹¿alnej metodzie WzorRaportuv2.BudujTabele
        /// </summary>
        protected override Rdl.TableColumnsType CreateTableColumns()
        {
            Rdl.TableColumnsType columns = new Rdl.TableColumnsType();

            List<Rdl.TableColumnType> lista = new List<Rdl.TableColumnType>();

            // Adds one column per entry, with that entry's szerokosc as width.
            // CreateTableDetailsCells walks the list in the same order, so columns and cells stay
            // aligned.
            foreach (KlasaKolumnyRalnenex kol in ListaKolumn)

            {
                lista.Add(CreateTableColumn(kol.szerokosc));
            }

            columns.TableColumn = lista.ToArray();

            return columns; ;
        }

        /// <summary>
        /// Zwraca obiekt HeaderType opisuj¹cy nag³ówek w postaci wiersza tabeli tabeli wynikowej. Zawarty obiekt HeaderRows tworzony jest metoda CreateHeaderTableRows.
        /// </summary>
        protected override Rdl.HeaderType CreateTableHeader()
        {
            Rdl.HeaderType table_header = new Rdl.HeaderType();
            
            // A true RepeatOnNewPage repeats the header rows at the top of each page.
            table_header.Items = new object[] { CreateHeaderTableRows(), true };
            table_header.ItemsElementName =
                new Rdl.ItemsChoiceType20[] {
                   Rdl.ItemsChoiceType20.TableRows,
                   Rdl.ItemsChoiceType20.RepeatOnNewPage
                };

            return table_header;
        }

        protected override Rdl.TextboxType CreateHeaderTableCellTextbox(object o)
        {
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            textbox.Name = "HeaderTableCell_" + Numeracja_Komorek;
            string value = "";
            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_Header);


            if (o is KlasaKolumnyRalnenex)
            {
                value = ((KlasaKolumnyRalnenex)o).tekst;
            }
            // A duet shows drugi_element, and numer_wiersza chooses the style: 1 and 3 give plain
            // header text, 2 the coloured header, 4 the title header. Any other number keeps
            // Tabela_Header.
            if (o is duet)
            {
                value = ((duet)o).drugi_element.ToString();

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
                }
            }
            textbox.Items = new object[] {
                value,
                styl.ToStyl(),
                true //can grow
            };
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[]
            {
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.Style,
                Rdl.ItemsChoiceType14.CanGrow
            };

            return textbox;
        }
        /// <summary>
        /// Tworzy komórkê jako wartoœæ obiektu TableCellType
        /// </summary>
        /// <returns>Obiekt TableCellsType</returns>
        protected override Rdl.TableCellsType CreateTableDetailsCells()
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();

            List<Rdl.TableCellType> lista = new List<Rdl.TableCellType>();

            foreach (KlasaKolumnyRalnenex kol in ListaKolumn)
            {
                lista.Add(CreateTableDetailsCell(kol));
            }

            cells.TableCell = lista.ToArray();

            return cells;
        }

        /// <summary>
        /// Tworzy TextboxType
        /// </summary>
        protected override Rdl.TextboxType CreateTableDetailsCellTextbox(object o)
        {
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_Details);

            // This style is used, with an empty value, when o is not a column; for columns it is
            // rebuilt after the type-specific changes.
            Rdl.StyleType style = styl.ToStyl();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            string value = "";

            if (o != null && o is KlasaKolumnyRalnenex)
            {
                KlasaKolumnyRalnenex kolumna = o as KlasaKolumnyRalnenex;

                var nazwa = kolumna.nazwa_pola;
                // By default the cell shows the column's value_do_bazy; the ocena, test and
                // ciaglosc types replace it with an expression.
                value = kolumna.value_do_bazy;

                if (kolumna.typ == "ocena")
                {
                    var lang = MeterDataWindow.OknoDanych.napisy;

                    var positiv = lang.ReadString("Other", "_Positiv", "!!!BAD");
                    var negativ = lang.ReadString("Other", "_Negativ", "!!!BAD");
                    var warnings = lang.ReadString("Other", "_Warnings", "!!!BAD");

                    // Example: a field value of "-1" shows the _Negativ text after a space, and
                    // "2" shows _Warnings. Switch returns nothing for any value not listed.
                    value = $"=Switch(Fields!{nazwa}.Value =\"1\" , \" {positiv}\", Fields!{nazwa}.Value =" +
                            $"\"-1\", \" {negativ}\",  Fields!{nazwa}.Value =" +
                            $"\"2\", \" {warnings}\")";
                }
                if (kolumna.typ == "checkBox")
                {
                    styl = ZrobStyl(EnumStyliTekstu.CheckBox_Kolumna);
                }
                if (kolumna.typ == "test")
                {
                    var lang = MeterDataWindow.OknoDanych.napisy;

                    var testOK = lang.ReadString("Other", "_TestOK", "BAD");
                    var testNOK = lang.ReadString("Other", "_TestNOK", "BAD");
                    // Switch checks in order: _TestOK when this column's field is "1", otherwise
                    // _TestNOK when R00_Evaluate is "-1".
                    value = $"=Switch(Fields!{nazwa}.Value =\"1\" , \" {testOK}\"," +
                            $"  Fields!R00_Evaluate.Value =\"-1\", \" {testNOK}\")";
                }
                if (kolumna.typ == "ciaglosc")
                {
                    var lang = MeterDataWindow.OknoDanych.napisy;

                    var testOK = lang.ReadString("Other", "_CiagloscOK", "BAD");
                    var testNOK = lang.ReadString("Other", "_CiagloscNOK", "BAD");
                    // Same two conditions as the test type, but with the _CiagloscOK and
                    // _CiagloscNOK texts and no leading space.
                    value = $"=Switch(Fields!{nazwa}.Value =\"1\" , \"{testOK}\"," +
                            $"  Fields!R00_Evaluate.Value =\"-1\", \"{testNOK}\")";
                }

                if (kolumna.Jednostka)
                {
                    // Padding set by ZrobStyl is not recomputed for the new alignment.
                    styl.TextAlign = "Right";
                }
                // Converts again so the changed or swapped styl reaches the textbox; otherwise the
                // style from the start of the method would be used.
                style = styl.ToStyl();
            }
            textbox.Items = new object[]
            {
                value,
                style,
                true //can grow
            };
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[]
            {
                  Rdl.ItemsChoiceType14.Value,
                  Rdl.ItemsChoiceType14.Style,
                  Rdl.ItemsChoiceType14.CanGrow
            };

            return textbox;
        }
    }
}
