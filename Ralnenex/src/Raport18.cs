/*
 * Evaluates rows of report R18 by comparing three phase-to-PE values (U, V, W) with the limit in
 * R18_Ra_UVW. The result, 1, -1 or null, goes into R00_Evaluate of the same row through an UPDATE
 * run on the shared connection inside the transaction from ObiektCofniec. The row is then dropped
 * from the base class cache. The constructor loads the report's data through the base class's
 * WczytajDane.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;

class Raport18 : Raport
{
    public Raport18(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec) :
        base(ref connection, EnumRaportow.R18, ref obiektCofniec)
    {
        WczytajDane();
    }

    public override void WyliczWynik(string ID, string pole)
    {
        // int.MinValue marks "no result" and is written to the database as SQL null.
        Int32 wynik = int.MinValue;                 //wynik 1,-1 lub null
        // Recomputes only when one of the four inputs changed or when every field is requested
        // with "ALL"; other fields leave R00_Evaluate untouched.
        if (pole == "R18_U_PE" || pole == "R18_V_PE" || pole == "R18_W_PE" || pole == "R18_Ra_UVW" || pole == "ALL")
        {
            double R18_U_PE;
            double R18_V_PE;
            double R18_W_PE;
            double R18_Ra_UVW;
            #region odczyt
            // A value that is empty or doesn't parse becomes NaN, so a missing input clears the
            // evaluation instead of being taken as 0.
            if (!double.TryParse(ValueNeed("R18_U_PE", ID), out R18_U_PE))
            {
                R18_U_PE = double.NaN;
            }
            if (!double.TryParse(ValueNeed("R18_V_PE", ID), out R18_V_PE))
            {
                R18_V_PE = double.NaN;
            }
            if (!double.TryParse(ValueNeed("R18_W_PE", ID), out R18_W_PE))
            {
                R18_W_PE = double.NaN;
            }
            if (!double.TryParse(ValueNeed("R18_Ra_UVW", ID), out R18_Ra_UVW))
            {
                R18_Ra_UVW = double.NaN;
            }
            #endregion
            StringBuilder scCommendSql;

            if (!double.IsNaN(R18_U_PE) && !double.IsNaN(R18_V_PE) && !double.IsNaN(R18_W_PE) && !double.IsNaN(R18_Ra_UVW))
            {
                string jednostka = null;
                // Each number is rejoined with its column's unit text and parsed back into the
                // base unit, so columns in different units compare correctly; jednostka is
                // overwritten on each call.
                DajWartoscWJednostcePodstawowej(R18_U_PE.ToString() + " " + JednostkiKolumn.Cell("R18_U_PE"), out R18_U_PE, out jednostka);
                DajWartoscWJednostcePodstawowej(R18_V_PE.ToString() + " " + JednostkiKolumn.Cell("R18_V_PE"), out R18_V_PE, out jednostka);
                DajWartoscWJednostcePodstawowej(R18_W_PE.ToString() + " " + JednostkiKolumn.Cell("R18_W_PE"), out R18_W_PE, out jednostka);
                DajWartoscWJednostcePodstawowej(R18_Ra_UVW.ToString() + " " + JednostkiKolumn.Cell("R18_Ra_UVW"), out R18_Ra_UVW, out jednostka);

                // Passes only when all three values reach the limit, equality included: with U=2,
                // V=1.5, W=0.8 and Ra=1 in base units, W fails and the result is -1.
                if (R18_U_PE >= R18_Ra_UVW && R18_V_PE >= R18_Ra_UVW && R18_W_PE >= R18_Ra_UVW)
                {
                    wynik = (int)1;
                }
                else
                {
                    wynik = (int)-1;
                }
            }
            scCommendSql = new StringBuilder();
            if (wynik != int.MinValue)
            {
                scCommendSql.Append("`R00_Evaluate`='" + wynik.ToString() + "'");
            }
            else
            {
                scCommendSql.Append("`R00_Evaluate`=null");
            }
            if (scCommendSql.Length > 0)
            {
                // Builds, for example, UPDATE `table` SET `R00_Evaluate`='1' WHERE `R00k_1_ID`=12;
                // ID is inserted unquoted, so it has to be a number.
                scCommendSql.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
                scCommendSql.Append(" WHERE `R00k_1_ID`=" + ID);
                OleDbCommand odcRaport18Update = new OleDbCommand(scCommendSql.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
                odcRaport18Update.ExecuteNonQuery();
                odcRaport18Update.Dispose();
                // Drops the cached row so the next read shows the new evaluation; int.Parse throws
                // on a non-numeric ID.
                if (cache.ContainsKey(int.Parse(ID))) { cache.Remove(int.Parse(ID)); }
            }
        }
    }
}
