/*
 * Builds two report blocks: one for additional information and one for statistics. Each
 * CreateItems gets its lines from the base page and returns an empty array when there are none, so
 * the caller adds nothing. Otherwise every line becomes a one-row textbox, and the textboxes are
 * wrapped in a bordered rectangle placed at the shared WzorRaportuv3.Top position. The two classes
 * differ only in where the section title goes: above the rectangle for additional information, and
 * inside it for statistics.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using RalneNex.Wydruk;
using Rdl;
using RalneNex;

namespace RalneNex.Wydruk
{
    class StronaInfromacjeDodatkowe : WzorStronyRalneNex
    {
        public override object[] CreateItems()
        {
            string[] informacje = DajTextInformacjeDodatkowe();
            List<object> zwroc = new List<object>();

            
            
            if (informacje.Length > 0)
            {
                zwroc.Add(CreateTextboxAddHeight(Program.lang.ReadString(StaleRaportu.SekcjaInfromacjeDodatkowe, StaleRaportu.SekcjaInfromacjeDodatkowe, "!!!"), 0, WzorRaportuv3.Top, szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()));
                 
                Styl detail = ZrobStyl(EnumStyliTekstu.Informacje_Dodatkowe_Details);
                List<object> elementy = new List<object>();
                // r is the row inside the rectangle, so lines stack at rows 0, 1, 2 and so on, in
                // input order.
                int r = 0;
                foreach (string s in informacje)
                {
                    elementy.Add(CreateTextbox(s, 0, r, szerokosc_max_elementu, 1, true, detail.ToStyl()));
                    r++;
                }

                // The borders are switched on only after every line has taken its style from
                // detail, so the solid frame goes to the style passed to the rectangle below.
                detail.Obramowanie_left = "Solid";
                detail.Obramowanie_right = "Solid";
                detail.Obramowanie_top = "Solid";
                detail.Obramowanie_bottom = "Solid";

                zwroc.Add(CreateRectangleAddHeight(CreateRectangleItems(elementy.ToArray()), 0, WzorRaportuv3.Top, szerokosc_max_elementu, 1, detail.ToStyl(), false));
            }
                return zwroc.ToArray();
            }
        }

    class StronaStatystyka : WzorStronyRalneNex
    {
        public override object[] CreateItems()
        {
            string[] statystyka = DajStatystyke().ToArray();
            List<object> zwroc = new List<object>();

            if (statystyka.Length > 0)
            {
                Styl detail = ZrobStyl(EnumStyliTekstu.Informacje_Dodatkowe_Details);
                List<object> elementy = new List<object>();
                int r = 0;
                elementy.Add(CreateTextboxAddHeight(Program.lang.ReadString(StaleRaportu.SekcjaStatystyka, StaleRaportu.SekcjaStatystyka, "!!!"), 0, r, szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()));
                // Rows 0 and 1 are left for the title, so three statistics lines land on rows 2, 3
                // and 4.
                r = r + 2;

                foreach (string s in statystyka)
                {
                    elementy.Add(CreateTextbox(s, 0, r, szerokosc_max_elementu, 1, true, detail.ToStyl()));
                    r++;
                }

                detail.Obramowanie_left = "Solid";
                detail.Obramowanie_right = "Solid";
                detail.Obramowanie_top = "Solid";
                detail.Obramowanie_bottom = "Solid";

                
                
                
                zwroc.Add(CreateRectangleAddHeight(CreateRectangleItems(elementy.ToArray()), 0, WzorRaportuv3.Top, szerokosc_max_elementu, 1, detail.ToStyl(), false));
            }
            return zwroc.ToArray();
        }

    }
}
