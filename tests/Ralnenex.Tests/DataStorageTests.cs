using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Ralnenex.Tests
{
    // DataStorage: the name/value store of a report's fields, constants and column options.
    public class DataStorageTests
    {
        [Fact]
        public void RaportColumnOptionsAreReadIntoUnitsAndRoundingOncePerColumn()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(plik,
                "<Settings><R03><kolumny>" +
                "<R03_Uo defaultUnit=\"V\" round=\"1\" datalength=\"MAXLICZBA\" />" +
                "<R03_Opis datalength=\"MAXTEXT\" />" +
                "</kolumny></R03></Settings>");
            Napisy zapamietane = Program.OpcjeKolumn;
            Program.OpcjeKolumn = new Napisy(plik, false);
            try
            {
                // No connection and no undo object: only the column options are read. (The
                // connection type is named through the constructor, since System.Data holds one too.)
                Raport raport = (Raport)typeof(Raport).GetConstructors()[0].Invoke(new object[] { null, EnumRaportow.R03, null });
                raport.FillColumnSetup();
                raport.FillColumnSetup();

                Assert.Equal(2, raport.JednostkiKolumn.Count);
                Assert.Equal("V", raport.JednostkiKolumn.Cell("R03_Uo"));
                Assert.Equal("1", raport.ZaokragleniaKolumn.Cell("R03_Uo"));
                Assert.Equal("", raport.JednostkiKolumn.Cell("R03_Opis"));
                Assert.Equal("-1", raport.ZaokragleniaKolumn.Cell("R03_Opis"));
                // A column the options do not name has no unit: null, or the caller's default.
                Assert.Null(raport.JednostkiKolumn.Cell("R03_Brak"));
                Assert.Equal("", raport.JednostkiKolumn.Cell("R03_Brak", ""));
            }
            finally
            {
                Program.OpcjeKolumn = zapamietane;
                File.Delete(plik);
            }
        }

        [Fact]
        public void CellsKeepTheirOrderAndANameIsStoredOnce()
        {
            DataStorage dane = new DataStorage();
            dane.AddCell("R03_Ul", "50 V");
            dane.AddCell("R03_Ta", "400 ms", new List<string> { "2", "ms" });
            dane.AddOrEditCell("R03_Ul", "25 V");
            dane.AddOrEditCell("Uwagi", "abcdef", 3);

            Assert.Equal(3, dane.Count);
            Assert.Equal("R03_Ul", dane.CellName(0));
            Assert.Equal("25 V", dane.Cell(0));
            Assert.Equal(new[] { "2", "ms" }, dane.CellOpcje(1).ToArray());
            Assert.Empty(dane.CellOpcje(0));
            Assert.Equal("abc", dane.Cell("Uwagi"));

            dane.DeleteField("R03_Ul");
            Assert.False(dane.FieldExists("R03_Ul"));
            Assert.Equal("R03_Ta", dane.CellName(0));
        }
    }
}
