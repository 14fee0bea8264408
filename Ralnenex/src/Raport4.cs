/*
 * Computes the Ω value Za = Un / FuseIa and rates each row by comparing Zs with Za, Ia with the
 * RCDIn range for the RCD type, Riso with Ra, and Ts with Ta. WyliczPola fills Za into an
 * in-memory DataStorage. For a stored row, WyliczWynik first runs, when Ta changes or for "ALL", a
 * fuse lookup through Program.BazaFuses2. The new Ia feeds the Za recalculation, and the new Za
 * feeds the rating. All changed values go back in one parameterised UPDATE. Each stage prefers
 * values computed earlier in the same call over the stored ones.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using OknoZabezpieczenv2;

internal class Raport4 : Raport
{
    public Raport4(ref OleDbConnection connection,ref SavePointObjeckt obiektCofniec)
        : base(ref connection,EnumRaportow.R04,ref obiektCofniec)
    {
        WczytajDane();
    }

    public override void WyliczPola(ref DataStorage dane)
    {
        bool sukces;
        string Za=null;

        double uo=double.NaN;
        double fuseia=double.NaN;
        double za = double.NaN;

        sukces = true;
        string unit;
        // The base-unit value of R04_Un is rescaled again below using the R04_Un column unit.
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R04_Un"), out uo, out unit))
            sukces = false;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R04_FuseIa"), out fuseia, out unit))
            sukces = false;

        // Example: Un 230 V and FuseIa 46 A give Za = 5 Ω. A failed parse or a FuseIa of 0 writes
        // an empty Za.
        if (sukces && fuseia!=0)
        {
            unit = uo.ToString() + " " + JednostkiKolumn.Cell("R04_Un");
            Raport.DajWartoscWJednostcePodstawowej(unit, out uo, out unit);
            unit = fuseia.ToString() + " " + JednostkiKolumn.Cell("R04_FuseIa");
            Raport.DajWartoscWJednostcePodstawowej(unit, out fuseia, out unit);

            za = uo / fuseia;

            int zaokr = -1;
            if (!int.TryParse(ZaokragleniaKolumn.Cell("R04_Za"), out zaokr))
                zaokr = -1;
            Raport.DajWartoscWJednosceSpecjalnej(za.ToString() +" "+ "Ω", JednostkiKolumn.Cell("R04_Za"), zaokr.ToString(), out Za);
        }
        else
            Za = "";
        if (Za != null)
            dane.AddOrEditCell("R04_Za", Za);
    }

    /// <summary>
    /// Three stages run in order: fuse Ia lookup, then Za, then the rating. FuseIa and Za stay null
    /// when their stage did not run, which keeps them out of the UPDATE.
    /// </summary>
    public override void WyliczWynik(string ID, string pole)
    {
        string FuseIa = null;
        if (pole == "R04_Ta" || pole == "ALL")
        {//Ip
            double ta = double.NaN;
            double fuseIN = double.NaN;
            bool fuseRCD = false;
            int fuseSetup=0;

            // These parse results are not checked, so a missing Ta or In goes into the lookup as
            // 0.
            double.TryParse(ValueNeed("R04_Ta", ID), out ta);
            double.TryParse(ValueNeed("R04_FuseIn", ID), out fuseIN);
            int.TryParse(ValueNeed("R04_FuseSetup", ID), out fuseSetup);//wczytaj
            // Only bit 0 of R04_FuseSetup is used: 3 & 0x01 = 1 sets RCD, while 2 & 0x01 = 0
            // leaves it off.
            if ((fuseSetup & 0x01) > 0)
                fuseRCD = true;

            Fusev2 w = new Fusev2();
            w.Name = ValueNeed("R04_FuseName", ID);
            w.Typ = ValueNeed("R04_FuseType", ID);
            w.RCD = fuseRCD;

            string unit="";
            Raport.DajWartoscWJednostcePodstawowej(ta + " " + JednostkiKolumn.Cell("R04_Ta"), out ta, out unit);
            w.Ta = ta.ToString();
            unit = "";
            Raport.DajWartoscWJednostcePodstawowej(fuseIN + " " + JednostkiKolumn.Cell("R04_FuseIn"), out fuseIN, out unit);
            w.In = fuseIN.ToString();

            // The lookup takes the fuse type, the RCD flag, and In and Ta as converted text. A
            // result of "-" is stored unchanged. Any other result is formatted from w.IaUnit with
            // the R04_FuseIa column unit and rounding.
            w.Ia = Program.BazaFuses2.GetFusesIa(w.Typ, w.RCD, w.In, w.Ta);
            if (w.Ia != "-")
                Raport.DajWartoscWJednosceSpecjalnej(w.IaUnit, JednostkiKolumn.Cell("R04_FuseIa"), ZaokragleniaKolumn.Cell("R04_FuseIa"), out FuseIa);
            else
                FuseIa = w.Ia;
        }


        string Za=null;
        // Za depends on Ta through the looked-up Ia, which is why R04_Ta appears in this list.
        if (pole == "R04_Ta" || pole == "R04_Za" || pole == "R04_Un" || pole == "R04_FuseIa" || pole == "ALL" || pole == "FUSE")
        {//Za=Uo/Ip
            double za = double.NaN;
            double fuseia = double.NaN;
            double uo = double.NaN;
            bool sukces = true;

            if (!double.TryParse(ValueNeed("R04_Un", ID), out uo))
                sukces = false;
            // A freshly looked-up Ia is used even when it is "-". That value does not parse, so Za
            // becomes empty rather than falling back to the stored Ia.
            if (FuseIa != null)
            {
                if (!double.TryParse(FuseIa, out fuseia))
                    sukces = false;
            }
            else
                if (!double.TryParse(ValueNeed("R04_FuseIa", ID), out fuseia))
                    sukces = false;

            if (sukces && fuseia!=0)
            {
                string unit = uo.ToString() + " " + JednostkiKolumn.Cell("R04_Un");
                Raport.DajWartoscWJednostcePodstawowej(unit, out uo, out unit);
                unit = fuseia.ToString() + " " + JednostkiKolumn.Cell("R04_FuseIa");
                Raport.DajWartoscWJednostcePodstawowej(unit, out fuseia, out unit);

                za = uo / fuseia;

                int zaokr = -1;
                if (!int.TryParse(ZaokragleniaKolumn.Cell("R04_Za"), out zaokr))
                    zaokr = -1;
                Raport.DajWartoscWJednosceSpecjalnej(za.ToString() +" " +"Ω", JednostkiKolumn.Cell("R04_Za"), zaokr.ToString(), out Za);
            }
            else
                Za = "";
        }





        int evaluation = int.MinValue;
        if (ValueNeed("R00_Evaluate", ID) != "2")
        {
            // Za != null and FuseIa != null stand for changes that recomputed those values. The
            // rating starts at 0 and stays 0 if no comparison below has its data.
            if (pole == "R04_Zs" || Za != null || pole == "R04_RCDIn" || pole == "R04_Ia" || pole == "R04_Riso" || pole == "R04_Ra" || FuseIa != null || pole == "R04_Ta" || pole == "R04_Ts" || pole == "ALL" || pole == "FUSE")
            {
                evaluation = 0;

                double za = double.NaN;
                double zs = double.NaN;
                double rcdin = double.NaN;
                double ia = double.NaN;
                double riso = double.NaN;
                double ra = double.NaN;
                double ta = double.NaN;
                double ts = double.NaN;
                string unit = "";

                string type = "";

                // Prefers the Za computed in this call. An empty recomputed Za gives NaN and skips
                // the Zs check instead of using the stored value.
                if (Za != null)
                {
                    if (!double.TryParse(Za, out za))
                        za = double.NaN;
                }
                else
                    if (!double.TryParse(ValueNeed("R04_Za", ID), out za))
                        za = double.NaN;

                if (!double.TryParse(ValueNeed("R04_Zs", ID), out zs))
                    zs = double.NaN;
                if (!double.IsNaN(zs) && !double.IsNaN(za))
                {
                    Raport.DajWartoscWJednostcePodstawowej(zs.ToString() + " " + JednostkiKolumn.Cell("R04_Zs"), out zs, out unit);
                    Raport.DajWartoscWJednostcePodstawowej(za.ToString() + " " + JednostkiKolumn.Cell("R04_Za"), out za, out unit);

                    // Example: Zs 0.8 Ω against Za 1.0 Ω gives 1; Zs 1.2 Ω gives -1.
                    if (zs <= za)
                        evaluation = 1;
                    else
                        evaluation = -1;
                }

                if (!double.TryParse(ValueNeed("R04_RCDIn", ID), out rcdin))
                    rcdin = double.NaN;
                if (!double.TryParse(ValueNeed("R04_Ia", ID), out ia))
                    ia = double.NaN;
                type = ValueNeed("R04_RCDType", ID);//może być null
                // The RCD check runs only when a type is set and nothing has failed yet, and it
                // can only lower the rating to -1. Example for type [A] with RCDIn 30 mA: Ia must
                // lie between 10.5 and 42 mA. Any other type text is not checked.
                if (type != null)
                    if (!double.IsNaN(rcdin) && !double.IsNaN(ia) && evaluation != -1)
                    {
                        Raport.DajWartoscWJednostcePodstawowej(rcdin.ToString() + " " + JednostkiKolumn.Cell("R04_RCDIn"), out rcdin, out unit);
                        Raport.DajWartoscWJednostcePodstawowej(ia.ToString() + " " + JednostkiKolumn.Cell("R04_Ia"), out ia, out unit);
                        switch (type)
                        {
                            case "[AC]":
                                if (ia < 0.5 * rcdin || ia > rcdin)
                                    evaluation = -1;
                                break;
                            case "[A]":
                                if (ia < 0.35 * rcdin || ia > 1.4 * rcdin)
                                    evaluation = -1;
                                break;
                            case "[B]":
                                if (ia < 0.5 * rcdin || ia > 2 * rcdin)
                                    evaluation = -1;
                                break;
                        }
                    }

                if (!double.TryParse(ValueNeed("R04_Riso", ID), out riso))
                    riso = double.NaN;
                if (!double.TryParse(ValueNeed("R04_Ra", ID), out ra))
                    ra = double.NaN;
                // Riso passes when it is at least Ra. Like the Ts check, it is skipped after a -1,
                // so an earlier failure is final. A pass here still sets 1 even if the Zs data was
                // missing.
                if (!double.IsNaN(riso) && !double.IsNaN(ra) && evaluation != -1)
                {
                    Raport.DajWartoscWJednostcePodstawowej(riso.ToString() + " " + JednostkiKolumn.Cell("R04_Riso"), out riso, out unit);
                    Raport.DajWartoscWJednostcePodstawowej(ra.ToString() + " " + JednostkiKolumn.Cell("R04_Ra"), out ra, out unit);

                    if (riso >= ra)
                        evaluation = 1;
                    else
                        evaluation = -1;
                }

                if (!double.TryParse(ValueNeed("R04_Ts", ID), out ts))
                    ts = double.NaN;
                if (!double.TryParse(ValueNeed("R04_Ta", ID), out ta))
                    ta = double.NaN;
                // Ts is compared with the stored R04_Ta, not with the Ta converted for the fuse
                // lookup.
                if (!double.IsNaN(ts) && !double.IsNaN(ta) && evaluation != -1)
                {
                    Raport.DajWartoscWJednostcePodstawowej(ts.ToString() + " " + JednostkiKolumn.Cell("R04_Ts"), out ts, out unit);
                    Raport.DajWartoscWJednostcePodstawowej(ta.ToString() + " " + JednostkiKolumn.Cell("R04_Ta"), out ta, out unit);

                    if (ts <= ta)
                        evaluation = 1;
                    else
                        evaluation = -1;
                }
            }
        }



        StringBuilder sb = new StringBuilder();
        List<object> parametry = new List<object>();

        // Parameters follow the clause order Evaluate, FuseIa, Za, then the ID for the WHERE
        // clause, to match OleDb's positional ? binding.
        if (evaluation != int.MinValue)
        {
            sb.Append("`R00_Evaluate`=?");
            parametry.Add(evaluation.ToString());
        }

        if (FuseIa != null)
        {
            if (sb.Length > 0)
                sb.Append(",");
            sb.Append("`R04_FuseIa`=?");
            parametry.Add(FuseIa);
        }

        if (Za != null)
        {
            if (sb.Length > 0)
                sb.Append(",");
            sb.Append("`R04_Za`=?");
            parametry.Add(Za);
        }



        if (sb.Length > 0)
        {
            sb.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
            sb.Append(" WHERE `R00k_1_ID`=?");
            parametry.Add(int.Parse(ID));
            System.Data.OleDb.OleDbCommand com = new System.Data.OleDb.OleDbCommand(sb.ToString(), _Connection,ObiektCofniec.DajAktualnySavePoint());
            foreach (object parametr in parametry)
                com.Parameters.AddWithValue("?", parametr);
            com.ExecuteNonQuery();
            com.Dispose();
            // Drops this row's cache entry so it no longer holds the values from before the
            // UPDATE.
            if (cache.ContainsKey(int.Parse(ID)))
                cache.Remove(int.Parse(ID));
        }
    }
}
