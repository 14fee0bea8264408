using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;
using System.Threading;
using mRibbon;
using System.ComponentModel;
using RalneNex.Okno_Glowne;
using System.Diagnostics;


static class Program
{
    //wersja
    public static string wersja = Application.ProductVersion;
    public static BazaDataMDB BazaData = null;
    public static OknoZabezpieczenv2.BazaFusesMDBv2 BazaFuses2 = null;

    #region rejstracja programu
    public static bool demo = true;
    #endregion

    #region public static variable

    /// <summary>
    /// Do nadawania unikalnych nazw roboczych w trakcie działania programu
    /// </summary>
    public static int NumerWywolania = 1;
    public static string NazwaProgramu = "Ralnenex";
    public static int numerprogramu = 1;
    
    public static bool czyRozciagacTabeleNaSzerokoscStrony = true;

    public static string temp = "";

    #endregion

    #region "jezyk programu"
    /// <summary>
    /// odczytanie Data/lang.xml, zawiera najczesciej używane stringi
    /// </summary>
    public static Lang lang;
    /// <summary>
    /// w lang zawarte jest dostepne języki, dlatego przypisanie jest jedynie tutaj
    /// </summary>
    public static string jezyk;

    #endregion

    #region Katalog Roboczy
    public static string KatalogRoboczy;
    public static string KatalogRoboczyLocalData;
    #endregion

    #region informacje o osobie rejstrującej
    public static string RegByName = "";
    public static string RegByAdr = "";
    public static string RegKodPocztowy = "";
    public static string RegMiasto = "";
    public static string RegTel = "";
    public static string RegFax = "";
    public static string RegMail = "";
    #endregion

    public static RalneNex.FrmMain MainForm;
    public static RalneNex.FrmSplash splash = null;

    public static Napisy plikPowiazan;

    public static Napisy OpcjeKolumn = null;
    public static Napisy OpcjeKolumnGlobalne = null;


    public static ClassSlowniki slowniki;
    public static string haszWywolania = "";
    public static RalneNex.RalneNexdefaultSetting defaultSetting = null;
    public static BackgroundWorker WatekSplash;//watek splashScreen

    #region private methods

    /// <summary>
    /// Utworzenie lokalnej struktury dla programu (usera)
    /// </summary>
    /// <returns></returns>
    private static string CreateLocalWorkDirectory()
    {
        ApplicationDataAndAccesInSystem.CreatePublicDataFile(KatalogRoboczy + "\\" + global::defaultSetting.GenerateFilesettingName(), global::defaultSetting.GenerateFilesettingName());
        ApplicationDataAndAccesInSystem.CreatePublicDataFile(KatalogRoboczy + "\\Data\\slownik.xml", "slownik.xml");
        ApplicationDataAndAccesInSystem.CreatePublicDataFile(KatalogRoboczy + "\\Data\\data.mdb", "data.mdb");
        ApplicationDataAndAccesInSystem.CreatePublicDataFile(KatalogRoboczy + "\\Data\\logo.png", "logo.png");
        ApplicationDataAndAccesInSystem.CreatePublicDataFile(KatalogRoboczy + "\\Data\\ColumnsSetup_default.xml", "ColumnsSetup.xml");
        return ApplicationDataAndAccesInSystem.CreatePublicDataFile(KatalogRoboczy + "\\Data\\Fuses.mdb", "Fuses.mdb");
    }
    #endregion

    #region main class

    /// <summary>
    /// Windows Forms and its dialogs need a single-threaded apartment on the main thread.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        try
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono ends the program on an error in a window's event; .NET shows it and goes on.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            RibbonControl.ColorScheme = ColorScheme.Blue;
            KatalogRoboczy = Path.GetDirectoryName(Application.ExecutablePath);
            // The language file is loaded before the splash thread starts, because the splash
            // reads strings from it.
            lang = new Lang(KatalogRoboczy + "\\Data\\lang.xml");
            ColorComboBox.moreText = Program.lang.ReadString("Other", "more", "more!!!");
            // The main thread's context is made first: under Mono the first control (here the splash,
            // on its own thread) would otherwise own the context, and posts to it would never run.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            WatekSplash = new BackgroundWorker();
            WatekSplash.DoWork += new System.ComponentModel.DoWorkEventHandler(WatekSplash_DoWork);
            WatekSplash.WorkerSupportsCancellation = true;
            WatekSplash.RunWorkerAsync();
            // Clears the static reference once the worker is disposed, so the error path does not
            // cancel a disposed worker.
            WatekSplash.Disposed += new EventHandler(WatekSplash_Disposed);
            jezyk = lang.WczytajJezyk();
            if (string.IsNullOrEmpty(jezyk))
                throw new Exception("Lang file not found or is damage!");
            lang.LadujStringi();

            Registration.Initialise(512, false, lang.WczytajJezyk());
            Registration.CheckRegisterData(null);

