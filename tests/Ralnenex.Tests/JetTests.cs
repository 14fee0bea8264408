using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using OknoZabezpieczenv2;
using RalneNex.Okno_Glowne;
using Xunit;

/// <summary>
/// Bazy programu (.mdb) przez ich klasy: reguły Jet, na których stoją zadania.
/// Pliki są kopiami tych z Data\ wyjścia (szablony ze schematów Data\*.sql).
/// </summary>
public class JetTests
{
    /// <summary>
    /// Nowy katalog z kopią Data\ programu; zwraca ścieżkę z separatorem na końcu.
    /// </summary>
    private static string KatalogTestu()
    {
        string zrodlo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        string katalog = Path.Combine(Path.GetTempPath(), "jet_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(katalog, "Data"));
        foreach (string plik in Directory.GetFiles(zrodlo))
            File.Copy(plik, Path.Combine(katalog, "Data", Path.GetFileName(plik)));
        return katalog + Path.DirectorySeparatorChar;
    }

    [Fact]
    public void ParametryWiazaneWedlugKolejnosci()
    {
        // `@WLA_Nazwa` w cudzysłowie nazwy to parametr Jet; wartości trafiają do kolumn w kolejności.
        using (BazaDataMDB baza = new BazaDataMDB(KatalogTestu() + "Data" + Path.DirectorySeparatorChar))
        {
            Assert.True(baza.DodajWlasciciel("Kowalski", "KOW", "ul. Długa 1", "00-001 Warszawa", "22 111", "22 112", "k@x.pl", "www.x.pl", "opis"));
            string id = baza.DajWlascicielId("Kowalski", "KOW", "ul. Długa 1");
            Assert.NotEqual("", id);

            Assert.True(baza.EdytujWlasciciela(id, "Nowak", "NOW", "ul. Krótka 2", "00-002 Warszawa", "", "", "", "", ""));
            DataTable wlasciciele = baza.DajWlascicieli("Nowak");
            Assert.Equal(1, wlasciciele.Rows.Count);
            Assert.Equal("ul. Krótka 2", wlasciciele.Rows[0]["WLA_Adres"]);
        }
    }

    [Fact]
    public void KluczeAutonumerowaneIZliczeniaJakoInt32()
    {
        using (BazaDataMDB baza = new BazaDataMDB(KatalogTestu() + "Data" + Path.DirectorySeparatorChar))
        {
            Assert.True(baza.DodajPunktPomiarowy("Gniazdo 1", "Kuchnia"));
            DataTable punkty = baza.PokazPunktyPomiaroweTyp(null, null, null, System.Windows.Forms.SortOrder.None);
            object id = punkty.Rows[0]["ITEk_1_ID"];
            Assert.IsType<int>(id);

            // AktualizujPunktPomiarowy rzutuje COUNT(*) na (int).
            Assert.True(baza.AktualizujPunktPomiarowy(id.ToString(), "Gniazdo 2", "Łazienka"));
            Assert.Equal("Gniazdo 2", baza.PokazPunktyPomiaroweTyp(new List<string> { "łazienka" }, null, null, System.Windows.Forms.SortOrder.None).Rows[0]["ITE_Nazwa"]);
        }
    }

    [Fact]
    public void TekstPorownywanyBezWielkosciLiterTakzePolskich()
    {
        using (BazaDataMDB baza = new BazaDataMDB(KatalogTestu() + "Data" + Path.DirectorySeparatorChar))
        {
            Assert.True(baza.DodajMiernik("Sonel", "MIERNIK ŁĄCZNOŚCI", "ŻÓŁW-1", "4321"));
            Assert.Equal("4321", baza.GetPinToMeter("żółw-1"));
            Assert.Equal(1, baza.DajMierniki("łączności").Rows.Count);
        }
    }

    [Fact]
    public void WycofanieTransakcjiBazyZabezpieczen()
    {
        BazaFusesMDBv2 baza = new BazaFusesMDBv2(KatalogTestu() + "Data" + Path.DirectorySeparatorChar + "Fuses.mdb", false);
        baza.BeginTransaction();
        Assert.NotEqual("", baza.SaveFuse("gG 16"));
        Assert.True(baza.RollBackTransaction());
        Assert.Equal("", baza.GetFuseId("gG 16"));
        // Po wycofaniu transakcja nie ma połączenia, więc drugiego wycofania nie ma.
        Assert.False(baza.RollBackTransaction());
    }

    [Fact]
    public void UstawieniaDomyslneZapisaneIOdczytane()
    {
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
            protokol.Close(false, null);
        }
    }
}
