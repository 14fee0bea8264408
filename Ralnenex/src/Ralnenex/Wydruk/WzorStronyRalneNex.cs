/*
 * Builds the RDL report for one page of the protocol and supplies page builders with the text they
 * print. Tworz stores the page description, data tables and options in static fields, resets the
 * shared image lists and Top, and calls BudujRaport. CreateItems then dispatches on the page kind
 * to the matching page class, which reads those statics through the inherited helpers.
 * CreateRaport assembles the report elements, CreateDataSets and CreateFields declare fields from
 * the column configuration, and CreateEmbeddedImages collects the images the build added. The Daj…
 * helpers fetch protocol data from Program.MainForm.protokol and registration details from
 * Program.
 */
namespace RalneNex.Wydruk {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    internal class WzorStronyRalneNex : WzorRaportuRalneNex {
        /// <summary>
        /// These fields are static page state, set by Tworz before each build and read by the page
        /// classes created in ZrobStrone. One build's values remain until the next Tworz overwrites
        /// them.
        /// </summary>
        protected static DataTable tabela_mierniki;
        protected static DataTable tabela_dane_globalne;
        protected static DataStorage nosiciel_danych_title;
        public static ClassPrzekazRaport dane_raportu;
        public static ReportPrintOptions ReportOptions;
        public static bool LegendaDoTabeli;
        public static bool InformacjeDodatkowe;

        public WzorStronyRalneNex() {
        }

        public string NazwaStrony {
            get {
                return dane_raportu.nazwaStrony;
            }
        }

        /// <summary>
        /// Falls back to the page name when the page has no DataTable. The result names the second
        /// data set and selects its column configuration.
        /// </summary>
        protected string Nazwa_Tabeli {
            get {
                if (dane_raportu.tabela != null) {
                    return dane_raportu.tabela.TableName;
                }
                return dane_raportu.nazwaStrony;
            }
        }

