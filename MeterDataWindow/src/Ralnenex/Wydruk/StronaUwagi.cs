/*
 * Builds a remarks table that groups rows by R00_Grupa and then by R00_Podgrupa. Each header and
 * each detail record takes two rows: the first has one cell for each column except R00_Warnings,
 * and the second has one cell for R00_Warnings that spans ListaKolumn.Count - 1 columns. That span
 * equals the number of columns only when exactly one column is named R00_Warnings. Every row
 * builder adds Wysokosc_Wiersza to wielkosc, so the running size counts header, group and detail
 * rows. Detail rows carry a visibility expression that is true when R00_RowType is "TM000".
 */
using System.Collections.Generic;
using System.Linq;

namespace RalneNex.Wydruk
{
    class StronaUwagi : WzorStronyRalneNex_Z_Tabela
    {

        protected override Rdl.TableColumnsType CreateTableColumns()
        {
            Rdl.TableColumnsType columns = new Rdl.TableColumnsType();
            List<Rdl.TableColumnType> lista = new List<Rdl.TableColumnType>();
            foreach (KlasaKolumnyRalneNex kol in ListaKolumn)
            {
                // R00_Warnings gets no column of its own; it appears only in the spanning second
                // row.
                if (kol.nazwa_pola != "R00_Warnings")
                {
                    if (kol.nazwa_pola == "R00_Name")
                    {
                        // The width is changed on the shared column object itself, so the extra
                        // millimetre stays after this call.
                        kol.szerokosc += 1;
                    }
                    lista.Add(CreateTableColumn(kol.szerokosc));
                }
            }
            columns.TableColumn = lista.ToArray();
            return columns;
        }

        protected override Rdl.TableRowsType CreateHeaderTableRows()
        {
            Rdl.TableRowsType rows = new Rdl.TableRowsType();
            rows.TableRow = new Rdl.TableRowType[]{
                CreateHeaderTableRow(1),
                CreateHeaderTableRow(2),
            };
            return rows;
        }
        protected Rdl.TableRowType CreateHeaderTableRow(int nr)
        {
            wielkosc += Wysokosc_Wiersza;
            Rdl.TableRowType row = new Rdl.TableRowType();

            object[] items = new object[2];
            items[0] = CreateHeaderTableCells(nr);
            items[1] = Wysokosc_Wiersza.ToString() + "mm";
            row.Items = items;

            return row;
        }
        protected Rdl.TableCellsType CreateHeaderTableCells(int nr)
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            List<Rdl.TableCellType> lista = new List<Rdl.TableCellType>();
            // nr 1 gives the normal cells and nr 2 gives the single warnings cell. Any other value
            // gives a row with no cells.
            if (nr == 1)
            {
                foreach (KlasaKolumnyRalneNex kol in ListaKolumn)
                {
                    if (kol.nazwa_pola != "R00_Warnings")
                    {
                        lista.Add(CreateHeaderTableCell(kol));
                    }
                }
            }
            if (nr == 2)
            {
                // The span is every column except R00_Warnings. Find returns null when no column
                // has that name.
                lista.Add(CreateHeaderTableCell((uint)(ListaKolumn.Count - 1), ListaKolumn.Find(k => (k.nazwa_pola == "R00_Warnings"))));
            }


            cells.TableCell = lista.ToArray();
            return cells;
        }

        protected override Rdl.TableRowsType CreateTableDetailsRows()
        {
            Rdl.TableRowsType rows = new Rdl.TableRowsType();
            rows.TableRow = new Rdl.TableRowType[]{
                CreateTableDetailsRow(1),
                CreateTableDetailsRow(2),
            };
            return rows;
        }
        protected Rdl.TableRowType CreateTableDetailsRow(int nr)
        {
            wielkosc += Wysokosc_Wiersza;
            Rdl.TableRowType row = new Rdl.TableRowType();

            // Detail rows carry three items, a visibility, the cells and the height, while header
            // rows carry only the last two.
            object[] items = new object[3];
            // The expression is true for rows whose R00_RowType is "TM000".
            items[0] = CreateVisibility("=IIF(Fields!R00_RowType.Value=\"TM000\",true,false)");
            items[1] = CreateTableDetailsCells(nr);
            items[2] = Wysokosc_Wiersza.ToString() + "mm";
            row.Items = items;

            return row;
        }
        protected Rdl.TableCellsType CreateTableDetailsCells(int nr)
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            List<Rdl.TableCellType> lista = new List<Rdl.TableCellType>();
            if (nr == 1)
            {
                foreach (KlasaKolumnyRalneNex kol in ListaKolumn)
                {
                    if (kol.nazwa_pola != "R00_Warnings")
                    {
                        lista.Add(CreateTableDetailsCell(kol));
                    }
                }
            }
            if (nr == 2)
            {
                lista.Add(CreateTableDetailsCell((uint)(ListaKolumn.Count - 1), ListaKolumn.Find(k => (k.nazwa_pola == "R00_Warnings"))));
            }

