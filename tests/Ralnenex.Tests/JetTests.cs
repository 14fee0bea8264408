using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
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
    internal static string KatalogTestu()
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
}
