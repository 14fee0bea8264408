using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Podstawa okien raportów (okna potomne MDI okna głównego). Okno główne woła przez nią
    /// zapis, zamknięcie i ustawienia domyślne aktywnego okna, nie znając jego rodzaju.
    /// </summary>
    internal class classFormRaport : Form
    {
        /// <summary>
        /// Ustawiane przy każdej zmianie w oknie; Zapisz nic nie robi, gdy jest false.
        /// </summary>
        public bool modified;

        /// <summary>
        /// Zapisuje zmiany i zamyka okno.
        /// </summary>
        public virtual void Zamknij()
        {
            Zapisz();
            Close();
        }

        /// <summary>
        /// Zapisuje zmiany okna do pliku protokołu.
        /// </summary>
        public virtual void Zapisz()
        {
            modified = false;
        }

        /// <summary>
        /// Wczytuje do okna ustawienia domyślne (Data\Settings.mdb).
        /// </summary>
        public virtual void WczytajdomyslneUstawienia()
        {
        }

        /// <summary>
        /// Zapisuje stan okna jako ustawienia domyślne (Data\Settings.mdb).
        /// </summary>
        public virtual void ZapiszdomyslneUstawienia()
        {
        }

        /// <summary>
        /// Przywraca ustawienia fabryczne okna.
        /// </summary>
        public virtual void RestartujDomyslneUstawienia()
        {
        }

        /// <summary>
        /// Nazwa sekcji raportu w ustawieniach kolumn (nazwa z EnumRaportow, np. "R03"); pusta dla
        /// okien bez kolumn z ustawień.
        /// </summary>
        public virtual string TypRaportu()
        {
            return "";
        }

        /// <summary>
        /// Odświeża okno z danych raportu (po cofnięciu, zmianie opcji kolumn).
        /// </summary>
        public virtual void ReloadOkno()
        {
            Refresh();
        }
    }
}
