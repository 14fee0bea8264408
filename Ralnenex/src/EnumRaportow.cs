/// <summary>
/// Report kinds. The values are not in name order: R18 sits between R13 and R14. EMPTY is -1 and
/// SKROCONY is 100.
/// </summary>
public enum EnumRaportow
{
    EMPTY = -1,
    TITLE = 0,
    OGLEDZINY = 1,
    R01 = 2,
    R02 = 3,
    R03 = 4,
    R04 = 5,
    R05 = 6,
    R06 = 7,
    R07 = 8,
    R08 = 9,
    R09 = 10,
    R10 = 11,
    R11 = 12,
    R12 = 13,
    R13 = 14,
    R18 = 15,
    R14 = 16,
    R15 = 17,
    R16 = 18,
    PODSUMOWANIE = 19,
    UWAGI = 20,
    TEORIAPOMIAROW = 21,
    SPIS_TRESCI = 22,
    SKROCONY = 100,
    // Rodzaje formularzy opisywane w harmonogramie (GetRaportDescription); własne wartości,
    // żeby Enum.GetName dla raportów tego programu dawał zawsze ich nazwy tabel.
    Nieznany = 101,
    R1Normalny = 102,
    R1NNormalny = 103,
    R2 = 104,
    R3Normalny = 105,
    ProtokolBadanRcd = 106
}
