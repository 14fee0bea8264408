/*
 * Builds the table-of-contents report as an RDL document serialized to a memory stream. Tworz
 * resets the shared layout settings, stores the list of entries and builds the report.
 * CreateRaport assembles the report elements, the page header comes from NaglowekStrony, and
 * CreateItems lays out a title plus, when there are entries, a bordered two-column table of names
 * and page numbers. Each table row reads one entry by index and shows either a localized report
 * name or the entry's own name, along with its page number. On any exception the error is logged
 * and the application is told to exit.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Rdl;
using System.Drawing.Imaging;
using System.Drawing;

namespace RalneNex.Wydruk
{
    class StronaSpisTresci : WzorRaportuRalneNex
    {
        /// <summary>
        /// Entries for the contents, set by Tworz before the report is built. CreateItems,
        /// CreateTableDetailsRows and CreateTableDetailsCells all read it, so a null list makes
        /// building throw.
        /// </summary>
        List<PotrzebneDoSpisuTresci> lista_stron;

        /// <summary>
        /// Returns the serialized report, or null if the report is null or building throws.
        /// </summary>
        public static MemoryStream Tworz(XmlSerializer serializer, EnumOrientacja orientacja, bool _BlackAndWhite, List<PotrzebneDoSpisuTresci> lista)
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                StronaSpisTresci RDL = new StronaSpisTresci();
                // Top is reset before building because CreateItems adds to it from its current
                // value.
                Top = 0;
                BlackAndWhite = _BlackAndWhite;
                lista_wewnetrznych_obrazkow.Clear();

                RDL.lista_stron = lista;

                Report report = RDL.BudujRaport(orientacja);

                

                if (report != null)
                {
                    serializer.Serialize(stream, report);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception query)
            {
                Logger.WriteError(query.ToString());
                // A failure here calls Application.Exit, which asks the application to close, and
                // null is still returned to the caller.
                Application.Exit();
                return null;
            }
            return stream;
        }

        /// <summary>
        /// Page header content is taken entirely from a NaglowekStrony builder.
        /// </summary>
        protected override ReportItemsType CreateHeaderReportItems()
        {
            ReportItemsType naglowek_wew = new ReportItemsType();
            List<object> lista_obiektow = new List<object>();

            NaglowekStrony naglowek_strony = new NaglowekStrony();
            lista_obiektow.AddRange(naglowek_strony.CreateItems());


            naglowek_wew.Items = lista_obiektow.ToArray();
            return naglowek_wew;
        }

        /// <summary>
        /// Only the default dataset is registered. The contents table names DummyDataSet, but its
        /// cells hold literal strings built from lista_stron.
        /// </summary>
        protected override DataSetsType CreateDataSets()
        {
            DataSetsType dataset = new DataSetsType();
            List<DataSetType> lista_datasetow = new List<DataSetType>();
            lista_datasetow.Add(CreateDataSet());
            dataset.DataSet = lista_datasetow.ToArray();
            return dataset;
        }

        protected override Report CreateRaport()
        {
            // lista_obiektow and lista_zaznaczen are parallel: the nth element name tags the nth
            // object, so any addition must go into both lists at the same position.
            Report raport = new Report();
            List<object> lista_obiektow = new List<object>();
            List<ItemsChoiceType37> lista_zaznaczen = new List<ItemsChoiceType37>();
            //etapy
            lista_obiektow.Add(CreateDataSources());
            lista_obiektow.Add(CreateBody());
            lista_obiektow.Add(CreateDataSets());
            
            //inne ustawienia
            lista_obiektow.Add(szerokosc_max_elementu + "mm");
            lista_obiektow.Add(szerokosc_strony + "mm");
            lista_obiektow.Add(wysokosc_strony + "mm");
            lista_obiektow.Add(margines_left + "mm");
            lista_obiektow.Add(margines_right + "mm");
            lista_obiektow.Add(margines_top + "mm");
            lista_obiektow.Add(margines_bottom + "mm");

            //obiekty z podstawowych wielkości
            lista_zaznaczen.Add(ItemsChoiceType37.DataSources);
            lista_zaznaczen.Add(ItemsChoiceType37.Body);
            lista_zaznaczen.Add(ItemsChoiceType37.DataSets);

            //inne ustawienia
            lista_zaznaczen.Add(ItemsChoiceType37.Width);
            lista_zaznaczen.Add(ItemsChoiceType37.PageWidth);
            lista_zaznaczen.Add(ItemsChoiceType37.PageHeight);
            lista_zaznaczen.Add(ItemsChoiceType37.LeftMargin);
            lista_zaznaczen.Add(ItemsChoiceType37.RightMargin);
            lista_zaznaczen.Add(ItemsChoiceType37.TopMargin);
            lista_zaznaczen.Add(ItemsChoiceType37.BottomMargin);

            //nagłówek i stopka
            lista_obiektow.Add(CreatePageHeader());
            lista_obiektow.Add(CreatePageFooter());
            lista_zaznaczen.Add(ItemsChoiceType37.PageHeader);
            lista_zaznaczen.Add(ItemsChoiceType37.PageFooter);

            // Added only when non-null, so the EmbeddedImages element is left out when there are
            // no images.
            EmbeddedImagesType embeded = CreateEmbeddedImages();
            if (embeded != null)
            {
                lista_obiektow.Add(embeded);
                lista_zaznaczen.Add(ItemsChoiceType37.EmbeddedImages);
            }

            raport.Items = lista_obiektow.ToArray();
            raport.ItemsElementName = lista_zaznaczen.ToArray();
            return raport;
        }

        protected override EmbeddedImagesType CreateEmbeddedImages()
        {
            EmbeddedImagesType embededwew = new EmbeddedImagesType();
            List<EmbeddedImageType> lista_wew_zew = new List<EmbeddedImageType>();

            // The demo image comes first when Program.demo is set, followed by the images
            // collected while building.
            if (Program.demo)
            {
                lista_wew_zew.Add(CreateDemoEmbeddedImage());
            }

            lista_wew_zew.AddRange(lista_wewnetrznych_obrazkow.ToArray());
            // Returns null rather than an empty list so that CreateRaport can omit the element.
            if (lista_wew_zew.Count == 0)
                return null;
            embededwew.EmbeddedImage = lista_wew_zew.ToArray();
            return embededwew;
        }


        public override object[] CreateItems()
        {
            //na początku margines Top 10 milimetrów.
            Top += 10;

            List<object> lista_obiektow = new List<object>();

            //nagłówek
            lista_obiektow.Add(CreateTextboxAddHeight(Program.lang.ReadString(StaleRaportu.SekcjaSpisTresci, "Rap_StrSpisTresci", "!!!"), 0, Top, szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()));
            // With no entries only the title is emitted, and no table is built.
            if (lista_stron.Count > 0)
            {
                lista_obiektow.Add(CreateTable());
            }
            return lista_obiektow.ToArray();
        }

        /// <summary>
        /// Copies mf into a new metafile recorded onto stream, using the screen device context
        /// (FromHwnd with a zero handle) as reference. The recording Graphics is disposed before
        /// ReleaseHdc returns the context.
        /// </summary>
        private MemoryStream SaveMetafileToStream(Metafile mf)
        {
            MemoryStream stream = new MemoryStream();

            // get a graphics context
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                // get a device context
                IntPtr ipHdc = g.GetHdc();

                // create a new enhanced metafile from the device context
                using (Graphics gg = Graphics.FromImage(new Metafile(stream, ipHdc)))
                {
                    // draw our original the metafile to the new metafile
                    gg.DrawImage(mf, 0, 0);
                }

                // release the device context
                g.ReleaseHdc(ipHdc);


            }
            // now the 'stream' MemoryStream holds
            // the second metafile
            return stream;
        }


        public override TableType CreateTable()
        {
            // Reset so that wielkosc collects the height of this table's detail rows.
            wielkosc = 0;
            TableType retval = new TableType();
            retval.Name = "Tabela";
            // Solid border on all four sides of the table.
            Styl s = new Styl();
            s.Obramowanie_top = "Solid";
            s.Obramowanie_bottom = "Solid";
            s.Obramowanie_left = "Solid";
            s.Obramowanie_right = "Solid";
            retval.Items = new object[] {
                CreateTableColumns(),
                CreateTableHeader(),
                CreateTableDetails(),
                "DummyDataSet",
                Top + "mm",
                0 + "mm",
                szerokosc_max_elementu + "mm",
                s.ToStyl()
            };
            // Same order as Items, including the Header and Style entries that the summary tables
            // do not have.
            retval.ItemsElementName = new ItemsChoiceType21[]
                {
                    ItemsChoiceType21.TableColumns,
                    ItemsChoiceType21.Header,
                    ItemsChoiceType21.Details,
                    ItemsChoiceType21.DataSetName,
                    ItemsChoiceType21.Top,
                    ItemsChoiceType21.Left,
                    ItemsChoiceType21.Width,
                    ItemsChoiceType21.Style
                };
            // Each detail row adds Wysokosc_Wiersza to wielkosc, so 5 entries move Top down by 5
            // times that height.
            Top += wielkosc;
            return retval;
        }


        protected override TableColumnsType CreateTableColumns()
        {

            TableColumnsType columns = new TableColumnsType();
            // The page-number column is fixed at 20, and the name column takes the rest of the
            // element width.
            columns.TableColumn = new TableColumnType[]
			{
                CreateTableColumn(szerokosc_max_elementu-20),
                CreateTableColumn(20)
			};
            return columns;
        }

      protected override TableCellsType CreateHeaderTableCells()
		{
			TableCellsType cells = new TableCellsType();
			// The true marker yields the name heading and false yields the page-number heading, in
			// column order.
			cells.TableCell = new TableCellType[]
			{
                CreateHeaderTableCell(true),
				CreateHeaderTableCell(false)
			};
			return cells;
		}

		protected override TextboxType CreateHeaderTableCellTextbox(object o)
		{
			TextboxType textbox = new TextboxType();
			textbox.Name = "HeaderTableCell_" + Numeracja_Komorek;
			Styl s = ZrobStyl(EnumStyliTekstu.Spis_Tresci_Naglowek);
			 String str = "";
			if ((Boolean)o)
			{
				str = Program.lang.ReadString(StaleRaportu.SekcjaSpisTresci, "Nazwa_Strony", "!!!");
			}
			else
			{
				// Right-aligned to match the page numbers in the detail cells below.
				s.TextAlign = "Right";
				str = Program.lang.ReadString(StaleRaportu.SekcjaSpisTresci, "Nr_Strony", "!!!");
			}

			
            textbox.Items = new object[] { str,  s.ToStyl(), true };
			textbox.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, 
			ItemsChoiceType14.Style, 
			ItemsChoiceType14.CanGrow};
			return textbox;
		}

        protected override TableRowsType CreateTableDetailsRows()
        {
            TableRowsType details = new TableRowsType();
            List<TableRowType> lista_wierszy = new List<TableRowType>();
            // One row per entry; the index is passed so the cells can read that entry.
            for (int i = 0; i < lista_stron.Count; i++)
            {
                lista_wierszy.Add(CreateTableDetailsRow(i));
            }
            details.TableRow = lista_wierszy.ToArray();
            return details;
        }

        protected TableRowType CreateTableDetailsRow(Int32 i)
        {
            wielkosc += Wysokosc_Wiersza;
            TableRowType row = new TableRowType();
            row.Items = new object[]
			{
				CreateTableDetailsCells(i),
                Wysokosc_Wiersza +"mm"
			};

            return row;
        }

        protected TableCellsType CreateTableDetailsCells(Int32 i)
        {
            TableCellsType cells = new TableCellsType();
            object o = new object();
            TableCellType cell1 = new TableCellType();
            // Entries marked EMPTY show their own NazwaRaportu string; all others pass the enum
            // value, which is later turned into a localized name.
            if (lista_stron[i].NrRaportu == EnumRaportow.EMPTY)
            {
                cell1 = CreateTableDetailsCell(lista_stron[i].NazwaRaportu);
            }
            else
            {
                cell1 = CreateTableDetailsCell(lista_stron[i].NrRaportu);
            }
			
			cells.TableCell = new TableCellType[]
			{
				cell1,
                CreateTableDetailsCell(lista_stron[i].NrStorny)
			};

            return cells;
        }

        protected override TextboxType CreateTableDetailsCellTextbox(object o)
        {
            TextboxType textbox = new TextboxType();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            String str = "";
			Styl s = ZrobStyl(EnumStyliTekstu.Spis_Tresci_Details);

            // The display depends on the runtime type of o. An enum value is looked up by name in
            // the report-names section of Program.OpcjeKolumn, an Int32 is printed right-aligned,
            // and a String is shown as is. Any other type leaves the cell empty.
            if (o is EnumRaportow)
            {
				str = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, System.Enum.GetName(typeof(EnumRaportow), (EnumRaportow)o), "!!!");
            }
			if (o is Int32)
			{
				str = o.ToString();
				s.TextAlign = "Right";
			}
			if (o is String)
			{
				str = o.ToString();
			}
			textbox.Items = new object[] { str, s.ToStyl(), true };
            textbox.ItemsElementName = new ItemsChoiceType14[] { ItemsChoiceType14.Value, 
			ItemsChoiceType14.Style, 
			ItemsChoiceType14.CanGrow };
            return textbox;
        }
    }
}
