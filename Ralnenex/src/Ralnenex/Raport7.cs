/*
 * Computes R00_Evaluate for R07 by requiring every filled, readable value among six columns to
 * reach the limit R07_Ra, and counts rows for statistics. WyliczPola evaluates a DataStorage row
 * held in memory and always writes the mark into it. WyliczWynik does the same from stored values
 * read by ID, writes the mark with an UPDATE inside the transaction from DajAktualnySavePoint, and
 * drops the row from cache. The static StatystykaRaportu runs four COUNT queries on the table
 * named after the given EnumRaportow member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;

namespace RalneNex
{
    class Raport7 : Raport
    {
        public Raport7(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R07, ref obiektCofniec)
        {
            WczytajDane();
        }

        /// <summary>
        /// Statystyka raportu
        /// </summary>
        /// <param name="raport">typ raportu - wyliczeniowy</param>
        /// <param name="connection">połączenie</param>
        /// <param name="obiektCofniec">obiekt do cofania zmian</param>
        /// <param name="liczba1">liczba stanowisk (łącznie)</param>
        /// <param name="liczba2">liczba połączeń (łącznie)</param>
        /// <param name="liczba3">liczba połączeń z oceną</param>
        /// <param name="liczba4">liczba połączeń z rezystancją międzyfazową</param>
        public static void StatystykaRaportu(EnumRaportow raport, ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec,
                                out int liczba1, out int liczba2, out int liczba3, out int liczba4)
        {
            // A count keeps -1 only when ExecuteScalar returns null or an exception stops the run
            // before it; int.TryParse sets the count to 0 when the result text does not parse.
            liczba1 = -1;
            liczba2 = -1;
            liczba3 = -1;
            liczba4 = -1;
            try
            {
                // The table name is the enum member name, so EnumRaportow.R07 queries `R07`; this
                // count takes rows whose R00_RowType starts with T.
                OleDbCommand odbc = new OleDbCommand("SELECT COUNT(*) FROM `" + Enum.GetName(typeof(EnumRaportow), raport) + "` WHERE `R00_RowType` LIKE 'T%'", connection, obiektCofniec.DajAktualnySavePoint());
                object wynik = odbc.ExecuteScalar();
                if (wynik != null)
                    int.TryParse(wynik.ToString(), out liczba1);

                // Rows whose R00_RowType starts with P.
                odbc = new OleDbCommand("SELECT COUNT(*) FROM `" + Enum.GetName(typeof(EnumRaportow), raport) + "` WHERE `R00_RowType` LIKE 'P%'", connection, obiektCofniec.DajAktualnySavePoint());
                wynik = odbc.ExecuteScalar();
                if (wynik != null)
                    int.TryParse(wynik.ToString(), out liczba2);

                // Counts P rows with a non-empty R00_Name where L1L2, L2L3 and L3L1 are not all
                // filled and at least one PEN column is; empty strings and NULL both count as
                // empty.
                odbc = new OleDbCommand("SELECT COUNT(*) FROM `" + Enum.GetName(typeof(EnumRaportow), raport) +
                    "`WHERE  `R00_RowType` LIKE 'P%'  AND (`R00_Name`<>'' AND `R00_Name` IS NOT NULL)AND  " +
                    "NOT((`R07_L1L2`<>'' AND `R07_L1L2` IS NOT NULL) AND (`R07_L2L3`<>'' AND `R07_L2L3` IS NOT NULL) AND (`R07_L3L1`<>'' AND `R07_L3L1` IS NOT NULL)) AND " +
                    "((`R07_L1PEN`<>'' AND `R07_L1PEN` IS NOT NULL) OR (`R07_L2PEN`<>'' AND `R07_L2PEN` IS NOT NULL) OR (`R07_L3PEN`<>'' AND `R07_L3PEN` IS NOT NULL) )"
                    , connection, obiektCofniec.DajAktualnySavePoint());
                wynik = odbc.ExecuteScalar();
                if (wynik != null)
                    int.TryParse(wynik.ToString(), out liczba3);

                // Counts P rows with at least one of L1L2, L2L3 or L3L1 filled; unlike the
                // previous count, this one does not require R00_Name.
                odbc = new OleDbCommand("SELECT COUNT(*) FROM `" + Enum.GetName(typeof(EnumRaportow), raport) + "` WHERE `R00_RowType` LIKE 'P%' AND ((`R07_L1L2` <> '' AND `R07_L1L2` IS NOT NULL) OR (`R07_L2L3` <> '' AND `R07_L2L3` IS NOT NULL) OR (`R07_L3L1` IS NOT NULL AND `R07_L3L1` <> ''))", connection, obiektCofniec.DajAktualnySavePoint());
                wynik = odbc.ExecuteScalar();
                if (wynik != null)
                    int.TryParse(wynik.ToString(), out liczba4);
            }
            catch (Exception ex)
            {
                // Failures are only logged; counts set before the failing query keep their values
                // and the rest stay -1.
                Logger.WriteError("Problem z wyznaczeniem statystyk dla " + Enum.GetName(typeof(EnumRaportow), raport) + ": " + ex.Message);
            }

        }

        #region Override i dziedziczone
        /// <summary>
        /// Wylicza pola - głównie ocenę działania
        /// </summary>
        /// <param name="dane">dane do obliczeń</param>
        public override void WyliczPola(ref DataStorage dane)
        {
            // The columns are checked in this order, stopping at the first failure.
            List<string> lista = new List<string>();
            lista.AddRange(new string[] { "R07_L1L2", "R07_L2L3", "R07_L3L1", "R07_L1PEN", "R07_L2PEN", "R07_L3PEN" });
            // A result of 0 means no comparison was made, because the requirement was missing or
            // no reading was usable.
            int ocena = 0;
            double wymaganie = double.NaN;

            string jednostka;
            // Only the text before the first space is parsed, so "0.5 MΩ" gives 0.5; an empty
            // first piece leaves the requirement NaN and the mark 0.
            if (!double.TryParse(dane.Cell("R07_Ra", " ").Split(' ')[0], out wymaganie)) wymaganie = double.NaN;
            if (!double.IsNaN(wymaganie))
            {
                // The requirement is rejoined with the R07_Ra column unit, and each reading below
                // with its own column unit, before they are compared.
                Raport.DajWartoscWJednostcePodstawowej(wymaganie + " " + JednostkiKolumn.Cell("R07_Ra"), out wymaganie, out jednostka);
                for (int i = 0; i < lista.Count; i++)
                {
                    if (ocena == -1) break;
                    double wynik = double.NaN;
                    string dana = dane.Cell(lista[i], null);
                    if (dana != null && dana.Length > 0)
                    {
                        // A reading that starts with ">" once spaces are removed, or that contains
                        // "OFL", becomes positive infinity and passes any finite requirement.
                        if (dana.Replace(" ", null).StartsWith(">") || dana.IndexOf("OFL") > -1)
                        {
                            wynik = double.PositiveInfinity;
                        }
                        else if (!double.TryParse(dana, out wynik))
                            wynik = double.NaN;
                        // Empty or unparsable readings are skipped and do not change the mark.
                        if (!double.IsNaN(wynik))
                        {
                            Raport.DajWartoscWJednostcePodstawowej(wynik + " " + JednostkiKolumn.Cell(lista[i]), out wynik, out jednostka);
                            // Passes when the reading is at least the requirement. With
                            // requirement 1 and readings "250", "> 999", "", "abc", "0.8" in
                            // matching units, the first two give 1, the next two are skipped, and
                            // "0.8" gives -1 and ends the loop.
                            if (wymaganie <= wynik)
                                ocena = 1;
                            else
                            {
                                ocena = -1;
                                break;
                            }
                        }
                    }
                }
            }
            // The mark is stored even when it is 0.
            dane.AddOrEditCell("R00_Evaluate", ocena.ToString());
        }

        /// <summary>
        /// Wylicza tylko pole Ocena działania dla raportu i pomiaru przekazanego w ID. Aktualizuje je w bazie.
        /// </summary>
        /// <param name="pole">wskazuje pole, które uległo zmianie ("ALL" - wszystkie)</param>
        /// <param name="ID">ciąg znaków wskazujący pomiar</param>
        public override void WyliczWynik(string ID, string pole)
        {
            List<string> lista = new List<string>();
            lista.AddRange(new string[] { "R07_L1L2", "R07_L2L3", "R07_L3L1", "R07_L1PEN", "R07_L2PEN", "R07_L3PEN" });
            int ocena = int.MinValue;

            if (ValueNeed("R00_Evaluate", ID) != "2")
            {
                // Only a change to one of the six columns or "ALL" triggers recalculation; a
                // change to R07_Ra or any other field leaves ocena at int.MinValue, so nothing is
                // written.
                if (lista.Contains(pole) || pole == "ALL")
                {
                    ocena = 0;                //do tego miejsca - założyłem, że będę zmieniał ocenę. Zmieni się na " != int.MinValue"
                    double wymaganie = double.NaN;
                    string jednostka = "";
                    // The stored requirement is parsed whole, without the split used in
                    // WyliczPola.
                    if (!double.TryParse(ValueNeed("R07_Ra", ID), out wymaganie)) wymaganie = double.NaN;
                    if (!double.IsNaN(wymaganie))
                    {
                        Raport.DajWartoscWJednostcePodstawowej(wymaganie + " " + JednostkiKolumn.Cell("R07_Ra"), out wymaganie, out jednostka);
                        for (int i = 0; i < lista.Count; i++)
                        {
                            if (ocena == -1) break;
                            double wynik = double.NaN;
                            string dana = ValueNeed(lista[i], ID);
                            if (dana != null && dana.Length > 0)
                            {
                                if (dana.Replace(" ", null).StartsWith(">") || dana.IndexOf("OFL") > -1)
                                {
                                    wynik = double.PositiveInfinity;
                                }
                                else if (!double.TryParse(dana, out wynik))
                                    wynik = double.NaN;
                                if (!double.IsNaN(wynik))
                                {
                                    Raport.DajWartoscWJednostcePodstawowej(wynik + " " + JednostkiKolumn.Cell(lista[i]), out wynik, out jednostka);
                                    if (wymaganie <= wynik)
                                        ocena = 1;
                                    else
                                    {
                                        ocena = -1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The update sits inside the "2" check, so a stored "2" is never overwritten.
                StringBuilder zapytanie = new StringBuilder();
                if (ocena != int.MinValue)
                    zapytanie.Append("`R00_Evaluate`='" + ocena.ToString() + "'");

                if (zapytanie.Length > 0)
                {
                    zapytanie.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
                    zapytanie.Append(" WHERE `R00k_1_ID`=?");
                    OleDbCommand ODBC = new OleDbCommand(zapytanie.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
                    // int.Parse throws on a non-integer ID before the command runs.
                    ODBC.Parameters.AddWithValue("?", int.Parse(ID));
                    ODBC.ExecuteNonQuery();
                    ODBC.Dispose();
                    //Wyczyść zmieniony wiersz z pamięci
                    if (cache.ContainsKey(int.Parse(ID)))
                        cache.Remove(int.Parse(ID));
                }
            }
        }

        #endregion
    }
}
