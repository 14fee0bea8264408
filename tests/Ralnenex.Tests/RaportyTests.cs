using System;
using System.IO;
using System.Windows.Forms;
using RalneNex.Okna_Dzieci;
using RalneNex.Okno_Glowne;
using Xunit;

/// <summary>
/// Okna raportów z otwartym protokołem: strona tytułowa, raporty pomiarowe R01–R18 i ustawienia
/// domyślne okien. Protokół powstaje z szablonu Data\protocol.mdb w katalogu tymczasowym, okno
/// główne jest tworzone jak w Program.Main.
/// </summary>
/// <summary>
/// Testy z oknem głównym zmieniają statyczne pola Program, więc biegną same, po pozostałych.
/// </summary>
[CollectionDefinition("Okno główne", DisableParallelization = true)]
public class OknoGlowneKolekcja
{
}

[Collection("Okno główne")]
public class RaportyTests : IDisposable
{
    private readonly string _katalog;
    private readonly string _plik;

    public RaportyTests()
    {
        _katalog = JetTests.KatalogTestu();
        string dane = _katalog + "Data" + Path.DirectorySeparatorChar;
        File.Copy(dane + "ColumnsSetup_default.xml", dane + "ColumnsSetup.xml");
        Program.KatalogRoboczy = _katalog.TrimEnd(Path.DirectorySeparatorChar);
        Program.KatalogRoboczyLocalData = dane;
        Program.lang = new Lang(dane + "lang.xml");
        Program.jezyk = Program.lang.WczytajJezyk();
        Program.lang.LadujStringi();
        Program.plikPowiazan = new Napisy(dane + "linksTelbetor.xml", false);
        Program.OpcjeKolumnGlobalne = new Napisy(dane + "ColumnsSetupGlobal.xml", false);
        if (Program.defaultSetting == null)
            Program.defaultSetting = new RalneNex.RalneNexdefaultSetting(defaultSetting.Directory.Application);
        Program.slowniki = new ClassSlowniki(dane + "slownik.xml");
        Program.BazaData = new BazaDataMDB(dane);
        Program.BazaFuses2 = new OknoZabezpieczenv2.BazaFusesMDBv2(dane + "Fuses.mdb", false);
        Program.MainForm = new RalneNex.FrmMain();
        _plik = _katalog + "hala.dsl4";
        Program.MainForm.OtworzProtokul(_plik, true);
    }

    public void Dispose()
    {
        if (Program.MainForm.protokol != null)
            Program.MainForm.protokol.Close(false, null);
        Program.MainForm.Dispose();
        Program.BazaData.Dispose();
        Directory.Delete(_katalog, true);
    }

    private void ZapiszIOtworzPonownie()
    {
        Program.MainForm.protokol.Close(true, null);
        Program.MainForm.OtworzProtokul(_plik, false);
    }

    private static classFrmR3Czesciowy OtworzRaport(EnumRaportow raport)
    {
        Type okno = typeof(classFrmR3Czesciowy).Assembly.GetType("RalneNex.Okna_Dzieci.classFrm" + raport);
        return (classFrmR3Czesciowy)Activator.CreateInstance(okno);
    }

    private static Control Pole(Control okno, string nazwa)
    {
        return okno.Controls.Find(nazwa, true)[0];
    }

