/*
 * Exercises the dictionaries kept in data.mdb and slownik.xml through BazaDataMDB, ClassSlowniki
 * and the dialogs that edit them. Each test writes through one open instance and disposes it. It
 * then opens a fresh instance on the same folder and checks what was kept, so nothing read back
 * can come from memory. Dialog tests set private controls and call private click handlers by
 * reflection, in the order a user would. Program-wide statics such as lang, slowniki, BazaData and
 * MainForm are set before the windows are built.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RalneNex.OknaDialogowe.Mierniki;
using RalneNex.OknaDialogowe.Pomiarowcy;
using RalneNex.Okno_Glowne;
using Xunit;

namespace Ralnenex.Tests
{
    // Słowniki z zakładki Dane (data.mdb): mierniki, pomiarowcy z podpisem, właściciele i miejsca,
    // punkty pomiarowe; wpisy zostają po ponownym otwarciu bazy (restart programu).
    public class SlownikiTests
    {
        /// <summary>
        /// Returns the Data folder under the path JetTests.KatalogTestu gives, ending in a
        /// separator so file names can be appended directly. It loads that folder's lang.xml into
        /// Program.lang first, before any database or window is made.
        /// </summary>
        private static string Katalog()
        {
            string katalog = JetTests.KatalogTestu() + "Data" + Path.DirectorySeparatorChar;
            Program.lang = new Lang(katalog + "lang.xml");
            return katalog;
        }

        [Fact]
        public void MiernikDodanyZmienionyIUsuniety()
        {
            string katalog = Katalog();
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            {
                Assert.True(baza.DodajMiernik("Sonel", "MPI-530", "SN1", "1234"));
                // The id is taken from the first row that the "MPI" filter returns, and the edit
                // below goes through that id.
                string id = baza.DajMierniki("MPI").Rows[0]["MIEk_1_ID"].ToString();
                Assert.True(baza.EdytujMiernik(id, "Sonel", "MPI-540", "SN1", "1234"));
                Assert.True(baza.DodajMiernik("Metrel", "MI 3152", "SN2", ""));
                Assert.True(baza.UsunMiernik(baza.DajMierniki("Metrel").Rows[0]["MIEk_1_ID"].ToString()));
            }
            // The second instance reads data.mdb again, as a restart would. The count of one holds
            // only if the folder's data.mdb starts with no meters.
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            {
                DataTable mierniki = baza.DajMierniki();
                Assert.Equal(1, mierniki.Rows.Count);
                // Only the edited model name is left, so the Metrel entry was really deleted and
                // the edit replaced the row instead of adding one.
                Assert.Equal("MPI-540", mierniki.Rows[0]["MIE_Nazwa"]);
            }
        }

        [Fact]
        public void PomiarowiecZachowujePodpis()
        {
            string katalog = Katalog();
            // Any byte array works here; the test only needs the stored blob to come back equal
            // after the database is reopened.
            byte[] podpis = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            {
                Assert.True(baza.DodajOsobe("Kowalski", "Jan", "E/1/2020", "Elektryk", podpis));
                Assert.True(baza.DodajOsobe("Nowak", "Anna", "E/2/2020", "", podpis));
                Assert.True(baza.UsunOsobe(baza.DajOsoby("Nowak").Rows[0]["OSOk_1_ID"].ToString()));
            }
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            {
                // An empty filter lists every person, so the single row must be the one left after
                // Nowak was removed.
                DataTable osoby = baza.DajOsoby("");
                Assert.Equal(1, osoby.Rows.Count);
                // xUnit compares the two arrays element by element, so a truncated or re-encoded
                // blob fails.
                Assert.Equal(podpis, (byte[])osoby.Rows[0]["OSO_Podpis"]);
            }
        }

        [Fact]
        public void MiejscePomiarowNalezyDoWlasciciela()
        {
            string katalog = Katalog();
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            {
                Assert.True(baza.DodajWlasciciel("Firma ABC", "ABC", "", "", "", "", "", "", ""));
                // The owner's id is looked up by its name and short name. Both places below are
                // tied to that id.
                string wlasciciel = baza.DajWlascicielId("Firma ABC", "ABC", "");
                Assert.True(baza.DodajMiejsce(wlasciciel, "Hala 1", "H1", "", "", "", "", "", "", ""));
                Assert.True(baza.DodajMiejsce(wlasciciel, "Biuro", "B", "", "", "", "", "", "", ""));
                // DataTable.Select filters the owner's places by name. Indexing [0] throws if
                // Biuro was not stored.
                Assert.True(baza.UsunMiejsce(baza.DajMiejscaPomiarowe(wlasciciel).Select("MIE_Nazwa='Biuro'")[0]["MIEk_1_ID"].ToString()));
            }
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            {
                DataTable miejsca = baza.DajMiejscaPomiarowe(baza.DajWlascicielId("Firma ABC", "ABC", ""));
                Assert.Equal(1, miejsca.Rows.Count);
                Assert.Equal("Hala 1", miejsca.Rows[0]["MIE_Nazwa"]);
            }
        }

        [Fact]
        public void PunktPomiarowyZTypemIGrupa()
        {
            string katalog = Katalog();
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            using (var okno = new OknoPunktyPomiarowev3.OknoPunktyPomiarowev3(null, baza, false, "", false, false))
            {
                Type t = okno.GetType();
                // These lambdas reach private fields and handlers by name. If a control or handler
                // is renamed, GetField or GetMethod returns null and the test fails with a
                // NullReferenceException, not a compile error.
                Func<string, Control> pole = n => (Control)t.GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                Action<string> klik = n => t.GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { null, EventArgs.Empty });

                pole("textBoxNazwa").Text = "Gniazdo 1";
                pole("comboBoxTyp").Text = "Gniazda";
                // The order matters: the point must exist before it can go into a group, and the
                // group before the point is added to it.
                klik("buttonDodajPunkt_Click");
                pole("textBoxGrupa").Text = "Kuchnia";
                klik("buttonDodajGrupe_Click");
                pole("textBoxPunktGrupy").Text = "Gniazdo 1";
                klik("buttonDodajDoGrupy_Click");
            }
            using (BazaDataMDB baza = new BazaDataMDB(katalog))
            {
                Assert.True(baza.ExistPunktPomiarowy("Gniazdo 1"));
                Assert.True(baza.ExistGrupa("Kuchnia"));
                DataTable grupa = baza.PokazPunktyPomiaroweGrupa(null, "");
                // Assert.Single requires exactly one grouped row for the point, so a duplicate
                // insert would also fail.
                Assert.Single(grupa.Select("ITE_Nazwa='Gniazdo 1'"));
            }
        }

        // J24, J25: tekst zapisany w oknie uwag wiersza i w "Informacjach dodatkowych" trafia do
        // słownika, który ich przycisk "Słownik" podaje przy następnym otwarciu (także po restarcie).
        [Fact]
        public void UwagiIInformacjeDodatkoweZapisaneTrafiajaDoSlownikaOkna()
        {
            string katalog = Katalog();
            // Both windows write into this slownik.xml through Program.slowniki.
            Program.slowniki = new ClassSlowniki(katalog + "slownik.xml");
            using (var uwagi = new RalneNex.Okna_Dzieci.OknoEditUwagi())
            using (var informacje = new RalneNex.Okna_Dzieci.OknoInformacjiDodatkowych())
            {
                // The line break is kept on purpose; the check at the end shows that multi-line
                // text is stored intact.
                uwagi.textBoxUwagi.Text = "Brak osłony gniazda\r\nprzy drzwiach";
                uwagi.GetType().GetMethod("toolStripAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uwagi, new object[] { null, EventArgs.Empty });
                informacje.textBoxUwagi.Text = "Pomiary przy odłączonych odbiornikach";
                informacje.GetType().GetMethod("toolStripAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(informacje, new object[] { null, EventArgs.Empty });
            }
            // A new ClassSlowniki reads the file from disk again, so the entries must have been
            // saved and not only held in memory.
            ClassSlowniki slowniki = new ClassSlowniki(katalog + "slownik.xml");
            Assert.Contains("Brak osłony gniazda\r\nprzy drzwiach", slowniki.DajSlownik("OknoEditUwagi"));
            Assert.Contains("Pomiary przy odłączonych odbiornikach", slowniki.DajSlownik("SchematyInformacjeDodatkowe"));
        }

        // J29, J30: w trybie wyboru lista zawężona filtrem do zera wierszy; "Wybierz" (mierniki)
        // i dwuklik w nagłówek (pomiarowcy) nie wybierają nic, a okno nie pada.
        [Fact]
        public void WyborZPustejListyNicNieWybiera()
        {
            string dane = ProtokolTests.Przygotuj() + "Data" + Path.DirectorySeparatorChar;
            Program.OpcjeKolumnGlobalne = new Napisy(dane + "ColumnsSetupGlobal.xml", false);
            Program.BazaData = new BazaDataMDB(dane);
            // The current main form is saved and put back in finally, so later tests see it
            // unchanged.
            RalneNex.FrmMain zapamietane = Program.MainForm;
            using (var test = new ProtokolTests.OknoTestowe())
            using (var zegar = new Timer { Interval = 200 })
            {
                Program.MainForm = test.Okno;
                // Each tick handles the first open meter or person dialog it finds and then
                // returns. On the first pass it sets the filter to a text that matches nothing and
                // tries to choose. On a later tick the filter already holds that text, so the
                // dialog is cancelled.
                zegar.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // Forms other than these two dialogs are skipped.
                        Control filtr = f is frmMierniki || f is frmPomiarowcy ? f.Controls.Find("textBox1", true)[0] : null;
                        if (filtr == null) continue;
                        if (filtr.Text != "brak takiego")
                        {
                            filtr.Text = "brak takiego";
                            if (f is frmMierniki)
                                ((Button)f.Controls.Find("ribbonButtonSelect", true)[0]).PerformClick();
                            else
                                f.GetType().GetMethod("dataGridView1_CellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f,
                                    new object[] { null, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                        }
                        else
                            f.DialogResult = DialogResult.Cancel;
                        return;
                    }
                };
                zegar.Start();
                try
                {
                    string producent = null, nazwa = null, sn = null, imie = null, nazwisko = null, uprawnienia = null, funkcja = null;
                    byte[] podpis = null;
                    // Each call must return false: nothing was chosen from the empty list, and the
                    // timer closes the dialog with Cancel.
                    Assert.False(frmMierniki.WybierzMiernik(ref producent, ref nazwa, ref sn));
                    Assert.False(frmPomiarowcy.WybierzPomiarowca(ref imie, ref nazwisko, ref uprawnienia, ref funkcja, ref podpis));
                }
                finally
                {
                    Program.MainForm = zapamietane;
                    // The database opened for these dialogs is closed here, since it was assigned
                    // to the shared static.
                    Program.BazaData.Dispose();
                }
            }
        }

        // J30: ścieżka podpisu wskazuje istniejący plik, który nie jest obrazem: brak podglądu, okno
        // zostaje.
        [Fact]
        public void PodpisZPlikuNieBedacegoObrazemNieWywracaOkna()
        {
            string katalog = Katalog();
            Program.slowniki = new ClassSlowniki(katalog + "slownik.xml");
            using (var okno = new frmDodajPomiarowca())
            {
                // lang.xml exists but is not an image. Assigning the path must leave the preview
                // empty and not throw out of the window.
                okno.Controls.Find("textBoxPodpis", true)[0].Text = katalog + "lang.xml";
                Assert.Null(((PictureBox)okno.Controls.Find("pictureBox1", true)[0]).Image);
            }
        }
    }
}
