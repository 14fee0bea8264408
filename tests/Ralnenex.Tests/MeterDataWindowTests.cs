using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MeterDataWindow;
using Xunit;

namespace Ralnenex.Tests
{
    /// <summary>
    /// The meter-data window (002): opening it, reading a meter into it, its files.
    /// </summary>
    public class MeterDataWindowTests
    {
        static readonly string Katalog = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Calls a private method of the window the way its buttons do.</summary>
        static object Wywolaj(OknoDanych okno, string metoda, params object[] argumenty)
        {
            return typeof(OknoDanych).GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, argumenty);
        }

        static Wyniki ObiektWyniki(OknoDanych okno)
        {
            return (Wyniki)typeof(OknoDanych).GetField("ObiektWyniki", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
        }

        /// <summary>
        /// Reads the chosen cells of the stand-in meter (TELBETOR_METER) into an XML file, as FrmRead
        /// does, and gives the error the meter answered with (null when it was read).
        /// </summary>
        static Telbetor.ErrorID? CzytajMiernik(string pin, string plikXML)
        {
            Telbetor.Fetcher f = new Telbetor.Fetcher();
            Telbetor.ErrorID? blad = null;
            ManualResetEvent koniec = new ManualResetEvent(false);
            f.FetchCompleted += delegate { koniec.Set(); };
            f.FetchError += delegate (Telbetor.ErrorID b) { blad = b; koniec.Set(); };
            f.FetchCellsToXmlFile((int)Telbetor.MeterModel.MRU200, "/dev/ttyS0", "123456", pin, plikXML,
                new int[] { 1, 2 }, new int[] { 1, 1 }, new int[] { 2, 1 }, global::SelroVo.SelroVo.StorageType.Memory);
            Assert.True(koniec.WaitOne(30000));
            return blad;
        }

        // J37: the window opens in the chosen language with its texts and column headers.
        [Fact]
        public void OknoDanych_OtwieraSieZNapisamiJezyka()
        {
            using (OknoDanych okno = new OknoDanych("EN", false, true))
            {
                Assert.Equal("Meter data", okno.Text);
                Assert.Equal("EN", OknoDanych.napisy.WczytajJezyk());
                Assert.Equal(global::SelroVo.MeterTyp.ALLOWED_M_ONLY, okno.ObslugiwaneTypyMiernika);
            }
        }

        // J38: the meter answers only to its PIN; what it gives is parsed into a result file and
        // imported into the window's open file, which then shows the cells.
        [Fact]
        public void OdczytMiernika_TrafiaDoOtwartegoPliku()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string poprzedni = Environment.GetEnvironmentVariable("TELBETOR_METER");
            Environment.SetEnvironmentVariable("TELBETOR_METER", Path.Combine(Katalog, "..", "..", "..", "..", "..", "stubs", "Telbetor", "miernik.xml"));
            try
            {
                string xml = Path.Combine(dir, "odczyt.xml");
                Assert.Equal(Telbetor.ErrorID.ERR_NO_METER, CzytajMiernik("999", xml));
                Assert.Null(CzytajMiernik("123", xml));

                string tymczasowy = Path.Combine(dir, "tmp.mdb");
                global::SelroVo.SelroVo.zasoby = typeof(global::SelroVo.SelroVo).Assembly;
                global::SelroVo.MeterTyp typ;
                Assert.True(global::SelroVo.xmlParse.Parse(xml, tymczasowy, out typ));

                using (OknoDanych okno = new OknoDanych("EN", false, true))
                {
                    Wywolaj(okno, "NowyPlikVal", Path.Combine(dir, "odczyt.val4"));
                    ObiektWyniki(okno).ZaimportujDaneZpliku(tymczasowy, " ");
                    Wywolaj(okno, "PrzebudujBoczneMenu");
                    Wyniki wyniki = ObiektWyniki(okno);
                    Assert.Equal(TypyMiernikow.MRU200, wyniki.GetTypMiernika);
                    wyniki.PokazFunkcje("ALL", "");
                    Assert.Equal(3, wyniki.DataTable.Rows.Count);
                    Assert.Equal("4.80 Ω", wyniki.DataTable.Rows[1]["Re"].ToString());
                    // Chosen in the tree, the cells show in the grid under the headers of the meter.
                    TreeView drzewo = (TreeView)okno.Controls.Find("ListaTabel", true)[0];
                    Wywolaj(okno, "ListaTabel_AfterSelect", drzewo, new TreeViewEventArgs(drzewo.Nodes["ALL"]));
                    DataGridView siatka = (DataGridView)okno.Controls.Find("dataGridVal", true)[0];
                    Assert.Equal(3, siatka.Rows.Count);
                    Assert.Equal("Cell", siatka.Columns["Komorka"].HeaderText);
                    Wywolaj(okno, "ZamknijPlikVal");
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TELBETOR_METER", poprzedni);
                Directory.Delete(dir, true);
            }
        }

        // J39: a new file is made from the val4 template, a file is imported into it, opened
        // again it shows the imported rows by function, and closing it releases the window.
        [Fact]
        public void PlikDanych_NowyImportOtworzZamknij()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string zrodlo = Path.Combine(dir, "zrodlo.val4");
                Assert.True(global::SelroVo.SelroVo.GenerateVAL4File(zrodlo));
                using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + zrodlo))
                {
                    c.Open();
                    new Mono.Data.Sqlite.SqliteCommand("INSERT INTO `_Tester` (`Company`,`Tester`,`Serial`) VALUES ('TELBETOR','MRU200','7');" +
                        "INSERT INTO `MRU200` (`Bank`,`Komorka`,`Funkcja`,`Re`) VALUES ('1','2','R 3P','4.80 Ω'),('1','1','R 2P','1.25 Ω')", c).ExecuteNonQuery();
                }
                string plik = Path.Combine(dir, "nowy.val4");
                using (OknoDanych okno = new OknoDanych("EN", false, true))
                {
                    Wywolaj(okno, "NowyPlikVal", plik);
                    Assert.Empty(ObiektWyniki(okno).SpisOdczytanychMiernikow);
                    ObiektWyniki(okno).ZaimportujDaneZpliku(zrodlo, null);
                    Wywolaj(okno, "ZamknijPlikVal");
                    Assert.Null(ObiektWyniki(okno));

                    Wywolaj(okno, "OtworzPlikVal", plik);
                    Wyniki wyniki = ObiektWyniki(okno);
                    Assert.Equal(new[] { "MRU200" }, wyniki.SpisOdczytanychMiernikow.ToArray());
                    wyniki.PokazFunkcje("MRU200_R2P", "");
                    Assert.Single(wyniki.DataTable.Rows.Cast<DataRow>());
                    // All rows, sorted by bank and cell.
                    wyniki.PokazFunkcje("ALL", "");
                    Assert.Equal("R 2P", wyniki.DataTable.Rows[0]["Funkcja"].ToString());
                    Wywolaj(okno, "ZamknijPlikVal");
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
