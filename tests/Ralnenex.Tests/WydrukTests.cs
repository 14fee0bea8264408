/*
 * Exercises the protocol printout from option gathering to rendered pages. The constructor points
 * the static `Program` state at a fresh test directory, opens a protocol and writes title data
 * plus one R03 group holding one measurement. Each test then gets `ReportPrintOptions` by calling
 * private main-window and selection-form methods through reflection. It builds RDL streams with
 * the page classes and checks the XML text, the PDF rendered by `LocalReport`, or the sheets that
 * `WholePagePrintPreview` produces through a `PreviewPrintController`. The tests share `Program`
 * statics, so their xUnit collection keeps them from running in parallel, and `Dispose` closes
 * everything and deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.Reporting.WinForms;
using RalneNex.Okno_Glowne;
using RalneNex.Wydruk;
using Xunit;

/// <summary>
/// Wydruk protokołu (pełny i skrócony): okno wyboru elementów z danymi okna głównego, strony RDL
/// z klas Strona*/WzorStrony*/WydrukSkrocony i podgląd WholePagePrintPreview. Protokół ze stroną
/// tytułową i wierszem R03 powstaje z szablonu Data\protocol.mdb, jak w Program.Main.
/// </summary>
[Collection("Okno główne")]
public class WydrukTests : IDisposable
{
    /// <summary>
    /// Per-test working directory ending in a separator, because paths below are built by plain
    /// concatenation. `Dispose` removes it recursively.
    /// </summary>
    private readonly string _katalog;

    public WydrukTests()
    {
        _katalog = JetTests.KatalogTestu();
        string dane = _katalog + "Data" + Path.DirectorySeparatorChar;
        // `File.Copy` without overwrite throws if `ColumnsSetup.xml` already exists, so this
        // relies on each test getting a fresh copy of the data directory.
        File.Copy(dane + "ColumnsSetup_default.xml", dane + "ColumnsSetup.xml");
        // The working directory is stored without its trailing separator, while the local data
        // path below keeps it.
        Program.KatalogRoboczy = _katalog.TrimEnd(Path.DirectorySeparatorChar);
        Program.KatalogRoboczyLocalData = dane;
        Program.lang = new Lang(dane + "lang.xml");
        Program.jezyk = Program.lang.WczytajJezyk();
        Program.lang.LadujStringi();
        Program.plikPowiazan = new Napisy(dane + "linksTelbetor.xml", false);
        Program.OpcjeKolumnGlobalne = new Napisy(dane + "ColumnsSetupGlobal.xml", false);
        // `defaultSetting` survives between tests because it is static, so it is created only
        // once. Tests that change it must restore the old value, as the binding-margin test does
        // in its `finally`.
        if (Program.defaultSetting == null)
            Program.defaultSetting = new RalneNex.RalneNexdefaultSetting(defaultSetting.Directory.Application);
        Program.slowniki = new ClassSlowniki(dane + "slownik.xml");
        Program.BazaData = new BazaDataMDB(dane);
        // Demo mode is switched on before the main form exists; the full-print test expects the
        // embedded "demo" background image that this produces.
        Program.demo = true;
        Program.MainForm = new RalneNex.FrmMain();
        Program.MainForm.OtworzProtokul(_katalog + "hala.dsl4", true);

        // Strona tytułowa i jeden pomiar R03, przez klasy raportów jak okna raportów.
        Protokol protokol = Program.MainForm.protokol;
        // The report classes take the protocol's connection and save point by `ref`, so they work
        // on the open protocol's database directly.
        RaportTITLE tytul = new RaportTITLE(ref protokol.Connection, ref protokol.SavePoint);
        tytul.TytulProtokolu = "Hala nr 2";
        tytul.WlascicielObiektu = "Zakład Energetyczny";
        // The title data is saved and the title object disposed before any R03 work starts on the
        // same connection.
        tytul.ZapiszDane();
        tytul.Dispose();
        // The R03 report must exist and the tables be recomputed before `Raport3` can fill its
        // column setup and accept rows.
        Assert.True(protokol.UtworzNowyRaport(EnumRaportow.R03, true));
        protokol.WyliczTabele();
        Raport3 r03 = new Raport3(ref protokol.Connection, ref protokol.SavePoint);
        r03.FillColumnSetup();
        // The group title comes first so that the measurement added next belongs to it; the
        // rendered R03 page is later expected to show this title before the measurement.
        Assert.True(r03.DodajTytulSQL("Rozdzielnia RG-1", null, false, null, true, 0, 0));
        DataStorage pomiar = new DataStorage();
        pomiar.AddCell("R00_Name", "Gniazdo biuro");
        pomiar.AddCell("R03_Uo", "230");
        pomiar.AddCell("R00_Warnings", "Brak ciągłości PE");
        // The returned value must be positive for the insert to count as successful. The name and
        // Uo values reappear in the rendered R03 and shortened pages.
        Assert.True(r03.DodajPomiarManualnieNaKoncuSQL(1, pomiar, 1, false) > 0);
        r03.Dispose();
    }

