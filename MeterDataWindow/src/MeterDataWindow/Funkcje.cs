/*
 * Groups string constants into one class per instrument, each deriving from Funkcje so that the
 * shared ALL and _new values can be reached through any derived class as well as through the base.
 * Every member is a public const, so C# copies its value into each expression that uses it at
 * compile time, which also lets these values serve as switch case labels. A changed value
 * therefore takes effect only once the code that reads it is rebuilt. The classes hold no state
 * and no methods, and callers simply pick a class and read its constants by name.
 */
using System;

namespace MeterDataWindow
{
    /// <summary>
    /// Base of every Funkcja class below, whose two constants are inherited, so FunkcjaMIC30.ALL
    /// and Funkcje.ALL name the same value; it has no access modifier and is therefore internal to
    /// the assembly, like every class in this file.
    /// </summary>
    class Funkcje
    {
        public const String ALL = "ALL";
        public const String _new = "_new";
    }
    /// <summary>
    /// Each value here repeats its identifier exactly, leading underscore included.
    /// </summary>
    class FunkcjaMPI51X_Logger : Funkcje
    {
        public const string _MPI51X_Logger = "_MPI51X_Logger";
        public const string _MPI51X_Logger_U = "_MPI51X_Logger_U";
        public const string _MPI51X_Logger_I = "_MPI51X_Logger_I";
        public const string _MPI51X_Logger_P = "_MPI51X_Logger_P";
        public const string _MPI51X_Logger_Q = "_MPI51X_Logger_Q";
        public const string _MPI51X_Logger_S = "_MPI51X_Logger_S";
        public const string _MPI51X_Logger_cosFi = "_MPI51X_Logger_cosFi";
    }
    /// <summary>
    /// The four Z values keep the leading underscore of their identifiers, while the Re, RCD, Riso
    /// and R200 values drop it, so _MPI510_Re holds MPI510_Re and text built from the identifier
    /// would not match the value.
    /// </summary>
    class FunkcjaMPI510 : Funkcje
    {
        public const string _MPI510_Z_Z = "_MPI510_Z_Z";
        public const string _MPI510_Z_LNL = "_MPI510_Z_LNL";
        public const string _MPI510_Z_LPE = "_MPI510_Z_LPE";
        public const string _MPI510_ZLPERCD = "_MPI510_ZLPERCD";

        public const string _MPI510_Re = "MPI510_Re";
        public const string _MPI510_RCD = "MPI510_RCD";

        public const string _MPI510_Riso = "MPI510_Riso";
        public const string _MPI510_Riso1 = "MPI510_Riso1";
        public const string _MPI510_RisoNPE = "MPI510_RisoNPE";
        public const string _MPI510_RisoL1PE = "MPI510_RisoL1PE";
        public const string _MPI510_RisoL1N = "MPI510_RisoL1N";
        public const string _MPI510_RisoL2N = "MPI510_RisoL2N";
        public const string _MPI510_RisoL3N = "MPI510_RisoL3N";
        public const string _MPI510_RisoL1L2 = "MPI510_RisoL1L2";
        public const string _MPI510_RisoL3L1 = "MPI510_RisoL3L1";
        public const string _MPI510_RisoL2L3 = "MPI510_RisoL2L3";
        public const string _MPI510_RisoL2PE = "MPI510_RisoL2PE";
        public const string _MPI510_RisoL3PE = "MPI510_RisoL3PE";

        public const string _MPI510_R200 = "MPI510_R200";
    }
    /// <summary>
    /// Uses the same split as FunkcjaMPI510, with the underscore kept in the four Z values and
    /// dropped from the rest.
    /// </summary>
    class FunkcjaMPI520 : Funkcje
    {
        public const string _MPI520_Z_Z = "_MPI520_Z_Z";
        public const string _MPI520_Z_LNL = "_MPI520_Z_LNL";
        public const string _MPI520_Z_LPE = "_MPI520_Z_LPE";
        public const string _MPI520_ZLPERCD = "_MPI520_ZLPERCD";

