using System;
using Mono.Data.Sqlite;
using System.IO;
using SelroVo;
using Xunit;

namespace Ralnenex.Tests
{
    public class SelroVoTests
    {
        /// <summary>
        /// xmlParse maps each cell read from a meter to one row of the meter's table (Bank,
        /// Komorka and the mapped columns) in a new file made from the val4 template, records the
        /// meter in _Tester, and reports an electrical meter as the kind the meter-data window
        /// imports into a .val4 file.
        /// </summary>
        [Fact]
        public void XmlParse_WritesEachCellAsRowOfMeterTable()
        {
            string xml = Path.GetTempFileName();
            // The result file does not exist yet, so it is made from the val4.mdb template.
            string mdb = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".val4");
            File.WriteAllText(xml,
                "<data model=\"MRU-200\" SN=\"123456\"><bank number=\"2\"><cell number=\"7\"><measurement><name>R 2P</name>" +
                "<barcodeResult><resultID>1</resultID><value>R 2P</value></barcodeResult>" +
                "<numericResult><resultID>2</resultID><value>1.25</value><unit>Ω</unit></numericResult>" +
                "</measurement></cell></bank></data>");
            global::SelroVo.SelroVo.zasoby = typeof(global::SelroVo.SelroVo).Assembly;

            MeterTyp typ;
            Assert.True(xmlParse.Parse(xml, mdb, out typ));

            Assert.Equal(MeterTyp.ALLOWED_M_ONLY, typ);
            // An .mdb here is a SQLite file (the Jet stand-in).
            using (SqliteConnection c = new SqliteConnection("Data Source=" + mdb))
            {
                c.Open();
                SqliteDataReader r = new SqliteCommand("SELECT `Bank`,`Komorka`,`Funkcja`,`Re` FROM `MRU200_R2P`", c).ExecuteReader();
                Assert.True(r.Read());
                Assert.Equal("2", r["Bank"].ToString());
                Assert.Equal("7", r["Komorka"].ToString());
                Assert.Equal("R 2P", r["Funkcja"].ToString());
                Assert.Equal("1.25 Ω", r["Re"].ToString());
                Assert.False(r.Read());
                r.Close();
                Assert.Equal("MRU200", new SqliteCommand("SELECT `Tester` FROM `_Tester` WHERE `Serial`='123456'", c).ExecuteScalar());
            }
            File.Delete(xml);
            File.Delete(mdb);
        }

        /// <summary>
        /// A data file that cannot be read (here held by another writer) gives no results, not
        /// those of the file read before it.
        /// </summary>
        [Fact]
        public void XmlParse_UnreadableFileIsNotParsedAsThePreviousOne()
        {
            string xml = Path.GetTempFileName(), xml2 = Path.GetTempFileName();
            string mdb = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".val4");
            File.WriteAllText(xml, "<data model=\"MRU-200\" SN=\"1\"><bank number=\"1\"><cell number=\"1\"><measurement><name>R 2P</name></measurement></cell></bank></data>");
            global::SelroVo.SelroVo.zasoby = typeof(global::SelroVo.SelroVo).Assembly;
            MeterTyp typ;
            Assert.True(xmlParse.Parse(xml, mdb, out typ));

            using (new FileStream(xml2, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                Assert.False(xmlParse.Parse(xml2, mdb + "2", out typ));
            File.Delete(xml);
            File.Delete(xml2);
            File.Delete(mdb);
            File.Delete(mdb + "2");
        }
    
        // J44: the PAT-80x settings, through the public calls a host makes: the dialog finds the
        // one PAT meter, reads its settings into a file, and writes a changed file back to it.
        [Fact]
        public void UstawieniaPAT80X_OdczytIZapis()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string miernik = Path.Combine(dir, "miernik_PAT.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "Telbetor", "miernik_PAT.xml"), miernik);
            string poprzedni = Environment.GetEnvironmentVariable("TELBETOR_METER");
            Environment.SetEnvironmentVariable("TELBETOR_METER", miernik);
            try
            {
                global::SelroVo.SelroVo.zasoby = typeof(global::SelroVo.SelroVo).Assembly;
                DateTime czas;
                global::SelroVo.SelroVo.MeterConnectionAdres adres;
                string plik = global::SelroVo.SelroVo.ReadSettingPAT80X("EN", out czas, out adres, null);

                Assert.True(File.Exists(plik));
                Assert.Contains("<TestVoltage value=\"500\"", File.ReadAllText(plik));
                Assert.Equal((int)Telbetor.MeterModel.PAT_IMP2, adres.MeterID);

                File.WriteAllText(plik, File.ReadAllText(plik).Replace("<TestVoltage value=\"500\"", "<TestVoltage value=\"250\""));
                // The write ends with the code's own message to restart the meter; it is answered
                // as a user would, so the test does not wait on it.
                using (MeterDataWindowTests.ZamykajKomunikaty())
                    Assert.True(global::SelroVo.SelroVo.WriteSettingPAT80X("EN", new global::SelroVo.SelroVo.TimeSetClass(), plik, adres, null));
                Assert.Contains("<TestVoltage value=\"250\"", File.ReadAllText(miernik));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TELBETOR_METER", poprzedni);
                Directory.Delete(dir, true);
            }
        }
    }
}
