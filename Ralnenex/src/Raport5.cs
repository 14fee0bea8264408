/*
 * Sets the R05_RCDTa time from R05_S: "P" gives 500, anything else 200. Each row is then rated on
 * Ud against Ul, TRCD against RCDTa, Ia against the RCDIdn range for the RCD type, and the
 * R05_Test result. WyliczPola only fills RCDTa in memory. WyliczWynik also rates the stored row
 * and writes the rating and any new RCDTa in one parameterised UPDATE.
 */
using System.Collections.Generic;
using System.Text;

internal class Raport5 : Raport
{
    public Raport5(ref System.Data.OleDb.OleDbConnection connection,ref SavePointObjeckt obiektCofniec)
        : base(ref connection,EnumRaportow.R05,ref obiektCofniec)
    {
        WczytajDane();
    }

    public override void WyliczPola(ref DataStorage dane)
    {
        // Any R05_S other than "P" gives 200. The value is stored without unit text, unlike the
        // "500 ms" used in WyliczWynik.
        if (dane.Cell("R05_S","") == "P")
            dane.AddOrEditCell("R05_RCDTa", "500");
        else
            dane.AddOrEditCell("R05_RCDTa", "200");
    }

    public override void WyliczWynik(string ID, string pole)
    {
        // rdcTa is set only when R05_S changed or for "ALL". It then replaces the stored RCDTa,
        // both in the trip-time check and in the UPDATE.
        string rdcTa = null;
        if (pole == "R05_S" || pole == "ALL")
        {
            if (ValueNeed("R05_S", ID) == "P")
                rdcTa = "500 ms";
            else
                rdcTa = "200 ms";
        }



        int evaluation = int.MinValue;
        if (ValueNeed("R00_Evaluate", ID) != "2")
        {
            if (pole == "R05_S" || pole == "R05_Ud" || pole == "R05_Ul" || pole == "R05_Test" || pole == "R05_RCDIdn" || pole == "R05_Ia" || pole == "R05_TRCD" || pole == "R05_RCDTa" || pole == "ALL" || pole == "FUSE")
            {
                evaluation = 0;

                double ud = double.NaN;
                double ul = double.NaN;
                double trcd = double.NaN;
                double rcdTa = double.NaN;
                double idn = double.NaN;
                double ia = double.NaN;

                string rcdType = "";
                string test = "";
                string unit="";

                if (!double.TryParse(ValueNeed("R05_Ud", ID), out ud))
                    ud = double.NaN;
                if (!double.TryParse(ValueNeed("R05_Ul", ID), out ul))
                    ul = double.NaN;
                if (!double.TryParse(ValueNeed("R05_RCDTa", ID), out rcdTa))
                    rcdTa = double.NaN;
                // Turns the new time text back into a number before rdcTa is reformatted for the
                // write further down, so the check uses the limit just chosen.
                if (rdcTa!=null)
                    Raport.DajWartoscWJednosceSpecjalnej(rdcTa, true, JednostkiKolumn.Cell("R05_RCDTa"), ZaokragleniaKolumn.Cell("R05_RCDTa"), out unit, out rcdTa);
                if (!double.TryParse(ValueNeed("R05_TRCD", ID), out trcd))
                    trcd = double.NaN;
                if (!double.TryParse(ValueNeed("R05_RCDIdn", ID), out idn))
                    idn = double.NaN;
                if (!double.TryParse(ValueNeed("R05_Ia", ID), out ia))
                    ia = double.NaN;
                rcdType = ValueNeed("R05_RCDType", ID);
                test = ValueNeed("R05_Test", ID);

                // Starts from a pass, and each later step can only fail the rating or withdraw it
                // to int.MinValue. Order decides the result: a later range failure can turn a
                // withdrawn rating into -1. A missing RCD type or current withdraws an earlier -1.
                evaluation = 1;
                if (!double.IsNaN(ud) && !double.IsNaN(ul))
                {
                    Raport.DajWartoscWJednostcePodstawowej(ud.ToString() + " " + JednostkiKolumn.Cell("R05_Ud"), out ud, out unit);
                    Raport.DajWartoscWJednostcePodstawowej(ul.ToString() + " " + JednostkiKolumn.Cell("R05_Ul"), out ul, out unit);

                    if (ud <= ul)
                        evaluation = 1;
                    else
                        evaluation = -1;
                }

                if (!double.IsNaN(trcd) && !double.IsNaN(rcdTa))
                {
                    Raport.DajWartoscWJednostcePodstawowej(trcd.ToString() + " " + JednostkiKolumn.Cell("R05_TRCD"), out trcd, out unit);
                    Raport.DajWartoscWJednostcePodstawowej(rcdTa.ToString() + " " + JednostkiKolumn.Cell("R05_RCDTa"), out rcdTa, out unit);

                    // Example: with RCDTa 200 ms, a trip time of 250 ms fails and 150 ms keeps the
                    // rating.
                    if (trcd > rcdTa)
                        evaluation = -1;
                }
                else
                    evaluation = int.MinValue;//inaczej nie mogę sprawdzić, stąd brak oceny

                // Type names are accepted with or without brackets. Example for AC with RCDIdn 30
                // mA: Ia between 15 and 30 mA passes. An unknown type leaves the rating as it is.
                if (rcdType != null && !double.IsNaN(idn) && !double.IsNaN(ia))
                    switch (rcdType)
                    {
                        case "[AC]":
                        case "AC":
                            if (ia < idn * 0.5 || ia > idn)
                                evaluation = -1;
                            break;
                        case "[A]":
                        case "A":
                            if (ia < idn * 0.35 || ia > idn * 1.4)
                                evaluation = -1;
                            break;
                        case "[B]":
                        case "B":
                            if (ia < idn * 0.5 || ia > idn * 2)
                                evaluation = -1;
                            break;
                    }
                else
                    evaluation = int.MinValue;//inaczej nie mogę sprawdzić, stąd brak oceny

                // The test result is applied last and overrides everything above. "-1" forces a
                // fail and an empty value leaves the row unrated; other values keep the computed
                // rating.
                if (test == "-1")
                    evaluation = -1;
                if (test == "")
                    evaluation = int.MinValue;
            }
        }


        StringBuilder sb = new StringBuilder();
        List<object> parametry = new List<object>();

        if (evaluation!=int.MinValue)
        {
            sb.Append("`R00_Evaluate`=?");
            parametry.Add(evaluation.ToString());
        }

        // Formatting with the column unit and rounding overwrites rdcTa only now, after the rating
        // has used its earlier text.
        if (rdcTa != null)
        {
            string unit = JednostkiKolumn.Cell("R05_RCDTa");
            string zaokr = ZaokragleniaKolumn.Cell("R05_RCDTa");
            Raport.DajWartoscWJednosceSpecjalnej(rdcTa, unit, zaokr, out rdcTa);
            if (sb.Length > 0)
                sb.Append(",");
            sb.Append("`R05_RCDTa`=?");
            parametry.Add(rdcTa);
        }

        



        if (sb.Length > 0)
        {
            sb.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
            sb.Append(" WHERE `R00k_1_ID`=?");
            // The ID is bound last because OleDb matches ? placeholders by position. The command
            // runs inside the transaction from ObiektCofniec.DajAktualnySavePoint().
            parametry.Add(int.Parse(ID));
            System.Data.OleDb.OleDbCommand com = new System.Data.OleDb.OleDbCommand(sb.ToString(), _Connection,ObiektCofniec.DajAktualnySavePoint());
            foreach (object parametr in parametry)
                com.Parameters.AddWithValue("?", parametr);
            com.ExecuteNonQuery();
            com.Dispose();
            if (cache.ContainsKey(int.Parse(ID)))
                cache.Remove(int.Parse(ID));
        }
    }
}