            if (Registration.CheckRegistration())
            {
                // Builds RegByName from the fixed string by shifting each character down by one. A
                // non-empty RegByName releases the splash wait.
                string st = "EFNP";
                string _rus = "";
                RegByName = "";
                for (int i = 0; i < st.Length; i++)
                {
                    _rus += Convert.ToChar(Convert.ToInt32(st[i]) - 1);
                }
                RegByName = _rus;
                demo = true;
            }
            else
            {
                Registration.GetFullInfo();
                RegByName = Registration.UserName;
                RegByAdr = Registration._adres;
                RegKodPocztowy = Registration._zipCode;
                RegMiasto = Registration._city;
                RegTel = Registration.PhoneNumber;
                RegFax = Registration.Fax;
                RegMail = Registration.Mail;
                demo = false;
            }

            plikPowiazan = new Napisy(KatalogRoboczy + "\\Data\\linksTelbetor.xml", false);

            OpcjeKolumnGlobalne = new Napisy(KatalogRoboczy + "\\Data\\ColumnsSetupGlobal.xml", false);

            // The returned folder path is joined directly with file names below, so it must end
            // with a separator.
            KatalogRoboczyLocalData = Program.CreateLocalWorkDirectory();

            defaultSetting = new RalneNex.RalneNexdefaultSetting(global::defaultSetting.Directory.AllUser);

            slowniki = new ClassSlowniki(KatalogRoboczyLocalData + "slownik.xml");

            BazaData = new BazaDataMDB(KatalogRoboczyLocalData);

            // A missing Fuses database is only logged. BazaFuses2 then stays null.
            string plikBazyFuses = KatalogRoboczyLocalData + "Fuses.mdb";
            if (File.Exists(plikBazyFuses))
            {
                BazaFuses2 = new OknoZabezpieczenv2.BazaFusesMDBv2(plikBazyFuses, false);
            }
            else
                Logger.WriteError("Nie ma dostępu do bazy danych pliku " + plikBazyFuses + " z dostępem do bezpieczników\n");
            mergeUpdateClass.Merge();
            MainForm = new RalneNex.FrmMain();

            MainForm.komendyStartowe = args;

            Application.Run(MainForm);

            // These run only after the main form closes, and are skipped if an exception occurs.
            slowniki.Dispose();
            Program.defaultSetting.Save();
            Program.defaultSetting.Dispose();
        }
        catch (Exception ex)
        {
            if (Program.WatekSplash != null)
            {
                // Cancelling ends the splash loops, so the splash closes before the error box is
                // shown.
                Program.WatekSplash.CancelAsync();
                Program.WatekSplash.Dispose();
            }
            string _exms = "UNKNOWN ERROR:\n"
            + "Message: " + ex.Message + "\n"
            + "Source: " + ex.Source + "\n"
            + "Stack trace: " + ex.StackTrace;
            Logger.WriteError(_exms);
            MessageBox.Show(_exms);
        }
    }

    /// <summary>
    /// The error dialog .NET shows for an unhandled error in a window: Continue keeps the program,
    /// Quit ends it.
    /// </summary>
    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
        using (ThreadExceptionDialog okno = new ThreadExceptionDialog(e.Exception))
        {
            okno.FormClosing += new FormClosingEventHandler(OknoBledu_FormClosing);
            okno.ShowDialog();
        }
    }

    /// <summary>
    /// Quit ends the process at once, as .NET's own handler does: no window's FormClosing runs
    /// (closing the protocol under a modal window would never end), and the protocol's working copy
    /// stays to be offered at the next start. Mono's Abort (and Escape) calls Application.Exit
    /// itself after setting the result; the dialog's own FormClosing comes before that.
    /// </summary>
    private static void OknoBledu_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (((Form)sender).DialogResult == DialogResult.Abort)
            Environment.Exit(0);
    }

    private static void WatekSplash_Disposed(object sender, EventArgs e)
    {
        Program.WatekSplash = null;
    }

    static void WatekSplash_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        BackgroundWorker watek = (BackgroundWorker)sender;
        splash = new RalneNex.FrmSplash(wersja);
        splash.TopLevel = true;
        splash.Show();
        splash.TopLevel = true;
        splash.pokaz();
        splash.TopLevel = true;
        splash.UpdateText2("", false, false);
        splash.TopLevel = true;
        // Waits until registration has set RegByName, or until cancellation, before showing the
        // registered name.
        while (!watek.CancellationPending && RegByName.Length == 0) { System.Threading.Thread.Sleep(10); }
        splash.UpDateText(lang.ReadString("Other", "_Zarejestrowany", "") + RegByName);
        splash.TopLevel = true;
        // The splash stays up until Main or the main form calls CancelAsync.
        while (!watek.CancellationPending) { System.Threading.Thread.Sleep(10); }
        splash.TopLevel = true;
        splash.showaj();
        splash.Dispose();
        e.Cancel = true;
        watek.Dispose();
        // Mono's BackgroundWorker does not raise Disposed, so the handler is called here too.
        WatekSplash_Disposed(watek, EventArgs.Empty);
    }
    #endregion
}

public class EmptyClass
{
    private string nazwaprogramu = "aaa";
    public string Nazwaprogramu
    {
        get { return nazwaprogramu; }
        set { nazwaprogramu = value; }
    }
}
