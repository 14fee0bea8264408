// Stand-in for the mRibbon library's RibbonLine: an etched separator line, vertical or
// horizontal by Polozenie, fading out towards its ends.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace mRibbon
{
    public class RibbonLine : Control
    {
        private LinearGradientMode _polozenie = LinearGradientMode.Horizontal;

        public RibbonLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            TabStop = false;
        }

        /// <summary>
        /// Vertical draws a vertical line through the middle, any other value a horizontal one.
        /// </summary>
        public LinearGradientMode Polozenie
        {
            get { return _polozenie; }
            set { _polozenie = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0) return;
            bool pionowa = _polozenie == LinearGradientMode.Vertical;
            Color ciemny = RibbonColors.ReturnOuterRectangleColor();
            Rectangle r = ClientRectangle;
            using (LinearGradientBrush ciemnyBrush = new LinearGradientBrush(r, Color.Transparent, Color.Transparent, pionowa ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
            using (LinearGradientBrush jasnyBrush = new LinearGradientBrush(r, Color.Transparent, Color.Transparent, pionowa ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
            {
                ColorBlend blend = new ColorBlend();
                blend.Colors = new Color[] { Color.FromArgb(0, ciemny), ciemny, ciemny, Color.FromArgb(0, ciemny) };
                blend.Positions = new float[] { 0f, 0.2f, 0.8f, 1f };
                ciemnyBrush.InterpolationColors = blend;
                blend = new ColorBlend();
                blend.Colors = new Color[] { Color.FromArgb(0, Color.White), Color.White, Color.White, Color.FromArgb(0, Color.White) };
                blend.Positions = new float[] { 0f, 0.2f, 0.8f, 1f };
                jasnyBrush.InterpolationColors = blend;
                if (pionowa)
                {
                    int x = Width / 2;
                    e.Graphics.FillRectangle(ciemnyBrush, x, 0, 1, Height);
                    e.Graphics.FillRectangle(jasnyBrush, x + 1, 0, 1, Height);
                }
                else
                {
                    int y = Height / 2;
                    e.Graphics.FillRectangle(ciemnyBrush, 0, y, Width, 1);
                    e.Graphics.FillRectangle(jasnyBrush, 0, y + 1, Width, 1);
                }
            }
        }
    }
}
