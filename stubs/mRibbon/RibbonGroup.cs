// Stand-in for the mRibbon library's RibbonGroup: a GroupBox drawn as a ribbon group, a rounded
// frame with its caption in a band along the bottom.
using System.Drawing;
using System.Windows.Forms;

namespace mRibbon
{
    public class RibbonGroup : GroupBox
    {
        public RibbonGroup()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
        }

        private int WysokoscPodpisu
        {
            get { return Font.Height + 3; }
        }

        /// <summary>
        /// The caption band at the bottom is kept out of the children's area.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                return new Rectangle(Padding.Left + 1, Padding.Top + 1,
                    System.Math.Max(0, Width - Padding.Horizontal - 2),
                    System.Math.Max(0, Height - Padding.Vertical - 2 - WysokoscPodpisu));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, Width - 2, Height - 2);
            if (r.Width <= 0 || r.Height <= 0) return;

            Rectangle pasek = new Rectangle(1, Height - WysokoscPodpisu - 1, Width - 3, WysokoscPodpisu - 1);
            Color[] kolory = RibbonColors.ReturnBacgroundGradientColors();
            using (Brush brush = new SolidBrush(kolory[2]))
                g.FillRectangle(brush, pasek);

            using (Pen pen = new Pen(RibbonColors.ReturnOuterRectangleColor()))
                RibbonControl.DrawRoundRectangle(g, pen, r, 3f);
            r.Offset(1, 1);
            using (Pen pen = new Pen(RibbonColors.ReturnInnerRectangleColor()))
                RibbonControl.DrawRoundRectangle(g, pen, r, 3f);

            TextRenderer.DrawText(g, Text, Font, pasek, Enabled ? Color.FromArgb(21, 66, 139) : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }
}
