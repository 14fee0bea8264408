/*
 * Sets R00_Evaluate for an R12 row by checking eight numeric columns against their paired limits
 * together with the external mark R12_OcenaZewnetrzna. WyliczWynik reads every value by ID and
 * converts each one through its column unit. It writes only the mark, in an UPDATE inside the
 * current savepoint transaction, then drops the row from cache.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;

namespace RalneNex
{
    class Raport12 : Raport
    {
        public Raport12(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R12, ref obiektCofniec)
        {
            WczytajDane();
        }

        /// <summary>
        /// Wylicza tylko pole Ocena działania dla raportu i pomiaru przekazanego w ID. Aktualizuje je w bazie.
        /// </summary>
        /// <param name="pole">wskazuje pole, które uległo zmianie</param>
        /// <param name="ID">ciąg znaków wskazujący pomiar</param>
        public override void WyliczWynik(string ID, string pole)
        {
            // The pole argument is never consulted, so any changed field triggers a full
            // recalculation; ocena stays int.MinValue when there is nothing to write.
            int ocena = int.MinValue;

            // A stored mark of "2" skips evaluation, leaving nothing to write.
            if (ValueNeed("R00_Evaluate", ID) != "2")
            {
                double Ros, Roa, Rpos, Rpoa, Rps, Rpa, RPEs, RPEa;
                // Each column that does not parse becomes NaN.
                if (!double.TryParse(ValueNeed("R12_Ros", ID), out Ros)) Ros = double.NaN;
                if (!double.TryParse(ValueNeed("R12_Roa", ID), out Roa)) Roa = double.NaN;
                if (!double.TryParse(ValueNeed("R12_Rpos", ID), out Rpos)) Rpos = double.NaN;
                if (!double.TryParse(ValueNeed("R12_Rpoa", ID), out Rpoa)) Rpoa = double.NaN;
                if (!double.TryParse(ValueNeed("R12_RRps", ID), out Rps)) Rps = double.NaN;
                if (!double.TryParse(ValueNeed("R12_RRpa", ID), out Rpa)) Rpa = double.NaN;
                if (!double.TryParse(ValueNeed("R12_RPEs", ID), out RPEs)) RPEs = double.NaN;
                if (!double.TryParse(ValueNeed("R12_RPEa", ID), out RPEa)) RPEa = double.NaN;
                int OcenaZ;
                // int.MinValue marks a missing or unparsable external mark.
                if (!int.TryParse(ValueNeed("R12_OcenaZewnetrzna", ID), out OcenaZ)) OcenaZ = int.MinValue;

                string jednostka = null;
                // All nine inputs are required; if any is missing, the stored mark is left as it
                // is.
                if (!double.IsNaN(Ros) && !double.IsNaN(Roa) && !double.IsNaN(Rpos) && !double.IsNaN(Rpoa) && !double.IsNaN(Rps) && !double.IsNaN(Rpa) && !double.IsNaN(RPEs) && !double.IsNaN(RPEa) && OcenaZ != int.MinValue)
                {
                    // Each value is rejoined with its own column unit and converted, so a pair
                    // stored in different units is compared on one scale.
                    Raport.DajWartoscWJednostcePodstawowej(Ros + " " + JednostkiKolumn.Cell("R12_Ros"), out Ros, out jednostka);
                    Raport.DajWartoscWJednostcePodstawowej(Roa + " " + JednostkiKolumn.Cell("R12_Roa"), out Roa, out jednostka);
                    Raport.DajWartoscWJednostcePodstawowej(Rpos + " " + JednostkiKolumn.Cell("R12_Rpos"), out Rpos, out jednostka);
                    Raport.DajWartoscWJednostcePodstawowej(Rpoa + " " + JednostkiKolumn.Cell("R12_Rpoa"), out Rpoa, out jednostka);
                    Raport.DajWartoscWJednostcePodstawowej(Rps + " " + JednostkiKolumn.Cell("R12_RRps"), out Rps, out jednostka);
                    Raport.DajWartoscWJednostcePodstawowej(Rpa + " " + JednostkiKolumn.Cell("R12_RRpa"), out Rpa, out jednostka);
                    Raport.DajWartoscWJednostcePodstawowej(RPEs + " " + JednostkiKolumn.Cell("R12_RPEs"), out RPEs, out jednostka);
                    Raport.DajWartoscWJednostcePodstawowej(RPEa + " " + JednostkiKolumn.Cell("R12_RPEa"), out RPEa, out jednostka);
                    // Passes only if Ros ≥ Roa, Rpos ≥ Rpoa, Rps ≥ Rpa, RPEs ≤ RPEa and the
                    // external mark is 1; for example, all limits met but an external mark of 0
                    // gives -1.
                    if (Ros >= Roa && Rpos >= Rpoa && Rps >= Rpa && RPEs <= RPEa && OcenaZ == 1)
                        ocena = 1;
                    else
                        ocena = -1;
                }
            }

            StringBuilder zapytanie = new StringBuilder();
            if (ocena != int.MinValue)
                zapytanie.Append("`R00_Evaluate`='" + ocena.ToString() + "'");

            if (zapytanie.Length > 0)
            {
                zapytanie.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
                zapytanie.Append(" WHERE `R00k_1_ID`=?");
                OleDbCommand ODBC = new OleDbCommand(zapytanie.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
                // ID is the only bound parameter; int.Parse throws on a non-integer ID.
                ODBC.Parameters.AddWithValue("?", int.Parse(ID));
                ODBC.ExecuteNonQuery();
                ODBC.Dispose();
                //Wyczyść zmieniony wiersz z pamięci
                if (cache.ContainsKey(int.Parse(ID)))
                    cache.Remove(int.Parse(ID));
            }
        }
    }
}
