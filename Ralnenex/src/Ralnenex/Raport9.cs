/*
 * Computes R09_Rsx from Rs, the factor K20 and the value L, and sets R00_Evaluate by checking that
 * R09_Rsx does not exceed the requirement R09_Ra. WyliczPola fills R09_Rsx in a DataStorage row
 * held in memory. WyliczWynik recalculates from stored values read by ID and writes R09_Rsx and
 * the mark in one UPDATE inside the transaction from DajAktualnySavePoint, then drops the row from
 * cache. Nothing is written for a row whose stored mark is "2".
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;

namespace RalneNex
{
    class Raport9 : Raport
    {
        public Raport9(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R09, ref obiektCofniec)
        {
            WczytajDane();
        }

        #region Override inne
        /// <summary>
        /// Wylicza pola - przeliczoną rezystancję
        /// </summary>
        /// <param name="dane">dane do obliczeń</param>
        public override void WyliczPola(ref DataStorage dane)
        {
            bool dalej = true;
            string wynik_string = null;
            double wynik = double.NaN;
            double Rs = double.NaN;
            double K20 = double.NaN;
            double L = double.NaN;
            string jednostka;
            // Only Rs is required; an L that fails to convert counts as 0 and a K20 that fails
            // counts as 1, so with both absent the result is Rs alone.
            if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R09_Rs"), out Rs, out jednostka)) dalej = false;
            if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R09_L"), out L, out jednostka)) L = 0;
            if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R09_K20"), out K20, out jednostka)) K20 = 1;

            if (dalej)
            {
                // The parsed Rs is rejoined with the R09_Rs column unit and converted again.
                jednostka = Rs + " " + JednostkiKolumn.Cell("R09_Rs");
                Raport.DajWartoscWJednostcePodstawowej(jednostka, out Rs, out jednostka);
                wynik = Rs * K20;
                // L scales the result only above 1000: Rs 2 and K20 1.5 give 3, L 2500 turns that
                // into 3 × 2500 / 1000 = 7.5, and L 800 leaves 3.
                if (L > 1000)
                    wynik = wynik * L / 1000;
                string p_zaokr = ZaokragleniaKolumn.Cell("R09_Rsx");
                // This overload also hands back a number through wynik, and the cell receives that
                // number as text; wynik_string only decides whether anything is stored.
                Raport.DajWartoscWJednosceSpecjalnej(wynik + " Ω", false, JednostkiKolumn.Cell("R09_Rsx"), p_zaokr, out wynik_string, out wynik);
            }
            else
                wynik_string = null;

            // When Rs fails, wynik_string is null and R09_Rsx is left unchanged.
            if (wynik_string != null)
                dane.AddOrEditCell("R09_Rsx", wynik.ToString());
        }

        /// <summary>
        /// Wylicza przeliczoną rezystancję i pole Ocena działania dla raportu i pomiaru przekazanego w ID. Aktualizuje je w bazie.
        /// </summary>
        /// <param name="pole">wskazuje pole, które uległo zmianie ("ALL" - wszystkie)</param>
        /// <param name="ID">ciąg znaków wskazujący pomiar</param>
        public override void WyliczWynik(string ID, string pole)
        {
            // Null means R09_Rsx was not recalculated; an empty string means Rs was missing, which
            // writes an empty R09_Rsx and leaves the mark at 0.
            string zaokrąglenie = null;
            int ocena = int.MinValue;
            // A change to Rs, K20, L or "ALL" recalculates with the same defaults and the same L
            // scaling as WyliczPola.
            if (pole == "R09_Rs" || pole == "R09_K20" || pole == "R09_L" || pole == "ALL")
            {
                double wynik = double.NaN;
                double Rs = double.NaN;
                double K20 = double.NaN;
                double L = double.NaN;
                bool dalej = true;
                if (!double.TryParse(ValueNeed("R09_Rs", ID), out Rs)) { dalej = false; }
                if (!double.TryParse(ValueNeed("R09_K20", ID), out K20)) K20 = 1;
                if (!double.TryParse(ValueNeed("R09_L", ID), out L)) L = 0;
                if (dalej)
                {
                    string jednostka = Rs + " " + JednostkiKolumn.Cell("R09_Rs");
                    Raport.DajWartoscWJednostcePodstawowej(jednostka, out Rs, out jednostka);
                    wynik = Rs * K20;
                    if (L > 1000)
                        wynik = wynik * L / 1000;
                    string p_zaokr = ZaokragleniaKolumn.Cell("R09_Rsx");
                    Raport.DajWartoscWJednosceSpecjalnej(wynik + " Ω", JednostkiKolumn.Cell("R09_Rsx"), p_zaokr, out zaokrąglenie);
                }
                else
                    zaokrąglenie = "";
            }

            // A stored "2" skips the block, so even a recalculated R09_Rsx is not saved.
            if (ValueNeed("R00_Evaluate", ID) != "2")
            {
                if (pole == "R09_Rsx" || pole == "R09_Ra" || zaokrąglenie != null || pole == "ALL")
                {
                    ocena = 0;                //do tego miejsca - założyłem, że będę zmieniał ocenę. Zmieni się na " != int.MinValue"
                    double wynik = double.NaN;
                    double wymaganie = double.NaN;
                    string jednostka = "";
                    // The fresh value is preferred because the stored R09_Rsx has not been updated
                    // yet.
                    if (zaokrąglenie != null)
                    {
                        if (!double.TryParse(zaokrąglenie, out wynik))
                            wynik = double.NaN;
                    }
                    else if (!double.TryParse(ValueNeed("R09_Rsx", ID), out wynik)) wynik = double.NaN;
                    if (!double.TryParse(ValueNeed("R09_Ra", ID), out wymaganie)) wymaganie = double.NaN;
                    // Either side missing leaves the mark at 0; for example Rsx 7.5 with Ra 10
                    // gives 1, and with Ra 5 gives -1.
                    if (!double.IsNaN(wynik) && !double.IsNaN(wymaganie))
                    {
                        Raport.DajWartoscWJednostcePodstawowej(wynik + " " + JednostkiKolumn.Cell("R09_Rsx"), out wynik, out jednostka);
                        Raport.DajWartoscWJednostcePodstawowej(wymaganie + " " + JednostkiKolumn.Cell("R09_Ra"), out wymaganie, out jednostka);
                        // Passes when the corrected resistance is at most the requirement.
                        if (wynik <= wymaganie)
                            ocena = 1;
                        else
                            ocena = -1;
                    }
                }

                StringBuilder zapytanie = new StringBuilder();
                if (ocena != int.MinValue)
                    zapytanie.Append("`R00_Evaluate`='" + ocena.ToString() + "'");

                if (zaokrąglenie != null)
                {
                    if (zapytanie.Length > 0)
                        zapytanie.Append(",");
                    zapytanie.Append("`R09_Rsx`=?");
                }

                if (zapytanie.Length > 0)
                {
                    zapytanie.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
                    zapytanie.Append(" WHERE `R00k_1_ID`=?");
                    OleDbCommand ODBC = new OleDbCommand(zapytanie.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
                    // OleDb binds ? by position, so the R09_Rsx value must be added before the ID
                    // to match the SQL; int.Parse throws on a non-integer ID.
                    if (zaokrąglenie != null)
                        ODBC.Parameters.AddWithValue("?", zaokrąglenie);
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