        public const string _MPI520_Re = "MPI520_Re";
        public const string _MPI520_RCD = "MPI520_RCD";

        public const string _MPI520_Riso = "MPI520_Riso";
        public const string _MPI520_RisoLL = "MPI520_RisoLL";
        public const string _MPI520_RisoAutoISO = "MPI520_RisoAutoISO";

        public const string _MPI520_R200 = "MPI520_R200";
    }
    /// <summary>
    /// Same underscore split as FunkcjaMPI520: the Z values keep it, the Re, RCD, Riso and R200
    /// values drop it.
    /// </summary>
    class FunkcjaMPI525 : Funkcje
    {
        public const string _MPI525_Z_Z = "_MPI525_Z_Z";
        public const string _MPI525_Z_LNL = "_MPI525_Z_LNL";
        public const string _MPI525_Z_LPE = "_MPI525_Z_LPE";
        public const string _MPI525_ZLPERCD = "_MPI525_ZLPERCD";

        public const string _MPI525_Re = "MPI525_Re";
        public const string _MPI525_RCD = "MPI525_RCD";

        public const string _MPI525_Riso = "MPI525_Riso";
        public const string _MPI525_RisoLL = "MPI525_RisoLL";
       
        public const string _MPI525_RisoAutoISO = "MPI520_RisoAutoISO";

        public const string _MPI525_R200 = "MPI525_R200";
    }
    class FunkcjaMRP200 : Funkcje
    {
        public const string _MRP200_F_RsIk = "_MRP200_F_RsIk";
        public const string _MRP200_F_IaRe = "_MRP200_F_IaRe";
        public const string _MRP200_ta_Ub = "_MRP200_ta_Ub";

    }
    /// <summary>
    /// Both MRP classes have a ta_Ub entry and an IaRe entry, but the values differ in their model
    /// prefix (and MRP200's reads F_IaRe), so no MRP200 value equals an MRP201 value.
    /// </summary>
    class FunkcjaMRP201 : Funkcje
    {
        public const string _MRP201_ta_Ub = "_MRP201_ta_Ub";
        public const string _MRP201_Auto = "_MRP201_Auto";
        public const string _MRP201_IaRe = "_MRP201_IaRe";

    }
    class FunkcjaMZC310S : Funkcje
    {
        public const string _MZC310S_Z2P = "MZC310S_Z2P";
        public const string _MZC310S_Z4P = "MZC310S_Z4P";
    }
    class FunkcjaMIC5000 : Funkcje
    {
        public const string _MIC5000_250 = "MIC5000_250";
        public const string _MIC5000_500 = "MIC5000_500";
        public const string _MIC5000_1000 = "MIC5000_1000";
        public const string _MIC5000_2500 = "MIC5000_2500";
        public const string _MIC5000_5000 = "MIC5000_5000";
    }
    /// <summary>
    /// Each of the six values repeats its identifier without the leading underscore.
    /// </summary>
    class FunkcjaMMR600 : Funkcje
    {
        public const string _MMR600_01mA = "MMR600_01mA";
        public const string _MMR600_1mA = "MMR600_1mA";
        public const string _MMR600_10mA = "MMR600_10mA";
        public const string _MMR600_01A = "MMR600_01A";
        public const string _MMR600_1A = "MMR600_1A";
        public const string _MMR600_10A = "MMR600_10A";

    }
    class FunkcjaMZC303E : Funkcje
    {
        public const string _MZC303E_Z = "MZC303E_Z";
        public const string _MZC303E_ZRCD = "MZC303E_ZRCD";
    }
    class FunkcjaMIC1000 : Funkcje
    {
        public const string _MIC1000_R = " MIC1000_R";
        public const string _MIC1000_RisoIL = "MIC1000_RisoIL";
    }
    class FunkcjaMIC2500 : Funkcje
    {
        public const string _MIC2500_R = " MIC2500_R";
        public const string _MIC2500_RisoIL = "MIC2500_RisoIL";
    }
    class FunkcjaMIE500 : Funkcje
    {
        public const string _Mie_REtA = "Mie_REtA";
        public const string _Mie_REtA05 = "Mie_REtA05";
        public const string _Mie_REtA1 = "Mie_REtA1";
        public const string _Mie_REtA2 = "Mie_REtA2";
        public const string _Mie_REtA5 = "Mie_REtA5";
        public const string _Mie_UBIA = "Mie_UBIA";
        public const string _Mie_ZsIk = " Mie_ZsIk";
    }
    class FunkcjaMRP120 : Funkcje
    {
        public const string _MRP120_Reta = "MRP120_Reta";
        public const string _MRP120_UbIA = "MRP120_UbIA";
    }
    class FunkcjaMRU101 : Funkcje
    {
        public const string _MRU101_Re2 = "MRU101_Re2";
        public const string _MRU101_Re3_Re3C = "MRU101_Re3_Re3C";
        public const string _MRU101_Re4 = "MRU101_Re4";
        public const string _MRU101_Ro = "MRU101_Ro";
    }
    /// <summary>
    /// Unlike FunkcjaMPI510, every value in this class keeps the leading underscore of its
    /// identifier.
    /// </summary>
    class FunkcjaMPI505 : Funkcje
    {
        public const string _MPI505_Z_Z = "_MPI505_Z_Z";
        public const string _MPI505_Z_LNL = "_MPI505_Z_LNL";
        public const string _MPI505_Z_LPE = "_MPI505_Z_LPE";
        public const string _MPI505_ZLPERCD = "_MPI505_ZLPERCD";

