/*
 * Footer block that prints the sheet number, optionally followed by the sheet count, right-aligned
 * on one line. Its size comes from measuring a fixed sample text rather than the real numbers, so
 * the reserved height does not depend on the page being drawn. Draw reads the numbers from the
 * template codes passed in.
 */
using System.Drawing;
using System.Globalization;
using System.Collections.Generic;

namespace NGridDrawer.Report.Layout
{
    public class BlockFooter : BlockAbstract
    {
        private Font _font;
        private SolidBrush _foreColorBrush;
        private StringFormat _format;
        private bool _displayPageCount;

        /// <summary>
        /// Defaults are 8.5-point Tahoma, black, right alignment, no wrapping, word trimming and
        /// the page count shown; the other constructors chain here and then override.
        /// </summary>
        public BlockFooter()
        {
            Font = new Font("Tahoma", 8.5f);
            foreColorBrush = new SolidBrush(Color.Black);
            format = new StringFormat
            {
                Trimming = StringTrimming.Word,
                FormatFlags = StringFormatFlags.NoWrap,
                Alignment = StringAlignment.Far
            };
            DisplayPageCount = true;
        }

        public BlockFooter(Font font) : this()
        {
            Font = font;
        }

        public BlockFooter(Font font, Color color) : this(font)
        {
            ForeColor = color;
        }

        public BlockFooter(Font font, Color color, bool displayPageCount) : this(font, color)
        {
            DisplayPageCount = displayPageCount;
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        private SolidBrush foreColorBrush
        {
            get { return _foreColorBrush; }
            set { _foreColorBrush = value; }
        }

        /// <summary>
        /// The color lives on the cached brush, so setting ForeColor changes that brush rather than
        /// storing a separate value.
        /// </summary>
        public Color ForeColor
        {
            get { return foreColorBrush.Color; }
            set { foreColorBrush.Color = value; }
        }

        private StringFormat format
        {
            get { return _format; }
            set { _format = value; }
        }

        public bool DisplayPageCount
        {
            get { return _displayPageCount; }
            set { _displayPageCount = value; }
        }

        public override SizeF GetSize(Graphics graphic, SizeF clipSize)
        {
            var textSize = graphic.MeasureString("Page X Of Y", Font, clipSize, format);

            return base.GetSize(graphic, textSize);
        }

        public override void Draw(Graphics graphic, Dictionary<TemplateCode, string> codes, RectangleF clipBounds)
        {
            // The dictionary indexer throws KeyNotFoundException when SheetNumber is missing, or
            // SheetsCount while DisplayPageCount is on. Example: sheet 3 of 7 prints "Num 3 / 7".
            var number = string.Format(CultureInfo.CurrentCulture, "Num {0}", codes[TemplateCode.SheetNumber]);
            if (DisplayPageCount)
                number = string.Format(CultureInfo.CurrentCulture, "{0} / {1}", number, codes[TemplateCode.SheetsCount]);

            graphic.DrawString(number, Font, new SolidBrush(ForeColor), Inbounds(graphic, clipBounds), format);
        }
    }
}
