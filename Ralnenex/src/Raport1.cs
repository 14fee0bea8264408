/*
 * Computes two derived values of the R01 report for one protective device. The first is R01_Za: Ul
 * when bit 0 of R01_FuseSetup is set, otherwise Uo, divided by R01_FuseIa and multiplied by
 * R01_Ko. The second is R01_Ik = Uo / Zs. WyliczPola works on an in-memory DataStorage row.
 * WyliczWynik reads the stored row for an ID through ValueNeed, can refresh FuseIa from the fuse
 * database, rates the row into R00_Evaluate and writes the results in one UPDATE. Numbers are
 * converted from their column units (JednostkiKolumn) to base units before arithmetic, then
 * formatted back with the column unit and rounding (ZaokragleniaKolumn).
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;

/// <summary>
/// Klasa przechowująca raport R01
/// </summary>
class Raport1 : Raport
{
    /// <summary>
    /// Calls WczytajDane as soon as the base constructor has received the connection,
    /// EnumRaportow.R01 and the SavePointObjeckt, so a new instance can be read from immediately.
    /// </summary>
    public Raport1(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
        : base(ref connection, EnumRaportow.R01, ref obiektCofniec)
    {
        WczytajDane();
    }
    /// <summary>
    /// Wylicza pola Uu, Ik
    /// </summary>
    public override void WyliczPola(ref DataStorage dane)
    {
        // bo stays true only if all four values and the setup number parse; any failure sends step
        // 2 to the empty-result branch.
        bool bo = true;
        string val_Uu = null, val_Ik = null;
        double UuNaN = Double.NaN, zsUo = Double.NaN, zsUl = Double.NaN, zaFuseIa = Double.NaN, zaKo = Double.NaN;
        string unit = null;
        bool rcd = false;
        bool uoBazowe = false;

        //krok 1 sprawdzenie parametrów
        if (Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R01_Uo"), out zsUo, out unit) == false) bo = false;
        if (Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R01_Ul"), out zsUl, out unit) == false) bo = false;
        if (Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R01_FuseIa"), out zaFuseIa, out unit) == false) bo = false;
        if (Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R01_Ko"), out zaKo, out unit) == false) bo = false;

        int fuseSetup = 0;
        if (!int.TryParse(dane.Cell("R01_FuseSetup"), out fuseSetup)) bo = false;
        // Only bit 0 of the setup number matters: 1 or 3 selects Ul for Za, 0 or 2 selects Uo.
        if ((fuseSetup & 1) == 1) rcd = true;

        //krok 2 obliczenia dla Uu

        if (bo && zaFuseIa != 0)
        {

            // Each parsed number is read again as a value in its column's unit and converted to
            // the base unit, so Za comes out in base ohms whatever unit prefixes the columns use.
            unit = zsUo.ToString() + " " + JednostkiKolumn.Cell("R01_Uo");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zsUo, out unit);
            // Marks zsUo as already in base units, so step 3 doesn't convert it again and apply
            // the column factor twice.
            uoBazowe = true;

            unit = zaFuseIa.ToString() + " " + JednostkiKolumn.Cell("R01_FuseIa");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zaFuseIa, out unit);

            unit = zaKo.ToString() + " " + JednostkiKolumn.Cell("R01_Ko");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zaKo, out unit);

            unit = zsUl.ToString() + " " + JednostkiKolumn.Cell("R01_Ul");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zsUl, out unit);

            // Worked example without the flag: Uo 230, FuseIa 250, Ko 1 give Za = 230 / 250 * 1 =
            // 0.92 Ω; with the flag set, Ul 50 gives 50 / 250 * 1 = 0.2 Ω.
            if (rcd)
            {
                UuNaN = zsUl / zaFuseIa * zaKo;
            }
            else
            {
                UuNaN = zsUo / zaFuseIa * zaKo;
            }

            int prec = -1;
            // An unparsable rounding setting becomes -1 and reaches the formatter as the text
            // "-1".
            if (!int.TryParse(ZaokragleniaKolumn.Cell("R01_Za"), out prec)) prec = -1;

            // The base-unit result is tagged with Ω and converted to R01_Za's display unit and
            // precision; that string is what gets stored.
            Raport.DajWartoscWJednosceSpecjalnej(UuNaN.ToString() + " Ω", JednostkiKolumn.Cell("R01_Za"), prec.ToString(), out val_Uu);
        }
        else
        {
            // A missing input or a zero FuseIa stores an empty string, so any earlier Za in the
            // row is overwritten.
            val_Uu = "";
        }
        // The write is skipped only when the formatter left val_Uu null.
        if (val_Uu != null)
        {
            dane.AddOrEditCell("R01_Za", val_Uu); //val prawdopodobnie jest juz odpowiednio sformatowane
        }

        //krok 3 obliczenia dla Ik
        unit = null;
        val_Ik = null;
        double zsRs = Double.NaN;
        // bo is reset so that Ik depends only on Zs and Uo, not on FuseIa or Ko; Ik can be filled
        // even when Za came out empty.
        bo = true;
        // Zs is parsed as a plain number, not through the unit parser, and below it is taken to be
        // in R01_Zs's column unit.
        if (!Double.TryParse(dane.Cell("R01_Zs"), out zsRs)) bo = false;
        if (Double.IsNaN(zsUo)) bo = false;
        double Ik;
        // A zero Zs gives an empty Ik instead of an infinite quotient; for example, Uo 230 and Zs
        // 0.5 give Ik = 460 A.
        if (bo && zsRs != 0)
        {
            unit = zsRs.ToString() + " " + JednostkiKolumn.Cell("R01_Zs");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zsRs, out unit);

            if (!uoBazowe)
            {
                unit = zsUo.ToString() + " " + JednostkiKolumn.Cell("R01_Uo");
                Raport.DajWartoscWJednostcePodstawowej(unit, out zsUo, out unit);
            }

            Ik = zsUo / zsRs;

            int prec = -1;
            if (!int.TryParse(ZaokragleniaKolumn.Cell("R01_Ik"), out prec)) prec = -1;

            Raport.DajWartoscWJednosceSpecjalnej(Ik.ToString() + " A", JednostkiKolumn.Cell("R01_Ik"), prec.ToString(), out val_Ik);
        }
        else
        {
            val_Ik = "";
        }
        if (val_Ik != null) dane.AddOrEditCell("R01_Ik", val_Ik);
    }
    /// <summary>
    /// Wylicza pole Uu i Ik.
    /// Jesli jest zmiana wielkosci z rzedu Uo, Ik, Us, Ud lub Ul to ocena jest wyliczana ponownie.
    /// Wyliczenie wykonujemy dla ID zabezpieczenia
    /// </summary>
    /// <param name="ID">ID zabezpieczenia w bazie</param>
    /// <param name="pole">pole ktore zostalo zmienione</param>
    public override void WyliczWynik(string ID, string pole)
    {
        // Each val_ string stays null unless its stage ran. Null leaves the column out of the
        // UPDATE, while an empty string clears it.
        string val_Za = null, val_FuseIa = null, val_Ik = null;
        double Ik = Double.NaN, UuNaN = Double.NaN;
        // rcd has three states: 0 means the setup number hasn't been read yet, 1 means bit 0 is
        // set, and -1 means it is clear.
        int rcd = 0;
        double zaTa = Double.NaN, zaFuseIn = Double.NaN, zsUo = Double.NaN, zsUl = Double.NaN, zaFuseIa = Double.NaN, zaKo = Double.NaN;
        double zsRs = Double.NaN;
        // These flags record which values are already in base units, so later stages neither skip
        // nor repeat the conversion.
        bool uoBazowe = false, zsRsBazowe = false;

        // A changed trip time, or a full recompute, looks the trip current up again in the fuse
        // database instead of using the stored R01_FuseIa.
        if (pole == "R01_Ta" || pole == "ALL")
        {
            int fuseSetup = 0;
            if (!Double.TryParse(ValueNeed("R01_Ta", ID), out zaTa)) zaTa = Double.NaN;
            if (!Double.TryParse(ValueNeed("R01_FuseIn", ID), out zaFuseIn)) zaFuseIn = Double.NaN;
            // An unparsable setup value leaves fuseSetup at 0, so the device is treated as having
            // bit 0 clear.
            int.TryParse(ValueNeed("R01_FuseSetup", ID), out fuseSetup);
            if ((fuseSetup & 1) > 0) rcd = 1;
            else rcd = -1;
            OknoZabezpieczenv2.Fusev2 fuse = new OknoZabezpieczenv2.Fusev2();
            fuse.Name = ValueNeed("R01_FuseName", ID);
            fuse.Typ = ValueNeed("R01_FuseType", ID);
            fuse.RCD = rcd == 1;
            string _unit;

            Raport.DajWartoscWJednostcePodstawowej(zaTa.ToString() + " " + JednostkiKolumn.Cell("R01_Ta"), out zaTa, out _unit);
            fuse.Ta = zaTa.ToString();

            Raport.DajWartoscWJednostcePodstawowej(zaFuseIn.ToString() + " " + JednostkiKolumn.Cell("R01_FuseIn"), out zaFuseIn, out _unit);
            fuse.In = zaFuseIn.ToString();
            fuse.Idn = zaFuseIn.ToString();

            // The lookup gets type, RCD flag, In and Ta, the last two as base-unit strings. A
            // result of "-" is stored unchanged rather than formatted; it later fails TryParse, so
            // Za becomes empty.
            fuse.Ia = Program.BazaFuses2.GetFusesIa(fuse.Typ, fuse.RCD, fuse.In, fuse.Ta);
            if (fuse.Ia != "-")
            {
                Raport.DajWartoscWJednosceSpecjalnej(fuse.IaUnit, JednostkiKolumn.Cell("R01_FuseIa"), ZaokragleniaKolumn.Cell("R01_FuseIa"), out val_FuseIa);
            }
            else
            {
                val_FuseIa = fuse.Ia;
            }

        }

        // Za depends on Ta, Uo, Ul, FuseIa and Ko, so a change to any of them, a full recompute
        // (ALL) or FUSE recomputes it.
        if (pole == "R01_Ta" || pole == "R01_Za" || pole == "R01_Uo" || pole == "R01_Ul" || pole == "R01_FuseIa" || pole == "R01_Ko" || pole == "ALL" || pole == "FUSE")
        {
            bool bo = true;
            // Ta is read here only if the lookup stage didn't set it. It isn't used in the
            // formula, but an unreadable Ta still blocks Za.
            if (Double.IsNaN(zaTa) && !Double.TryParse(ValueNeed("R01_Ta", ID), out zaTa)) { zaTa = Double.NaN; bo = false; }
            if (!Double.TryParse(ValueNeed("R01_Uo", ID), out zsUo)) { zsUo = Double.NaN; bo = false; }
            if (!Double.TryParse(ValueNeed("R01_Ul", ID), out zsUl)) { zsUl = Double.NaN; bo = false; }
            // A trip current looked up in this call takes precedence over the one stored in the
            // row.
            if (val_FuseIa != null)
            {
                if (!Double.TryParse(val_FuseIa, out zaFuseIa))
                    bo = false;
            }
            else
            {
                if (!Double.TryParse(ValueNeed("R01_FuseIa", ID), out zaFuseIa)) bo = false;
            }
            if (!Double.TryParse(ValueNeed("R01_Ko", ID), out zaKo)) bo = false;
            // The setup number is read here only when the lookup stage didn't read it.
            if (rcd == 0)
            {
                int fuseSetup = 0;
                int.TryParse(ValueNeed("R01_FuseSetup", ID), out fuseSetup);
                if ((fuseSetup & 1) > 0) rcd = 1;
                else rcd = -1;
            }

            if (bo && zaFuseIa != 0)
            {
                string _unit = zsUo.ToString() + " " + JednostkiKolumn.Cell("R01_Uo");
                Raport.DajWartoscWJednostcePodstawowej(_unit, out zsUo, out _unit);
                uoBazowe = true;

                _unit = zaFuseIa.ToString() + " " + JednostkiKolumn.Cell("R01_FuseIa");
                Raport.DajWartoscWJednostcePodstawowej(_unit, out zaFuseIa, out _unit);

                _unit = zaKo.ToString() + " " + JednostkiKolumn.Cell("R01_Ko");
                Raport.DajWartoscWJednostcePodstawowej(_unit, out zaKo, out _unit);

                if (rcd == 1)
                {
                    // Ul is converted into a separate variable so zsUl stays in its column unit;
                    // the rating stage converts zsUl itself and would otherwise scale it twice.
                    double ulBazowe;
                    Raport.DajWartoscWJednostcePodstawowej(zsUl.ToString() + " " + JednostkiKolumn.Cell("R01_Ul"), out ulBazowe, out _unit);
                    UuNaN = ulBazowe / zaFuseIa * zaKo;
                }
                else
                {
                    UuNaN = zsUo / zaFuseIa * zaKo;
                }

                Raport.DajWartoscWJednosceSpecjalnej(
                    UuNaN.ToString() + " Ω",
                    JednostkiKolumn.Cell("R01_Za"), ZaokragleniaKolumn.Cell("R01_Za"),
                    out val_Za);
                // UWAGA - pozostałe parametry mogą być obliczane w innych miejscach
                // dlatego obliczanie i zapisywanie do bazy musi nastąić oddzielnie
            }
            else
            {
                val_Za = "";
            }

        }
        // Ik depends on Zs and Uo; zsUo is reused when the Za stage already read it.
        if ((pole == "R01_Ik" || pole == "R01_Zs" || pole == "R01_Uo" || pole == "ALL"))
        {
            string unit = "";
            bool bo = true;
            if (!Double.TryParse(ValueNeed("R01_Zs", ID), out zsRs)) { zsRs = Double.NaN; bo = false; }
            if (Double.IsNaN(zsUo) && !Double.TryParse(ValueNeed("R01_Uo", ID), out zsUo)) { zsUo = Double.NaN; bo = false; }

            if (bo)
            {
                unit = zsRs.ToString() + " " + JednostkiKolumn.Cell("R01_Zs");
                Raport.DajWartoscWJednostcePodstawowej(unit, out zsRs, out unit);
                zsRsBazowe = true;

                if (!uoBazowe)
                {
                    unit = zsUo.ToString() + " " + JednostkiKolumn.Cell("R01_Uo");
                    Raport.DajWartoscWJednostcePodstawowej(unit, out zsUo, out unit);
                }

                // Unlike WyliczPola, a zero Zs stores Ik = 0, formatted in R01_Ik's unit, instead
                // of an empty value.
                if (zsRs != 0)
                    Ik = zsUo / zsRs;
                else
                    Ik = 0;

                int prec = -1;
                if (!int.TryParse(ZaokragleniaKolumn.Cell("R01_Ik"), out prec)) prec = -1;

                Raport.DajWartoscWJednosceSpecjalnej(Ik.ToString() + " A", JednostkiKolumn.Cell("R01_Ik"), prec.ToString(), out val_Ik);
            }
            else
            {
                val_Ik = "";
            }
        }

        int oceniono = Int32.MinValue;
        // When R00_Evaluate holds "2", no rating is computed and the column is left as it is.
        if (ValueNeed("R00_Evaluate", ID) != "2")
        {
            // If none of these triggers applies, oceniono stays Int32.MinValue and R00_Evaluate is
            // kept out of the UPDATE.
            if (pole == "R01_Zs" || val_Za != null || val_FuseIa != null || pole == "R01_Ud" || pole == "R01_Ul" || pole == "R01_Ta" || pole == "ALL" || pole == "FUSE")
            {
                // 0 means neither check had enough data; each check below sets 1 or -1.
                oceniono = 0;
                double zsZs = Double.NaN;
                string unitConvert = "";

                // A Za computed in this call is already in base ohms. Otherwise the text is parsed
                // and converted below: the computed value if it is non-empty, else the row's
                // stored R01_Za.
                bool zaBazowe = !Double.IsNaN(UuNaN);
                if (Double.IsNaN(UuNaN))
                {
                    if (val_Za != null && val_Za != "")
                    {
                        if (!Double.TryParse(val_Za, out UuNaN))
                            UuNaN = Double.NaN;
                    }
                    else
                    {
                        if (!Double.TryParse(ValueNeed("R01_Za", ID), out UuNaN))
                            UuNaN = Double.NaN;
                    }
                }

                if (Double.IsNaN(zsRs))
                {
                    if (!Double.TryParse(ValueNeed("R01_Zs", ID), out zsRs))
                        zsRs = Double.NaN;
                }

                // zsZs is always NaN at this point, so Ud is always read from the row.
                if (Double.IsNaN(zsZs))
                {
                    if (!Double.TryParse(ValueNeed("R01_Ud", ID), out zsZs))
                        zsZs = Double.NaN;
                }
                if (Double.IsNaN(zsUl))
                {
                    if (!Double.TryParse(ValueNeed("R01_Ul", ID), out zsUl))
                        zsUl = Double.NaN;
                }

                // First check: Zs must not exceed Za. For example, Zs 0.8 against Za 0.92 gives 1,
                // while Zs 1.1 gives -1.
                if (!Double.IsNaN(zsRs) && !Double.IsNaN(UuNaN))
                {
                    if (!zsRsBazowe) Raport.DajWartoscWJednostcePodstawowej(zsRs.ToString() + " " + JednostkiKolumn.Cell("R01_Zs"), out zsRs, out unitConvert);
                    if (!zaBazowe) Raport.DajWartoscWJednostcePodstawowej(UuNaN.ToString() + " " + JednostkiKolumn.Cell("R01_Za"), out UuNaN, out unitConvert);
                    if (zsRs <= UuNaN) oceniono = 1;
                    else oceniono = -1;
                }
                // The second check runs unless the first gave -1, so -1 is final. For example, Ud
                // 60 against Ul 50 turns an earlier 1 into -1, and Ud 30 gives 1 even when the
                // impedance check lacked data.
                if (oceniono != -1 && !Double.IsNaN(zsZs) && !Double.IsNaN(zsUl))
                {
                    Raport.DajWartoscWJednostcePodstawowej(zsZs.ToString() + " " + JednostkiKolumn.Cell("R01_Ud"), out zsZs, out unitConvert);
                    Raport.DajWartoscWJednostcePodstawowej(zsUl.ToString() + " " + JednostkiKolumn.Cell("R01_Ul"), out zsUl, out unitConvert);
                    if (zsZs <= zsUl) oceniono = 1;
                    else oceniono = -1;
                }
            }
        }

        StringBuilder bui = new StringBuilder();
        List<string> wartosci = new List<string>();
        // The rating is an int written literally into the SQL; the string results are passed as
        // parameters.
        if (oceniono != Int32.MinValue)
        {
            bui.Append("`R00_Evaluate`='" + oceniono.ToString() + "'");
        }

        if (val_FuseIa != null)
        {
            if (bui.Length > 0) bui.Append(",");
            bui.Append("`R01_FuseIa`=?");
            wartosci.Add(val_FuseIa);
        }
        if (val_Ik != null)
        {
            if (bui.Length > 0) bui.Append(",");
            bui.Append("`R01_Ik`=?");
            wartosci.Add(val_Ik);
        }
        if (val_Za != null)
        {
            if (bui.Length > 0) bui.Append(",");
            bui.Append("`R01_Za`=?");
            wartosci.Add(val_Za);
        }
        // When no column changed, nothing is written and the cache entry is kept.
        if (bui.Length > 0)
        {
            bui.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
            bui.Append(" WHERE `R00k_1_ID`=?");
            // The command runs inside the transaction returned by
            // ObiektCofniec.DajAktualnySavePoint().
            OleDbCommand zapytaj = new OleDbCommand(bui.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
            // OleDb binds ? placeholders by position, so values are added in the order their
            // columns were appended, with the ID last for the WHERE clause. Int32.Parse throws if
            // ID isn't an integer string.
            foreach (string wartosc in wartosci)
                zapytaj.Parameters.AddWithValue("?", wartosc);
            zapytaj.Parameters.AddWithValue("?", Int32.Parse(ID));
            zapytaj.ExecuteNonQuery();
            zapytaj.Dispose();
            if (cache.ContainsKey(Int32.Parse(ID))) cache.Remove(Int32.Parse(ID)); //czyszczenie cache w zbiorze o tym konkretnym id - potrzebne bo zmienone zostało całkiem coś w raportach dlatego trzeba wyczyscić cache dla całego zabezpieczenia

        }

    }
}
