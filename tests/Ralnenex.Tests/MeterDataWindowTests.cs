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
    /// The meter-data window: opening it, reading a meter into it, its files.
    /// </summary>
    public class MeterDataWindowTests
    {
        static readonly string Katalog = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Calls a private method of the window the way its buttons do.</summary>
        static object Wywolaj(OknoDanych okno, string metoda, params object[] argumenty)
        {
            return typeof(OknoDanych).GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, argumenty);
        }

        static string PlikMiernika(string nazwa)
        {
            return Path.Combine(Katalog, "..", "..", "..", "..", "..", "stubs", "Telbetor", nazwa);
        }

        /// <summary>
        /// Opens in the window a new file with what the stand-in MPI-510 meter holds in its memory
        /// (three Riso cells, then twelve logger samples), read and parsed as SelroVo does.
        /// </summary>
        static void OtworzOdczytMPI(OknoDanych okno, string dir)
        {
            string poprzedni = Environment.GetEnvironmentVariable("TELBETOR_METER");
            Environment.SetEnvironmentVariable("TELBETOR_METER", PlikMiernika("miernik_MPI.xml"));
            try
            {
                string tymczasowy = Path.Combine(dir, "tmp.mdb");
                global::SelroVo.SelroVo.zasoby = typeof(global::SelroVo.SelroVo).Assembly;
                global::SelroVo.MeterTyp typ;
                string xml = Path.Combine(dir, "pamiec.xml");
                Assert.Null(CzytajMiernik(Telbetor.MeterModel.MPI, "", "", xml, new int[] { 1 }, new int[] { 1 }, new int[] { 15 }, global::SelroVo.SelroVo.StorageType.Memory));
                Assert.True(global::SelroVo.xmlParse.Parse(xml, tymczasowy, out typ));
                Wywolaj(okno, "NowyPlikVal", Path.Combine(dir, "mpi.val4"));
                ObiektWyniki(okno).ZaimportujDaneZpliku(tymczasowy, " ");
                Wywolaj(okno, "PrzebudujBoczneMenu");
            }
            finally
            {
                Environment.SetEnvironmentVariable("TELBETOR_METER", poprzedni);
            }
        }

        static void Wybierz(OknoDanych okno, string funkcja)
        {
            TreeView drzewo = (TreeView)okno.Controls.Find("ListaTabel", true)[0];
            TreeNode wezel = drzewo.Nodes.Find(funkcja, true)[0];
            drzewo.SelectedNode = wezel;
            Wywolaj(okno, "ListaTabel_AfterSelect", drzewo, new TreeViewEventArgs(wezel));
        }

        /// <summary>
        /// Answers the program's message boxes as a user would, so a test does not wait on one;
        /// disposed, it stops.
        /// </summary>
        internal static System.Windows.Forms.Timer ZamykajKomunikaty()
        {
            System.Windows.Forms.Timer zamykacz = new System.Windows.Forms.Timer { Interval = 200 };
            zamykacz.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm") f.Close();
            };
            zamykacz.Start();
            return zamykacz;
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
            return CzytajMiernik(Telbetor.MeterModel.MRU200, "123456", pin, plikXML, new int[] { 1, 2 }, new int[] { 1, 1 }, new int[] { 2, 1 },
                global::SelroVo.SelroVo.StorageType.Memory);
        }

        static Telbetor.ErrorID? CzytajMiernik(Telbetor.MeterModel model, string sn, string pin, string plikXML, int[] banki, int[] od, int[] doKomorki, string pamiec)
        {
            Telbetor.Fetcher f = new Telbetor.Fetcher();
            Telbetor.ErrorID? blad = null;
            ManualResetEvent koniec = new ManualResetEvent(false);
            f.FetchCompleted += delegate { koniec.Set(); };
            f.FetchError += delegate (Telbetor.ErrorID b) { blad = b; koniec.Set(); };
            f.FetchCellsToXmlFile((int)model, "/dev/ttyS0", sn, pin, plikXML, banki, od, doKomorki, pamiec);
            // With a window open the worker reports through the message loop, so it is pumped.
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (!koniec.WaitOne(20) && DateTime.Now < limit) Application.DoEvents();
            Assert.True(koniec.WaitOne(0));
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
                // The ribbon's buttons are components, keyed in the language file by their designer text.
                var otworz = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)typeof(OknoDanych).GetField("ribbonButtonOtworz", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                Assert.Equal("Open", otworz.TextLine1);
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
            Environment.SetEnvironmentVariable("TELBETOR_METER", PlikMiernika("miernik.xml"));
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

        // J39: a .dpe of PAT results, made from the dpe template, opens and shows its results.
        [Fact]
        public void PlikDPE_OtwieraSieZWynikami()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string plik = Path.Combine(dir, "pat.dpe");
                global::SelroVo.SelroVo.zasoby = typeof(global::SelroVo.SelroVo).Assembly;
                Assert.True(global::SelroVo.SelroVo.GenerateDPEFile(plik));
                using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + plik))
                {
                    c.Open();
                    new Mono.Data.Sqlite.SqliteCommand("INSERT INTO `Wyniki` (`POM_MIERNIK`,`POM_NR_BADANIA`,`POM_Norma`) VALUES ('PAT-805','1/1','N14'),('PAT-805','1/2','N14')", c).ExecuteNonQuery();
                }
                // A table that cannot be read ends in the program's message box, answered here.
                using (ZamykajKomunikaty())
                using (OknoDanych okno = new OknoDanych("EN", false, true))
                {
                    Wywolaj(okno, "OtworzPlikDPE", plik);
                    Wybierz(okno, "ALL");
                    DataGridView siatka = (DataGridView)okno.Controls.Find("dataGridVal", true)[0];
                    Assert.Equal(2, siatka.Rows.Count);
                    Assert.Equal("1/2", siatka.Rows[1].Cells["POM_NR_BADANIA"].Value);
                    Wywolaj(okno, "ZamknijPlikVal");
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    
        // J40: the window's phase button sends the chosen Riso reading, as many as the open report
        // asks for; add/insert/overwrite take the columns the links file gives for the report and
        // meter.
        [Fact]
        public void WysylanieDoRaportu_FazaIPowiazania()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (OknoDanych okno = new OknoDanych("EN", false, true))
                {
                    OtworzOdczytMPI(okno, dir);
                    Wybierz(okno, "MPI510_Riso1");
                    DataGridView siatka = (DataGridView)okno.Controls.Find("dataGridVal", true)[0];
                    Assert.Equal(3, siatka.Rows.Count);
                    siatka.ClearSelection();
                    siatka.Rows[1].Selected = true;

                    EventArgDaneZmiernika wyslane = null;
                    okno.CzyMoznaWyslacDaneFazowe += delegate (out int jedna, out int trzy) { jedna = 1; trzy = 6; };
                    okno.Faza1PomiarClick += delegate (EventArgDaneZmiernika e) { wyslane = e; };
                    Wywolaj(okno, "ribonbuttonL1_Click", null, EventArgs.Empty);

                    Assert.Equal(TypyMiernikow.MPI510_MPI511, wyslane.miernik);
                    // One reading for one phase, as the report asked; RaportyTests puts it in the column.
                    Assert.Single(wyslane.dane);
                    Assert.Equal("480 MΩ", wyslane.dane[0]["RISO_R1"]);
                    Assert.Equal("500 V", wyslane.dane[0]["RISO_UN"]);
                    Wywolaj(okno, "ZamknijPlikVal");
                }
                Napisy powiazania = new Napisy(Path.Combine(Katalog, "Data", "linksTelbetor.xml"), false);
                Assert.Equal(new[] { "R06_Rs" }, powiazania.ReadeSection("R06/MRU200").ToArray());
                Assert.Equal(new[] { "Re" }, powiazania.ReadeSectionValues("R06/MRU200", "importFrom").ToArray());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // J39: a file that this program saved with an MPI reading (its logger listed in _Tester)
        // imported into a new file brings each logger sample once.
        [Fact]
        public void ImportPlikuZLoggeremMPI_PrzenosiProbkiRaz()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (OknoDanych okno = new OknoDanych("EN", false, true))
                {
                    OtworzOdczytMPI(okno, dir);
                    Wywolaj(okno, "ZamknijPlikVal");
                    Wywolaj(okno, "NowyPlikVal", Path.Combine(dir, "nowy.val4"));
                    ObiektWyniki(okno).ZaimportujDaneZpliku(Path.Combine(dir, "mpi.val4"), null);
                    Wywolaj(okno, "PrzebudujBoczneMenu");
                    Wybierz(okno, "_MPI51X_Logger_U");
                    Assert.Equal(12, ((DataGridView)okno.Controls.Find("dataGridVal", true)[0]).Rows.Count);
                    Wywolaj(okno, "ZamknijPlikVal");
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // J42: the logger of the file shows as a chart of the columns marked for it, one curve
        // each, against the sample time, and the chart gives an image.
        [Fact]
        public void WykresLoggera_PokazujeKrzyweKolumn()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (OknoDanych okno = new OknoDanych("EN", false, true))
                {
                    OtworzOdczytMPI(okno, dir);
                    Wybierz(okno, "_MPI51X_Logger_U");
                    DataGridView siatka = (DataGridView)okno.Controls.Find("dataGridVal", true)[0];
                    Assert.Equal(12, siatka.Rows.Count);
                    siatka.SelectAll();

                    using (FrmWykres wykres = new FrmWykres())
                    {
                        typeof(FrmWykres).GetField("_datagridview", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wykres, siatka);
                        typeof(FrmWykres).GetField("_kolumnaX", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wykres, "LOG_TIME_SAMPLE");
                        typeof(FrmWykres).GetField("_kolumnyY", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wykres, new[] { "LOG_U" });
                        typeof(FrmWykres).GetField("_title", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wykres, "Logger");
                        typeof(FrmWykres).GetMethod("okno_Shown", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { wykres, EventArgs.Empty });
                        ZedGraph.ZedGraphControl zed = (ZedGraph.ZedGraphControl)wykres.Controls.Find("zedGraph", true)[0];
                        Assert.Single(zed.GraphPane.CurveList);
                        Assert.Equal(12, zed.GraphPane.CurveList[0].Points.Count);
                        Assert.Equal("U [V]", zed.GraphPane.CurveList[0].Label.Text);
                        using (System.Drawing.Image obraz = zed.GraphPane.GetImage())
                            Assert.True(obraz.Width > 0);
                    }
                    Wywolaj(okno, "ZamknijPlikVal");
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // J41: the print of a meter's data heads each column with its header from the column
        // file, its symbol where it has one.
        [Fact]
        public void WydrukDanych_NaglowkiKolumnZPlikuKolumn()
        {
            using (OknoDanych okno = new OknoDanych("EN", false, true))
            {
                DataTable dane = new DataTable();
                dane.Columns.Add("Komorka");
                dane.Columns.Add("Re");
                Napisy kolumny = (Napisy)typeof(OknoDanych).GetField("KolumnIni", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                using (var podglad = new MeterDataWindow.Druk.FrmDaneZMiernikaPreview(kolumny, dane, TypyMiernikow.MRU200, "mru.val4", "Re"))
                {
                    var nazwy = (System.Collections.Generic.List<string>)typeof(MeterDataWindow.Druk.FrmDaneZMiernikaPreview)
                        .GetField("selectedFieldsNames", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(podglad);
                    Assert.Equal(new[] { "Cell", "R\u2091" }, nazwy);
                }
            }
        }

        // A meter's negative reading keeps its sign; "---" (no reading) gives NaN and false.
        [Fact]
        public void WartoscUjemnaMiernikaZachowujeZnak()
        {
            double liczba;
            string jednostka;
            Assert.True(EuroSkaner.ValueOperation.DajWartoscWJednostcePodstawowej("-12.5 V", out liczba, out jednostka));
            Assert.Equal(-12.5, liczba);
            Assert.Equal("V", jednostka);
            Assert.True(EuroSkaner.ValueOperation.DajWartoscWJednostcePodstawowej("-1,5kΩ", out liczba, out jednostka));
            Assert.Equal(-1500, liczba);
            Assert.True(EuroSkaner.ValueOperation.DajWartoscWJednostcePodstawowej(">+999 MΩ", out liczba, out jednostka));
            Assert.Equal(999e6, liczba);
            Assert.False(EuroSkaner.ValueOperation.DajWartoscWJednostcePodstawowej("---", out liczba, out jednostka));
            Assert.True(double.IsNaN(liczba));
        }
    }
}
