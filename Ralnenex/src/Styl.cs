/*
 * Turns a set of report style settings into an `Rdl.StyleType` and also gives a `System.Drawing`
 * font style for the same settings. Each new instance takes its font, colour, padding and
 * alignment defaults from `StaleRaportu`. `ToStyl` builds two parallel lists, one of values and
 * one of `ItemsChoiceType5` tags. Three private helpers supply the border colour, style and width
 * groups, each ordered top, bottom, left, right. The colour and style helpers write their defaults
 * back into null fields, so calling `ToStyl` changes the instance.
 */
using Rdl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

public class Styl 
{
    /// <summary>
    /// These initializers read `StaleRaportu` each time an instance is constructed, so changing
    /// those values affects only styles created afterwards.
    /// </summary>
    public string BackgroundColor=StaleRaportu.BackgroundColor;
    public string Color=StaleRaportu.TextColor;
    public string FontFamily=StaleRaportu.FontFamily;
    public int FontSize=StaleRaportu.FontSize;
    public string FontStyle=StaleRaportu.FontStyle;
    public string FontWeight=StaleRaportu.FontWeight;
    public int PaddingBottom=StaleRaportu.padding;
    public int PaddingLeft=StaleRaportu.padding;
    public int PaddingRight=StaleRaportu.padding;
    public int PaddingTop=StaleRaportu.padding;
    public string TextAlign=StaleRaportu.TextAlign;
    public string VerticalAlign=StaleRaportu.VerticalAlign;
    public string TextDecoration=StaleRaportu.TextDecoration;

    /// <summary>
    /// A null side means no border: `Obramowanie` replaces it with "None" when the style is built.
    /// </summary>
    public string Obramowanie_top;
    public string Obramowanie_bottom;
    public string Obramowanie_left;
    public string Obramowanie_right;

    /// <summary>
    /// A null side is replaced with "Black" by `KolorObramowania` when the style is built.
    /// </summary>
    public string KolorObramowania_top;
    public string KolorObramowania_bottom;
    public string KolorObramowania_left;
    public string KolorObramowania_right;

    /// <summary>
    /// Widths are in points, so a value of 2 is emitted as "2pt".
    /// </summary>
    public Int32 Obramowanie_szerokosc_top = 1;
    public Int32 Obramowanie_szerokosc_bottom = 1;
    public Int32 Obramowanie_szerokosc_left = 1;
    public Int32 Obramowanie_szerokosc_right = 1;

    /// <summary>
    /// Returns a style built only from the default field values.
    /// </summary>
    public static Rdl.StyleType ZrobStyl()
    {
        Styl s = new Styl();
        return s.ToStyl();
    }

    /// <summary>
    /// The comparisons ignore case, so weight "BOLD" with style "Italic" gives Bold | Italic. Any
    /// other value, including null, leaves Regular.
    /// </summary>
    public System.Drawing.FontStyle GetFontStyle()
    {
        System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;
        if (FontWeight != null && FontWeight.ToLower() == "bold")
        {
            fs = fs | System.Drawing.FontStyle.Bold;
        }
        if (FontStyle != null && FontStyle.ToLower() == "italic")
        {
            fs = fs | System.Drawing.FontStyle.Italic;
        }
        return fs;
    }

    /// <summary>
    /// `Items` and `ItemsElementName` are parallel arrays in which the tag at each index names the
    /// value at that index. The top, bottom, left, right order must match in both arrays.
    /// </summary>
    private BorderColorStyleWidthType KolorObramowania()
    {
        string def = "Black";
        if (KolorObramowania_top == null) { KolorObramowania_top = def; }
        if (KolorObramowania_bottom == null) { KolorObramowania_bottom = def; }
        if (KolorObramowania_left == null) { KolorObramowania_left = def; }
        if (KolorObramowania_right == null) { KolorObramowania_right = def; }

        BorderColorStyleWidthType bc_left = new BorderColorStyleWidthType();
        bc_left.Items = new object[] { KolorObramowania_top, KolorObramowania_bottom, KolorObramowania_left, KolorObramowania_right };
        bc_left.ItemsElementName = new ItemsChoiceType3[] {ItemsChoiceType3.Top,ItemsChoiceType3.Bottom,ItemsChoiceType3.Left,ItemsChoiceType3.Right };

        return bc_left;
    }