    [Fact]
    public void StronaTytulowaZapisanaIPokazanaPoPonownymOtwarciu()
    {
        classFrmTitle okno = new classFrmTitle();
        Pole(okno, "textBoxWlasciciel").Text = "Zakład Energetyczny";
        Pole(okno, "textBoxObiekt").Text = "Hala nr 2";
        Pole(okno, "textBoxPogoda").Text = "słonecznie";
        // Wybór miernika i osoby dopisuje je do protokołu od razu, jak przyciski okna.
        Program.MainForm.protokol.DodajMiernik("Sonel", "MPI-530", "AB1234");
        Program.MainForm.protokol.DodajOsobe("Nowak", "Jan", "E/123/2020", "pomiarowiec", null);
        okno.Zamknij();

        ZapiszIOtworzPonownie();

        okno = new classFrmTitle();
        Assert.Equal("Zakład Energetyczny", Pole(okno, "textBoxWlasciciel").Text);
        Assert.Equal("Hala nr 2", Pole(okno, "textBoxObiekt").Text);
        Assert.Equal("słonecznie", Pole(okno, "textBoxPogoda").Text);
        Assert.Equal("AB1234", ((DataGridView)Pole(okno, "dataGridViewMierniki")).Rows[0].Cells["MIE_SN"].Value);
        Assert.Equal("Nowak", ((DataGridView)Pole(okno, "dataGridViewOsoby")).Rows[0].Cells["OSO_Nazwisko"].Value);
        okno.Zamknij();
    }

