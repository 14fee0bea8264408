/*
 * Drop-down main-menu popup whose buttons act on the main window held in Program.MainForm: closing
 * the open protocol, updating, registration, the About box, setup, help and quitting the program.
 * Each time the popup is activated it re-evaluates which buttons are enabled, so the
 * protocol-dependent ones follow whether a protocol is currently loaded. The registration handler
 * copies registration details into static Program fields and then rebuilds the main window's title
 * from them.
 */
using System;
using System.Windows.Forms;
using mRibbon;
using System.Diagnostics;
using System.Threading;

namespace RalneNex
{
    public partial class frmMainMenu : RibbonPopup
    {
        public frmMainMenu()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the controls whose texts it loads have
            // to exist already.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }
       
        private void GlassButtonZamknij_Click(object sender, EventArgs e)
        {
            // Closes the window, then the protocol, then shows the start page; DoEvents between
            // the steps processes queued window messages before the next step starts.
            Program.MainForm.ZamknijOkno();
            Application.DoEvents();
            Program.MainForm.ZamknijProtokul();
            Application.DoEvents();
            Program.MainForm.ZaladujStroneStartowa();
        }
        private void frmMainMenu_Shown(object sender, EventArgs e)
        {

        }

        private void frmMainMenu_Activated(object sender, EventArgs e)
        {
            // Close and Save As both need an open protocol, so they are enabled only while
            // protocol is non-null.
            if (Program.MainForm.protokol != null)
            {
                GlassButtonZamknij.Enabled = true;
                ribbonButtonSaveAs.Enabled = true;
            }
            else
            {
                GlassButtonZamknij.Enabled = false;
                ribbonButtonSaveAs.Enabled = false;
            }
            // The update button follows the online setting each time the menu is activated.
            GlassButtonAktualizacja.Enabled = Program.defaultSetting.OnLineEnable;
        }

        private void GlassButtonRejestracja_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Registration.ShowRegistrationForm();
            Registration.CheckRegisterData(null);
            Cursor = Cursors.Default;
            // On true, the registered name is built from SERIAL and demo mode is set; otherwise
            // the details are copied from Registration and demo mode is cleared.
            if (Registration.CheckRegistration())
            {

                const string SERIAL = "EFNP";
                string regname = ""; ;
                Program.RegByName = "";
                for (int i = 0; i < SERIAL.Length; i++)
                {
                    // Each character of SERIAL is shifted down by one code point and appended to
                    // the name.
                    regname += Convert.ToChar((Convert.ToInt32(SERIAL[i]) - 1)).ToString();
                }
                Program.RegByName = regname;
                Program.demo = true;
            }
            else
            {

                Registration.GetFullInfo();
                Program.RegByName = Registration.UserName;
                Program.RegByAdr = Registration._adres;
                Program.RegKodPocztowy = Registration._zipCode;
                Program.RegMiasto = Registration._city;
                Program.RegTel = Registration.PhoneNumber;
                Program.RegFax = Registration.Fax;
                Program.RegMail = Registration.Mail;               
                Program.demo = false;
            }
            // The title reads program name, " v", version, a space, a localized label, then the
            // registered name.
            Program.MainForm.Text = Program.NazwaProgramu + " v" + Program.wersja + " " + Program.lang.ReadString("Other", "_Zarejestrowany", "") + Program.RegByName;
            Cursor = Cursors.Default;
        }

        private void GlassButtonAktualizacja_Click(object sender, EventArgs e)
        {
            Program.MainForm.UpdateRalneNex();
        }

        private void GlassButtonAbout_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Registration.CheckRegisterData(null);
            String komunikat = Registration.GetFullInfo();
            // The About dialog gets the language, the version and the registration text read just
            // above.
            About.About.RunFrmAbout(Program.jezyk, About.About.Programs.PE4, Program.wersja, komunikat);
            Cursor = Cursors.Default;
        }

        private void ribbonButtonSetup_Click(object sender, EventArgs e)
        {
            Okno_Glowne.frmSetup f = new Okno_Glowne.frmSetup();
            f.Owner = Program.MainForm;
            f.ShowDialog(Program.MainForm);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            f.Dispose();
        }

        private void ribbonButtonHelp_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            ProcessStartInfo proc = new ProcessStartInfo();
            proc.FileName = Program.KatalogRoboczy + @"\Data\pomoc.pdf";
            // Outside Windows the desktop's opener (xdg-open, from xdg-utils) shows the file: Mono's
            // own shell start does not hand a document to it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The path is quoted so spaces stay one argument, and backslashes become slashes,
                // e.g. "/opt/app\Data\pomoc.pdf" becomes "/opt/app/Data/pomoc.pdf".
                proc.Arguments = "\"" + proc.FileName.Replace('\\', '/') + "\"";
                proc.FileName = "xdg-open";
            }
            Process.Start(proc);
            // Blocks the UI thread for 3000 ms, keeping the wait cursor up while the viewer
            // starts.
            Thread.Sleep(3000);
            Cursor = Cursors.Default;
        }

        private void ribbonButtonZamknijProgram_Click(object sender, EventArgs e)
        {
            // Closes the main form, not just this popup.
            Program.MainForm.Close();
        }
    }
}
