/*
 * Computes R10_Rsx as Rs times Kg and sets R00_Evaluate by comparing it with the requirement
 * R10_Ra. WyliczPola fills R10_Rsx in a DataStorage row held in memory. WyliczWynik reads a stored
 * row by ID and recalculates whatever the changed field affects. It writes R10_Rsx and
 * R00_Evaluate in one UPDATE inside the transaction from DajAktualnySavePoint, then drops the row
 * from cache. A stored R00_Evaluate of "2" blocks any write.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;

namespace RalneNex
{
    class Raport10 : Raport
    {
        public Raport10(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
            : base(ref connection, EnumRaportow.R10, ref obiektCofniec)
        {
            WczytajDane();
        }

        #region Override i dziedziczone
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
            double Kg = double.NaN;
            string jednostka;
            // If either input fails to convert, dalej turns false, the product is skipped and
            // R10_Rsx is overwritten with an empty string; the unit returned here is discarded.
            if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R10_Rs"), out Rs, out jednostka)) dalej = false;
            if (!Raport.DajWartoscWJednostcePodstawowej(dane.Cell("R10_Kg"), out Kg, out jednostka)) dalej = false;

            if (dalej)
            {
                // The parsed number is joined to the unit configured for the R10_Rs column and
                // converted again, so the product uses that unit; for example Rs 0.5 and Kg 1.2
                // give 0.6.
                jednostka = Rs + " " + JednostkiKolumn.Cell("R10_Rs");
                Raport.DajWartoscWJednostcePodstawowej(jednostka, out Rs, out jednostka);
                wynik = Rs * Kg;

                string p_zaokr = ZaokragleniaKolumn.Cell("R10_Rsx");
                // Appending " Ω" marks the product as ohms; it is then expressed in the unit and
                // rounding set for R10_Rsx and returned as text.
                Raport.DajWartoscWJednosceSpecjalnej(wynik + " Ω", JednostkiKolumn.Cell("R10_Rsx"), p_zaokr, out wynik_string);
            }
            else
                wynik_string = "";

            if (wynik_string != null)
                dane.AddOrEditCell("R10_Rsx", wynik_string);
        }

        /// <summary>
        /// Wylicza przeliczoną rezystancję i pole Ocena działania dla raportu i pomiaru przekazanego w ID. Aktualizuje je w bazie.
        /// </summary>
        /// <param name="pole">wskazuje pole, które uległo zmianie ("ALL" - wszystkie)</param>
        /// <param name="ID">ciąg znaków wskazujący pomiar</param>
        public override void WyliczWynik(string ID, string pole)
        {
            // Null means R10_Rsx was not recalculated, and an empty string means it was but an
            // input was missing; ocena stays int.MinValue when there is no mark to write.
            string zaokrąglenie = null;
            int ocena = int.MinValue;
            if (pole == "R10_Rs" || pole == "R10_Kg" || pole == "ALL")
            {
                double wynik = double.NaN;
                double Rs = double.NaN;
                double Kg = double.NaN;
                bool dalej = true;
                if (!double.TryParse(ValueNeed("R10_Rs", ID), out Rs)) dalej = false;
                if (!double.TryParse(ValueNeed("R10_Kg", ID), out Kg)) dalej = false;
                if (dalej)
                {
                    string jednostka = Rs + " " + JednostkiKolumn.Cell("R10_Rs");
                    Raport.DajWartoscWJednostcePodstawowej(jednostka, out Rs, out jednostka);
                    wynik = Rs * Kg;
                    Raport.DajWartoscWJednosceSpecjalnej(wynik + " Ω", JednostkiKolumn.Cell("R10_Rsx"), ZaokragleniaKolumn.Cell("R10_Rsx"), out zaokrąglenie);
                }
                else
                    zaokrąglenie = "";
            }

            // With a stored mark of "2" the whole block is skipped, so a freshly recalculated
            // R10_Rsx is not saved either.
            if (ValueNeed("R00_Evaluate", ID) != "2")
            {
                if (pole == "R10_Test" || pole == "R10_Rsx" || pole == "R10_Ra" || zaokrąglenie != null || pole == "ALL")
                {
                    ocena = 0;                //do tego miejsca - założyłem, że będę zmieniał ocenę. Zmieni się na " != int.MinValue"
                    // A stored R10_Test of "-1" fails the row without any comparison.
                    if (ValueNeed("R10_Test", ID) == "-1")
                    {
                        ocena = -1;
                    }
                    else
                    {
                        double wynik = double.NaN;
                        double wymaganie = double.NaN;
                        string jednostka = "";
                        // The fresh value is preferred because the stored R10_Rsx has not been
                        // updated yet; an empty one fails to parse and leaves ocena at 0.
                        if (zaokrąglenie != null)
                        {
                            jednostka = zaokrąglenie;
                            if (!double.TryParse(jednostka, out wynik))
                                wynik = double.NaN;
                        }
                        else if (!double.TryParse(ValueNeed("R10_Rsx", ID), out wynik)) wynik = double.NaN;
                        if (!double.TryParse(ValueNeed("R10_Ra", ID), out wymaganie)) wymaganie = double.NaN;
                        if (!double.IsNaN(wynik) && !double.IsNaN(wymaganie))
                        {
                            Raport.DajWartoscWJednostcePodstawowej(wynik + " " + JednostkiKolumn.Cell("R10_Rsx"), out wynik, out jednostka);
                            Raport.DajWartoscWJednostcePodstawowej(wymaganie + " " + JednostkiKolumn.Cell("R10_Ra"), out wymaganie, out jednostka);
                            // Passes when the requirement is at least the result: Rsx 0.6 with Ra
                            // 1 gives 1, with Ra 0.5 gives -1; a missing value on either side
                            // leaves 0.
                            if (wymaganie >= wynik)
                                ocena = 1;
                            else
                                ocena = -1;
                        }
                    }
                }

                StringBuilder zapytanie = new StringBuilder();
                if (ocena != int.MinValue)
                    zapytanie.Append("`R00_Evaluate`='" + ocena.ToString() + "'");

                if (zaokrąglenie != null)
                {
                    if (zapytanie.Length > 0)
                        zapytanie.Append(",");
                    zapytanie.Append("`R10_Rsx`=?");
                }

                if (zapytanie.Length > 0)
                {
                    zapytanie.Insert(0, "UPDATE `" + NazwaStringRaportu + "` SET ");
                    zapytanie.Append(" WHERE `R00k_1_ID`=?");
                    // OleDb binds ? placeholders by position, so the R10_Rsx value is added before
                    // the ID to match the SQL; int.Parse throws on a non-integer ID before the
                    // command runs.
                    OleDbCommand ODBC = new OleDbCommand(zapytanie.ToString(), _Connection, ObiektCofniec.DajAktualnySavePoint());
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