        public const string _MPI505_Rcont = "_MPI505_Rcont";
        public const string _MPI505_RCD = "_MPI505_RCD";

        public const string _MPI505_Riso1 = "_MPI505_Riso1";
    }
    /// <summary>
    /// Every value keeps the leading underscore of its identifier.
    /// </summary>
    class FunkcjaMZC305_306 : Funkcje
    {
        public const string _MZC305_306_Z_LN = "_MZC305_306_Z_LN";
        public const string _MZC305_306_Z_LL = "_MZC305_306_Z_LL";
        public const string _MZC305_306_ZLPE = "_MZC305_306_ZLPE";
        public const string _MZC305_306_ZLPERCD = "_MZC305_306_ZLPERCD";
    }
    /// <summary>
    /// Declares the same four identifiers and values as FunkcjaMRU101, so FunkcjaMRU103._MRU101_Ro
    /// and FunkcjaMRU101._MRU101_Ro are equal strings, and a single switch using both as case
    /// labels is rejected by the compiler as a duplicate label.
    /// </summary>
    class FunkcjaMRU103 : Funkcje
    {
        public const string _MRU101_Re2 = "MRU101_Re2";
        public const string _MRU101_Re3_Re3C = "MRU101_Re3_Re3C";
        public const string _MRU101_Re4 = "MRU101_Re4";
        public const string _MRU101_Ro = "MRU101_Ro";
    }
    /// <summary>
    /// Each value is its identifier without the leading underscore.
    /// </summary>
    class FunkcjaMRU200 : Funkcje
    {
        public const string _MRU200_R2P = "MRU200_R2P";
        public const string _MRU200_R3P = "MRU200_R3P";
        public const string _MRU200_R4P = "MRU200_R4P";
        public const string _MRU200_R3PC = "MRU200_R3PC";
        public const string _MRU200_2C = "MRU200_2C";
        public const string _MRU200_4PU = "MRU200_4PU";
        public const string _MRU200_Ro = "MRU200_Ro";
    }
    class FunkcjaMRU21 : Funkcje
    {
        public const string _MRU21_Rcount = "MRU21_Rcount";
        public const string _MRU21_R2P = "MRU21_R2P";
        public const string _MRU21_R3P = "MRU21_R3P";
        
    }
    /// <summary>
    /// All six values keep the leading underscore, matching FunkcjaMPI505's Z, Rcont and RCD
    /// entries apart from the model prefix.
    /// </summary>
    class FunkcjaMPI502 : Funkcje
    {
        public const string _MPI502_Z_Z = "_MPI502_Z_Z";
        public const string _MPI502_Z_LNL = "_MPI502_Z_LNL";
        public const string _MPI502_Z_LPE = "_MPI502_Z_LPE";
        public const string _MPI502_ZLPERCD = "_MPI502_ZLPERCD";

