/*
 * Computes R00_Evaluate for R08 by requiring every filled, readable value among ten columns to
 * reach the limit R08_Ra, and counts rows for statistics. WyliczPola evaluates a DataStorage row
 * in memory and always stores the mark in it. WyliczWynik repeats the same rule on stored values
 * read by ID and writes the mark with an UPDATE in the transaction from DajAktualnySavePoint, then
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
    class Raport8 : Raport
    {
        public Raport8(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R08, ref obiektCofniec)
        {
            WczytajDane();
        }

        /// <summary>
        /// Wylicza pola - głównie ocenę działania
        /// </summary>
        /// <param name="dane">dane do obliczeń</param>
        public override void WyliczPola(ref DataStorage dane)
        {
            // All ten columns, including R08_PEN, are checked in this order, and the loop stops at
            // the first reading below the requirement.
            List<string> lista = new List<string>();
            lista.AddRange(new string[] { "R08_L1L2", "R08_L2L3", "R08_L3L1", "R08_L1PE", "R08_L2PE", "R08_L3PE", "R08_L1N", "R08_L2N", "R08_L3N", "R08_PEN" });
            // A result of 0 means no comparison happened.
            int ocena = 0;
            double wymaganie = double.NaN;
            string jednostka;
            // Only the text before the first space is parsed, so "1 MΩ" gives 1; an empty first
            // piece leaves the requirement NaN and the mark 0.
            if (!double.TryParse(dane.Cell("R08_Ra", " ").Split(' ')[0], out wymaganie)) wymaganie = double.NaN;
            if (!double.IsNaN(wymaganie))
            {
                // The requirement and each reading are converted through their own column units
                // before they are compared.
                Raport.DajWartoscWJednostcePodstawowej(wymaganie + " " + JednostkiKolumn.Cell("R08_Ra"), out wymaganie, out jednostka);
                for (int i = 0; i < lista.Count; i++)
                {
                    if (ocena == -1) break;
                    double wynik = double.NaN;
                    string dana = dane.Cell(lista[i], null);
                    if (dana != null && dana.Length > 0)
                    {
                        // A reading beginning with ">" after spaces are removed, or containing
                        // "OFL", counts as positive infinity and always passes a finite
                        // requirement; unparsable text becomes NaN and is skipped.
                        if (dana.Replace(" ", null).StartsWith(">") || dana.IndexOf("OFL") > -1)
                        {
                            wynik = double.PositiveInfinity;
                        }
                        else if (!double.TryParse(dana, out wynik))
                            wynik = double.NaN;
                        if (!double.IsNaN(wynik))
                        {
                            Raport.DajWartoscWJednostcePodstawowej(wynik + " " + JednostkiKolumn.Cell(lista[i]), out wynik, out jednostka);
                            // Passes when the reading is at least the requirement: with
                            // requirement 1 and readings "5", "", "0.3" in matching units, the
                            // mark goes to 1, stays 1 past the empty cell, then becomes -1 and the
                            // loop ends.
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
            lista.AddRange(new string[] { "R08_L1L2", "R08_L2L3", "R08_L3L1", "R08_L1PE", "R08_L2PE", "R08_L3PE", "R08_L1N", "R08_L2N", "R08_L3N", "R08_PEN" });
            // int.MinValue means there is no mark to write.
            int ocena = int.MinValue;

            if (ValueNeed("R00_Evaluate", ID) != "2")
            {
                // Only one of the ten columns or "ALL" triggers recalculation; any other field
                // name, including R08_Ra, leaves ocena at int.MinValue and nothing is written.
                if (lista.Contains(pole) || pole == "ALL")
                {
                    ocena = 0;                //do tego miejsca - założyłem, że będę zmieniał ocenę. Zmieni się na " != int.MinValue"
                    double wymaganie = double.NaN;
                    string jednostka = "";
                    // The stored requirement is parsed whole here, without splitting on a space.
                    if (!double.TryParse(ValueNeed("R08_Ra", ID), out wymaganie)) wymaganie = double.NaN;
                    if (!double.IsNaN(wymaganie))
                    {
                        Raport.DajWartoscWJednostcePodstawowej(wymaganie + " " + JednostkiKolumn.Cell("R08_Ra"), out wymaganie, out jednostka);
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

                // The UPDATE is built inside the "2" check, so a stored "2" is never replaced.
                StringBuilder zapytanie = new StringBuilder();
                if (ocena != int.MinValue)
                    zapytanie.Append("`R00_Evaluate`='" + ocena.ToString() + "'");

                if (zapytanie.Length > 0)
                {
                    zapytanie.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
                    zapytanie.Append(" WHERE `R00k_1_ID`=?");
                    OleDbCommand ODBC = new OleDbCommand(zapytanie.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
                    // ID is the only positional parameter; int.Parse throws on a non-integer ID.
                    ODBC.Parameters.AddWithValue("?", int.Parse(ID));
                    ODBC.ExecuteNonQuery();
                    ODBC.Dispose();
                    //Wyczyść zmieniony wiersz z pamięci
                    if (cache.ContainsKey(int.Parse(ID)))
                        cache.Remove(int.Parse(ID));
                }
            }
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
            // first; an unparsable result text makes int.TryParse set it to 0.
            liczba1 = -1;
            liczba2 = -1;
            liczba3 = -1;
            liczba4 = -1;
            try
            {
                // The table name is the enum member name, so EnumRaportow.R08 queries `R08`; this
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
                // filled and at least one of the L1PE to L3PE or L1N to L3N columns is; R08_PEN is
                // not part of this test.
                odbc = new OleDbCommand("SELECT COUNT(*) FROM `" + Enum.GetName(typeof(EnumRaportow), raport) + "` WHERE `R00_RowType` LIKE 'P%' AND " +
                    " (`R00_Name`<>'' AND `R00_Name` IS NOT NULL) AND " +
                    "  NOT((`R08_L1L2`<>'' AND `R08_L1L2` IS NOT NULL) AND (`R08_L2L3`<>'' AND `R08_L2L3` IS NOT NULL) AND (`R08_L3L1`<>'' AND `R08_L3L1` IS NOT NULL))AND " +
                    "((`R08_L1PE`<>'' AND `R08_L1PE` IS NOT NULL)OR(`R08_L2PE`<>'' AND `R08_L2PE` IS NOT NULL)OR(`R08_L3PE`<>'' AND `R08_L3PE` IS NOT NULL)OR" +
                    "(`R08_L1N`<>'' AND `R08_L1N` IS NOT NULL)OR(`R08_L2N`<>'' AND `R08_L2N` IS NOT NULL)OR(`R08_L3N`<>'' AND `R08_L3N` IS NOT NULL))"
                    , connection, obiektCofniec.DajAktualnySavePoint());
                wynik = odbc.ExecuteScalar();
                if (wynik != null)
                    int.TryParse(wynik.ToString(), out liczba3);

                // Counts P rows with a non-empty R00_Name and at least one of L1L2, L2L3 or L3L1
                // filled; empty strings and NULL both count as empty.
                odbc = new OleDbCommand("SELECT COUNT(*) FROM `" + Enum.GetName(typeof(EnumRaportow), raport) + "` WHERE `R00_RowType` LIKE 'P%' AND " +
                    "(`R00_Name`<>'' AND `R00_Name` IS NOT NULL) AND " +
                    "(((`R08_L1L2` <> '') AND (`R08_L1L2` IS NOT NULL)) OR ((`R08_L2L3` <> '') AND (`R08_L2L3` IS NOT NULL)) OR ((`R08_L3L1` <> '') AND (`R08_L3L1` IS NOT NULL)) )", connection, obiektCofniec.DajAktualnySavePoint());
                wynik = odbc.ExecuteScalar();
                if (wynik != null)
                    int.TryParse(wynik.ToString(), out liczba4);
            }
            catch (Exception ex)
            {
                // Failures are only logged; counts set before the failing query are kept and the
                // rest stay -1.
                Logger.WriteError("Problem z wyznaczeniem statystyk dla " + Enum.GetName(typeof(EnumRaportow), raport) + ": " + ex.Message);
            }

        }

    }
}
