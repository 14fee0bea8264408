/*
 * Rates R06 rows from the R06_Test result and, for a passed test, from Rs and Ra. This method
 * computes nothing else and writes only R00_Evaluate.
 */
using System.Collections.Generic;
using System.Text;

internal class Raport6 : Raport
{
    public Raport6(ref System.Data.OleDb.OleDbConnection connection,ref SavePointObjeckt obiektCofniec)
        : base(ref connection,EnumRaportow.R06,ref obiektCofniec)
    {
        WczytajDane();
    }


    public override void WyliczWynik(string ID, string pole)
    {
        int evaluation = int.MinValue;
        if (ValueNeed("R00_Evaluate", ID) != "2")
        {
            // The rating is recomputed only for changes to Rs, Ra or Test, or for "ALL".
            if (pole == "R06_Rs" || pole == "R06_Ra" || pole == "R06_Test" || pole == "ALL")
            {
                int test0 = int.MinValue;
                if (!int.TryParse(ValueNeed("R06_Test", ID), out test0))
                    test0 = int.MinValue;
                // A Test value that is missing or not an integer ends the method at once, so
                // nothing is written.
                if (test0 == int.MinValue) return;

                if (test0 == -1) evaluation = -1;
                // Only 1 and -1 produce a rating. Any other integer, such as 0, leaves it unset,
                // and no UPDATE runs. A passed test stays 1 unless Ra is below Rs; for example, Ra
                // 2 Ω with Rs 5 Ω gives -1.
                if (test0 == 1)
                {
                    evaluation = 1;
                    double rs = double.NaN;
                    double ra = double.NaN;
                    string unit = "";
                    if (!double.TryParse(ValueNeed("R06_Rs", ID), out rs))
                        rs = double.NaN;
                    if (!double.TryParse(ValueNeed("R06_Ra", ID), out ra))
                        ra = double.NaN;
                    if (!double.IsNaN(rs) && !double.IsNaN(ra))
                    {
                        Raport.DajWartoscWJednostcePodstawowej(rs.ToString() + " " + JednostkiKolumn.Cell("R06_Rs"), out rs, out unit);
                        Raport.DajWartoscWJednostcePodstawowej(ra.ToString() + " " + JednostkiKolumn.Cell("R06_Ra"), out ra, out unit);

                        if (ra < rs)
                            evaluation = -1;
                    }
                }
            }
        }

        StringBuilder sb = new StringBuilder();
        List<object> parametry = new List<object>();

        if (evaluation != int.MinValue)
        {
            sb.Append("`R00_Evaluate`=?");
            parametry.Add(evaluation.ToString());
        }

        if (sb.Length > 0)
        {
            sb.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
            sb.Append(" WHERE `R00k_1_ID`=?");
            // The row ID is the last positional parameter and fills the WHERE placeholder.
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