        public const string _MPI502_Rcont = "_MPI502_Rcont";
        public const string _MPI502_RCD = "_MPI502_RCD";
    }
    /// <summary>
    /// Every value keeps the leading underscore, as in FunkcjaMPI502.
    /// </summary>
    class FunkcjaMZC304 : Funkcje
    {
        public const string _MZC304_Z_Z = "_MZC304_Z_Z";
        public const string _MZC304_Z_LNL = "_MZC304_Z_LNL";
        public const string _MZC304_Z_LPE = "_MZC304_Z_LPE";
        public const string _MZC304_ZLPERCD = "_MZC304_ZLPERCD";

        public const string _MZC304_Rcont = "_MZC304_Rcont";
    }
    /// <summary>
    /// Every value keeps the leading underscore, unlike FunkcjaMIC2510, which drops it.
    /// </summary>
    class FunkcjaMIC30 : Funkcje
    {
        public const string _MIC30_RISO = "_MIC30_RISO";
        public const string _MIC30_AutoISO = "_MIC30_AutoISO";
        public const string _MIC30_RCONT = "_MIC30_RCONT";
    }
    /// <summary>
    /// Values drop the leading underscore, and where an identifier says AutoISO its value reads
    /// AutoRISO, so _MIC2510_AutoISOL1L2 holds MIC2510_AutoRISO_L1L2.
    /// </summary>
    class FunkcjaMIC2510 : Funkcje
    {
        public const string _MIC2510_RISO = "MIC2510_RISO";
        public const string _MIC2510_RISO_Char = "MIC2510_RISO_Char";
        public const string _MIC2510_AutoISO_Wire = "MIC2510_AutoRISO_Wire";
        public const string _MIC2510_AutoISOL1L2 = "MIC2510_AutoRISO_L1L2";
        public const string _MIC2510_AutoISOL1L3 = "MIC2510_AutoRISO_L1L3";
        public const string _MIC2510_AutoISOL2L3 = "MIC2510_AutoRISO_L2L3";
        public const string _MIC2510_AutoISOL1LN = "MIC2510_AutoRISO_L1N";
        public const string _MIC2510_AutoISOL2LN = "MIC2510_AutoRISO_L2N";
        public const string _MIC2510_AutoISOL3LN = "MIC2510_AutoRISO_L3N";
        public const string _MIC2510_AutoISOL1PE = "MIC2510_AutoRISO_L1PE";
        public const string _MIC2510_AutoISOL2PE = "MIC2510_AutoRISO_L2PE";
        public const string _MIC2510_AutoISOL3PE = "MIC2510_AutoRISO_L3PE";
        public const string _MIC2510_AutoISONPE = "MIC2510_AutoRISO_NPE";
        public const string _MIC2510_AutoISO_Cable = "MIC2510_AutoRISO_Cable";
        public const string _MIC2510_RCONT = "MIC2510_RCONT";
        public const string _MIC2510_TEMP = "MIC2510_TEMP";
    }
    /// <summary>
    /// Declares nothing of its own, so only the inherited ALL and _new are reachable through it.
    /// </summary>
    class FunkcjaPAT80X : Funkcje
    {
    }
}
