using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Okno raportu z tabelą pomiarów: zna rodzaj raportu i protokół, do którego należy.
    /// </summary>
    internal class classFrmR3 : classFormRaport
    {
        /// <summary>
        /// Rodzaj raportu pokazanego w oknie; ustawiany razem z obiektem raportu.
        /// </summary>
        public EnumRaportow EnumRaportType;

        /// <summary>
        /// Protokół otwarty w oknie głównym, do którego należy raport.
        /// </summary>
        public Protokol protokol;

        public classFrmR3()
        {
            if (Program.MainForm != null)
                protokol = Program.MainForm.protokol;
        }
    }

    /// <summary>
    /// Opis protokołu potrzebny oknom raportów.
    /// </summary>
    internal static class ProtokolOkna
    {
        /// <summary>
        /// Pełny numer protokołu (z danych tytułowych), np. do opisu wpisu harmonogramu.
        /// </summary>
        public static string DajIdProtokoluPelne(this Protokol protokol)
        {
            return protokol.DajNumerProtokolu();
        }
    }
}