    private BorderColorStyleWidthType Obramowanie()
    {
        string def = "None";
        if (Obramowanie_top == null) { Obramowanie_top = def; }
        if (Obramowanie_bottom == null) { Obramowanie_bottom = def; }
        if (Obramowanie_left == null) { Obramowanie_left = def; }
        if (Obramowanie_right == null) { Obramowanie_right = def; }

        BorderColorStyleWidthType bc_left = new BorderColorStyleWidthType();
        bc_left.Items = new object[] { Obramowanie_top, Obramowanie_bottom, Obramowanie_left, Obramowanie_right };
        bc_left.ItemsElementName = new ItemsChoiceType3[] { ItemsChoiceType3.Top, ItemsChoiceType3.Bottom, ItemsChoiceType3.Left, ItemsChoiceType3.Right };

        return bc_left;
    }

    private BorderColorStyleWidthType GruboscObramowania()
    {
        BorderColorStyleWidthType bc_left = new BorderColorStyleWidthType();
        // Each integer width becomes a point string, for example 1 becomes "1pt".
        bc_left.Items = new object[] { Obramowanie_szerokosc_top + "pt", Obramowanie_szerokosc_bottom + "pt", Obramowanie_szerokosc_left + "pt", Obramowanie_szerokosc_right + "pt" };
        bc_left.ItemsElementName = new ItemsChoiceType3[] { ItemsChoiceType3.Top, ItemsChoiceType3.Bottom, ItemsChoiceType3.Left, ItemsChoiceType3.Right };

        return bc_left;
    }

    /// <summary>
    /// Every value added to `items` must be paired with its tag added to `items1` in the same
    /// order. Otherwise the serialized style labels values with the wrong element names.
    /// </summary>
    public Rdl.StyleType ToStyl()
    {
        Rdl.StyleType styl = new Rdl.StyleType();

        List<Object> items = new List<object>();
        List<ItemsChoiceType5> items1 = new List<ItemsChoiceType5>();

        // The background element is left out only when the value is exactly "White", because the
        // comparison is case-sensitive. A null background, or "white" in lower case, is still
        // emitted.
        if (BackgroundColor != "White")
        {
            items.Add(BackgroundColor);
            items1.Add(ItemsChoiceType5.BackgroundColor);
        }

        items.Add(Color);
        items1.Add(ItemsChoiceType5.Color);

        // These three calls fill null border colour and style fields with their defaults, so the
        // object changes as a side effect.
        items.Add(KolorObramowania());
        items1.Add(ItemsChoiceType5.BorderColor);

        items.Add(Obramowanie());
        items1.Add(ItemsChoiceType5.BorderStyle);

        items.Add(GruboscObramowania());
        items1.Add(ItemsChoiceType5.BorderWidth);

        items.Add(FontFamily);
        items1.Add(ItemsChoiceType5.FontFamily);

        // A size of 10 is emitted as "10pt".
        items.Add(FontSize + "pt");
        items1.Add(ItemsChoiceType5.FontSize);

        // Unlike the background, the font style, weight, alignment and decoration values are added
        // even when they are null.
        items.Add(FontStyle);
        items1.Add(ItemsChoiceType5.FontStyle);

        items.Add(FontWeight);
        items1.Add(ItemsChoiceType5.FontWeight);

        items.Add(PaddingBottom + "pt");
        items1.Add(ItemsChoiceType5.PaddingBottom);

        items.Add(PaddingLeft + "pt");
        items1.Add(ItemsChoiceType5.PaddingLeft);

        items.Add(PaddingRight + "pt");
        items1.Add(ItemsChoiceType5.PaddingRight);

        items.Add(PaddingTop + "pt");
        items1.Add(ItemsChoiceType5.PaddingTop);

        items.Add(TextAlign);
        items1.Add(ItemsChoiceType5.TextAlign);

        items.Add(VerticalAlign);
        items1.Add(ItemsChoiceType5.VerticalAlign);

        items.Add(TextDecoration);
        items1.Add(ItemsChoiceType5.TextDecoration);

        styl.Items = items.ToArray();
        styl.ItemsElementName = items1.ToArray();

        return styl;
    }
}
