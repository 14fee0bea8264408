/*
 * Builds an RDL report definition that lists meter data in one table, and serializes it as XML
 * into a memory stream. Tworz resets the shared static flags, fills a fresh instance with the
 * meter name, file name, selection text and field lists, then calls CreateRaport. CreateRaport
 * pairs each report part with its element-name tag and adds the page sizes. CreateItems supplies
 * one full-width table with four header rows and a details row that joins every field into a
 * single text expression. The base-class counters Top and wielkosc track vertical position while
 * the table is built.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using Rdl;
using MeterDataWindow;

namespace PaMiecMiernika
    {
    class PaMiecMiernika : WzorRaportuv3
        {
        #region Dane
        /// <summary>
        /// Data-set field names. CreateFields makes one field per entry, and the details expression
        /// refers to each one as Fields!name.Value, so the list must be set before CreateRaport
        /// runs.
        /// </summary>
        List<string> m_fields;
        /// <summary>
        /// Display labels matched by index to m_fields. The details loop reads m_fields_names[i]
        /// for every i below m_fields.Count, so this list needs at least that many entries.
        /// </summary>
        List<string> m_fields_names;
        /// <summary>
        /// Header values: each is appended after a localized label in CreateHeaderTableCellTextbox
        /// (row 0 meter name, row 2 file name, row 3 selection).
        /// </summary>
        string nazwa_Miernika = "";
        string nazwa_pliku = "";
        string co_wybrano = "";
        #endregion
        #region Konstruktory
        public PaMiecMiernika()
            {
            }
        #endregion
        #region Set'y i Get'y
        /// <summary>
        /// Page geometry in millimetres, A4 landscape. The printable width is 297 - 10 - 10 =
        /// 277mm, which matches the table width and its single column.
        /// </summary>
        private static int szerokosc_strony = 297;
        private static int wysokosc_strony = 210;
        private static int margines_top = 10;
        private static int margines_left = 10;
        private static int margines_right = 10;
        private static int margines_bottom = 10;

        /// <summary>
        /// Static, so shared by every instance and overwritten by each Tworz call. Of these flags,
        /// only czy_czarno_bialy is read in this class, through KolorTla.
        /// </summary>
        private static bool demo = true;
        private static bool czy_czarno_bialy = false;
        private static bool cz_podzial_strony = false;
        #endregion

        #region Publiczne Statyczne
        /// <summary>
        /// Returns null, after logging any exception, when building or serializing fails or
        /// CreateRaport yields null. On success the stream is left positioned at its end, so a
        /// caller must reset Position before reading it.
        /// </summary>
        public static System.IO.MemoryStream Tworz(bool _czy_czarno_bialy, 
            string _nazwa_Miernika, string _nazwa_pliku, string _co_wybrano, List<string> pola, List<string> nazwy_pol)
            {
            MemoryStream rep_str = new MemoryStream();

            // Created outside the try block, so an exception thrown while constructing the
            // serializer reaches the caller instead of being logged.
            System.Xml.Serialization.XmlSerializer serializer =
                new System.Xml.Serialization.XmlSerializer(typeof(Rdl.Report));

            try
                {
                PaMiecMiernika prt = new PaMiecMiernika();

                // Static value from the base type; it is set here so every report built through
                // Tworz uses the same page-header height.
                wysokosc_naglowka_strony = 5;

                demo = false;
                czy_czarno_bialy = _czy_czarno_bialy;
                cz_podzial_strony = false;

                // Assigns the caller's list objects, not copies, so changes the caller makes
                // before serialization show up in the report.
                prt.m_fields = pola;
                prt.m_fields_names = nazwy_pol;
                prt.co_wybrano = _co_wybrano;
                prt.nazwa_Miernika = _nazwa_Miernika;
                prt.nazwa_pliku = _nazwa_pliku;


                Report my_rep = prt.CreateRaport();

                if (my_rep != null)
                    {
                    serializer.Serialize(rep_str, my_rep);
                    }
                else
                    {
                    return null;
                    }
                }
            catch (Exception e)
                {
                Logger.WriteError(e.ToString());
                return null;
                }

            return rep_str;

            }
        #endregion

        #region Chronione i Prywatne

        /// <summary>
        /// Items and ItemsElementName are parallel arrays: the enum at each index names the element
        /// for the value at the same index, so both lists must be extended together. Page height is
        /// written as 210 - 5 = 205mm.
        /// </summary>
        protected override Report CreateRaport()
            {
            // Resets the vertical cursor so the table starts at the top of the body; CreateTable
            // later advances it by the table's height.
            Top = 0;

            Report my_raport = new Report();

            List<object> il = new List<object>();
            List<ItemsChoiceType37> ict = new List<ItemsChoiceType37>();

            il.Add(CreateDataSources());
            ict.Add(ItemsChoiceType37.DataSources);

            il.Add(CreateBody(false));
            ict.Add(ItemsChoiceType37.Body);

            il.Add(CreatePageFooter());
            ict.Add(ItemsChoiceType37.PageFooter);

            il.Add(CreateDataSets());
            ict.Add(ItemsChoiceType37.DataSets);

            il.Add((szerokosc_strony - margines_left - margines_right) + "mm");
            ict.Add(ItemsChoiceType37.Width);

            il.Add(szerokosc_strony + "mm");
            ict.Add(ItemsChoiceType37.PageWidth);

            il.Add((wysokosc_strony - 5) + "mm");
            ict.Add(ItemsChoiceType37.PageHeight);

            il.Add(margines_left + "mm");
            ict.Add(ItemsChoiceType37.LeftMargin);

            il.Add(margines_right + "mm");
            ict.Add(ItemsChoiceType37.RightMargin);

            il.Add(margines_top + "mm");
            ict.Add(ItemsChoiceType37.TopMargin);

            il.Add(margines_bottom + "mm");
            ict.Add(ItemsChoiceType37.BottomMargin);

            my_raport.Items = il.ToArray();
            my_raport.ItemsElementName = ict.ToArray();

            return my_raport;
            }

        /// <summary>
        /// Footer: a line, then the page counter right-aligned at left 208mm with width 67mm
        /// (ending at 275mm), then the product name plus user text at the left edge. The counter
        /// expression renders, for example, page 3 of 10 as "3/10".
        /// </summary>
        protected override ReportItemsType CreateFooterReportItems()
            {
            Styl styl1 = new Styl();
            styl1.TextAlign = "Right";
            styl1.FontWeight = "Bold";

            Styl styl2 = new Styl();
            styl2.TextAlign = "Right";
            styl2.FontWeight = "Bold";

            ReportItemsType rpt = new ReportItemsType();
            rpt.Items = new object[]{
					CreateLine(0),
					CreateTextbox("=CStr(Globals!PageNumber)+\"/\"+CStr(Globals!TotalPages)", 208, 0, 67, 5, true, /*left, top, width, height, visible*/ styl1.ToStyl()),
                    CreateTextbox(System.Windows.Forms.Application.ProductName + " " + MeterDataWindow.OknoDanych.AboutUser, 2, 0, 92, 7, true, /*left, top, width, height, visible*/ styl2.ToStyl()),
				};

            return rpt;
            }

        /// <summary>
        /// The name must equal the DataSetName string set in CreateTable, or the table cannot bind
        /// to its fields.
        /// </summary>
        protected override DataSetType CreateDataSet()
            {
            DataSetType ds = new DataSetType();
            ds.Name = "DataSet_PaMiecMiernika";
            ds.Items = new object[]{
										 CreateQuery(),
										 CreateFields(),
									  };

            return ds;
            }

        /// <summary>
        /// Values and tags are paired by index: the data-source name "DummyDataSource" and an empty
        /// command text.
        /// </summary>
        protected override QueryType CreateQuery()
            {
            QueryType q = new QueryType();
            q.Items = new object[]{
									  "DummyDataSource",
									  "",
								  };
            q.ItemsElementName = new ItemsChoiceType2[]{
														 ItemsChoiceType2.DataSourceName,
														 ItemsChoiceType2.CommandText
													 };

            return q;
            }

        /// <summary>
        /// The one-slot array made first is replaced by the list result; an empty m_fields gives an
        /// empty Field array.
        /// </summary>
        protected override FieldsType CreateFields()
            {
            FieldsType fs = new FieldsType();
            fs.Field = new FieldType[1];
            List<FieldType> fts = new List<FieldType>();
            foreach (string field in m_fields)
                {
                fts.Add(CreateField(field));
                }
            fs.Field = fts.ToArray();
            return fs;
            }

        public override object[] CreateItems()
            {
            List<object> lista = new List<object>();
            lista.Add(CreateTable());
            return lista.ToArray();
            }

        /// <summary>
        /// wielkosc is cleared so it sums only this table's row heights; each header row adds
        /// Wysokosc_Wiersza, and Top is then moved down by the total. The Items values and
        /// ItemsChoiceType21 tags must stay in the same order.
        /// </summary>
        public override TableType CreateTable()
            {
            wielkosc = 0;

            TableType t = new TableType();
            t.Name = "Tabela";
            t.Items = new object[]{
									  CreateTableColumns(),
									  CreateTableHeader(),
									  CreateTableDetails(),
									  "DataSet_PaMiecMiernika",
                                      Top + "mm",
                                      0 + "mm",
                                      "277mm",
								  };

            t.ItemsElementName = new ItemsChoiceType21[]{
															ItemsChoiceType21.TableColumns,
															ItemsChoiceType21.Header,
															ItemsChoiceType21.Details,
															ItemsChoiceType21.DataSetName,
                                                            ItemsChoiceType21.Top,
                                                            ItemsChoiceType21.Left,
                                                            ItemsChoiceType21.Width
														};

            Top += wielkosc;
            return t;
            }

        /// <summary>
        /// Row indexes 0 to 3 match the cases in CreateHeaderTableCellTextbox, one line of header
        /// text per row.
        /// </summary>
        protected override TableRowsType CreateHeaderTableRows()
            {
            TableRowsType trs = new TableRowsType();
            trs.TableRow = new TableRowType[]{
													CreateHeaderTableRow(0),
													CreateHeaderTableRow(1),
													CreateHeaderTableRow(2),
													CreateHeaderTableRow(3),
												};
            return trs;
            }

        /// <summary>
        /// Adds one row height to wielkosc before building the row, so CreateTable's Top advance
        /// includes it.
        /// </summary>
        protected TableRowType CreateHeaderTableRow(int i)
            {
            wielkosc += Wysokosc_Wiersza;

            TableRowType tr = new TableRowType();
            tr.Items = new object[]{
									CreateHeaderTableCells(i),
									Wysokosc_Wiersza + "mm",
								  };
            return tr;
            }

        /// <summary>
        /// One cell per row, because CreateTableColumns defines a single column.
        /// </summary>
        protected TableCellsType CreateHeaderTableCells(int i)
            {
            TableCellsType tcs = new TableCellsType();
            tcs.TableCell = new TableCellType[]{
												  CreateHeaderTableCell(i),
											  };
            return tcs;
            }

        /// <summary>
        /// o must be a boxed int, or the cast throws; values outside 0 to 3 leave the text empty.
        /// Cell names use the base counter Numeracja_Komorek.
        /// </summary>
        protected override TextboxType CreateHeaderTableCellTextbox(object o)
            {
            TextboxType tt = new TextboxType();
            tt.Name = "HeaderTableCell_" + Numeracja_Komorek;
            string txt = "";

            Styl styl = new Styl();
            styl.BackgroundColor = KolorTla("WhiteSmoke");
            styl.FontWeight = "Bold";
            styl.Obramowanie_top = "Solid";
            styl.Obramowanie_bottom = "Solid";
            styl.Obramowanie_left = "Solid";
            styl.Obramowanie_right = "Solid";
            styl.FontSize = 10;

            switch ((int)o)
                {
                case 0: txt = MeterDataWindow.OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Nazwa_Miernika", "_") + nazwa_Miernika; break;
                case 1: txt = MeterDataWindow.OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Data_Generowania", "_") + DateTime.Today.ToShortDateString(); break;
                case 2: txt = MeterDataWindow.OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Nazwa_Pliku", "_") + nazwa_pliku; break;
                // The selection row drops bold and the background color, so it prints plain while
                // keeping the borders.
                case 3:
                    txt = MeterDataWindow.OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Co_Wybrano", "_") + co_wybrano;
                    styl.FontWeight = null;
                    styl.BackgroundColor = null;
                    break;
                }

            tt.Items = new object[]{
										txt,
										styl.ToStyl(),
                                        true,
									};

            tt.ItemsElementName = new ItemsChoiceType14[]{
														ItemsChoiceType14.Value,
														ItemsChoiceType14.Style,
                                                        ItemsChoiceType14.CanGrow
													};

            return tt;
            }

        /// <summary>
        /// Builds a one-row table footer; its row adds Wysokosc_Wiersza to wielkosc in the same way
        /// the header rows do.
        /// </summary>
        protected virtual FooterType CreateTableFooter()
            {
            FooterType f = new FooterType();
            f.Items = new object[]{
										CreateTableFooterRows(),
									 };
            return f;
            }

        protected virtual TableRowsType CreateTableFooterRows()
            {
            TableRowsType trs = new TableRowsType();
            trs.TableRow = new TableRowType[]{
                                                    CreateTableFooterRow(),
												};
            return trs;
            }

        protected virtual TableRowType CreateTableFooterRow()
            {
            wielkosc += Wysokosc_Wiersza;

            TableRowType tr = new TableRowType();
            tr.Items = new object[]{
                                    CreateTableFooterCells(),
									Wysokosc_Wiersza + "mm",
								  };
            return tr;
            }

        protected virtual TableCellsType CreateTableFooterCells()
            {
            TableCellsType tcs = new TableCellsType();
            tcs.TableCell = new TableCellType[]{
												  CreateTableFooterCell(null), };
            return tcs;
            }

        protected virtual TableCellType CreateTableFooterCell(object o)
            {
            TableCellType tc = new TableCellType();
            tc.Items = new object[]{
										CreateTableFooterCellReportItems(o),
									};
            return tc;
            }

        /// <summary>
        /// A nonzero span is placed before the report items in Items; a span of 0 leaves it out
        /// entirely.
        /// </summary>
        protected virtual TableCellType CreateTableFooterCell(uint span, object o)
            {
            TableCellType tc = new TableCellType();
            if (span != 0)
                {
                tc.Items = new object[]{
											span,
											CreateTableFooterCellReportItems(o),
										};
                }
            else
                {
                tc.Items = new object[]{
											CreateTableFooterCellReportItems(o),
											};
                }
            return tc;
            }

        protected virtual ReportItemsType CreateTableFooterCellReportItems(object o)
            {
            ReportItemsType rpt = new ReportItemsType();
            rpt.Items = new object[]{
										CreateTableFooterCellTextbox(o),
									};
            return rpt;
            }

        /// <summary>
        /// The placeholder text is the textbox's own name, for example "FooterTableCell_" followed
        /// by the current counter value.
        /// </summary>
        protected virtual TextboxType CreateTableFooterCellTextbox(object o)
            {
            TextboxType tt = new TextboxType();
            tt.Name = "FooterTableCell_" + Numeracja_Komorek;
            string txt = "FooterTableCell_" + Numeracja_Komorek;

            tt.Items = new object[]{
										txt,
										Styl.ZrobStyl(),
                                        true,
									};

            tt.ItemsElementName = new ItemsChoiceType14[]{
														ItemsChoiceType14.Value,
														ItemsChoiceType14.Style,
                                                        ItemsChoiceType14.CanGrow
													};

            return tt;
            }

        /// <summary>
        /// A single column as wide as the 277mm printable area.
        /// </summary>
        protected override TableColumnsType CreateTableColumns()
            {
            TableColumnsType tc = new TableColumnsType();
            tc.TableColumn = new TableColumnType[]{
									         CreateTableColumn(277)
										  };
            return tc;
            }

       

        /// <summary>
        /// Builds one expression that joins all fields. For fields A, B with labels X, Y the result
        /// is =" [X] "+CStr(Fields!A.Value)+"  "+" [Y] "+CStr(Fields!B.Value). An empty m_fields
        /// leaves just "=".
        /// </summary>
        protected override TextboxType CreateTableDetailsCellTextbox(object o)
            {
            TextboxType tt = new TextboxType();
            tt.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;

            string txt = "=";
            for (int i = 0; i < m_fields.Count; i++)
                {
                txt += "\" [" + m_fields_names[i] + "] \"+CStr(Fields!" + m_fields[i] + ".Value)";
                // The separator goes only between entries, so the expression does not end with a
                // dangling "+".
                if (i < m_fields.Count - 1)
                    {
                    txt += "+\"  \"+";
                    }
                }

            Styl styl = new Styl();
            // Stripes the rows: RowNumber mod 2 is nonzero on odd rows, giving AliceBlue, and even
            // rows are White. In black-and-white mode KolorTla turns both colors White.
            styl.BackgroundColor = "=iif(RowNumber(Nothing) mod 2, \"" + KolorTla("AliceBlue") + "\", \"White\")";
            styl.Obramowanie_top = "Solid";
            styl.Obramowanie_bottom = "Solid";
            styl.Obramowanie_left = "Solid";
            styl.Obramowanie_right = "Solid";
            tt.Items = new object[]{
										txt,
										styl.ToStyl(),
                                        true,
									};

            tt.ItemsElementName = new ItemsChoiceType14[]{
														ItemsChoiceType14.Value,
														ItemsChoiceType14.Style,
                                                        ItemsChoiceType14.CanGrow
													};

            return tt;
            }

        /// <summary>
        /// Returns the requested color name unless black-and-white output is set, in which case
        /// every background becomes "White".
        /// </summary>
        private string KolorTla(string kolor)
            {
            if (!czy_czarno_bialy)
                return kolor;
            else
                return "White";
            }
        #endregion

        }
    }