    [Theory]
    [InlineData(EnumRaportow.R01, "R01_Zs")]
    [InlineData(EnumRaportow.R02, "R02_Rs")]
    [InlineData(EnumRaportow.R03, "R03_Rs")]
    [InlineData(EnumRaportow.R04, "R04_Zs")]
    [InlineData(EnumRaportow.R05, "R05_Ia")]
    [InlineData(EnumRaportow.R06, "R06_Rs")]
    [InlineData(EnumRaportow.R07, "R07_L1L2")]
    [InlineData(EnumRaportow.R08, "R08_L1PE")]
    [InlineData(EnumRaportow.R09, "R09_Rs")]
    [InlineData(EnumRaportow.R10, "R10_Rs")]
    [InlineData(EnumRaportow.R11, "R11_RsPE")]
    [InlineData(EnumRaportow.R12, "R12_Ros")]
    [InlineData(EnumRaportow.R13, "R13_Rs_UVW")]
    [InlineData(EnumRaportow.R14, "R00_Symbol")]
    [InlineData(EnumRaportow.R15, "R00_Symbol")]
    [InlineData(EnumRaportow.R18, "R18_U_PE")]
    public void WartoscWpisanaWRaporcieZostajePoPonownymOtwarciu(EnumRaportow raport, string kolumna)
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(raport, true));
        classFrmR3Czesciowy okno = OtworzRaport(raport);
        okno.DodajTytulSQL("Rozdzielnia RG", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(1);
        int wiersz = okno.dataGridView1.Rows.Count - 1;
        okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[wiersz].Cells[kolumna];
        // Wartość z jednostką kolumny, jak z miernika.
        okno.NadpiszCell(("12 " + okno.t.JednostkiKolumn.Cell(kolumna)).Trim());
        string wpisane = okno.t.ValueNeed(kolumna, wiersz);
        Assert.StartsWith("12", wpisane);
        okno.Zamknij();

        ZapiszIOtworzPonownie();

        okno = OtworzRaport(raport);
        Assert.Equal(2, okno.dataGridView1.Rows.Count);
        Assert.Equal(wpisane, okno.t.ValueNeed(kolumna, wiersz));
        okno.Zamknij();
    }

    [Theory]
    [InlineData(EnumRaportow.R06, "1", "5", "1")]
    [InlineData(EnumRaportow.R06, "1", "20", "-1")]
    [InlineData(EnumRaportow.R06, "-1", "5", "-1")]
    // R09 (bez kolumny Test): Rsx, tu równe Rs (bez K i L), 6 Ω przy Ra 10 Ω pozytywne, 48 Ω negatywne.
    [InlineData(EnumRaportow.R09, null, "6", "1")]
    [InlineData(EnumRaportow.R09, null, "48", "-1")]
    public void OcenaUziemieniaZTestuIRezystancjiDopuszczalnej(EnumRaportow raport, string test, string rs, string ocena)
    {
        // Ra ze stałych nagłówka (10 Ω) trafia do wiersza przy dodaniu; wynik pozytywny, gdy
        // Rs ≤ Ra i test przeszedł.
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(raport, true));
        classFrmR3Czesciowy okno = OtworzRaport(raport);
        Pole(okno, "comboBoxRa").Text = "10";
        okno.DodajTytulSQL("Uziom", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(1);
        if (test != null)
        {
            okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[1].Cells["R06_Test"];
            okno.NadpiszCell(test);
        }
        okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[1].Cells[raport + "_Rs"];
        okno.NadpiszCell(rs);
        Assert.Equal(ocena, okno.t.ValueNeed("R00_Evaluate", 1));
        // Siatka pokazuje tekst z listy ocen, nie zapisaną wartość.
        string tekst = ocena == "1" ? Program.lang.ReadString("Other", "_Positiv", "+") : Program.lang.ReadString("Other", "_Negativ", "-");
        Assert.Equal(tekst, okno.dataGridView1.Rows[1].Cells["R00_Evaluate"].FormattedValue);
        okno.Zamknij();
    }

    // R02/R03 po zmianie UL (Ra liczony od nowa): bez zabezpieczenia Ra pusty, ocenia sprawdzenie
    // Ud ≤ UL (UL 50 V ze stałych); z zabezpieczeniem Ia 16 A Rs 1 Ω mieści się w Ra. W R03 Ud
    // liczone w tym samym wywołaniu (Ra·Ia) ocenia wiersz zamiast zapisanego: 2 Ω · 25 A = 50 V
    // mieści się w UL, 3.13 Ω · 16 A = 50.08 V nie.
    [Theory]
    [InlineData(EnumRaportow.R02, "", "20", "1")]
    [InlineData(EnumRaportow.R02, "", "60", "-1")]
    [InlineData(EnumRaportow.R02, "16", "20", "1")]
    [InlineData(EnumRaportow.R03, "", "20", "1")]
    [InlineData(EnumRaportow.R03, "", "60", "-1")]
    [InlineData(EnumRaportow.R03, "25", "60", "1")]
    [InlineData(EnumRaportow.R03, "16", "20", "-1")]
    public void OcenaSamoczynnegoWylaczeniaBezZabezpieczeniaZUd(EnumRaportow raport, string ia, string ud, string ocena)
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(raport, true));
        classFrmR3Czesciowy okno = OtworzRaport(raport);
        Pole(okno, "comboBoxUl").Text = "50";
        okno.DodajTytulSQL("Rozdzielnia", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(1);
        string id = okno.t.ValueNeed("R00k_1_ID", 1);
        okno.t.WstawPoleTekstoweSQL(id, 1, raport + "_FuseIa", ia, false);
        okno.t.WstawPoleTekstoweSQL(id, 1, raport + "_Ta", "1", false);
        okno.t.WstawPoleTekstoweSQL(id, 1, raport + "_Ud", ud, false);
        okno.t.WstawPoleTekstoweSQL(id, 1, raport + "_Rs", "1", false);
        okno.t.WyliczWynik(id, raport + "_Ul");
        Assert.Equal(ocena, okno.t.ValueNeed("R00_Evaluate", 1));
        okno.Zamknij();
    }

    // Stała Rdop/Ra z okna zamkniętego w oknie MDI (jak okna raportów w oknie głównym) zostaje
    // domyślną: następne okno ją pokazuje, a tytuł grupy i dwa pomiary ją biorą.
    [Theory]
    [InlineData(EnumRaportow.R06, "R06_Ra")]
    [InlineData(EnumRaportow.R10, "R10_Ra")]
    public void StalaRaZOknaMdiPrzyjetaPrzezPierwszaGrupeNastepnegoOkna(EnumRaportow raport, string kolumna)
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(raport, true));
        classFrmR3Czesciowy okno = OtworzRaport(raport);
        using (Form glowne = new Form { IsMdiContainer = true })
        {
            glowne.Show();
            okno.MdiParent = glowne;
            okno.Show();
            Pole(okno, "comboBoxRa").Text = "2";
            okno.Zamknij();
        }

        okno = OtworzRaport(raport);
        Assert.Equal("2", Pole(okno, "comboBoxRa").Text);
        okno.DodajTytulSQL("Uziom", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(2);
        Assert.Equal(3, okno.dataGridView1.Rows.Count);
        Assert.StartsWith("2", okno.t.ValueNeed(kolumna, 2));
        okno.Zamknij();
    }

    // NOK wybrane z listy kolumny Test (dwuklik otwiera listę komórki) zapisuje się jako wartość
    // listy "-1", więc ocena R05 jest negatywna; wiersz OK w granicach wyłącznika jest pozytywny.
    [Fact]
    public void TestR05ZListyZapisanyJakoWartosc_NOKNegatywnie_OKPozytywnie()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R05, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R05);
        okno.Show();
        okno.DodajTytulSQL("Rozdzielnia", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(1);
        DataGridViewCell test = okno.dataGridView1.Rows[1].Cells["R05_Test"];
        okno.dataGridView1.CurrentCell = test;
        typeof(classFrmR3Czesciowy).GetMethod("dataGridView1_CellDoubleClick_1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(okno, new object[] { okno.dataGridView1, new DataGridViewCellEventArgs(test.ColumnIndex, 1) });
        ((ComboBox)okno.dataGridView1.EditingControl).Text = Program.lang.ReadString("Other", "_TestNOK", "NOK");
        okno.dataGridView1.EndEdit();
        Assert.Equal("-1", okno.t.ValueNeed("R05_Test", 1));
        Assert.Equal("-1", okno.t.ValueNeed("R00_Evaluate", 1));

        // OK i wyłącznik AC 30 mA, który zadziałał przy 20 mA w 25 ms: ocena pozytywna.
        string id = okno.t.ValueNeed("R00k_1_ID", 1);
        okno.t.WstawPoleTekstoweSQL(id, 1, "R05_RCDType", "AC", false);
        okno.t.WstawPoleTekstoweSQL(id, 1, "R05_RCDIdn", "30", false);
        okno.t.WstawPoleTekstoweSQL(id, 1, "R05_RCDTa", "300", false);
        foreach (string[] wpis in new[] { new[] { "R05_Ia", "20 mA" }, new[] { "R05_TRCD", "25 ms" }, new[] { "R05_Test", "1" } })
        {
            okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[1].Cells[wpis[0]];
            okno.NadpiszCell(wpis[1]);
        }
        Assert.Equal("1", okno.t.ValueNeed("R00_Evaluate", 1));
        okno.Zamknij();
    }

    [Fact]
    public void OdczytyTrojfazoweIzolacjiTrafiajaDoKolumnWKolejnosci()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R07, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R07);
        int jedna, trzy;
        okno.ChceDaneFazowe(out jedna, out trzy);
        Assert.Equal(6, trzy);
        var odczyty = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>();
        for (int i = 1; i <= 6; i++)
        {
            var odczyt = new System.Collections.Generic.Dictionary<string, string> { { "RISO_R1", i + "00 MΩ" } };
            if (i == 6) odczyt.Add("RISO_UNOM", "500 V");
            odczyty.Add(odczyt);
        }
        var wiersze = okno.PrzypiszDaneFazowe(4, odczyty);
        Assert.Single(wiersze);
        Assert.Equal("100 MΩ", wiersze[0]["R07_L1L2"]);
        Assert.Equal("600 MΩ", wiersze[0]["R07_L3PEN"]);
        Assert.Equal("500 V", wiersze[0]["R07_Uiso"]);
        // Jedna faza: pozostałe odczyty są czyszczone.
        wiersze = okno.PrzypiszDaneFazowe(2, odczyty.GetRange(0, 1));
        Assert.Equal("100 MΩ", wiersze[0]["R07_L2PEN"]);
        Assert.Equal("", wiersze[0]["R07_L1L2"]);
        okno.Zamknij();
    }

    // Przycisk nagłówka zwija go do paska tytułu i rozwija z powrotem do pełnej wysokości,
    // w której znów widać pola stałych grupy (Uiso, Ra).
    [Fact]
    public void NaglowekZwinietyIRozwinietyPrzyciskiem()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R07, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R07);
        okno.Show();
        Control naglowek = Pole(okno, "ribbonPanel1"), przycisk = Pole(okno, "ribbonButton1");
        Control ra = Pole(okno, "comboBoxRa");
        var klik = typeof(classFrmPoltora).GetMethod("ribbonButton1_Click",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        bool rozwiniety = naglowek.Height > Pole(okno, "ribbonPanel3").Height;
        if (rozwiniety) klik.Invoke(okno, new object[] { przycisk, EventArgs.Empty });
        Assert.Equal(Pole(okno, "ribbonPanel3").Height, naglowek.Height);
        Assert.True(ra.Bottom > naglowek.ClientSize.Height);
        klik.Invoke(okno, new object[] { przycisk, EventArgs.Empty });
        Assert.True(naglowek.Height >= 210);
        // Rozwinięty nagłówek mieści wszystkie swoje kontrolki, także przeskalowane przez Mono.
        foreach (Control c in naglowek.Controls)
            Assert.True(c.Bottom <= naglowek.ClientSize.Height, c.Name);
        Assert.Equal("▲", przycisk.Text);
        okno.Zamknij();
    }

    [Fact]
    public void UstawieniaDomyslneStronyTytulowejZapisaneWczytaneIPrzywrocone()
    {
        classFrmTitle okno = new classFrmTitle();
        Pole(okno, "textBoxPogoda").Text = "pochmurno";
        Program.MainForm.protokol.DodajMiernik("Sonel", "MRU-200", "CD5678");
        okno.ZapiszdomyslneUstawienia();
        okno.RestartujDomyslneUstawienia();
        Assert.Equal("", Pole(okno, "textBoxPogoda").Text);
        okno.Zamknij();

        // Nowy protokół bierze pola, mierniki i osoby z Data\Settings.mdb.
        Program.MainForm.protokol.Close(false, null);
        Program.MainForm.OtworzProtokul(_katalog + "drugi.dsl4", true);
        okno = new classFrmTitle();
        Assert.Equal("", Pole(okno, "textBoxPogoda").Text);
        okno.WczytajdomyslneUstawienia();
        Assert.Equal("pochmurno", Pole(okno, "textBoxPogoda").Text);
        Assert.Equal("CD5678", ((DataGridView)Pole(okno, "dataGridViewMierniki")).Rows[0].Cells["MIE_SN"].Value);
        okno.Zamknij();
    }

    [Fact]
    public void StaleNaglowkaRaportuZostajaJakoDomyslneDlaNastepnegoOkna()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R03, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R03);
        // Pokazane okno przy zamknięciu zapisuje stałe nagłówka (FormClosed).
        okno.Show();
        Pole(okno, "comboBoxUo").Text = "400";
        Pole(okno, "comboBoxUl").Text = "25";
        okno.Zamknij();

        okno = OtworzRaport(EnumRaportow.R03);
        Assert.Equal("400", Pole(okno, "comboBoxUo").Text);
        Assert.Equal("25", Pole(okno, "comboBoxUl").Text);
        okno.Zamknij();
    }

    // J34: objects sent from the schematic import land in the report; a group constant left
    // empty (R03's PE unticked) stays empty, not the text "null".
    [Fact]
    public void ObiektyZeSchematuTrafiajaDoRaportuBezTekstuNull()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R03, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R03);
        ((CheckBox)okno.Controls.Find("checkBoxPE", true)[0]).Checked = false;
        okno.DodajTytulSQL("Rozdzielnia", null, 0, false, true);
        DataStorage obiekt = new DataStorage();
        obiekt.AddCell("R00_Symbol", "GN1");
        obiekt.AddCell("R03_FuseIa", "16");
        okno.DodajPomiarAutomatycznieBezMiernika(new System.Collections.Generic.List<DataStorage> { obiekt }, 2);
        Assert.Equal("GN1", okno.t.ValueNeed("R00_Symbol", 1));
        Assert.Equal("", okno.t.ValueNeed("R03_PN", 1));
        okno.Zamknij();
    }

    // J40: results sent from the meter-data window go into the open report: an added MRU-200
    // reading fills the column the links file gives (R06_Rs from Re), a Riso reading sent to
    // phase L1 fills the L1 column of R07.
    [Fact]
    public void WynikiZMiernikaTrafiajaDoKolumnRaportu()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R06, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R06);
        okno.DodajTytulSQL("Uziom", null, 0, false, true);
        okno.DodajPomiarAutomatycznie(MeterDataWindow.TypyMiernikow.MRU200, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>
        {
            new System.Collections.Generic.Dictionary<string, string> { { "Funkcja", "R 2P" }, { "Re", "1.25 Ω" } }
        });
        Assert.Equal(2, okno.dataGridView1.Rows.Count);
        Assert.StartsWith("1.25", okno.t.ValueNeed("R06_Rs", 1));
        okno.Zamknij();

        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R07, true));
        okno = OtworzRaport(EnumRaportow.R07);
        okno.DodajTytulSQL("Obwód 1", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(1);
        okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[1].Cells["R07_L1PEN"];
        var faza = okno.PrzypiszDaneFazowe(1, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>
        {
            new System.Collections.Generic.Dictionary<string, string> { { "RISO_R1", "480 MΩ" }, { "RISO_UN", "250 V" } }
        });
        okno.NadpiszPomiarAutomatycznieBezMiernika(faza, 1);
        Assert.StartsWith("480", okno.t.ValueNeed("R07_L1PEN", 1));
        // The test voltage comes under the name the window sends it (RISO_UN).
        Assert.StartsWith("250", okno.t.ValueNeed("R07_Uiso", 1));
        okno.Zamknij();
    }
    // J17: R12's header shows the group's constants after a reopen: each box holds its value and
    // no control in front of it (its label) covers it, so a one-character value stays visible.
    [Fact]
    public void StaleR12WidoczneWNaglowkuPoPonownymOtwarciu()
    {
        string[][] stale = { new[] { "comboBoxROa", "5" }, new[] { "comboBoxRpOa", "4" }, new[] { "comboBoxRPEa", "0.5" }, new[] { "comboBoxRRpa", "3" }, new[] { "comboBoxKlasa", "I" } };
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R12, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R12);
        okno.DodajTytulSQL("Warsztat", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(1);
        okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[0].Cells["R00_Symbol"];
        foreach (string[] s in stale)
            Pole(okno, s[0]).Text = s[1];
        okno.GetType().GetMethod("ribbonButtonApplyConst_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(okno, new object[] { null, EventArgs.Empty });
        okno.Zamknij();

        ZapiszIOtworzPonownie();

        okno = OtworzRaport(EnumRaportow.R12);
        okno.Show();
        okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[0].Cells["R00_Symbol"];
        foreach (string[] s in stale)
        {
            Control pole = Pole(okno, s[0]);
            Assert.Equal(s[1], pole.Text);
            foreach (Control inna in pole.Parent.Controls)
                if (inna != pole && inna.Visible && pole.Parent.Controls.GetChildIndex(inna) < pole.Parent.Controls.GetChildIndex(pole))
                    Assert.False(inna.Bounds.IntersectsWith(pole.Bounds), inna.Name + " zasłania " + pole.Name);
        }
        okno.Zamknij();
    }

    // J40: a reading sent while the group's constant box is empty (no constants) still fills its
    // column.
    [Fact]
    public void WynikZMiernikaZapisanyBezStalychGrupy()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R06, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R06);
        okno.DodajTytulSQL("Uziom", null, 0, false, true);
        Pole(okno, "comboBoxRa").Text = "";
        okno.DodajPomiarAutomatycznie(MeterDataWindow.TypyMiernikow.MRU200, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>
        {
            new System.Collections.Generic.Dictionary<string, string> { { "Funkcja", "R 2P" }, { "Re", "1.25 Ω" } }
        });
        Assert.StartsWith("1.25", okno.t.ValueNeed("R06_Rs", 1));
        okno.Zamknij();
    }

    // J17: an insulation reading of spaces only is skipped; the other readings rate the row.
    [Theory]
    [InlineData(EnumRaportow.R07)]
    [InlineData(EnumRaportow.R08)]
    public void OdczytIzolacjiZeSpacjiPominietyWOcenie(EnumRaportow raport)
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(raport, true));
        classFrmR3Czesciowy okno = OtworzRaport(raport);
        DataStorage dane = new DataStorage();
        dane.AddCell(raport + "_Ra", "1");
        dane.AddCell(raport + "_L1L2", " ");
        dane.AddCell(raport + "_L2L3", "550");
        okno.t.WyliczPola(ref dane);
        Assert.Equal("1", dane.Cell("R00_Evaluate"));
        okno.Zamknij();
    }

    // J17: R01 with Uo in kV: Za and Ik use Uo once in volts (0.23 kV / 0.5 Ω = 460 A); with an
    // RCD, UL in kV gives Za = 50 V / 0.03 A.
    [Fact]
    public void R01LiczyZaIIkWJednostkachKolumn()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R01, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        okno.t.JednostkiKolumn.AddCell("R01_Uo", "kV");
        okno.t.JednostkiKolumn.AddCell("R01_Ul", "kV");
        foreach (string rcd in new[] { "0", "1" })
        {
            DataStorage dane = new DataStorage();
            dane.AddCell("R01_Uo", "0.23");
            dane.AddCell("R01_Ul", "0.05");
            dane.AddCell("R01_FuseIa", rcd == "1" ? "0.03" : "160");
            dane.AddCell("R01_Ko", "1");
            dane.AddCell("R01_FuseSetup", rcd);
            dane.AddCell("R01_Zs", "0.5");
            okno.t.WyliczPola(ref dane);
            Assert.Equal(460, double.Parse(dane.Cell("R01_Ik")), 1);
            Assert.Equal(rcd == "1" ? 1666.67 : 1.44, double.Parse(dane.Cell("R01_Za")), 2);
        }
        okno.Zamknij();
    }

    // A column of a type the window does not know is left out; the column before it keeps its
    // name and header.
    [Fact]
    public void KolumnaNieznanegoTypuPominietaBezZmianyPoprzedniej()
    {
        string plik = Program.KatalogRoboczyLocalData + "ColumnsSetup.xml";
        File.WriteAllText(plik, File.ReadAllText(plik).Replace("<R06_Rs name=\"Rs\"", "<R06_Rs name=\"Rs\" typ=\"nieznany\""));
        Program.OpcjeKolumn = new Napisy(plik, false);
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R06, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R06);
        Assert.Equal("Nazwa", okno.dataGridView1.Columns["R00_Name"].HeaderText);
        Assert.Equal("R00_Name", okno.dataGridView1.Columns["R00_Name"].DataPropertyName);
        Assert.False(okno.dataGridView1.Columns.Contains("R06_Rs"));
        okno.Zamknij();
    }

    // R02 row with a fuse: Ra = Uo / Ia * Ko from the row's own setup and Uo unit (0.23 kV /
    // 100 A = 2.3 Ω); with an RCD, UL 50 V / 0.5 A = 100 Ω.
    [Fact]
    public void R02LiczyRaZUstawieniaIJednostkiWlasnychKolumn()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R02, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R02);
        okno.t.JednostkiKolumn.AddCell("R02_Uo", "kV");
        foreach (string rcd in new[] { "0", "1" })
        {
            DataStorage dane = new DataStorage();
            dane.AddCell("R02_Uo", "0.23");
            dane.AddCell("R02_Ul", "50");
            dane.AddCell("R02_FuseIa", rcd == "1" ? "0.5" : "100");
            dane.AddCell("R02_Ko", "1");
            dane.AddCell("R02_FuseSetup", rcd);
            okno.t.WyliczPola(ref dane);
            Assert.Equal(rcd == "1" ? 100 : 2.3, double.Parse(dane.Cell("R02_Ra")), 2);
        }
        okno.Zamknij();
    }

    // R02/R03 row with Rs in mΩ: Ik = Uo / Rs in base units (230 V / 0.5 Ω = 460 A).
    [Theory]
    [InlineData(EnumRaportow.R02)]
    [InlineData(EnumRaportow.R03)]
    public void IkZRsWJednostceKolumny(EnumRaportow raport)
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(raport, true));
        classFrmR3Czesciowy okno = OtworzRaport(raport);
        okno.t.JednostkiKolumn.AddCell(raport + "_Rs", "mΩ");
        DataStorage dane = new DataStorage();
        dane.AddCell(raport + "_Uo", "230");
        dane.AddCell(raport + "_Rs", "500");
        okno.t.WyliczPola(ref dane);
        Assert.Equal(460, double.Parse(dane.Cell(raport + "_Ik")), 1);
        okno.Zamknij();
    }

    // J17: R04 row with only Zs entered (no Un, no fuse): Za stays empty and the row is not
    // rated failed.
    [Fact]
    public void R04SamoZsBezOcenyNegatywnej()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R04, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R04);
        okno.DodajTytulSQL("Rozdzielnia", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(1);
        okno.t.WstawPoleTekstoweSQL(okno.t.ValueNeed("R00k_1_ID", 1), 1, "R04_Zs", "0.5");
        Assert.Equal("", okno.t.ValueNeed("R04_Za", 1));
        Assert.NotEqual("-1", okno.t.ValueNeed("R00_Evaluate", 1));
        okno.Zamknij();
    }

    // J18: a duplicated group title keeps its style.
    [Fact]
    public void DublowanyTytulZachowujeStyl()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.R06, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R06);
        okno.DodajTytulSQL("Uziom", null, 2, false, true);
        Assert.True(okno.t.DublujWiersz(int.Parse(okno.t.ValueNeed("R00k_1_ID", 0)), 1));
        Assert.Equal("TM2", okno.t.ValueNeed("R00_RowType", 0).Substring(0, 3));
        Assert.Equal("TM2", okno.t.ValueNeed("R00_RowType", 1).Substring(0, 3));
        okno.Zamknij();
    }

    // J15: R08 statistics: a named circuit with only L1-PE is 1-phase, one with L1-L2 is 3-phase.
    [Fact]
    public void StatystykaR08LiczyObwodyJednoITrojfazowe()
    {
        Protokol protokol = Program.MainForm.protokol;
        Assert.True(protokol.UtworzNowyRaport(EnumRaportow.R08, true));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R08);
        okno.DodajTytulSQL("Rozdzielnia", null, 0, false, true);
        okno.DodajPomiarManualnieSQL(2);
        string[][] wiersze = { new[] { "Gniazdo", "R08_L1PE" }, new[] { "Silnik", "R08_L1L2" } };
        for (int i = 1; i <= 2; i++)
        {
            okno.t.WstawPoleTekstoweSQL(okno.t.ValueNeed("R00k_1_ID", i), i, "R00_Name", wiersze[i - 1][0]);
            okno.t.WstawPoleTekstoweSQL(okno.t.ValueNeed("R00k_1_ID", i), i, wiersze[i - 1][1], "550");
        }
        int obiekty, pomiary, jednofazowe, trojfazowe;
        RalneNex.Raport8.StatystykaRaportu(EnumRaportow.R08, ref protokol.Connection, ref protokol.SavePoint, out obiekty, out pomiary, out jednofazowe, out trojfazowe);
        Assert.Equal(new[] { 1, 2, 1, 1 }, new[] { obiekty, pomiary, jednofazowe, trojfazowe });
        okno.Zamknij();
    }
}
