// Stand-in for the Ascend library's GradientCaption: a gradient panel showing its Text as a
// caption, vertically centred at the left.
using System.Drawing;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
    public class GradientCaption : GradientPanel
    {
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = DisplayRectangle;
            r.Inflate(-3, 0);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }
}
