/// <summary>
/// Supplies report page geometry, default style strings and section names as static members.
/// Margins are read from Program.defaultSetting on every access, so changed settings show on the
/// next read. Page sizes are fixed sums, and the largest element size is the page size minus
/// margins. The public methods take an EnumOrientacja and return the pionowo_ value for
/// EnumOrientacja.Pionowa and the poziomo_ value otherwise. The style, height and section fields
/// are public and writable, so a change made by any caller is seen by every later reader.
/// </summary>
public static class StaleRaportu {
    #region pola
    private static int poziomo_margines_top { get { return Program.defaultSetting.Report_Margin_Top; } }
    /// <summary>
    /// The left margin adds Report_Margin_Oprawa to Report_Margin_Left, in both orientations.
    /// </summary>
    private static int poziomo_margines_left { get { return Program.defaultSetting.Report_Margin_Left + Program.defaultSetting.Report_Margin_Oprawa; } }
    private static int poziomo_margines_right { get { return Program.defaultSetting.Report_Margin_Right; } }
    private static int poziomo_margines_bottom { get { return Program.defaultSetting.Report_Margin_Bottom; } }
    /// <summary>
    /// 210 + 48 + 39 = 297, so poziomo is 297 wide by 210 high, and pionowo below is the same pair
    /// swapped.
    /// </summary>
    private static int poziomo_szerokosc_strony = 210 + 48 + 39;
    private static int poziomo_wysokosc_strony = 210;
    /// <summary>
    /// With a left margin of 10, Report_Margin_Oprawa 5 and a right margin of 10, this gives 297 -
    /// 15 - 10 = 272.
    /// </summary>
    private static int poziomo_szerokosc_max_elementu { get { return poziomo_szerokosc_strony - poziomo_margines_left - poziomo_margines_right; } }
    private static int poziomo_wysokosc_max_elementu { get { return poziomo_wysokosc_strony - poziomo_margines_top - poziomo_margines_bottom; } }


    private static int pionowo_margines_top { get { return Program.defaultSetting.Report_Margin_Top; } }
    private static int pionowo_margines_left { get { return Program.defaultSetting.Report_Margin_Left + Program.defaultSetting.Report_Margin_Oprawa; } }
    private static int pionowo_margines_right { get { return Program.defaultSetting.Report_Margin_Right; } }
    private static int pionowo_margines_bottom { get { return Program.defaultSetting.Report_Margin_Bottom; } }
    private static int pionowo_szerokosc_strony = 210;
    private static int pionowo_wysokosc_strony = 210 + 48 + 39;
    private static int pionowo_szerokosc_max_elementu { get { return pionowo_szerokosc_strony - pionowo_margines_left - pionowo_margines_right; } }
    /// <summary>
    /// Unlike the poziomo height, this also subtracts the page header and footer heights; with top
    /// and bottom margins of 10 it is 297 - 10 - 10 - 24 - 5 = 248.
    /// </summary>
    private static int pionowo_wysokosc_max_elementu { get { return pionowo_wysokosc_strony - pionowo_margines_top - pionowo_margines_bottom - wysokosc_naglowka_strony - wysokosc_stopki_strony; } }

    /// <summary>
    /// wysokosc_naglowka_strony is public and writable and feeds pionowo_wysokosc_max_elementu on
    /// every read; wysokosc_naglowka_strony_default holds the starting value 24 separately.
    /// </summary>
    public static int wysokosc_naglowka_strony_default = 24;
    public static int wysokosc_naglowka_strony = 24;
    public static int wysokosc_stopki_strony = 5;
    public static int wysokosc_wiersza = 1;
    public static int wysokosc_naglowka = 1;

    /// <summary>
    /// Style values are kept as plain strings and numbers rather than Color, Font or enum types, so
    /// nothing here checks that a name is valid.
    /// </summary>
    public static string FontFamily = "Arial";
    public static string BackgroundColor = "White";
    public static string TextAlign = "Left";
    public static string FontWeight = "Normal";
    public static string FontStyle = "Normal";
    public static string TextColor = "Black";
    public static string SilverColor = "Silver";
    public static string VerticalAlign = "Middle";
    public static string TextDecoration = "None";
    public static string VritingMode = "lr-tb";
    public static int FontSize = 8;
    public static int padding = 2;

