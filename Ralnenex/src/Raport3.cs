/*
 * Derives the R03 values Ra = Ul·Ko/FuseIa, Ud = Ra·FuseIa and Ik = Uo/Rs, and rates each row by
 * comparing Rs with Ra and Ud with Ul. WyliczPola fills these values into an in-memory
 * DataStorage. WyliczWynik reads the stored row through ValueNeed and recomputes only what depends
 * on the changed column named by pole: everything for "ALL", and only Ra, Ud and the rating for
 * "FUSE". It then writes the results back in one parameterised UPDATE. Values computed earlier in
 * a call feed later steps, so Ra must come before Ud, and both before the rating.
 */
using System.Collections.Generic;
using System.Text;

internal class Raport3 : Raport
{
    public Raport3(ref System.Data.OleDb.OleDbConnection connection,ref SavePointObjeckt obiektCofniec)
        : base(ref connection,EnumRaportow.R03,ref obiektCofniec)
    {
        WczytajDane();
    }

    /// <summary>
    /// Works only on the cells of dane and writes results back into it, with no database access.
    /// Each input cell is parsed together with its unit text. A failed parse or a zero divisor
    /// leaves the result cell empty rather than untouched.
    /// </summary>
    public override void WyliczPola(ref DataStorage dane)
    {
        bool sukces;
        string RaValue = null;

        double fuseia=double.NaN;
        double ul=double.NaN;
        double ra = double.NaN;
        double ko = double.NaN;

        sukces = true;
        string unit;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R03_Ul"), out ul, out unit))
            sukces = false;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R03_FuseIa"), out fuseia, out unit))
            sukces = false;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R03_Ko"), out ko, out unit))
            sukces = false;

        // Example: Ul 50 V, Ko 1 and FuseIa 10 A give Ra = 50 / 10 × 1 = 5 Ω. A FuseIa of 0 writes
        // an empty Ra instead of an infinite one.
        if (sukces && fuseia!=0)
        {//Ra=Ul*Ko/Ip
            ra = ul / fuseia * ko;
            string zaokr = ZaokragleniaKolumn.Cell("R03_Ra", "-1");
            // The raw ohm value is passed as text with the Ω suffix, together with the R03_Ra
            // column unit and rounding setting. The formatted string comes back in RaValue.
            Raport.DajWartoscWJednosceSpecjalnej(ra.ToString() + " " + "Ω", JednostkiKolumn.Cell("R03_Ra"), zaokr.ToString(), out RaValue);
        }
        else
            RaValue = "";
        // Only a null result skips the write. An empty string still overwrites the cell, which
        // clears an old Ra when its inputs are incomplete.
        if (RaValue != null)
            dane.AddOrEditCell("R03_Ra", RaValue);



        string UdValue = null;

        ra = double.NaN;
        fuseia = double.NaN;

        sukces = true;
        // Reads the R03_Ra cell written just above, so Ud follows the freshly computed Ra. An
        // empty Ra fails the parse and makes Ud empty too.
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R03_Ra"), out ra, out unit))
            sukces = false;
        if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R03_FuseIa"), out fuseia, out unit))
            sukces = false;

        // Example: Ra 5 Ω and FuseIa 10 A give Ud = 50 V.
        if (sukces)
        {//Ud=Ra*Ip
            string zaokr = ZaokragleniaKolumn.Cell("R03_Ud", "-1");
            Raport.DajWartoscWJednosceSpecjalnej((ra * fuseia).ToString() + " " + "V", JednostkiKolumn.Cell("R03_Ud"), zaokr.ToString(), out UdValue);
        }
        else
            UdValue = "";
        if (UdValue != null)
            dane.AddOrEditCell("R03_Ud", UdValue);
        
        string IkValue=null;
        double Ik=double.NaN;
        double Uo = double.NaN;
        double Rs = double.NaN;

        sukces = true;

        // Rs and Uo are read with plain double.TryParse, so a cell that also holds unit text fails
        // here and Ik becomes empty. The bare numbers are given their column units only
        // afterwards.
        if (!double.TryParse(dane.Cell("R03_Rs"), out Rs))
            sukces = false;

        if (!double.TryParse(dane.Cell("R03_Uo"), out Uo))
            sukces = false;

        // Example: Uo 230 V over Rs 2 Ω gives Ik = 115 A. An Rs of 0 writes an empty Ik.
        if (sukces && Rs!=0)
        {
            unit = Rs.ToString() + " " + JednostkiKolumn.Cell("R03_Rs");
            Raport.DajWartoscWJednostcePodstawowej(unit, out Rs, out unit);
            unit = Uo.ToString() + " " + JednostkiKolumn.Cell("R03_Uo");
            Raport.DajWartoscWJednostcePodstawowej(unit, out Uo, out unit);

            Ik = Uo / Rs;

            // A missing or non-integer rounding setting for R03_Ik becomes -1.
            int zaokr = -1;
            if (!int.TryParse(ZaokragleniaKolumn.Cell("R03_Ik"), out zaokr))
                zaokr = -1;
            Raport.DajWartoscWJednosceSpecjalnej(Ik.ToString() + " " + "A", JednostkiKolumn.Cell("R03_Ik"), zaokr.ToString(), out IkValue);
        }
        else
            IkValue = "";

        if (IkValue != null)
            dane.AddOrEditCell("R03_Ik", IkValue);


    }

