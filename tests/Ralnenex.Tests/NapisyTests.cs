using System.IO;
using Xunit;

namespace Ralnenex.Tests
{
    // Napisy: the XML "ini" files of texts and column options (004 Napisy.cs).
    public class NapisyTests
    {
        [Fact]
        public void WrittenValueIsReadBackAfterSave()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            Napisy n = new Napisy(plik, true);
            n.WriteString("R03/Kolumny", "Opis", "Linia\\nDruga");
            n.Save();

            Napisy odczyt = new Napisy(plik, false);
            Assert.Equal("Linia\nDruga", odczyt.ReadString("R03/Kolumny", "Opis", "brak"));
            Assert.Equal("Linia\\nDruga", odczyt.ReadString("R03/Kolumny", "Opis", "brak", false));
            Assert.Equal("brak", odczyt.ReadString("R03/Kolumny", "Inna", "brak"));
            Assert.Equal("Inna", odczyt.ReadString("R03/Kolumny", "Inna"));
            File.Delete(plik);
        }

        [Fact]
        public void NamesStartingWithDigitOrHoldingCommaAreLookedUpInTheirStoredForm()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            Napisy n = new Napisy(plik, true);
            n.WriteString("S", "_1st", "a");
            n.WriteString("S", "Col_1", "b");
            Assert.Equal("a", n.ReadString("S", "1st", ""));
            Assert.Equal("b", n.ReadString("S", "Col,1", ""));
            File.Delete(plik);
        }
    }
}
