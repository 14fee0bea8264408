using System;

namespace SelroVo
{
    /// <summary>
    /// Rodzaje mierników obsługiwane przez odczyt. Flagi można łączyć: MeterTyp.PE | MeterTyp.PAT.
    /// PE - mierniki elektryczne, wyniki w pliku VAL4; PAT - testery urządzeń, wyniki w pliku DPE.
    /// </summary>
    [Flags]
    public enum MeterTyp
    {
        PE = 1,
        PQ = 2,
        PAT = 4,
        /// <summary>
        /// Plik wyników mierników elektrycznych (VAL4), ten sam rodzaj co PE.
        /// </summary>
        TelbetorMeter = PE,
        ALLOWED_M_ONLY = PE,
        ALLOWED_PAT_ONLY = PAT,
        ALLOWED_PAT_AND_M = PE | PAT
    }

    /// <summary>
    /// Grupy flag MeterTyp, którymi panel szukania filtruje listę modeli.
    /// </summary>
    static class FiltrMiernikow
    {
        public const MeterTyp Elektro = MeterTyp.PE | MeterTyp.PQ;
        public const MeterTyp PAT = MeterTyp.PAT;
    }
}
