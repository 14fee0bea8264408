/*
 * Sets R00_Evaluate for an R13 row from one comparison: R13_Rs_UVW must be at least R13_Ra_UVW
 * once both are converted through their column units. When a comparison ran, the mark is written
 * by ID in an UPDATE within the current savepoint transaction and the row is dropped from cache.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;

namespace RalneNex
{
    class Raport13 : Raport
    {
        public Raport13(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R13, ref obiektCofniec)
        {
            WczytajDane();
        }

        #region Override i dziedziczone
        /// <summary>
        /// Wylicza tylko pole Ocena działania dla raportu i pomiaru przekazanego w ID. Aktualizuje je w bazie.
        /// </summary>
        /// <param name="pole">wskazuje pole, które uległo zmianie ("ALL" - wszystkie)</param>
        /// <param name="ID">ciąg znaków wskazujący pomiar</param>
        public override void WyliczWynik(string ID, string pole)
        {
            int ocena = int.MinValue;
            // A comparison happens only when the stored mark is not "2" and the changed field is
            // either column or "ALL"; otherwise ocena stays int.MinValue.
            if (ValueNeed("R00_Evaluate", ID) != "2")
            {
                if (pole == "R13_Rs_UVW" || pole == "R13_Ra_UVW" || pole == "ALL")
                {
                    double Rs_UVW, Ra_UVW;
                    if (!double.TryParse(ValueNeed("R13_Rs_UVW", ID), out Rs_UVW)) Rs_UVW = double.NaN;
                    if (!double.TryParse(ValueNeed("R13_Ra_UVW", ID), out Ra_UVW)) Ra_UVW = double.NaN;

                    // If either value does not parse, nothing is written and the stored mark
                    // stays.
                    if (!double.IsNaN(Rs_UVW) && !double.IsNaN(Ra_UVW))
                    {
                        string jednostka = null;
                        Raport.DajWartoscWJednostcePodstawowej(Rs_UVW + " " + JednostkiKolumn.Cell("R13_Rs_UVW"), out Rs_UVW, out jednostka);
                        Raport.DajWartoscWJednostcePodstawowej(Ra_UVW + " " + JednostkiKolumn.Cell("R13_Ra_UVW"), out Ra_UVW, out jednostka);
                        // For example, 2 against 1 gives 1, and 0.5 against 1 gives -1.
                        if (Rs_UVW >= Ra_UVW)
                            ocena = 1;
                        else
                            ocena = -1;
                    }
                }
            }
            // The UPDATE is built only when a mark exists; ID is its single positional parameter
            // and must parse as an integer.
            StringBuilder zapytanie = new StringBuilder();
            if (ocena != int.MinValue)
                zapytanie.Append("`R00_Evaluate`='" + ocena.ToString() + "'");

            if (zapytanie.Length > 0)
            {
                zapytanie.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
                zapytanie.Append(" WHERE `R00k_1_ID`=?");
                OleDbCommand ODBC = new OleDbCommand(zapytanie.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
                ODBC.Parameters.AddWithValue("?", int.Parse(ID));
                ODBC.ExecuteNonQuery();
                ODBC.Dispose();
                //Wyczyść zmieniony wiersz z pamięci
                if (cache.ContainsKey(int.Parse(ID)))
                    cache.Remove(int.Parse(ID));
            }
        }
        #endregion
    }
}
