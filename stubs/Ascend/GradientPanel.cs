// Stand-in for the Ascend library's GradientPanel (and its RenderMode): a panel painting a
// gradient from GradientHighColor to GradientLowColor, with per-side borders and rounded corners.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
    /// <summary>
    /// How the gradient is painted: Gradient follows GradientMode; Horizontal gives a two-tone
    /// band with a hard step at the middle; Professional a vertical gradient with a light top.
    /// </summary>
    public enum RenderMode
    {
        Gradient,
        Horizontal,
        Professional
    }

    public class GradientPanel : Panel
    {
        private Color _gradientHighColor = SystemColors.Window;
        private Color _gradientLowColor = SystemColors.GradientActiveCaption;
        private LinearGradientMode _gradientMode = LinearGradientMode.Vertical;
        private RenderMode _renderMode = RenderMode.Gradient;
        private Border _border = new Border(0);
        private BorderColor _borderColor = new BorderColor(SystemColors.ControlDark);
        private CornerRadius _cornerRadius = new CornerRadius(0);
        private bool _antiAlias;

        public GradientPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public Color GradientHighColor
        {
            get { return _gradientHighColor; }
            set { _gradientHighColor = value; Invalidate(); }
        }

        public Color GradientLowColor
        {
            get { return _gradientLowColor; }
            set { _gradientLowColor = value; Invalidate(); }
        }

        public LinearGradientMode GradientMode
        {
            get { return _gradientMode; }
            set { _gradientMode = value; Invalidate(); }
        }

        public RenderMode RenderMode
        {
            get { return _renderMode; }
            set { _renderMode = value; Invalidate(); }
        }

        public Border Border
        {
            get { return _border; }
            set { _border = value ?? new Border(0); Invalidate(); }
        }

        public BorderColor BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value ?? new BorderColor(SystemColors.ControlDark); Invalidate(); }
        }

        public CornerRadius CornerRadius
        {
            get { return _cornerRadius; }
            set { _cornerRadius = value ?? new CornerRadius(0); Invalidate(); }
        }

        public bool AntiAlias
        {
            get { return _antiAlias; }
            set { _antiAlias = value; Invalidate(); }
        }

        /// <summary>
        /// Children keep clear of the borders.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return Rectangle.FromLTRB(r.Left + _border.Left, r.Top + _border.Top,
                    Math.Max(r.Left + _border.Left, r.Right - _border.Right),
                    Math.Max(r.Top + _border.Top, r.Bottom - _border.Bottom));
            }
        }

        protected GraphicsPath Obrys(Rectangle r)
        {
            GraphicsPath path = new GraphicsPath();
            int tl = Math.Min(_cornerRadius.TopLeft * 2, Math.Min(r.Width, r.Height));
            int tr = Math.Min(_cornerRadius.TopRight * 2, Math.Min(r.Width, r.Height));
            int br = Math.Min(_cornerRadius.BottomRight * 2, Math.Min(r.Width, r.Height));
            int bl = Math.Min(_cornerRadius.BottomLeft * 2, Math.Min(r.Width, r.Height));
            if (tl > 0) path.AddArc(r.X, r.Y, tl, tl, 180, 90); else path.AddLine(r.X, r.Y, r.X, r.Y);
            if (tr > 0) path.AddArc(r.Right - tr, r.Y, tr, tr, 270, 90); else path.AddLine(r.Right, r.Y, r.Right, r.Y);
            if (br > 0) path.AddArc(r.Right - br, r.Bottom - br, br, br, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (bl > 0) path.AddArc(r.X, r.Bottom - bl, bl, bl, 90, 90); else path.AddLine(r.X, r.Bottom, r.X, r.Bottom);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (r.Width <= 0 || r.Height <= 0) return;
            SmoothingMode tryb = g.SmoothingMode;
            if (_antiAlias) g.SmoothingMode = SmoothingMode.AntiAlias;

            using (GraphicsPath path = Obrys(r))
            {
                using (Brush brush = Pedzel(new Rectangle(0, 0, Width, Height)))
                    g.FillPath(brush, path);

                bool zaokraglony = _cornerRadius.TopLeft > 0 || _cornerRadius.TopRight > 0
                    || _cornerRadius.BottomLeft > 0 || _cornerRadius.BottomRight > 0;
                if (zaokraglony && _border.Left > 0 && _border.Top > 0 && _border.Right > 0 && _border.Bottom > 0)
                {
                    using (Pen pen = new Pen(_borderColor.Top, _border.Top))
                        g.DrawPath(pen, path);
                }
                else
                {
                    RysujBok(g, _borderColor.Left, _border.Left, 0, 0, _border.Left, Height);
                    RysujBok(g, _borderColor.Top, _border.Top, 0, 0, Width, _border.Top);
                    RysujBok(g, _borderColor.Right, _border.Right, Width - _border.Right, 0, _border.Right, Height);
                    RysujBok(g, _borderColor.Bottom, _border.Bottom, 0, Height - _border.Bottom, Width, _border.Bottom);
                }
            }
            g.SmoothingMode = tryb;
        }

        private static void RysujBok(Graphics g, Color kolor, int grubosc, int x, int y, int w, int h)
        {
            if (grubosc <= 0) return;
            using (Brush brush = new SolidBrush(kolor))
                g.FillRectangle(brush, x, y, w, h);
        }

        private Brush Pedzel(Rectangle r)
        {
            switch (_renderMode)
            {
                case RenderMode.Horizontal:
                    {
                        LinearGradientBrush brush = new LinearGradientBrush(r, _gradientHighColor, _gradientLowColor, LinearGradientMode.Vertical);
                        ColorBlend blend = new ColorBlend();
                        blend.Colors = new Color[] { _gradientHighColor, _gradientHighColor, _gradientLowColor, _gradientLowColor };
                        blend.Positions = new float[] { 0f, 0.5f, 0.5f, 1f };
                        brush.InterpolationColors = blend;
                        return brush;
                    }
                case RenderMode.Professional:
                    {
                        LinearGradientBrush brush = new LinearGradientBrush(r, _gradientHighColor, _gradientLowColor, LinearGradientMode.Vertical);
                        ColorBlend blend = new ColorBlend();
                        blend.Colors = new Color[] { Color.White, _gradientHighColor, _gradientLowColor };
                        blend.Positions = new float[] { 0f, 0.1f, 1f };
                        brush.InterpolationColors = blend;
                        return brush;
                    }
                default:
                    return new LinearGradientBrush(r, _gradientHighColor, _gradientLowColor, _gradientMode);
            }
        }
    }
}
