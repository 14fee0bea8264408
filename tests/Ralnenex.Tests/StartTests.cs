using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using mRibbon;
using RalneNex;
using RalneNex.Okno_Glowne;
using RalneNex.Wydruk;
using Xunit;

namespace Ralnenex.Tests
{
    /// <summary>
    /// The program's start (J1): the steps of Program.Main up to the main window, in the test's own
    /// folder (Ralnenex.exe and its Data beside the tests), without the splash and the message loop.
    /// </summary>
    public class StartTests
    {
        private static string KatalogTestu()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Program.Main's steps in its order; the windows need the single-threaded apartment.
        /// </summary>
        private static void Start()
        {
            RibbonControl.ColorScheme = ColorScheme.Blue;
            Program.KatalogRoboczy = KatalogTestu();
            Program.lang = new Lang(Program.KatalogRoboczy + "\\Data\\lang.xml");
            ColorComboBox.moreText = Program.lang.ReadString("Other", "more", "more!!!");
            Program.jezyk = Program.lang.WczytajJezyk();
            Assert.False(string.IsNullOrEmpty(Program.jezyk));
            Program.lang.LadujStringi();

            Registration.Initialise(512, false, Program.lang.WczytajJezyk());
            Registration.CheckRegisterData(null);
            // The licence stand-in refuses: the program runs as demo.
            Assert.True(Registration.CheckRegistration());

            Program.plikPowiazan = new Napisy(Program.KatalogRoboczy + "\\Data\\linksTelbetor.xml", false);
            Program.OpcjeKolumnGlobalne = new Napisy(Program.KatalogRoboczy + "\\Data\\ColumnsSetupGlobal.xml", false);

            // The user's data folder: the shared files are copied there when missing.
            Program.KatalogRoboczyLocalData = (string)typeof(Program).GetMethod("CreateLocalWorkDirectory", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            foreach (string plik in new[] { "slownik.xml", "data.mdb", "logo.png", "ColumnsSetup.xml", "Fuses.mdb" })
                Assert.True(File.Exists(Program.KatalogRoboczyLocalData + plik), plik);
            // GDI+ opens an image by its path itself (no MONO_IOMAP): the folder's path must be a real one.
            System.Drawing.Image.FromFile(Program.KatalogRoboczyLocalData + "logo.png").Dispose();

            Program.defaultSetting = new RalneNexdefaultSetting(global::defaultSetting.Directory.AllUser);
            Program.slowniki = new ClassSlowniki(Program.KatalogRoboczyLocalData + "slownik.xml");
            Program.BazaData = new BazaDataMDB(Program.KatalogRoboczyLocalData);
            Program.BazaFuses2 = new OknoZabezpieczenv2.BazaFusesMDBv2(Program.KatalogRoboczyLocalData + "Fuses.mdb", false);
            mergeUpdateClass.Merge();

            Program.MainForm = new FrmMain();
            Program.MainForm.Dispose();
            Program.MainForm = null;
        }

        [Fact]
        public void StartOpensTheDataFolderTheDatabasesAndTheMainWindow()
        {
            Exception blad = null;
            var watek = new Thread(() =>
            {
                try { Start(); }
                catch (Exception ex) { blad = ex; }
            });
            watek.SetApartmentState(ApartmentState.STA);
            watek.IsBackground = true;
            watek.Start();

            Assert.True(watek.Join(TimeSpan.FromSeconds(120)), "the start did not end");
            Assert.Null(blad);
        }

        [Fact]
        public void ASettingIsReadBackFromItsFileAtTheNextStart()
        {
            int margines = new Random().Next(1, 50);
            using (var ustawienia = new RalneNexdefaultSetting(global::defaultSetting.Directory.AllUser))
            {
                ustawienia.Report_Margin_Top = margines;
                ustawienia.Save();
            }
            using (var nastepnyStart = new RalneNexdefaultSetting(global::defaultSetting.Directory.AllUser))
                Assert.Equal(margines, nastepnyStart.Report_Margin_Top);
        }

        /// <summary>
        /// J3: a report style edited in the settings and confirmed with OK is in the settings file
        /// at once, as the other pages are.
        /// </summary>
        [Fact]
        public void AStyleConfirmedInTheSettingsIsInItsFile()
        {
            ProtokolTests.Przygotuj();
            Program.defaultSetting = new RalneNexdefaultSetting(global::defaultSetting.Directory.CurrentUser);
            string rozmiar = Program.defaultSetting.ReportStyle_Get(ReportStyleType.ReportStyleHeader1)["FontSize"] == "11" ? "12" : "11";
            using (var okno = new frmSetup())
            {
                // The first element of the style list, ReportStyleHeader1, is open in the editor.
                ((Control)typeof(frmSetup).GetField("comboBoxFontSize", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno)).Text = rozmiar;
                typeof(frmSetup).GetMethod("ribbonButtonOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { null, EventArgs.Empty });
            }
            using (var nastepnyStart = new RalneNexdefaultSetting(global::defaultSetting.Directory.CurrentUser))
                Assert.Equal(rozmiar, nastepnyStart.ReportStyle_Get(ReportStyleType.ReportStyleHeader1)["FontSize"]);
        }
    }
}
