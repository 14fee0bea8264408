/*
 * Groups the inputs for producing a printed report: data tables imported from the program,
 * appearance flags, and flags that switch individual report sections on or off. It holds only
 * fields and runs no logic, so whatever reads it decides how each setting is used.
 */
using System.Data;

namespace RalneNex.Wydruk
{
    /// <summary>
    /// With no access modifier the class is internal to its assembly; every field starts as null or
    /// false until assigned.
    /// </summary>
    class ReportPrintOptions
    {
        // Import z programu
        public DataTable TabelaMierniki;
        public DataTable TabelaDaneGlobalne;
        internal DataStorage Dane_Title;
        public DataTable TabelaListaBadan;
        public DataTable TabelaUwagi;
        public DataTable TabelaOsoby;
        public DataTable TabelaZalaczniki;
        public bool TabelaInnerNumerationPoint;

        // Opcje wygladu
        public bool PageNumerujStorny;
        public bool PageLegendaDoTabeli;
        public bool PageInformacjeDodatkowe;
        public bool PageWithHeader;
        public bool ReportShortened;
        public bool ReportBlackAndWhitePaper;

        // Skladowe
        public bool ReportUwagi;
        public bool ReportSchematy;
        public bool ReportTeoriaPomiarow;
        public bool ReportSpisTresci;
        public bool SummaryPodsumowanie;
        public bool SummaryStatistics;
        public bool SummaryAct;
        public bool SummaryOrzeczenie;
        public bool SummaryMierniki;
        public bool SummaryPerson;
        public bool TitleLogoOnRightSide;
        public bool TitleStronaTytulowa;
        public bool TitleLogo;
    }
}
