using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// RichTextBox, ktory drukuje swoj tekst na podanym Graphics. Pod Mono nie ma EM_FORMATRANGE,
/// wiec tekst jest rysowany wprost: zawijany na slowach, tylko cale wiersze, czcionka i kolor pola.
/// </summary>
public class RichTextImager : RichTextBox
{
    /// <summary>
    /// Rysuje znaki od charFrom do charTo (liczone w Text) w prostokacie i zwraca indeks pierwszego
    /// znaku, ktory sie nie zmiescil; co najmniej o jeden dalej, zeby kolejne strony zawsze szly
    /// naprzod.
    /// </summary>
    public int Print(int charFrom, int charTo, Graphics g, Rectangle rect)
    {
        string tekst = Text;
        charTo = Math.Min(charTo, tekst.Length);
        if (charFrom >= charTo)
        {
            return charTo;
        }
        tekst = tekst.Substring(charFrom, charTo - charFrom);
        using (StringFormat format = new StringFormat(StringFormatFlags.LineLimit))
        using (Brush pedzel = new SolidBrush(ForeColor))
        {
            int zmieszczone, wiersze;
            g.MeasureString(tekst, Font, rect.Size, format, out zmieszczone, out wiersze);
            zmieszczone = Math.Max(zmieszczone, 1);
            g.DrawString(tekst.Substring(0, zmieszczone), Font, pedzel, rect, format);
            return charFrom + zmieszczone;
        }
    }
}
