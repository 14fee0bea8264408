/*
 * Produces a two-column legend table that pairs each table column's display name with its hint
 * text. It receives the column list built for the main table and adds one detail row for each
 * entry flagged czy_w_legendzie. Each row keeps its index into the full list so the cell textboxes
 * can read that column's options. CreateTable resets wielkosc and lets the row builders add their
 * heights to it. It then writes the current WzorRaportuv3.Top into the table and advances Top by
 * wielkosc, so later items start below the legend.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using RalneNex.Wydruk;
using Rdl;
using RalneNex;

namespace RalneNex.Wydruk
{
    class StronaSLegendaTabeli : WzorStronyRalneNex
    {
        /// <summary>
        /// Holds the caller's list object itself, and the detail rows store positions in it.
        /// </summary>
        private List<KlasaKolumnyRalneNex> listaKolumn;

        public StronaSLegendaTabeli(List<KlasaKolumnyRalneNex> _listaKolumn)
        {
            listaKolumn = _listaKolumn;
        }

        public override object[] CreateItems()
        {
            List<object> zwroc = new List<object>();
            zwroc.Add(CreateTable());

            return zwroc.ToArray();
        }

        public override TableType CreateTable()
        {
            // wielkosc is reset because the detail rows add to it while the Items below are built.
            // The Top string is read before Top is moved, so the table sits at the old position.
            wielkosc = 0;
            TableType table = new TableType();
            table.Name = "Tabela";
            // Each value pairs by position with ItemsElementName on the next line, so both arrays
            // must keep the same order.
            table.Items = new object[] { CreateTableColumns(), CreateTableHeader(), CreateTableDetails(), CreateTableFooter(), "DummyDataSet", WzorRaportuv3.Top + "mm", 0 + "mm", szerokosc_max_elementu + "mm" };
            table.ItemsElementName = new ItemsChoiceType21[] { ItemsChoiceType21.TableColumns, ItemsChoiceType21.Header, ItemsChoiceType21.Details, ItemsChoiceType21.Footer, ItemsChoiceType21.DataSetName, ItemsChoiceType21.Top, ItemsChoiceType21.Left, ItemsChoiceType21.Width };
            WzorRaportuv3.Top += wielkosc;
            return table;
        }


        protected override TableColumnsType CreateTableColumns()
        {
            TableColumnsType zwroc = new TableColumnsType();
            // The name column is 30 wide and the hint column takes the rest, e.g. 180 - 30 = 150,
            // so together they span the full element width.
            zwroc.TableColumn = new TableColumnType[] { CreateTableColumn(30), CreateTableColumn(szerokosc_max_elementu - 30) };
            return zwroc;
        }


        protected override TableCellsType CreateHeaderTableCells()
        {
            TableCellsType zwroc = new TableCellsType();
            // true builds the name caption and false the description caption. The inner border of
            // each is dropped so the two cells read as one header band.
            zwroc.TableCell = new TableCellType[] { CreateHeaderTableCell(true), CreateHeaderTableCell(false) };
            return zwroc;
        }

        protected override TextboxType CreateHeaderTableCellTextbox(object o)
        {
            TextboxType zwroc = new TextboxType();
            zwroc.Name = "HeaderTableCell_" + WzorRaportuv3.Numeracja_Komorek;
            Styl styl = ZrobStyl(EnumStyliTekstu.Legenda_Header);
            string wartosc = "";

            if (((bool)o))
            {
                wartosc = Program.lang.ReadString(StaleRaportu.SekcjaLegenda, "Nazwa", "!!!");
                styl.Obramowanie_right = "None";
            }
            else
            {
                wartosc = Program.lang.ReadString(StaleRaportu.SekcjaLegenda, "Opis", "!!!");
                styl.Obramowanie_left = "None";
            }

            zwroc.Items = new object[] { wartosc, styl.ToStyl(), true };
            zwroc.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow };
            return zwroc;
        }

        protected override TableRowsType CreateTableDetailsRows()
        {
            TableRowsType zwroc = new TableRowsType();
            List<TableRowType> wiersze = new List<TableRowType>();
            int i = 0;
            // i counts every column, not only the legend ones. With columns A, B and C where only
            // B and C are flagged, the rows get indexes 1 and 2, which match their positions in
            // listaKolumn.
            foreach (KlasaKolumnyRalneNex klasa in listaKolumn)
            {
                if (klasa.czy_w_legendzie)
                {
                    wiersze.Add(CreateTableDetailsRow(i));
                }
                i++;
            }

            zwroc.TableRow = wiersze.ToArray();
            return zwroc;
        }

        protected TableRowType CreateTableDetailsRow(int i)
        {
            // Each legend row adds one row height to the total that CreateTable later adds to
            // WzorRaportuv3.Top.
            wielkosc += Wysokosc_Wiersza;
            TableRowType zwroc = new TableRowType();
            zwroc.Items = new object[] { CreateTableDetailsCells(i), Wysokosc_Wiersza + "mm" };

            return zwroc;
        }

        protected TableCellsType CreateTableDetailsCells(int i)
        {
            TableCellsType zwroc = new TableCellsType();
            // The duet carries the list index and which cell is meant; true selects the first,
            // name column.
            duet duet_1 = new duet(i, true);
            duet duet_2 = new duet(i, false);
            zwroc.TableCell = new TableCellType[] { CreateTableDetailsCell(duet_1), CreateTableDetailsCell(duet_2) };


            return zwroc;
        }

        protected override TextboxType CreateTableDetailsCellTextbox(object o)
        {
            TextboxType zwroc = new TextboxType();
            zwroc.Name = "TableDetailsCellTextbox_" + WzorRaportuv3.Numeracja_Komorek;

            string wartosc = "";
            Styl styl = ZrobStyl(EnumStyliTekstu.Legenda_Details);
            if ((bool)((duet)o).drugi_element)
            {
                // The column's display name is read from this table's column options and passed
                // through BezFormatowania, then shown in bold.
                wartosc = Program.OpcjeKolumn.ReadSubSectionStringExactValue(Nazwa_Tabeli, "kolumny", listaKolumn[((duet)o).numer_wiersza].nazwa_pola, "name", "!!!");
                wartosc = Napisy.BezFormatowania(wartosc);
                styl.Obramowanie_right = "None";
                styl.FontWeight = "Bold";
            }
            else
            {
                // The hint text for the same field fills the wide second column.
                wartosc = Program.OpcjeKolumn.ReadSubSectionStringExactValue(Nazwa_Tabeli, "kolumny", listaKolumn[((duet)o).numer_wiersza].nazwa_pola, "hint", "!!!");
                styl.Obramowanie_left = "None";
            }

            zwroc.Items = new object[] { wartosc, styl.ToStyl(), true };
            zwroc.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow };
            return zwroc;
        }

        protected override TableCellType CreateTableFooterCell(object o)
        {
            TableCellType zwroc = new TableCellType();
            // The 2 comes before the report items, in the position RDL uses for a cell's column
            // span, so the footer cell covers both legend columns.
            zwroc.Items = new object[] { (uint)2, CreateTableFooterCellReportItems(o) };
            return zwroc;
        }

        protected override TextboxType CreateTableFooterCellTextbox(object o)
        {
            TextboxType zwroc = new TextboxType();
            zwroc.Name = "FooterTableCell_" + WzorRaportuv3.Numeracja_Komorek;
            string wartosc = "";
            Styl styl = new Styl();
            // The footer has no text; its only mark is a top border that closes the legend's
            // frame.
            styl.Obramowanie_top = "Solid";
            zwroc.Items = new object[] { wartosc, styl.ToStyl(), true };
            zwroc.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, ItemsChoiceType14.Style, ItemsChoiceType14.CanGrow };
            return zwroc;
        }

    }
}
