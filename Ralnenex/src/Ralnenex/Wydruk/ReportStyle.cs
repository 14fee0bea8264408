/*
 * Builds per-element default style dictionaries, merges saved dictionaries into Styl objects, and
 * converts a finished style for grayscale printing. GetKeyAndValues(typ) starts from the shared
 * defaults and overrides keys for each element type; GetStyle and GetStylFromDictionary both apply
 * a dictionary through UstawStyl. Values are strings, and some are report expressions starting
 * with "=" that the report evaluates per row, which SetStyleForBlackAndWhite and
 * ConvertStringToColor treat specially.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace RalneNex.Wydruk
{
    /// <summary>
    /// Style wydruku ustawiane przez uzytkownika (frmSetup). Styl jednego elementu raportu to
    /// slownik kluczy Styl (FontFamily, FontSize, FontStyle, FontWeight, Color, BackgroundColor,
    /// TextAlign) zapisany w ustawieniach pod nazwa ReportStyleType.
    /// </summary>
    public static class ReportStyle
    {
        /// <summary>
        /// Wartosci poczatkowe wspolne dla wszystkich elementow: domyslne z StaleRaportu.
        /// </summary>
        public static Dictionary<string, string> GetKeyAndValues()
        {
            // A new dictionary on each call, so callers can change it without affecting other
            // elements.
            Dictionary<string, string> slownik = new Dictionary<string, string>();
            slownik["FontFamily"] = StaleRaportu.FontFamily;
            // The size is stored as text and parsed back to an integer in UstawStyl.
            slownik["FontSize"] = StaleRaportu.FontSize.ToString();
            slownik["FontStyle"] = StaleRaportu.FontStyle;
            slownik["FontWeight"] = StaleRaportu.FontWeight;
            slownik["Color"] = StaleRaportu.TextColor;
            slownik["BackgroundColor"] = StaleRaportu.BackgroundColor;
            slownik["TextAlign"] = StaleRaportu.TextAlign;
            return slownik;
        }

        /// <summary>
        /// Wartosci poczatkowe jednego elementu: te same, ktore WzorRaportuRalneNex.ZrobStyl daje
        /// odpowiadajacemu mu rodzajowi tekstu na wydruku kolorowym, tak aby styl nie zmieniony
        /// przez uzytkownika nie zmienial wydruku.
        /// </summary>
        public static Dictionary<string, string> GetKeyAndValues(ReportStyleType typ)
        {
            // Keys not overridden below keep the shared defaults, and types not listed in the
            // switch get the defaults unchanged.
            Dictionary<string, string> slownik = GetKeyAndValues();
            switch (typ)
            {
                case ReportStyleType.ReportStyleHeader1:
                case ReportStyleType.ReportStyleHeader2:
                case ReportStyleType.ReportStyleTableHeader:
                    // Header1 gets "24" and Header2 gets "14", while TableHeader keeps the default
                    // size but shares the bold, centered, white-on-blue look.
                    slownik["FontSize"] = typ == ReportStyleType.ReportStyleHeader1 ? "24" : typ == ReportStyleType.ReportStyleHeader2 ? "14" : slownik["FontSize"];
                    slownik["FontWeight"] = "Bold";
                    slownik["TextAlign"] = "Center";
                    slownik["Color"] = "White";
                    slownik["BackgroundColor"] = StaleRaportu.KolorJasnyNiebieski;
                    break;
                case ReportStyleType.ReportStyleHeader3:
                case ReportStyleType.ReportStyleHeader4:
                    slownik["FontSize"] = "7";
                    slownik["FontWeight"] = "Bold";
                    slownik["Color"] = "White";
                    slownik["BackgroundColor"] = StaleRaportu.KolorJasnyNiebieski;
                    break;
                case ReportStyleType.ReportStyleTitle:
                    slownik["FontSize"] = "24";
                    slownik["FontWeight"] = "Bold";
                    slownik["TextAlign"] = "Center";
                    break;
                case ReportStyleType.ReportStyleOwner:
                    slownik["FontSize"] = "12";
                    slownik["TextAlign"] = "Center";
                    break;
                case ReportStyleType.ReportStyleInformacionText:
                    slownik["FontSize"] = "7";
                    break;
                case ReportStyleType.ReportStyleMiniText:
                    slownik["FontSize"] = "6";
                    slownik["FontStyle"] = "Italic";
                    break;
                case ReportStyleType.ReportStyleConditions:
                    slownik["FontWeight"] = "Bold";
                    slownik["TextAlign"] = "Center";
                    break;
                case ReportStyleType.ReportStyleTableTitle:
                    // The third character of R00_RowType picks the look per row: "0" gives bold
                    // and centered, anything else normal and left-aligned.
                    slownik["FontWeight"] = "=IIF(Mid(Fields!R00_RowType.Value,3,1)=\"0\",\"Bold\",\"Normal\")";
                    slownik["TextAlign"] = "=IIF(Mid(Fields!R00_RowType.Value,3,1)=\"0\",\"Center\",\"Left\")";
                    break;
                case ReportStyleType.ReportStyleTableDetails:
                case ReportStyleType.ReportStyleTableDetailsCheckbox:
                    // Wiersze z ostrzezeniem (R00_Warnings) w kolorze ostrzezenia, zapis jak w frmSetup.
                    slownik["Color"] = "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + StaleRaportu.KolorWarning + "\",\"" + StaleRaportu.TextColor + "\")";
                    // Like the colour, each value embeds both quoted alternatives, so a row with a
                    // non-empty R00_Warnings gets the warning style and other rows the defaults.
                    slownik["FontStyle"] = "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + StaleRaportu.FontStyleWarning + "\",\"" + StaleRaportu.FontStyle + "\")";
                    slownik["FontWeight"] = "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + StaleRaportu.FontWeightWarning + "\",\"" + StaleRaportu.FontWeight + "\")";
                    if (typ == ReportStyleType.ReportStyleTableDetailsCheckbox)
                    {
                        // The checkbox column is drawn in the Wingdings 2 symbol font and
                        // centered.
                        slownik["FontFamily"] = "Wingdings 2";
                        slownik["TextAlign"] = "Center";
                    }
                    break;
            }
            return slownik;
        }

        /// <summary>
        /// Naklada na styl ustawienia uzytkownika dla elementu (albo jego wartosci poczatkowe) i
        /// zwraca ten sam obiekt.
        /// </summary>
        public static Styl GetStyle(ReportStyleType typ, Styl styl)
        {
            // The saved dictionary is applied to the caller's own Styl, so the passed object is
            // changed as well as returned.
            return UstawStyl(styl, Program.defaultSetting.ReportStyle_Get(typ));
        }

        public static Styl GetStylFromDictionary(Dictionary<string, string> slownik)
        {
            // Keys missing from the dictionary leave the new Styl's own initial values.
            return UstawStyl(new Styl(), slownik);
        }

        private static Styl UstawStyl(Styl styl, Dictionary<string, string> slownik)
        {
            string wartosc;
            int rozmiar;
            if (slownik.TryGetValue("FontFamily", out wartosc)) styl.FontFamily = wartosc;
            // FontSize is applied only when it parses as an integer; "7.5" or an expression leaves
            // the current size.
            if (slownik.TryGetValue("FontSize", out wartosc) && int.TryParse(wartosc, out rozmiar)) styl.FontSize = rozmiar;
            if (slownik.TryGetValue("FontStyle", out wartosc)) styl.FontStyle = wartosc;
            if (slownik.TryGetValue("FontWeight", out wartosc)) styl.FontWeight = wartosc;
            if (slownik.TryGetValue("Color", out wartosc)) styl.Color = wartosc;
            if (slownik.TryGetValue("BackgroundColor", out wartosc)) styl.BackgroundColor = wartosc;
            if (slownik.TryGetValue("TextAlign", out wartosc)) styl.TextAlign = wartosc;
            return styl;
        }

        /// <summary>
        /// Wydruk w odcieniach szarosci: tekst czarny, tlo w szarosci odpowiadajacej jego kolorowi
        /// (wyrazenie raportu jako tlo daje biale).
        /// </summary>
        public static void SetStyleForBlackAndWhite(Styl styl, bool czarnoBialy)
        {
            // Colour printing and a null style both leave the style untouched.
            if (!czarnoBialy || styl == null)
            {
                return;
            }
            styl.Color = "Black";
            // A missing background or an expression cannot be turned into a fixed gray, so the
            // default background is used.
            if (styl.BackgroundColor == null || styl.BackgroundColor.StartsWith("="))
            {
                styl.BackgroundColor = StaleRaportu.BackgroundColor;
                return;
            }
            Color kolor = ConvertStringToColor(styl.BackgroundColor);
            // Weighted luminance: "Red" (255,0,0) gives 255*0.3 = 76.5, truncated to 76.
            int szary = (int)(kolor.R * 0.3 + kolor.G * 0.59 + kolor.B * 0.11);
            // A background as light as white takes the default background value rather than a
            // computed hex string.
            if (szary >= 255)
            {
                styl.BackgroundColor = StaleRaportu.BackgroundColor;
                return;
            }
            // Writes the gray into all three channels, e.g. 76 gives "#4C4C4C".
            styl.BackgroundColor = "#" + szary.ToString("X2") + szary.ToString("X2") + szary.ToString("X2");
        }

        /// <summary>
        /// Nazwa koloru albo "#RRGGBB"; wyrazenie raportu lub napis nie bedacy kolorem daje czarny.
        /// </summary>
        public static Color ConvertStringToColor(string kolor)
        {
            try
            {
                // Accepts colour names and "#RRGGBB"; any text that makes it throw, such as an
                // expression, gives black.
                return ColorTranslator.FromHtml(kolor);
            }
            catch (Exception)
            {
                return Color.Black;
            }
        }
    }
}
