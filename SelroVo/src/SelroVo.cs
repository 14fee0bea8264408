/*
 * Exposes static entry points that open the reading and PAT-800/805 settings dialogs and copies
 * embedded database templates to disk. Each entry point fills the shared static fields (file path,
 * language, PIN callback, a new Fetcher), loads the language strings, shows a modal MainForm owned
 * by the first open form, then reads the result from the form or from zakonczonoPowodzeniem and
 * clears the Fetcher. Because this state is static, only one dialog can run at a time. Strings
 * come from embedded XML resources and are loaded at most once per process unless a reload is
 * requested.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
using System.Runtime.InteropServices;
using Telbetor;
using System.Reflection;

namespace SelroVo
{
    /// <summary>
    /// AutoDual exposes the public members to COM clients through a dual class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SelroVo : IDisposable
    {
        public static string ProductName = "SelroVo";

        /// <summary>
        /// Each entry point sets this before WczytajJezyk, but since napisy is cached, a later call
        /// with another code keeps the strings loaded first unless WczytajJezyk(true) runs.
        /// </summary>
        static string _activeLang = null;

        internal static string _mdbFile = null;
        internal static bool _createNewFileIfExists = true;
        internal static Lang napisy = null;
        internal static Assembly zasoby = null;
        internal static Telbetor.Fetcher fietcher = null;
        internal static MeterModel SelectedMeterID = MeterModel.No;
        internal static string SelectedCOM = "";
        internal static string SelectedSN = "";
        internal static string SelectedPIN = "";
        /// <summary>
        /// MainForm.EtapKonfigoracjiOdczytu passes these two values to FrmConfigReadMeter; -1 is
        /// the starting value for the logger cell.
        /// </summary>
        internal static int[] SelectedMeterLastWrittenCells = null;
        internal static int LastWrittenLoggerCell = -1;
        /// <summary>
        /// Overwritten by every entry point, so it is null whenever the caller passes no callback.
        /// </summary>
        internal static CallbackDelegate GetPIN = null;
        /// <summary>
        /// Reset to false at the start of ShowDialog and ParseXML and returned by ShowDialog, so it
        /// is true only if something sets it while the dialog is open.
        /// </summary>
        internal static bool zakonczonoPowodzeniem = false;

        #region klasy uzywane do ustawien parametrow miernika

        /// <summary>
        /// WriteSettingPAT80X stores this on the form, and ReadSettingPAT80X returns
        /// ManualDateAndTime from the form's instance.
        /// </summary>
        public class TimeSetClass
        {
            public bool useManualSetting;
            public DateTime ManualDateAndTime;
        }

        /// <summary>
        /// Values are fixed in the constructor and exposed read-only; ReadSettingPAT80X returns the
        /// form's copy so it can be handed back to WriteSettingPAT80X.
        /// </summary>
        public class MeterConnectionAdres
        {
            private int _meterID;
            private String _port;
            private String _pin;
            private String _sn;

            public MeterConnectionAdres(int meterID, String port, String pin, String sn)
            {
                _meterID = meterID;
                _port = port;
                _pin = pin;
                _sn = sn;
            }

            public int MeterID { get { return _meterID; } }
            public String Port { get { return _port; } }
            public String Pin { get { return _pin; } }
            public String SN { get { return _sn; } }
        }
        #endregion

        /// <summary>
        /// Typy pamieci odczytu.
        /// </summary>
        public static class StorageType
        {
            public static String Memory { get { return "Memory"; } }
            public static String Logger { get { return "Logger"; } }
        }

        #region rejestracja funkcji callback do podania hasla
        /// <summary>
        /// Callback delegate.
        /// </summary>
        public delegate string CallbackDelegate(string serial);
        #endregion

        public SelroVo() { }

        /// <summary>
        /// Passing true drops the cached strings so the next load uses the current _activeLang.
        /// </summary>
        static void WczytajJezyk(bool reLoad)
        {
            if (reLoad) napisy = null;
            WczytajJezyk();
        }

        /// <summary>
        /// Strings are loaded once and reused until WczytajJezyk(true) clears them. For lang "PL"
        /// the resource "SelroVo.LangXML.PL.xml" is tried. If it is missing or the lookup throws,
        /// the EN file is used instead.
        /// </summary>
        static void WczytajJezyk()
        {
            if (napisy != null) return;
            Stream zasob = null;
            try
            {
                zasob = zasoby.GetManifestResourceStream(ProductName + ".LangXML." + _activeLang + ".xml");
                if (zasob == null) zasob = zasoby.GetManifestResourceStream(ProductName + ".LangXML." + "EN" + ".xml");               
            }
            catch 
            {
                zasob = zasoby.GetManifestResourceStream(ProductName + ".LangXML." + "EN" + ".xml");
            }
            napisy = new Lang(zasob);
        }

        /// <summary>
        /// FileMode.CreateNew fails on an existing file, so an existing file is deleted first,
        /// followed by a 500 ms wait and a message pump. The embedded val4.mdb template is then
        /// copied in 1024-byte chunks. The result is false when the resource is absent or when any
        /// step throws, and a message box is shown in the throwing case.
        /// </summary>
        public static bool GenerateVAL4File(string plik)
        {
            try
            {
                if (File.Exists(plik))
                {
                    File.Delete(plik);
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();
                }
                if (zasoby == null)
                {
                    zasoby = System.Reflection.Assembly.GetExecutingAssembly();
                }
                Stream zasob = zasoby.GetManifestResourceStream(ProductName + ".LangXML.val4.mdb");
                if (zasob != null)
                {
                    FileStream fs = new FileStream(plik, FileMode.CreateNew, FileAccess.Write);
                    int Length;
                    Byte[] buffer = new Byte[1024];
                    while ((Length = zasob.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        fs.Write(buffer, 0, Length);
                    }
                    fs.Close();
                    fs.Dispose();
                    zasob.Close();
                    zasob.Dispose();
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Create VAL4 file error:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Same flow as GenerateVAL4File, copying the embedded dpe.mdb template and reporting
        /// errors with a DPE prefix.
        /// </summary>
        public static bool GenerateDPEFile(string plik)
        {
            try
            {
                if (File.Exists(plik))
                {
                    File.Delete(plik);
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();
                }
                if (zasoby == null)
                {
                    zasoby = System.Reflection.Assembly.GetExecutingAssembly();
                }
                Stream zasob = zasoby.GetManifestResourceStream(ProductName + ".LangXML.dpe.mdb");
                if (zasob != null)
                {
                    FileStream fs = new FileStream(plik, FileMode.CreateNew, FileAccess.Write);
                    int Length;
                    Byte[] buffer = new Byte[1024];
                    while ((Length = zasob.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        fs.Write(buffer, 0, Length);
                    }
                    fs.Close();
                    fs.Dispose();
                    zasob.Close();
                    zasob.Dispose();
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Create DPE file error:" + ex.Message);
            }
            return false;
        }

        #region Funkcje odczytu i zapisu miernikow

        /// <summary>
        /// Odczytanie pomiarow.
        /// </summary>
        /// <param name="plikMDB">
        /// Sciezka do zapisu wynikoe odczytu.
        /// </param>
        /// <param name="lang">
        /// Przykład: "PL","EN" itd.
        /// </param>
        /// <param name="typMiernika">
        /// Jaki typ miernika ma zostać odczytany/sparametryzowany. Użyj |(LUB) w celu ustawienia kilku (wszystkich)typów: MeterTyp.PE | MeterTyp.PQ itp.
        /// </param>
        public bool ShowDialog(string plikMDB, string lang,
            ref MeterTyp typMiernika)
        {
            // The instance overload always asks for a new file and registers no PIN callback.
            return ShowDialog(plikMDB, true, lang, null, ref typMiernika);
        }

        /// <summary>
        /// Odczytanie pomiarow.
        /// </summary>
        public static bool ShowDialog(string plikMDB, bool createNewFileIfExists, string lang,
            CallbackDelegate funkcjaGetPIN, ref MeterTyp typMiernika)
        {
            zakonczonoPowodzeniem = false;
            if (zasoby == null)
            {
                zasoby = System.Reflection.Assembly.GetExecutingAssembly();
            }
            _mdbFile = plikMDB;
            _createNewFileIfExists = createNewFileIfExists;
            GetPIN = funkcjaGetPIN;
            _activeLang = lang;
            WczytajJezyk();
            fietcher = new Telbetor.Fetcher();
            MainForm f = new MainForm(typMiernika);
            f.StartPosition = FormStartPosition.CenterParent;
            // Making the first open form the owner centres the dialog over the host application;
            // with no open forms it is shown without an owner.
            if (Application.OpenForms.Count > 0)
                f.ShowDialog(Application.OpenForms[0]);
            else
                f.ShowDialog();
            f.Dispose();
            fietcher = null;
            // Reading the field after Dispose still works because it is a plain field of the form
            // object.
            typMiernika = f.typMiernika;
            GC.Collect();
            return zakonczonoPowodzeniem;
        }
        #endregion

        #region funkcje testowe

        /// <summary>
        /// For any model other than PAT800 or PAT805, the result is null without loading strings or
        /// calling the generator.
        /// </summary>
        public static string ReadDefaultXMLConfigForPAT80X(frmSettingPAT80XProcess.meterModel model, string lang, Form owner, bool silentMode, string customPath)
        {
            if (model == frmSettingPAT80XProcess.meterModel.PAT800 || model == frmSettingPAT80XProcess.meterModel.PAT805)
            {
                if (zasoby == null)
                {
                    zasoby = System.Reflection.Assembly.GetExecutingAssembly();
                }

                _activeLang = lang;
                WczytajJezyk();

                return (frmSettingPAT80XProcess.GenerateDefaultSetting(model, owner, silentMode, customPath));
            }
            return (null);
        }

        //Zapisywana jest w pliku godzina w której pracowały obydwa mierniki.
        public static string ReadSettingPAT80X(string lang, out DateTime dateTime)
        {
            MeterConnectionAdres miernik = null;
            return ReadSettingPAT80X(lang, out dateTime, out miernik, null);
        }

        //Zapisywana jest w pliku godzina w której pracowały obydwa mierniki.
        public static string ReadSettingPAT80X(string lang, out DateTime dateTime, out MeterConnectionAdres miernik, CallbackDelegate funkcjaGetPIN)
        {
            string path = null;
            // These defaults are what the caller gets when the dialog closes without a path: null
            // path, the current time, no connection.
            dateTime = DateTime.Now;
            miernik = null;

            if (zasoby == null)
            {
                zasoby = System.Reflection.Assembly.GetExecutingAssembly();
            }
            GetPIN = funkcjaGetPIN;
            _activeLang = lang;
            WczytajJezyk();
            fietcher = new Telbetor.Fetcher();

            // Mode 1 is stored on the form as settingPAT80X_Mode.
            MainForm f = new MainForm(MeterTyp.PAT, 1);
            f.StartPosition = FormStartPosition.CenterParent;
            if (Application.OpenForms.Count > 0)
                f.ShowDialog(Application.OpenForms[0]);
            else
                f.ShowDialog();

            // dateTimePAT80X is dereferenced here, so it must be non-null whenever the path is
            // set.
            if (String.IsNullOrEmpty(f.xmlSettingPAT80XPath) == false)
            {
                path = f.xmlSettingPAT80XPath;
                dateTime = f.dateTimePAT80X.ManualDateAndTime;
                miernik = f.metrerConnectionAdres;
            }

            f.Dispose();
            fietcher = null;
            GC.Collect();
            return path;
        }

        //Zapisywana jest w pliku godzina w której pracowały obydwa mierniki. Jeżeli dateTime.useManualSetting==false to w pliku zapisywana jest godzina którą pobierze biblioteka z komputera.
        public static bool WriteSettingPAT80X(string lang, TimeSetClass dateTime, string pathToXML)
        {
            return WriteSettingPAT80X(lang, dateTime, pathToXML, null, null);
        }

        //Zapisywana jest w pliku godzina w której pracowały obydwa mierniki. Jeżeli dateTime.useManualSetting==false to w pliku zapisywana jest godzina którą pobierze biblioteka z komputera.
        public static bool WriteSettingPAT80X(string lang, TimeSetClass dateTime, string pathToXML, MeterConnectionAdres miernikAdres, CallbackDelegate funkcjaGetPIN)
        {
            bool zakonczonoEtapZapisu = false;

            if (zasoby == null)
            {
                zasoby = System.Reflection.Assembly.GetExecutingAssembly();
            }
            GetPIN = funkcjaGetPIN;
            _activeLang = lang;
            WczytajJezyk();
            fietcher = new Telbetor.Fetcher();

            // Mode 2 is stored on the form, and the caller's path, clock setting and connection
            // are placed on it before it is shown.
            MainForm f = new MainForm(MeterTyp.PAT, 2);
            f.StartPosition = FormStartPosition.CenterParent;
            f.xmlSettingPAT80XPath = pathToXML;
            f.dateTimePAT80X = dateTime;
            f.metrerConnectionAdres = miernikAdres;
            if (Application.OpenForms.Count > 0)
                f.ShowDialog(Application.OpenForms[0]);
            else
                f.ShowDialog();

            // String equality compares values, so success means the form's path is still the one
            // passed in; if the form clears or replaces it, the result is false.
            if(f.xmlSettingPAT80XPath==pathToXML)
            {
                zakonczonoEtapZapisu = true;
            }

            f.Dispose();
            fietcher = null;
            GC.Collect();
            return zakonczonoEtapZapisu;
        }

        /// <summary>
        /// plikMDB only goes into _mdbFile; the conversion itself receives the two literal paths
        /// below.
        /// </summary>
        public static void ParseXML(string plikMDB, string lang, CallbackDelegate funkcjaGetPIN)
            {
            zakonczonoPowodzeniem = false;
            if (zasoby == null)
            {
                zasoby = System.Reflection.Assembly.GetExecutingAssembly();
            }
            _mdbFile = plikMDB;
            GetPIN = funkcjaGetPIN;
            _activeLang = lang;
            WczytajJezyk();
            xmlParse.ParseToVAL4(@"D:\tmp\MPI-525.xml", @"D:\tmp\MPI-525.mdb");
        }
        #endregion

        /// <summary>
        /// Nothing is released here; the static state remains after disposal.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
