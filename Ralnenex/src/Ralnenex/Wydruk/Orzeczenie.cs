/*
 * Builds the verdict block of a printed page from the text returned by DajOrzeczenie: a header
 * textbox in the title style, then the verdict textbox in the info-text style, both positioned at
 * Top and spanning the widest element width.
 */
using System.Collections.Generic;
using System.Linq;
using Rdl;

namespace RalneNex.Wydruk
{
    /// <summary>
    /// Adds the verdict header and text at the current Top; nothing is added when the verdict is
    /// empty.
    /// </summary>
    class Orzeczenie : WzorStronyRalneNex
    {
        public override object[] CreateItems()
        {
            object[] fieldsArray;
            List<object> fieldsList = new List<object>();

            string orzeczenie = DajOrzeczenie();

            // An empty verdict gives an empty array, not null, so callers get no items.
            if (orzeczenie.Length > 0)
            {
                fieldsList.Add(CreateTextboxAddHeight(Program.lang.ReadString(StaleRaportu.SekcjaStronaTytulowa, "Orzeczenie", "!!!"), 0, Top, szerokosc_max_elementu, 7, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()));

                Styl styl_orzeczenie = ZrobStyl(EnumStyliTekstu.InfoTextRectangle);
                fieldsList.Add(CreateTextboxAddHeight(orzeczenie, 0, Top, szerokosc_max_elementu, 1, true, styl_orzeczenie.ToStyl()));
            }
            fieldsArray = fieldsList.ToArray();
            return fieldsArray;
        }
    }
}