            cells.TableCell = lista.ToArray();
            return cells;
        }

        protected override Rdl.TextboxType CreateTableDetailsCellTextbox(object o)
        {
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            // The value is the column's value_do_bazy, or empty when o is not a
            // KlasaKolumnyRalneNex.
            string value = "";
            if (o != null && o is KlasaKolumnyRalneNex)
            {
                value = (o as KlasaKolumnyRalneNex).value_do_bazy;
            }
            object[] items = new object[]{
               value,
               ZrobStyl(EnumStyliTekstu.Uwagi_Tabela_Details).ToStyl(),
               true
            };
            textbox.Items = items;
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[]{
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.Style,
                Rdl.ItemsChoiceType14.CanGrow
            };
            return textbox;
        }

        /// <summary>
        /// The outer group is keyed on R00_Grupa, but its header shows R00_Warnings; the inner
        /// group is keyed on R00_Podgrupa and shows that same field. Each group header row adds one
        /// row height, and one more is added here, so one call adds three row heights to wielkosc;
        /// with a row height of 5, that is 15 mm.
        /// </summary>
        protected override Rdl.TableGroupsType CreateTableGroups()
        {
            Rdl.TableGroupsType groups = new Rdl.TableGroupsType();
            string String_Pokoj = "=Fields!R00_Grupa.Value";
            ReportGroupingObject grupa_pokoj = new ReportGroupingObject();
            grupa_pokoj.Expression = String_Pokoj;
            grupa_pokoj.Value = "=Fields!R00_Warnings.Value";
            ReportGroupingObject grupa_przedzial = new ReportGroupingObject();
            grupa_przedzial.Expression = "=Fields!R00_Podgrupa.Value";
            grupa_przedzial.Value = "=Fields!R00_Podgrupa.Value";
            groups.TableGroup = new Rdl.TableGroupType[]{
                CreateTableGroup(grupa_pokoj),
                CreateTableGroup(grupa_przedzial)
            };
            wielkosc += Wysokosc_Wiersza;
            return groups;
        }

        protected Rdl.TableGroupType CreateTableGroup(ReportGroupingObject groupExp)
        {
            Rdl.TableGroupType tableGroup = new Rdl.TableGroupType();
            // A table group holds its grouping followed by its header.
            tableGroup.Items = new object[]{
               CreateGrouping(groupExp.Expression),
               CreateGroupingHeader(groupExp)
            };

            return tableGroup;
        }
        protected Rdl.GroupingType CreateGrouping(string groupExp)
        {
            Rdl.GroupingType grouping = new Rdl.GroupingType();
            // RDL grouping names must be unique, so the names depend on Numeracja_Komorek giving a
            // different value on each call.
            grouping.Name = "Grupa_Pokoj" + Numeracja_Komorek;

            grouping.Items = new object[]{
                CreateGroupExpressions(groupExp)
            };
            grouping.ItemsElementName = new Rdl.ItemsChoiceType17[]{
                Rdl.ItemsChoiceType17.GroupExpressions
            };

            return grouping;
        }

        protected Rdl.GroupExpressionsType CreateGroupExpressions(string groupExp)
        {
            Rdl.GroupExpressionsType groupExpr = new Rdl.GroupExpressionsType();

            // Each grouping has exactly one expression, the one passed in.
            groupExpr.GroupExpression = new string[]{
                groupExp
            };
            return groupExpr;
        }

        protected Rdl.TableRowType CreateHeaderGroupingRow(object groupExp)
        {
            wielkosc += Wysokosc_Wiersza;
            Rdl.TableRowType row = new Rdl.TableRowType();

            object[] items = new object[2];
            items[0] = CreateHeaderGroupingCells(groupExp);
            items[1] = Wysokosc_Wiersza.ToString() + "mm";
            row.Items = items;

            return row;
        }

        protected Rdl.TableCellsType CreateHeaderGroupingCells(object groupExp)
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            cells.TableCell = new Rdl.TableCellType[]{
                CreateHeaderGroupingCell(groupExp),
            };
            return cells;
        }

        protected Rdl.HeaderType CreateGroupingHeader(object groupExp)
        {
            Rdl.HeaderType header = new Rdl.HeaderType();
            // RepeatOnNewPage is false, so a group header is not printed again when the group
            // continues on a new page.
            header.Items = new object[]{
               CreateHeaderGroupingRows(groupExp),
               false
            };
            header.ItemsElementName = new Rdl.ItemsChoiceType20[]{
                Rdl.ItemsChoiceType20.TableRows,
                Rdl.ItemsChoiceType20.RepeatOnNewPage
            };
            return header;
        }
        protected Rdl.TableRowsType CreateHeaderGroupingRows(object groupExp)
        {
            Rdl.TableRowsType rows = new Rdl.TableRowsType();
            rows.TableRow = new Rdl.TableRowType[]{
                CreateHeaderGroupingRow(groupExp),
            };
            return rows;
        }
        protected Rdl.TableCellType CreateHeaderGroupingCell(object o)
        {
            Rdl.TableCellType cell = new Rdl.TableCellType();

            object[] items = new object[2];
            // A group header is one cell spanning the same Count - 1 columns as the warnings row.
            items[0] = (uint)(ListaKolumn.Count - 1);
            items[1] = CreateHeaderGroupingCellReportItems(o);
            cell.Items = items;

            return cell;
        }
        protected override Rdl.TextboxType CreateHeaderGroupingCellTextbox(object o)
        {
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            textbox.Name = "HeaderPokoj" + Numeracja_Komorek;
            Styl stylCurrent = ZrobStyl(EnumStyliTekstu.Tabela_DetailsTitle);
            // Without a ReportGroupingObject, the cell falls back to the R00_Warnings field. A
            // grouping object supplies its own Value, and a Number above 1 switches the text to
            // left alignment.
            string wartosc = "=Fields!R00_Warnings.Value";
            if (o != null && o is ReportGroupingObject)
            {
                ReportGroupingObject a = (ReportGroupingObject)o;
                wartosc = a.Value;
                if (a.Number > 1)
                {
                    stylCurrent.TextAlign = "Left";
                }
            }
            object[] items = new object[]{
               wartosc,
               stylCurrent.ToStyl(),
               true
            };
            textbox.Items = items;
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[]{
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.Style,
                Rdl.ItemsChoiceType14.CanGrow
            };
            return textbox;
        }
    }
}
