/*
 * Builds a report definition in Report Definition Language (RDL) as a tree of Rdl objects and
 * writes it to a stream as XML. WriteXml calls CreateReport, which puts together the data source,
 * body, data set, page header, page footer and page geometry, each from its own builder method.
 * All builders read the same instance properties: margins, page size, padding, font sizes, header
 * texts and field lists. Every property must therefore be set before WriteXml is called. The
 * body's table comes from a TableRdlGenerator, which receives the selected fields, widths, names
 * and printable width from this class.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace WydrukDanychZMiernika
{
    /// <summary>
    /// Holds the layout settings and field lists for one report. Each WriteXml call rebuilds the
    /// whole tree from the current values, so one instance can write several reports, with property
    /// changes in between.
    /// </summary>
    class RdlGenerator
    {
        private int m_szerokosc = 257;
        /// <summary>
        /// Page size and margins are plain millimetre numbers; CreateReport appends "mm" to each.
        /// The defaults give a 297 by 210 landscape page with 10 mm on every side.
        /// </summary>
        private int m_szerokosc_strony = 297;
        private int m_wysokosc_strony = 210; 
        private int m_margines_top = 10;
        private int m_margines_left = 10;
        private int m_margines_right = 10;
        private int m_margines_bottom = 10;
        private int m_wysokosc_naglowka_strony = 10;
        private int m_wysokosc_stopki_strony = 10;
        /// <summary>
        /// The meter, date and file texts become the three header lines exactly as given, label
        /// prefix included, so callers set the whole line and not just the value after the colon.
        /// </summary>
        private string m_nazwa_Miernika = "Miernik: MRP200";
        private string m_data_generowania = "Data generowania raportu: 2007-03-20";
        private string m_nazwa_pliku = @"Dane z pliku: D:\12345.val";
        private string m_Miejsce_pomiaru = "Miejsce pomiaru: ulica pomiarowa";
        /// <summary>
        /// Font sizes are in points and also drive the layout. Each header line starts one header
        /// font size below the previous one, and the footer band height is derived from the footer
        /// font size.
        /// </summary>
        private int m_wielkosc_czcionki_w_naglowku = 16;
        private int m_wielkosc_czcionki_w_stopce = 16;
        /// <summary>
        /// Used only in the header height formula. CreateHeaderReportItems always adds the same
        /// three textboxes, so changing this value resizes the band without adding or removing
        /// lines.
        /// </summary>
        private int m_ilosc_lini_w_naglowku = 3;
        /// <summary>
        /// Printed left-aligned in the footer, on the same band as the page counter.
        /// </summary>
        private string m_nazwa_programu_i_uzytkownika = "Telbetor Reader";
        /// <summary>
        /// Handed to the table generator as Naglowek_Tabeli.
        /// </summary>
        private string m_co_wybrano = "Wybrano: Pokaż wszystkie";
        /// <summary>
        /// Padding in points. It is shared by the header text offsets, both band heights, the
        /// footer text padding and the table generator.
        /// </summary>
        private int m_padding = 2;

        /// <summary>
        /// Forwarded unchanged to TableRdlGenerator; this class itself does not branch on it.
        /// </summary>
        private bool m_dla_podgladu_danych = false;
        public string Co_Wybrano
        {
            get { return m_co_wybrano; }
            set { m_co_wybrano = value; }
        }
        public int Padding
        {
            get { return m_padding; }
            set { m_padding = value; }
        }
        public string Nazwa_Miernika
        {
            get { return m_nazwa_Miernika; }
            set { m_nazwa_Miernika = value; }
        }
	    public string Data_Generowania
	    {
		    get { return m_data_generowania;}
		    set { m_data_generowania = value;}
	    }
	    public string Nazwa_Pliku
	    {
		    get { return m_nazwa_pliku;}
		    set { m_nazwa_pliku = value;}
	    }
        public string Miejsce_Pomiaru
        {
            get { return m_Miejsce_pomiaru; }
            set { m_Miejsce_pomiaru = value; }
        }
	    public int Wysokosc_Naglowka_Strony
	    {
		    get { return m_wysokosc_naglowka_strony;}
		    set { m_wysokosc_naglowka_strony = value;}
	    }
	    public int Wielkosc_Czcionki_W_Naglowku
	    {
		    get { return m_wielkosc_czcionki_w_naglowku;}
		    set { m_wielkosc_czcionki_w_naglowku = value;}
	    }
	    public int Ilosc_Linii_W_Naglowku
	    {
		    get { return m_ilosc_lini_w_naglowku;}
		    set { m_ilosc_lini_w_naglowku = value;}
	    }
	    public string Nazwa_Programu_i_Uzytkownika
	    {
		    get { return m_nazwa_programu_i_uzytkownika;}
		    set { m_nazwa_programu_i_uzytkownika = value;}
	    }
	    public int Wielkosc_Czcionki_W_Stopce
	    {
		    get { return m_wielkosc_czcionki_w_stopce;}
		    set { m_wielkosc_czcionki_w_stopce = value;}
	    }
        private bool m_czy_naglowek_na_kazdej_stronie = false;
        private bool m_czy_stopka_na_kazdej_stronie = false;
        public bool Czy_Naglowek_Na_Kazdej_Stronie
        {
            get { return m_czy_naglowek_na_kazdej_stronie; }
            set { m_czy_naglowek_na_kazdej_stronie = value; }
        }
        public bool Czy_Stopka_Na_Kazdej_Stronie
        {
            get { return m_czy_stopka_na_kazdej_stronie; }
            set { m_czy_stopka_na_kazdej_stronie = value; }
        }
        public int Margines_Top
        {
            get { return m_margines_top; }
            set { m_margines_top = value; }
        }
        public int Margines_Left
        {
            get { return m_margines_left; }
            set { m_margines_left = value; }
        }

        public int Margines_Right
        {
            get { return m_margines_right; }
            set { m_margines_right = value; }
        }

        public int Margines_Bottom
        {
            get { return m_margines_bottom; }
            set { m_margines_bottom = value; }
        }

        public int Szerokosc
        {
            get { return m_szerokosc; }
            set { m_szerokosc = value; }
        }

        public int Wysokosc_Strony
        {
            get { return m_wysokosc_strony; }
            set { m_wysokosc_strony = value; }
        }

        public int Szerokosc_Strony
        {
            get { return m_szerokosc_strony; }
            set { m_szerokosc_strony = value; }
        }

        // All report fields - list of strings
        private List<string> m_allFields = null;
        /// <summary>
        /// Must be non-null before WriteXml, because CreateFields reads its Count directly. Each
        /// string becomes one data set field.
        /// </summary>
        public List<string> AllFields
        {
            get { return m_allFields; }
            set { m_allFields = value; }
        }

        // Temperatura itp
        private List<string> m_selectedFields = null;
        /// <summary>
        /// This list and the two below are assigned to TableRdlGenerator as Fields, Fields_Names
        /// and Fieldswidth. The list objects are passed as they are, with no copy or length check
        /// here.
        /// </summary>
        public List<string> SelectedFields
        {
            get { return m_selectedFields; }
            set { m_selectedFields = value; }
        }

        // Temperatura, Wilgotnosc itp
        private List<string> m_selectedFieldsNames = null;
        public List<string> SelectedFieldsNames
        {
            get { return m_selectedFieldsNames; }
            set { m_selectedFieldsNames = value; }
        }

        // Szerokosc tabel dla temperatura, Wilgotnosc itp
        private List<int> m_selectedFieldsWidth = null;
        public List<int> SelectedFieldsWidth
        {
            get { return m_selectedFieldsWidth; }
            set { m_selectedFieldsWidth = value; }
        }

        public bool Dla_Podgladu_Danych
        {
            get { return m_dla_podgladu_danych; }
            set { m_dla_podgladu_danych = value; }
        }

        // Create the root element
        private Rdl.Report CreateReport()
        {
            // Items and ItemsElementName are parallel arrays paired by index: the value at
            // position i is written under the element name at position i. Adding, removing or
            // reordering an entry in one array needs the same change in the other, or values end
            // up under the wrong element.
            Rdl.Report report = new Rdl.Report();
            // Width is the printable width, page width minus both side margins. With the defaults
            // that is 297 - 10 - 10 = 277mm, while PageWidth stays 297mm.
            report.Items = new object[] { 
                this.CreateDataSources(), 
                this.CreateBody(), 
                this.CreateDataSets(), 
                this.CreatePageHeader(), 
                this.CreatePageFooter(), 
                (Szerokosc_Strony - Margines_Left - Margines_Right) + "mm",
                Szerokosc_Strony + "mm",
                Wysokosc_Strony + "mm",
                Margines_Left + "mm",
                Margines_Right + "mm",
                Margines_Top + "mm",
                Margines_Bottom + "mm"
            };

            report.ItemsElementName = new Rdl.ItemsChoiceType37[] { 
                Rdl.ItemsChoiceType37.DataSources,
                Rdl.ItemsChoiceType37.Body,
                Rdl.ItemsChoiceType37.DataSets,
                Rdl.ItemsChoiceType37.PageHeader,
                Rdl.ItemsChoiceType37.PageFooter,
                Rdl.ItemsChoiceType37.Width,
                Rdl.ItemsChoiceType37.PageWidth,
                Rdl.ItemsChoiceType37.PageHeight,
                Rdl.ItemsChoiceType37.LeftMargin,
                Rdl.ItemsChoiceType37.RightMargin,
                Rdl.ItemsChoiceType37.TopMargin,
                Rdl.ItemsChoiceType37.BottomMargin
            };
            return report;
        }
        /// <summary>
        /// Builds the page header band holding the three header lines. The two true values map to
        /// PrintOnFirstPage and PrintOnLastPage, so the band also shows on those pages.
        /// </summary>
        private Rdl.PageHeaderFooterType CreatePageHeader()
        {
            Rdl.PageHeaderFooterType pageHeader = new Rdl.PageHeaderFooterType();

            // Height leaves Padding above and below a block of Ilosc_Linii_W_Naglowku lines. With
            // defaults that is 2*2 + 3*16 = 52pt; the third line starts at 34pt and ends at 50pt,
            // leaving 2pt below it.
            pageHeader.Items = new object[] { 
                this.CreateHeaderReportItems(), 
                (2 * Padding + Ilosc_Linii_W_Naglowku * Wielkosc_Czcionki_W_Naglowku) + "pt", 
                true, 
                true,
                CreateReportHeaderStyle()
            };
            
            // Same five element names, in the same order, as the footer band in CreatePageFooter.
            pageHeader.ItemsElementName = new Rdl.ItemsChoiceType34[] {
                Rdl.ItemsChoiceType34.ReportItems,
                Rdl.ItemsChoiceType34.Height,
                Rdl.ItemsChoiceType34.PrintOnFirstPage,
                Rdl.ItemsChoiceType34.PrintOnLastPage,
                Rdl.ItemsChoiceType34.Style
           };
            
            return pageHeader;
        }
        /// <summary>
        /// Only the meter, date and file textboxes are placed here. Their vertical positions are
        /// fixed inside each builder, not by their order in this array.
        /// </summary>
        private Rdl.ReportItemsType CreateHeaderReportItems()
        {
            Rdl.ReportItemsType headerreportitems = new Rdl.ReportItemsType();

            headerreportitems.Items = new object[] {
	            // Pierwsza linia
                this.CreateHeaderReportTextbox_Nazwa_Miernika(),
                this.CreateHeaderReportTextbox_Data_Generowania(),
                this.CreateHeaderReportTextbox_Nazwa_Pliku()
            };
            return headerreportitems;
        }
        /// <summary>
        /// First header line, placed Padding points from the top and left of the header band.
        /// CanGrow lets the box extend when the text needs more room.
        /// </summary>
        private Rdl.TextboxType CreateHeaderReportTextbox_Nazwa_Miernika()
        {
            Rdl.TextboxType entryTextBox = new Rdl.TextboxType();
            entryTextBox.Name = "Nazwa_Miernika";
            entryTextBox.Items = new object[] { 
                Nazwa_Miernika,
                true,
                Padding + "pt",
                Padding + "pt",
                CreateReportHeaderTextBoxStyle()
            };
            entryTextBox.ItemsElementName = new Rdl.ItemsChoiceType14[] {
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.CanGrow,
                Rdl.ItemsChoiceType14.Top,
                Rdl.ItemsChoiceType14.Left,
                Rdl.ItemsChoiceType14.Style            
            };

            return entryTextBox;
        }

        /// <summary>
        /// Second line sits one header font size below the first line's top. With defaults its Top
        /// is 2 + 16 = 18pt, and its Left matches the first line.
        /// </summary>
        private Rdl.TextboxType CreateHeaderReportTextbox_Data_Generowania()
        {
            Rdl.TextboxType entryTextBox = new Rdl.TextboxType();
            entryTextBox.Name = "Data_Generowania";
            entryTextBox.Items = new object[] { 
                Data_Generowania,
                true,
                (Padding + Wielkosc_Czcionki_W_Naglowku) + "pt",
                Padding + "pt",
                CreateReportHeaderTextBoxStyle()
            };
            entryTextBox.ItemsElementName = new Rdl.ItemsChoiceType14[] {
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.CanGrow,
                Rdl.ItemsChoiceType14.Top,
                Rdl.ItemsChoiceType14.Left,
                Rdl.ItemsChoiceType14.Style
            };

            return entryTextBox;
        }

        /// <summary>
        /// Third line sits two font sizes below the first line's top: 2 + 2*16 = 34pt with
        /// defaults. It is the last line the header height reserves room for when
        /// Ilosc_Linii_W_Naglowku is 3.
        /// </summary>
        private Rdl.TextboxType CreateHeaderReportTextbox_Nazwa_Pliku()
        {
            Rdl.TextboxType entryTextBox = new Rdl.TextboxType();
            entryTextBox.Name = "Nazwa_Pliku";
            entryTextBox.Items = new object[] { 
                Nazwa_Pliku,
                true,
                (Padding + 2 * Wielkosc_Czcionki_W_Naglowku) + "pt",
                Padding + "pt",
                CreateReportHeaderTextBoxStyle()
            };
            entryTextBox.ItemsElementName = new Rdl.ItemsChoiceType14[] {
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.CanGrow,
                Rdl.ItemsChoiceType14.Top,
                Rdl.ItemsChoiceType14.Left,
                Rdl.ItemsChoiceType14.Style
            };

            return entryTextBox;
        }

        private Rdl.TextboxType CreateHeaderReportTextbox_Miejsce_Pomiaru()
        {
            Rdl.TextboxType entryTextBox = new Rdl.TextboxType();
            entryTextBox.Name = "Miejsce_Pomiaru";
            entryTextBox.Items = new object[] { 
                Miejsce_Pomiaru,
                true,
                (Padding + 3 * Wielkosc_Czcionki_W_Naglowku) + "pt",
                Padding + "pt",
                CreateReportHeaderTextBoxStyle()
            };
            entryTextBox.ItemsElementName = new Rdl.ItemsChoiceType14[] {
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.CanGrow,
                Rdl.ItemsChoiceType14.Top,
                Rdl.ItemsChoiceType14.Left,
                Rdl.ItemsChoiceType14.Style
            };

            return entryTextBox;
        }

        /// <summary>
        /// Style of the whole header band: bold text at the header font size, a WhiteSmoke
        /// background, a solid black border from Obramowanie and KolorObramowania, and text
        /// vertically centred and left-aligned.
        /// </summary>
        private Rdl.StyleType CreateReportHeaderStyle()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[] {
                "Bold",
                Wielkosc_Czcionki_W_Naglowku + "pt",
                "WhiteSmoke",
                this.Obramowanie(),
                this.KolorObramowania(),
                "Middle",
                "Left"
            };
            style.ItemsElementName = new Rdl.ItemsChoiceType5[] {
                                                                                   Rdl.ItemsChoiceType5.FontWeight,
                                                                                   Rdl.ItemsChoiceType5.FontSize,
                                                                                   Rdl.ItemsChoiceType5.BackgroundColor,
                                                                                   Rdl.ItemsChoiceType5.BorderStyle,
                                                                                   Rdl.ItemsChoiceType5.BorderColor,
                                                                                   Rdl.ItemsChoiceType5.VerticalAlign,
                                                                                   Rdl.ItemsChoiceType5.TextAlign
                                                                               };
            return style;
        }

        /// <summary>
        /// Header textboxes set only a bold weight. The font size appears only on the band style
        /// built by CreateReportHeaderStyle.
        /// </summary>
        private Rdl.StyleType CreateReportHeaderTextBoxStyle()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[] {
                "Bold"
            };
            style.ItemsElementName = new Rdl.ItemsChoiceType5[] {
                Rdl.ItemsChoiceType5.FontWeight
            };
            return style;
        }

        /// <summary>
        /// Footer band is one footer-font line high plus Padding above and below: 2*2 + 16 = 20pt
        /// with defaults. It is printed on the first and last pages as well.
        /// </summary>
        private Rdl.PageHeaderFooterType CreatePageFooter()
        {
            Rdl.PageHeaderFooterType pageFooter = new Rdl.PageHeaderFooterType();
            pageFooter.Items = new object[] { 
                this.CreateFooterReportItems(),
                (2 * Padding + Wielkosc_Czcionki_W_Stopce) + "pt",
                true,
                true,
                CreateFooterReportStyle()
            };
            pageFooter.ItemsElementName = new Rdl.ItemsChoiceType34[] {
                Rdl.ItemsChoiceType34.ReportItems,
                Rdl.ItemsChoiceType34.Height,
                Rdl.ItemsChoiceType34.PrintOnFirstPage,
                Rdl.ItemsChoiceType34.PrintOnLastPage,
                Rdl.ItemsChoiceType34.Style
           };
            return pageFooter;
        }

        /// <summary>
        /// "700" is the numeric form of a bold weight. The band uses a fixed 10pt size, independent
        /// of Wielkosc_Czcionki_W_Stopce, which here only affects the band height.
        /// </summary>
        private Rdl.StyleType CreateFooterReportStyle()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[] {
                "700",
                "10pt",
                "WhiteSmoke",
                this.Obramowanie(),
                this.KolorObramowania()
            };
            style.ItemsElementName = new Rdl.ItemsChoiceType5[] {
                                                                                   Rdl.ItemsChoiceType5.FontWeight,
                                                                                   Rdl.ItemsChoiceType5.FontSize,
                                                                                   Rdl.ItemsChoiceType5.BackgroundColor,
                                                                                   Rdl.ItemsChoiceType5.BorderStyle,
                                                                                   Rdl.ItemsChoiceType5.BorderColor
                                                                               };
            return style;
        }
        /// <summary>
        /// Neither footer textbox sets Top, Left or Width. Their horizontal placement comes from
        /// the alignment in their styles: the page counter is right-aligned and the program text
        /// left-aligned.
        /// </summary>
        private Rdl.ReportItemsType CreateFooterReportItems()
        {
            Rdl.ReportItemsType footerreportitems = new Rdl.ReportItemsType();

            footerreportitems.Items = new object[] {
                this.CreateFooterReportTextbox(),
                CreateFooterReportTextbox1()
            };
            return footerreportitems;
        }

        /// <summary>
        /// Reads the backing field directly. It holds the same value as the
        /// Nazwa_Programu_i_Uzytkownika property.
        /// </summary>
        private Rdl.TextboxType CreateFooterReportTextbox1()
        {
            Rdl.TextboxType entryTextBox = new Rdl.TextboxType();
            entryTextBox.Name = "PageFooter_";
            entryTextBox.Items = new object[] { 
                m_nazwa_programu_i_uzytkownika,
                CreateFooterReportTextboxStyle1(),
                true
            };
            entryTextBox.ItemsElementName = new Rdl.ItemsChoiceType14[] {
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.Style,
                Rdl.ItemsChoiceType14.CanGrow
            };

            return entryTextBox;
        }

        /// <summary>
        /// The value is an expression the report evaluates on each page. Str turns PageNumber and
        /// TotalPages into text, joined with " / ", so the third of seven pages shows 3 / 7.
        /// </summary>
        private Rdl.TextboxType CreateFooterReportTextbox()
        {
            Rdl.TextboxType entryTextBox = new Rdl.TextboxType();
            entryTextBox.Name = "PageFooter1_";
            entryTextBox.Items = new object[] { 
                "=Str(Globals!PageNumber)+\" / \"+Str(Globals!TotalPages)",
                CreateFooterReportTextboxStyle(),
                true
            };
            entryTextBox.ItemsElementName = new Rdl.ItemsChoiceType14[] {
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.Style,
                Rdl.ItemsChoiceType14.CanGrow
            };

            return entryTextBox;
        }

        /// <summary>
        /// Right alignment plus a right padding of Padding points keeps the counter text off the
        /// band's right border.
        /// </summary>
        private Rdl.StyleType CreateFooterReportTextboxStyle()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[] {
                "700",
                "8pt",
                "Middle",
                "Right",
                Padding + "pt"
            };
            style.ItemsElementName = new Rdl.ItemsChoiceType5[] {
                Rdl.ItemsChoiceType5.FontWeight,
                Rdl.ItemsChoiceType5.FontSize,
                Rdl.ItemsChoiceType5.VerticalAlign,
                Rdl.ItemsChoiceType5.TextAlign,
                Rdl.ItemsChoiceType5.PaddingRight
            };
            return style;
        }

        /// <summary>
        /// Mirrors the counter style, but left-aligned with left padding, for the program and user
        /// text.
        /// </summary>
        private Rdl.StyleType CreateFooterReportTextboxStyle1()
        {
            Rdl.StyleType style = new Rdl.StyleType();
            style.Items = new object[] {
                "700",
                "8pt",
                "Middle",
                "Left",
                Padding + "pt"
            };
            style.ItemsElementName = new Rdl.ItemsChoiceType5[] {
                Rdl.ItemsChoiceType5.FontWeight,
                Rdl.ItemsChoiceType5.FontSize,
                Rdl.ItemsChoiceType5.VerticalAlign,
                Rdl.ItemsChoiceType5.TextAlign,
                Rdl.ItemsChoiceType5.PaddingLeft
            };
            return style;
        }

        // Define the data sources to be used for the report.
        private Rdl.DataSourcesType CreateDataSources()
        {
            Rdl.DataSourcesType datasources = new Rdl.DataSourcesType();
            datasources.DataSource = new Rdl.DataSourceType[] { this.CreateDataSource() };
            return datasources;
        }

        // Define the individual data source that is named in CreateDataSources.
        private Rdl.DataSourceType CreateDataSource()
        {
            Rdl.DataSourceType datasource = new Rdl.DataSourceType();
            // Must match the DataSourceName set in CreateQuery, which refers to this source by the
            // same literal string.
            datasource.Name = "DummyDataSource";
            datasource.Items = new object[] { this.CreateConnectionProperties()};
            return datasource;
        }

        // Informs how we connect to the data source.
        private Rdl.ConnectionPropertiesType CreateConnectionProperties()
        {
            Rdl.ConnectionPropertiesType connectionproperties = new Rdl.ConnectionPropertiesType();
            // Paired by position with the names below: an empty ConnectString, then DataProvider
            // "SQL".
            connectionproperties.Items = new object[] { "", "SQL" };

            connectionproperties.ItemsElementName = new Rdl.ItemsChoiceType[] {
                                                                                   Rdl.ItemsChoiceType.ConnectString,
                                                                                   Rdl.ItemsChoiceType.DataProvider
                                                                               };
            return connectionproperties;
        }

        // The report body holds report items and its height.
        // Only table
        private Rdl.BodyType CreateBody()
        {
            Rdl.BodyType body = new Rdl.BodyType();
            // The body holds only the table item, and its declared height is fixed at one inch.
            body.Items = new object[] { this.CreateReportItems(), "1in" };
            body.ItemsElementName = new Rdl.ItemsChoiceType30[] {
                                                                     Rdl.ItemsChoiceType30.ReportItems,
                                                                     Rdl.ItemsChoiceType30.Height
                                                                 };
            return body;
        }

        // The report items to be displayed inside of the body.
        private Rdl.ReportItemsType CreateReportItems()
        {
            Rdl.ReportItemsType reportitems = new Rdl.ReportItemsType();

            // Create a table report item - main item
            TableRdlGenerator tg = new TableRdlGenerator();
            // Settings go onto a new TableRdlGenerator on every call, so the table always reflects
            // the current property values.
            tg.Padding = Padding;
            tg.Fields = this.SelectedFields;
            tg.Fieldswidth = this.SelectedFieldsWidth;
            tg.Fields_Names = this.SelectedFieldsNames;
            tg.Dla_Podgladu_Danych = Dla_Podgladu_Danych;
            tg.Naglowek_Tabeli = this.Co_Wybrano;
            // Same printable width as the report Width, 277 with the default page and margins, but
            // passed as a bare number with no unit.
            tg.Fieldwidth_Dla_Podgladu = this.Szerokosc_Strony - this.Margines_Left - this.Margines_Right;
            // CreateTable is called once, and its result is the only item in the body.
            reportitems.Items = new object[] { tg.CreateTable() };
            return reportitems;
        }

        // The report data - xml query and fields that will be used from that query.
        private Rdl.DataSetsType CreateDataSets()
        {
            Rdl.DataSetsType datasets = new Rdl.DataSetsType();
            datasets.DataSet = new Rdl.DataSetType[] { this.CreateDataSet() };
            return datasets;
        }

        private Rdl.DataSetType CreateDataSet()
        {
            Rdl.DataSetType dataset = new Rdl.DataSetType();
            dataset.Name = "MyData";
            // The data set pairs the query with one field declaration per entry of AllFields.
            dataset.Items = new object[] { this.CreateQuery(), this.CreateFields() };
            return dataset;
        }

        private Rdl.QueryType CreateQuery()
        {
            Rdl.QueryType query = new Rdl.QueryType();
            // CommandText is empty. The query is linked to the source only by the DataSourceName
            // string.
            query.Items = new object[] { "DummyDataSource", "" };
            query.ItemsElementName = new Rdl.ItemsChoiceType2[] {
                                                                    Rdl.ItemsChoiceType2.DataSourceName,
                                                                    Rdl.ItemsChoiceType2.CommandText
                                                                };
            return query;
        }

        private Rdl.FieldsType CreateFields()
        {
            Rdl.FieldsType fields =new Rdl.FieldsType();
            // Throws NullReferenceException if AllFields was never set, since m_allFields starts
            // as null. An empty list gives a zero-length Field array.
            fields.Field = new Rdl.FieldType[this.m_allFields.Count];

            for(int i = 0; i < this.m_allFields.Count; i++)
            {
                fields.Field[i] = this.CreateField(this.m_allFields[i]);
            }
            return fields;
        }
        private Rdl.FieldType CreateField(string fieldName)
        {
            Rdl.FieldType field = new Rdl.FieldType();
            // Name and DataField are the same string, so each field is exposed under the same name
            // it has in the data.
            field.Name = fieldName;
            field.Items = new object[] { fieldName };
            field.ItemsElementName = new Rdl.ItemsChoiceType1[] { Rdl.ItemsChoiceType1.DataField };
            return field;
        }

        /// <summary>
        /// A single Default entry applies the solid style to all borders. KolorObramowania does the
        /// same for colour, and both header and footer band styles use the pair.
        /// </summary>
        private Rdl.BorderColorStyleWidthType Obramowanie()
        {
            Rdl.BorderColorStyleWidthType borderStyle = new Rdl.BorderColorStyleWidthType();
            borderStyle.Items = new object[1];
            borderStyle.Items[0] = "Solid";
            borderStyle.ItemsElementName = new Rdl.ItemsChoiceType3[] {
                Rdl.ItemsChoiceType3.Default
            };
            return borderStyle;
        }
        private Rdl.BorderColorStyleWidthType KolorObramowania()
        {
            Rdl.BorderColorStyleWidthType borderColor = new Rdl.BorderColorStyleWidthType();
            borderColor.Items = new object[1];
            borderColor.Items[0] = "Black";
            borderColor.ItemsElementName = new Rdl.ItemsChoiceType3[] {
                Rdl.ItemsChoiceType3.Default
            };
            return borderColor;
        }

        /// <summary>
        /// Serializes a freshly built report tree to the stream. The method neither closes nor
        /// disposes the stream, so the caller keeps ownership of it and must rewind or close it
        /// afterwards.
        /// </summary>
        public void WriteXml(Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Rdl.Report));
                serializer.Serialize(stream, this.CreateReport());
        }
    }
}
