/// <summary>
/// Holds fixed page geometry, margins, text-style values and section name strings for reports. Each
/// public method takes an EnumOrientacja and returns the portrait value when it equals
/// orientacja_pionowa, otherwise the landscape value. The usable element area is derived from page
/// size minus margins; in portrait the page header and footer heights are also subtracted. The
/// public fields are static and assignable, so a change to one affects every later read, including
/// the derived portrait height.
/// </summary>
internal static class StaleRaportu
{
    /// <summary>
    /// The two orientations swap width and height, so the landscape width equals the portrait
    /// height and vice versa.
    /// </summary>
    static int poziomo_szerokosc_strony = 297, poziomo_wysokosc_strony = 210,
                                                 pionowo_szerokosc_strony = 210, pionowo_wysokosc_strony = 297;

    static int poziomo_margines_top { get { return 15; } }
    static int poziomo_margines_left { get { return 15; } }
    static int poziomo_margines_right { get { return 15; } }
    static int poziomo_margines_bottom { get { return 15; } }
    /// <summary>
    /// Landscape usable width is 297 - 15 - 15 = 267.
    /// </summary>
    static int poziomo_szerokosc_max_elementu { get { return poziomo_szerokosc_strony - poziomo_margines_left - poziomo_margines_right; } }
    /// <summary>
    /// Landscape usable height is 210 - 15 - 15 = 180; unlike portrait, the header and footer
    /// heights are not subtracted here.
    /// </summary>
    static int poziomo_wysokosc_max_elementu { get { return poziomo_wysokosc_strony - poziomo_margines_top - poziomo_margines_bottom; } }


    static int pionowo_margines_top { get { return 15; } }
    static int pionowo_margines_left { get { return 15; } }
    static int pionowo_margines_right { get { return 15; } }
    static int pionowo_margines_bottom { get { return 15; } }
    /// <summary>
    /// Portrait usable width is 210 - 15 - 15 = 180.
    /// </summary>
    static int pionowo_szerokosc_max_elementu { get { return pionowo_szerokosc_strony - pionowo_margines_left - pionowo_margines_right; } }
    /// <summary>
    /// With the default header of 24 and footer of 5, this gives 297 - 15 - 15 - 24 - 5 = 238. The
    /// header and footer fields are read on each call, so assigning to them changes this result.
    /// </summary>
    static int pionowo_wysokosc_max_elementu { get { return pionowo_wysokosc_strony - pionowo_margines_top - pionowo_margines_bottom - wysokosc_naglowka_strony - wysokosc_stopki_strony; } }


    /// <summary>
    /// Any orientation value other than orientacja_pionowa falls to the landscape branch; the same
    /// holds for every selector method below.
    /// </summary>
    public static int szerokosc_strony(EnumOrientacja orientacja)
    {
        if (orientacja == EnumOrientacja.orientacja_pionowa)
            return pionowo_szerokosc_strony;
        else
            return poziomo_szerokosc_strony;
    }

    public static int wysokosc_strony(EnumOrientacja orientacja)
    {
        if (orientacja == EnumOrientacja.orientacja_pionowa)
            return pionowo_wysokosc_strony;
        else
            return poziomo_wysokosc_strony;
    }


    /// <summary>
    /// Public and assignable; of the shown getters, only the portrait usable height reads these two
    /// fields.
    /// </summary>
    public static int wysokosc_naglowka_strony = 24;
    public static int wysokosc_stopki_strony = 5;

    public static int margines_top(EnumOrientacja orientacja)
    {
        if (orientacja == EnumOrientacja.orientacja_pionowa)
            return pionowo_margines_top;
        else
            return poziomo_margines_top;
    }

    public static int margines_left(EnumOrientacja orientacja)
    {
        if (orientacja == EnumOrientacja.orientacja_pionowa)
            return pionowo_margines_left;
        else
            return poziomo_margines_left;
    }

    public static int margines_right(EnumOrientacja orientacja)
    {
        if (orientacja == EnumOrientacja.orientacja_pionowa)
            return pionowo_margines_right;
        else
            return poziomo_margines_right;
    }

    public static int margines_bottom(EnumOrientacja orientacja)
    {
        if (orientacja == EnumOrientacja.orientacja_pionowa)
            return pionowo_margines_bottom;
        else
            return poziomo_margines_bottom;
    }

    public static int szerokosc_max_elementu(EnumOrientacja orientacja)
    {
        if (orientacja == EnumOrientacja.orientacja_pionowa)
            return pionowo_szerokosc_max_elementu;
        else
            return poziomo_szerokosc_max_elementu;
    }

    /// <summary>
    /// For the default values this returns 238 in portrait and 180 in landscape, because only the
    /// portrait height accounts for the header and footer.
    /// </summary>
    public static int wysokosc_max_elementu(EnumOrientacja orientacja)
    {
        if (orientacja == EnumOrientacja.orientacja_pionowa)
            return pionowo_wysokosc_max_elementu;
        else
            return poziomo_wysokosc_max_elementu;
    }



    public static int wysokosc_wiersza = 1;
    public static int wysokosc_naglowka = 1;

    /// <summary>
    /// Style values are held as plain strings and ints, not typed colour or font objects, so any
    /// value can be assigned.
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

    /// <summary>
    /// Fixed string identifiers, public and assignable like the other fields.
    /// </summary>
    public static string SekcjaNazwyRaportow = "NazwyRaportow";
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
}