        protected bool HasTableRow {
            get {
                if (dane_raportu.tabela != null && dane_raportu.tabela.Rows.Count > 0) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Items and ItemsElementName are parallel arrays: each element is added with its
        /// ItemsChoiceType37 tag at the same index, and XmlSerializer uses the tag to name the
        /// element. Adding one without the other misaligns every later element. Sizes and margins
        /// are written as millimetre strings; for example, 210 becomes "210mm".
        /// </summary>
        protected override Rdl.Report CreateRaport() {
            Rdl.Report raport = new Rdl.Report();
            List<object> elementy = new List<object>();
            List<Rdl.ItemsChoiceType37> nazwy_elementow = new List<Rdl.ItemsChoiceType37>();
            elementy.Add(CreateDataSources());
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.DataSources);
            elementy.Add(CreateBody());
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.Body);
            elementy.Add(CreateDataSets());
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.DataSets);
            elementy.Add(szerokosc_max_elementu + "mm");
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.Width);
            elementy.Add(szerokosc_strony + "mm");
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.PageWidth);
            elementy.Add(wysokosc_strony + "mm");
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.PageHeight);
            elementy.Add(margines_left + "mm");
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.LeftMargin);
            elementy.Add(margines_right + "mm");
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.RightMargin);
            elementy.Add(margines_top + "mm");
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.TopMargin);
            elementy.Add(margines_bottom + "mm");
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.BottomMargin);
            // The page header is left out for the title page, when WithHeader is false, and when
            // no page description is set. The footer is added in every case.
            if (dane_raportu != null && dane_raportu.ktoryRaport != EnumRaportow.TITLE && WithHeader) {
                elementy.Add(CreatePageHeader());
                nazwy_elementow.Add(Rdl.ItemsChoiceType37.PageHeader);
            }
            elementy.Add(CreatePageFooter());
            nazwy_elementow.Add(Rdl.ItemsChoiceType37.PageFooter);
            // Images are collected after the body, header and footer are built, so any images
            // those builds put in the shared lists are included. The element is omitted when there
            // are none.
            Rdl.EmbeddedImagesType obrazki = CreateEmbeddedImages();
            if (obrazki != null) {
                elementy.Add(obrazki);
                nazwy_elementow.Add(Rdl.ItemsChoiceType37.EmbeddedImages);
            }
            raport.Items = elementy.ToArray();
            raport.ItemsElementName = nazwy_elementow.ToArray();
            return raport;
        }

        public static MemoryStream Tworz(XmlSerializer _serializer, EnumOrientacja orientacja, bool _BlackAndWhite, bool _LegendaDoTabeli, bool _InformacjeDodatkowe, ClassPrzekazRaport _dane_raportu, DataTable _tabela_tabela_mierniki, DataTable _tabela_dane_globalne, DataStorage _nosiciel_danych_title, bool withHeader) {
            MemoryStream strumien = new MemoryStream();
            try {
                WzorStronyRalneNex wzor = new WzorStronyRalneNex();
                dane_raportu = _dane_raportu;
                // dane_raportu is assigned first because Nazwa_Tabeli and HasTableRow read it. A
                // remarks page with no rows and no global remarks produces no report: null is
                // returned before any other state changes, and nothing is logged.
                if (wzor.Nazwa_Tabeli == "UWAGI" && !wzor.HasTableRow && wzor.DajUwagiGlobalne("") == "") {
                    return null;
                }
                // Resetting Top and clearing both image lists keeps the position and images of a
                // previous page out of this one.
                Top = 0;
                BlackAndWhite = _BlackAndWhite;
                LegendaDoTabeli = _LegendaDoTabeli;
                lista_wewnetrznych_obrazkow.Clear();
                lista_wewnetrznych_obrazkow2.Clear();
                tabela_mierniki = _tabela_tabela_mierniki;
                tabela_dane_globalne = _tabela_dane_globalne;
                nosiciel_danych_title = _nosiciel_danych_title;
                serializer = _serializer;
                InformacjeDodatkowe = _InformacjeDodatkowe;
                // Every static is set before BudujRaport, because the page classes read them
                // during the build. ReportOptions is not assigned here, so it keeps whatever the
                // overload below last set.
                WithHeader = withHeader;
                Rdl.Report raport = wzor.BudujRaport(orientacja);
                if (raport != null) {
                    _serializer.Serialize(strumien, raport);
                }
                else {
                    return null;
                }
            }
            catch (Exception exc) {
                Logger.WriteError(exc.ToString());
                System.Windows.Forms.Application.Exit();
                return null;
            }
            return strumien;
        }

        /// <summary>
        /// Sets the static ReportOptions and then runs the ten-argument build, so the options apply
        /// to this page and to any later call of the other overload.
        /// </summary>
        public static MemoryStream Tworz(XmlSerializer _serializer, EnumOrientacja orientacja, bool _BlackAndWhite, bool _LegendaDoTabeli, bool _InformacjeDodatkowe, ClassPrzekazRaport _dane_raportu, DataTable _tabela_tabela_mierniki, DataTable _tabela_dane_globalne, DataStorage _nosiciel_danych_title, bool withHeader, ReportPrintOptions reportOptions) {
            ReportOptions = reportOptions;
            return Tworz(_serializer, orientacja, _BlackAndWhite, _LegendaDoTabeli, _InformacjeDodatkowe, _dane_raportu, _tabela_tabela_mierniki, _tabela_dane_globalne, _nosiciel_danych_title, withHeader);
        }

        public override object[] CreateItems() {
            List<object> elementy = new List<object>();
            elementy.AddRange(ZrobStrone(dane_raportu.ktoryRaport));
            return elementy.ToArray();
        }

        /// <summary>
        /// Dispatches on dane_raportu.ktoryRaport. R01 to R16 and R18 share the table page, while
        /// TITLE, OGLEDZINY, PODSUMOWANIE and UWAGI each have their own class. Each page object is
        /// new but reads the statics set by Tworz. A kind not listed is logged with the page name,
        /// and the result is a one-element array holding null.
        /// </summary>
        protected object[] ZrobStrone(EnumRaportow nrraportu) {
            object[] elementy = new object[1];
            switch (dane_raportu.ktoryRaport) {
                case EnumRaportow.TITLE:
                    elementy = new StronaTITLE().CreateItems();
                    break;
                case EnumRaportow.R01:
                case EnumRaportow.R02:
                case EnumRaportow.R03:
                case EnumRaportow.R04:
                case EnumRaportow.R05:
                case EnumRaportow.R06:
                case EnumRaportow.R07:
                case EnumRaportow.R08:
                case EnumRaportow.R09:
                case EnumRaportow.R10:
                case EnumRaportow.R11:
                case EnumRaportow.R12:
                case EnumRaportow.R13:
                case EnumRaportow.R18:
                case EnumRaportow.R14:
                case EnumRaportow.R15:
                case EnumRaportow.R16:
                    elementy = new WzorStronyRalneNex_Z_Tabela().CreateItems();
                    break;
                case EnumRaportow.OGLEDZINY:
                    elementy = new Ogledziny().CreateItems();
                    break;
                case EnumRaportow.PODSUMOWANIE:
                    elementy = new StronaPodsumowanie().CreateItems();
                    break;
                case EnumRaportow.UWAGI:
                    elementy = new StronaUwagi().CreateItems();
                    break;
                default:
                    Logger.WriteError("Nie zdefiniowane budowanie raportu: " + dane_raportu.nazwaStrony);
                    break;
            }
            return elementy;
        }

        /// <summary>
        /// The first data set comes from the base class. The second is built for this page's table
        /// and is null when no columns are configured for it.
        /// </summary>
        protected override Rdl.DataSetsType CreateDataSets() {
            Rdl.DataSetsType zbiory = new Rdl.DataSetsType();
            List<Rdl.DataSetType> lista = new List<Rdl.DataSetType>();
            lista.Add(CreateDataSet());
            lista.Add(CreateDataSet(Nazwa_Tabeli));
            zbiory.DataSet = lista.ToArray();
            return zbiory;
        }

        protected virtual Rdl.DataSetType CreateDataSet(string nazwa_tabeli) {
            Rdl.DataSetType zbior = new Rdl.DataSetType();
            zbior.Name = "DataSet_" + nazwa_tabeli;
            Rdl.FieldsType pola = CreateFields(nazwa_tabeli);
            if (pola == null) {
                return null;
            }
            zbior.Items = new object[] { CreateQuery(), pola };
            return zbior;
        }

        /// <summary>
        /// Columns come from the global options for the StaleRaportu.SekcjaMierniki and SekcjaOsoby
        /// tables, and from the per-table options for any other table. A missing or empty column
        /// list gives null, which makes CreateDataSet return null. UWAGI always ends up with
        /// R00_Podgrupa, which is appended when the configuration lacks it.
        /// </summary>
        protected virtual Rdl.FieldsType CreateFields(string nazwa_tabeli) {
            Rdl.FieldsType pola = new Rdl.FieldsType();
            List<Rdl.FieldType> lista = new List<Rdl.FieldType>();
            Napisy opcje = null;
            if (nazwa_tabeli == StaleRaportu.SekcjaMierniki || nazwa_tabeli == StaleRaportu.SekcjaOsoby) {
                opcje = Program.OpcjeKolumnGlobalne;
            }
            else {
                opcje = Program.OpcjeKolumn;
            }
            List<string> kolumny = opcje.ReadSubSection(nazwa_tabeli, "kolumny");
            if (kolumny == null || kolumny.Count == 0) {
                return null;
            }
            if (nazwa_tabeli == "UWAGI" && !kolumny.Contains("R00_Podgrupa")) {
                kolumny.Add("R00_Podgrupa");
            }
            foreach (string kolumna in kolumny) {
                lista.Add(CreateField(kolumna));
            }
            pola.Field = lista.ToArray();
            return pola;
        }

        /// <summary>
        /// In demo mode the demo image comes first, followed by the images in both shared lists in
        /// order. When the list is empty, null is returned and CreateRaport leaves the element out.
        /// </summary>
        protected override Rdl.EmbeddedImagesType CreateEmbeddedImages() {
            Rdl.EmbeddedImagesType obrazki = new Rdl.EmbeddedImagesType();
            List<Rdl.EmbeddedImageType> lista = new List<Rdl.EmbeddedImageType>();
            if (Program.demo) {
                lista.Add(CreateDemoEmbeddedImage());
            }
            lista.AddRange(lista_wewnetrznych_obrazkow.ToArray());
            lista.AddRange(lista_wewnetrznych_obrazkow2.ToArray());
            if (lista.Count == 0) {
                return null;
            }
            obrazki.EmbeddedImage = lista.ToArray();
            return obrazki;
        }

        protected override Rdl.ReportItemsType CreateHeaderReportItems() {
            Rdl.ReportItemsType elementy_raportu = new Rdl.ReportItemsType();
            List<object> elementy = new List<object>();
            NaglowekStrony naglowek = new NaglowekStrony();
            elementy.AddRange(naglowek.CreateItems());
            elementy_raportu.Items = elementy.ToArray();
            return elementy_raportu;
        }

        /// <summary>
        /// Renders the header text as an embedded image named after the field. Both size arguments
        /// are (int)(szerokosc × PixelProperty × 3); for example, a width of 10 with PixelProperty
        /// 4 gives 120. The image is created with its bottom border cleared. All four borders are
        /// then set solid for the enclosing rectangle, which is Wysokosc_Naglowka high while the
        /// image is 10 high.
        /// </summary>
        protected override Rdl.RectangleType CreateHeaderTableCellReportItemsImage(Rdl.ReportItemsType reportItems, KlasaKolumnyRalneNex obj) {
            Styl styl = ZrobStyl(EnumStyliTekstu.Tabela_Header);
            lista_wewnetrznych_obrazkow2.Add(CreateEmbeddedImage(obj.nazwa_pola, obj.tekst, (int)(obj.szerokosc * PixelProperty * 3f), (int)(obj.szerokosc * 3 * PixelProperty), styl));
            styl.Obramowanie_bottom = null;
            object[] elementy = new object[] { CreateImage(obj.nazwa_pola, 0, 0, obj.szerokosc, 10, styl) };
            styl.Obramowanie_bottom = "Solid";
            styl.Obramowanie_left = "Solid";
            styl.Obramowanie_right = "Solid";
            styl.Obramowanie_top = "Solid";
            return CreateRectangle(CreateRectangleItems(elementy), 0, 0, obj.szerokosc, Wysokosc_Naglowka, styl.ToStyl(), false);
        }

        /// <summary>
        /// Returns an empty string, never null, when there is no data storage or the cell is
        /// missing. ZwrocTitleCellValue does the same for the title storage.
        /// </summary>
        public string ZwrocGlobalCellValue(string nazwa) {
            if (dane_raportu.nosiciel_danych != null) {
                string wartosc = dane_raportu.nosiciel_danych.Cell(nazwa);
                if (wartosc != null) {
                    return wartosc;
                }
            }
            return "";
        }

        public string ZwrocTitleCellValue(string nazwa) {
            if (nosiciel_danych_title != null) {
                string wartosc = nosiciel_danych_title.Cell(nazwa);
                if (wartosc != null) {
                    return wartosc;
                }
            }
            return "";
        }

        /// <summary>
        /// Outside demo mode, the name, the address, and the postcode with city are each followed
        /// by separator. Telephone, fax and e-mail are added only when non-empty, the first two
        /// behind a label read from Rap_StrTitle. With separator "\n" this gives one item per line,
        /// ending in a separator. In demo mode the result is the program name, a blank line and the
        /// registered name.
        /// </summary>
        public string DajNazweZarejestrowanego(string separator) {
            StringBuilder tekst = new StringBuilder();
            if (!Program.demo) {
                tekst.Append(Program.RegByName + separator);
                tekst.Append(Program.RegByAdr + separator);
                tekst.Append(Program.RegKodPocztowy + " " + Program.RegMiasto + separator);
                if (Program.RegTel.Length > 0) {
                    tekst.Append(Program.lang.ReadString("Rap_StrTitle", "titleTel", "!!!titleTel") + Program.RegTel + separator);
                }
                if (Program.RegFax.Length > 0) {
                    tekst.Append(Program.lang.ReadString("Rap_StrTitle", "titleFax", "!!!titleFax") + Program.RegFax + separator);
                }
                if (Program.RegMail.Length > 0) {
                    tekst.Append(Program.RegMail + separator);
                }
            }
            else {
                tekst.Append(Program.NazwaProgramu + "\n\n" + Program.RegByName);
            }
            return tekst.ToString();
        }

        public string DajWlasciciel(string separator) {
            return Program.MainForm.protokol.DajWlasciciela();
        }

        public string DajMiejscePomiaru(string separator) {
            return Program.MainForm.protokol.DajNazweObiektu();
        }

        public string DajUwagiGlobalne(string separator) {
            return Program.MainForm.protokol.DajUwagiGlobalne();
        }

        /// <summary>
        /// Joins the protocol's persons as first name, two spaces and surname, separated by ", ".
        /// Two rows give "A  B, C  D", and no rows give an empty string.
        /// </summary>
        public string DajWykonawcow(string separator) {
            string wykonawcy = "";
            foreach (DataRow wiersz in Program.MainForm.protokol.DajOsoby().Rows) {
                if (wykonawcy.Length > 0) {
                    wykonawcy += ", ";
                }
                wykonawcy += wiersz["OSO_Imie"].ToString();
                wykonawcy += "  ";
                wykonawcy += wiersz["OSO_Nazwisko"].ToString();
            }
            return wykonawcy;
        }

        public string DajNrProtokolu() {
            return Program.MainForm.protokol.DajNumerProtokolu();
        }

        public string DajTytulProtokolu() {
            return Program.MainForm.protokol.DajTytulProtokolu();
        }

        public List<string> DajStatystyke() {
            return Program.MainForm.protokol.GenerujStatystyki();
        }

        public string DajDateBadania() {
            return Program.MainForm.protokol.DajDateWykonaniaPomiarow();
        }

        public string DajDateProtokolu() {
            return Program.MainForm.protokol.DajDateWykonaniaProtokolu();
        }

        public string DajPogode() {
            return Program.MainForm.protokol.DajPogode();
        }

        public string DajPrzyczynePomiarow() {
            return Program.MainForm.protokol.DajPrzyczynePomiarow();
        }

        public string DajWarunkiPomiarow() {
            return "TEKST STAŁY WARUNKI POMIARÓW";
        }

        public string DajOrzeczenie() {
            return Program.MainForm.protokol.DajOrzeczenie();
        }

        /// <summary>
        /// Splits on '\n' only, so a '\r' before it stays at the end of the line. An empty string
        /// still yields one empty line, so the RTF file under the working directory is read only
        /// when DajNormyZRaportu returns null.
        /// </summary>
        public string[] DajTextAktyPrawneLinieBezFormatowania() {
            string normy = Program.MainForm.protokol.DajNormyZRaportu();
            string[] linie = null;
            if (normy != null) {
                linie = normy.Split(new char[] { '\n' });
            }
            if (linie == null || linie.Length == 0) {
                rtfConverter.LoadFile(Program.KatalogRoboczy + "\\Data\\IEC_d.rtf");
                return rtfConverter._Rtf.Lines;
            }
            return linie;
        }

        /// <summary>
        /// Splits on CRLF or LF and drops empty entries, so blank lines vanish and a missing cell
        /// gives an empty array.
        /// </summary>
        public string[] DajTextInformacjeDodatkowe() {
            return ZwrocGlobalCellValue("InformacjeDodatkowe").Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Starts with the global TypSieci cell value and appends text chosen by the current page's
        /// report kind.
        /// </summary>
        public string DajWarunkiOgolne(string numer_raportu) {
            StringBuilder tekst = new StringBuilder();
            tekst.Append(ZwrocGlobalCellValue("TypSieci"));
            EnumRaportow raport = dane_raportu.ktoryRaport;
            if (raport == EnumRaportow.R01) {
                tekst.Append("WPISANE NA STALE Ul=50V, Un=230V, ko=1, ta=400ms");
            }
            else {
                tekst.Append("DOPISZ CASE DLA TEGO RAPORTU W DajWarunkiOgolne");
            }
            return tekst.ToString();
        }
    }
}
