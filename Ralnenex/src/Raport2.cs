/*
 * Computes two derived values of the R02 report for one protective device. The first is R02_Ra: Ul
 * when bit 0 of R02_FuseSetup is set, otherwise Uo, divided by R02_FuseIa and multiplied by
 * R02_Ko. The second is R02_Ik = Uo / Rs. WyliczPola fills an in-memory DataStorage row.
 * WyliczWynik works on the stored row for an ID, may refresh FuseIa from the fuse database, and
 * rates the row by comparing Rs with Ra and Ud with Ul. It then writes the changed columns in one
 * UPDATE inside the current transaction. Numbers go from column units to base units before
 * arithmetic and are formatted back with the configured rounding.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;

/// <summary>
/// Klasa przechowująca raport R02
/// </summary>
class Raport2 : Raport
{
    /// <summary>
    /// Calls WczytajDane as soon as the base constructor has received the connection,
    /// EnumRaportow.R02 and the SavePointObjeckt.
    /// </summary>
    public Raport2(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
        : base(ref connection, EnumRaportow.R02, ref obiektCofniec)
    {
        WczytajDane();
    }
    /// <summary>
    ///Wylicza pola Uu, Ik
    /// </summary>
    public override void WyliczPola(ref DataStorage dane)
    {

        bool bo = true;
        string val_Ra2 = null, val_Ik = null;
        // In the Ra step zsRs carries the R02_Uo value and zsUl the R02_Ul value; in the Ik step
        // zsUl is reused for R02_Rs and zsRs for R02_Uo.
        double Ra2 = double.NaN, zsRs = double.NaN, zsUl = double.NaN, zaFuseIa = double.NaN, zaKo = double.NaN;
        string unit = null;
        bool rcd = false;

        bo = true;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R02_Ul"), out zsUl, out unit)) bo = false;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R02_Uo"), out zsRs, out unit)) bo = false;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R02_FuseIa"), out zaFuseIa, out unit)) bo = false;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R02_Ko"), out zaKo, out unit)) bo = false;

        int fuseSetup = 0;
        if (!int.TryParse(dane.Cell("R02_FuseSetup"), out fuseSetup)) bo = false;
        // Only bit 0 counts: 1 or 3 selects Ul, 0 or 2 selects Uo.
        if ((fuseSetup & 1) > 0) rcd = true;

        // All four values and the setup number must parse and FuseIa must be non-zero; otherwise
        // Ra is stored as an empty string.
        if (bo && zaFuseIa != 0)
        {
            // Each number is read again in its column unit and converted, so Ra comes out in base
            // ohms.
            unit = zsRs.ToString() + " " + JednostkiKolumn.Cell("R02_Uo");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zsRs, out unit);

            unit = zsUl.ToString() + " " + JednostkiKolumn.Cell("R02_Ul");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zsUl, out unit);

            unit = zaFuseIa.ToString() + " " + JednostkiKolumn.Cell("R02_FuseIa");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zaFuseIa, out unit);

            unit = zaKo.ToString() + " " + JednostkiKolumn.Cell("R02_Ko");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zaKo, out unit);

            // Example: Uo 230, FuseIa 400, Ko 1 give Ra = 0.575 Ω; with bit 0 set, Ul 50 gives
            // 0.125 Ω.
            if (rcd)
            {
                Ra2 = zsUl / zaFuseIa * zaKo;
            }
            else
            {
                Ra2 = zsRs / zaFuseIa * zaKo;
            }
            int prec = -1;
            if (!int.TryParse(ZaokragleniaKolumn.Cell("R02_Ra"), out prec)) prec = -1;

            Raport.DajWartoscWJednosceSpecjalnej(Ra2.ToString() + " Ω", JednostkiKolumn.Cell("R02_Ra"), prec.ToString(), out val_Ra2);
        }
        else
        {
            val_Ra2 = "";
        }
        if (val_Ra2 != null) dane.AddOrEditCell("R02_Ra", val_Ra2);

        //3. Ik
        unit = null;
        val_Ik = null;
        // Both variables are cleared and the Ik inputs are re-parsed from the cells as plain
        // numbers, so Ik doesn't depend on the Ra step having succeeded.
        zsRs = double.NaN;
        zsUl = double.NaN;
        bo = true;
        if (!double.TryParse(dane.Cell("R02_Rs"), out zsUl)) bo = false;
        if (!double.TryParse(dane.Cell("R02_Uo"), out zsRs)) bo = false;
        double Ik;
        // A zero Rs stores an empty Ik; otherwise, for example, Uo 230 and Rs 2 give Ik = 115 A.
        if (bo && zsUl != 0)
        {
            unit = zsUl.ToString() + " " + JednostkiKolumn.Cell("R02_Rs");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zsUl, out unit);

            unit = zsRs.ToString() + " " + JednostkiKolumn.Cell("R02_Uo");
            Raport.DajWartoscWJednostcePodstawowej(unit, out zsRs, out unit);

            Ik = zsRs / zsUl;

            int prec = -1;
            if (!int.TryParse(ZaokragleniaKolumn.Cell("R02_Ik"), out prec)) prec = -1;

            Raport.DajWartoscWJednosceSpecjalnej(Ik.ToString() + " A", JednostkiKolumn.Cell("R02_Ik"), prec.ToString(), out val_Ik);
        }
        else
        {
            val_Ik = "";
        }

        if (val_Ik != null) dane.AddOrEditCell("R02_Ik", val_Ik);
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
        // A null val_ string keeps its column out of the UPDATE, while an empty string clears it.
        string val_Ra = null, val_FuseIa = null, val_Ik = null;
        double Ik = Double.NaN, Za2 = Double.NaN;
        // rcd is 0 until the setup number is read, then 1 if bit 0 is set and -1 if not.
        int rcd = 0;
        double zaTa = Double.NaN, zaFuseIn = Double.NaN, zsUo = Double.NaN, zsUl = Double.NaN, zaFuseIa = Double.NaN, zaKo = Double.NaN;
        double zsRs = Double.NaN, zsRa = Double.NaN;
        double zsUs = Double.NaN;

        // A changed trip time, or ALL, fetches the trip current from the fuse database. A result
        // of "-" is stored as-is and later fails TryParse, which empties Ra.
        if (pole == "R02_Ta" || pole == "ALL")
        {
            int fuseSetup = 0;
            if (!Double.TryParse(ValueNeed("R02_Ta", ID), out zaTa)) zaTa = Double.NaN;
            if (!Double.TryParse(ValueNeed("R02_FuseIn", ID), out zaFuseIn)) zaFuseIn = Double.NaN;
            int.TryParse(ValueNeed("R02_FuseSetup", ID), out fuseSetup);
            if ((fuseSetup & 1) > 0) rcd = 1;
            else rcd = -1;
            OknoZabezpieczenv2.Fusev2 fuse = new OknoZabezpieczenv2.Fusev2();
            fuse.Name = ValueNeed("R02_FuseName", ID);
            fuse.Typ = ValueNeed("R02_FuseType", ID);
            fuse.RCD = rcd == 1;
            string _unit;

            Raport.DajWartoscWJednostcePodstawowej(zaTa.ToString() + " " + JednostkiKolumn.Cell("R02_Ta"), out zaTa, out _unit);
            fuse.Ta = zaTa.ToString();

            Raport.DajWartoscWJednostcePodstawowej(zaFuseIn.ToString() + " " + JednostkiKolumn.Cell("R02_FuseIn"), out zaFuseIn, out _unit);
            fuse.In = zaFuseIn.ToString();
            fuse.Idn = zaFuseIn.ToString();

            fuse.Ia = Program.BazaFuses2.GetFusesIa(fuse.Typ, fuse.RCD, fuse.In, fuse.Ta);
            if (fuse.Ia != "-")
            {
                Raport.DajWartoscWJednosceSpecjalnej(fuse.IaUnit, JednostkiKolumn.Cell("R02_FuseIa"), ZaokragleniaKolumn.Cell("R02_FuseIa"), out val_FuseIa);
            }
            else
            {
                val_FuseIa = fuse.Ia;
            }

        }

        // Ra depends on Ta, Uo, Ul, FuseIa and Ko; editing Ra itself, a full recompute or FUSE
        // also recomputes it.
        if (pole == "R02_Ta" || pole == "R02_Ra" || pole == "R02_Ul" || pole == "R02_Uo" || pole == "R02_FuseIa" || pole == "R02_Ko" || pole == "ALL" || pole == "FUSE")
        {
            bool bo = true;
            // Ta is read only if the lookup stage left it NaN; it isn't used in the formula, but
            // an unreadable Ta blocks Ra.
            if (Double.IsNaN(zaTa) && !Double.TryParse(ValueNeed("R02_Ta", ID), out zaTa)) { zaTa = Double.NaN; bo = false; }
            if (!Double.TryParse(ValueNeed("R02_Uo", ID), out zsUo)) { zsUo = Double.NaN; bo = false; }
            if (!Double.TryParse(ValueNeed("R02_Ul", ID), out zsUl)) { zsUl = Double.NaN; bo = false; }
            // A trip current looked up in this call takes precedence over the stored R02_FuseIa.
            if (val_FuseIa != null)
            {
                if (!Double.TryParse(val_FuseIa, out zaFuseIa))
                    bo = false;
            }
            else
            {
                if (!Double.TryParse(ValueNeed("R02_FuseIa", ID), out zaFuseIa)) bo = false;
            }

            if (!Double.TryParse(ValueNeed("R02_Ko", ID), out zaKo)) bo = false;
            if (rcd == 0)
            {
                int fuseSetup = 0;
                int.TryParse(ValueNeed("R02_FuseSetup", ID), out fuseSetup);
                if ((fuseSetup & 1) > 0) rcd = 1;
                else rcd = -1;
            }

            if (bo && zaFuseIa != 0)
            {
                string _unit = zsUo.ToString() + " " + JednostkiKolumn.Cell("R02_Uo");
                // Ul is converted in place here; the rating stage re-reads R02_Ul from the row, so
                // this converted zsUl isn't carried into it.
                Raport.DajWartoscWJednostcePodstawowej(_unit, out zsUo, out _unit);

                _unit = zsUl.ToString() + " " + JednostkiKolumn.Cell("R02_Ul");
                Raport.DajWartoscWJednostcePodstawowej(_unit, out zsUl, out _unit);

                _unit = zaFuseIa.ToString() + " " + JednostkiKolumn.Cell("R02_FuseIa");
                Raport.DajWartoscWJednostcePodstawowej(_unit, out zaFuseIa, out _unit);

                _unit = zaKo.ToString() + " " + JednostkiKolumn.Cell("R02_Ko");
                Raport.DajWartoscWJednostcePodstawowej(_unit, out zaKo, out _unit);

                if (rcd == 1)
                {
                    Za2 = zsUl / zaFuseIa * zaKo;
                }
                else
                {
                    Za2 = zsUo / zaFuseIa * zaKo;
                }

                // An unparsable rounding setting is passed to the formatter as "-1".
                int prec = -1;
                if (!int.TryParse(ZaokragleniaKolumn.Cell("R02_Ra"), out prec)) prec = -1;

                Raport.DajWartoscWJednosceSpecjalnej(Za2.ToString() + " Ω", JednostkiKolumn.Cell("R02_Ra"), prec.ToString(), out val_Ra);
                // UWAGA - pozostałe parametry mogą być obliczane w innych miejscach
                // dlatego obliczanie i zapisywanie do bazy musi nastąić oddzielnie
            }
            else
            {
                val_Ra = "";
            }

        }
        if ((pole == "R02_Ik" || pole == "R02_Rs" || pole == "R02_Uo" || pole == "ALL"))
        {
            string unit = "";
            bool bo = true;
            if (!Double.TryParse(ValueNeed("R02_Rs", ID), out zsRs)) { zsRs = Double.NaN; bo = false; }
            // zsUo is reused when the Ra stage already read it, and it is read from the row
            // otherwise.
            if (Double.IsNaN(zsUo) && !Double.TryParse(ValueNeed("R02_Uo", ID), out zsUo)) { zsUo = Double.NaN; bo = false; }

            if (bo)
            {
                unit = zsRs.ToString() + " " + JednostkiKolumn.Cell("R02_Rs");
                Raport.DajWartoscWJednostcePodstawowej(unit, out zsRs, out unit);

                unit = zsUo.ToString() + " " + JednostkiKolumn.Cell("R02_Uo");
                Raport.DajWartoscWJednostcePodstawowej(unit, out zsUo, out unit);

                // A zero Rs stores Ik = 0 here, where WyliczPola would store an empty value.
                if (zsRs != 0)
                    Ik = zsUo / zsRs;
                else
                    Ik = 0;

                int prec = -1;
                if (!int.TryParse(ZaokragleniaKolumn.Cell("R02_Ik"), out prec)) prec = -1;

                Raport.DajWartoscWJednosceSpecjalnej(Ik.ToString() + " A", JednostkiKolumn.Cell("R02_Ik"), prec.ToString(), out val_Ik);
            }
            else
            {
                val_Ik = "";
            }
        }

        int oceniono = Int32.MinValue;
        // When R00_Evaluate holds "2", the rating is left untouched.
        if (ValueNeed("R00_Evaluate", ID) != "2")
        {
            // oceniono stays Int32.MinValue, and R00_Evaluate is not written, unless one of these
            // triggers applies; 0 then means neither check had data.
            if (pole == "R02_Rs" || val_Ra != null || val_FuseIa != null || pole == "R02_Ud" || pole == "R02_Ul" || pole == "R02_Ta" || pole == "ALL" || pole == "FUSE")
            {
                oceniono = 0;
                string unitConvert = "";

                // A Ra computed in this call is used. An empty result (no device) leaves zsRa NaN,
                // so the Ud check rates the row.
                if (val_Ra != null)
                {
                    if (!Double.TryParse(val_Ra, out zsRa)) zsRa = Double.NaN;
                }
                else
                {
                    if (!Double.TryParse(ValueNeed("R02_Ra", ID), out zsRa)) zsRa = Double.NaN;
                }

                // Rs, Ud and Ul are always re-read from the row and converted from their column
                // units below, so conversions done in earlier stages don't carry over; zsUs holds
                // the Ud value.
                if (!Double.TryParse(ValueNeed("R02_Rs", ID), out zsRs))
                    zsRs = Double.NaN;
                if (!Double.TryParse(ValueNeed("R02_Ud", ID), out zsUs))
                    zsUs = Double.NaN;

                if (!Double.TryParse(ValueNeed("R02_Ul", ID), out zsUl))
                    zsUl = Double.NaN;

                // First check: Rs must not exceed Ra. For example, Rs 0.5 against Ra 0.575 gives
                // 1, while Rs 1.5 gives -1.
                if (!Double.IsNaN(zsRs) && !Double.IsNaN(zsRa))
                {
                    Raport.DajWartoscWJednostcePodstawowej(zsRs.ToString() + " " + JednostkiKolumn.Cell("R02_Rs"), out zsRs, out unitConvert);
                    Raport.DajWartoscWJednostcePodstawowej(zsRa.ToString() + " " + JednostkiKolumn.Cell("R02_Ra"), out zsRa, out unitConvert);
                    if (zsRs <= zsRa) oceniono = 1;
                    else oceniono = -1;
                }
                // The second check runs unless the first gave -1. For example, Ud 60 against Ul 50
                // gives -1, and Ud 30 gives 1 even when the first check lacked data.
                if (oceniono != -1 && !Double.IsNaN(zsUs) && !Double.IsNaN(zsUl))
                {
                    Raport.DajWartoscWJednostcePodstawowej(zsUs.ToString() + " " + JednostkiKolumn.Cell("R02_Ud"), out zsUs, out unitConvert);
                    Raport.DajWartoscWJednostcePodstawowej(zsUl.ToString() + " " + JednostkiKolumn.Cell("R02_Ul"), out zsUl, out unitConvert);
                    if (zsUs <= zsUl) oceniono = 1;
                    else oceniono = -1;
                }
            }
        }

        StringBuilder bui = new StringBuilder();
        List<string> wartosci = new List<string>();
        // The rating goes into the SQL as a literal int; the string results are passed as
        // parameters.
        if (oceniono != Int32.MinValue)
        {
            bui.Append("`R00_Evaluate`='" + oceniono.ToString() + "'");
        }

        if (val_FuseIa != null)
        {
            if (bui.Length > 0) bui.Append(",");
            bui.Append("`R02_FuseIa`=?");
            wartosci.Add(val_FuseIa);
        }
        if (val_Ik != null)
        {
            if (bui.Length > 0) bui.Append(",");
            bui.Append("`R02_Ik`=?");
            wartosci.Add(val_Ik);
        }
        if (val_Ra != null)
        {
            if (bui.Length > 0) bui.Append(",");
            bui.Append("`R02_Ra`=?");
            wartosci.Add(val_Ra);
        }
        // When no column changed, nothing is written and the cache entry stays.
        if (bui.Length > 0)
        {
            bui.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
            bui.Append(" WHERE `R00k_1_ID`=?");
            OleDbCommand zapytaj = new OleDbCommand(bui.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
            // Placeholders bind by position: values follow the order their columns were appended,
            // and the ID comes last for the WHERE clause. Int32.Parse throws on a non-integer ID.
            foreach (string wartosc in wartosci)
                zapytaj.Parameters.AddWithValue("?", wartosc);
            zapytaj.Parameters.AddWithValue("?", Int32.Parse(ID));
            zapytaj.ExecuteNonQuery();
            zapytaj.Dispose();
            if (cache.ContainsKey(Int32.Parse(ID))) cache.Remove(Int32.Parse(ID)); //czyszczenie cache w zbiorze o tym konkretnym id - potrzebne bo zmienone zostało całkiem coś w raportach dlatego trzeba wyczyscić cache dla całego zabezpieczenia
        }
    }
}
