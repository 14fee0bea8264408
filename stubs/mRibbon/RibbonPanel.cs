// Stand-in for the mRibbon library's RibbonPanel: a Panel painted with the ribbon's background
// gradient (or its BackColor when Flat), optionally with a border.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace mRibbon
{
    public class RibbonPanel : Panel
    {
        private bool _flat;
        private bool _flatBorder;

        public RibbonPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public RibbonPanel(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// True paints the plain BackColor instead of the gradient.
        /// </summary>
        public bool Flat
        {
            get { return _flat; }
            set { _flat = value; Invalidate(); }
        }

        /// <summary>
        /// True draws a one-pixel border in the ribbon's outer colour.
        /// </summary>
        public bool FlatBorder
        {
            get { return _flatBorder; }
            set { _flatBorder = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_flat)
                base.OnPaintBackground(e);
            else
                MalujTlo(e.Graphics, ClientRectangle);
            if (_flatBorder)
                using (Pen pen = new Pen(RibbonColors.ReturnOuterRectangleColor()))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        /// <summary>
        /// Fills the rectangle with the ribbon's four-colour background gradient.
        /// </summary>
        internal static void MalujTlo(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            Color[] kolory = RibbonColors.ReturnBacgroundGradientColors();
            using (LinearGradientBrush brush = new LinearGradientBrush(r, kolory[0], kolory[3], LinearGradientMode.Vertical))
            {
                ColorBlend blend = new ColorBlend();
                blend.Colors = kolory;
                blend.Positions = new float[] { 0f, 0.2f, 0.2f, 1f };
                brush.InterpolationColors = blend;
                g.FillRectangle(brush, r);
            }
        }
    }
}
