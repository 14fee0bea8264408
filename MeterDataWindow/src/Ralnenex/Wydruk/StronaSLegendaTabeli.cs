/*
 * Builds a legend page holding one two-column table: a 30 mm name column and a description column
 * that takes the rest of the element width. The header has localized "Nazwa" and "Opis" labels,
 * and there is one details row for each column flagged czy_w_legendzie. The footer is a single
 * empty cell with a top border. CreateTable resets the running size wielkosc, which the row
 * builders add to, and then moves the shared WzorRaportuv3.Top cursor down by that size, so later
 * items are placed below the table.
 */
using ComponentFactory.Krypton.Toolkit;
using RalneNex.Wydruk;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalneNex.Wydruk
{
    class StronaSLegendaTabeli : WzorStronyRalneNex
    {
        /// <summary>
        /// Set by the constructor. Row indexes refer to positions in this full list, including
        /// columns left out of the legend.
        /// </summary>
        List<KlasaKolumnyRalneNex> listaKolumn;

        public StronaSLegendaTabeli(List<KlasaKolumnyRalneNex> _listaKolumn)
        {
            listaKolumn = _listaKolumn;
        }
        public override object[] CreateItems()
        {
            List<object> listaObiektow = new List<object>();
            listaObiektow.Add(CreateTable());
            return listaObiektow.ToArray();
        }

        public override Rdl.TableType CreateTable()
        {
            // The reset is needed because wielkosc is added to by the row builders below; without
            // it, sizes from earlier tables would add up.
            wielkosc = 0;

            Rdl.TableType tabela = new Rdl.TableType();
            tabela.Name = "Tabela";
            List<object> listaObiektow = new List<object>();
            List<Rdl.ItemsChoiceType21> listaTypowObiektow = new List<Rdl.ItemsChoiceType21>();

            listaObiektow.Add(CreateTableColumns());
            listaTypowObiektow.Add(Rdl.ItemsChoiceType21.TableColumns);
            listaObiektow.Add(CreateTableHeader());
            listaTypowObiektow.Add(Rdl.ItemsChoiceType21.Header);
            listaObiektow.Add(CreateTableDetails());
            listaTypowObiektow.Add(Rdl.ItemsChoiceType21.Details);
            listaObiektow.Add(CreateTableFooter());
            listaTypowObiektow.Add(Rdl.ItemsChoiceType21.Footer);
            // Items and their ItemsChoiceType21 tags are added in pairs, so the two arrays stay
            // aligned.
            listaObiektow.Add("DummyDataSet");
            listaTypowObiektow.Add(Rdl.ItemsChoiceType21.DataSetName);
            // The table is placed at the current cursor and at the left edge.
            listaObiektow.Add(WzorRaportuv3.Top.ToString() + "mm");
            listaTypowObiektow.Add(Rdl.ItemsChoiceType21.Top);
            listaObiektow.Add(0.ToString() + "mm");
            listaTypowObiektow.Add(Rdl.ItemsChoiceType21.Left);
            listaObiektow.Add(WzorRaportuv3.szerokosc_max_elementu.ToString() + "mm");
            listaTypowObiektow.Add(Rdl.ItemsChoiceType21.Width);

            tabela.Items = listaObiektow.ToArray();
            tabela.ItemsElementName = listaTypowObiektow.ToArray();

            // Moves the shared cursor past the table, using the height gathered while the rows
            // were built.
            WzorRaportuv3.Top += wielkosc;

            return tabela;
        }

        protected override Rdl.TableColumnsType CreateTableColumns()
        {
            Rdl.TableColumnsType columns = new Rdl.TableColumnsType();
            // With a maximum element width of 180, the columns are 30 and 150 mm wide.
            columns.TableColumn = new Rdl.TableColumnType[]{
                CreateTableColumn(30),
                CreateTableColumn(WzorRaportuv3.szerokosc_max_elementu - 30)
            };
            return columns;
        }

        protected override Rdl.TableCellsType CreateHeaderTableCells()
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            // The bool passed here chooses the header cell: true for the name column and false for
            // the description column.
            cells.TableCell = new Rdl.TableCellType[]{
                CreateHeaderTableCell(true),
                CreateHeaderTableCell(false)
            };
            return cells;
        }

        protected override Rdl.TextboxType CreateHeaderTableCellTextbox(object o)
        {
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            textbox.Name = "HeaderTableCell_" + Numeracja_Komorek;
            Styl stylCurrent = ZrobStyl(EnumStyliTekstu.Legenda_Header);
            string value = "";
            // o must be a bool, because of the unboxing cast. The left cell drops its right border
            // and the right cell drops its left border, so the edge they share has no border from
            // either side.
            if ((bool)o)
            {
                value = MeterDataWindow.OknoDanych.napisy.ReadString(StaleRaportu.SekcjaLegenda, "Nazwa", "!!!");
                stylCurrent.Obramowanie_right = "None";
            }
            else
            {
                value = MeterDataWindow.OknoDanych.napisy.ReadString(StaleRaportu.SekcjaLegenda, "Opis", "!!!");
                stylCurrent.Obramowanie_left = "None";
            }
            object[] items = new object[]{
               value,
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

        protected override Rdl.TableRowsType CreateTableDetailsRows()
        {
            Rdl.TableRowsType row = new Rdl.TableRowsType();
            List<Rdl.TableRowType> listaRows = new List<Rdl.TableRowType>();
            int i = 0;
            // i counts every column, including skipped ones. Columns A (in the legend), B (not)
            // and C (in) give rows with indexes 0 and 2.
            foreach (KlasaKolumnyRalneNex kol in listaKolumn)
            {
                if (kol.czy_w_legendzie)
                    listaRows.Add(CreateTableDetailsRow(i));
                i++;
            }
            row.TableRow = listaRows.ToArray();
            return row;
        }
        protected Rdl.TableRowType CreateTableDetailsRow(int i)
        {
            // Each legend row adds its height to wielkosc, which CreateTable later adds to Top.
            wielkosc += Wysokosc_Wiersza;
            Rdl.TableRowType row = new Rdl.TableRowType();

            object[] items = new object[2];
            items[0] = CreateTableDetailsCells(i);
            items[1] = Wysokosc_Wiersza.ToString() + "mm";
            row.Items = items;

            return row;
        }
        protected Rdl.TableCellsType CreateTableDetailsCells(int i)
        {
            Rdl.TableCellsType cells = new Rdl.TableCellsType();
            object o = new object();
            // Each cell gets the column index paired with true for the name cell or false for the
            // description cell.
            duet d1 = new duet(i, true);
            duet d2 = new duet(i, false);
            cells.TableCell = new Rdl.TableCellType[]{
                CreateTableDetailsCell(d1),
                CreateTableDetailsCell(d2)
            };
            return cells;
        }
        protected override Rdl.TableCellType CreateTableFooterCell(object o)
        {
            Rdl.TableCellType cell = new Rdl.TableCellType();

            object[] items = new object[2];
            // The first item is the cell's column span in RDL, so this single footer cell covers
            // both columns.
            items[0] = (uint)2;
            items[1] = CreateTableFooterCellReportItems(o);
            cell.Items = items;

            return cell;
        }
        /// <summary>
        /// The footer text is empty and only the top border is solid, which draws a closing line
        /// under the table.
        /// </summary>
        protected override Rdl.TextboxType CreateTableFooterCellTextbox(object o)
        {
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            textbox.Name = "FooterTableCell_" + Numeracja_Komorek;
            string value = "";
            Styl stylCurrent = new Styl();
            stylCurrent.Obramowanie_top = "Solid";

            object[] items = new object[]{
               value,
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