    public static string KolorJasnyNiebieski = "LightSteelBlue";

    public static string KolorWarning = "Red";
    public static string FontWeightWarning = "Normal";
    public static string FontStyleWarning = "Normal";
    #endregion

    #region metody zwracające wartości pól
    /// <summary>
    /// Like every accessor below, this returns the pionowo_ value only for EnumOrientacja.Pionowa;
    /// any other value, including one not named in the enum, gets the poziomo_ value.
    /// </summary>
    public static int szerokosc_strony(EnumOrientacja orientacja) {
        //czy orientacja pionowa
        if(orientacja == EnumOrientacja.Pionowa) {
            return pionowo_szerokosc_strony;
        } else {
            return poziomo_szerokosc_strony;
        }
    }

    public static int wysokosc_strony(EnumOrientacja orientacja) {
        //czy orientacja pionowa
        if(orientacja == EnumOrientacja.Pionowa) {
            return pionowo_wysokosc_strony;
        } else {
            return poziomo_wysokosc_strony;
        }
    }

    public static int margines_top(EnumOrientacja orientacja) {
        //czy orientacja pionowa
        if(orientacja == EnumOrientacja.Pionowa) {
            return pionowo_margines_top;
        } else {
            return poziomo_margines_top;
        }
    }

    public static int margines_left(EnumOrientacja orientacja) {
        //czy orientacja pionowa
        if(orientacja == EnumOrientacja.Pionowa) {
            return pionowo_margines_left;
        } else {
            return poziomo_margines_left;
        }
    }

    public static int margines_right(EnumOrientacja orientacja) {
        //czy orientacja pionowa
        if(orientacja == EnumOrientacja.Pionowa) {
            return pionowo_margines_right;
        } else {
            return poziomo_margines_right;
        }
    }

    public static int margines_bottom(EnumOrientacja orientacja) {
        //czy orientacja pionowa
        if(orientacja == EnumOrientacja.Pionowa) {
            return pionowo_margines_bottom;
        } else {
            return poziomo_margines_bottom;
        }
    }

    public static int szerokosc_max_elementu(EnumOrientacja orientacja) {
        //czy orientacja pionowa
        if(orientacja == EnumOrientacja.Pionowa) {
            return pionowo_szerokosc_max_elementu;
        } else {
            return poziomo_szerokosc_max_elementu;
        }
    }

    /// <summary>
    /// For Pionowa the result already excludes the header and footer heights; for other
    /// orientations it does not.
    /// </summary>
    public static int wysokosc_max_elementu(EnumOrientacja orientacja) {
        //czy orientacja pionowa
        if(orientacja == EnumOrientacja.Pionowa) {
            return pionowo_wysokosc_max_elementu;
        } else {
            return poziomo_wysokosc_max_elementu;
        }
    }
    #endregion

    #region nazwy sekcji raportu
    /// <summary>
    /// Section names are static fields and can be reassigned at run time; Ω alone is const, so its
    /// value is compiled into every place that uses it.
    /// </summary>
    public static string SekcjaNazwyRaportow = "NazwyRaportow";
    public const string Ω = "Ω";
    public static string SekcjaSpisTresci = "Rap_StrSpisTresci";
    public static string SekcjaStronaTytulowa = "Rap_StrTitle";
    public static string SekcjaLegenda = "Legenda";
    public static string SekcjaTeoriaPomiarow = "TeoriaPomiarow";
    public static string SekcjaPodsumowanie = "Podsumowanie";
    public static string SekcjaInfromacjeDodatkowe = "InformacjeDodatkowe";
    public static string SekcjaStatystyka = "frmStatystyki";
    public static string SekcjaUwagi = "Uwagi";
    public static string SekcjaNaglowek = "Naglowek";
    public static string SekcjaMierniki = "MIERNIKI";
    public static string SekcjaOsoby = "OSOBY";
    public static string SekcjaOgledziny = "Rap_StrOGLEDZINY";
    #endregion
}
