using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace NGridDrawer.Report.Layout
{
    /// <summary>
    /// A cell comment printed beneath the rows of a page: a red mark (the one the commented cell
    /// carries) and the cell's place, then the text, wrapped to the width given.
    /// </summary>
    public class BlockComment : BlockAbstract
    {
        private readonly string _comment;
        private readonly int _rowIndex;
        private readonly int _columnIndex;
        private Font _font;

        public BlockComment(string comment, int rowIndex, int columnIndex)
        {
            _comment = comment;
            _rowIndex = rowIndex;
            _columnIndex = columnIndex;
            Font = new Font("Tahoma", 7.5f, FontStyle.Italic);
            Padding = new System.Windows.Forms.Padding(8, 1, 0, 1);
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public int RowIndex
        {
            get { return _rowIndex; }
        }

        public int ColumnIndex
        {
            get { return _columnIndex; }
        }

        private string text
        {
            // Rows and columns are shown one-based, as a reader counts them.
            get { return string.Format(CultureInfo.CurrentCulture, "[{0}, {1}] {2}", RowIndex + 1, ColumnIndex + 1, _comment); }
        }

        public override SizeF GetSize(Graphics graphic, SizeF clipSize)
        {
            var width = clipSize.Width - Padding.Left - Padding.Right;
            var textSize = graphic.MeasureString(text, Font, (int)System.Math.Max(width, 1f));
            return base.GetSize(graphic, textSize);
        }

        public override void Draw(Graphics graphic, Dictionary<TemplateCode, string> codes, RectangleF clipBounds)
        {
            var inbounds = Inbounds(graphic, clipBounds);
            var mark = new[]
                           {
                               new PointF(inbounds.Left - 7, inbounds.Top + 1),
                               new PointF(inbounds.Left - 2, inbounds.Top + 1),
                               new PointF(inbounds.Left - 2, inbounds.Top + 6)
                           };
            graphic.FillPolygon(Brushes.Red, mark);
            graphic.DrawString(text, Font, Brushes.Black, inbounds);
        }
    }
}
