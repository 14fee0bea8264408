/*
 * Paints one grid cell with the grid's own look. DrawBackground fills the cell with its style's
 * back colour. DrawContent writes the text, then outlines the cell in the grid's line colour,
 * using the font, text bounds and string format that the base drawer supplies for the style.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NGridDrawer.Draw
{
    /// <summary>
    /// Draws the cells as the grid shows them: their colours, fonts, alignment, and the grid's
    /// line colour.
    /// </summary>
    public class DataGridViewNativeDrawer : DataGridViewAbstractDrawer
    {
        public DataGridViewNativeDrawer(DataGridView gridView) : base(gridView)
        {
        }

        protected override void DrawBackground(Graphics graphic, RectangleF bounds, DataGridViewCellStyle style)
        {
            // An empty or fully transparent back colour paints nothing, so whatever is already
            // under the cell shows through.
            if (style.BackColor.IsEmpty || style.BackColor.A == 0) return;

            using (var brush = new SolidBrush(style.BackColor))
                graphic.FillRectangle(brush, bounds);
        }

        protected override void DrawContent(Graphics graphic, RectangleF bounds, string text, DataGridViewCellStyle style)
        {
            // A style with no fore colour of its own falls back to the grid's ForeColor.
            var foreColor = style.ForeColor.IsEmpty ? GridView.ForeColor : style.ForeColor;
            using (var brush = new SolidBrush(foreColor))
                graphic.DrawString(text, CellFont(style), brush, TextBounds(bounds, style), CellFormat(style));

            // The outline is drawn after the text, so it lies on top of anything that reaches the
            // cell edge.
            using (var pen = new Pen(GridView.GridColor))
                graphic.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }
    }
}