    public void Dispose()
    {
        // The protocol may already be closed or never opened, hence the null check.
        if (Program.MainForm.protokol != null)
            Program.MainForm.protokol.Close(false, null);
        Program.MainForm.Dispose();
        Program.BazaData.Dispose();
        // The directory is deleted only after the protocol, form and database have been closed and
        // disposed.
        Directory.Delete(_katalog, true);
    }

    /// <summary>
    /// Calls an instance method by name whether it is public or not, returning its result boxed. A
    /// missing name yields a null `MethodInfo` and so a `NullReferenceException`; exceptions thrown
    /// inside arrive wrapped in `TargetInvocationException`.
    /// </summary>
    private static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
    {
        return obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obiekt, argumenty);
    }

    /// <summary>
    /// Opcje wydruku z okna wyboru elementów, z danymi, które daje mu przycisk drukowania okna głównego.
    /// </summary>
    private static ReportPrintOptions Opcje(bool skrocony)
    {
        RalneNex.FrmMain okno = Program.MainForm;
        // The element list the main window builds for printing; one entry per report present in
        // the protocol.
        List<ClassPrzekazRaport> elementy = (List<ClassPrzekazRaport>)Wywolaj(okno, "ZrobPrzekazanie");
        using (FrmChosePrintElements wybor = new FrmChosePrintElements(elementy, (DataTable)Wywolaj(okno, "DajTabeleMierniki"), (DataTable)Wywolaj(okno, "DajTabelaGlobalne"), (DataStorage)Wywolaj(okno, "DajNosicieTlitle"), (DataTable)Wywolaj(okno, "DajListaOsoby"), skrocony))
        {
            // Passing every element's table name selects all of them, so the options include every
            // report. The form is disposed by the `using` after the options are returned.
            return (ReportPrintOptions)Wywolaj(wybor, "SetReportPrintOptions", elementy.ConvertAll(e => e.tabela.TableName));
        }
    }

    private static string Tekst(MemoryStream rdl)
    {
        Assert.NotNull(rdl);
        // `ToArray` copies the whole buffer regardless of `Position`, so the stream does not need
        // rewinding here.
        return Encoding.UTF8.GetString(rdl.ToArray());
    }

    /// <summary>Tekst stron wyrenderowanych z definicji z danymi elementu (jak podgląd: "DataSet_" + tabela).</summary>
    private static string Strony(MemoryStream rdl, DataTable dane)
    {
        // `LoadReportDefinition` reads from the current position, so the stream is rewound to
        // expose the whole definition.
        rdl.Position = 0;
        LocalReport raport = new LocalReport();
        raport.LoadReportDefinition(rdl);
        // The data source name must match the RDL's `DataSetName`, which is "DataSet_" plus the
        // table name, as the shortened-print test asserts.
        raport.DataSources.Add(new ReportDataSource("DataSet_" + dane.TableName, dane));
        string mime, kodowanie, rozszerzenie;
        string[] strumienie;
        Warning[] ostrzezenia;
        // ISO-8859-1 maps each byte to exactly one character, so the PDF's literal text strings
        // can be searched with plain `Contains` and regex checks.
        return Encoding.GetEncoding("ISO-8859-1").GetString(raport.Render("PDF", null, out mime, out kodowanie, out rozszerzenie, out strumienie, out ostrzezenia));
    }

    /// <summary>Liczba stron, które podgląd wygenerował po pokazaniu i które wysłałby do drukarki.</summary>
    private static int StronyPodgladu(ReportPrintOptions opcje)
    {
        using (WholePagePrintPreview podglad = new WholePagePrintPreview(opcje))
        {
            // `Generuj` fills the preview's pages. Printing through a `PreviewPrintController`
            // then captures each sheet instead of sending it to a printer, so the array length is
            // the page count.
            Wywolaj(podglad, "Generuj");
            PreviewPrintController kontroler = new PreviewPrintController();
            podglad.Document.PrintController = kontroler;
            podglad.Document.Print();
            return kontroler.GetPreviewPageInfo().Length;
        }
    }

    [Fact]
    public void PelnyWydrukNiesieStroneTytulowaPomiarySpisTresciIZnakDemo()
    {
        ReportPrintOptions o = Opcje(false);
        Assert.True(o.TitleStronaTytulowa);
        // Only one report was created, so exactly one element is expected to print.
        ClassPrzekazRaport r03 = Assert.Single(o.ReportElementsToPrint);
        XmlSerializer s = new XmlSerializer(typeof(Rdl.Report));

        // The title page is built from a TITLE element carrying the test-list table and the title
        // data saved in the constructor.
        string tytulowa = Tekst(WzorStronyRalneNex.Tworz(s, EnumOrientacja.Pionowa, false, false, false, new ClassPrzekazRaport(EnumRaportow.TITLE, StaleRaportu.SekcjaStronaTytulowa, o.TabelaListaBadan, o.Dane_Title), o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o));
        Assert.Contains("Hala nr 2", tytulowa);
        Assert.Contains("Zakład Energetyczny", tytulowa);
        // W wersji demo tło treści strony to osadzony obrazek "demo".
        Assert.Matches("<BackgroundImage>\\s*<MIMEType>image/png</MIMEType>\\s*<Source>Embedded</Source>\\s*<Value>demo</Value>", tytulowa);
        Assert.Contains("<EmbeddedImage Name=\"demo\">", tytulowa);

        MemoryStream pomiary = WzorStronyRalneNex.Tworz(s, r03.orientacja_strony, false, o.PageLegendaDoTabeli, o.PageInformacjeDodatkowe, r03, o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o);
        Assert.Contains("Fields!R00_Name.Value", Tekst(pomiary));
        // Kolumna bez jednostki (Symbol, Nazwa, Ocena) ma w nagłówku samą nazwę.
        Assert.DoesNotContain("[!!!]", Tekst(pomiary));
        string strony = Strony(pomiary, r03.tabela);
        // Tytuł grupy nad jej pomiarami; wiersz pomiaru: nazwa, a kilka kolumn dalej Uo.
        Assert.Matches("Rozdzielnia RG-1[^G]*Gniazdo biuro[ |]*230", strony);

        // Strona uwag: kolumny bez jednostki (Lp., Symbol, Nazwa, Uwagi) też mają w nagłówku samą nazwę.
        string uwagi = Tekst(WzorStronyRalneNex.Tworz(s, EnumOrientacja.Pionowa, false, false, false, new ClassPrzekazRaport(EnumRaportow.UWAGI, StaleRaportu.SekcjaUwagi, o.TabelaUwagi), o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o));
        Assert.Contains("Fields!R00_Warnings.Value", uwagi);
        Assert.DoesNotContain("[!!!]", uwagi);

        // One table-of-contents entry, R03 on page 3; the page must show the report's name taken
        // from the language file.
        string spis = Tekst(StronaSpisTresci.Tworz(s, EnumOrientacja.Pionowa, false, new List<PotrzebneDoSpisuTresci> { new PotrzebneDoSpisuTresci { NrRaportu = EnumRaportow.R03, NrStorny = 3 } }));
        Assert.Contains(r03.tekstNazwaStronyZLang, spis);

        // Strona tytułowa, spis treści, R03 i podsumowanie.
        Assert.True(StronyPodgladu(o) >= 4);
    }

    /// <summary>
    /// Strona pozioma (lewa połowa czarna) na arkuszu, który dał dokument podglądu: połowy strony
    /// leżą wzdłuż dłuższego boku arkusza, czyli strona nie jest ściśnięta w poprzek arkusza.
    /// </summary>
    [Fact]
    public void StronaPoziomaZachowujeNaArkuszuOrientacjeIProporcje()
    {
        using (WholePagePrintPreview podglad = new WholePagePrintPreview(Opcje(false)))
        {
            Wywolaj(podglad, "Generuj");
            // A 297 by 210 bitmap has A4 landscape proportions; filling columns 0–147 makes the
            // left half black and the right half white.
            Bitmap strona = new Bitmap(297, 210);
            using (Graphics g = Graphics.FromImage(strona))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, 148, 210);
            }
            // `strony` is private, so reflection reaches it after `Generuj`. Replacing its
            // contents makes the print run emit only this test page, which `Assert.Single` then
            // checks.
            List<Image> strony = (List<Image>)typeof(WholePagePrintPreview).GetField("strony", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(podglad);
            strony.Clear();
            strony.Add(strona);
            PreviewPrintController kontroler = new PreviewPrintController();
            podglad.Document.PrintController = kontroler;
            podglad.Document.Print();
            Bitmap arkusz = new Bitmap(Assert.Single(kontroler.GetPreviewPageInfo()).Image);
            int w = arkusz.Width, h = arkusz.Height;
            Func<int, int, int> kolor = (x, y) => arkusz.GetPixel(x, y).ToArgb();
            // The sheet is sampled at quarter points. On a landscape sheet of, say, 1100×850,
            // pixel (275,212) falls in the black half and (825,212) in the white half, while
            // (275,637) stays black. A squeezed or rotated page would break those equalities.
            if (w < h)
            {
                // Arkusz pionowy: strona obrócona, jej połowy to góra i dół arkusza.
                Assert.NotEqual(kolor(w / 4, h / 4), kolor(w / 4, 3 * h / 4));
                Assert.Equal(kolor(w / 4, h / 4), kolor(3 * w / 4, h / 4));
            }
            else
            {
                Assert.NotEqual(kolor(w / 4, h / 4), kolor(3 * w / 4, h / 4));
                Assert.Equal(kolor(w / 4, h / 4), kolor(w / 4, 3 * h / 4));
            }
        }
    }

    /// <summary>Margines na oprawę do 25 mm: strona tytułowa zostaje pionowa, z listą badań.</summary>
    [Fact]
    public void StronaTytulowaIUwagZMarginesemNaOprawePozostajaPionowe()
    {
        ReportPrintOptions o = Opcje(false);
        // The old binding margin is saved because `defaultSetting` is shared static state, and it
        // is restored in `finally` even if an assertion fails.
        int oprawa = Program.defaultSetting.Report_Margin_Oprawa;
        Program.defaultSetting.Report_Margin_Oprawa = 25;
        try
        {
            XmlSerializer s = new XmlSerializer(typeof(Rdl.Report));
            MemoryStream tytulowa = WzorStronyRalneNex.Tworz(s, EnumOrientacja.Pionowa, false, false, false, new ClassPrzekazRaport(EnumRaportow.TITLE, StaleRaportu.SekcjaStronaTytulowa, o.TabelaListaBadan, o.Dane_Title), o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o);
            // 210mm is the A4 portrait width, so the page did not switch to landscape despite the
            // 25 mm margin.
            Assert.Contains("<PageWidth>210mm</PageWidth>", Tekst(tytulowa));
            // Lista badań: nazwa raportu R03 ("Badanie skuteczności ...").
            Assert.Contains("Badanie skuteczno", Strony(tytulowa, o.TabelaListaBadan));
            // Strona uwag tak samo.
            Assert.Contains("<PageWidth>210mm</PageWidth>", Tekst(WzorStronyRalneNex.Tworz(s, EnumOrientacja.Pionowa, false, false, false, new ClassPrzekazRaport(EnumRaportow.UWAGI, StaleRaportu.SekcjaUwagi, o.TabelaUwagi), o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o)));
        }
        finally
        {
            Program.defaultSetting.Report_Margin_Oprawa = oprawa;
        }
    }

    /// <summary>Eksport PDF: strona pionowa na arkuszu pionowym, pozioma na poziomym.</summary>
    [Fact]
    public void EksportPdfKladzieStroneNaArkuszuJejOrientacji()
    {
        using (WholePagePrintPreview podglad = new WholePagePrintPreview(Opcje(false)))
        {
            Wywolaj(podglad, "Generuj");
            // After generation the private page list is replaced with one portrait and one
            // landscape bitmap, in that order.
            List<Image> strony = (List<Image>)typeof(WholePagePrintPreview).GetField("strony", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(podglad);
            strony.Clear();
            strony.Add(new Bitmap(210, 297));
            strony.Add(new Bitmap(297, 210));
            MemoryStream pdf = new MemoryStream();
            // The document starts as A3; the test checks that each PDF page takes its image's
            // orientation rather than this initial size.
            iTextSharp.text.Document dokument = new iTextSharp.text.Document(iTextSharp.text.PageSize.A3);
            iTextSharp.text.pdf.PdfWriter.GetInstance(dokument, pdf);
            // `pdfDoc` is private to the base class `RibbonPrintPreviewDialog`, and reflection
            // does not return private fields of base types, so the declaring type is used.
            typeof(RibbonPrintPreviewDialog).GetField("pdfDoc", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(podglad, dokument);
            dokument.Open();
            Wywolaj(podglad, "FillPdfWithElements", iTextSharp.text.PageSize.A3);
            // Closing the document finishes writing the PDF into the memory stream before it is
            // read back.
            dokument.Close();
            iTextSharp.text.pdf.PdfReader czytnik = new iTextSharp.text.pdf.PdfReader(pdf.ToArray());
            Assert.Equal(2, czytnik.NumberOfPages);
            // `GetPageSizeWithRotation` accounts for any page rotation, so the check is on the
            // orientation as displayed.
            Assert.True(czytnik.GetPageSizeWithRotation(1).Width < czytnik.GetPageSizeWithRotation(1).Height);
            Assert.True(czytnik.GetPageSizeWithRotation(2).Width > czytnik.GetPageSizeWithRotation(2).Height);
        }
    }

    /// <summary>Podsumowanie: nazwisko z imieniem, nr uprawnień i stanowisko pomiarowca w osobnych liniach.</summary>
    [Fact]
    public void PodsumowanieDrukujeDanePomiarowcaWOsobnychLiniach()
    {
        DataStorage osoba = new DataStorage();
        osoba.AddCell("OSO_Nazwisko", "Kowalski");
        osoba.AddCell("OSO_Imie", "Jan");
        osoba.AddCell("OSO_NrUprawnien", "E/123/2020");
        osoba.AddCell("OSO_Stanowisko", "Kierownik");
        // The person is added before the options are gathered so that `TabelaOsoby` contains this
        // row.
        Program.MainForm.protokol.AddOsoby(osoba);
        ReportPrintOptions o = Opcje(false);
        // Opcje wydruku podglądu ustawia już strona zbudowana przed podsumowaniem.
        WzorStronyRalneNex.ReportOptions = o;
        // The row counts of the persons and meters tables are passed alongside the tables
        // themselves.
        MemoryStream rdl = StronaPodsumowanie.Tworz(new XmlSerializer(typeof(Rdl.Report)), EnumOrientacja.Pionowa, false, false, false, false, false, false, false, true, new ClassPrzekazRaport(EnumRaportow.PODSUMOWANIE, StaleRaportu.SekcjaPodsumowanie, null), o.TabelaMierniki, o.Dane_Title, o.TabelaOsoby.Rows.Count, o.TabelaMierniki.Rows.Count);
        string strony = Strony(rdl, o.TabelaOsoby);
        Assert.DoesNotContain("Chr(", strony);
        // Each value must appear, in this order, as its own literal string; `[^(]*` forbids any
        // other literal string opening between consecutive values.
        Assert.Matches("\\(Kowalski\\)[^(]*\\(Jan\\)[^(]*\\(E/123/2020\\)[^(]*\\(Kierownik", strony);
    }

    /// <summary>Dwa schematy R03 z opisami trafiają na stronę schematów: tytuły, opisy i pliki obrazków.</summary>
    [Fact]
    public void StronaSchematowNiesieObaSchematyZOpisami()
    {
        string plik = _katalog + "schemat.png";
        // A small blank PNG is saved; both schematics below point to this same file.
        new Bitmap(40, 20).Save(plik);
        Raport3 r03 = new Raport3(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
        r03.DodajSchemat(plik);
        r03.DodajSchemat(plik);
        DataTable schematy = r03.DajSchematy();
        // Comments are attached by the IDs of the rows returned, in row order, for the two added
        // schematics.
        r03.AddCommentToSchemat("Rozdzielnia RG-1", Convert.ToInt32(schematy.Rows[0]["R00k_1_ID"]));
        r03.AddCommentToSchemat("Oświetlenie hali", Convert.ToInt32(schematy.Rows[1]["R00k_1_ID"]));
        r03.Dispose();

        ReportPrintOptions o = Opcje(false);
        ClassPrzekazRaport element = Assert.Single(o.ReportElementsToPrint);
        XmlSerializer s = new XmlSerializer(typeof(Rdl.Report));
        // Jak w podglądzie: strona schematów zaraz po stronie raportu.
        WzorStronyRalneNex.Tworz(s, element.orientacja_strony, false, o.PageLegendaDoTabeli, o.PageInformacjeDodatkowe, element, o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o);
        string strona = Tekst(StronaObrazki.Tworz(s, element.orientacja_strony, false, element.schemat_sciezki_do_obrazkow, o.Dane_Title));
        // `(?s)` lets `.` cross line breaks, so the pattern checks the order: each schematic's
        // title, then its comment, then an external image source.
        Assert.Matches("(?s)Schemat nr 1.*Rozdzielnia RG-1.*<Source>External</Source>.*Schemat nr 2.*Oświetlenie hali.*<Source>External</Source>", strona);
        // Obrazek każdego schematu to zapisany plik.
        Assert.Equal(2, element.schemat_sciezki_do_obrazkow.Count);
        Assert.All(element.schemat_sciezki_do_obrazkow.Keys, plikSchematu => Assert.Contains("<Value>file:" + plikSchematu + "</Value>", strona));
    }

    [Fact]
    public void WydrukSkroconyNiesiePomiaryWJednymRaporcie()
    {
        ReportPrintOptions o = Opcje(true);
        Assert.True(o.ReportShortened);
        ClassPrzekazRaport r03 = Assert.Single(o.ReportElementsToPrint);
        EnumOrientacja orientacja = EnumOrientacja.Pionowa;

        // Orientation is passed by `ref`, so the shortened printout may change it.
        MemoryStream rdl = WydrukSkrocony.Tworz(new XmlSerializer(typeof(Rdl.Report)), ref orientacja, false, o.Dane_Title, o.ReportElementsToPrint, o.TabelaMierniki, o.TabelaDaneGlobalne, o.TabelaOsoby.Rows.Count, o.TabelaMierniki.Rows.Count, o);
        // The shortened RDL binds to the R03 table's data set by name, which is why `Strony` can
        // render it with that table.
        Assert.Contains("<DataSetName>DataSet_" + r03.tabela.TableName + "</DataSetName>", Tekst(rdl));
        Assert.Contains("Gniazdo biuro", Strony(rdl, r03.tabela));

        Assert.True(StronyPodgladu(o) >= 1);
    }

    /// <summary>
    /// Tekst RTF na stronie poziomej: przycięcie zostawia obie linie (druga krótsza od pierwszej), a
    /// drugi wydruk tym samym konwerterem znowu zaczyna od początku tekstu.
    /// </summary>
    [Fact]
    public void KonwerterRtfPrzycinaStronePoziomaIDrukujeDrugiRazOdPoczatku()
    {
        // Both converters use the same 640×480 area, so the image heights compare one line against
        // two.
        RTFConverter jednaLinia = new RTFConverter(640, 480);
        jednaLinia.Text = "Rozdzielnia RG-1";
        RTFConverter konwerter = new RTFConverter(640, 480);
        konwerter.Text = "Rozdzielnia RG-1\nHala";
        Image pierwszy = konwerter.PrintToImage();
        // For example, if the one-line image is 100 pixels high, the two-line image must exceed
        // 150, which shows the second line survived clipping.
        Assert.True(pierwszy.Height > jednaLinia.PrintToImage().Height * 3 / 2);
        // A second print with the same converter must produce an image of the same size, meaning
        // it starts again from the beginning of the text.
        Assert.Equal(pierwszy.Size, konwerter.PrintToImage().Size);
    }

    /// <summary>Podsumowanie z tabelą mierników: jej ramka zaczyna się tuż pod tytułem strony.</summary>
    [Fact]
    public void PodsumowanieRamkaMiernikowZaczynaSiePodTytulem()
    {
        ReportPrintOptions o = Opcje(false);
        WzorStronyRalneNex.ReportOptions = o;
        // An empty row makes the meters table non-empty, matching the count of 1 passed below.
        o.TabelaMierniki.Rows.Add(o.TabelaMierniki.NewRow());
        MemoryStream rdl = StronaPodsumowanie.Tworz(new XmlSerializer(typeof(Rdl.Report)), EnumOrientacja.Pionowa, false, false, false, false, false, true, false, false, new ClassPrzekazRaport(EnumRaportow.PODSUMOWANIE, StaleRaportu.SekcjaPodsumowanie, null), o.TabelaMierniki, o.Dane_Title, 0, 1);
        // The RDL is parsed from a copy of its bytes, and elements are matched by local name so
        // the RDL namespace does not matter.
        XElement cialo = XDocument.Load(new MemoryStream(rdl.ToArray())).Descendants().First(e => e.Name.LocalName == "Body");
        XElement[] elementy = cialo.Elements().First(e => e.Name.LocalName == "ReportItems").Elements().ToArray();
        Func<XElement, string, string> pole = (e, nazwa) => e.Elements().First(x => x.Name.LocalName == nazwa).Value;
        Assert.Equal("0mm", pole(elementy[0], "Top"));
        Assert.Equal("Rectangle", elementy[1].Name.LocalName);
        // The heights are compared as strings. If the title's `Height` is "12mm", the rectangle's
        // `Top` must also be exactly "12mm", placing the frame directly under the title.
        Assert.Equal(pole(elementy[0], "Height"), pole(elementy[1], "Top"));
    }
}
