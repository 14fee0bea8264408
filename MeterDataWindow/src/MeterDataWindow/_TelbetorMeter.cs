using System;

namespace MeterDataWindow
{
    /// <summary>
    /// Mapowanie nazw mierników zapisanych w pliku wyników (tabela _Tester, kolumna Tester) na
    /// TypyMiernikow, tabele wyników i zapytania funkcji pomiarowych.
    /// </summary>
    static class _TelbetorMeter
    {
        /// <summary>
        /// Nazwa miernika tak, jak jest zapisana w pliku wyników, np. TypyMiernikow.MPI525 daje
        /// "MPI525". EMPTY daje pusty napis.
        /// </summary>
        public static string DajStringNazwyMiernika(TypyMiernikow miernik)
        {
            if (miernik == TypyMiernikow.EMPTY) return "";
            return miernik.ToString();
        }

        /// <summary>
        /// Typ miernika z nazwy zapisanej w pliku; wielkość liter i myślniki nie mają znaczenia,
        /// np. "MPI-525" daje TypyMiernikow.MPI525. Nieznana nazwa daje EMPTY.
        /// </summary>
        public static TypyMiernikow DajTypMiernika(string nazwa)
        {
            if (string.IsNullOrEmpty(nazwa)) return TypyMiernikow.EMPTY;
            nazwa = nazwa.Replace("-", null).Trim();
            foreach (string n in Enum.GetNames(typeof(TypyMiernikow)))
            {
                if (string.Equals(n, nazwa, StringComparison.OrdinalIgnoreCase))
                    return (TypyMiernikow)Enum.Parse(typeof(TypyMiernikow), n);
            }
            return TypyMiernikow.EMPTY;
        }

        /// <summary>
        /// Tabela wyników miernika (TabeleMiernikow). Mierniki bez własnej tabeli czytają tabelę
        /// pokrewnego modelu, np. MPI508 tabelę MPI510/511, MRU120 tabelę MRU200.
        /// </summary>
        public static string DajTabeleDoMiernika(TypyMiernikow miernik)
        {
            switch (miernik)
            {
                case TypyMiernikow.MPI510_MPI511:
                case TypyMiernikow.MPI508: return TabeleMiernikow.MPI510_MPI511;
                case TypyMiernikow.MPI51X_Logger: return "LOGGERMPI51X";
                case TypyMiernikow.MRP200: return TabeleMiernikow.MRP200;
                case TypyMiernikow.MZC310S: return TabeleMiernikow.MZC310S;
                case TypyMiernikow.MIC5000: return TabeleMiernikow.MIC5000;
                case TypyMiernikow.MMR600_MMR610: return TabeleMiernikow.MMR600_MMR610;
                case TypyMiernikow.MMR620: return TabeleMiernikow.MMR620;
                case TypyMiernikow.MMR630: return TabeleMiernikow.MMR630;
                case TypyMiernikow.MZC303E: return TabeleMiernikow.MZC303E;
                case TypyMiernikow.MIC1000: return TabeleMiernikow.MIC1000;
                case TypyMiernikow.MIC2500: return TabeleMiernikow.MIC2500;
                case TypyMiernikow.MIE500: return TabeleMiernikow.MIE500;
                case TypyMiernikow.MRP120: return TabeleMiernikow.MRP120;
                case TypyMiernikow.MRU101: return TabeleMiernikow.MRU101;
                case TypyMiernikow.MRU105: return TabeleMiernikow.MRU105;
                case TypyMiernikow.MRU103:
                case TypyMiernikow.MRU106: return TabeleMiernikow.MRU103;
                case TypyMiernikow.MRU200:
                case TypyMiernikow.MRU120: return TabeleMiernikow.MRU200;
                case TypyMiernikow.MRU21: return TabeleMiernikow.MRU21;
                case TypyMiernikow.MPI505: return TabeleMiernikow.MPI505;
                case TypyMiernikow.MPI502: return TabeleMiernikow.MPI502;
                case TypyMiernikow.MPI520: return TabeleMiernikow.MPI520;
                case TypyMiernikow.MPI525: return TabeleMiernikow.MPI525;
                case TypyMiernikow.MZC304: return TabeleMiernikow.MZC304;
                case TypyMiernikow.MZC305:
                case TypyMiernikow.MZC306: return TabeleMiernikow.MZC305_306;
                case TypyMiernikow.PAT80X: return TabeleMiernikow.PAT80X;
                case TypyMiernikow.MIC30: return TabeleMiernikow.MIC30;
                case TypyMiernikow.MRP201: return TabeleMiernikow.MRP201;
                case TypyMiernikow.MIC2510: return TabeleMiernikow.MIC2510;
                default: return TabeleMiernikow.EMPTY;
            }
        }

        /// <summary>
        /// Zapytanie zwracające wiersze funkcji pomiarowej: Funkcje.ALL - cała tabela miernika,
        /// inna funkcja - zapytanie pliku wyników o nazwie funkcji (klucz węzła drzewa bez spacji).
        /// Pusty napis, gdy miernik nie ma tabeli.
        /// </summary>
        public static string DajKomendeDoFunkcjiMiernika(TypyMiernikow miernik, string funkcja)
        {
            string tabela = DajTabeleDoMiernika(miernik);
            if (string.IsNullOrEmpty(tabela) || string.IsNullOrEmpty(funkcja)) return "";
            if (funkcja == Funkcje.ALL || funkcja == Funkcje._new)
                return "SELECT * FROM `" + tabela + "`";
            return "SELECT * FROM `" + funkcja.Trim() + "`";
        }
    }
}
