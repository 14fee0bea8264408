/*
 * Builds a report definition in the Rdl object model and serializes it to XML in a MemoryStream
 * through Tworz. Tworz stores the colour mode and serializer in static fields, then BudujRaport
 * loads orientation-dependent sizes from StaleRaportu before CreateRaport asks each virtual
 * builder for its part: data source, body, data set, page size, margins, page header and footer,
 * and optional embedded images. Every Rdl node is filled as two parallel arrays, Items and
 * ItemsElementName, whose positions must match. Layout state is shared through static fields: Top
 * accumulates vertical position as AddHeight helpers and CreateTable run, numeracja makes element
 * names unique, and lista_wewnetrznych_obrazkow2 collects header images rendered from text.
 * Further helpers turn text, files and RTF into PNG Base64 data, grayscale copies and cropped
 * bitmaps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using RalneNex;
using RalneNex.Wydruk;



using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Drawing.Imaging;

/// <summary>
/// Base report template in which every builder is virtual; on its own it yields one textbox in the
/// body, a footer with a product line and a dummy data set, and derived report classes override the
/// builders to supply real content.
/// </summary>
internal class WzorRaportuv3 {
    #region ~STATIC METHOD~

    /// <summary>
    /// Multiplier from millimetres to bitmap pixels used when sizing rendered header images; a 20mm
    /// column gives 20 × 3.7795 × 3 = 226.77, truncated to 226 pixels.
    /// </summary>
    public static float PixelProperty = 3.7795f;

    #endregion

    #region ~VARIABLE~

    //Szerokosc strony
    protected static int szerokosc_strony = 297;
    //Wyokosc strony
    protected static int wysokosc_strony = 210;
    //Margines góra
    protected static int margines_top = 10;
    //Margines lewy
    protected static int margines_left = 10;
    //Margines prawy
    protected static int margines_right = 10;
    //Margines dolny
    protected static int margines_bottom = 10;
    //Wysokosc w pixelach naglowka
    protected static int wysokosc_naglowka_strony = 0;
    //Wysokosc w pixelach stopki
    protected static int wysokosc_stopki_strony = 0;
    //Szerokosc max elementu
    protected static int szerokosc_max_elementu = 0;
    //Wysokosc w pixelach max elementu
    protected static int wysokosc_max_elementu = 0;
    //Pozycja góra
    protected static int Top = 0;

    //Ilosc przemieszczenia raportu
    protected int wielkosc = 0;

    /// <summary>
    /// Backing counter for Numeracja_Komorek; it is static, so numbering continues across every
    /// report built in the process, and nothing in this class resets it.
    /// </summary>
    private static int numeracja = 0;

    /// <summary>
    /// Each read returns the current number and then increments it, so the first read gives
    /// Element_0 and the next Element_1; reading it twice in one statement therefore yields two
    /// different names.
    /// </summary>
    protected static string Numeracja_Komorek {
        get {
            int nr = numeracja;
            numeracja++;
            return "Element_" + nr.ToString();
        }
    }

    /// <summary>
    /// Row height in mm used by every table and grouping row builder, both as the row's Height and
    /// as the amount added to wielkosc, so an override changes both together.
    /// </summary>
    protected virtual int Wysokosc_Wiersza {
        get { return StaleRaportu.wysokosc_wiersza; }
    }
    /// <summary>
    /// Height in mm of the rectangle that holds a formatted header cell image in
    /// CreateHeaderTableCellReportItemsImage.
    /// </summary>
    protected virtual int Wysokosc_Naglowka {
        get { return StaleRaportu.wysokosc_naglowka; }
    }


    /// <summary>
    /// Deklaracja padding textboxa
    /// </summary>
    public static readonly int PadingTextConst = 2;


    #endregion

    #region ~VARIABLE - RAPORT WLASNY~

    /// <summary>
    /// Embedded images rendered for formatted table header cells are appended here while the body
    /// is built; the list is static and nothing in this class clears it, and it reaches the output
    /// only through an overridden CreateEmbeddedImages.
    /// </summary>
    protected static System.Collections.Generic.List<Rdl.EmbeddedImageType> lista_wewnetrznych_obrazkow2 = new System.Collections.Generic.List<Rdl.EmbeddedImageType>();

    #endregion

    #region ~VARIABLE - static - TWORZENIE RAPORTU~

    /// <summary>
    /// Czy tworzyc raport w odcienach szarosci
    /// </summary>
    public static bool BlackAndWhite = false;
    #endregion

    /// <summary>
    /// Czy wyswietlac naglowek i czasy pomiaru
    /// </summary>
    public static bool WithHeader = false;

    #region ~VARIABLE - POTRZEBNE DO WYSWIETLANIA RTF~

    /// <summary>
    /// Shared RTF renderer used by the ZrobPngZRtf methods; BudujRaport replaces it with a fresh
    /// instance sized to the maximum element area for each report.
    /// </summary>
    public static RTFConverter rtfConverter = new RTFConverter();

    #endregion

    #region ~VARIABLE - serializacja raportu~

    /// <summary>
    /// Serializer
    /// </summary>
    protected static XmlSerializer serializer;

    #endregion

    #region ~METHOD TWORZENIE RAPORTU~

    /// <summary>
    /// Returns null when BudujRaport yields no report or when any exception is thrown; in the
    /// latter case the error is logged and Application.Exit is called before returning. On success
    /// the stream's position is left at the end of the serialized XML.
    /// </summary>
    public static MemoryStream Tworz(XmlSerializer _serializer, EnumOrientacja orientacja, bool _BlackAndWhite) {
        MemoryStream str = new MemoryStream();
        try {
            WzorRaportuv3 wz = new WzorRaportuv3();
            // BlackAndWhite and serializer are static, so they are set before BudujRaport runs;
            // the image and style helpers read BlackAndWhite during the build.
            BlackAndWhite = _BlackAndWhite;
            serializer = _serializer;

            Rdl.Report raport = wz.BudujRaport(orientacja);

            if (raport != null) {
                serializer.Serialize(str, raport);
            } else { return null; }
        }
        catch (Exception ex) {
            Logger.WriteError(ex.ToString());
            Application.Exit();
            return null;
        }
        return str;
    }

    /// <summary>
    /// Tworzy zawartosc pojedynczego raportu
    /// </summary>
    public virtual Rdl.Report BudujRaport(EnumOrientacja orientacja) {

        // Dimensions are loaded first because CreateRaport and its helpers read the static page,
        // margin and element sizes, and the converter below takes the maximum element size.
        UstawWymiary(orientacja);
        //Tworzy obkiet konwertera
        rtfConverter = new RTFConverter();
        rtfConverter.Width = szerokosc_max_elementu;
        rtfConverter.Height = wysokosc_max_elementu;
        return CreateRaport();
    }
    /// <summary>
    /// Ustawia wymiary
    /// </summary>
    /// <param name="orientacja"></param>
    public virtual void UstawWymiary(EnumOrientacja orientacja) {
        // Overwrites all static page fields with the values StaleRaportu gives for the
        // orientation; header and footer heights are taken without the orientation.
        szerokosc_strony = StaleRaportu.szerokosc_strony(orientacja);
        wysokosc_strony = StaleRaportu.wysokosc_strony(orientacja);
        margines_top = StaleRaportu.margines_top(orientacja);
        margines_left = StaleRaportu.margines_left(orientacja);
        margines_right = StaleRaportu.margines_right(orientacja);
        margines_bottom = StaleRaportu.margines_bottom(orientacja);
        szerokosc_max_elementu = StaleRaportu.szerokosc_max_elementu(orientacja);
        wysokosc_max_elementu = StaleRaportu.wysokosc_max_elementu(orientacja);
        wysokosc_naglowka_strony = StaleRaportu.wysokosc_naglowka_strony;
        wysokosc_stopki_strony = StaleRaportu.wysokosc_stopki_strony;
    }
    /// <summary>
    /// Tworzy body raportu
    /// </summary>
    protected virtual Rdl.Report CreateRaport() {
        // Items and ItemsElementName are built in lockstep so that each value sits at the same
        // index as the element name it is serialized under; adding to one list without the other
        // shifts every later pairing.
        Rdl.Report raport = new Rdl.Report();
        List<Object> items = new List<object>();
        List<Rdl.ItemsChoiceType37> items_name = new List<Rdl.ItemsChoiceType37>();

        items.Add(CreateDataSources());
        items_name.Add(Rdl.ItemsChoiceType37.DataSources);

        // The body is built before the page header, footer and embedded images, so whatever the
        // body adds to shared state (Top, numbering, lista_wewnetrznych_obrazkow2) is already in
        // place when those are created.
        items.Add(CreateBody());
        items_name.Add(Rdl.ItemsChoiceType37.Body);

        items.Add(CreateDataSets());
        items_name.Add(Rdl.ItemsChoiceType37.DataSets);

        //Width definition
        items.Add(szerokosc_max_elementu + "mm");
        items_name.Add(Rdl.ItemsChoiceType37.Width);

        // Sizes are emitted as strings with an mm unit, so a page width of 297 becomes 297mm.
        items.Add(szerokosc_strony + "mm");
        items_name.Add(Rdl.ItemsChoiceType37.PageWidth);

        items.Add(wysokosc_strony + "mm");
        items_name.Add(Rdl.ItemsChoiceType37.PageHeight);

        //Margins
        items.Add(margines_left + "mm");
        items_name.Add(Rdl.ItemsChoiceType37.LeftMargin);

        items.Add(margines_right + "mm");
        items_name.Add(Rdl.ItemsChoiceType37.RightMargin);

        items.Add(margines_top + "mm");
        items_name.Add(Rdl.ItemsChoiceType37.TopMargin);

        items.Add(margines_bottom + "mm");
        items_name.Add(Rdl.ItemsChoiceType37.BottomMargin);

        items.Add(CreatePageHeader());
        items_name.Add(Rdl.ItemsChoiceType37.PageHeader);

        items.Add(CreatePageFooter());
        items_name.Add(Rdl.ItemsChoiceType37.PageFooter);

        // EmbeddedImages is optional: the base implementation returns null, and the element is
        // then left out entirely rather than written empty.
        Rdl.EmbeddedImagesType images = CreateEmbeddedImages();
        if (images != null) {
            items.Add(images);
            items_name.Add(Rdl.ItemsChoiceType37.EmbeddedImages);
        }

        raport.Items = items.ToArray();
        raport.ItemsElementName = items_name.ToArray();

        return raport;
    }
    /// <summary>
    /// Tworzy filtry kolumn
    /// </summary>
    protected virtual Rdl.FiltersType CreateFilters() {
        // Builds one filter from the expression, operator and values methods below, each of which
        // returns fixed text here and can be overridden.
        Rdl.FiltersType filtry = new Rdl.FiltersType();

        filtry.Filter = new Rdl.FilterType[] { CreateFilter() };

        return filtry;
    }

    protected virtual Rdl.FilterType CreateFilter() {
        Rdl.FilterType filter = new Rdl.FilterType();

        // The three parts are placed in Items in the order expression, operator, values.
        filter.Items = new Object[] { CreateFilterExpression(), CreateFilterOperator(), CreateFilterValues() };

        return filter;
    }
    protected virtual string CreateFilterExpression() {
        return "=Fields!NAZWA_POLA.Value";
    }
    protected virtual Rdl.FilterTypeOperator CreateFilterOperator() {
        return Rdl.FilterTypeOperator.Equal;
    }
    protected virtual Rdl.FilterValuesType CreateFilterValues() {
        Rdl.FilterValuesType filtervalues = new Rdl.FilterValuesType();

        filtervalues.FilterValue = new String[] { "WARTOSC_FILTRA" };
        return filtervalues;
    }

    /// <summary>
    /// Tworzy element naglowka strony
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.PageHeaderFooterType CreatePageHeader() {
        // Header height grows with the number of text lines found in the header textboxes, so a
        // longer header reserves more space; the header prints on the first and last pages as
        // well.
        Rdl.PageHeaderFooterType page_header = new Rdl.PageHeaderFooterType();


        Rdl.ReportItemsType elementy_rap = CreateHeaderReportItems();
        int ile_linii = CountLineInReportTextbox(elementy_rap.Items);
        // Example: textboxes holding 2, 3 and 5 lines give 10 lines, 10 × 1.3 = 13, so with a base
        // height of 20 the header is 33mm.
        int height_header = wysokosc_naglowka_strony + GetOptimalMultiplierForLinesInReportHeader(ile_linii);

        page_header.Items = new Object[] { elementy_rap, height_header + "mm", true, true };
        page_header.ItemsElementName = new Rdl.ItemsChoiceType34[] { Rdl.ItemsChoiceType34.ReportItems, Rdl.ItemsChoiceType34.Height, Rdl.ItemsChoiceType34.PrintOnFirstPage, Rdl.ItemsChoiceType34.PrintOnLastPage };
        return page_header;
    }

    /// <summary>
    /// Turns a line count into extra millimetres. Below 14 lines the factor is 1.3 (10 lines → 13);
    /// from 14 on it is (lines + 2) / 10, so 14 lines → 1.6 × 14 = 22.4 → 22 and 20 lines → 2.2 ×
    /// 20 = 44. Zero lines add nothing, and the int cast truncates.
    /// </summary>
    private static int GetOptimalMultiplierForLinesInReportHeader(int linse) {
        double mnnozer = 1;
        //Dopasowanie do 14 linii

        if (linse < 14) {
            mnnozer = 1.3;
        } else {
            mnnozer = (linse + 2) / 10d;
        }

        return (int)(linse * mnnozer);
    }

    /// <summary>
    /// Sums line counts over the Value entries of textbox items only; lines and other item types,
    /// null entries and textboxes without items add nothing, and a null or empty array yields 0.
    /// </summary>
    private int CountLineInReportTextbox(Object[] elements) {
        int height = 0;
        if (elements != null && elements.Length > 0) {
            for (int i = 0, j = elements.Length; i < j; i++) {
                if (elements[i] != null) {
                    if (elements[i] is Rdl.TextboxType) {
                        Rdl.TextboxType tb = elements[i] as Rdl.TextboxType;
                        if (tb.Items != null && tb.Items.Length > 0) {
                            // The Value entry is found through the element-name array because
                            // Items is untyped; the bounds check keeps the index inside Items.
                            int index = Array.FindIndex<Rdl.ItemsChoiceType14>(tb.ItemsElementName, FindElementValueDelegate);
                            if (index > -1 && index < tb.Items.Length) {
                                string value = tb.Items[index].ToString();
                                height += CountLinesString(value);
                            }
                        }
                    }
                }
            }
        }
        return height;
    }
    /// <summary>
    /// Predicate for Array.FindIndex that picks out the Value entry of a textbox.
    /// </summary>
    private static bool FindElementValueDelegate(Rdl.ItemsChoiceType14 element) {
        if (element == Rdl.ItemsChoiceType14.Value) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts segments separated by line feeds; Split always returns at least one element, so an
    /// empty string counts as one line and text with one line feed as two.
    /// </summary>
    private int CountLinesString(string str) {
        int lines = 1;
        string[] p = str.Split(new String[] { "\n" }, StringSplitOptions.None);
        if (p.Length > 0) {
            lines = p.Length;
        }
        return lines;
    }

    /// <summary>
    /// Tworzy elementy raportu na naglowku
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.ReportItemsType CreateHeaderReportItems() {
        // The base header holds only a line at the top, so CountLineInReportTextbox finds no text
        // and the header stays at its base height.
        Rdl.ReportItemsType page_header_report_items = new Rdl.ReportItemsType();

        page_header_report_items.Items = new Object[] { CreateLine(0) };

        return page_header_report_items;
    }
    /// <summary>
    /// Tworzy element stopki strony
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.PageHeaderFooterType CreatePageFooter() {
        Rdl.PageHeaderFooterType page_footer = new Rdl.PageHeaderFooterType();

        // Footer height is fixed at wysokosc_stopki_strony; unlike the header it is not adjusted
        // for the number of text lines.
        page_footer.Items = new Object[] { CreateFooterReportItems(), wysokosc_stopki_strony + "mm", true, true };
        page_footer.ItemsElementName = new Rdl.ItemsChoiceType34[] { Rdl.ItemsChoiceType34.ReportItems, Rdl.ItemsChoiceType34.Height, Rdl.ItemsChoiceType34.PrintOnFirstPage, Rdl.ItemsChoiceType34.PrintOnLastPage };
        return page_footer;
    }
    /// <summary>
    /// Tworzy elementy raportu na stopce strony
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.ReportItemsType CreateFooterReportItems() {
        Rdl.ReportItemsType page_footer_report_items = new Rdl.ReportItemsType();

        Styl styl_software = new Styl();
        styl_software.FontWeight = "Bold";

        // A line at the top edge, then one bold textbox 198mm wide and 7mm high, 2mm from the
        // left, showing the product name followed by OknoDanych.AboutUser.
        page_footer_report_items.Items = new Object[] {
                CreateLine(0),
                //First row
                CreateTextbox(Application.ProductName+" "+MeterDataWindow.OknoDanych.AboutUser, 2, 0, 198, 7, true, styl_software.ToStyl())
            };
        return page_footer_report_items;
    }
    /// <summary>
    /// Tworzy element embeded image
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.EmbeddedImagesType CreateEmbeddedImages() {
        return null;
    }

    /// <summary>
    /// Tworzy obrazek z tekstem
    /// </summary>
    protected virtual Rdl.EmbeddedImageType CreateEmbeddedImage(string nazwa, string symbol, int wysokosc, int szerokosc, Styl styl) {
        // Wraps a text rendering as a named PNG embedded image; the name is what Image items with
        // an Embedded source refer to, and CreateHeaderTableCellReportItemsImage uses the column's
        // nazwa_pola for both.
        Rdl.EmbeddedImageType emb_image = new Rdl.EmbeddedImageType();
        emb_image.Name = nazwa;

        String mime_type = "image/png";

        emb_image.Items = new Object[] { CreateImageFromText(nazwa, symbol, wysokosc, szerokosc, styl), mime_type };
        emb_image.ItemsElementName = new Rdl.ItemsChoiceType35[] { Rdl.ItemsChoiceType35.ImageData, Rdl.ItemsChoiceType35.MIMEType };

        return emb_image;
    }
    /// <summary>
    /// Renders the text with CreatePngFromText, saves it as PNG into memory and rewinds, because
    /// Save leaves the position at the end and Read would otherwise get nothing, then returns the
    /// bytes as Base64.
    /// </summary>
    private string CreateImageFromText(string nazwa, string symbol, int wysokosc, int szerokosc, Styl styl) {
        Image img = CreatePngFromText(symbol, wysokosc, szerokosc, styl);
        Stream str = new MemoryStream();
        img.Save(str, System.Drawing.Imaging.ImageFormat.Png);
        str.Position = 0;
        byte[] values = new byte[str.Length];
        str.Read(values, 0, (int)str.Length);
        return Convert.ToBase64String(values);
    }

    /// <summary>
    /// Draws the text centred on a transparent 32-bit bitmap szerokosc wide and three times as tall
    /// as the height TextRenderer measures for the text at 30 point wrapped to that width, so a
    /// measured 46 px gives a 226 × 138 bitmap. Without a style the text is bold white in
    /// StaleRaportu.FontFamily; with one, the style is first adjusted for BlackAndWhite and its
    /// colour, family and font style are used.
    /// </summary>
    public static Image CreatePngFromText(string symbol, int wysokosc, int szerokosc, Styl styl) {
        // Scale factor for both sizes and the font size; at 1 the sizes are used as passed.
        int how_much_time = 1;
        wysokosc *= how_much_time;
        szerokosc *= how_much_time;


        Font czcionka = new Font(StaleRaportu.FontFamily, 1 * 30 * how_much_time, FontStyle.Bold);
        var newSize = TextRenderer.MeasureText(Napisy.BezFormatowania(symbol, "/n", ""), czcionka, new Size(szerokosc, int.MaxValue), TextFormatFlags.Default);

        float wysokosc_image = newSize.Height * 3;

        Image zwrotka = new Bitmap(szerokosc, (int)wysokosc_image, System.Drawing.Imaging.PixelFormat.Format32bppArgb);//szerokosc, wysokosc

        Graphics grp = Graphics.FromImage(zwrotka);



        Rectangle rectangle = new Rectangle(0, 0, szerokosc, (int)wysokosc_image);

        grp.FillRectangle(new SolidBrush(Color.Transparent), grp.VisibleClipBounds);
        // Single-bit-per-pixel text with smoothing off draws the glyphs without anti-aliasing.
        grp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
        grp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
        grp.TextContrast = 12;

        Color kolor_liter = Color.White;
        if (styl != null) {
            // The style is adjusted before its colour is read, so grayscale mode affects the text
            // colour as well as the style object passed in.
            ReportStyle.SetStyleForBlackAndWhite(styl, BlackAndWhite);
            kolor_liter = ReportStyle.ConvertStringToColor(styl.Color);
            czcionka = new Font(styl.FontFamily, 1 * 30 * how_much_time, styl.GetFontStyle());
        }

        ProgramVisualStyle.DrawText(ref grp, symbol, kolor_liter, rectangle, czcionka, ContentAlignment.MiddleCenter);
        return zwrotka;
    }
    /// <summary>
    /// Tworzy element embeded image
    /// </summary>
    protected virtual Rdl.EmbeddedImageType CreateDemoEmbeddedImage() {
        // Builds the embedded image named demo that CreateBodyBackgroundImage refers to; both
        // names must match for the background to resolve.
        Rdl.EmbeddedImageType emb_image = new Rdl.EmbeddedImageType();
        emb_image.Name = "demo";

        String mime_type = "image/png";

        emb_image.Items = new Object[] { CreateObrazekDemo(), mime_type };
        emb_image.ItemsElementName = new Rdl.ItemsChoiceType35[] { Rdl.ItemsChoiceType35.ImageData, Rdl.ItemsChoiceType35.MIMEType };

        return emb_image;
    }
    /// <summary>
    /// Takes the first manifest resource whose name contains DEMO.png and returns its full contents
    /// as Base64; manifest resource names carry a namespace prefix, hence the Contains test.
    /// </summary>
    private string CreateObrazekDemo() {
        Assembly asm = Assembly.GetExecutingAssembly();
        Stream myStream = null;
        foreach (string name in asm.GetManifestResourceNames()) {
            if (name.Contains("DEMO.png")) {
                myStream = asm.GetManifestResourceStream(name);
                break;
            }
        }

        Byte[] values = new Byte[myStream.Length];
        myStream.Read(values, 0, (int)myStream.Length);
        return Convert.ToBase64String(values);
    }
    /// <summary>
    /// Tworzy element embeded image
    /// </summary>
    protected virtual Rdl.EmbeddedImageType CreateEmbeddedImageFromBase64(string base64string, string nazwa) {
        // Same shape as CreateEmbeddedImage but takes data that is already encoded, for example
        // from ZrobObrazekString64; the MIME type is always image/png.
        Rdl.EmbeddedImageType emb_image = new Rdl.EmbeddedImageType();
        emb_image.Name = nazwa;

        String mime_type = "image/png";

        emb_image.Items = new Object[] { base64string, mime_type };
        emb_image.ItemsElementName = new Rdl.ItemsChoiceType35[] { Rdl.ItemsChoiceType35.ImageData, Rdl.ItemsChoiceType35.MIMEType };

        return emb_image;
    }
    /// <summary>
    /// Encodes an in-memory image as PNG Base64, rewinding the stream before reading it back.
    /// </summary>
    protected string ZrobObrazekString64(Image obrazek) {
        Image img = obrazek;
        Stream str = new MemoryStream();
        img.Save(str, System.Drawing.Imaging.ImageFormat.Png);
        str.Position = 0;
        byte[] values = new byte[str.Length];
        str.Read(values, 0, (int)str.Length);
        return Convert.ToBase64String(values);
    }
    /// <summary>
    /// Loads the file (a 1 × 1 bitmap if it does not exist), converts it to grayscale when
    /// BlackAndWhite is set, and returns PNG Base64.
    /// </summary>
    protected string ZrobObrazekString64(String sciezka) {
        Image img = UstawKolorCzB(ZrobBitmapeZPliku(sciezka));
        Stream str = new MemoryStream();
        img.Save(str, System.Drawing.Imaging.ImageFormat.Png);
        str.Position = 0;
        byte[] values = new byte[str.Length];
        str.Read(values, 0, (int)str.Length);
        return Convert.ToBase64String(values);
    }
    /// <summary>
    /// Decodes the whole file to read its pixel size; a missing file reports 1 × 1.
    /// </summary>
    protected System.Drawing.Size GetImageSize(string filePath) {
        Bitmap bits = ZrobBitmapeZPliku(filePath);
        return bits.Size;
    }
    /// <summary>
    /// Reads all bytes and builds the bitmap from a MemoryStream, so the bitmap does not keep the
    /// file open; a missing path gives a 1 × 1 bitmap instead of an exception.
    /// </summary>
    protected Bitmap ZrobBitmapeZPliku(String sciezka) {
        if (!File.Exists(sciezka)) {
            return new Bitmap(1, 1);
        }
        return new Bitmap(new MemoryStream(File.ReadAllBytes(sciezka)));
    }
    /// <summary>
    /// Returns a new grayscale bitmap when BlackAndWhite is set, otherwise the same instance
    /// unchanged.
    /// </summary>
    protected Bitmap UstawKolorCzB(Bitmap obrazek) {
        if (BlackAndWhite) {
            return MakeGrayscale3(obrazek);
        }
        return obrazek;
    }

    /// <summary>
    /// Tworzy zewnetrzne zrodla danych
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.DataSourcesType CreateDataSources() {
        // Data source, query and data set are linked by name: the query names DummyDataSource and
        // CreateTable binds to DummyDataSet, so renaming one means renaming its references.
        Rdl.DataSourcesType data_sources = new Rdl.DataSourcesType();
        data_sources.DataSource = new Rdl.DataSourceType[] { CreateDataSource() };
        return data_sources;
    }

    protected virtual Rdl.DataSourceType CreateDataSource() {
        Rdl.DataSourceType data_source = new Rdl.DataSourceType();
        data_source.Name = "DummyDataSource";
        data_source.Items = new Object[] { CreateConnectionProperties() };
        return data_source;
    }

    protected virtual Rdl.ConnectionPropertiesType CreateConnectionProperties() {
        Rdl.ConnectionPropertiesType conn_properties = new Rdl.ConnectionPropertiesType();
        // Empty connect string with the SQL provider; the two values pair with ConnectString and
        // DataProvider in that order.
        conn_properties.Items = new Object[] { "", "SQL" };
        conn_properties.ItemsElementName = new Rdl.ItemsChoiceType[] { Rdl.ItemsChoiceType.ConnectString, Rdl.ItemsChoiceType.DataProvider };
        return conn_properties;
    }

    /// <summary>
    /// Tworzy zbiory danych
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.DataSetsType CreateDataSets() {
        Rdl.DataSetsType data_sets = new Rdl.DataSetsType();
        data_sets.DataSet = new Rdl.DataSetType[] { CreateDataSet() };
        return data_sets;
    }

    protected virtual Rdl.DataSetType CreateDataSet() {
        Rdl.DataSetType data_set = new Rdl.DataSetType();
        data_set.Name = "DummyDataSet";
        // Query first, then fields, in the data set's Items.
        data_set.Items = new Object[] { CreateQuery(), CreateFields() };
        return data_set;
    }

    protected virtual Rdl.QueryType CreateQuery() {
        Rdl.QueryType query = new Rdl.QueryType();
        // CommandText is empty; DataSourceName must equal the name set in CreateDataSource.
        query.Items = new Object[] { "DummyDataSource", "" };
        query.ItemsElementName = new Rdl.ItemsChoiceType2[] { Rdl.ItemsChoiceType2.DataSourceName, Rdl.ItemsChoiceType2.CommandText };
        return query;
    }
    /// <summary>
    /// Tworzy kolumny zbiorów danych
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.FieldsType CreateFields() {
        // The base data set exposes a single field named aaaa; derived reports override this to
        // declare their own columns.
        Rdl.FieldsType fields = new Rdl.FieldsType();
        fields.Field = new Rdl.FieldType[1];
        fields.Field[0] = CreateField("aaaa");
        return fields;
    }

    /// <summary>
    /// The same string is used as the field's Name and as its DataField.
    /// </summary>
    protected virtual Rdl.FieldType CreateField(string fieldName) {
        Rdl.FieldType field = new Rdl.FieldType();
        field.Name = fieldName;
        field.Items = new Object[] { fieldName };
        field.ItemsElementName = new Rdl.ItemsChoiceType1[] { Rdl.ItemsChoiceType1.DataField };
        return field;
    }

    /// <summary>
    /// Tworzy elementy body raportu
    /// </summary>
    protected virtual Rdl.BodyType CreateBody() {
        // The default body has no demo background.
        return CreateBody(false);
    }

    /// <summary>
    /// Tworzy elementy body raportu
    /// </summary>
    protected virtual Rdl.BodyType CreateBody(bool demo) {
        // Body height is page height minus the base header and footer heights, for example 210 −
        // 20 − 15 = 175mm; it uses wysokosc_naglowka_strony, not the line-adjusted header height
        // from CreatePageHeader.
        Rdl.BodyType body = new Rdl.BodyType();

        List<object> items = new List<object>();
        List<Rdl.ItemsChoiceType30> items_name = new List<Rdl.ItemsChoiceType30>();

        //Elementy raportu
        items.Add(CreateReportItems());
        items_name.Add(Rdl.ItemsChoiceType30.ReportItems);

        //Elementy Body Style
        items.Add((wysokosc_strony - wysokosc_naglowka_strony - wysokosc_stopki_strony) + "mm"); //wysokosc raportu
        items_name.Add(Rdl.ItemsChoiceType30.Height);
        // In demo mode a style with the embedded demo image as background is added; the image
        // itself has to be supplied through CreateEmbeddedImages, for example via
        // CreateDemoEmbeddedImage.
        if (demo) {
            items.Add(CreateBodyStyle());
            items_name.Add(Rdl.ItemsChoiceType30.Style);
        }

        body.Items = items.ToArray();
        body.ItemsElementName = items_name.ToArray();

        return body;
    }
    protected virtual Rdl.StyleType CreateBodyStyle() {
        Rdl.StyleType styletype = new Rdl.StyleType();
        styletype.Items = new object[] { CreateBodyBackgroundImage() };
        styletype.ItemsElementName = new Rdl.ItemsChoiceType5[] { Rdl.ItemsChoiceType5.BackgroundImage };
        return styletype;
    }

    protected virtual Rdl.BackgroundImageType CreateBodyBackgroundImage() {
        Rdl.BackgroundImageType bkgrimgtype = new Rdl.BackgroundImageType();
        // Source Embedded with Value demo means the background is looked up by name among the
        // report's embedded images.
        bkgrimgtype.Items = new object[] { "image/png", Rdl.BackgroundImageTypeSource.Embedded, "demo" };
        bkgrimgtype.ItemsElementName = new Rdl.ItemsChoiceType4[] { Rdl.ItemsChoiceType4.MIMEType, Rdl.ItemsChoiceType4.Source, Rdl.ItemsChoiceType4.Value };
        return bkgrimgtype;
    }

    /// <summary>
    /// Tworzy elementy raportu
    /// </summary>
    protected virtual Rdl.ReportItemsType CreateReportItems() {
        Rdl.ReportItemsType rep_items = new Rdl.ReportItemsType();

        rep_items.Items = CreateItems();
        return rep_items;
    }

    /// <summary>
    /// Tworzy wnetrze raportu
    /// </summary>
    /// <returns></returns>
    public virtual object[] CreateItems() {
        // One 10 × 10 mm textbox at the origin, created with AddHeight, so building it moves Top
        // down by 10.
        return new List<object> { CreateTextboxAddHeight("Tekst", 0, 0, 10, 10, false, Styl.ZrobStyl()) }.ToArray();
    }

    #region ~CreateTable~

    /// <summary>
    /// Tworzy tabele
    /// </summary>
    /// <returns></returns>
    public virtual Rdl.TableType CreateTable() {
        // wielkosc is reset, then each row builder called while filling Items adds its row height;
        // the array initializer runs left to right, so all rows are built before Top is advanced
        // by the total. Example: Top = 20 and 5mm rows give header + details + footer = 15, so the
        // table sits at 20mm and Top becomes 35. Left 2mm and Width 150mm are fixed.
        wielkosc = 0;
        Rdl.TableType table = new Rdl.TableType();
        table.Name = "Tabela";
        table.Items = new object[] { CreateTableColumns(), CreateTableHeader(), CreateTableDetails(), CreateTableFooter(), "DummyDataSet", Top + "mm", 2 + "mm", "150mm" };
        table.ItemsElementName = new Rdl.ItemsChoiceType21[] { Rdl.ItemsChoiceType21.TableColumns, Rdl.ItemsChoiceType21.Header, Rdl.ItemsChoiceType21.Details, Rdl.ItemsChoiceType21.Footer, Rdl.ItemsChoiceType21.DataSetName, Rdl.ItemsChoiceType21.Top, Rdl.ItemsChoiceType21.Left, Rdl.ItemsChoiceType21.Width };
        Top += wielkosc;
        return table;
    }
    /// <summary>
    /// Tworzy kolumny tabeli
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.TableColumnsType CreateTableColumns() {
        Rdl.TableColumnsType kolumns = new Rdl.TableColumnsType();

        // A single 10mm column; the header, details and footer builders below each produce one
        // cell per row to match it.
        kolumns.TableColumn = new Rdl.TableColumnType[] { CreateTableColumn(10) };
        return kolumns;
    }

    protected virtual Rdl.TableColumnType CreateTableColumn(int szerokosc) {
        Rdl.TableColumnType kolumn = new Rdl.TableColumnType();

        kolumn.Items = new Object[] { szerokosc.ToString() + "mm" };

        return kolumn;
    }
    /// <summary>
    /// Tworzy naglowek tabeli
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.HeaderType CreateTableHeader() {
        Rdl.HeaderType header_table = new Rdl.HeaderType();

        // RepeatOnNewPage is false here, unlike CreateSpanTableHeader, which repeats its header on
        // every page.
        header_table.Items = new Object[] { CreateHeaderTableRows(), false };
        header_table.ItemsElementName = new Rdl.ItemsChoiceType20[] { Rdl.ItemsChoiceType20.TableRows, Rdl.ItemsChoiceType20.RepeatOnNewPage };

        return header_table;
    }

    protected virtual Rdl.TableRowsType CreateHeaderTableRows() {
        Rdl.TableRowsType header_table_rows = new Rdl.TableRowsType();

        header_table_rows.TableRow = new Rdl.TableRowType[] { CreateHeaderTableRow() };
        return header_table_rows;
    }

    protected virtual Rdl.TableRowType CreateHeaderTableRow() {
        // Adding the row height here keeps CreateTable's advance of Top equal to the sum of rows
        // actually emitted; a row builder that skipped this would let the next item start inside
        // the table.
        wielkosc += Wysokosc_Wiersza;

        Rdl.TableRowType table_row = new Rdl.TableRowType();

        table_row.Items = new Object[] { CreateHeaderTableCells(), Wysokosc_Wiersza + "mm" };

        return table_row;
    }

    protected virtual Rdl.TableCellsType CreateHeaderTableCells() {
        Rdl.TableCellsType table_cells = new Rdl.TableCellsType();
        table_cells.TableCell = new Rdl.TableCellType[] { CreateHeaderTableCell(null) };
        return table_cells;
    }
    /// <summary>
    /// Cell without a span; o goes to the report-items builder, which chooses between an image and
    /// a textbox.
    /// </summary>
    protected virtual Rdl.TableCellType CreateHeaderTableCell(object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        table_cell.Items = new Object[] { CreateHeaderTableCellReportItems(o) };
        return table_cell;
    }
    /// <summary>
    /// Tworzy pojedyncza komorke naglowka tabeli, potrzebne do lączenia komorek
    /// </summary>
    /// <param name="span"></param>
    /// <param name="o"></param>
    /// <returns></returns>
    protected virtual Rdl.TableCellType CreateHeaderTableCell(uint span, object o) {
        // With a non-zero span the uint is placed before the report items, making the cell cover
        // that many columns; 0 leaves it out, giving a single-column cell.
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        if (span != 0) {
            table_cell.Items = new Object[] { span, CreateHeaderTableCellReportItems(o) };
        } else {
            table_cell.Items = new Object[] { CreateHeaderTableCellReportItems(o) };
        }

        return table_cell;
    }

    protected virtual Rdl.ReportItemsType CreateHeaderTableCellReportItems(object o) {
        Rdl.ReportItemsType report_items = new Rdl.ReportItemsType();
        // A KlasaKolumnyRalneNex whose tekst contains formatting is shown as a rendered image;
        // anything else, including null, falls through to a textbox because Items is still null.
        if (o != null && o is KlasaKolumnyRalneNex) {
            KlasaKolumnyRalneNex obj = o as KlasaKolumnyRalneNex;
            if (Napisy.CzyZawieraFormatowanie(obj.tekst)) {
                report_items.Items = new Object[] { CreateHeaderTableCellReportItemsImage(report_items, obj) };
            }
        }
        if (report_items.Items == null) {
            report_items.Items = new Object[] { CreateHeaderTableCellTextbox(o) };
        }
        return report_items;
    }
    /// <summary>
    /// Tworzy pojedyncza komorke naglowka tabeli z formatowaniem
    /// </summary>
    /// <param name="reportItems"></param>
    /// <param name="obj"></param>
    /// <returns></returns>
    protected virtual Rdl.RectangleType CreateHeaderTableCellReportItemsImage(Rdl.ReportItemsType reportItems, KlasaKolumnyRalneNex obj) {
        // The table-header style is looked up and adjusted for BlackAndWhite, then used for the
        // image, its text colour and the surrounding rectangle.
        Styl styl = ReportStyle.GetStylFromDictionary(ReportStyle.GetKeyAndValues(ReportStyleType.ReportStyleTableHeader));
        ReportStyle.SetStyleForBlackAndWhite(styl, BlackAndWhite);

        // Adds an embedded image named after the column's nazwa_pola; both pixel sizes come from
        // the column width, so a 20mm column gives (int)(20 × 3.7795 × 3) = 226 for each.
        lista_wewnetrznych_obrazkow2.Add(CreateEmbeddedImage(obj.nazwa_pola,
                                                            obj.tekst,
                                                            (int)(obj.szerokosc * PixelProperty * 3F),
                                                            (int)(obj.szerokosc * 3 * PixelProperty),
                                                            styl));
        // The image item points at the embedded image by the same nazwa_pola and sits at the
        // rectangle's origin, as wide as the column and 10mm high.
        object[] itemss = new object[] { CreateImage(obj.nazwa_pola, 0, 0, obj.szerokosc, 10, styl) };

        // Borders are set after CreateImage has already called ToStyl for the image and before the
        // rectangle's own ToStyl call below.
        styl.Obramowanie_bottom = "Solid";
        styl.Obramowanie_left = "Solid";
        styl.Obramowanie_right = "Solid";
        styl.Obramowanie_top = "Solid";

        // Rectangle height uses Wysokosc_Naglowka, while the header row is still counted into
        // wielkosc with Wysokosc_Wiersza.
        return CreateRectangle(CreateRectangleItems(itemss), 0, 0, obj.szerokosc, Wysokosc_Naglowka, styl.ToStyl(), false);
    }
    /// <summary>
    /// Tworzy pojedyncza komorke naglowka tabeli
    /// </summary>
    /// <param name="o"></param>
    /// <returns></returns>
    protected virtual Rdl.TextboxType CreateHeaderTableCellTextbox(object o) {
        Rdl.TextboxType textbox = new Rdl.TextboxType();
        // Name and value each read Numeracja_Komorek, so they carry consecutive numbers, such as
        // HeaderTableCell_Element_4 and HeaderTableCell_Element_5; the value is fixed text for
        // overrides to replace.
        textbox.Name = "HeaderTableCell_" + Numeracja_Komorek;
        string value = "HeaderTableCell_" + Numeracja_Komorek;
        textbox.Items = new Object[] { value, Styl.ZrobStyl(), true };
        textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow};
        return textbox;
    }

    /// <summary>
    /// Tworzy naglowek tabeli ze scalonymi komorkami
    /// </summary>
    /// <param name="naglowek"></param>
    /// <returns></returns>
    protected virtual Rdl.HeaderType CreateSpanTableHeader(TabelaNaglowek naglowek) {
        Rdl.HeaderType header_table = new Rdl.HeaderType();

        // Repeated on every page, unlike the header from CreateTableHeader.
        header_table.Items = new Object[] { CreateSpanHeaderTableRows(naglowek), true };
        header_table.ItemsElementName = new Rdl.ItemsChoiceType20[] { Rdl.ItemsChoiceType20.TableRows, Rdl.ItemsChoiceType20.RepeatOnNewPage };

        return header_table;
    }

    protected virtual Rdl.TableRowsType CreateSpanHeaderTableRows(TabelaNaglowek naglowek) {
        Rdl.TableRowsType header_table_rows = new Rdl.TableRowsType();

        header_table_rows.TableRow = new Rdl.TableRowType[] { CreateSpanHeaderTableRow(naglowek) };
        return header_table_rows;
    }

    protected virtual Rdl.TableRowType CreateSpanHeaderTableRow(TabelaNaglowek naglowek) {
        // Counted into wielkosc like every other table row, so CreateTable advances Top past it.
        wielkosc += Wysokosc_Wiersza;

        Rdl.TableRowType table_row = new Rdl.TableRowType();

        table_row.Items = new Object[] { CreateSpanHeaderTableCells(naglowek), Wysokosc_Wiersza + "mm" };

        return table_row;
    }

    protected virtual Rdl.TableCellsType CreateSpanHeaderTableCells(TabelaNaglowek naglowek) {
        Rdl.TableCellsType table_cells = new Rdl.TableCellsType();
        table_cells.TableCell = new Rdl.TableCellType[] { CreateSpanHeaderTableCell(naglowek) };
        return table_cells;
    }

    protected virtual Rdl.TableCellType CreateSpanHeaderTableCell(TabelaNaglowek naglowek) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        // One cell spanning as many columns as naglowek.szerokosci_kolumn has entries, so the
        // multi-row header covers the full table width.
        table_cell.Items = new Object[] { (uint)naglowek.szerokosci_kolumn.Count, CreateSpanHeaderTableCellReportItems(naglowek) };
        return table_cell;
    }

    protected virtual Rdl.ReportItemsType CreateSpanHeaderTableCellReportItems(TabelaNaglowek naglowek) {
        Rdl.ReportItemsType report_items = new Rdl.ReportItemsType();
        report_items.Items = new Object[] { CreateSpanHeaderTableCellRectangle(naglowek) };
        return report_items;
    }

    protected virtual Rdl.RectangleType CreateSpanHeaderTableCellRectangle(TabelaNaglowek naglowek) {

        Rdl.RectangleType rectangle = new Rdl.RectangleType();

        rectangle.Name = "Rectangle_" + Numeracja_Komorek;
        // Three values are paired with three element names: ReportItems, then Width, then
        // Height. Szerokosc is written as the Width and Wysokosc as the Height.
        rectangle.Items = new Object[] { CreateSpanHeaderTableCellRectangleItems(naglowek), naglowek.Szerokosc + "mm", naglowek.Wysokosc + "mm" };
        rectangle.ItemsElementName = new Rdl.ItemsChoiceType12[] { Rdl.ItemsChoiceType12.ReportItems, Rdl.ItemsChoiceType12.Width, Rdl.ItemsChoiceType12.Height };
        return rectangle;
    }

    protected virtual Rdl.ReportItemsType CreateSpanHeaderTableCellRectangleItems(TabelaNaglowek naglowek) {
        Rdl.ReportItemsType report_items = new Rdl.ReportItemsType();
        report_items.Items = BudujElementyHeaderRectangle(naglowek);
        return report_items;
    }

    /// <summary>
    /// Lays out header rows 5mm apart: each column's left edge is the running sum of earlier widths
    /// in its row, and a column with hspan above 0 gets a textbox hspan × 5mm tall starting at row
    /// × 5mm. Columns with hspan 0 draw nothing but still advance the left edge. Example: a row
    /// with widths 20 (hspan 2) and 30 (hspan 1) yields boxes at (0,0) sized 20 × 10 and at (20,0)
    /// sized 30 × 5.
    /// </summary>
    protected virtual Object[] BudujElementyHeaderRectangle(TabelaNaglowek naglowek) {
        List<object> items = new List<object>();
        int wysokosc = 5;
        int h = 0;
        foreach (var wiersz in naglowek.wiersze) {
            int w = 0;
            foreach (var kolumna in wiersz.kolumny) {
                if (kolumna.hspan > 0) {
                    items.Add(CreateTextbox("aaa", w, h * wysokosc, kolumna.width, kolumna.hspan * wysokosc, false, Styl.ZrobStyl()));
                }
                w += kolumna.width;
            }
            h++;
        }
        return items.ToArray();
    }

    /// <summary>
    /// Tworzy stope tabeli
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.FooterType CreateTableFooter() {
        Rdl.FooterType header_foter = new Rdl.FooterType();

        header_foter.Items = new Object[] { CreateTableFooterRows() };

        return header_foter;
    }

    protected virtual Rdl.TableRowsType CreateTableFooterRows() {
        Rdl.TableRowsType footer_table_rows = new Rdl.TableRowsType();

        footer_table_rows.TableRow = new Rdl.TableRowType[] { CreateTableFooterRow() };
        return footer_table_rows;
    }

    protected virtual Rdl.TableRowType CreateTableFooterRow() {
        // Counted into wielkosc so the table's total height includes the footer row.
        wielkosc += Wysokosc_Wiersza;

        Rdl.TableRowType table_row = new Rdl.TableRowType();

        table_row.Items = new Object[] { CreateTableFooterCells(), Wysokosc_Wiersza + "mm" };

        return table_row;
    }

    protected virtual Rdl.TableCellsType CreateTableFooterCells() {
        Rdl.TableCellsType table_cells = new Rdl.TableCellsType();
        table_cells.TableCell = new Rdl.TableCellType[] { CreateTableFooterCell(null) };
        return table_cells;
    }
    protected virtual Rdl.TableCellType CreateTableFooterCell(object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        table_cell.Items = new Object[] { CreateTableFooterCellReportItems(o) };
        return table_cell;
    }
    /// <summary>
    /// Tworzy pojedyncza komorke footera tabeli, potrzebne do lączenia komorek
    /// </summary>
    /// <param name="span"></param>
    /// <param name="o"></param>
    /// <returns></returns>
    protected virtual Rdl.TableCellType CreateTableFooterCell(uint span, object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        if (span != 0) {
            table_cell.Items = new Object[] { span, CreateTableFooterCellReportItems(o) };
        } else {
            table_cell.Items = new Object[] { CreateTableFooterCellReportItems(o) };
        }

        return table_cell;
    }

    /// <summary>
    /// Tworzy pojedyncza komorke stopki tabeli
    /// </summary>
    /// <param name="o"></param>
    /// <returns></returns>
    protected virtual Rdl.ReportItemsType CreateTableFooterCellReportItems(object o) {
        Rdl.ReportItemsType report_items = new Rdl.ReportItemsType();

        report_items.Items = new Object[] { CreateTableFooterCellTextbox(o) };

        return report_items;
    }

    protected virtual Rdl.TextboxType CreateTableFooterCellTextbox(object o) {
        Rdl.TextboxType textbox = new Rdl.TextboxType();
        // As with header cells, name and value take consecutive numbers from Numeracja_Komorek.
        textbox.Name = "FooterTableCell_" + Numeracja_Komorek;
        string value = "FooterTableCell_" + Numeracja_Komorek;
        textbox.Items = new Object[] { value, Styl.ZrobStyl(), true };
        textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow};
        return textbox;
    }

    /// <summary>
    /// Tworzy szczegóły tabeli
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.DetailsType CreateTableDetails() {
        Rdl.DetailsType header_foter = new Rdl.DetailsType();

        header_foter.Items = new Object[] { CreateTableDetailsRows() };

        return header_foter;
    }

    protected virtual Rdl.TableRowsType CreateTableDetailsRows() {
        Rdl.TableRowsType details_table_rows = new Rdl.TableRowsType();

        details_table_rows.TableRow = new Rdl.TableRowType[] { CreateTableDetailsRow() };
        return details_table_rows;
    }

    protected virtual Rdl.TableRowType CreateTableDetailsRow() {
        wielkosc += Wysokosc_Wiersza;

        Rdl.TableRowType table_row = new Rdl.TableRowType();

        table_row.Items = new Object[] { CreateTableDetailsCells(), Wysokosc_Wiersza + "mm" };

        return table_row;
    }

    protected virtual Rdl.TableCellsType CreateTableDetailsCells() {
        Rdl.TableCellsType table_cells = new Rdl.TableCellsType();
        // Details cells receive a fresh non-null object, while header and footer cells are built
        // with null.
        Object o = new Object();
        table_cells.TableCell = new Rdl.TableCellType[] { CreateTableDetailsCell(o) };
        return table_cells;
    }
    protected virtual Rdl.TableCellType CreateTableDetailsCell(Object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        table_cell.Items = new Object[] { CreateTableDetailsCellReportItems(o) };
        return table_cell;
    }
    /// <summary>
    /// Tworzy pojedyncza komorke detailsa tabeli, potrzebne do lączenia komorek
    /// </summary>
    /// <param name="span"></param>
    /// <param name="o"></param>
    /// <returns></returns>
    protected virtual Rdl.TableCellType CreateTableDetailsCell(uint span, Object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        if (span != 0) {
            table_cell.Items = new Object[] { span, CreateTableDetailsCellReportItems(o) };
        } else {
            table_cell.Items = new Object[] { CreateTableDetailsCellReportItems(o) };
        }

        return table_cell;
    }

    /// <summary>
    /// Tworzy pojedyncza komorke szczegolow tabeli
    /// </summary>
    /// <param name="o"></param>
    /// <returns></returns>
    protected virtual Rdl.ReportItemsType CreateTableDetailsCellReportItems(Object o) {
        Rdl.ReportItemsType report_items = new Rdl.ReportItemsType();

        report_items.Items = new Object[] { CreateTableDetailsCellTextbox(o) };

        return report_items;
    }

    protected virtual Rdl.TextboxType CreateTableDetailsCellTextbox(Object o) {
        Rdl.TextboxType textbox = new Rdl.TextboxType();
        textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
        // The details textbox value is empty in the base class.
        string value = "";
        textbox.Items = new Object[] { value, Styl.ZrobStyl(), true };
        textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow};
        return textbox;
    }

    #endregion

    #region ~TABELA GROUP~

    /// <summary>
    /// One table group whose expression splits rows into blocks of five, with a page break after
    /// each group.
    /// </summary>
    protected virtual Rdl.TableGroupsType CreateTableGroups() {
        Rdl.TableGroupsType table_table_groups = new Rdl.TableGroupsType();
        table_table_groups.TableGroup = new Rdl.TableGroupType[] { CreateTableGroup() };
        return table_table_groups;
    }

    protected virtual Rdl.TableGroupType CreateTableGroup() {
        Rdl.TableGroupType table_table_group = new Rdl.TableGroupType();
        table_table_group.Items = new Object[] { CreateGrouping() };
        return table_table_group;
    }

    protected virtual Rdl.GroupingType CreateGrouping() {
        Rdl.GroupingType grouping = new Rdl.GroupingType();
        grouping.Name = "PageGroup" + Numeracja_Komorek;
        grouping.Items = new Object[] { CreateGroupExpressions(), true };
        grouping.ItemsElementName = new Rdl.ItemsChoiceType17[] { Rdl.ItemsChoiceType17.GroupExpressions, Rdl.ItemsChoiceType17.PageBreakAtEnd };
        return grouping;
    }


    protected virtual Rdl.GroupExpressionsType CreateGroupExpressions() {
        Rdl.GroupExpressionsType group_expression = new Rdl.GroupExpressionsType();
        // Ceiling(RowNumber(Nothing)/5) maps rows 1 to 5 to group 1 and rows 6 to 10 to group 2,
        // so with PageBreakAtEnd a page break follows every fifth detail row.
        group_expression.GroupExpression = new String[] { "=Ceiling(RowNumber(Nothing)/5)" };
        return group_expression;
    }

    /// <summary>
    /// Tworzy naglowek grupy tabeli
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.HeaderType CreateGroupingHeader() {
        Rdl.HeaderType header_table = new Rdl.HeaderType();

        header_table.Items = new Object[] { CreateHeaderGroupingRows(), false };
        header_table.ItemsElementName = new Rdl.ItemsChoiceType20[] { Rdl.ItemsChoiceType20.TableRows, Rdl.ItemsChoiceType20.RepeatOnNewPage };

        return header_table;
    }
    protected virtual Rdl.TableRowsType CreateHeaderGroupingRows() {
        Rdl.TableRowsType header_table_rows = new Rdl.TableRowsType();

        header_table_rows.TableRow = new Rdl.TableRowType[] { CreateHeaderGroupingRow() };
        return header_table_rows;
    }
    protected virtual Rdl.TableRowType CreateHeaderGroupingRow() {
        wielkosc += Wysokosc_Wiersza;

        Rdl.TableRowType table_row = new Rdl.TableRowType();

        table_row.Items = new Object[] { CreateHeaderGroupingCells(), Wysokosc_Wiersza + "mm" };

        return table_row;
    }
    protected virtual Rdl.TableCellsType CreateHeaderGroupingCells() {
        Rdl.TableCellsType table_cells = new Rdl.TableCellsType();
        table_cells.TableCell = new Rdl.TableCellType[] { CreateHeaderGroupingCell(null) };
        return table_cells;
    }
    protected virtual Rdl.TableCellType CreateHeaderGroupingCell(object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        table_cell.Items = new Object[] { CreateHeaderGroupingCellReportItems(o) };
        return table_cell;
    }

    protected virtual Rdl.TableCellType CreateHeaderGroupingCell(uint span, object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        if (span != 0) {
            table_cell.Items = new Object[] { span, CreateHeaderGroupingCellReportItems(o) };
        } else {
            table_cell.Items = new Object[] { CreateHeaderGroupingCellReportItems(o) };
        }

        return table_cell;
    }

    protected virtual Rdl.ReportItemsType CreateHeaderGroupingCellReportItems(object o) {
        Rdl.ReportItemsType report_items = new Rdl.ReportItemsType();

        report_items.Items = new Object[] { CreateHeaderGroupingCellTextbox(o) };

        return report_items;
    }
    protected virtual Rdl.TextboxType CreateHeaderGroupingCellTextbox(object o) {
        Rdl.TextboxType textbox = new Rdl.TextboxType();
        // The name uses the HeaderTableCell_ prefix while the value uses HeaderTableGroupingCell_;
        // the counter keeps names unique.
        textbox.Name = "HeaderTableCell_" + Numeracja_Komorek;
        string value = "HeaderTableGroupingCell_" + Numeracja_Komorek;
        textbox.Items = new Object[] { value, Styl.ZrobStyl(), true };
        textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow};
        return textbox;
    }

    /// <summary>
    /// Tworzy stope tabeli
    /// </summary>
    /// <returns></returns>
    protected virtual Rdl.FooterType CreateGroupingFooter() {
        Rdl.FooterType header_foter = new Rdl.FooterType();

        header_foter.Items = new Object[] { CreateGroupingFooterRows() };

        return header_foter;
    }

    protected virtual Rdl.TableRowsType CreateGroupingFooterRows() {
        Rdl.TableRowsType footer_table_rows = new Rdl.TableRowsType();

        footer_table_rows.TableRow = new Rdl.TableRowType[] { CreateGroupingFooterRow() };
        return footer_table_rows;
    }

    protected virtual Rdl.TableRowType CreateGroupingFooterRow() {
        // Grouping rows also add to wielkosc, so when they are built during CreateTable they count
        // toward the advance of Top.
        wielkosc += Wysokosc_Wiersza;

        Rdl.TableRowType table_row = new Rdl.TableRowType();

        table_row.Items = new Object[] { CreateGroupingFooterCells(), Wysokosc_Wiersza + "mm" };

        return table_row;
    }
    protected virtual Rdl.TableCellsType CreateGroupingFooterCells() {
        Rdl.TableCellsType table_cells = new Rdl.TableCellsType();
        table_cells.TableCell = new Rdl.TableCellType[] { CreateGroupingFooterCell(null) };
        return table_cells;
    }
    protected virtual Rdl.TableCellType CreateGroupingFooterCell(object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        table_cell.Items = new Object[] { CreateGroupingFooterCellReportItems(o) };
        return table_cell;
    }
    /// <summary>
    /// Tworzy pojedyncza komorke footera tabeli, potrzebne do lączenia komorek
    /// </summary>
    /// <param name="span"></param>
    /// <param name="o"></param>
    /// <returns></returns>
    protected virtual Rdl.TableCellType CreateGroupingFooterCell(uint span, Object o) {
        Rdl.TableCellType table_cell = new Rdl.TableCellType();
        if (span != 0) {
            table_cell.Items = new Object[] { span, CreateGroupingFooterCellReportItems(o) };
        } else {
            table_cell.Items = new Object[] { CreateGroupingFooterCellReportItems(o) };
        }

        return table_cell;
    }

    /// <summary>
    /// Tworzy pojedyncza komorke stopki grupy
    /// </summary>
    /// <param name="o"></param>
    /// <returns></returns>
    protected virtual Rdl.ReportItemsType CreateGroupingFooterCellReportItems(Object o) {
        Rdl.ReportItemsType report_items = new Rdl.ReportItemsType();

        report_items.Items = new Object[] { CreateGroupingFooterCellTextbox(o) };

        return report_items;
    }
    protected virtual Rdl.TextboxType CreateGroupingFooterCellTextbox(object o) {
        Rdl.TextboxType textbox = new Rdl.TextboxType();
        textbox.Name = "FooterTableCell_" + Numeracja_Komorek;
        string value = "FooterTableCell_" + Numeracja_Komorek;
        textbox.Items = new Object[] { value, Styl.ZrobStyl(), true };
        textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow};
        return textbox;
    }

    #endregion


    /// <summary>
    /// The name is generated from Numeracja_Komorek; Top is left unchanged.
    /// </summary>
    protected virtual Rdl.TextboxType CreateTextbox(string Value, int left, int top, int width, int height, bool cangrow, Rdl.StyleType styl) {
        return CreateTextbox("TextBox_" + Numeracja_Komorek, Value, left, top, width, height, cangrow, styl);
    }

    /// <summary>
    /// Same as CreateTextbox, but the textbox height is added to the static Top, so successive
    /// calls can stack items by reading Top for the next one's top.
    /// </summary>
    protected virtual Rdl.TextboxType CreateTextboxAddHeight(string Value, int left, int top, int width, int height, bool cangrow, Rdl.StyleType styl) {
        return CreateTextboxDefinition("TextBox_" + Numeracja_Komorek, Value, left, top, width, height, cangrow, styl, true);
    }

    protected virtual Rdl.TextboxType CreateTextbox(string Name, string Value, int left, int top, int width, int height, bool cangrow, Rdl.StyleType styl) {
        return CreateTextboxDefinition(Name, Value, left, top, width, height, cangrow, styl, false);
    }
    protected virtual Rdl.TextboxType CreateTextboxAddHeight(string Name, string Value, int left, int top, int width, int height, bool cangrow, Rdl.StyleType styl) {
        return CreateTextboxDefinition(Name, Value, left, top, width, height, cangrow, styl, true);
    }
    /// <summary>
    /// Position and size are integers written as mm strings in the order Left, Top, Width, Height,
    /// matching the names array, so (2, 0, 198, 7) becomes 2mm, 0mm, 198mm, 7mm. Only the height is
    /// added to Top, and only when addheight is true; the top argument plays no part in that.
    /// </summary>
    private Rdl.TextboxType CreateTextboxDefinition(string Name, string Value, int left, int top, int width, int height, bool cangrow, Rdl.StyleType styl, bool addheight) {
        Rdl.TextboxType textbox = new Rdl.TextboxType();
        textbox.Name = Name;
        textbox.Items = new Object[] { Value, styl, cangrow, left + "mm", top + "mm", width + "mm", height + "mm" };
        textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow, Rdl.ItemsChoiceType14.Left, Rdl.ItemsChoiceType14.Top, Rdl.ItemsChoiceType14.Width, Rdl.ItemsChoiceType14.Height };
        if (addheight) {
            Top += height;
        }
        return textbox;
    }

    /// <summary>
    /// Tworzy pojedynczy vidocznosc raportu - testuje ta metode
    /// </summary >
    /// <param name="hidden">true - nie widoczny</param>
    protected virtual Rdl.VisibilityType CreateVisibility(string hidden) {

        Rdl.VisibilityType visi = new Rdl.VisibilityType();

        visi.Items = new Object[] { hidden };
        visi.ItemsElementName = new Rdl.ItemsChoiceType9[] { Rdl.ItemsChoiceType9.Hidden };
        return visi;
    }

    /// <summary>
    /// Tworzy pojedynczy element linia
    /// </summary >
    /// <param name="Top"></param>
    protected virtual Rdl.LineType CreateLine(int Top) {
        // A line at the given top with zero height, so it is horizontal; no Left or Width is set.
        // The parameter hides the static Top field and leaves it unchanged.
        Rdl.LineType line = new Rdl.LineType();
        line.Name = "Linia_" + Numeracja_Komorek;
        line.Items = new Object[] { Top + "mm", 0u, "0mm" };
        line.ItemsElementName = new Rdl.ItemsChoiceType11[] { Rdl.ItemsChoiceType11.Top, Rdl.ItemsChoiceType11.ZIndex, Rdl.ItemsChoiceType11.Height };
        return line;
    }

    #region ~REPORT ITEMS - RECTANGLE~
    /// <summary>
    /// Tworzy prostokąt
    /// </summary>
    /// <param name="elementy"></param>
    /// <param name="Left"></param>
    /// <param name="Top"></param>
    /// <param name="Width"></param>
    /// <param name="Height"></param>
    /// <param name="styl"></param>
    /// <param name="pagebreakatstart"></param>
    /// <param name="pagebreakatend"></param>
    /// <returns></returns>
    public virtual Rdl.RectangleType CreateRectangle(Rdl.ReportItemsType elementy, int Left, int Top, int Width, int Height, Rdl.StyleType styl, bool pagebreakatstart, bool pagebreakatend) {
        return CreateRectangleDefinition(elementy, Left, Top, Width, Height, styl, pagebreakatstart, pagebreakatend, false);
    }
    public virtual Rdl.RectangleType CreateRectangleAddHeight(Rdl.ReportItemsType elementy, int Left, int Top, int Width, int Height, Rdl.StyleType styl, bool pagebreakatstart, bool pagebreakatend) {
        return CreateRectangleDefinition(elementy, Left, Top, Width, Height, styl, pagebreakatstart, pagebreakatend, true);
    }
    public virtual Rdl.RectangleType CreateRectangle(Rdl.ReportItemsType elementy, int Left, int Top, int Width, int Height, Rdl.StyleType styl, bool pagebreakatstart) {
        return CreateRectangleDefinition(elementy, Left, Top, Width, Height, styl, pagebreakatstart, false, false);
    }
    public virtual Rdl.RectangleType CreateRectangleAddHeight(Rdl.ReportItemsType elementy, int Left, int Top, int Width, int Height, Rdl.StyleType styl, bool pagebreakatstart) {
        return CreateRectangleDefinition(elementy, Left, Top, Width, Height, styl, pagebreakatstart, false, true);
    }
    /// <summary>
    /// Items pair with names in order: ReportItems, Left, Top, Width, Height, Style,
    /// PageBreakAtStart, PageBreakAtEnd. When czydodawacwysokosc is set, Height is added to the
    /// static field, written as WzorRaportuv3.Top because the parameter Top hides it.
    /// </summary>
    private Rdl.RectangleType CreateRectangleDefinition(Rdl.ReportItemsType elementy, int Left, int Top, int Width, int Height, Rdl.StyleType styl, bool pagebreakatstart, bool pagebreakatend, bool czydodawacwysokosc) {

        Rdl.RectangleType rectang = new Rdl.RectangleType();
        rectang.Name = "Rectangle_" + Numeracja_Komorek;
        rectang.Items = new Object[] { elementy, Left + "mm", Top + "mm", Width + "mm", Height + "mm", styl, pagebreakatstart, pagebreakatend };
        rectang.ItemsElementName = new Rdl.ItemsChoiceType12[] { Rdl.ItemsChoiceType12.ReportItems, Rdl.ItemsChoiceType12.Left, Rdl.ItemsChoiceType12.Top, Rdl.ItemsChoiceType12.Width, Rdl.ItemsChoiceType12.Height, Rdl.ItemsChoiceType12.Style, Rdl.ItemsChoiceType12.PageBreakAtStart, Rdl.ItemsChoiceType12.PageBreakAtEnd };
        if (czydodawacwysokosc) {
            WzorRaportuv3.Top += Height;
        }
        return rectang;
    }
    /// <summary>
    /// Tworzy elementy raportu rectangle
    /// </summary>
    protected Rdl.ReportItemsType CreateRectangleItems(object[] elementy) {
        // Null or empty input returns null rather than an empty ReportItems node.
        if (elementy != null && elementy.Length > 0) {
            Rdl.ReportItemsType rep_items = new Rdl.ReportItemsType();
            rep_items.Items = elementy;
            return rep_items;
        } else {
            return null;
        }
    }
    #endregion

    #region ~REPORT ITEMS - IMAGE~
    /// <summary>
    /// References a JPEG on disk through a file: path; External source with FitProportional sizing
    /// keeps the picture's aspect ratio inside the box.
    /// </summary>
    public Rdl.ImageType CreateImageJPGExternalFile(string path, int Left, int Top, int Width, int Height, Rdl.StyleType styl) {

        Rdl.ImageType image = new Rdl.ImageType();
        image.Name = "Image_" + Numeracja_Komorek;
        image.Items = new Object[] { "file:" + path, Left + "mm", Top + "mm", Width + "mm", Height + "mm", styl, Rdl.ImageTypeSource.External, Rdl.ImageTypeSizing.FitProportional, "image/jpeg" };
        image.ItemsElementName = new Rdl.ItemsChoiceType15[] { Rdl.ItemsChoiceType15.Value, Rdl.ItemsChoiceType15.Left, Rdl.ItemsChoiceType15.Top, Rdl.ItemsChoiceType15.Width, Rdl.ItemsChoiceType15.Height, Rdl.ItemsChoiceType15.Style, Rdl.ItemsChoiceType15.Source, Rdl.ItemsChoiceType15.Sizing, Rdl.ItemsChoiceType15.MIMEType };
        return image;
    }
    /// <summary>
    /// value is the name of an embedded image, such as a column's nazwa_pola, not image data.
    /// </summary>
    public Rdl.ImageType CreateImage(string value, int Left, int Top, int Width, int Height, Rdl.StyleType styl) {

        Rdl.ImageType image = new Rdl.ImageType();
        image.Name = "Image_" + Numeracja_Komorek;
        image.Items = new Object[] { value, Left + "mm", Top + "mm", Width + "mm", Height + "mm", styl, Rdl.ImageTypeSource.Embedded, Rdl.ImageTypeSizing.FitProportional, "image/png" };
        image.ItemsElementName = new Rdl.ItemsChoiceType15[] { Rdl.ItemsChoiceType15.Value, Rdl.ItemsChoiceType15.Left, Rdl.ItemsChoiceType15.Top, Rdl.ItemsChoiceType15.Width, Rdl.ItemsChoiceType15.Height, Rdl.ItemsChoiceType15.Style, Rdl.ItemsChoiceType15.Source, Rdl.ItemsChoiceType15.Sizing, Rdl.ItemsChoiceType15.MIMEType };
        return image;
    }
    /// <summary>
    /// Uses the given Styl, or a new one when null, sets the StaleRaportu background colour in
    /// grayscale mode and zeroes all paddings so the picture fills its box, then converts it to an
    /// Rdl style.
    /// </summary>
    public Rdl.ImageType CreateImage(string value, int Left, int Top, int Width, int Height, Styl styl) {
        Styl styl2 = new Styl();
        if (styl != null) {
            styl2 = styl;
        }
        if (BlackAndWhite) {
            styl2.BackgroundColor = StaleRaportu.BackgroundColor;
        }
        styl2.PaddingBottom = 0;
        styl2.PaddingLeft = 0;
        styl2.PaddingRight = 0;
        styl2.PaddingTop = 0;
        return CreateImage(value, Left, Top, Width, Height, styl2.ToStyl());
    }

    public Rdl.ImageType CreateImage(string value, int Left, int Top, int Width, int Height) {
        return CreateImage(value, Left, Top, Width, Height, Styl.ZrobStyl());
    }
    /// <summary>
    /// Returns a new bitmap of the same size drawn through a colour matrix: each output colour
    /// channel is 0.3 R + 0.59 G + 0.11 B of the source pixel and alpha is kept, so pure red (255,
    /// 0, 0) becomes about 76.5 in every channel. The original bitmap is not changed.
    /// </summary>
    public static Bitmap MakeGrayscale3(Bitmap original) {
        //create a blank bitmap the same size as original
        Bitmap newBitmap = new Bitmap(original.Width, original.Height);

        //get a graphics object from the new image
        Graphics g = Graphics.FromImage(newBitmap);

        //create the grayscale ColorMatrix
        System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
           new float[][] {
      new float[] {.3f, .3f, .3f, 0, 0},
      new float[] {.59f, .59f, .59f, 0, 0},
      new float[] {.11f, .11f, .11f, 0, 0},
      new float[] {0, 0, 0, 1, 0},
      new float[] {0, 0, 0, 0, 1}
           });

        //create some image attributes
        System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

        //set the color matrix attribute
        attributes.SetColorMatrix(colorMatrix);

        //draw the original image on the new image
        //using the grayscale color matrix
        g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                    0, 0, original.Width, original.Height, System.Drawing.GraphicsUnit.Pixel, attributes);

        //dispose the Graphics object
        g.Dispose();
        return newBitmap;
    }
    #endregion

    #region ~REPORT ITEMS - CODE~
    /// <summary>
    /// The base report carries no embedded code.
    /// </summary>
    protected virtual string CreateCode() {
        return "";
    }
    /// <summary>
    /// One code module entry holding the given assembly name.
    /// </summary>
    protected virtual Rdl.CodeModulesType CreateCodeModules(string assembly_full_name) {
        Rdl.CodeModulesType codemodules = new Rdl.CodeModulesType();
        codemodules.CodeModule = new String[] { assembly_full_name };
        return codemodules;
    }
    #endregion

    /// <summary>
    /// Zamienia RTF na obrazek z wykresem uzyciem metufck
    /// </summary>
    /// <param name="Sciezka"></param>
    /// <param name="max_szerokosc_pt"></param>
    /// <param name="max_wysokosc_pt"></param>
    /// <returns></returns>
    public Image ZrobPngZRtfZPliku(string Sciezka, int max_szerokosc_pt, int max_wysokosc_pt) {

        // Loads RTF from the file into the shared rtfConverter, then renders it with the width
        // limit.
        rtfConverter.LoadFile(Sciezka);
        return ZrobPngZRtf(max_szerokosc_pt);

    }
    /// <summary>
    /// Zamienia RTF na obrazek z wykresem uzyciem metufck
    /// </summary>
    /// <param name="RTF"></param>
    /// <param name="max_szerokosc_pt"></param>
    /// <param name="max_wysokosc_pt"></param>
    /// <returns></returns>
    public Image ZrobPngZRtf(string RTF, int max_szerokosc_pt, int max_wysokosc_pt) {
        // Replaces the shared converter's RTF before rendering, so a later call overwrites it.
        rtfConverter.Rtf = RTF;
        return ZrobPngZRtf(max_szerokosc_pt);
    }
    /// <summary>
    /// Zamienia RTF na obrazek z wykresem uzyciem metufck
    /// </summary>
    /// <param name="max_szerokosc_pt"></param>
    /// <returns></returns>
    private Image ZrobPngZRtf(int max_szerokosc_pt) {

        // The width limit is scaled by 4.5 and the height fixed at 50 before printing, so 100
        // gives a 450 × 50 print area, and the bitmap below is three times that, 1350 × 150.
        max_szerokosc_pt = (int)(max_szerokosc_pt * 4.5);
        int max_wysokosc_pt2 = 50;
        // The device context of a 1 × 1 bitmap serves as the reference device for the metafile
        // written to temp_emf1.emf in the working directory; the HDC is released before the
        // Graphics is disposed.
        Graphics h = Graphics.FromImage(new Bitmap(1, 1, PixelFormat.Format32bppArgb));
        IntPtr ip = h.GetHdc();
        Metafile metaFile = new Metafile(@"" + MeterDataWindow.OknoDanych.KatalogRoboczy + "\\temp_emf1.emf", ip);
        h.ReleaseHdc();
        h.Dispose();

        Graphics graphics = Graphics.FromImage(metaFile);
        // Prints the whole RTF text into the metafile, limited to the print area.
        rtfConverter._Rtf.Print(0, rtfConverter._Rtf.Rtf.Length, graphics, new Rectangle(0, 0, max_szerokosc_pt, max_wysokosc_pt2));
        graphics.Dispose();
        int zwiekszenie = 3;


        // The scale transform draws the metafile at three times its size on a white background,
        // giving a larger raster of the same content.
        Image img = new Bitmap(new Bitmap(max_szerokosc_pt * zwiekszenie, max_wysokosc_pt2 * zwiekszenie, PixelFormat.Format32bppArgb));
        Graphics g = Graphics.FromImage(img);
        g.ScaleTransform(zwiekszenie, zwiekszenie);
        g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, img.Width, img.Height));
        g.DrawImageUnscaled(metaFile, 0, 0);
        metaFile.Dispose();
        g.Dispose();

        // Trailing white rows are trimmed, then the result is also saved as a BMP in the working
        // directory.
        img = Crop(img);
        img.Save(MeterDataWindow.OknoDanych.KatalogRoboczy + "\\temp_emf4_po_crop.bmp", ImageFormat.Bmp);

        return img;
    }


    /// <summary>
    /// Wycina Image
    /// </summary>
    /// <param name="img"></param>
    /// <param name="Top">przesuniecie w poziomie</param>
    /// <param name="Left">przesuniecie w pionie</param>
    /// <param name="Width">szerokosc wyniku</param>
    /// <param name="Height">wysokosc wyniku</param>
    public static Image Crop(Image img, int Top, int Left, int Width, int Height) {

        // The output is Width × Height and the source is drawn at the negated offsets, so
        // Crop(img, 10, 5, 100, 50) returns the 100 × 50 region whose upper-left corner is source
        // pixel (10, 5).
        Bitmap nOriginalImage = new Bitmap(Width, Height);

        Graphics g = Graphics.FromImage(nOriginalImage);
        g.DrawImageUnscaled(img, Top * -1, Left * -1, nOriginalImage.Width, nOriginalImage.Height); //left, top

        return nOriginalImage;

    }
    /// <summary>
    /// Wycina Image
    /// </summary>
    /// <param name="img"></param>
    /// <param name="Width">szerokosc wyniku</param>
    /// <param name="Height">wysokosc wyniku</param>
    public static Image Crop(Image img, int Width, int Height) {
        return Crop(img, 0, 0, Width, Height);
    }
    /// <summary>
    /// Scans rows from the bottom up; in each row it stops at the first pixel that differs from
    /// MaskColor, and the first such row y becomes the output height, so a 150-row image whose
    /// lowest non-mask pixel is in row 120 yields 120 rows. If every pixel matches, the full height
    /// is kept; the width never changes. An exception during the scan is swallowed and changeHeight
    /// stays as last set.
    /// </summary>
    public static Image Crop(Image img, Color MaskColor) {
        Bitmap nOriginalImage = new Bitmap(img);
        Graphics g = Graphics.FromImage(nOriginalImage);
        Color pixelColor = Color.White;
        Color maskColor2 = MaskColor;

        //od konca sprawdza piksla
        int changeHeight = nOriginalImage.Height;
        try {
            // pixelColor carries the last pixel examined out of the inner loop, so the check after
            // it tells whether this row held a non-mask pixel.
            for (int y = (nOriginalImage.Height - 1); y >= 0; y--) {
                for (int x = 0; x < nOriginalImage.Width; x++) {
                    pixelColor = nOriginalImage.GetPixel(x, y);

                    if (pixelColor.ToArgb() != maskColor2.ToArgb()) {
                        break;
                    }
                }
                if (pixelColor.ToArgb() != maskColor2.ToArgb()) {
                    changeHeight = y;
                    break;
                }
            }
        } catch (Exception) { }

        return Crop(img, 0, 0, nOriginalImage.Width, changeHeight);
    }
    /// <summary>
    /// Wycina bialą obwódke obrazka
    /// </summary>
    public static Image Crop(Image img) {
        // Compares against white, so only white rows at the bottom are removed.
        Bitmap nGetPixel = new Bitmap(img);
        Color colorTransparent = Color.White;
        return Crop(img, colorTransparent);

    }
    #endregion
}
