using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RalneNex;
using Xunit;

/// <summary>
/// Dokument protokołu (.dsl4): nowy z szablonu, kopia robocza "plik_", zapis jako, cofanie,
/// sekcje, drzewo boczne, statystyki - przez klasy Protokol, Raport i FrmMain.
/// </summary>
public class ProtokolTests
{
    /// <summary>
    /// Katalog roboczy programu z kopią Data\ (jak Program.Main: język, opcje kolumn, ustawienia);
    /// zwraca ścieżkę z separatorem na końcu.
    /// </summary>
    internal static string Przygotuj()
    {
        string katalog = JetTests.KatalogTestu();
        string dane = katalog + "Data" + Path.DirectorySeparatorChar;
        File.Copy(dane + "ColumnsSetup_default.xml", dane + "ColumnsSetup.xml", true);
        Program.KatalogRoboczy = katalog.TrimEnd(Path.DirectorySeparatorChar);
        Program.KatalogRoboczyLocalData = dane;
        Program.lang = new Lang(dane + "lang.xml");
        Program.OpcjeKolumn = new Napisy(dane + "ColumnsSetup.xml", false);
        if (Program.defaultSetting == null)
            Program.defaultSetting = new RalneNexdefaultSetting(global::defaultSetting.Directory.CurrentUser);
        return katalog;
    }

    private static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
    {
        return obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obiekt, argumenty);
    }

    [Fact]
    public void NowyProtokolZSzablonuPracujeNaKopiiRoboczej()
    {
        string plik = Przygotuj() + "nowy.dsl4";

        Protokol protokol = new Protokol(plik, true, false);
        // Zmiany idą do ukrytej kopii "nowy.dsl4_"; plik główny jest już zrobiony z szablonu.
        Assert.Equal(plik + "_", protokol.PlikBazyDanych);
        Assert.True(Protokol.CzyIstniejeKopia(plik));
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
        File.Copy(plik + "_", plik + ".kopia");

        // "Nie": kopia odrzucona, otwarty plik bez zmiany.
        Protokol bezKopii = new Protokol(plik, false, false);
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
        Assert.Equal("Pierwszy", mierniki.Rows[0]["MIE_Nazwa"]);
        protokol.Close(false, null);
    }

    [Fact]
    public void DodanieIUsuniecieSekcjiZmieniaTabelePliku()
    {
        string plik = Przygotuj() + "sekcje.dsl4";
        Protokol protokol = new Protokol(plik, true, false);
        Assert.True(protokol.UtworzNowyRaport(EnumRaportow.R01, true));
        Assert.True(protokol.UtworzNowyRaport(EnumRaportow.OGLEDZINY, false));
        protokol.Close(true, null);

        protokol = new Protokol(plik, false, false);
        Assert.Equal(new List<EnumRaportow> { EnumRaportow.TITLE, EnumRaportow.OGLEDZINY, EnumRaportow.R01 }, protokol.ListaRaportow);
        protokol.UsunRaport(EnumRaportow.R01, true);
        // Strony tytułowej nie da się usunąć.
        protokol.UsunRaport(EnumRaportow.TITLE, false);
        protokol.WyliczTabele();
        Assert.Equal(new List<EnumRaportow> { EnumRaportow.TITLE, EnumRaportow.OGLEDZINY }, protokol.ListaRaportow);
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
        zrodlo.Close(true, null);

        using (FrmMain okno = new FrmMain())
        {
            okno.OtworzProtokul(plik, false);
            okno.BudujBoczneMenu();
            TreeView drzewo = (TreeView)okno.Controls.Find("treeViewMenu", true)[0];
            TreeNode raporty = drzewo.Nodes["raporty"];
            Assert.Equal("drzewo.dsl4", raporty.Tag);
            Assert.Equal(new[] { "TITLE", "R05", "dodajNowyRaport" }, new[] { raporty.Nodes[0].Name, raporty.Nodes[1].Name, raporty.Nodes[2].Name });
            Assert.Equal(Program.OpcjeKolumn.ReadString("NazwyRaportow", "R05", ""), raporty.Nodes[1].Tag);

            // Odkotwiczenie przenosi panel do okienka wyskakującego, zakotwiczenie z powrotem.
            Control panel = okno.Controls.Find("ribbonPanelBoczny", true)[0];
            Wywolaj(okno, "ribbonButtonZakotwicz_Click", null, EventArgs.Empty);
            Assert.Same(okno.oknoPoP, panel.Parent);
            Wywolaj(okno, "ribbonButtonZakotwicz_Click", null, EventArgs.Empty);
            Assert.Same(okno, panel.Parent);
            Assert.Equal(DockStyle.Left, panel.Dock);

            okno.ZamknijProtokul();
            Assert.Null(okno.protokol);
            Assert.Equal(0, drzewo.Nodes.Count);
        }
    }

    [Fact]
    public void StatystykiLiczaTytulyIPomiary()
    {
        string plik = Przygotuj() + "statystyki.dsl4";
        FrmMain zapamietane = Program.MainForm;
        using (FrmMain okno = new FrmMain())
        {
            Program.MainForm = okno;
            try
            {
                okno.OtworzProtokul(plik, true);
                Protokol protokol = okno.protokol;
                protokol.UtworzNowyRaport(EnumRaportow.R06, true);
                protokol.WyliczTabele();
                Raport raport = new Raport(ref protokol.Connection, EnumRaportow.R06, ref protokol.SavePoint);
                raport.FillColumnSetup();
                Assert.True(raport.DodajPomiarManualnieNaKoncuSQL(1, new DataStorage(), 3, false) > 0);
                Assert.True(raport.DodajPomiarManualnieNaKoncuSQL(1, new DataStorage(), 1, false) > 0);

                string obiekty = Program.lang.ReadString("frmStatystyki", "LiczbaObiektow", "LiczbaObiektow");
                string pomiary = Program.lang.ReadString("frmStatystyki", "LiczbaPomiarow", "LiczbaPomiarow");
                List<string> lista = protokol.GenerujStatystyki();
                Assert.StartsWith("1. ", lista[0]);
                // Tytuły (wiersze "T...") to obiekty, wiersze "P..." to pomiary; na końcu suma.
                Assert.Equal("\t• " + obiekty + " : 0", lista[1]);
                Assert.Equal("\t• " + pomiary + " : 4", lista[2]);
                Assert.Equal("\t• " + pomiary + " : 4", lista[lista.Count - 1]);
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
