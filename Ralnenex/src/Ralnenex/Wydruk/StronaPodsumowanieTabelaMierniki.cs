/*
 * Produces the meters section of the summary page: a framed rectangle holding a title and a
 * one-column table bound to the meters dataset. Each detail row joins all configured meter columns
 * into a single expression, so one cell carries every field of a record. TopClass tracks the
 * vertical position inside the rectangle: the title textbox advances it, and the table is placed
 * at the resulting value. The shared Top is moved by the table's accumulated row height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rdl;

namespace RalneNex.Wydruk
{
    class StronaPodsumowanieTabelaMierniki : WzorStronyRalneNex_Z_Tabela
    {
        /// <summary>
        /// Starts at 1, so the title sits 1 unit below the rectangle's top edge.
        /// </summary>
        int TopClass = 1;

        public override object[] CreateItems()
        {
            List<object> lista_obiektow = new List<object>();
            ListaKolumn = StworzListeKolumn(StaleRaportu.SekcjaMierniki + "_wydruk_raport");
            // Captured before CreateTable runs, because CreateTable adds the table height to Top
            // and the rectangle must start where the section began.
            var top_prostokata = Top;
            // Array elements are evaluated left to right. The title is created first and moves
            // TopClass from 1 to 4 (height 3) before CreateTable reads TopClass as the table's
            // top.
            Object[] lista_boksow = new object[]{
                CreateTextbox(Program.lang.ReadString(StaleRaportu.SekcjaPodsumowanie, StaleRaportu.SekcjaMierniki, "!!!"), 0, TopClass, szerokosc_max_elementu, 3, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()),
                CreateTable()
            };

            // The rectangle has a nominal height of 15.
            lista_obiektow.Add(CreateRectangle(CreateRectangleItems(lista_boksow), 0, top_prostokata, szerokosc_max_elementu, 15, ZrobStyl(EnumStyliTekstu.Normal).ToStyl(), false, true));

            return lista_obiektow.ToArray();
        }

       /// <summary>
       /// Every textbox made through this overload adds its height to TopClass, which is how the
       /// table ends up under the title.
       /// </summary>
       protected override TextboxType CreateTextbox(string Value, int left, int top, int width, int height, bool cangrow, StyleType styl)
        {
            TopClass +=height;
            return CreateTextbox("TextBox_" + Numeracja_Komorek, Value, left, top, width, height, cangrow, styl);
        }

        public override TableType CreateTable()
        {
            // Reset so that wielkosc counts only this table's rows. CreateTableDetailsRow adds to
            // it while CreateTableDetails runs inside the initializer, and the total is added to
            // Top afterwards.
            wielkosc = 0;
            TableType retval = new TableType();
            retval.Name = "Tabela_" + Numeracja_Komorek;
            retval.Items = new object[] 
            {
                CreateTableColumns(),
                CreateTableDetails(),
                "DataSet_" + StaleRaportu.SekcjaMierniki,
                TopClass + "mm",
                0 + "mm",
                150 + "mm",
            };
            // Element names must follow the same order as Items, since each name tags the item at
            // the same index.
            retval.ItemsElementName = new ItemsChoiceType21[]
            {
                ItemsChoiceType21.TableColumns,
                ItemsChoiceType21.Details,
                ItemsChoiceType21.DataSetName,
                ItemsChoiceType21.Top,
                ItemsChoiceType21.Left,
                ItemsChoiceType21.Width,
            };
            Top += wielkosc;
            return retval;
        }

        protected override TableColumnsType CreateTableColumns()
        {
            TableColumnsType columns = new TableColumnsType();

            // A single column spans the full element width to hold the joined text.
            columns.TableColumn = new TableColumnType[]
			{
                CreateTableColumn(szerokosc_max_elementu)
			};
            return columns;
        }
        protected override TableRowType CreateTableDetailsRow()
        {
            // Each detail row adds Wysokosc_Wiersza to the table height that is later added to
            // Top.
            wielkosc += Wysokosc_Wiersza;
            TableRowType row = new TableRowType();
            row.Items = new object[]
			{
				CreateTableDetailsCells(),
                Wysokosc_Wiersza +"mm"
			};
            return row;
        }

        protected override TableCellsType CreateTableDetailsCells()
        {
            TableCellsType cells = new TableCellsType();
            object o = new object();

            cells.TableCell = new TableCellType[]
			{
				CreateTableDetailsCell(o)
			};
            return cells;
        }

        protected override TextboxType CreateTableDetailsCellTextbox(object o)
        {
            TextboxType textbox = new TextboxType();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            StringBuilder sb = new StringBuilder();
            int i = 0;

            // The first column's expression is kept as is. In later ones every "=" becomes +"  "+,
            // so expressions "=X" and "=Y" join into =X+"  "+Y, two fields separated by two
            // spaces.
            foreach (KlasaKolumnyRalneNex kolumna in ListaKolumn)
            {
                string nowywiersz = kolumna.value_do_bazy;
                if (i > 0)
                {
                    nowywiersz = nowywiersz.Replace("=", "+\"  \"+");
                }
                sb.Append(nowywiersz);
                i++;
            }
            textbox.Items = new object[] { sb.ToString(), ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl(), true };
            textbox.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, 
			ItemsChoiceType14.Style, 
			ItemsChoiceType14.CanGrow
			};
            return textbox;
        }
    }
}
