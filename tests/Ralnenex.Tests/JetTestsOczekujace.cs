/*
 * Checks more Jet database rules through BazaFusesMDBv2, DefaultSettings and Protokol, each test
 * on a fresh copy of the program's Data folder. The fuse test opens a transaction before it saves,
 * so the rollback has a row to undo. The settings and protocol tests first set static Program
 * fields (KatalogRoboczy, lang, OpcjeKolumn), so these tests share process-wide state.
 */
using System;
using System.IO;
using OknoZabezpieczenv2;
using RalneNex.Okno_Glowne;
using Xunit;

/// <summary>
/// Dalsze reguły Jet przez klasy, które jeszcze się nie kompilują: BazaFusesMDBv2 (czeka na Raport
/// i Program), DefaultSettings (Program), Protokol (Raport, DataStorage). Plik jest poza kompilacją
/// testów (Ralnenex.Tests.csproj), dopóki te klasy nie wejdą do Ralnenex.exe.
/// </summary>
public class JetTestsOczekujace
{
    private static string KatalogTestu()
    {
        // Each call gives a new temporary directory holding a copy of Data, with a separator at
        // the end.
        return JetTests.KatalogTestu();
    }

    [Fact]
    public void WycofanieTransakcjiBazyZabezpieczen()
    {
        BazaFusesMDBv2 baza = new BazaFusesMDBv2(KatalogTestu() + "Data" + Path.DirectorySeparatorChar + "Fuses.mdb", false);
        // The transaction must be open before SaveFuse, or RollBackTransaction would have nothing
        // to undo.
        baza.BeginTransaction();
        Assert.NotEqual("", baza.SaveFuse("gG 16"));
        Assert.True(baza.RollBackTransaction());
        // GetFuseId gives an empty string when the name is missing, so this shows the rollback
        // removed the saved fuse.
        Assert.Equal("", baza.GetFuseId("gG 16"));
        // Po wycofaniu transakcja nie ma połączenia, więc drugiego wycofania nie ma.
        Assert.False(baza.RollBackTransaction());
    }

    [Fact]
    public void UstawieniaDomyslneZapisaneIOdczytane()
    {
        // TrimEnd drops the separator that KatalogTestu adds, so the working folder is given
        // without one.
        Program.KatalogRoboczy = KatalogTestu().TrimEnd(Path.DirectorySeparatorChar);
        using (DefaultSettings ustawienia = new DefaultSettings())
        {
            Assert.True(ustawienia.InsertDane("UwagiOgledziny", "brak uwag"));
            Assert.True(ustawienia.InsertOgledziny(1, "Stan osłon", "pozytywna"));
            Assert.Equal("brak uwag", ustawienia.GetDane("UwagiOgledziny"));
            Assert.Equal("Stan osłon", ustawienia.GetOgledziny().Rows[0]["R00_Name"]);
        }
    }

    [Fact]
    public void CofniecieDodaniaRaportuDoProtokolu()
    {
        string katalog = KatalogTestu();
        string plik = katalog + "protokol.dsl4";
        // The protocol template is copied to a .dsl4 file, so the test changes the copy and leaves
        // the template as it is.
        File.Copy(katalog + "Data" + Path.DirectorySeparatorChar + "protocol.mdb", plik);
        Program.lang = new Lang(katalog + "Data" + Path.DirectorySeparatorChar + "lang.xml");
        Program.OpcjeKolumn = new Napisy(katalog + "Data" + Path.DirectorySeparatorChar + "ColumnsSetup_default.xml", false);

        Protokol protokol = new Protokol(plik, false, false);
        try
        {
            Assert.Contains(EnumRaportow.TITLE, protokol.ListaRaportow);
            Assert.True(protokol.UtworzNowyRaport(EnumRaportow.R01, true));
            protokol.WyliczTabele();
            Assert.Contains(EnumRaportow.R01, protokol.ListaRaportow);

            protokol.Cofnij();
            Assert.DoesNotContain(EnumRaportow.R01, protokol.ListaRaportow);
        }
        finally
        {
            // The protocol is closed even when an assertion fails.
            protokol.Close(false, null);
        }
    }
}
