/*
 * Builds databases in the old program's layout as small SQLite files, runs a conversion into fresh
 * copies of the program's databases, and reads the results back. The dictionary test points the
 * static Program.lang, BazaData and BazaFuses2 at the new Data copy before FrmConvertMain runs,
 * checks the results through those same objects, and clears them in finally. The old-protocol test
 * uses ProtokolTests helpers to build the old file. It swaps Program.MainForm for a test window
 * while ConvertionFromPe3 runs, then restores it.
 */
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using OknoZabezpieczenv2;
using RalneNex.Convertion;
using RalneNex.Okno_Glowne;
using Xunit;

namespace Ralnenex.Tests
{
    // Konwersja baz starego programu (FrmConvertMain): słowniki z data.mdb, harmonogram ze schedule.mdb
    // (raport rozpoznany po opisie z lang.ini przez Nini), zabezpieczenia z FusesNew.mdb.
    public class KonwersjaTests
    {
        // Mała baza w starym układzie, tylko z kolumnami, które czyta konwerter (.mdb to tu plik SQLite).
        private static void Baza(string plik, params string[] polecenia)
        {
            using (SqliteConnection polaczenie = new SqliteConnection("Data Source=" + plik))
            {
                polaczenie.Open();
                // Commands run in the order given, so each CREATE TABLE has to come before its
                // INSERT.
                foreach (string polecenie in polecenia)
                    new SqliteCommand(polecenie, polaczenie).ExecuteNonQuery();
            }
        }

        [Fact]
        public void KonwersjaWypelniaSlownikiIHarmonogram()
        {
            string nowy = JetTests.KatalogTestu() + "Data" + Path.DirectorySeparatorChar;
            // This is a second KatalogTestu call, so the old tree lives in a different temporary
            // directory from the new databases.
            string stary = JetTests.KatalogTestu() + "stary";
            string dane = stary + Path.DirectorySeparatorChar + "Data" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dane);
            // Place1.ID_Place and Place2.ID_Ext hold the same 7, and the test later expects Hala 1
            // under owner Firma ABC.
            Baza(dane + "data.mdb",
                "CREATE TABLE Staff (Fname TEXT, Sname TEXT, P1 TEXT, Function TEXT)",
                "INSERT INTO Staff VALUES ('Kowalski', 'Jan', 'E/1', 'Elektryk')",
                "CREATE TABLE Instrum (Name TEXT, MadeBy TEXT, Serial TEXT)",
                "INSERT INTO Instrum VALUES ('MPI-530', 'Sonel', 'SN1')",
                "CREATE TABLE Place1 (ID_Place INTEGER, Name TEXT, Sname TEXT, Adress TEXT, City TEXT, Code TEXT, Tel1 TEXT, Fax TEXT, Email TEXT, WWW TEXT)",
                "INSERT INTO Place1 VALUES (7, 'Firma ABC', 'ABC', 'Długa 1', 'Kraków', '30-001', '', '', '', '')",
                "CREATE TABLE Place2 (ID_Ext INTEGER, Name TEXT, Sname TEXT, Adress TEXT, City TEXT, Code TEXT, Tel1 TEXT, Fax TEXT, Email TEXT, WWW TEXT)",
                "INSERT INTO Place2 VALUES (7, 'Hala 1', 'H1', '', '', '', '', '', '', '')");
            // The Protocol text 'Badanie ochrony IT' is the value of Reports3 in the lang.ini
            // written below. The test expects that schedule row to become report R03.
            Baza(dane + "schedule.mdb",
                "CREATE TABLE Schedule (data TEXT, Owner TEXT, Msr TEXT, Protocol TEXT, Warnings TEXT, Report TEXT)",
                "INSERT INTO Schedule VALUES ('2030-05-01', 'Firma ABC', 'Hala 1', 'Badanie ochrony IT', '', 'a.pe3')");
            // Bezpiecznik WTN00 z charakterystyką gG; stare id (4, 9) nie są id nowej bazy.
            Baza(dane + "FusesNew.mdb",
                "CREATE TABLE Fuse (Fusk_1_ID INTEGER, Fus_Name TEXT)",
                "INSERT INTO Fuse VALUES (4, 'WTN00')",
                "CREATE TABLE Name (Namk_1_ID INTEGER, Nam_Char TEXT, Nam_RCD TEXT)",
                "INSERT INTO Name VALUES (9, 'gG', 'False')",
                "CREATE TABLE Merge (Fus_ID INTEGER, Nam_ID INTEGER)",
                "INSERT INTO Merge VALUES (4, 9)",
                "CREATE TABLE Characteristic (Nam_ID INTEGER, Cha_In REAL, `0,1` TEXT, `0,2` TEXT, `0,4` TEXT, `0,5` TEXT, `1` TEXT, `5` TEXT)",
                "INSERT INTO Characteristic VALUES (9, 16, '10', '9', '8', '7', '6', '5')");
            // The ini holds two report descriptions, so recognition must pick Reports3 and not
            // Reports1.
            File.WriteAllText(dane + "lang.ini", "[General]\nReports1=Badanie ochrony TN\nReports3=Badanie ochrony IT\n");

