/*
 * Checks the protocol document through Protokol, Raport and FrmMain, each test against a fresh
 * copy of the program's Data directory from Przygotuj. Przygotuj also sets the program's static
 * paths, language, column options and default settings. A Protokol is created from the template
 * with its second flag true, or opened from an existing file with it false, where the third flag
 * decides whether a leftover working copy is taken over. Tests that drive the main window wrap
 * FrmMain in OknoTestowe and set Program.MainForm for the calls, restoring it in finally.
 * ZrobStaryProtokol builds a small SQLite file in the old layout for the conversion test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using RalneNex;
using Xunit;

// Testy programu dzielą jego pola statyczne (Program.OpcjeKolumn, KatalogRoboczy, MainForm), więc
// klasy testów nie biegną równolegle.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Dokument protokołu (.dsl4): nowy z szablonu, kopia robocza "plik_", konwersja starego .dsl,
/// zapis jako, cofanie, sekcje, drzewo boczne, statystyki - przez klasy Protokol, Raport, FrmMain.
/// </summary>
public class ProtokolTests
{
    /// <summary>
    /// Katalog roboczy programu z kopią Data\ (jak Program.Main: język, opcje kolumn, ustawienia);
    /// zwraca ścieżkę z separatorem na końcu.
    /// </summary>
    internal static string Przygotuj()
    {
        // Each call gets a new GUID-named directory in the temp path, so tests never share files.
        string katalog = JetTests.KatalogTestu();
        string dane = katalog + "Data" + Path.DirectorySeparatorChar;
        // The copied Data may already hold a ColumnsSetup.xml; overwriting makes it the default
        // one, so options changed by an earlier test do not carry over.
        File.Copy(dane + "ColumnsSetup_default.xml", dane + "ColumnsSetup.xml", true);
        // The working directory is stored without the trailing separator, while the local data
        // path keeps it.
        Program.KatalogRoboczy = katalog.TrimEnd(Path.DirectorySeparatorChar);
        Program.KatalogRoboczyLocalData = dane;
        Program.lang = new Lang(dane + "lang.xml");
        Program.OpcjeKolumn = new Napisy(dane + "ColumnsSetup.xml", false);
        // Default settings are built once per process and then kept for every later test.
        if (Program.defaultSetting == null)
            Program.defaultSetting = new RalneNexdefaultSetting(global::defaultSetting.Directory.CurrentUser);
        return katalog;
    }

    /// <summary>
    /// FrmMain na czas testu; Dispose zamyka też okna, które po drodze otworzył (okienko panelu
    /// bocznego, menu główne).
    /// </summary>
    internal sealed class OknoTestowe : IDisposable
    {
        /// <summary>
        /// Forms open before the window is built, so Dispose closes only what this test opened.
        /// </summary>
        private readonly List<Form> przed = new List<Form>();
        internal readonly FrmMain Okno;

        internal OknoTestowe()
        {
            foreach (Form okno in Application.OpenForms)
                przed.Add(okno);
            Okno = new FrmMain();
        }

        public void Dispose()
        {
            // The side-panel popup and the main menu are disposed explicitly, since they belong to
            // the window and may not be listed in Application.OpenForms.
            List<Form> nowe = new List<Form> { Okno.oknoPoP, Okno.oknoMainMenu };
            foreach (Form okno in Application.OpenForms)
                if (!przed.Contains(okno))
                    nowe.Add(okno);
            foreach (Form okno in nowe)
                okno.Dispose();
            // The main window goes last, after the windows it opened.
            Okno.Dispose();
        }
    }

    private static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
    {
        // Finds an instance method of either visibility by name on the runtime type, so private
        // event handlers can be called as the UI would.
        return obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obiekt, argumenty);
    }

    [Fact]
    public void OpcjeKolumnZapisaneWPlikuBezDopelnieniaBufora()
    {
        string plik = Przygotuj() + "opcje.dsl4";
        // Creating and closing with save writes the current column options into the file.
        new Protokol(plik, true, false).Close(true, null);

        // Plik trzyma sam XML opcji kolumn, które OtworzProtokul z niego czyta.
        Protokol protokol = new Protokol(plik, false, false);
        // MemoryStream.ToArray returns only the written bytes, not spare buffer capacity, so the
        // two byte arrays must match exactly.
        Assert.Equal(Program.OpcjeKolumn.CreateMemoryStream().ToArray(), protokol.DajColumnsSetupZRaportu().ToArray());
        protokol.Close(false, null);
    }

    [Fact]
    public void NowyProtokolZSzablonuPracujeNaKopiiRoboczej()
    {
        string plik = Przygotuj() + "nowy.dsl4";

        Protokol protokol = new Protokol(plik, true, false);
        // Zmiany idą do ukrytej kopii "nowy.dsl4_"; plik główny jest już zrobiony z szablonu.
        Assert.Equal(plik + "_", protokol.PlikBazyDanych);
        Assert.True(Protokol.CzyIstniejeKopia(plik));
        // A fresh file has only the title section, the program's version and a non-empty protocol
        // number.
        Assert.Equal(new List<EnumRaportow> { EnumRaportow.TITLE }, protokol.ListaRaportow);
        Assert.Equal(Program.wersja, protokol.GetVersion());
        Assert.NotEqual("", protokol.DajNumerProtokolu());

        protokol.Close(false, null);
        Assert.True(File.Exists(plik));
        Assert.False(Protokol.CzyIstniejeKopia(plik));
    }

    [Fact]
    public void KopiaRoboczaPoPrzerwaniuOdczytanaAlboPominieta()
    {
        string plik = Przygotuj() + "przerwany.dsl4";
        Protokol protokol = new Protokol(plik, true, false);
        protokol.SavePoint.DodajSavePoint("miernik");
        Assert.True(protokol.DodajMiernik("Sonel", "MPI-530", "A1"));
        protokol.SavePoint.Zatwierdz();
        // Program przerwany: połączenia znikają, kopia robocza zostaje obok pliku.
        protokol.Connection.Close();
        protokol.ConnectionDane.Close();
        Assert.True(Protokol.CzyIstniejeKopia(plik));
        // The working copy is kept aside and put back after the first open, which drops it.
        File.Copy(plik + "_", plik + ".kopia");

        // "Nie": kopia odrzucona, otwarty plik bez zmiany.
        Protokol bezKopii = new Protokol(plik, false, false);
        // No meters: the main file never received the committed change.
        Assert.Equal(0, bezKopii.DajMierniki().Rows.Count);
        bezKopii.Connection.Close();
        bezKopii.ConnectionDane.Close();
        File.Copy(plik + ".kopia", plik + "_", true);

        // "Tak": kopia robocza staje się plikiem.
        Protokol zKopii = new Protokol(plik, false, true);
        Assert.Equal("MPI-530", zKopii.DajMierniki().Rows[0]["MIE_Nazwa"]);
        zKopii.Close(false, null);
        Assert.False(Protokol.CzyIstniejeKopia(plik));
    }

    [Fact]
    public void ZapiszJakoOtwieraSieZTymiSamymiSekcjamiIWartosciami()
    {
        string katalog = Przygotuj();
        string plik = katalog + "pierwszy.dsl4";
        string nowy = katalog + "drugi.dsl4";
        Protokol protokol = new Protokol(plik, true, false);
        Assert.True(protokol.UtworzNowyRaport(EnumRaportow.R07, true));
        Assert.True(protokol.DodajMiernik("Sonel", "MIC-10", "B2"));
        // Saving under a new name leaves the first file with its earlier content.
        protokol.Close(true, nowy);

        Protokol odczytany = new Protokol(nowy, false, false);
        Assert.Equal(new List<EnumRaportow> { EnumRaportow.TITLE, EnumRaportow.R07 }, odczytany.ListaRaportow);
        Assert.Equal("B2", odczytany.DajMierniki().Rows[0]["MIE_SN"]);
        odczytany.Close(false, null);

        // Pod starą nazwą został stan sprzed zmian.
        Protokol stary = new Protokol(plik, false, false);
        Assert.Equal(new List<EnumRaportow> { EnumRaportow.TITLE }, stary.ListaRaportow);
        stary.Close(false, null);
    }

    [Fact]
    public void CofnijWycofujeTylkoOstatniaZmiane()
    {
        string plik = Przygotuj() + "cofanie.dsl4";
        Protokol protokol = new Protokol(plik, true, false);
        protokol.SavePoint.DodajSavePoint("pierwszy");
        protokol.DodajMiernik("Sonel", "Pierwszy", "1");
        protokol.SavePoint.DodajSavePoint("drugi");
        protokol.DodajMiernik("Sonel", "Drugi", "2");

        protokol.Cofnij();
        // Nowy punkt zatwierdził poprzedni, więc cofnięcie sięga jednego kroku.
        DataTable mierniki = protokol.DajMierniki();
        Assert.Equal(1, mierniki.Rows.Count);
        // The remaining row is the meter added before the last save point.
        Assert.Equal("Pierwszy", mierniki.Rows[0]["MIE_Nazwa"]);
        protokol.Close(false, null);
    }

    [Fact]
    public void DodanieIUsuniecieSekcjiZmieniaTabelePliku()
    {
        string plik = Przygotuj() + "sekcje.dsl4";
        Protokol protokol = new Protokol(plik, true, false);
        Assert.True(protokol.UtworzNowyRaport(EnumRaportow.R01, true));
        // Though added after R01, OGLEDZINY is listed before it on reopening, so ListaRaportow
        // does not follow the order of adding.
        Assert.True(protokol.UtworzNowyRaport(EnumRaportow.OGLEDZINY, false));
        protokol.Close(true, null);

        protokol = new Protokol(plik, false, false);
        Assert.Equal(new List<EnumRaportow> { EnumRaportow.TITLE, EnumRaportow.OGLEDZINY, EnumRaportow.R01 }, protokol.ListaRaportow);
        protokol.UsunRaport(EnumRaportow.R01, true);
        // Strony tytułowej nie da się usunąć.
        protokol.UsunRaport(EnumRaportow.TITLE, false);
        // The removal shows in ListaRaportow after WyliczTabele, so the check comes after that
        // call.
        protokol.WyliczTabele();
        Assert.Equal(new List<EnumRaportow> { EnumRaportow.TITLE, EnumRaportow.OGLEDZINY }, protokol.ListaRaportow);
        // Saved and reopened to show the removal reached the file's tables.
        protokol.Close(true, null);

        protokol = new Protokol(plik, false, false);
        Assert.DoesNotContain(EnumRaportow.R01, protokol.ListaRaportow);
        protokol.Close(false, null);
    }

    [Fact]
    public void DrzewoBoczneMaSekcjeProtokoluIPanelSieOdkotwicza()
    {
        string plik = Przygotuj() + "drzewo.dsl4";
        Protokol zrodlo = new Protokol(plik, true, false);
        zrodlo.UtworzNowyRaport(EnumRaportow.R05, true);
        // The file is saved before the window opens it, so the tree is built from disk.
        zrodlo.Close(true, null);

        using (OknoTestowe test = new OknoTestowe())
        {
            FrmMain okno = test.Okno;
            okno.OtworzProtokul(plik, false);
            okno.BudujBoczneMenu();
            TreeView drzewo = (TreeView)okno.Controls.Find("treeViewMenu", true)[0];
            TreeNode raporty = drzewo.Nodes["raporty"];
            // The section node's Tag holds the file name; its children are the sections in file
            // order, then the entry for adding a new one.
            Assert.Equal("drzewo.dsl4", raporty.Tag);
            Assert.Equal(new[] { "TITLE", "R05", "dodajNowyRaport" }, new[] { raporty.Nodes[0].Name, raporty.Nodes[1].Name, raporty.Nodes[2].Name });
            // A section node's Tag is its display name from the NazwyRaportow section of the
            // column options.
            Assert.Equal(Program.OpcjeKolumn.ReadString("NazwyRaportow", "R05", ""), raporty.Nodes[1].Tag);

            // Odkotwiczenie przenosi panel do okienka wyskakującego, zakotwiczenie z powrotem.
            Control panel = okno.Controls.Find("ribbonPanelBoczny", true)[0];
            Wywolaj(okno, "ribbonButtonZakotwicz_Click", null, EventArgs.Empty);
            Assert.Same(okno.oknoPoP, panel.Parent);
            Wywolaj(okno, "ribbonButtonZakotwicz_Click", null, EventArgs.Empty);
            Assert.Same(okno, panel.Parent);
            Assert.Equal(DockStyle.Left, panel.Dock);

            // Wybrana sekcja otwiera swoje okno (PokazRaport z treeViewMenu_AfterSelect).
            FrmMain zapamietane = Program.MainForm;
            // PokazRaport is called with Program.MainForm pointing at this window; the previous
            // value is put back in finally for later tests.
            Program.MainForm = okno;
            try
            {
                Wywolaj(okno, "PokazRaport", "R05");
                Assert.IsType<RalneNex.Okna_Dzieci.classFrmR05>(Assert.Single(okno.MdiChildren));
                // Closing clears the protocol, the MDI children and the whole tree, as the checks
                // after it show.
                okno.ZamknijProtokul();
            }
            finally
            {
                Program.MainForm = zapamietane;
            }
            Assert.Null(okno.protokol);
            Assert.Empty(okno.MdiChildren);
            Assert.Equal(0, drzewo.Nodes.Count);
        }
    }

    [Fact]
    public void StatystykiLiczaTytulyIPomiary()
    {
        string plik = Przygotuj() + "statystyki.dsl4";
        FrmMain zapamietane = Program.MainForm;
        using (OknoTestowe test = new OknoTestowe())
        {
            FrmMain okno = test.Okno;
            Program.MainForm = okno;
            try
            {
                // Here the flag true makes a new protocol from the template at the given path.
                okno.OtworzProtokul(plik, true);
                Protokol protokol = okno.protokol;
                protokol.UtworzNowyRaport(EnumRaportow.R06, true);
                protokol.WyliczTabele();
                // The report works on the protocol's own connection and save point, passed by
                // reference; FillColumnSetup runs before any row is added.
                Raport raport = new Raport(ref protokol.Connection, EnumRaportow.R06, ref protokol.SavePoint);
                raport.FillColumnSetup();
                Assert.True(raport.DodajTytulSQL("Rozdzielnia", null, false, null, true, 0, 0));
                // The third argument, 3 here and 1 next, gives four measurements in all, as the
                // count of 4 below confirms.
                Assert.True(raport.DodajPomiarManualnieNaKoncuSQL(1, new DataStorage(), 3, false) > 0);
                Assert.True(raport.DodajPomiarManualnieNaKoncuSQL(1, new DataStorage(), 1, false) > 0);
                // Izolacja obwodów 4-przewodowych podaje też liczby obwodów jedno- i trójfazowych.
                protokol.UtworzNowyRaport(EnumRaportow.R07, true);
                protokol.WyliczTabele();
                // R07 uses its own report class, which also counts single- and three-phase
                // circuits.
                Raport7 izolacja = new Raport7(ref protokol.Connection, ref protokol.SavePoint);
                izolacja.FillColumnSetup();
                DataStorage jednofazowy = new DataStorage();
                jednofazowy.AddCell("R00_Name", "Gniazdo");
                jednofazowy.AddCell("R07_L1PEN", "550");
                Assert.True(izolacja.DodajPomiarManualnieNaKoncuSQL(1, jednofazowy, 1, false) > 0);

                // Label texts come from the language file, with the key as fallback.
                string obiekty = Program.lang.ReadString("frmStatystyki", "LiczbaObiektow", "LiczbaObiektow");
                string pomiary = Program.lang.ReadString("frmStatystyki", "LiczbaPomiarow", "LiczbaPomiarow");
                // Section one fills indexes 0 to 2, section two starts at index 4, and the last
                // two lines are totals.
                List<string> lista = protokol.GenerujStatystyki();
                Assert.StartsWith("1. ", lista[0]);
                // Tytuły (wiersze "T...") to obiekty, wiersze "P..." to pomiary; na końcu suma.
                Assert.Equal("\t• " + obiekty + " : 1", lista[1]);
                Assert.Equal("\t• " + pomiary + " : 4", lista[2]);
                string jednofazowe = Program.lang.ReadString("frmStatystyki", "Phase1", "Phase1");
                Assert.StartsWith("2. ", lista[4]);
                Assert.Equal(new[] { "\t• " + obiekty + " : 0", "\t• " + pomiary + " : 1" }, lista.GetRange(5, 2));
                // Nazwany obwód z samym L1-PEN to obwód jednofazowy; suma też go podaje.
                Assert.Equal("\t• " + jednofazowe + " : 1", lista[7]);
                // Totals: 4 measurements in R06 plus 1 in R07 give 5, and the one single-phase
                // circuit.
                Assert.Equal(new[] { "\t• " + pomiary + " : 5", "\t• " + jednofazowe + " : 1" }, lista.GetRange(lista.Count - 2, 2));
                protokol.Close(false, null);
                // The window's protocol is cleared after Close, so disposing the window meets no
                // closed protocol.
                okno.protokol = null;
            }
            finally
            {
                Program.MainForm = zapamietane;
            }
        }
    }

    /// <summary>
    /// Mały plik w starym formacie (.dsl): tabele i kolumny, które czyta ConvertionFromPe3 -
    /// strona tytułowa Tb_00, uwagi Tb_01, pomiary R01 w Tbx10.
    /// </summary>
    internal static void ZrobStaryProtokol(string plik)
    {
        // Ten fixed title columns plus seven per slot for four slots give 10 + 4 × 7 = 38 columns.
        List<string> kolumnyTytulu = new List<string> { "NoRep", "Date", "Weather", "KindMsr", "Evaluate", "Owner1", "Owner2", "Owner3", "Object1", "Object2" };
        for (int i = 1; i <= 4; i++)
            kolumnyTytulu.AddRange(new[] { "Meter" + i + "_Producer", "Meter" + i + "_Name", "Meter" + i + "_SN", "Person" + i + "_Surname", "Person" + i + "_Name", "Person" + i + "_Licence", "Person" + i + "_Position" });
        using (SqliteConnection polaczenie = new SqliteConnection("Data Source=" + plik + ";Version=3"))
        {
            polaczenie.Open();
            SqliteCommand komenda = polaczenie.CreateCommand();
            // SQLite accepts columns without types; the title table gets only some columns filled,
            // and the measurements table holds one T0 row and one 0S row.
            komenda.CommandText = "CREATE TABLE Tb_00 (" + string.Join(",", kolumnyTytulu) + ");" +
                "INSERT INTO Tb_00 (NoRep, Date, Weather, Owner1, Object1, Meter1_Producer, Meter1_Name, Meter1_SN, Person1_Surname, Person1_Name, Person1_Licence, Person1_Position)" +
                " VALUES ('ZL/7', '2009-05-04', 'słonecznie', 'Spółdzielnia', 'Blok 3', 'Sonel', 'MPI-525', 'S12', 'Nowak', 'Jan', 'E/12', 'pomiarowiec');" +
                "CREATE TABLE Tb_01 (Tbx10);" +
                "CREATE TABLE Tbx10 (idLp, Status, Name, Symbol, FuseType, FuseIn, Ta, Zs, Evaluate);" +
                "INSERT INTO Tbx10 VALUES (1, 'T0', 'Rozdzielnia RG', '', '', '', '', '', '');" +
                "INSERT INTO Tbx10 VALUES (2, '0S', 'Gniazdo 1', 'G1', 'B', '16', '0.4', '1.2', 'pozytywna');";
            komenda.ExecuteNonQuery();
        }
    }

    [Fact]
    public void StaryProtokolKonwertowanyIOtwarty()
    {
        string katalog = Przygotuj();
        // The dictionary is loaded from the copied slownik.xml before converting.
        Program.slowniki = new ClassSlowniki(katalog + "Data" + Path.DirectorySeparatorChar + "slownik.xml");
        string stary = katalog + "stary.dsl";
        ZrobStaryProtokol(stary);
        FrmMain zapamietane = Program.MainForm;
        using (OknoTestowe test = new OknoTestowe())
        {
            FrmMain okno = test.Okno;
            Program.MainForm = okno;
            try
            {
                // Jak OtworzProtokul po "Tak" w frmConvertFromPe3: konwersja, zmiana nazwy, otwarcie.
                new RalneNex.Convertion.ConvertionFromPe3(stary).ChangeName();
                Protokol protokol = okno.protokol;
                Assert.EndsWith("stary.dsl4", protokol.Plik);
                Assert.True(File.Exists(katalog + "stary.dsl4"));
                // No temporary file under the underscored name is left after the rename.
                Assert.False(File.Exists(katalog + "______stary.dsl4"));
                Assert.Equal(new List<EnumRaportow> { EnumRaportow.TITLE, EnumRaportow.R01 }, protokol.ListaRaportow);
                Assert.Equal("słonecznie", protokol.DajPogode());
                Assert.Equal("MPI-525", protokol.DajMierniki().Rows[0]["MIE_Nazwa"]);
                Assert.Equal("Nowak", protokol.DajOsoby().Rows[0]["OSO_Nazwisko"]);

                DataTable tabela;
                DataStorage dane;
                Dictionary<string, string> rysunki;
                protokol.DajDaneDoWydruku(EnumRaportow.R01, out tabela, out dane, out rysunki);
                // Rows whose type starts with P are measurements; the old file had one, the 0S
                // row.
                DataRow[] pomiary = tabela.Select("R00_RowType LIKE 'P%'");
                Assert.Single(pomiary);
                Assert.Equal("Gniazdo 1", pomiary[0]["R00_Name"]);
                Assert.Equal("G1", pomiary[0]["R00_Symbol"]);
                // Ocena słowem ze starego pliku staje się liczbą.
                Assert.Equal("1", pomiary[0]["R00_Evaluate"]);
                // Two title rows come out, though the old table had one T0 row.
                Assert.Equal(2, tabela.Select("R00_RowType LIKE 'T%'").Length);
                protokol.Close(false, null);
                okno.protokol = null;
            }
            finally
            {
                Program.MainForm = zapamietane;
            }
        }
    }
}
