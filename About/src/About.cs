namespace About
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Okno "O programie" i sprawdzanie nowej wersji programu na serwerze aktualizacji.
    /// </summary>
    public static class About
    {
        /// <summary>
        /// Programy obsługiwane przez bibliotekę (nazwa programu jest też nazwą pliku wersji na
        /// serwerze).
        /// </summary>
        public enum Programs
        {
            patManager,
            PATExpert,
            PATLite,
            GMST,
            GMSTServer,
            PE4,
            RalneNex
        }

        /// <summary>
        /// Wywoływany (w wątku okna, które zleciło sprawdzenie), gdy na serwerze jest nowsza wersja.
        /// </summary>
        public delegate void DelegateCallbackDetectNewVerision();

        /// <summary>
        /// Adres serwera aktualizacji: ustawienie "UpdateServer" w pliku .config programu.
        /// </summary>
        private static string AdresSerwera
        {
            get
            {
                string adres = ConfigurationManager.AppSettings["UpdateServer"];
                if (string.IsNullOrEmpty(adres)) return null;
                if (!adres.EndsWith("/")) adres += "/";
                return adres;
            }
        }

        /// <summary>
        /// Napisy biblioteki w danym języku (zasoby RibbonAbout.lang*.xml); gdy języka nie ma - EN.
        /// </summary>
        private static Lang WczytajNapisy(string language)
        {
            Assembly zasoby = Assembly.GetExecutingAssembly();
            Stream plik = zasoby.GetManifestResourceStream("RibbonAbout.lang" + language + ".xml");
            if (plik == null)
                plik = zasoby.GetManifestResourceStream("RibbonAbout.langEN.xml");
            return new Lang(plik);
        }

        /// <summary>
        /// Pokazuje okno "O programie".
        /// </summary>
        /// <param name="info">Dane zarejestrowanego użytkownika</param>
        public static void RunFrmAbout(string language, Programs program, string version, string info)
        {
            FrmAbout okno = new FrmAbout(WczytajNapisy(language), program, version, info);
            okno.ShowDialog();
            okno.Dispose();
        }

        /// <summary>
        /// Pyta serwer o wersję programu. Odpowiedź: w pierwszej linii numer wersji, w drugiej
        /// (nieobowiązkowej) adres pobrania. Null gdy nie ma połączenia albo odpowiedź jest zła.
        /// </summary>
        private static Version DajWersjeZSerwera(Programs program, out string adresPobrania)
        {
            adresPobrania = null;
            string adres = AdresSerwera;
            if (adres == null) return null;
            try
            {
                WebClient klient = new WebClient();
                string odpowiedz = klient.DownloadString(adres + program.ToString() + ".txt");
                klient.Dispose();
                string[] linie = odpowiedz.Replace("\r", "").Split('\n');
                if (linie.Length > 1 && linie[1].Trim().Length > 0)
                    adresPobrania = linie[1].Trim();
                return new Version(linie[0].Trim());
            }
            catch (Exception ex)
            {
                Logger.WriteError("Brak połączenia z serwerem aktualizacji " + adres + ":\n" + ex.Message);
                return null;
            }
        }

        private static bool CzyNowsza(Version naSerwerze, string version)
        {
            Version obecna;
            try
            {
                obecna = new Version(version);
            }
            catch (Exception)
            {
                return false;
            }
            return naSerwerze != null && naSerwerze > obecna;
        }

        /// <summary>
        /// Sprawdza wersję na serwerze i pyta o aktualizację.
        /// </summary>
        /// <returns>true gdy użytkownik wybrał aktualizację i program ma się zamknąć</returns>
        public static bool RunFrmUpdate(string language, Programs program, string version)
        {
            Lang napisy = WczytajNapisy(language);
            string tytul = napisy.ReadString("FrmUpdate", "FrmUpdate", "Update");
            string adresPobrania;
            Version naSerwerze = DajWersjeZSerwera(program, out adresPobrania);
            if (naSerwerze == null)
            {
                MessageBox.Show(napisy.ReadString("FrmUpdate", "BrakPolaczenia", "No connection with the update server."),
                    tytul, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!CzyNowsza(naSerwerze, version))
            {
                MessageBox.Show(napisy.ReadString("FrmUpdate", "BrakNowejWersji", "You have the latest version.") + " (v." + version + ")",
                    tytul, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (MessageBox.Show(napisy.ReadString("FrmUpdate", "NowaWersja", "A new version is available:") + " v." + naSerwerze + "\n" +
                napisy.ReadString("FrmUpdate", "CzyAktualizowac", "Close the program and update?"),
                tytul, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            if (adresPobrania != null)
            {
                try
                {
                    // Outside Windows the desktop's opener (xdg-open) takes the address.
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                        System.Diagnostics.Process.Start("xdg-open", "\"" + adresPobrania + "\"");
                    else
                        System.Diagnostics.Process.Start(adresPobrania);
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Nie można otworzyć adresu aktualizacji " + adresPobrania + ":\n" + ex.Message);
                }
            }
            return true;
        }

        /// <summary>
        /// Sprawdza w tle, czy na serwerze jest nowsza wersja; jeśli tak, wywołuje callback w
        /// wątku okna, do którego należy (albo pierwszego otwartego okna). Bez połączenia nic się
        /// nie dzieje.
        /// </summary>
        public static void CheckExistsNewWersion(Programs program, string version, string language, DelegateCallbackDetectNewVerision callback)
        {
            // The window is taken here, in the caller's thread. Under Mono the synchronization
            // context can belong to another thread (the splash), so the window marshals the call.
            Control okno = callback == null ? null : callback.Target as Control;
            if (okno == null && Application.OpenForms.Count > 0)
                okno = Application.OpenForms[0];
            Thread watek = new Thread(delegate()
            {
                string adresPobrania;
                if (CzyNowsza(DajWersjeZSerwera(program, out adresPobrania), version) && callback != null)
                {
                    if (okno != null && okno.IsHandleCreated)
                        okno.BeginInvoke(callback);
                    else
                        callback();
                }
            });
            watek.IsBackground = true;
            watek.Start();
        }
    }
}
