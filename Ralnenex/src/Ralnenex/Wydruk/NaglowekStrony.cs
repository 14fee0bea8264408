/*
 * Builds the page-header block as full-width rows of textboxes, each 4 high at tops 0, 4, 8, 12
 * and 16: a centred title, the protocol number and measurement date side by side, then contractor,
 * measurers and measurement place. Labels are localized, with "!!!" as the fallback. A single Styl
 * object is changed between boxes and converted with ToStyl for each one, so each border or
 * alignment change carries over to every box after it.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Resources;
using System.Xml.Serialization;

namespace RalneNex.Wydruk
{
    internal class NaglowekStrony: WzorStronyRalneNex
    {
        public override object[] CreateItems()
        {
            List<object> obiekty = new List<object>();
            Styl _styl = this.ZrobStyl(EnumStyliTekstu.Naglowek_Naglowek);
            _styl.TextAlign = "Center";
            obiekty.Add(this.CreateTextbox(Program.lang.ReadString(StaleRaportu.SekcjaNaglowek, "DaneInformacyjne", "!!!"), 0, 0, WzorRaportuv3.szerokosc_max_elementu, 4, true,_styl.ToStyl()));
            _styl =this.ZrobStyl(EnumStyliTekstu.Naglowek_Tekst);
            // Removing the right border lets the number and date boxes read as one row.
            _styl.Obramowanie_right = null;
            _styl.TextAlign = "Right";
            obiekty.Add(this.CreateTextbox(Program.lang.ReadString(StaleRaportu.SekcjaNaglowek, "Nr", "!!!") + DajNrProtokolu(), 0, 4, WzorRaportuv3.szerokosc_max_elementu/2+10, 4, true,_styl.ToStyl()));
            // The left border is dropped and the right border restored, so only the date box
            // closes the row on the right.
            _styl.Obramowanie_left = null;
            _styl.Obramowanie_right = "Solid";
            _styl.TextAlign = "Right";
            // The date box starts at half the width and takes the remainder: for 191, integer
            // division gives left 95 and width 96, reaching the full width.
            obiekty.Add(this.CreateTextbox(Program.lang.ReadString(StaleRaportu.SekcjaNaglowek, "DataPomiaru", "!!!") + DajDateBadania(), WzorRaportuv3.szerokosc_max_elementu / 2, 4, WzorRaportuv3.szerokosc_max_elementu - WzorRaportuv3.szerokosc_max_elementu / 2, 4, true, _styl.ToStyl()));
            // The left border is restored for the remaining full-width rows, which keep the right
            // border set above.
            _styl.Obramowanie_left = "Solid";
            _styl.TextAlign = "Center";
            obiekty.Add(this.CreateTextbox(Program.lang.ReadString(StaleRaportu.SekcjaNaglowek, "Wykonawca", "!!!") + DajNazweZarejestrowanego(" "), 0, 8, WzorRaportuv3.szerokosc_max_elementu, 4, true, _styl.ToStyl()));
            obiekty.Add(this.CreateTextbox(Program.lang.ReadString(StaleRaportu.SekcjaNaglowek, "Pomiarowcy", "!!!") + DajWykonawcow(" "), 0, 12, WzorRaportuv3.szerokosc_max_elementu, 4, true, _styl.ToStyl()));
            obiekty.Add(this.CreateTextbox(Program.lang.ReadString(StaleRaportu.SekcjaNaglowek, "MiejscePomiaru", "!!!") + DajMiejscePomiaru(" "), 0, 16, WzorRaportuv3.szerokosc_max_elementu, 4, true, _styl.ToStyl()));


            return obiekty.ToArray();
        }
    }
    
}
