/*
 * Drives the schedule window FrmHarmonogram over the test database. Entries go in through
 * BazaDataMDB.AddHarmonogram, then the window is built, and its private grid, print document,
 * drawer, filter boxes and layout are reached by reflection. One test lists, prints and deletes
 * entries. One checks that the red and green filter boxes keep the rows drawn with the matching
 * icons, and one checks that the filter panel fits its controls and the widest long date.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalneNex;
using RalneNex.Okno_Glowne;
using Xunit;

namespace Ralnenex.Tests
{
    // Harmonogram badań (FrmHarmonogram): wpisy robione przez tytuły raportów, lista, usuwanie, wydruk przez NGridDrawer.
    public class HarmonogramTests
    {
        private static T Pole<T>(object obiekt, string nazwa)
        {
            // Reads a private instance field by name; a wrong name gives a null reference and a
            // wrong type gives a cast error, so a renamed designer field fails the tests at once.
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        [Fact]
        public void HarmonogramListujeUsuwaIDrukujeWpisy()
        {
            string katalog = JetTests.KatalogTestu() + "Data" + Path.DirectorySeparatorChar;
            Program.lang = new Lang(katalog + "lang.xml");
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            {
                Assert.True(baza.AddHarmonogram(DateTime.Today.AddMonths(2), "Firma ABC", "Hala 1", "R03", "Pomiar rezystancji izolacji", "/tmp/a.dsl4"));
                Assert.True(baza.AddHarmonogram(DateTime.Today.AddMonths(5), "Firma XYZ", "Biuro", "R01", "Ciągłość przewodów", "/tmp/b.dsl4"));

                using (FrmHarmonogram okno = new FrmHarmonogram(baza))
                {
                    okno.CreateControl();
                    DataGridView siatka = Pole<DataGridView>(okno, "dgvHarmonogram");
                    // The grid is bound to the query with every filter argument null or empty, and
                    // both added entries are expected back.
                    siatka.DataSource = baza.GetHarmnogram(null, null, null, "", "");
                    Assert.Equal(2, siatka.Rows.Count);

                    // Wydruk: NGridDrawer rysuje listę na stronach dokumentu.
                    PrintDocument dokument = Pole<PrintDocument>(okno, "pDoc");
                    // A PreviewPrintController renders pages into memory, so Print needs no
                    // printer and GetPreviewPageInfo shows whether any page was drawn.
                    PreviewPrintController podglad = new PreviewPrintController();
                    dokument.PrintController = podglad;
                    var rd = Pole<NGridDrawer.Components.ReportDrawerComponent>(okno, "rDComponent");
                    // The drawer is given its title, header and footer first, then
                    // SetDataGridViewBeforePrinting prepares the grid, and only then does Print
                    // render the pages.
                    rd.Title = new NGridDrawer.Report.Layout.BlockTitle("Tytul\n\n");
                    rd.Header = new NGridDrawer.Report.Layout.BlockHeader();
                    rd.Footer = new NGridDrawer.Report.Layout.BlockFooter();
                    typeof(FrmHarmonogram).GetMethod("SetDataGridViewBeforePrinting", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
                    dokument.Print();
                    Assert.NotEmpty(podglad.GetPreviewPageInfo());

                    // Na drukarce (Mono: PostScript do pliku) arkusz poziomy mieści całą siatkę w marginesach.
                    if (PrinterSettings.InstalledPrinters.Count > 0)
                    {
                        string plik = Path.Combine(Path.GetTempPath(), "harmonogram_test.ps");
                        dokument.DefaultPageSettings.Landscape = true;
                        dokument.PrinterSettings.PrintToFile = true;
                        dokument.PrinterSettings.PrintFileName = plik;
                        dokument.PrintController = new StandardPrintController();
                        dokument.Print();
                        // The DSC line reads %%PageBoundingBox: llx lly urx ury, so after
                        // splitting on spaces index 3 is the right edge in points; it must be at
                        // most 842 - 72 + 1 = 771 and above 421, half of 842.
                        string ramka = Array.Find(File.ReadAllLines(plik), l => l.StartsWith("%%PageBoundingBox:"));
                        string[] liczby = ramka.Split(' ');
                        Assert.True(int.Parse(liczby[3]) <= 842 - 72 + 1, ramka);
                        Assert.True(int.Parse(liczby[3]) > 421, ramka);
                    }

                    // Usunięcie: klik wiersza wybiera wpis, przycisk go kasuje.
                    typeof(FrmHarmonogram).GetMethod("dgvHarmonogram_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(okno, new object[] { siatka, new DataGridViewCellEventArgs(1, 0) });
                    typeof(FrmHarmonogram).GetMethod("rBDelHarmonogram_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(okno, new object[] { null, EventArgs.Empty });
                    Assert.Equal(1, baza.GetHarmnogram(null, null, null, "", "").Rows.Count);
                }
            }
        }

        [Fact]
        public void PolaIkonFiltrujaJakRysowaneIkony()
        {
            string katalog = JetTests.KatalogTestu() + "Data" + Path.DirectorySeparatorChar;
            Program.lang = new Lang(katalog + "lang.xml");
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            using (FrmHarmonogram okno = new FrmHarmonogram(baza))
            {
                // Wczoraj: ikona błędu, dziś: wykrzyknik, za 10 dni: znaczek.
                foreach (int dni in new[] { -1, 0, 10 })
                    Assert.True(baza.AddHarmonogram(DateTime.Today.AddDays(dni), "Firma ABC", "Hala 1", "R03", "Pomiar", "/tmp/a.dsl4"));
                okno.Show();
                DataGridView siatka = Pole<DataGridView>(okno, "dgvHarmonogram");
                // Gives each shown row's whole-day distance from today, joined by spaces, so the
                // filtered rows are compared by the offsets they were added with.
                Func<string> lista = () => string.Join(" ", ((DataTable)siatka.DataSource).Rows.Cast<DataRow>().Select(w => (Convert.ToDateTime(w["HAR_Date"]) - DateTime.Today).Days));
                // Klik pola zmienia CheckState (Checked ustawione z kodu nie woła CheckStateChanged w Mono).
                Pole<CheckBox>(okno, "chbRed").CheckState = CheckState.Checked;
                // Red alone keeps only the past entry, -1; adding green also keeps the entry 10
                // days ahead, and today's entry, 0, stays hidden.
                Assert.Equal("-1", lista());
                Pole<CheckBox>(okno, "chbGreen").CheckState = CheckState.Checked;
                Assert.Equal("-1 10", lista());
                okno.Close();
            }
        }

        [Fact]
        public void PanelFiltruMiesciKontrolkiIDatyZRokiem()
        {
            string katalog = JetTests.KatalogTestu() + "Data" + Path.DirectorySeparatorChar;
            Program.lang = new Lang(katalog + "lang.xml");
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            using (FrmHarmonogram okno = new FrmHarmonogram(baza))
            {
                okno.Show();
                SplitContainer podzial = Pole<SplitContainer>(okno, "splitContainer1");
                // Every filter control must end at or before the splitter, so none of them reaches
                // into the right panel.
                foreach (Control c in podzial.Panel1.Controls)
                    Assert.True(c.Right <= podzial.SplitterDistance, c.Name);
                // Najdłuższa data z przyciskiem listy mieści się w wybieraku, a wybierak w ramce.
                int data = 0;
                // Goes through every day of 2000, so every month and weekday name is measured in
                // the window's font, and keeps the widest long date.
                for (DateTime d = new DateTime(2000, 1, 1); d.Year == 2000; d = d.AddDays(1))
                    data = Math.Max(data, TextRenderer.MeasureText(d.ToLongDateString(), okno.Font).Width);
                DateTimePicker od = Pole<DateTimePicker>(okno, "dateTimePickFrom");
                // The picker must hold that date plus its drop-down button, taken as one scroll
                // bar width, and must itself end inside its parent.
                Assert.True(od.Width >= data + SystemInformation.VerticalScrollBarWidth, od.Width + " < " + data);
                Assert.True(od.Right <= od.Parent.Width, od.Right + " > " + od.Parent.Width);
                okno.Close();
            }
        }
    }
}
