/*
 * Shows a print preview of the whole test report. When the window is first shown, Generuj builds
 * each selected section as a report definition and passes it to Dodaj. Dodaj renders that
 * definition with LocalReport into PNG page images and appends them to strony. The printer path
 * uses the drukowana index across the BeginPrint, QueryPageSettings and PrintPage events to draw
 * those images one per sheet, and FillPdfWithElements writes the same images into the PDF. The
 * status events let a caller show a progress bar over generation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Reporting.WinForms;

namespace RalneNex.Wydruk
{
    /// <summary>
    /// Podglad calego protokolu: po pokazaniu okna buduje wybrane strony (RDL z klas Strona* i
    /// WzorStrony*), renderuje je przez LocalReport do obrazow stron i pokazuje je w podgladzie;
    /// drukarka i PDF z RibbonPrintPreviewDialog korzystaja z tych samych obrazow.
    /// </summary>
    class WholePagePrintPreview : RibbonPrintPreviewDialog
    {
        /// <summary>
        /// The argument is the total number of StatusUpdateValue calls in a full build: report
        /// elements plus 4.
        /// </summary>
        public event Action<int> StatusStartGenerate;
        public event Action StatusUpdateValue;
        public event Action StatusStopGenerate;

        /// <summary>
        /// Kept for the whole dialog's life because Dodaj reads its tables on every render.
        /// </summary>
        private ReportPrintOptions opcje;
        /// <summary>
        /// Obrazy kolejnych stron wydruku, w kolejnosci druku.
        /// </summary>
        private List<Image> strony = new List<Image>();
        /// <summary>
        /// Index into strony of the next page to print; BeginPrint sets it, QueryPageSettings reads
        /// it and Dokument_PrintPage advances it.
        /// </summary>
        private int drukowana;

        /// <summary>
        /// RibbonPrintPreviewDialog czyta swoje napisy przez jezyk okna danych z miernika, ladowany
        /// dopiero przy otwarciu tego okna; do tego czasu sluzy jezyk programu.
        /// </summary>
        static WholePagePrintPreview()
        {
            if (MeterDataWindow.OknoDanych.napisy == null)
            {
                MeterDataWindow.OknoDanych.napisy = Program.lang;
            }
        }

        public WholePagePrintPreview(ReportPrintOptions reportOptions)
        {
            opcje = reportOptions;
            // Form.Shown fires only on the first display, so the pages are built once, after the
            // window is visible.
            Shown += delegate { Generuj(); };
        }

        /// <summary>
        /// Kolejnosc: strona tytulowa, spis tresci, raporty (kazdy ze schematami i teoria pomiarow),
        /// uwagi, podsumowanie. Wydruk skrocony to jeden raport WydrukSkrocony.
        /// </summary>
        private void Generuj()
        {
            ReportPrintOptions o = opcje;
            // One serializer is shared by every page builder.
            XmlSerializer s = new XmlSerializer(typeof(Rdl.Report));
            bool bw = o.ReportBlackAndWhitePaper;
            // People and meter counts go to the builders; a missing table counts as 0.
            int osoby = o.TabelaOsoby != null ? o.TabelaOsoby.Rows.Count : 0;
            int mierniki = o.TabelaMierniki != null ? o.TabelaMierniki.Rows.Count : 0;
            // Example: with 3 report elements it announces 7 steps: after the title, one per
            // element, after the remarks, after the summary and at the end. In shortened mode only
            // the final update fires.
            StatusStartGenerate?.Invoke(o.ReportElementsToPrint.Count + 4);
            if (o.ReportShortened)
            {
                EnumOrientacja orientacja = EnumOrientacja.Pionowa;
                Dodaj(WydrukSkrocony.Tworz(s, ref orientacja, bw, o.Dane_Title, o.ReportElementsToPrint, o.TabelaMierniki, o.TabelaDaneGlobalne, osoby, mierniki, o));
            }
            else
            {
                if (o.TitleStronaTytulowa)
                {
                    Dodaj(WzorStronyRalneNex.Tworz(s, EnumOrientacja.Pionowa, bw, false, false, new ClassPrzekazRaport(EnumRaportow.TITLE, StaleRaportu.SekcjaStronaTytulowa, o.TabelaListaBadan, o.Dane_Title), o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o));
                }
                StatusUpdateValue?.Invoke();
                // The table of contents is rendered last but belongs here, right after the title
                // page, or at index 0 when there is none.
                int miejsceSpisu = strony.Count;
                // Numery stron w spisie licza strone spisu jako jedna.
                int przesuniecie = o.ReportSpisTresci ? 2 : 1;
                List<PotrzebneDoSpisuTresci> spis = new List<PotrzebneDoSpisuTresci>();
                foreach (ClassPrzekazRaport element in o.ReportElementsToPrint)
                {
                    // Example: title page present and TOC on, strony.Count is 1, so the first
                    // report is listed as page 3 (title 1, TOC 2). The number is taken before
                    // rendering because Dodaj appends the pages.
                    int pierwsza = strony.Count + przesuniecie;
                    // A report that renders no pages gets no TOC entry.
                    if (Dodaj(WzorStronyRalneNex.Tworz(s, element.orientacja_strony, bw, o.PageLegendaDoTabeli, o.PageInformacjeDodatkowe, element, o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o)) > 0)
                    {
                        spis.Add(new PotrzebneDoSpisuTresci { NrRaportu = element.ktoryRaport, NrStorny = pierwsza });
                    }
                    // Schematic pages get their own entry, named by text instead of a report
                    // number.
                    if (o.ReportSchematy && element.schemat_sciezki_do_obrazkow != null && element.schemat_sciezki_do_obrazkow.Count > 0)
                    {
                        int strSchematow = strony.Count + przesuniecie;
                        if (Dodaj(StronaObrazki.Tworz(s, element.orientacja_strony, bw, element.schemat_sciezki_do_obrazkow, o.Dane_Title)) > 0)
                        {
                            spis.Add(new PotrzebneDoSpisuTresci { NrRaportu = EnumRaportow.EMPTY, NazwaRaportu = Program.lang.ReadString("frmSchematy", "frmSchematy", "!!!frmSchematy"), NrStorny = strSchematow });
                        }
                    }
                    // Teoria pomiarow jest tylko dla raportow, ktorych szablon .rdlc jest w programie.
                    string teoria = Enum.GetName(typeof(EnumRaportow), element.ktoryRaport);
                    // Theory pages are added without a TOC entry. A resource matches when its name
                    // contains, for example, "R08.rdlc".
                    if (o.ReportTeoriaPomiarow && Array.Exists(GetType().Assembly.GetManifestResourceNames(), n => n.Contains(teoria + ".rdlc")))
                    {
                        Dodaj(ElemenyTeoriaPomiarow.Tworz(s, teoria, EnumOrientacja.Pionowa, bw));
                    }
                    StatusUpdateValue?.Invoke();
                }
                if (o.ReportUwagi && o.TabelaUwagi != null)
                {
                    int pierwsza = strony.Count + przesuniecie;
                    if (Dodaj(WzorStronyRalneNex.Tworz(s, EnumOrientacja.Pionowa, bw, false, false, new ClassPrzekazRaport(EnumRaportow.UWAGI, StaleRaportu.SekcjaUwagi, o.TabelaUwagi), o.TabelaMierniki, o.TabelaDaneGlobalne, o.Dane_Title, o.PageWithHeader, o)) > 0)
                    {
                        spis.Add(new PotrzebneDoSpisuTresci { NrRaportu = EnumRaportow.UWAGI, NrStorny = pierwsza });
                    }
                }
                StatusUpdateValue?.Invoke();
                // The summary page is built only when at least one summary section is chosen.
                if (o.SummaryAct || o.SummaryMierniki || o.SummaryOrzeczenie || o.SummaryPerson || o.SummaryStatistics)
                {
                    int pierwsza = strony.Count + przesuniecie;
                    if (Dodaj(StronaPodsumowanie.Tworz(s, EnumOrientacja.Pionowa, bw, false, false, o.SummaryStatistics, o.SummaryAct, o.SummaryMierniki, o.SummaryOrzeczenie, o.SummaryPerson, new ClassPrzekazRaport(EnumRaportow.PODSUMOWANIE, StaleRaportu.SekcjaPodsumowanie, null), o.TabelaMierniki, o.Dane_Title, osoby, mierniki)) > 0)
                    {
                        spis.Add(new PotrzebneDoSpisuTresci { NrRaportu = EnumRaportow.PODSUMOWANIE, NrStorny = pierwsza });
                    }
                }
                StatusUpdateValue?.Invoke();
                // The TOC needs the finished list, so it is rendered at the end and its pages are
                // moved into place.
                if (o.ReportSpisTresci)
                {
                    int koniec = strony.Count;
                    int ile = Dodaj(StronaSpisTresci.Tworz(s, EnumOrientacja.Pionowa, bw, spis));
                    // Example: title plus 5 report pages occupy indices 0 to 5, a one-page TOC
                    // rendered at index 6 moves to index 1.
                    List<Image> stronySpisu = strony.GetRange(koniec, ile);
                    strony.RemoveRange(koniec, ile);
                    strony.InsertRange(miejsceSpisu, stronySpisu);
                }
            }
            StatusUpdateValue?.Invoke();
            StatusStopGenerate?.Invoke();

            PrintDocument dokument = new PrintDocument();
            // A page range starts at strona_od, used directly as an index into strony.
            dokument.BeginPrint += delegate { drukowana = zakres_wydruku == PrintRange.SomePages ? strona_od : 0; };
            // Each sheet's orientation follows its page image: wider than tall means landscape.
            dokument.QueryPageSettings += (sender, e) => e.PageSettings.Landscape = drukowana < strony.Count && strony[drukowana].Width > strony[drukowana].Height;
            dokument.PrintPage += Dokument_PrintPage;
            Document = dokument;
            // Podglad byl juz narysowany bez dokumentu; strony buduje od nowa.
            print_preview.InvalidatePreview();
        }

        /// <summary>
        /// Renderuje jedna definicje raportu (z danymi wszystkich tabel wydruku, pod nazwami
        /// "DataSet_" + nazwa tabeli) i dopisuje jej strony; zwraca liczbe dopisanych stron.
        /// </summary>
        private int Dodaj(MemoryStream rdl)
        {
            // A section whose builder returned no definition adds no pages.
            if (rdl == null)
            {
                return 0;
            }
            // Reading starts from the beginning, whatever position the builder left in the stream.
            rdl.Position = 0;
            LocalReport raport = new LocalReport();
            raport.LoadReportDefinition(rdl);
            Dictionary<string, DataTable> zrodla = new Dictionary<string, DataTable>();
            // Every print table is offered to every definition. Null tables are skipped, and a
            // later table with the same TableName replaces an earlier one.
            List<DataTable> tabele = new List<DataTable> { opcje.TabelaZalaczniki, opcje.TabelaDaneGlobalne, opcje.TabelaListaBadan, opcje.TabelaUwagi, opcje.TabelaOsoby, opcje.TabelaMierniki };
            tabele.AddRange(opcje.ReportElementsToPrint.ConvertAll(element => element.tabela));
            foreach (DataTable t in tabele)
            {
                if (t != null) zrodla["DataSet_" + t.TableName] = t;
            }
            // Statyczne wiersze tabel na DummyDataSet pokazuja sie raz: jeden pusty wiersz.
            DataTable pusta = new DataTable("DummyDataSet");
            pusta.Columns.Add("aaaa");
            pusta.Rows.Add(pusta.NewRow());
            zrodla["DummyDataSet"] = pusta;
            foreach (KeyValuePair<string, DataTable> zrodlo in zrodla)
            {
                raport.DataSources.Add(new ReportDataSource(zrodlo.Key, zrodlo.Value));
            }
            // Renderer obrazow oddaje kazda strone do osobnego strumienia (PNG).
            List<Stream> strumienie = new List<Stream>();
            Warning[] ostrzezenia;
            // The callback creates one stream per rendered page, so after Render the stream count
            // equals the page count.
            raport.Render("Image", "<DeviceInfo><OutputFormat>PNG</OutputFormat></DeviceInfo>", (nazwa, rozszerzenie, kodowanie, mime, przewijanie) =>
            {
                Stream strumien = new MemoryStream();
                strumienie.Add(strumien);
                return strumien;
            }, out ostrzezenia);
            foreach (Stream strumien in strumienie)
            {
                strumien.Position = 0;
                // The streams are left open because Image.FromStream needs its stream for the
                // image's whole life.
                strony.Add(Image.FromStream(strumien));
            }
            return strumienie.Count;
        }

        private void Dokument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (drukowana < strony.Count)
            {
                Image strona = strony[drukowana];
                Rectangle arkusz = e.PageBounds;
                // Mono zostawia arkusz pionowy mimo Landscape: strone obraca sie wtedy o 90 stopni
                // (gora strony przy lewym brzegu arkusza) i rysuje z zachowaniem proporcji.
                if ((strona.Width > strona.Height) != (arkusz.Width > arkusz.Height))
                {
                    // The stored page is cloned so the rotation does not change the image kept for
                    // the preview and PDF.
                    strona = (Image)strona.Clone();
                    strona.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                // Example: a 800×1100 sheet and a 1600×2400 image give min(0.5, 0.458) = 0.458,
                // drawn as about 733×1100 from the sheet's top-left corner.
                float skala = Math.Min((float)arkusz.Width / strona.Width, (float)arkusz.Height / strona.Height);
                e.Graphics.DrawImage(strona, arkusz.X, arkusz.Y, strona.Width * skala, strona.Height * skala);
                if (strona != strony[drukowana]) strona.Dispose();
            }
            // The index advances even past the last page, so HasMorePages turns false.
            drukowana++;
            // The range end is clamped to the last page. Example: 10 pages and a range ending at
            // 20 stop at index 9.
            int ostatnia = zakres_wydruku == PrintRange.SomePages ? Math.Min(strona_do, strony.Count - 1) : strony.Count - 1;
            e.HasMorePages = drukowana <= ostatnia;
        }

        /// <summary>
        /// Kazda strona jako obraz na osobnej stronie PDF, arkusz w orientacji strony, obraz dopasowany do arkusza.
        /// </summary>
        protected override void FillPdfWithElements(iTextSharp.text.Rectangle pageSize)
        {
            foreach (Image strona in strony)
            {
                // Landscape pages go on a rotated PDF page size.
                iTextSharp.text.Rectangle arkusz = strona.Width > strona.Height ? pageSize.Rotate() : pageSize;
                pdfDoc.SetPageSize(arkusz);
                pdfDoc.NewPage();
                MemoryStream png = new MemoryStream();
                strona.Save(png, ImageFormat.Png);
                iTextSharp.text.Image obraz = iTextSharp.text.Image.GetInstance(png.ToArray());
                // The image is shrunk or enlarged to fit inside the margins, keeping its
                // proportions.
                obraz.ScaleToFit(arkusz.Width - pdfDoc.LeftMargin - pdfDoc.RightMargin, arkusz.Height - pdfDoc.TopMargin - pdfDoc.BottomMargin);
                pdfDoc.Add(obraz);
            }
        }
    }
}
