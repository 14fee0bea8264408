/*
 * Produces the persons section of the summary page: a title followed by a two-column table bound
 * to the persons dataset, with each row holding a text cell and a picture cell. The column list is
 * loaded before the table is built, because the column widths, the text expression and the image
 * source are all read from it. The text cell stacks the person fields as one expression, and the
 * last column supplies the database image beside it. Rows have a fixed height of 30, and the
 * table's total height is added to the shared Top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rdl;

namespace RalneNex.Wydruk
{
    class StronaPodsumowanieTabelaOsoby : WzorStronyRalneNex_Z_Tabela
    {
        public override object[] CreateItems()
        {
            List<object> lista_obiektow = new List<object>
            {
                CreateTextboxAddHeight(Program.lang.ReadString(StaleRaportu.SekcjaPodsumowanie, StaleRaportu.SekcjaOsoby, "!!!"), 0, Top, szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl())
            };

            // Must run before CreateTable, which indexes ListaKolumn for widths and values; with
            // an empty list the index Count - 1 is -1 and the lookup throws.
            ListaKolumn = StworzListeKolumn(StaleRaportu.SekcjaOsoby);
            lista_obiektow.Add(CreateTable());

            return lista_obiektow.ToArray();
        }

        /// <summary>
        /// This table is not wrapped in a rectangle, so it is placed at the outer Top rather than
        /// at a position inside a frame.
        /// </summary>
        public override TableType CreateTable()
        {
            // Reset so that only this table's rows, 30 each, are added to Top afterwards.
            wielkosc = 0;
            TableType retval = new TableType();

            retval.Name = "Tabela_" + Numeracja_Komorek;
            retval.Items = new object[] 
            {
                CreateTableColumns(),
                CreateTableDetails(),
                "DataSet_" + StaleRaportu.SekcjaOsoby,
                Top + "mm",
                0 + "mm",
                150 + "mm",
            };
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

            // The last column's width goes to the picture column and the rest of the element width
            // to the text; for example, an element width of 180 and a last column of 40 give
            // columns of 140 and 40.
            int szerokosc_kolumny_zdjec = ListaKolumn[ListaKolumn.Count - 1].szerokosc;
            columns.TableColumn = new TableColumnType[]
			{
                CreateTableColumn(szerokosc_max_elementu-szerokosc_kolumny_zdjec),
                CreateTableColumn(szerokosc_kolumny_zdjec)
			};
            return columns;
        }
         protected override TableRowType CreateTableDetailsRow()
        {
            // Every row is 30 high regardless of content, so n persons add 30·n to wielkosc.
            int wysokosc = 30;
            wielkosc += wysokosc;
            TableRowType row = new TableRowType();
            row.Items = new object[]
			{
				CreateTableDetailsCells(),
                wysokosc +"mm"
			};
            return row;
        }

        protected override Rdl.TableCellsType CreateTableDetailsCells()
        {
            TableCellsType cells = new TableCellsType();
            object o = new object();
            // The true and false values are cell markers. CreateTableDetailsCellReportItems turns
            // true into the text cell and false into the image cell, matching the column order
            // above.
            cells.TableCell = new TableCellType[]
			{
                CreateTableDetailsCell(true),
                CreateTableDetailsCell(false)
			};
            return cells;
        }

        protected override Rdl.ReportItemsType CreateTableDetailsCellReportItems(object o)
        {
            ReportItemsType retval = new ReportItemsType();

            // o must be a boxed bool here; any other value throws on the cast.
            if ((bool)o)
            {
                retval.Items = new object[] { CreateTableDetailsCellTextbox(o) };
            }
            else
            {
                retval.Items = new object[] { CreateTableDetailsImage() };
            }
            return retval;
        }

        protected override TextboxType CreateTableDetailsCellTextbox(object o)
        {
            TextboxType textbox = new TextboxType();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            StringBuilder sb = new StringBuilder();
            int i = 0;

            // Columns are joined in list order. The surname is attached with a single space, and
            // every other later field is prefixed with Chr(10), a line feed, so "=X", surname "=Y"
            // and "=Z" give =X+" "+Y & Chr(10) & Z.
            foreach (KlasaKolumnyRalneNex kolumna in ListaKolumn)
            {
                string nowywiersz = kolumna.value_do_bazy;
                // OSO_Podpis is skipped before i is incremented, so if it comes first, the next
                // column counts as the first and keeps its leading "=".
                if (kolumna.nazwa_pola == "OSO_Podpis") continue;
                if (i > 0)
                {
                    if (kolumna.nazwa_pola == "OSO_Nazwisko")
                    {
                        nowywiersz = nowywiersz.Replace("=", "+\" \"+");
                    }
                    else
                    {
                        nowywiersz = nowywiersz.Replace("=", " & Chr(10) & ");
                    }
                }
                sb.Append(nowywiersz);
                i++;
            }
            textbox.Items = new object[] { sb.ToString(), ZrobStyl(EnumStyliTekstu.Tabela_Osoby).ToStyl(), true };
            textbox.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, 
			ItemsChoiceType14.Style, 
			ItemsChoiceType14.CanGrow
			};
            return textbox;
        }

        protected ImageType CreateTableDetailsImage()
        {
            ImageType textbox = new ImageType();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;

            // The last column's expression becomes the image value; the image is read from the
            // database as PNG and scaled with FitProportional.
            string textbox_value = ListaKolumn[ListaKolumn.Count - 1].value_do_bazy;

            textbox.Items = new object[] 
            {
                textbox_value , 
                ZrobStyl(EnumStyliTekstu.Tabela_Osoby).ToStyl(),
                ImageTypeSizing.FitProportional,
                ImageTypeSource.Database,
                "image/png"
            };
            textbox.ItemsElementName = new ItemsChoiceType15[] 
            { 
                ItemsChoiceType15.Value, 
                ItemsChoiceType15.Style, 
                ItemsChoiceType15.Sizing, 
                ItemsChoiceType15.Source, 
                ItemsChoiceType15.MIMEType
            };
            return textbox;
        }
    }
}
