using System.Drawing;
using System.Windows.Forms;

namespace NGridDrawer.Draw
{
    /// <summary>
    /// Draws the cells plainly for paper: black text in the cells' fonts and alignment on white,
    /// with black lines, whatever colours the grid shows.
    /// </summary>
    public class DataGridViewDrawer : DataGridViewAbstractDrawer
    {
        public DataGridViewDrawer(DataGridView gridView) : base(gridView)
        {
        }

        protected override void DrawBackground(Graphics graphic, RectangleF bounds, DataGridViewCellStyle style)
        {
        }

        protected override void DrawContent(Graphics graphic, RectangleF bounds, string text, DataGridViewCellStyle style)
        {
            graphic.DrawString(text, CellFont(style), Brushes.Black, TextBounds(bounds, style), CellFormat(style));
            graphic.DrawRectangle(Pens.Black, bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }
    }
}