            // These statics are set before the conversion, and afterwards the converted data is
            // read through the same objects.
            Program.lang = new Lang(nowy + "lang.xml");
            Program.BazaData = new BazaDataMDB(nowy);
            Program.BazaFuses2 = new BazaFusesMDBv2(nowy + "Fuses.mdb", false);
            try
            {
                Assert.True(new FrmConvertMain(stary).StartConvert());

                BazaDataMDB baza = Program.BazaData;
                Assert.Equal("Sonel", baza.DajMierniki().Rows[0]["MIE_Producent"]);
                Assert.Equal("E/1", baza.DajOsoby("").Rows[0]["OSO_NrUprawnien"]);
                string wlasciciel = baza.DajWlascicielId("Firma ABC", "ABC", "Długa 1");
                // The owner is found by name, short name and address from Place1, and the
                // measuring place is listed under that owner's id.
                Assert.Equal("Hala 1", baza.DajMiejscaPomiarowe(wlasciciel).Rows[0]["MIE_Nazwa"]);
                Assert.Equal("R03", baza.GetHarmnogram(null, null, null, "", "").Rows[0]["RAP_Name"]);
                // Dane › Zabezpieczenia pokazuje charakterystyki bezpiecznika tym zapytaniem.
                Assert.Equal("gG", Program.BazaFuses2.GetName("WTN00", false).Rows[0]["Nam_Char"]);
            }
            finally
            {
                // BazaData is disposed before it is cleared; BazaFuses2 is only set to null.
                Program.BazaData.Dispose();
                Program.BazaData = null;
                Program.BazaFuses2 = null;
            }
        }

        // Stary protokół (.dsl, ConvertionFromPe3): pomiarowiec bez stanowiska zostaje osobą
        // protokołu, nie ginie ani nie zlewa się z następnym.
        [Fact]
        public void KonwersjaStaregoProtokoluZachowujeOsobeBezStanowiska()
        {
            string katalog = global::ProtokolTests.Przygotuj();
            Program.slowniki = new ClassSlowniki(katalog + "Data" + Path.DirectorySeparatorChar + "slownik.xml");
            string stary = katalog + "stary.dsl";
            global::ProtokolTests.ZrobStaryProtokol(stary);
            // The first person gets an empty position and a second person is filled in. The test
            // then expects two people, the second keeping 'kierownik'.
            Baza(stary, "UPDATE Tb_00 SET Person1_Position = '', Person2_Surname = 'Kowalska', Person2_Name = 'Anna', Person2_Licence = 'E/13', Person2_Position = 'kierownik'");
            // MainForm is saved here and restored in finally, so other tests see the same main
            // form as before.
            RalneNex.FrmMain zapamietane = Program.MainForm;
            using (var test = new global::ProtokolTests.OknoTestowe())
            {
                Program.MainForm = test.Okno;
                try
                {
                    // The converted protocol is read from the test window's protokol, so MainForm
                    // must point at that window before this call.
                    new ConvertionFromPe3(stary).ChangeName();
                    DataTable osoby = test.Okno.protokol.DajOsoby();
                    Assert.Equal(2, osoby.Rows.Count);
                    Assert.Equal("Nowak", osoby.Rows[0]["OSO_Nazwisko"]);
                    Assert.Equal("E/12", osoby.Rows[0]["OSO_NrUprawnien"]);
                    Assert.Equal("Kowalska", osoby.Rows[1]["OSO_Nazwisko"]);
                    Assert.Equal("kierownik", osoby.Rows[1]["OSO_Stanowisko"]);
                    // Only the one meter of the old file; its empty slots add no rows.
                    Assert.Equal(1, test.Okno.protokol.DajMierniki().Rows.Count);
                    // The protocol is closed and the field cleared while the test window still
                    // exists, before the using block disposes it.
                    test.Okno.protokol.Close(false, null);
                    test.Okno.protokol = null;
                }
                finally
                {
                    Program.MainForm = zapamietane;
                }
            }
        }
    }
}
