/*
 * Exercises the Napisy XML settings store against a fresh random file in the temp directory.
 * Values written and saved are read back through a second instance, names are looked up in a
 * converted form, and section entries are gathered and sorted by a key attribute. It also covers
 * loading a damaged or locked file. Each test deletes its file at the end, but a failing assertion
 * leaves the file behind.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Ralnenex.Tests
{
    // Napisy: the XML "ini" files of texts and column options (BelsaRen's Napisy.cs).
    public class NapisyTests
    {
        [Fact]
        public void WrittenValueIsReadBackAfterSave()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // The second constructor argument is true where the instance may create the file; the
            // damaged-file test shows that false ends in an exception instead.
            Napisy n = new Napisy(plik, true);
            // The C# literal holds a backslash followed by n, not a newline.
            n.WriteString("R03/Kolumny", "Opis", "Linia\\nDruga");
            n.Save();

            Napisy odczyt = new Napisy(plik, false);
            // By default ReadString turns the stored backslash-n into a real newline; passing
            // false on the next line returns the text as stored.
            Assert.Equal("Linia\nDruga", odczyt.ReadString("R03/Kolumny", "Opis", "brak"));
            Assert.Equal("Linia\\nDruga", odczyt.ReadString("R03/Kolumny", "Opis", "brak", false));
            Assert.Equal("brak", odczyt.ReadString("R03/Kolumny", "Inna", "brak"));
            // Without a default, a missing entry returns its own name.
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
            // Reading 1st finds the entry stored as _1st, and Col,1 finds Col_1, so names are
            // converted before lookup.
            Assert.Equal("a", n.ReadString("S", "1st", ""));
            Assert.Equal("b", n.ReadString("S", "Col,1", ""));
            File.Delete(plik);
        }

        [Fact]
        public void SectionValuesLeaveOutEntriesWithoutTheSortKeyAndNeedNoListedAttribute()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(plik, "<Settings><Kolumny><A nr=\"2\" opis=\"a\"/><B opis=\"b\"/><C opis=\"c\" nr=\"1\"/></Kolumny></Settings>");
            Napisy n = new Napisy(plik, false);
            var nazwy = new System.Collections.Generic.List<string> { "A", "B", "C", "D" };

            // B has no sort key and D is missing: both are left out.
            var wartosci = n.ReadSectionValues("nr", new System.Collections.Generic.List<string> { "opis" }, "Kolumny", nazwy, "");
            // Keys are shorts parsed from nr and come back in ascending order, so C with nr 1
            // precedes A with nr 2; each value is the entry name followed by the listed
            // attributes.
            Assert.Equal(new object[] { (short)1, (short)2 }, wartosci.Keys);
            Assert.Equal(new[] { "C", "c" }, wartosci[(short)1]);
            Assert.Equal(new[] { "A", "a" }, wartosci[(short)2]);

            // With no attribute to list, each entry holds its name only, still sorted by the key.
            wartosci = n.ReadSectionValues("nr", new System.Collections.Generic.List<string>(), "Kolumny", nazwy, "");
            Assert.Equal(new object[] { (short)1, (short)2 }, wartosci.Keys);
            Assert.Equal(new[] { "C" }, wartosci[(short)1]);
            Assert.Equal(new[] { "A" }, wartosci[(short)2]);
            File.Delete(plik);
        }

        [Fact]
        public void DamagedFileIsReportedAndBusyFileIsReadOnceFree()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(plik, "<Settings><S>");
            Exception blad = null;
            // Loading runs on a background thread so that a load that never returns fails the test
            // after five seconds instead of hanging it.
            Thread watek = new Thread(() => { try { new Napisy(plik, false); } catch (Exception e) { blad = e; } }) { IsBackground = true };
            watek.Start();
            // Without creation rights a damaged file ends in an error, not in a load retried forever.
            Assert.True(watek.Join(5000));
            Assert.NotNull(blad);

            Napisy n = new Napisy(plik, true);
            n.WriteString("S", "Opis", "zapisane");
            n.Save();
            Napisy odczyt = null;
            // The exclusive handle blocks the second load for about 300 ms and is released when
            // the using block ends, before Join.
            using (new FileStream(plik, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                watek = new Thread(() => { try { odczyt = new Napisy(plik, true); } catch (Exception) { } }) { IsBackground = true };
                watek.Start();
                Thread.Sleep(300);
            }
            // A file held by another writer is read once it is free, neither emptied nor refused.
            Assert.True(watek.Join(5000));
            Assert.Equal("zapisane", odczyt.ReadString("S", "Opis", "brak"));
            File.Delete(plik);
        }
    }
}
