using System.Collections.Generic;
using System.IO;
using RalneNex.Okno_Glowne;
using RalneNex.OknaDialogowe.OknopomiaryKabla;
using Xunit;

namespace Ralnenex.Tests
{
    // Pomiary kabla (OknoPomiaryKabla): lista pomiarów żył wyliczona z liczby żył i rodzaju badania.
    public class PomiaryKablaTests
    {
        [Fact]
        public void KazdaZylaZKazdaIZPrzewodamiPEiN()
        {
            string katalog = JetTests.KatalogTestu() + "Data" + Path.DirectorySeparatorChar;
            Program.lang = new Lang(katalog + "lang.xml");
            // Podpowiedzi trasy kabla pochodzą ze słownika programu.
            Program.slowniki = new ClassSlowniki(katalog + "slownik.xml");
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            using (OknoPomiaryKabla okno = new OknoPomiaryKabla(baza, 3, ResearchType.Ciagla | ResearchType.PEciagla | ResearchType.NatozetomogtotrN))
            {
                List<string> lista = okno.MakeListaPomiarow();
                // 3 żyły parami, każda z PE i z N, oraz N - PE: (3+2)(3+1)/2 = 10.
                Assert.Equal(new[] { "L1 - L2", "L1 - L3", "L2 - L3", "L1 - PE", "L2 - PE", "L3 - PE",
                                     "L1 - N", "L2 - N", "L3 - N", "N - PE" }, lista);
                Assert.Equal(ResearchType.Ciagla | ResearchType.PEciagla | ResearchType.NatozetomogtotrN, okno.RodzajBadania);
            }
        }
    }
}
