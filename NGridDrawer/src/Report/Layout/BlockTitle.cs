using System.Collections.Generic;
using System.Drawing;

namespace NGridDrawer.Report.Layout
{
    /// <summary>
    /// Title block: the text centred, in a large bold font, wrapped to the page width.
    /// </summary>
    public class BlockTitle : BlockAbstract
    {
        private string _text;
        private Font _font;
        private StringFormat _format;

        public BlockTitle(string text)
        {
            Text = text;
            Font = new Font("Tahoma", 14f, FontStyle.Bold);
            _format = new StringFormat { Alignment = StringAlignment.Center };
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public override SizeF GetSize(Graphics graphic, SizeF clipSize)
        {
            var textSize = graphic.MeasureString(Text, Font, (int)clipSize.Width, _format);
            // The block takes the whole width, so the text stays centred on the page.
            return base.GetSize(graphic, new SizeF(clipSize.Width, textSize.Height));
        }

        public override void Draw(Graphics graphic, Dictionary<TemplateCode, string> codes, RectangleF clipBounds)
        {
            graphic.DrawString(Text, Font, Brushes.Black, Inbounds(graphic, clipBounds), _format);
        }
    }
}
