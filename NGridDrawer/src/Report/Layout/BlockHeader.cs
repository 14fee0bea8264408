/*
 * Header block that prints today's date in the current culture's short date format, right-aligned
 * on one line, with a rule along the bottom of its inner bounds. GetSize measures only the date's
 * height and reports the whole clip width, so the rule spans the page. Draw reads the clock again,
 * so size and drawing each take the date at their own moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace NGridDrawer.Report.Layout
{
    /// <summary>
    /// Header block printed on top of every sheet: the print date on the right, underlined across
    /// the page.
    /// </summary>
    public class BlockHeader : BlockAbstract
    {
        private Font _font;
        private StringFormat _format;

        public BlockHeader()
        {
            Font = new Font("Tahoma", 8.5f);
            // NoWrap keeps the date on a single line, and Far alignment puts it at the right edge
            // of the bounds.
            _format = new StringFormat
            {
                FormatFlags = StringFormatFlags.NoWrap,
                Alignment = StringAlignment.Far
            };
            Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public override SizeF GetSize(Graphics graphic, SizeF clipSize)
        {
            var textSize = graphic.MeasureString(text, Font, clipSize, _format);
            // The width is the full clip width, not the measured text width, so the underline runs
            // edge to edge.
            return base.GetSize(graphic, new SizeF(clipSize.Width, textSize.Height));
        }

        public override void Draw(Graphics graphic, Dictionary<TemplateCode, string> codes, RectangleF clipBounds)
        {
            var inbounds = Inbounds(graphic, clipBounds);
            graphic.DrawString(text, Font, Brushes.Black, inbounds, _format);
            // The line is drawn at the bottom of the inner bounds, under the text.
            graphic.DrawLine(Pens.Black, inbounds.Left, inbounds.Bottom, inbounds.Right, inbounds.Bottom);
        }

        private static string text
        {
            get { return DateTime.Now.ToString("d", CultureInfo.CurrentCulture); }
        }
    }
}
