namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Stałe teksty rodzajów obwodów (typ sieci w tytule grupy). Z nich składa się lista
    /// classFrmR3Czesciowy.TypyObwodow; tekst trafia do ustawień (TypSieci) i na wydruk.
    /// </summary>
    internal static class ZupelneStale
    {
        /// <summary>
        /// Sieci z punktem neutralnym uziemionym (SN): sposób ochrony i ułożenie uziemienia.
        /// </summary>
        internal static class KonstNeutralSN
        {
            internal static class Typ_Obwodu
            {
                public const string miniONormalna = "ochrona normalna";
                public const string miniOUkladR = "ochrona w układzie R";
                public const string podZiemia2 = "pod ziemią do 2 m";
                public const string wGruncie2 = "w gruncie do 2 m";
                public const string podZiemia5 = "pod ziemią do 5 m";
                public const string wGruncie5 = "w gruncie do 5 m";
                public const string przedmiotowy = "obiekt przedmiotowy";
            }
        }

        /// <summary>
        /// Sieci nn: rodzaj pomiaru wykonanego w obwodzie.
        /// </summary>
        internal static class KonstNeutralNN
        {
            internal static class Typ_Obwodu
            {
                public const string Pomiar_pomiedzy_wsporniki = "Pomiar pomiędzy wspornikami";
                public const string Pomiar_sumy_impedancji_petli_zwarcia = "Pomiar sumy impedancji pętli zwarcia";
                public const string Pomiar_sumy_impedancji_petli_zwarcia_bez_wylacznika = "Pomiar sumy impedancji pętli zwarcia bez wyłącznika";
                public const string Pomiar_sumy_impedancji_petli_zwarcia_przez_wylacznik_Iload = "Pomiar sumy impedancji pętli zwarcia przez wyłącznik (Iload)";
                public const string Pomiar_sumy_impedancji_petli_zwarcia_bezpośrednio_na_wylaczniku = "Pomiar sumy impedancji pętli zwarcia bezpośrednio na wyłączniku";
                public const string PomiaryRcd = "Pomiary RCD";
            }
        }
    }
}
