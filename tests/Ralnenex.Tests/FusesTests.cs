/*
 * Drives the fuse database Fuses.mdb and the fuse windows FormFusev2 and FormFuse2Adder without a
 * user. Baza first sets the program-wide language, global column options and dictionaries that the
 * windows read, then opens the database. The helpers call private click handlers and fetch private
 * grids by reflection, so each test adds, edits or deletes fuses the way the buttons would.
 * Results are checked through the database's own lookups, GetFuseId and GetName.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OknoZabezpieczenv2;
using Xunit;

namespace Ralnenex.Tests
{
    // Baza zabezpieczeń (Fuses.mdb): zabezpieczenia, ich charakterystyki i prąd zadziałania Ia.
    public class FusesTests
    {
        private static BazaFusesMDBv2 Baza()
        {
            // The test's data directory with a trailing separator, so file names can be appended
            // directly.
            string dane = JetTests.KatalogTestu() + "Data" + Path.DirectorySeparatorChar;
            Program.lang = new Lang(dane + "lang.xml");
            // Okno zabezpieczeń bierze kolumny siatek i słownik prądów jak po Program.Main.
            Program.OpcjeKolumnGlobalne = new Napisy(dane + "ColumnsSetupGlobal.xml", false);
            Program.slowniki = new ClassSlowniki(dane + "slownik.xml");
            return new BazaFusesMDBv2(dane + "Fuses.mdb", false);
        }

        private static void Wywolaj(object okno, string metoda)
        {
            // Handlers run as if clicked, but with a null sender and empty args, so a handler that
            // used its sender would throw here.
            okno.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { null, EventArgs.Empty });
        }

        private static DataGridView Siatka(object okno, string nazwa)
        {
            return (DataGridView)okno.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
        }

        private static void Zaznacz(DataGridView siatka, string charakterystyka)
        {
            // Makes the row whose Nam_Char cell matches the current one; with no match the current
            // cell stays as it was, and with several matches the last one wins.
            foreach (DataGridViewRow wiersz in siatka.Rows)
                if (wiersz.Cells["Nam_Char"].Value.ToString() == charakterystyka)
                    siatka.CurrentCell = wiersz.Cells["Nam_Char"];
        }

        [Fact]
        public void PradZadzialaniaToInRazyKrotnoscCharakterystyki()
        {
            // The fourth argument is 5 in every call, so these cases vary only the characteristic,
            // the RCD flag and In; C at 16 gives 16 x 10 = 160.
            BazaFusesMDBv2 baza = Baza();
            // C: 10 x In w każdym czasie; B: 5 x In. Różnicówka: Ia to sam prąd podany.
            Assert.Equal("160", baza.GetFusesIa("C", false, "16", "5"));
            Assert.Equal("50", baza.GetFusesIa("B", false, "10", "5"));
            Assert.Equal("30", baza.GetFusesIa("AC", true, "30", "5"));
            // Brak wiersza dla In: "-"; nieznana charakterystyka albo tekst zamiast liczby: "".
            Assert.Equal("-", baza.GetFusesIa("C", false, "17", "5"));
            Assert.Equal("", baza.GetFusesIa("Z", false, "16", "5"));
            Assert.Equal("", baza.GetFusesIa("C", false, "x", "5"));
        }

        [Fact]
        public void ZabezpieczenieDodaneWOknieZabezpieczenDajeSieUsunac()
        {
            BazaFusesMDBv2 baza = Baza();
            // Dane › Zabezpieczenia (FrmMain.OpenFuzes): różnicówki, tryb globalny, pusta baza.
            Fusev2 fuse = new Fusev2();
            fuse.RCD = true;
            fuse.GlobalMode = true;
            using (FormFusev2 okno = new FormFusev2(fuse, baza))
            {
                // Show rather than ShowDialog keeps the test thread running, but rbAddFuse_Click
                // opens the adder modally, so a timer has to fill the adder in.
                okno.Show();
                // Dodaj: nazwa i charakterystyka A w oknie FormFuse2Adder, OK.
                Timer dodaj = new Timer { Interval = 200 };
                // The timer ticks inside the modal adder's message loop, so the tick can find the
                // adder among OpenForms, fill it and press OK, which lets the modal call below
                // return.
                dodaj.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is FormFuse2Adder)
                        {
                            // Stopped first, so no later tick acts on the adder again while it
                            // closes.
                            dodaj.Stop();
                            f.Controls.Find("cstTextBox1", true)[0].Text = "P304";
                            Zaznacz(Siatka(f, "dataGridView2"), "A");
                            // ribbonButton1_Click attaches the selected characteristic and
                            // rbOk_Click saves; another test shows that without a selection
                            // nothing is stored.
                            Wywolaj(f, "ribbonButton1_Click");
                            Wywolaj(f, "rbOk_Click");
                            return;
                        }
                };
                dodaj.Start();
                Wywolaj(okno, "rbAddFuse_Click");
                // Disposing the timer stops any tick still pending once the adder has closed.
                dodaj.Dispose();
                // GetFuseId gives an empty string for an unknown name, so a non-empty id means the
                // fuse was stored.
                Assert.NotEqual("", baza.GetFuseId("P304"));

                // Edytuj i Usuń działają na dodanym zabezpieczeniu bez zmiany wiersza.
                Assert.True(okno.Controls.Find("rbEditFuse", true)[0].Enabled);
                Wywolaj(okno, "rbDelFuse_Click");
            }
            Assert.Equal("", baza.GetFuseId("P304"));
        }

        [Fact]
        public void ZabezpieczenieDodaneZmienioneIUsuniete()
        {
            BazaFusesMDBv2 baza = Baza();
            // Dodanie: nazwa, charakterystyka C z katalogu, OK.
            using (FormFuse2Adder okno = new FormFuse2Adder("", baza, false))
            {
                // CreateControl creates the window without showing it, so its grids can be worked
                // without a modal loop.
                okno.CreateControl();
                ((CSTControls.cstTextBox)okno.GetType().GetField("cstTextBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno)).Text = "S301";
                Zaznacz(Siatka(okno, "dataGridView2"), "C");
                Wywolaj(okno, "ribbonButton1_Click");
                Zaznacz(Siatka(okno, "dataGridView2"), "B");
                // C and B are attached one at a time, each selected in dataGridView2 and then
                // added, so GetName below returns one row for each, 2 in all.
                Wywolaj(okno, "ribbonButton1_Click");
                Wywolaj(okno, "rbOk_Click");
            }
            string id = baza.GetFuseId("S301");
            Assert.NotEqual("", id);
            Assert.Equal(2, baza.GetName("S301", false).Rows.Count);

            // Zmiana: charakterystyka B zdjęta z zabezpieczenia.
            using (FormFuse2Adder okno = new FormFuse2Adder(id, baza, false))
            {
                okno.CreateControl();
                Zaznacz(Siatka(okno, "dataGridView1"), "B");
                Wywolaj(okno, "ribbonButton2_Click");
                Wywolaj(okno, "rbOk_Click");
            }
            DataTable nazwy = baza.GetName("S301", false);
            Assert.Equal(1, nazwy.Rows.Count);
            Assert.Equal("C", nazwy.Rows[0]["Nam_Char"]);

            // Usunięcie.
            Assert.True(baza.Del("Fuse", "Fusk_1_ID", int.Parse(id)));
            Assert.Equal("", baza.GetFuseId("S301"));
        }

        [Fact]
        public void DodajBezZaznaczonejCharakterystykiNicNieZapisuje()
        {
            BazaFusesMDBv2 baza = Baza();
            using (FormFuse2Adder okno = new FormFuse2Adder("", baza, false))
            {
                okno.CreateControl();
                ((CSTControls.cstTextBox)okno.GetType().GetField("cstTextBox1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno)).Text = "S302";
                // With nothing selected, ribbonButton1_Click attaches nothing, and the name S302
                // is not stored either.
                Siatka(okno, "dataGridView2").ClearSelection();
                Wywolaj(okno, "ribbonButton1_Click");
                Assert.Equal("", baza.GetFuseId("S302"));
            }
        }

        /// <summary>
        /// Builds and shows a fuse window over a fresh Baza setup with only the RCD flag set; the
        /// caller owns and disposes it.
        /// </summary>
        private static FormFusev2 OknoWiersza(bool rcd)
        {
            // Podwójne kliknięcie komórki zabezpieczenia w wierszu raportu.
            Fusev2 fuse = new Fusev2();
            fuse.RCD = rcd;
            FormFusev2 okno = new FormFusev2(fuse, Baza());
            okno.Show();
            return okno;
        }

        [Fact]
        public void EnterNaAnulujZamykaBezZmianyZabezpieczenia()
        {
            BazaFusesMDBv2 baza = Baza();
            // S301 with characteristic C is stored straight into the database, and the window,
            // opened on an empty Fusev2, is expected to show it as FuseUsed even after the cancel.
            Assert.True(baza.AddMerge(baza.SaveFuse("S301"), baza.GetNameId("C", false)));
            Fusev2 fuse = new Fusev2();
            using (FormFusev2 okno = new FormFusev2(fuse, baza))
            {
                okno.Show();
                // Enter na przycisku Anuluj: PreviewKeyDown przycisku, potem KeyDown okna (KeyPreview).
                Control anuluj = okno.Controls.Find("rbCancle", true)[0];
                // Each handler gets the sender its real event would carry: the cancel button for
                // PreviewKeyDown, the window for KeyDown.
                typeof(FormFusev2).GetMethod("rbCancle_PreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { anuluj, new PreviewKeyDownEventArgs(Keys.Return) });
                typeof(FormFusev2).GetMethod("FormFusev2_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { okno, new KeyEventArgs(Keys.Return) });
                Assert.Equal(DialogResult.Cancel, okno.DialogResult);
                Assert.Equal("S301", okno.FuseUsed.Name);
            }
            // Zabezpieczenie wołającego zostaje takie, jak było.
            Assert.Null(fuse.Name);
        }

        /// <summary>
        /// The label is checked against the language file's Cha_In caption in the FormFusev2
        /// section, whatever that text is.
        /// </summary>
        [Fact]
        public void PoleRoznicowkiPodpisaneJakoIn()
        {
            // Pole trzyma prąd znamionowy In (LoadRcdIn), nie IΔn z listy charakterystyki.
            using (FormFusev2 okno = OknoWiersza(true))
                Assert.StartsWith(Program.lang.ReadString("FormFusev2", "Cha_In", ""), okno.Controls.Find("labRCDIn", true)[0].Text);
        }

        /// <summary>
        /// Each column must be visible exactly when its name is Cha_In, so any other column being
        /// shown, or Cha_In being hidden, fails.
        /// </summary>
        [Fact]
        public void WaskaListaCharakterystykiPokazujeSamoIn()
        {
            // Lista ma 86 px: widać samą kolumnę In, bez krotności ucinanych do "…".
            using (FormFusev2 okno = OknoWiersza(false))
                foreach (DataGridViewColumn kolumna in Siatka(okno, "dgvCharacteristic").Columns)
                    Assert.Equal(kolumna.Name == "Cha_In", kolumna.Visible);
        }
    }
}
