/*
 * Turns a meter reading such as "1500 mV" into a number in base units plus a unit symbol, and
 * reports whether the result can be used. It tidies the text, inserts a space if the number and
 * suffix run together, and parses the number. It then takes the unit from the end of the suffix
 * and applies any SI prefix as a multiplier. Bad input returns false, with a value that depends on
 * the kind of failure.
 */
using System;
using System.Globalization;

namespace EuroSkaner
{
	public class ValueOperation
	{
		public static bool DajWartoscWJednostcePodstawowej(string wartosc, out double liczba, out string jednostka)
		{
            try
            {
                // Null or empty input gives double.Epsilon and false, unlike the other failures,
                // which give 0 or NaN.
                if (wartosc == null || wartosc.Length == 0)
                {
                    liczba = double.Epsilon;
                    jednostka = "";
                    return false;
                }

				if (wartosc.Trim() == "---") 
				{ 
					liczba = double.NaN;
               		jednostka = "";
					return false;
				}

                // Overflow markers are the only case that returns infinity together with true.
                if (wartosc.IndexOf("OFL")>-1 || wartosc.IndexOf("∞") > -1 || wartosc.IndexOf(double.PositiveInfinity.ToString()) > -1)
                {
                    liczba = double.PositiveInfinity;
                    jednostka = "";
                    return true;
                }

                Double multiplier = 1;
				jednostka = "";
				wartosc = wartosc.Replace("Ohm", "Ω");
                wartosc = wartosc.Replace("Ω", "Ω");
                // "+", ">" and "<" are removed; a minus sign stays with the number.
                wartosc = wartosc.Replace("+", null);
                wartosc = wartosc.Replace(">", null);
                wartosc = wartosc.Replace("<", null);
                wartosc = wartosc.Trim();
				// With "1500mV", the first try parses "1500mV" and fails, the second tries "1500m"
				// and fails, and the third inserts the space before "mV" and succeeds. A very
				// short non-numeric string can make Insert throw, which the catch turns into
				// false.
				if (wartosc.IndexOf(' ')==-1)
				{//niektóre mierniki w simple protocole mają wartości zapisane bez spacji - trzeba je dodać
					Double d;
					String tempST = wartosc;
					for (int i = 0; i<3; i++)
					{
						if (i>0)  tempST = wartosc.Insert(wartosc.Length-i," ");
						if (Double.TryParse(tempST.Split(' ')[0], out d))
						{
							wartosc = tempST;
							break;
						}
					}
				}
				String[] dzielenie = wartosc.Split(' ');
                String liczbaString = "0";
                String opis = "";
                if (dzielenie.Length >= 1)
                {
                    // Both '.' and ',' become the culture's currency decimal separator, so either
                    // form parses.
                    liczbaString = dzielenie[0].Replace(".", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                }
                if (dzielenie.Length >= 2)
                {
                    opis = dzielenie[1];
                }

                // An unparsable number becomes 0 and the result is false.
                if (!double.TryParse(liczbaString, out liczba))
                { 
                    liczba = 0;
                    return false;
                }

				
				if (opis.Length > 0)
				{ 
					// "VA" is tested first; otherwise the trailing 'A' would give unit "A" with
					// leftover "V" and a multiplier of 1.
					if (opis.EndsWith("VA"))
					{
						jednostka = "VA";
					}
					else
					switch(opis[opis.Length-1].ToString())
                    {
						case "A":
                            jednostka = "A";
                            break;
						case "V":
							jednostka = "V";
                            break;
						case "Ω":
                            jednostka = "Ω";
                            break;
                        case "s":
                            jednostka = "s";
                            break;
                    }
				
					// Whatever text is left after removing the unit is the prefix; an unknown or
					// empty prefix falls to the default multiplier of 1.
					if (jednostka.Length > 0) opis = opis.Replace(jednostka, null);
							
					switch(opis)
					{ 
						case "p":
							multiplier = Math.Pow(10, -12);
                            break;
						case "n":
							multiplier = Math.Pow(10, -9);
                            break;
						case "μ": 
							multiplier = Math.Pow(10, -6);
                            break;
						case "m":
							multiplier = Math.Pow(10, -3);
                            break;
						case "k":
							multiplier = Math.Pow(10, 3);
                            break;
                        case "M":
							multiplier = Math.Pow(10, 6);
                            break;
						case "G":
							multiplier = Math.Pow(10, 9);
                            break;
						default:
							multiplier = Math.Pow(10, 0);
                            break;
                    }
				}
				// Example: 1500 × 10^-3 = 1.5 with unit "V".
				liczba = liczba * multiplier;
                // A product that overflows to infinity returns 0 and false.
                if (Double.IsInfinity(liczba)) //sprawdzenie czy nie lecimy w wieczność
                {
                    liczba = 0;
                    jednostka = "";
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception gives 0, an empty unit and false.
                liczba = 0;
                jednostka = "";
                return false;
            }

		}
	}
}
