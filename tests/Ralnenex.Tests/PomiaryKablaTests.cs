/*
 * Drives the cable measurement window OknoPomiaryKabla over the test Data directory. One test
 * checks the measurement list built from the core count and ResearchType flags. The others call
 * MakeOknoPomiaryKabla, which keeps control while the window is shown, and read what it leaves in
 * its ref arguments after a WinForms timer presses the window's private OK or Cancel button. The
 * calls within one test share their locals, so any value not reset between calls carries into the
 * next call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalneNex.Okno_Glowne;
using RalneNex.OknaDialogowe.OknopomiaryKabla;
using Xunit;

namespace Ralnenex.Tests
{
    // Pomiary kabla (OknoPomiaryKabla): lista pomiarów żył wyliczona z liczby żył i rodzaju badania;
    // wartości zwracane przez okno (Rdop i k20 z izolacji w data.mdb, parametry kabla).
    public class PomiaryKablaTests
    {
        /// <summary>
        /// Sets the static Program.lang and Program.slowniki from the test Data directory and
        /// returns that directory with a trailing separator; every test calls it before opening
        /// BazaDataMDB.
        /// </summary>
        private static string Katalog()
        {
            string katalog = JetTests.KatalogTestu() + "Data" + Path.DirectorySeparatorChar;
            Program.lang = new Lang(katalog + "lang.xml");
            // Podpowiedzi trasy kabla pochodzą ze słownika programu.
            Program.slowniki = new ClassSlowniki(katalog + "slownik.xml");
            return katalog;
        }

        [Fact]
        public void KazdaZylaZKazdaIZPrzewodamiPEiN()
        {
            using (BazaDataMDB baza = new BazaDataMDB(Katalog()))
            using (OknoPomiaryKabla okno = new OknoPomiaryKabla(baza, 3, ResearchType.Ciagla | ResearchType.PEciagla | ResearchType.NatozetomogtotrN))
            {
                List<string> lista = okno.MakeListaPomiarow();
                // 3 żyły parami, każda z PE i z N, oraz N - PE: (3+2)(3+1)/2 = 10.
                Assert.Equal(new[] { "L1 - L2", "L1 - L3", "L2 - L3", "L1 - PE", "L2 - PE", "L3 - PE",
                                     "L1 - N", "L2 - N", "L3 - N", "N - PE" }, lista);
                // RodzajBadania returns the flags given to the constructor unchanged.
                Assert.Equal(ResearchType.Ciagla | ResearchType.PEciagla | ResearchType.NatozetomogtotrN, okno.RodzajBadania);
            }
        }

        [Fact]
        public void OknoZwracaRdopK20IParametryKabla()
        {
            string katalog = Katalog();
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            using (Timer ok = new Timer { Interval = 200 })
            {
                // Okno zatwierdza się przyciskiem OK, jak robi to użytkownik.
                ok.Tick += delegate
                {
                    // A WinForms timer ticks on the UI thread, which keeps pumping messages while
                    // the window is shown inside MakeOknoPomiaryKabla, so this handler runs before
                    // that call returns; the OK button is a private field reached by reflection.
                    foreach (OknoPomiaryKabla f in Application.OpenForms.OfType<OknoPomiaryKabla>().ToArray())
                        ((Button)typeof(OknoPomiaryKabla).GetField("ribbonButtonOk", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
                };
                // The timer is started before the call because the call does not return until the
                // window is closed.
                ok.Start();

                // PVC bez k20 i temperatury: Rdop izolacji, k20 jej pierwszej temperatury (10 °C).
                int zyly = 3; List<string> lista = null; bool nn = true, pe = true, n = false, pen = false;
                string trasa = "Hala A", izolacja = "PVC";
                double ra = double.NaN, k20 = double.NaN, dlugosc = 120, rs = 0.5, przekroj = 2.5, temperatura = double.NaN;
                OknoPomiaryKabla.MakeOknoPomiaryKabla(baza, ref zyly, ref lista, ref nn, ref pe, ref n, ref pen,
                    ref trasa, ref izolacja, ref ra, ref k20, ref dlugosc, ref rs, ref przekroj, ref temperatura);
                // Six entries fit the three core pairs and three PE entries seen in the first
                // test's list.
                Assert.Equal(new object[] { "PVC", 20.0, 0.4, 10.0, 120.0, 0.5, 2.5, 3, 6 },
                             new object[] { izolacja, ra, k20, temperatura, dlugosc, rs, przekroj, zyly, lista.Count });

                // XLPE bez k20: jej Rdop i k20; 4 żyły grupami z PEN.
                zyly = 4; nn = false; pe = false; pen = true; izolacja = "XLPE"; k20 = double.NaN;
                // ra is left at 20 from the first call yet comes back as 100, so choosing XLPE
                // overwrites Rdop; temperatura keeps 10 from the first call.
                dlugosc = 35; rs = 1.25; przekroj = 16;
                OknoPomiaryKabla.MakeOknoPomiaryKabla(baza, ref zyly, ref lista, ref nn, ref pe, ref n, ref pen,
                    ref trasa, ref izolacja, ref ra, ref k20, ref dlugosc, ref rs, ref przekroj, ref temperatura);
                Assert.Equal(new object[] { "XLPE", 100.0, 0.69, 10.0, 35.0, 1.25, 16.0, 4, 5 },
                             new object[] { izolacja, ra, k20, temperatura, dlugosc, rs, przekroj, zyly, lista.Count });

                // Zapisane XLPE z k20 1.2 (25 °C) zostaje, choć wybór izolacji wczytuje jej parametry.
                k20 = 1.2;
                OknoPomiaryKabla.MakeOknoPomiaryKabla(baza, ref zyly, ref lista, ref nn, ref pe, ref n, ref pen,
                    ref trasa, ref izolacja, ref ra, ref k20, ref dlugosc, ref rs, ref przekroj, ref temperatura);
                Assert.Equal(1.2, k20);

                // Izolacja bez wartości Rdop: okno i tak oddaje wszystkie wyniki, Rdop jako NaN.
                using (var polaczenie = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + katalog + "data.mdb"))
                {
                    polaczenie.Open();
                    // Clears IZO_Wartosc in every Izolacja row of data.mdb, opened here as a
                    // SQLite file, so the next call finds no Rdop to load.
                    new Mono.Data.Sqlite.SqliteCommand("UPDATE Izolacja SET IZO_Wartosc = NULL", polaczenie).ExecuteNonQuery();
                }
                // ra still holds 100 going in, so the NaN that comes back is written by the
                // window, not left over.
                k20 = double.NaN; zyly = 3;
                OknoPomiaryKabla.MakeOknoPomiaryKabla(baza, ref zyly, ref lista, ref nn, ref pe, ref n, ref pen,
                    ref trasa, ref izolacja, ref ra, ref k20, ref dlugosc, ref rs, ref przekroj, ref temperatura);
                // k20 0.69 is the XLPE value again, and four entries come from three cores with
                // only pen set.
                Assert.Equal(new object[] { double.NaN, 0.69, 4 }, new object[] { ra, k20, lista.Count });
            }
        }

        [Fact]
        public void DlugoscIRezystancjaZeroweJakBrakWartosci()
        {
            using (BazaDataMDB baza = new BazaDataMDB(Katalog()))
            using (Timer anuluj = new Timer { Interval = 200 })
            {
                // Okno z pustymi polami zamyka się przyciskiem Anuluj.
                bool pokazane = false;
                // pokazane records that the window really opened despite zero length and
                // resistance, so the asserts below are about Cancel, not about a window that never
                // appeared.
                anuluj.Tick += delegate
                {
                    foreach (OknoPomiaryKabla f in Application.OpenForms.OfType<OknoPomiaryKabla>().ToArray())
                    {
                        pokazane = true;
                        ((Button)typeof(OknoPomiaryKabla).GetField("ribbonButtonCancel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
                    }
                };
                anuluj.Start();

                int zyly = 3; List<string> lista = new List<string>(); bool nn = true, pe = true, n = false, pen = false;
                string trasa = "Hala A", izolacja = "PVC";
                // ra is 20 and lista a new list going in; after Cancel lista is null and ra is
                // NaN, so Cancel overwrites these outputs.
                double ra = 20, k20 = double.NaN, dlugosc = 0, rs = 0, przekroj = 2.5, temperatura = double.NaN;
                OknoPomiaryKabla.MakeOknoPomiaryKabla(baza, ref zyly, ref lista, ref nn, ref pe, ref n, ref pen,
                    ref trasa, ref izolacja, ref ra, ref k20, ref dlugosc, ref rs, ref przekroj, ref temperatura);
                Assert.True(pokazane);
                Assert.Null(lista);
                Assert.True(double.IsNaN(ra));
            }
        }
    }
}