    /// <summary>
    /// ID is the row key and pole is the changed column. Each block below runs only for the columns
    /// its result depends on. A null result was not recomputed and stays out of the UPDATE. An
    /// empty string was recomputed from missing inputs and is written as empty.
    /// </summary>
    public override void WyliczWynik(string ID, string pole)
    {
        string RaValue=null;
        if (pole == "R03_Ul" || pole == "R03_FuseIa" || pole == "R03_Ko" || pole == "ALL" || pole == "FUSE")
        {//Ra=Ul*Ko/Ip
            double ra = double.NaN;
            double fuseia = double.NaN;
            double ul=double.NaN;
            double ko = double.NaN;

            bool sukces = true;
            // Stored values are bare numbers, so each one is parsed first and then given its
            // column unit for the conversion below.
            if (!double.TryParse(ValueNeed("R03_Ul", ID), out ul))
                sukces = false;
            if (!double.TryParse(ValueNeed("R03_FuseIa", ID), out fuseia))
                sukces = false;
            if (!double.TryParse(ValueNeed("R03_Ko", ID), out ko))
                sukces = false;

            if (sukces && fuseia!=0)
            {
                string unit = ul.ToString() + " " + JednostkiKolumn.Cell("R03_Ul");
                Raport.DajWartoscWJednostcePodstawowej(unit, out ul, out unit);
                unit = fuseia.ToString() + " " + JednostkiKolumn.Cell("R03_FuseIa");
                Raport.DajWartoscWJednostcePodstawowej(unit, out fuseia, out unit);
                unit = ko.ToString() + " " + JednostkiKolumn.Cell("R03_Ko");
                Raport.DajWartoscWJednostcePodstawowej(unit, out ko, out unit);

                ra = ul / fuseia * ko;

                string zaokr = ZaokragleniaKolumn.Cell("R03_Ra", "-1");
                Raport.DajWartoscWJednosceSpecjalnej(ra.ToString() +" "+"Ω", JednostkiKolumn.Cell("R03_Ra"), zaokr.ToString(), out RaValue);
            }
            else
                RaValue = "";
        }

        string UdValue = null;
        if (pole == "R03_Ul" || pole == "R03_FuseIa" || pole == "R03_Ra" || pole == "R03_Ko" || pole == "ALL" || pole == "FUSE")
        {//Ud=Ra*Ip
            double ud = double.NaN;
            double ra = double.NaN;
            double fuseia = double.NaN;

            bool sukces = true;
            // Prefers the Ra computed earlier in this call. When that is null, empty or does not
            // parse, the stored R03_Ra is used instead.
            if (!double.TryParse(RaValue, out ra) && !double.TryParse(ValueNeed("R03_Ra", ID), out ra))
                sukces = false;
            if (!double.TryParse(ValueNeed("R03_FuseIa", ID), out fuseia))
                sukces = false;

            if (sukces)
            {
                string unit = ra.ToString() + " " + JednostkiKolumn.Cell("R03_Ra");
                Raport.DajWartoscWJednostcePodstawowej(unit, out ra, out unit);
                unit = fuseia.ToString() + " " + JednostkiKolumn.Cell("R03_FuseIa");
                Raport.DajWartoscWJednostcePodstawowej(unit, out fuseia, out unit);

                ud = ra * fuseia;

                string zaokr = ZaokragleniaKolumn.Cell("R03_Ud", "-1");
                Raport.DajWartoscWJednosceSpecjalnej(ud.ToString() +" "+"V", JednostkiKolumn.Cell("R03_Ud"), zaokr.ToString(), out UdValue);
            }
            else
                UdValue = "";
        }
         string IkValue=null;
        if (pole == "R03_Ik" || pole == "R03_Rs" || pole == "R03_Uo" || pole == "ALL")
        {//Ik = Uo / Rs

            double ik = double.NaN;
            double uo = double.NaN;
            double rs = double.NaN;
            string unit = "";

            bool sukces = true;
            if (!double.TryParse(ValueNeed("R03_Rs", ID), out rs))
                sukces = false;
            if (!double.TryParse(ValueNeed("R03_Uo", ID), out uo))
                sukces = false;

            if (sukces)
            {
                unit = rs.ToString() + " " + JednostkiKolumn.Cell("R03_Rs");
                Raport.DajWartoscWJednostcePodstawowej(unit, out rs, out unit);
                unit = uo.ToString() + " " + JednostkiKolumn.Cell("R03_Uo");
                Raport.DajWartoscWJednostcePodstawowej(unit, out uo, out unit);

                // Unlike WyliczPola, a zero Rs here yields Ik 0 instead of an empty value.
                if (rs != 0)
                    ik = uo / rs;
                else
                    ik = 0;

                int zaokr = -1;
                if (!int.TryParse(ZaokragleniaKolumn.Cell("R03_Ik"), out zaokr))
                    zaokr = -1;
                Raport.DajWartoscWJednosceSpecjalnej(ik.ToString() +" "+"A", JednostkiKolumn.Cell("R03_Ik"), zaokr.ToString(), out IkValue);
            }
            else
                IkValue = "";
        }




        // int.MinValue means no rating, which keeps R00_Evaluate out of the UPDATE. A stored value
        // of "2" skips rating entirely.
        int evaluation = int.MinValue;
        if (ValueNeed("R00_Evaluate", ID) != "2")
        {
            // RaValue != null covers every change that recomputed Ra. The rating starts at 0, and
            // 0 is what gets written if neither comparison has its data.
            if (pole == "R03_Rs" || RaValue != null || pole == "R03_Ud" || pole == "R03_Ul" || pole == "ALL" || pole == "FUSE")
            {
                evaluation = 0;

                double ra = double.NaN;
                double rs = double.NaN;
                double ud = double.NaN;
                double ul = double.NaN;

                string unitToCompare = "";


                // If RaValue is "" (no device) it does not parse, so ra is NaN and the Ud check
                // rates the row. Ud, as in its own calculation above, is taken from this call when
                // it was computed here, else from the row.
                if (RaValue != null)
                {
                    if (!double.TryParse(RaValue, out ra))
                        ra = double.NaN;
                }
                else
                    if (!double.TryParse(ValueNeed("R03_Ra", ID), out ra))
                        ra = double.NaN;

                if (!double.TryParse(ValueNeed("R03_Rs", ID), out rs))
                    rs = double.NaN;
                if (!double.TryParse(UdValue, out ud) && !double.TryParse(ValueNeed("R03_Ud", ID), out ud))
                    ud = double.NaN;
                if (!double.TryParse(ValueNeed("R03_Ul", ID), out ul))
                    ul = double.NaN;

                // Example: Rs 4 Ω against Ra 5 Ω gives 1; Rs 6 Ω gives -1.
                if (!double.IsNaN(rs) && !double.IsNaN(ra))
                {
                    Raport.DajWartoscWJednostcePodstawowej(rs.ToString() + " " + JednostkiKolumn.Cell("R03_Rs"), out rs, out unitToCompare);
                    Raport.DajWartoscWJednostcePodstawowej(ra.ToString() + " " + JednostkiKolumn.Cell("R03_Ra"), out ra, out unitToCompare);

                    if (rs <= ra)
                        evaluation = 1;
                    else
                        evaluation = -1;
                }

                if (!double.IsNaN(ud) && !double.IsNaN(ul))
                {
                    Raport.DajWartoscWJednostcePodstawowej(ud.ToString() + " " + JednostkiKolumn.Cell("R03_Ud"), out ud, out unitToCompare);
                    Raport.DajWartoscWJednostcePodstawowej(ul.ToString() + " " + JednostkiKolumn.Cell("R03_Ul"), out ul, out unitToCompare);

                    // After a failed Rs check this branch can only give -1. When only the Ud data
                    // is present, it decides the rating alone. Example: Ud 60 V against Ul 50 V
                    // gives -1 whatever the Rs check said.
                    if (ud <= ul && evaluation!=-1)
                        evaluation = 1;
                    else
                        evaluation = -1;
                }

            }
        }

        // The SET list holds only recomputed values, with a comma before every clause after the
        // first. OleDb binds ? placeholders by position, so parameters must be added in clause
        // order, with the row ID last.
        StringBuilder sb = new StringBuilder();
        List<object> parametry = new List<object>();

        if (evaluation!=int.MinValue)
        {
            sb.Append("`R00_Evaluate`=?");
            parametry.Add(evaluation.ToString());
        }

        if (IkValue!=null)
        {
            if (sb.Length > 0)
                sb.Append(",");
            sb.Append("`R03_Ik`=?");
            parametry.Add(IkValue);
        }

        if (RaValue != null)
        {
            if (sb.Length > 0)
                sb.Append(",");
            sb.Append("`R03_Ra`=?");
            parametry.Add(RaValue);
        }

        if (UdValue != null)
        {
            if (sb.Length > 0)
                sb.Append(",");
            sb.Append("`R03_Ud`=?");
            parametry.Add(UdValue);
        }

        if (sb.Length > 0)
        {
            sb.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
            sb.Append(" WHERE `R00k_1_ID`=?");
            parametry.Add(int.Parse(ID));
            // Runs on the shared connection inside the transaction returned by
            // ObiektCofniec.DajAktualnySavePoint(). int.Parse(ID) throws if ID is not an integer.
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
