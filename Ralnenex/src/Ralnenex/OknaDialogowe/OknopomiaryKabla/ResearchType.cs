using System;

namespace RalneNex.OknaDialogowe.OknopomiaryKabla
{
    /// <summary>
    /// Rodzaj badania kabla. Flagi sumowane w MakeRodzajBadania i czytane przez &amp;, więc każda to
    /// osobny bit.
    /// </summary>
    [Flags]
    public enum ResearchType
    {
        /// <summary>Ciągłość przewodu N.</summary>
        Ciagla = 1,
        /// <summary>Ciągłość przewodu PE.</summary>
        PEciagla = 2,
        /// <summary>Ciągłość przewodu PEN.</summary>
        PENciagla = 4,
        /// <summary>Pomiar każdej żyły z każdą (radioBNn).</summary>
        NatozetomogtotrN = 8,
        /// <summary>Pomiar żył grupami (radioBNg).</summary>
        NatozetomogtotrG = 16
    }
}
