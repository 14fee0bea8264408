/*
 * Holds the TITLE report's header fields as named cells of Dane, with string properties that each
 * read and write one cell. It also keeps a report number made of three parts, plus the display
 * order of those parts. PrzydzielNumerAutomatycznie copies the parts from Program.defaultSetting,
 * increments the second part and saves the new counter back into the settings, so consecutive
 * calls hand out consecutive numbers.
 */
using System.Data.OleDb;

/// <summary>
/// Klasa przechowująca raport TITLE
/// </summary>
class RaportTITLE : Raport
{
    public RaportTITLE(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
        : base(ref connection, EnumRaportow.TITLE, ref obiektCofniec)
    {
        WczytajDane();
    }
    /// <summary>
    /// Przeładuj ponownie dane o raporcie
    /// Odczytuje dane w z bazy do cache
    /// </summary>
    public void Reload()
    {
        WczytajDane();
    }
    /// <summary>
    /// Przydziela automatycznie numer raportu wg zapisanego szablonu numeru,
    /// zwiększając drugą część numeru
    /// </summary>
    public void PrzydzielNumerAutomatycznie()
    {
        string t1 = Program.defaultSetting.TitleNumer1Value;
        string t3 = Program.defaultSetting.TitleNumer3Value;
        string t2 = Program.defaultSetting.TitleNumer2Value;
        int t1ind = Program.defaultSetting.TitleNumer1Index;
        int t2ind = Program.defaultSetting.TitleNumer2Index;
        int t3ind = Program.defaultSetting.TitleNumer3Index;

        int t2w;
        // A missing or non-numeric counter is treated as 1, so the first number handed out is 2; a
        // stored "7" becomes "8".
        if (!int.TryParse(t2, out t2w))
        {
            t2w = 1;
        }
        t2w++;
        Program.defaultSetting.TitleNumer2Value = t2w.ToString();
        // The counter is saved before the number is written to the report, so the settings already
        // hold the new value when Dane is updated.
        Program.defaultSetting.Save();
        t2 = t2w.ToString();
        ZapiszNumerRaportu(t1, t2, t3);
        ZapiszKolejnoscNumerRaportu(t1ind, t2ind, t3ind);
        Program.defaultSetting.TitleNumer2Value = t2;
        Program.defaultSetting.Save();

    }
    public void DajNumerRaportu(out string numer1, out string numer2, out string numer3)
    {
        // Parts missing from the report come back as null.
        numer1 = Dane.Cell("numer1", (string)null);
        numer2 = Dane.Cell("numer2", (string)null);
        numer3 = Dane.Cell("numer3", (string)null);
    }
    public void DajKolejnoscNumeruRaportu(out int numer1, out int numer2, out int numer3)
    {
        // The defaults 0, 1 and 2 keep the parts in their natural order; a stored non-numeric
        // index yields 0 because TryParse fails.
        int.TryParse(Dane.Cell("numer1Index", "0"), out numer1);
        int.TryParse(Dane.Cell("numer2Index", "1"), out numer2);
        int.TryParse(Dane.Cell("numer3Index", "2"), out numer3);
    }
    public void ZapiszNumerRaportu(string numer1, string numer2, string numer3)
    {
        Dane.AddOrEditCell("numer1", numer1);
        Dane.AddOrEditCell("numer2", numer2);
        Dane.AddOrEditCell("numer3", numer3);
    }
    public void ZapiszKolejnoscNumerRaportu(int numer1, int numer2, int numer3)
    {
        Dane.AddOrEditCell("numer1Index", numer1.ToString());
        Dane.AddOrEditCell("numer2Index", numer2.ToString());
        Dane.AddOrEditCell("numer3Index", numer3.ToString());
    }

    #region Właściwości

    public string DataWykonaniaPomiarow
    {
        get { return Dane.Cell("DataWykonaniaPomiarow"); }
        set { Dane.AddOrEditCell("DataWykonaniaPomiarow", value); }
    }
    public string DataWykonaniaProtokolu
    {
        get { return Dane.Cell("DataWykonaniaProtokolu"); }
        set { Dane.AddOrEditCell("DataWykonaniaProtokolu", value); }
    }
    public string WlascicielObiektu
    {
        // The cell key is spelled "Wlasiciel"; the getter and the setter must use the same key.
        get { return Dane.Cell("Wlasiciel"); }
        set { Dane.AddOrEditCell("Wlasiciel", value); }
    }
    public string NazwaObiektu
    {
        get { return Dane.Cell("NazwaObiektu"); }
        set { Dane.AddOrEditCell("NazwaObiektu", value); }
    }

    public string Orzeczenie
    {
        get { return Dane.Cell("Orzeczenie"); }
        // Unlike the other setters, Orzeczenie and UwagiGlobalne pass 10000 as an extra argument
        // to AddOrEditCell.
        set { Dane.AddOrEditCell("Orzeczenie", value, 10000); }
    }
    public string UwagiGlobalne
    {
        get { return Dane.Cell("UwagiGlobalne"); }
        set { Dane.AddOrEditCell("UwagiGlobalne", value, 10000); }
    }
    public string Pogoda
    {
        get { return Dane.Cell("Pogoda"); }
        set { Dane.AddOrEditCell("Pogoda", value); }
    }
    public string PrzyczynaPomiarow
    {
        get { return Dane.Cell("PrzyczynaPomiarow"); }
        set { Dane.AddOrEditCell("PrzyczynaPomiarow", value); }
    }
    public string TytulProtokolu
    {
        get { return Dane.Cell("TytulProtokolu"); }
        set { Dane.AddOrEditCell("TytulProtokolu", value); }
    }
    #endregion
}
