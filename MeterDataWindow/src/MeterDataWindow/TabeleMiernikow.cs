/*
 * Maps instrument names to string values held in static readonly fields, which, unlike the consts
 * in Funkcje, are read at run time rather than copied into callers and so cannot be used as switch
 * case labels.
 */
namespace MeterDataWindow
{
    class TabeleMiernikow
    {
        public static readonly string EMPTY = "";

        public static readonly string MPI510_MPI511 = "MPI51X";
        public static readonly string MZC310S = "MZC310S";
        public static readonly string MRP200 = "MRP200";
        public static readonly string MIC5000 = "MIC5000";
        /// <summary>
        /// MMR600_MMR610, MMR620 and MMR630 all hold MMR6X0, so a value read from them cannot tell
        /// the three apart.
        /// </summary>
        public static readonly string MMR600_MMR610 = "MMR6X0";
        public static readonly string MMR620 = "MMR6X0";
        public static readonly string MMR630 = "MMR6X0";
        public static readonly string MZC303E = "MZC303E";
        public static readonly string MIC1000 = "MIC1000";
        public static readonly string MIC2500 = "MIC2500";
        public static readonly string MIE500 = "MIE500";
        public static readonly string MRP120 = "MRP120";
        public static readonly string MRU101 = "MRU101";
        /// <summary>
        /// MRU105 holds the same text as MRU101.
        /// </summary>
        public static readonly string MRU105 = "MRU101";
        public static readonly string MPI505 = "MPI505";
        public static readonly string MPI502 = "MPI502";
        public static readonly string MRU103 = "MRU103";
        public static readonly string MRU200 = "MRU200";
        public static readonly string MRU21 = "MRU21";
        public static readonly string MPI520 = "MPI520";
        /// <summary>
        /// Unlike its neighbours, this value carries a suffix after the model name.
        /// </summary>
        public static readonly string MPI525 = "MPI525_level1";
        public static readonly string MZC304 = "MZC304";
        public static readonly string PAT80X = "Wyniki";
        public static readonly string MZC305_306 = "MZC305_306";
        public static readonly string MIC30 = "MIC30";
        public static readonly string MRP201 = "MRP201";
        public static readonly string MIC2510 = "MIC2510";
    }
}
