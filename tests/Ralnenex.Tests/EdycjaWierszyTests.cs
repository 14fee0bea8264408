/*
 * Drives the report windows of an open protocol as a user would, checking rows, values and saved
 * state. The constructor points Program's shared statics (paths, language, dictionaries,
 * databases, settings) at a fresh test folder, builds FrmMain and opens hala.dsl4 there; Dispose
 * closes the protocol without saving and deletes the folder. Helpers open a report window by
 * building its class from the report enum's name, move the grid's current cell, write through
 * NadpiszCell and render the rows as one comparable string. Private handlers are reached by
 * reflection through Wywolaj. Because the state is static, the tests share one xUnit collection,
 * which keeps them from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalneNex.Okna_Dzieci;
using RalneNex.Okno_Glowne;
using Xunit;

/// <summary>
/// Edycja wierszy w oknach raportów z otwartym protokołem: dodawanie, wstawianie, usuwanie,
/// przesuwanie i dublowanie wierszy, tytuły grup z datą kolejnego badania (harmonogram),
/// zabezpieczenie wiersza, schowek między raportami, opcje kolumn, oględziny, schematy i
/// informacje dodatkowe. Protokół powstaje z szablonu Data\protocol.mdb w katalogu tymczasowym,
/// okno główne jest tworzone jak w Program.Main; okna dialogowe nie są pokazywane.
/// </summary>
[Collection("Okno główne")]
public class EdycjaWierszyTests : IDisposable
{
    /// <summary>
    /// The test folder, ending with a directory separator, as the concatenations below rely on.
    /// </summary>
    private readonly string _katalog;
    private readonly string _plik;

    public EdycjaWierszyTests()
    {
        _katalog = JetTests.KatalogTestu();
        string dane = _katalog + "Data" + Path.DirectorySeparatorChar;
        // Copy without overwrite throws if ColumnsSetup.xml already exists in the test's Data
        // folder.
        File.Copy(dane + "ColumnsSetup_default.xml", dane + "ColumnsSetup.xml");
        // The working folder is stored without its trailing separator, while
        // KatalogRoboczyLocalData keeps one.
        Program.KatalogRoboczy = _katalog.TrimEnd(Path.DirectorySeparatorChar);
        Program.KatalogRoboczyLocalData = dane;
        Program.lang = new Lang(dane + "lang.xml");
        Program.jezyk = Program.lang.WczytajJezyk();
        Program.lang.LadujStringi();
        Program.plikPowiazan = new Napisy(dane + "linksTelbetor.xml", false);
        Program.OpcjeKolumnGlobalne = new Napisy(dane + "ColumnsSetupGlobal.xml", false);
        // Settings are built only once and then survive across tests, so a value a test changes
        // stays for later tests in the same run.
        if (Program.defaultSetting == null)
            Program.defaultSetting = new RalneNex.RalneNexdefaultSetting(defaultSetting.Directory.Application);
        Program.slowniki = new ClassSlowniki(dane + "slownik.xml");
        Program.BazaData = new BazaDataMDB(dane);
        Program.BazaFuses2 = new OknoZabezpieczenv2.BazaFusesMDBv2(dane + "Fuses.mdb", false);
        Program.MainForm = new RalneNex.FrmMain();
        _plik = _katalog + "hala.dsl4";
        // The protocol file lives in the test folder, so Dispose removes it along with everything
        // else.
        Program.MainForm.OtworzProtokul(_plik, true);
    }

    public void Dispose()
    {
        // Close(false, null) is the path that does not save; Close(true, null) is used when
        // saving.
        if (Program.MainForm.protokol != null)
            Program.MainForm.protokol.Close(false, null);
        Program.MainForm.Dispose();
        Program.BazaData.Dispose();
        // The form and the database are disposed first so the folder's files are released before
        // deletion.
        Directory.Delete(_katalog, true);
    }

    private void ZapiszIOtworzPonownie()
    {
        // Saving and reopening makes later asserts check what was read back from the file, not the
        // in-memory state.
        Program.MainForm.protokol.Close(true, null);
        Program.MainForm.OtworzProtokul(_plik, false);
    }

    private static classFrmR3Czesciowy OtworzRaport(EnumRaportow raport)
    {
        // The short-circuit creates the report only when the protocol lacks it, and the assert
        // fails if creation fails.
        Assert.True(Program.MainForm.protokol.ListaRaportow.Contains(raport) || Program.MainForm.protokol.UtworzNowyRaport(raport, true));
        // The window class name comes from the enum name, e.g. R03 gives
        // RalneNex.Okna_Dzieci.classFrmR03.
        Type okno = typeof(classFrmR3Czesciowy).Assembly.GetType("RalneNex.Okna_Dzieci.classFrm" + raport);
        return (classFrmR3Czesciowy)Activator.CreateInstance(okno);
    }

    private static Control Pole(Control okno, string nazwa)
    {
        // Searches nested controls too; [0] throws when no control has that name.
        return okno.Controls.Find(nazwa, true)[0];
    }

    private static void Wskaz(classFrmR3Czesciowy okno, int wiersz, string kolumna)
    {
        // Window operations such as insert, delete or move act on this current cell's row.
        okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[wiersz].Cells[kolumna];
    }

    private static void Wpisz(classFrmR3Czesciowy okno, int wiersz, string kolumna, string wartosc)
    {
        Wskaz(okno, wiersz, kolumna);
        okno.NadpiszCell(wartosc);
    }

    /// <summary>
    /// Symbole wierszy raportu w kolejności, tytuły jako "T:" i tekst tytułu.
    /// </summary>
    private static string Wiersze(classFrmR3Czesciowy okno)
    {
        List<string> lista = new List<string>();
        for (int i = 0; i < okno.t.listaPowiazan.Count; i++)
        {
            // Title rows have an R00_RowType starting with "T" and keep their text in
            // R00_Warnings, not in R00_Symbol.
            if (okno.t.ValueNeed("R00_RowType", i).StartsWith("T"))
                lista.Add("T:" + okno.t.ValueNeed("R00_Warnings", i));
            else
                lista.Add(okno.t.ValueNeed("R00_Symbol", i));
        }
        // For example, a title RG with measurements A, B, C gives "T:RG,A,B,C".
        return string.Join(",", lista.ToArray());
    }

    /// <summary>
    /// Grupa z tytułem i pomiarami o podanych symbolach.
    /// </summary>
    private static void Grupa(classFrmR3Czesciowy okno, string tytul, params string[] symbole)
    {
        okno.DodajTytulSQL(tytul, null, 0, false, true);
        okno.DodajPomiarManualnieSQL(symbole.Length);
        // New rows are appended at the grid's end, so the first is Count minus n; e.g. title plus
        // 3 rows gives Count 4, so the first new row is 1.
        int pierwszy = okno.dataGridView1.Rows.Count - symbole.Length;
        for (int i = 0; i < symbole.Length; i++)
            Wpisz(okno, pierwszy + i, "R00_Symbol", symbole[i]);
    }

    [Fact]
    public void WierszeDodaneWstawioneUsunietePrzesunieteIZdublowane()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R03);
        // Rows now: 0 is title RG, 1 is A, 2 is B, 3 is C.
        Grupa(okno, "RG", "A", "B", "C");
        Assert.Equal("T:RG,A,B,C", Wiersze(okno));

        // Wstawienie dwóch wierszy przed B i ich usunięcie.
        Wskaz(okno, 2, "R00_Symbol");
        // Two empty rows go in at row 2, pushing B to row 4; each UsunSQL at row 2 then removes
        // one of them.
        okno.WstawPomiarManualnieSQL(2);
        Assert.Equal("T:RG,A,,,B,C", Wiersze(okno));
        Wskaz(okno, 2, "R00_Symbol");
        okno.UsunSQL();
        Wskaz(okno, 2, "R00_Symbol");
        okno.UsunSQL();
        Assert.Equal("T:RG,A,B,C", Wiersze(okno));

        // B w górę, A w dół, F5 dubluje C, potem pięć wierszy na końcu grupy.
        Wskaz(okno, 2, "R00_Symbol");
        // Row 2 (B) moves up to give B,A,C; row 2 is then A, which moves down to give B,C,A; row 2
        // is then C, which F5 duplicates.
        okno.PrzesunWGoreSQL();
        Assert.Equal("T:RG,B,A,C", Wiersze(okno));
        Wskaz(okno, 2, "R00_Symbol");
        okno.PrzesunWDolSQL();
        Assert.Equal("T:RG,B,C,A", Wiersze(okno));
        Wskaz(okno, 2, "R00_Symbol");
        okno.DublujWiersz();
        Assert.Equal("T:RG,B,C,C,A", Wiersze(okno));
        okno.DodajPomiarManualnieSQL(5);
        // 1 title + 4 measurements + 5 new rows = 10.
        Assert.Equal(10, okno.dataGridView1.Rows.Count);
        okno.Zamknij();

        ZapiszIOtworzPonownie();
        okno = OtworzRaport(EnumRaportow.R03);
        // StartsWith, because the five added rows have empty symbols.
        Assert.StartsWith("T:RG,B,C,C,A,", Wiersze(okno));
        Assert.Equal(10, okno.dataGridView1.Rows.Count);
        okno.Zamknij();
    }

    [Fact]
    public void UsuniecieTytuluPrzenosiPomiaryDoPoprzedniejGrupy()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R03);
        Grupa(okno, "RG", "A");
        Grupa(okno, "TB", "B", "C");
        Assert.Equal("T:RG,A,T:TB,B,C", Wiersze(okno));
        Assert.True(okno.CzyJestGrupa());

        Wskaz(okno, 2, "R00_Symbol");
        // Row 2 is title TB; removing it leaves B and C under RG.
        okno.UsunSQL();
        Assert.Equal("T:RG,A,B,C", Wiersze(okno));

        // Skok do grupy z listy grup (comboBoxJumpToGroup) stawia kursor na jej tytule.
        Grupa(okno, "TD", "D");
        // After group TD, the rows are T:RG,A,B,C,T:TD,D, so row 4 is TD's title; its key is
        // passed as if chosen from the group list.
        okno.ScrollToRowID(okno.t.ValueNeed("R00k_1_ID", 4));
        Assert.Equal(4, okno.dataGridView1.CurrentCell.RowIndex);
        okno.Zamknij();
    }

    [Fact]
    public void TytulZDataKolejnegoBadaniaDodajeWpisDoHarmonogramu()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R03);
        RalneNex.Harmonogram.Harmonogram harmonogram = new RalneNex.Harmonogram.Harmonogram();
        harmonogram.OwnerName = "Zakład";
        harmonogram.PlaceName = "Hala";
        harmonogram.FilePath = _plik;
        harmonogram.EnumRaport = okno.GetEnumRaportow;
        harmonogram.RaportDescription = okno.GetRaportDescription;
        DateTime? data = null;
        int styl = 0;
        bool stale = false;
        // The date, style and constants flags and the schedule entry are passed by ref for the
        // dialog to fill.
        EditTytul.EditTytul edycja = new EditTytul.EditTytul("WSTAW TYTUL", null, new List<string>(), ref data, ref styl, ref stale, null, ref harmonogram);
        edycja.GlassComboBox.Text = "Rozdzielnia RG";
        edycja.checkBoxDataBadania.Checked = true;
        // A date five years ahead keeps the entry in the future, which GetHarmonogramFutur counts
        // below.
        edycja.dateTimePicker1.Value = DateTime.Today.AddYears(5);
        ((CheckBox)Pole(edycja, "chbHarmonogram")).Checked = true;
        ((mRibbon.RibbonButton)Pole(edycja, "GlassButton1")).PerformClick();
        // Clicking OK with the schedule box checked marks the entry to be added.
        Assert.True(harmonogram.ToAdd);

        // Jak GlassButtonDodajTytul_Click okna głównego: tytuł do raportu, wpis do harmonogramu.
        okno.DodajTytulSQL(edycja.GlassComboBox.Text, edycja.dateTimePicker1.Value, 0, false, true);
        Assert.True(Program.BazaData.AddHarmonogram(harmonogram));
        edycja.Dispose();

        Assert.Equal("T:Rozdzielnia RG", Wiersze(okno));
        Assert.True(Program.BazaData.IsHarmonogramInDB(harmonogram));
        Assert.Equal(1, Program.BazaData.GetHarmonogramFutur().Rows.Count);
        okno.Zamknij();
    }

    // Podwójne kliknięcie komórki "Zabezp." wiersza R01; okno zabezpieczeń (FormFusev2) zamyka OK,
    // jak użytkownik po wyborze.
    private static void WybierzZabezpieczenie(classFrmR3Czesciowy okno, int wiersz)
    {
        // A Windows Forms timer ticks on the UI thread's message loop, which the fuse window's
        // modal loop keeps pumping, so OK gets clicked while the double-click handler is still
        // blocked.
        using (Timer ok = new Timer { Interval = 200 })
        {
            ok.Tick += delegate
            {
                // Ticks before the fuse window appears find nothing and do nothing.
                foreach (Form f in Application.OpenForms)
                    if (f is OknoZabezpieczenv2.FormFusev2)
                    {
                        ((mRibbon.RibbonButton)Pole(f, "rbOk")).PerformClick();
                        return;
                    }
            };
            ok.Start();
            Wskaz(okno, wiersz, "R01_FuseName");
            // The double-click handler is private; the event arguments carry the fuse-name column
            // and the row.
            Wywolaj(typeof(classFrmR3Czesciowy), okno, "dataGridView1_CellDoubleClick_1", okno.dataGridView1, new DataGridViewCellEventArgs(okno.dataGridView1.Columns["R01_FuseName"].Index, wiersz));
        }
    }

    [Fact]
    public void ZabezpieczenieWybraneWOknieTrafiaDoKolejnychWierszy()
    {
        OknoZabezpieczenv2.BazaFusesMDBv2 baza = Program.BazaFuses2;
        // Adds fuse S301 to the fuse database merged with type C; both calls must succeed before
        // the window can be used.
        Assert.True(baza.AddMerge(baza.SaveFuse("S301"), baza.GetNameId("C", false)));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        Grupa(okno, "RG", "1", "2");
        for (int wiersz = 1; wiersz <= 2; wiersz++)
        {
            WybierzZabezpieczenie(okno, wiersz);
            // Each row is checked right after its own selection, so row 2 shows that the choice
            // reaches the next row too.
            Assert.Equal("S301", okno.t.ValueNeed("R01_FuseName", wiersz));
            Assert.Equal("C", okno.t.ValueNeed("R01_FuseType", wiersz));
        }
        okno.Zamknij();
    }

    [Fact]
    public void CofniecieWycofujeZmianeWOtwartymRaporcie()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        Grupa(okno, "RG", "A", "B");
        // B in row 2 becomes X, which the undo below must take back.
        Wpisz(okno, 2, "R00_Symbol", "X");
        Assert.Equal("T:RG,A,X", Wiersze(okno));
        // Kursor na tytule grupy: zaznaczony cały wiersz.
        Wskaz(okno, 0, "R00_Name");
        // Jak toolStripButtonCofnij_Click: cofnięcie w protokole, okno raportu wczytane od nowa.
        Program.MainForm.protokol.Cofnij();
        okno.ReloadOkno();
        Assert.Equal("T:RG,A,B", Wiersze(okno));
        // The cursor stays on the title row it was put on before the undo.
        Assert.Equal(0, okno.dataGridView1.CurrentCell.RowIndex);
        okno.Zamknij();
    }

    [Fact]
    public void PoDodaniuKilkuWierszyKolejnaZmianaMaSwojeCofniecie()
    {
        // "Dodaj pomiar x 2", "x 5": okno główne bez aktywnego okna raportu (Focus na końcu
        // handlera rzuca), punkt cofnięcia i blokada jak po kliknięciu.
        foreach (string przycisk in new[] { "ribbonButtonDodajPomiar2_Click", "ribbonButtonDodajPomiar5_Click" })
        {
            try
            {
                // The handler's exception arrives wrapped in TargetInvocationException and is
                // ignored; the rows and save point it made before throwing remain.
                Wywolaj(typeof(RalneNex.FrmMain), Program.MainForm, przycisk, null, EventArgs.Empty);
            }
            catch (System.Reflection.TargetInvocationException) { }
            var poDodaniu = Program.MainForm.protokol.SavePoint.DajAktualnySavePoint();
            Program.MainForm.protokol.SavePoint.DodajSavePoint("edycja");
            // A new save point after the added rows must be a different object, so each step has
            // its own undo.
            Assert.NotSame(poDodaniu, Program.MainForm.protokol.SavePoint.DajAktualnySavePoint());
        }
    }

    [Fact]
    public void OpcjeKolumnZPaneluZmieniajaTylkoWybraneKolumny()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        Grupa(okno, "RG", "A");
        // The width is recorded now; options that change other columns must leave it as it was.
        int szerokosc = okno.dataGridView1.Columns["R01_FuseName"].Width;
        frmOpcjeKolumn opcje = new frmOpcjeKolumn();
        opcje.ZaladujUstawienia(Program.OpcjeKolumn, "R01");
        opcje.Show();
        // Wiersz kolumny staje się bieżący w liście okna (frmOpcjeKolumn_Shown z selectedCell).
        System.Reflection.MethodInfo wybierz = typeof(frmOpcjeKolumn).GetMethod("frmOpcjeKolumn_Shown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        // Wybrana kolumna pokazuje swoje ustawienia w panelu; jedna przemianowana, druga ukryta.
        opcje.selectedCell = "R00_Name";
        // The Shown handler reads selectedCell to make that column's row current in the options
        // list, which is what fills the panel.
        wybierz.Invoke(opcje, new object[] { opcje, EventArgs.Empty });
        Assert.Equal("Nazwa", Pole(opcje, "textBox1").Text);
        Assert.True(((CheckBox)Pole(opcje, "checkBoxVisible")).Checked);
        Pole(opcje, "textBox1").Text = "Obwód";
        opcje.selectedCell = "R01_FuseType";
        wybierz.Invoke(opcje, new object[] { opcje, EventArgs.Empty });
        ((CheckBox)Pole(opcje, "checkBoxVisible")).Checked = false;
        // OK, dalej jak FrmMain: opcje zapisane, okno raportu wczytane od nowa.
        ((mRibbon.RibbonButton)Pole(opcje, "ribbonButtonOK")).PerformClick();
        // As in FrmMain, the options are written after OK and the report window is then reloaded.
        opcje.ZaktualizujOpcje();
        opcje.Dispose();
        okno.ReloadOkno();
        Assert.Equal("Obwód", okno.dataGridView1.Columns["R00_Name"].HeaderText);
        Assert.True(okno.dataGridView1.Columns["R00_Name"].Visible);
        Assert.False(okno.dataGridView1.Columns["R01_FuseType"].Visible);
        // R01_FuseName was never selected, so its header, visibility and width stay unchanged.
        Assert.Equal("Zabezp.", okno.dataGridView1.Columns["R01_FuseName"].HeaderText);
        Assert.True(okno.dataGridView1.Columns["R01_FuseName"].Visible);
        Assert.Equal(szerokosc, okno.dataGridView1.Columns["R01_FuseName"].Width);
        okno.Zamknij();
    }

    [Fact]
    public void ZwykleWklejenieIWolnaKomorkaIdaPoWidocznychKolumnach()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        Grupa(okno, "RG", "A", "B", "C", "D");
        Wpisz(okno, 1, "R01_Ud", "12");
        okno.dataGridView1.ClearSelection();
        okno.dataGridView1.Rows[1].Cells["R00_Symbol"].Selected = true;
        okno.dataGridView1.Rows[2].Cells["R00_Symbol"].Selected = true;
        // Only symbol cells of rows A and B are selected, yet the Ud value of A comes along in the
        // paste below.
        okno.Copy();

        // Wklejenie tekstu ze schowka (inteligentne wklejanie wyłączone) na wiersze C i D.
        Wskaz(okno, 3, "R00_Symbol");
        // Pasting at row 3 overwrites C and D with A and B, row for row.
        okno.Past();
        Assert.Equal("T:RG,A,B,A,B", Wiersze(okno));
        // StartsWith, because a unit may follow the number.
        Assert.StartsWith("12", okno.t.ValueNeed("R01_Ud", 3));

        // Po wpisaniu wartości kursor idzie do następnej pustej kolumny do edycji.
        Program.defaultSetting.AutoFindNextFreeCell = true;
        // A comma decimal is entered, as a user would type it.
        Wpisz(okno, 4, "R01_Ta", "0,4");
        Assert.Equal("R01_Ud", okno.dataGridView1.CurrentCell.OwningColumn.Name);
        okno.Zamknij();
    }

    private static object Wywolaj(Type typ, object obiekt, string metoda, params object[] argumenty)
    {
        // Only non-public instance methods are found; any other name leaves GetMethod null and the
        // call throws.
        return typ.GetMethod(metoda, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(obiekt, argumenty);
    }

    [Theory]
    [InlineData(Keys.Enter)]
    [InlineData(Keys.Tab)]
    public void WartoscZatwierdzonaKlawiszemPrzenosiDoWolnejKomorkiWiersza(Keys klawisz)
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        // Only this test shows the window before editing with keys.
        okno.Show();
        Grupa(okno, "RG", "A", "B", "C");
        Program.defaultSetting.AutoFindNextFreeCell = true;
        // Podwójne kliknięcie ta środkowego wiersza, wpisanie i Enter lub Tab jak z klawiatury.
        Wskaz(okno, 2, "R01_Ta");
        // The double-click starts editing of the current cell, so EditingControl is not null on
        // the next line.
        Wywolaj(typeof(classFrmR3Czesciowy), okno, "dataGridView1_CellDoubleClick_1", okno.dataGridView1, new DataGridViewCellEventArgs(okno.dataGridView1.CurrentCell.ColumnIndex, 2));
        okno.dataGridView1.EditingControl.Text = "400";
        // ProcessDataGridViewKey is the grid's protected key handler, so Enter or Tab is fed in as
        // if pressed.
        Wywolaj(typeof(DataGridView), okno.dataGridView1, "ProcessDataGridViewKey", new KeyEventArgs(klawisz));
        // Queued messages run before the asserts check the value and the cursor.
        Application.DoEvents();
        Assert.StartsWith("400", okno.t.ValueNeed("R01_Ta", 2));
        // The cursor stays in row 2 and moves to R01_Ud, the next free column.
        Assert.Equal(2, okno.dataGridView1.CurrentCell.RowIndex);
        Assert.Equal("R01_Ud", okno.dataGridView1.CurrentCell.OwningColumn.Name);
        okno.Zamknij();
    }

    [Fact]
    public void IaR01PusteBezZabezpieczeniaAZZabezpieczeniemZBazy()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        Grupa(okno, "RG", "A", "B");
        // Row 1 has no fuse, so its Ia stays empty.
        Assert.Equal("", okno.t.ValueNeed("R01_FuseIa", 1));
        Wpisz(okno, 2, "R01_FuseType", "B");
        Wpisz(okno, 2, "R01_FuseIn", "16");
        Wpisz(okno, 2, "R01_Ta", "400 ms");
        // With type B, In 16 and ta 400 ms, Ia comes from the fuse data; a unit may follow the
        // number.
        Assert.StartsWith("80", okno.t.ValueNeed("R01_FuseIa", 2));
        okno.Zamknij();
    }

    // Ia bez zabezpieczenia albo bez ta jest puste lub "-", jak je daje baza, nie sama jednostka "A".
    [Fact]
    public void IaBezZabezpieczeniaLubTaBezSamejJednostki()
    {
        classFrmR3Czesciowy r02 = OtworzRaport(EnumRaportow.R02);
        Grupa(r02, "RG", "A");
        Wpisz(r02, 1, "R02_Ta", "0.4");
        // R02 with ta set but no fuse gives an empty Ia.
        Assert.Equal("", r02.t.ValueNeed("R02_FuseIa", 1));
        r02.Zamknij();

        // R01: B16 wybrane w oknie zabezpieczeń (OK) dla wiersza bez ta i wiersza z ta 400 ms.
        OknoZabezpieczenv2.BazaFusesMDBv2 baza = Program.BazaFuses2;
        Assert.True(baza.AddMerge(baza.SaveFuse("S301"), baza.GetNameId("B", false)));
        // The last selection is preset so the fuse window opens on S301 B16 without an RCD, and OK
        // takes it.
        Program.defaultSetting.LastFuseNameSelect = "S301";
        Program.defaultSetting.LastFuseTypeSelect = "B";
        Program.defaultSetting.LastFuseInSelect = "16";
        Program.defaultSetting.LastFuseRCDSelect = false;
        classFrmR3Czesciowy r01 = OtworzRaport(EnumRaportow.R01);
        Grupa(r01, "RG", "A", "B");
        Wpisz(r01, 2, "R01_Ta", "400 ms");
        WybierzZabezpieczenie(r01, 1);
        WybierzZabezpieczenie(r01, 2);
        // Row 1 has a fuse but no ta, which gives "-" rather than a bare "A".
        Assert.Equal("-", r01.t.ValueNeed("R01_FuseIa", 1));
        Assert.StartsWith("80", r01.t.ValueNeed("R01_FuseIa", 2));
        r01.Zamknij();
    }

    // Konwersja zapisuje ta starego pliku w ms (0.4 s jako 400); Ia wiersza B16 szukane dla 0,4 s.
    [Fact]
    public void TaStaregoProtokoluWMsIIaSzukaneDlaNiego()
    {
        string stary = _katalog + "stary.dsl";
        ProtokolTests.ZrobStaryProtokol(stary);
        // The open protocol is closed without saving before the old file is converted.
        Program.MainForm.protokol.Close(false, null);
        new RalneNex.Convertion.ConvertionFromPe3(stary).ChangeName();
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        // Wiersze: tytuł z konwersji, tytuł RG, pomiar G1.
        Assert.Equal("400", okno.t.ValueNeed("R01_Ta", 2));
        Assert.Equal("ms", okno.t.JednostkiKolumn.Cell("R01_Ta"));
        // The row's key from listaPowiazan and the column name make the result be computed again
        // for that cell.
        okno.t.WyliczWynik(okno.t.listaPowiazan[2].ToString(), "R01_Ta");
        Assert.StartsWith("80", okno.t.ValueNeed("R01_FuseIa", 2));
        okno.Zamknij();
    }

    // Kliknięcie jednej komórki wiersza pomiaru zaznacza tylko ją, więc F6 (Wypelnij) wypełnia tylko ją.
    [Fact]
    public void KlikniecieKomorkiZaznaczaTylkoJa()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R01);
        // The second symbol is empty, so row 2 has no symbol.
        Grupa(okno, "RG", "A1", "");
        Wskaz(okno, 2, "R00_Name");
        // A single left click at (0, 0) as the mouse-up the grid gets.
        Wywolaj(typeof(classFrmR3Czesciowy), okno, "dataGridView1_MouseUp", okno.dataGridView1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        // Only the clicked cell may stay selected.
        Assert.Single(okno.dataGridView1.SelectedCells);
        Assert.Equal("R00_Name", okno.dataGridView1.SelectedCells[0].OwningColumn.Name);
        okno.Zamknij();
    }

    [Fact]
    public void WierszeSkopiowaneZR01WklejoneDoR02()
    {
        classFrmR3Czesciowy r01 = OtworzRaport(EnumRaportow.R01);
        Grupa(r01, "RG", "G1", "G2");
        Wpisz(r01, 1, "R01_Ud", "12");
        Wpisz(r01, 2, "R01_Ud", "24");
        r01.dataGridView1.ClearSelection();
        r01.dataGridView1.Rows[1].Cells["R00_Symbol"].Selected = true;
        r01.dataGridView1.Rows[2].Cells["R00_Symbol"].Selected = true;
        r01.Copy();
        r01.Zamknij();

        // Wstawienie na końcu: nowe wiersze z wartościami kolumn o tej samej nazwie (R01_Ud → R02_Ud).
        classFrmR3Czesciowy r02 = OtworzRaport(EnumRaportow.R02);
        Grupa(r02, "RA", "X");
        Wskaz(r02, 1, "R00_Symbol");
        // With true the copied rows are added after the group's last row rather than written over
        // it.
        r02.InsertFromClippboardIntelligent(true);
        Assert.Equal("T:RA,X,G1,G2", Wiersze(r02));
        Assert.StartsWith("12", r02.t.ValueNeed("R02_Ud", 2));
        Assert.StartsWith("24", r02.t.ValueNeed("R02_Ud", 3));

        // Inteligentne wklejenie nadpisuje bieżący i kolejne wiersze pomiarów.
        Wskaz(r02, 1, "R00_Symbol");
        // From row 1, X and G1 are overwritten by G1 and G2; the last G2 row is left as it was.
        r02.PastIntelligent();
        Assert.Equal("T:RA,G1,G2,G2", Wiersze(r02));
        r02.Zamknij();
    }

    [Fact]
    public void GrupaZTytulemWklejonaNaKoncuTworzyNowaGrupe()
    {
        classFrmR3Czesciowy r01 = OtworzRaport(EnumRaportow.R01);
        Grupa(r01, "RG", "G1");
        r01.dataGridView1.ClearSelection();
        r01.dataGridView1.Rows[0].Cells["R00_Symbol"].Selected = true;
        r01.dataGridView1.Rows[1].Cells["R00_Symbol"].Selected = true;
        r01.Copy();
        r01.Zamknij();

        // Klucze wierszy nie przechodzą z kopią: pomiar trafia do nowej grupy raportu R02.
        classFrmR3Czesciowy r02 = OtworzRaport(EnumRaportow.R02);
        Grupa(r02, "RA", "X");
        Wskaz(r02, 1, "R00_Symbol");
        r02.InsertFromClippboardIntelligent(true);
        // The copy carried title RG, so a new title row is made instead of joining RA.
        Assert.Equal("T:RA,X,T:RG,G1", Wiersze(r02));
        Assert.NotEqual(r02.t.ValueNeed("R00_Grupa", 1), r02.t.ValueNeed("R00_Grupa", 3));
        // Row 1 (X) stays in RA's group, while the new title and G1 share a new group.
        Assert.Equal(r02.t.ValueNeed("R00_Grupa", 2), r02.t.ValueNeed("R00_Grupa", 3));
        r02.Zamknij();
    }

    [Fact]
    public void OpcjeKolumnIAutomatyzacjeZapisaneIOdczytane()
    {
        // Szerokość kolumny zmieniona w oknie opcji kolumn trafia do pliku protokołu.
        frmOpcjeKolumn opcje = new frmOpcjeKolumn();
        opcje.ZaladujUstawienia(Program.OpcjeKolumn, "R03");
        // The option rows are matched on the Kolumna cell, and only R03_Rs gets width 99.
        foreach (DataGridViewRow wiersz in ((DataGridView)Pole(opcje, "dataGridView1")).Rows)
            if (wiersz.Cells["Kolumna"].Value.ToString() == "R03_Rs")
                wiersz.Cells["Width"].Value = "99";
        opcje.ZaktualizujOpcje();
        opcje.Dispose();
        // Section R03, subsection kolumny, key R03_Rs, attribute width, with "" when absent.
        Assert.Equal("99", Program.OpcjeKolumn.ReadSubSectionStringExactValue("R03", "kolumny", "R03_Rs", "width", ""));
        // The protocol is flagged modified before being saved and reopened; the width is read
        // again after the reopen.
        Program.MainForm.protokol.Modified = true;
        ZapiszIOtworzPonownie();
        Assert.Equal("99", Program.OpcjeKolumn.ReadSubSectionStringExactValue("R03", "kolumny", "R03_Rs", "width", ""));
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R03);
        Assert.Equal(99, okno.dataGridView1.Columns["R03_Rs"].Width);
        okno.Zamknij();

        // Przyciski automatyzacji okna głównego przełączają ustawienia i zapisują je.
        RalneNex.RalneNexdefaultSetting poprzednie = Program.defaultSetting;
        // A fresh settings object is read from the application folder, so the buttons toggle and
        // save that one; a third object then reads what was saved.
        Program.defaultSetting = new RalneNex.RalneNexdefaultSetting(defaultSetting.Directory.Application);
        try
        {
            bool symbol = Program.defaultSetting.AutoNumberSymbol;
            bool wolna = Program.defaultSetting.AutoFindNextFreeCell;
            foreach (string przycisk in new[] { "ribbonButtonAutoSymbol_Click", "ribbonButtonAutoFindFreeCell_Click" })
                Wywolaj(typeof(RalneNex.FrmMain), Program.MainForm, przycisk, null, EventArgs.Empty);
            RalneNex.RalneNexdefaultSetting odczyt = new RalneNex.RalneNexdefaultSetting(defaultSetting.Directory.Application);
            Assert.Equal(!symbol, odczyt.AutoNumberSymbol);
            Assert.Equal(!wolna, odczyt.AutoFindNextFreeCell);
            // The original values are put back and saved so the settings file ends as it began.
            Program.defaultSetting.AutoNumberSymbol = symbol;
            Program.defaultSetting.AutoFindNextFreeCell = wolna;
            Program.defaultSetting.Save();
        }
        finally
        {
            // The shared static is restored even if an assert failed.
            Program.defaultSetting = poprzednie;
        }
    }

    [Fact]
    public void OgledzinyDodaneIUsunieteZostajaPoPonownymOtwarciu()
    {
        Assert.True(Program.MainForm.protokol.UtworzNowyRaport(EnumRaportow.OGLEDZINY, true));
        classFrmOgledziny okno = new classFrmOgledziny();
        // The number of inspection rows before the test adds any.
        int poczatkowo = okno.dataGridView1.Rows.Count;
        okno.Dodaj();
        okno.Dodaj();
        // Wpis w komórce jak po edycji (CellEndEdit zapisuje pole oględzin).
        okno.dataGridView1.Rows[poczatkowo].Cells["R00_Name"].Value = "Stan osłon";
        typeof(classFrmOgledziny).GetMethod("dataGridView1_CellEndEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(okno, new object[] { okno.dataGridView1, new DataGridViewCellEventArgs(okno.dataGridView1.Columns["R00_Name"].Index, poczatkowo) });
        okno.dataGridView1.CurrentCell = okno.dataGridView1.Rows[poczatkowo + 1].Cells["R00_Name"];
        // The second added row is deleted, leaving the first with its text.
        okno.Usun();
        Assert.Equal(poczatkowo + 1, okno.dataGridView1.Rows.Count);
        okno.Zamknij();

        ZapiszIOtworzPonownie();
        okno = new classFrmOgledziny();
        Assert.Equal(poczatkowo + 1, okno.dataGridView1.Rows.Count);
        Assert.Equal("Stan osłon", okno.dataGridView1.Rows[poczatkowo].Cells["R00_Name"].Value.ToString());
        okno.Zamknij();
    }

    [Fact]
    public void SchematyIInformacjeDodatkoweZapisaneWPliku()
    {
        string rysunek = _katalog + "schemat.png";
        // An 8×8 blank PNG serves as the schematic file.
        using (Bitmap obraz = new Bitmap(8, 8))
            obraz.Save(rysunek, System.Drawing.Imaging.ImageFormat.Png);

        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R03);
        okno.t.DodajSchemat(rysunek);
        // The key of the first schematic row, which the comment is attached to.
        int id = Convert.ToInt32(okno.t.DajSchematy().Rows[0]["R00k_1_ID"]);
        Assert.True(okno.t.AddCommentToSchemat("Rozdzielnia główna", id));
        // Jak OK w oknie OknoInformacjiDodatkowych (ribbonButtonInformacjeDodatkowe_Click).
        okno.t.Dane.AddOrEditCell("InformacjeDodatkowe", "Pomiary przy obciążeniu", 10000);
        okno.modified = true;
        okno.Zamknij();

        ZapiszIOtworzPonownie();
        okno = OtworzRaport(EnumRaportow.R03);
        DataTable schematy = okno.t.DajSchematy();
        Assert.Equal(1, schematy.Rows.Count);
        Assert.Equal("Rozdzielnia główna", schematy.Rows[0]["RSC_Note"]);
        Assert.Equal("Pomiary przy obciążeniu", okno.t.Dane.Cell("InformacjeDodatkowe"));
        okno.Zamknij();
    }

    // Cofnięcie (toolStripButtonCofnij_Click), gdy w drzewie sekcji nic nie jest zaznaczone.
    [Fact]
    public void CofniecieBezZaznaczonejSekcji()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R03);
        Grupa(okno, "RG", "A");
        Wpisz(okno, 1, "R00_Symbol", "X");
        // The undo is run with no section selected in the tree.
        Assert.Null(((TreeView)Pole(Program.MainForm, "treeViewMenu")).SelectedNode);
        Wywolaj(typeof(RalneNex.FrmMain), Program.MainForm, "toolStripButtonCofnij_Click", null, EventArgs.Empty);
        okno.ReloadOkno();
        // The undo takes row 1 back from X to A.
        Assert.Equal("T:RG,A", Wiersze(okno));
        okno.Zamknij();
    }

    // R04 nie ma kolumny Idn: wyłącznik RCD (25 A, 30 mA) zapisuje w R04_RCDIn prąd różnicowy,
    // jak po OK w oknie zabezpieczeń (EdytujFuse).
    [Fact]
    public void RcdR04ZapisujePradRoznicowyWKolumnieIn()
    {
        classFrmR3Czesciowy okno = OtworzRaport(EnumRaportow.R04);
        Grupa(okno, "RG", "A");
        Wskaz(okno, 1, "R04_RCDType");
        // Arguments of a 25 A, 30 mA type AC RCD, in the order UniwersalInsertFuse takes them.
        Wywolaj(typeof(classFrmR3Czesciowy), okno, "UniwersalInsertFuse", okno.t.ValueNeed("R00k_1_ID", 1), "R04_RCDType",
            "P302", "AC", "25 A ", "-", "30 mA", "-", "-", true, false, false, "0", "-", "-");
        // R04_RCDIn gets the residual current (30), not the rated 25 A.
        Assert.StartsWith("30", okno.t.ValueNeed("R04_RCDIn", 1));
        okno.Zamknij();
    }

    // R08, Ctrl+1 przy zaznaczonym odchyleniu, które nie jest liczbą: liczba nie dostaje NaN;
    // wartość nieliczbowa odchylenia nie używa i jest wpisana.
    [Fact]
    public void FazaR08ZOdchylenieNieLiczbaBezNaN()
    {
        classFrmR08 okno = (classFrmR08)OtworzRaport(EnumRaportow.R08);
        Grupa(okno, "RG", "A");
        Wskaz(okno, 1, "R08_L1PE");
        ((CheckBox)Pole(okno, "checkBoxAddAsNewRow")).Checked = false;
        okno.textBoxFazaValue.Text = "200";
        okno.checkBoxOdchylenie.Checked = true;
        okno.textBoxOdchylenieValue.Text = "x";
        // A phase value of 200 with the deviation "x" that is not a number.
        Wywolaj(typeof(classFrmR08), okno, "ribbonButtonFaza1_Click", null, EventArgs.Empty);
        Assert.DoesNotContain("NaN", okno.t.ValueNeed("R08_L1PE", 1));
        // A value that is not a number is written as typed.
        okno.textBoxFazaValue.Text = ">999";
        Wywolaj(typeof(classFrmR08), okno, "ribbonButtonFaza1_Click", null, EventArgs.Empty);
        Assert.StartsWith(">999", okno.t.ValueNeed("R08_L1PE", 1));
        okno.Zamknij();
    }

    // R08, wartość ujemna wpisana do fazy (Ctrl+1) zostaje ujemna; "---" (brak odczytu) jak było.
    [Fact]
    public void FazaR08ZWartosciaUjemnaZachowujeZnak()
    {
        classFrmR08 okno = (classFrmR08)OtworzRaport(EnumRaportow.R08);
        Grupa(okno, "RG", "A");
        Wskaz(okno, 1, "R08_L1PE");
        ((CheckBox)Pole(okno, "checkBoxAddAsNewRow")).Checked = false;
        okno.checkBoxOdchylenie.Checked = false;
        // A negative phase value with no deviation.
        okno.textBoxFazaValue.Text = "-5";
        Wywolaj(typeof(classFrmR08), okno, "ribbonButtonFaza1_Click", null, EventArgs.Empty);
        Assert.StartsWith("-5", okno.t.ValueNeed("R08_L1PE", 1));
        double liczba;
        string jednostka;
        // "---" gives no number in the base unit, so the call returns false.
        Assert.False(Raport.DajWartoscWJednostcePodstawowej("---", out liczba, out jednostka));
        okno.Zamknij();
    }
}
