// Stand-in for ComponentFactory.Krypton.Toolkit (Krypton Toolkit): the palette value objects
// behind the StateCommon/StateNormal/StateDisabled property paths the program sets, and
// KryptonManager.CurrentGlobalPalette. A set value calls back into its control, which shows it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Base of the palette value objects: tells the owning control that a value changed.</summary>
    public abstract class PaletteWartosci
    {
        private readonly Action zmiana;

        protected PaletteWartosci(Action zmiana)
        {
            this.zmiana = zmiana;
        }

        protected void Zmieniono()
        {
            if (this.zmiana != null)
            {
                this.zmiana();
            }
        }
    }

    /// <summary>Background: colours and image.</summary>
    public class PaletteBack : PaletteWartosci
    {
        private Color color1 = Color.Empty;
        private Color color2 = Color.Empty;
        private Image image;
        private PaletteImageStyle imageStyle = PaletteImageStyle.Inherit;

        public PaletteBack(Action zmiana) : base(zmiana) { }

        public Color Color1 { get { return this.color1; } set { this.color1 = value; Zmieniono(); } }
        public Color Color2 { get { return this.color2; } set { this.color2 = value; Zmieniono(); } }
        public Image Image { get { return this.image; } set { this.image = value; Zmieniono(); } }
        public PaletteImageStyle ImageStyle { get { return this.imageStyle; } set { this.imageStyle = value; Zmieniono(); } }
    }

    /// <summary>Border: colours and which sides are drawn.</summary>
    public class PaletteBorder : PaletteWartosci
    {
        private Color color1 = Color.Empty;
        private Color color2 = Color.Empty;
        private PaletteDrawBorders drawBorders = PaletteDrawBorders.Inherit;

        public PaletteBorder(Action zmiana) : base(zmiana) { }

        public Color Color1 { get { return this.color1; } set { this.color1 = value; Zmieniono(); } }
        public Color Color2 { get { return this.color2; } set { this.color2 = value; Zmieniono(); } }
        public PaletteDrawBorders DrawBorders { get { return this.drawBorders; } set { this.drawBorders = value; Zmieniono(); } }
    }

    /// <summary>Border edge line: its colour.</summary>
    public class PaletteBorderEdge : PaletteWartosci
    {
        private Color color1 = Color.Empty;

        public PaletteBorderEdge(Action zmiana) : base(zmiana) { }

        public Color Color1 { get { return this.color1; } set { this.color1 = value; Zmieniono(); } }
    }

    /// <summary>Short or long text of a content: colour, font, alignment, wrapping, trimming.</summary>
    public class PaletteContentText : PaletteWartosci
    {
        private Color color1 = Color.Empty;
        private Color color2 = Color.Empty;
        private Font font;
        private PaletteRelativeAlign textH = PaletteRelativeAlign.Inherit;
        private PaletteRelativeAlign textV = PaletteRelativeAlign.Inherit;
        private PaletteRelativeAlign multiLineH = PaletteRelativeAlign.Inherit;
        private InheritBool multiLine = InheritBool.Inherit;
        private PaletteTextTrim trim = PaletteTextTrim.Inherit;

        public PaletteContentText(Action zmiana) : base(zmiana) { }

        public Color Color1 { get { return this.color1; } set { this.color1 = value; Zmieniono(); } }
        public Color Color2 { get { return this.color2; } set { this.color2 = value; Zmieniono(); } }
        public Font Font { get { return this.font; } set { this.font = value; Zmieniono(); } }
        public PaletteRelativeAlign TextH { get { return this.textH; } set { this.textH = value; Zmieniono(); } }
        public PaletteRelativeAlign TextV { get { return this.textV; } set { this.textV = value; Zmieniono(); } }
        public PaletteRelativeAlign MultiLineH { get { return this.multiLineH; } set { this.multiLineH = value; Zmieniono(); } }
        public InheritBool MultiLine { get { return this.multiLine; } set { this.multiLine = value; Zmieniono(); } }
        public PaletteTextTrim Trim { get { return this.trim; } set { this.trim = value; Zmieniono(); } }

        /// <summary>Alignment of the text, from TextH/TextV, with the given default for Inherit.</summary>
        public ContentAlignment Wyrownanie(ContentAlignment domyslne)
        {
            return Wyrownania.Polacz(this.textH, this.textV, domyslne);
        }

        /// <summary>TextFormatFlags that show this text's alignment, wrapping and trimming.</summary>
        public TextFormatFlags Flagi(ContentAlignment domyslne)
        {
            TextFormatFlags f = Wyrownania.Flagi(Wyrownanie(domyslne));
            if (this.multiLine == InheritBool.True)
            {
                f |= TextFormatFlags.WordBreak;
            }
            switch (this.trim)
            {
                case PaletteTextTrim.EllipsisCharacter:
                    f |= TextFormatFlags.EndEllipsis;
                    break;
                case PaletteTextTrim.Word:
                    f |= TextFormatFlags.WordBreak;
                    break;
                case PaletteTextTrim.EllipsisWord:
                case PaletteTextTrim.WordEllipsis:
                    f |= TextFormatFlags.WordEllipsis;
                    break;
                case PaletteTextTrim.EllipsisPath:
                    f |= TextFormatFlags.PathEllipsis;
                    break;
            }
            return f;
        }
    }

    /// <summary>Image placement of a content.</summary>
    public class PaletteContentImage : PaletteWartosci
    {
        private PaletteRelativeAlign imageH = PaletteRelativeAlign.Inherit;
        private PaletteRelativeAlign imageV = PaletteRelativeAlign.Inherit;

        public PaletteContentImage(Action zmiana) : base(zmiana) { }

        public PaletteRelativeAlign ImageH { get { return this.imageH; } set { this.imageH = value; Zmieniono(); } }
        public PaletteRelativeAlign ImageV { get { return this.imageV; } set { this.imageV = value; Zmieniono(); } }

        public ContentAlignment Wyrownanie(ContentAlignment domyslne)
        {
            return Wyrownania.Polacz(this.imageH, this.imageV, domyslne);
        }
    }

    /// <summary>Content of a control: padding, short text, long text and image placement.</summary>
    public class PaletteContent : PaletteWartosci
    {
        private Padding padding = new Padding(-1);

        public PaletteContent(Action zmiana) : base(zmiana)
        {
            ShortText = new PaletteContentText(zmiana);
            LongText = new PaletteContentText(zmiana);
            Image = new PaletteContentImage(zmiana);
        }

        /// <summary>Padding; all -1 while unset.</summary>
        public Padding Padding { get { return this.padding; } set { this.padding = value; Zmieniono(); } }
        public bool PaddingUstawiony { get { return this.padding.All != -1; } }
        public PaletteContentText ShortText { get; private set; }
        public PaletteContentText LongText { get; private set; }
        public PaletteContentImage Image { get; private set; }

        /// <summary>Colour of the short text in the given state (its Color2, else Color1, else the control text colour).</summary>
        public Color GetContentShortTextColor2(PaletteState state)
        {
            if (!ShortText.Color2.IsEmpty)
            {
                return ShortText.Color2;
            }
            if (!ShortText.Color1.IsEmpty)
            {
                return ShortText.Color1;
            }
            return state == PaletteState.Disabled ? SystemColors.GrayText : SystemColors.ControlText;
        }
    }

    /// <summary>Back, border and content of a control in one state.</summary>
    public class PaletteTriple : PaletteWartosci
    {
        public PaletteTriple(Action zmiana) : base(zmiana)
        {
            Back = new PaletteBack(zmiana);
            Border = new PaletteBorder(zmiana);
            Content = new PaletteContent(zmiana);
        }

        public PaletteBack Back { get; private set; }
        public PaletteBorder Border { get; private set; }
        public PaletteContent Content { get; private set; }
    }

    /// <summary>Palette of a data grid: its background and background style.</summary>
    public class PaletteDataGridView : PaletteWartosci
    {
        private PaletteBackStyle backStyle = PaletteBackStyle.ControlClient;

        public PaletteDataGridView(Action zmiana) : base(zmiana)
        {
            Background = new PaletteBack(zmiana);
        }

        public PaletteBack Background { get; private set; }
        public PaletteBackStyle BackStyle { get { return this.backStyle; } set { this.backStyle = value; Zmieniono(); } }
    }

    /// <summary>The colours of the global palette (an Office 2007 blue look).</summary>
    public class KryptonPalette
    {
        /// <summary>First background colour of a style in a state.</summary>
        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            // Every style gives the same grey when disabled, and every other state gives the
            // normal colour; Krypton's palettes vary this colour by state, such as tracking or
            // pressed.
            if (state == PaletteState.Disabled)
            {
                return Color.FromArgb(235, 235, 235);
            }
            switch (style)
            {
                case PaletteBackStyle.FormMain:
                    return Color.FromArgb(191, 219, 255);
                case PaletteBackStyle.PanelAlternate:
                    return Color.FromArgb(173, 200, 234);
                case PaletteBackStyle.PanelCustom1:
                case PaletteBackStyle.ControlClient:
                    return Color.White;
                case PaletteBackStyle.ControlRibbon:
                    return Color.FromArgb(219, 231, 245);
                case PaletteBackStyle.ButtonCommon:
                    return Color.FromArgb(221, 235, 247);
                case PaletteBackStyle.ControlClientLayoutPalette:
                case PaletteBackStyle.PanelClient:
                default:
                    return Color.FromArgb(208, 225, 247);
            }
        }

        /// <summary>Border colour of the palette.</summary>
        internal Color GetBorderColor1(PaletteState state)
        {
            return state == PaletteState.Disabled ? Color.FromArgb(177, 187, 198) : Color.FromArgb(101, 147, 207);
        }
    }

    /// <summary>Holds the palette all Krypton controls take their colours from.</summary>
    public static class KryptonManager
    {
        private static readonly KryptonPalette paleta = new KryptonPalette();

        /// <summary>
        /// Always the same palette object with fixed colours here; in Krypton the global palette
        /// follows the chosen palette mode, and its colours change with it.
        /// </summary>
        public static KryptonPalette CurrentGlobalPalette { get { return paleta; } }
    }

    /// <summary>Turns relative alignments into WinForms alignments and text flags.</summary>
    internal static class Wyrownania
    {
        internal static ContentAlignment Polacz(PaletteRelativeAlign h, PaletteRelativeAlign v, ContentAlignment domyslne)
        {
            int kol = Kolumna(domyslne);
            int wiersz = Wiersz(domyslne);
            if (h != PaletteRelativeAlign.Inherit) kol = (int)h - 1;
            if (v != PaletteRelativeAlign.Inherit) wiersz = (int)v - 1;
            ContentAlignment[,] tab =
            {
                { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
                { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
                { ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight }
            };
            return tab[wiersz, kol];
        }

        private static int Kolumna(ContentAlignment a)
        {
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) return 1;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) return 2;
            return 0;
        }

        private static int Wiersz(ContentAlignment a)
        {
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) return 1;
            if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) return 2;
            return 0;
        }

        internal static TextFormatFlags Flagi(ContentAlignment a)
        {
            TextFormatFlags f = TextFormatFlags.NoPrefix;
            switch (Kolumna(a))
            {
                case 1: f |= TextFormatFlags.HorizontalCenter; break;
                case 2: f |= TextFormatFlags.Right; break;
            }
            switch (Wiersz(a))
            {
                case 1: f |= TextFormatFlags.VerticalCenter; break;
                case 2: f |= TextFormatFlags.Bottom; break;
            }
            return f;
        }
    }
}
