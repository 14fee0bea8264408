// Stand-in for the mRibbon library's RibbonButton: a Button drawn the ribbon way (a light face
// unless IsFlat, its Image and Text placed by ImageAlign and TextAlign, a highlight on hover, the
// pressed look while held down or while IsPressed), raising Click like any button (in a popup menu
// the popup hides first; once the click has run, a button hidden or no longer under the pointer
// drops its highlight, and a move over a plain button highlights it). A button with
// neither text nor a visible image shows its tooltip or, lacking one, its name.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace mRibbon
{
    public class RibbonButton : Button
    {
        private bool _isFlat;
        private bool _isHover;
        private bool _isPressed;
        private bool _myszWcisnieta;

        public RibbonButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// True: no border while the button is idle, only the highlight on hover.
        /// </summary>
        public bool IsFlat
        {
            get { return _isFlat; }
            set { _isFlat = value; Invalidate(); }
        }

        /// <summary>
        /// True while the mouse is over the button.
        /// </summary>
        public bool IsHover
        {
            get { return _isHover; }
            set { _isHover = value; Invalidate(); }
        }

        /// <summary>
        /// Kept pressed look (toggle state); the program sets and clears it itself.
        /// </summary>
        public bool IsPressed
        {
            get { return _isPressed; }
            set { _isPressed = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            IsHover = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            IsHover = false;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // After a dialog of its click Mono still counts the pointer as inside and raises no
            // MouseEnter when it comes back: a move over a plain button highlights it (a drag held
            // from the button reports moves outside it too).
            if (!_isHover && ClientRectangle.Contains(e.Location))
                IsHover = true;
            base.OnMouseMove(e);
        }

        protected override void OnClick(EventArgs e)
        {
            RibbonPopup popup = FindForm() as RibbonPopup;
            if (popup != null)
                popup.PoKliknieciuPolecenia();
            base.OnClick(e);
            // Mono sends no MouseLeave while a dialog opened by the click holds the pointer, nor to a
            // button hidden with its popup (nor VisibleChanged): once the click has run, a button
            // hidden or no longer under the pointer drops its highlight.
            if (!IsDisposed && (!Visible || !RectangleToScreen(ClientRectangle).Contains(Control.MousePosition)))
            {
                _myszWcisnieta = false;
                IsHover = false;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _myszWcisnieta = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _myszWcisnieta = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);

            if (Enabled && (_isPressed || _myszWcisnieta))
                RibbonControl.RenderSelection(g, r, 3f, true);
            else if (Enabled && _isHover)
                RibbonControl.RenderSelection(g, r, 3f, false);
            else if (!_isFlat && r.Width > 0 && r.Height > 0)
                RysujLico(g, r);

            Rectangle obszar = new Rectangle(Padding.Left, Padding.Top,
                Width - Padding.Horizontal, Height - Padding.Vertical);
            Rectangle obszarTekstu = obszar;

            Image obraz = Image;
            if (obraz != null)
            {
                Size rozmiar = obraz.Size;
                if (rozmiar.Width > obszar.Width || rozmiar.Height > obszar.Height)
                {
                    float skala = Math.Min((float)obszar.Width / rozmiar.Width, (float)obszar.Height / rozmiar.Height);
                    rozmiar = new Size(Math.Max(1, (int)(rozmiar.Width * skala)), Math.Max(1, (int)(rozmiar.Height * skala)));
                }
                Rectangle obszarObrazu = Wyrownaj(obszar, rozmiar, ImageAlign);
                if (Enabled)
                    g.DrawImage(obraz, obszarObrazu);
                else
                    using (Bitmap kopia = new Bitmap(obraz, rozmiar))
                        ControlPaint.DrawImageDisabled(g, kopia, obszarObrazu.X, obszarObrazu.Y, Color.Transparent);

                // The text takes the space the image leaves, on the side away from the image.
                switch (ImageAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopRight:
                        obszarTekstu = Rectangle.FromLTRB(obszar.Left, obszarObrazu.Bottom + 1, obszar.Right, obszar.Bottom);
                        break;
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomRight:
                        obszarTekstu = Rectangle.FromLTRB(obszar.Left, obszar.Top, obszar.Right, obszarObrazu.Top - 1);
                        break;
                    case ContentAlignment.MiddleLeft:
                        obszarTekstu = Rectangle.FromLTRB(obszarObrazu.Right + 2, obszar.Top, obszar.Right, obszar.Bottom);
                        break;
                    case ContentAlignment.MiddleRight:
                        obszarTekstu = Rectangle.FromLTRB(obszar.Left, obszar.Top, obszarObrazu.Left - 2, obszar.Bottom);
                        break;
                }
            }

            string napis = Text;
            if (string.IsNullOrEmpty(napis) && !ObrazWidoczny(obraz))
                napis = Podpis();
            if (!string.IsNullOrEmpty(napis) && obszarTekstu.Width > 0 && obszarTekstu.Height > 0)
            {
                TextFormatFlags flagi = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
                switch (TextAlign)
                {
                    case ContentAlignment.TopLeft: flagi |= TextFormatFlags.Top | TextFormatFlags.Left; break;
                    case ContentAlignment.TopCenter: flagi |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
                    case ContentAlignment.TopRight: flagi |= TextFormatFlags.Top | TextFormatFlags.Right; break;
                    case ContentAlignment.MiddleLeft: flagi |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
                    case ContentAlignment.MiddleCenter: flagi |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
                    case ContentAlignment.MiddleRight: flagi |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                    case ContentAlignment.BottomLeft: flagi |= TextFormatFlags.Bottom | TextFormatFlags.Left; break;
                    case ContentAlignment.BottomCenter: flagi |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
                    default: flagi |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
                }
                TextRenderer.DrawText(g, napis, Font, obszarTekstu, Enabled ? ForeColor : SystemColors.GrayText, flagi);
            }
        }

        /// <summary>
        /// The face of a button at rest: light gradient and rounded border.
        /// </summary>
        internal static void RysujLico(Graphics g, Rectangle r)
        {
            using (LinearGradientBrush lico = new LinearGradientBrush(r, Color.White, RibbonColors.ReturnBacgroundGradientColors()[2], LinearGradientMode.Vertical))
                RibbonControl.FillRoundRectangle(g, lico, r, 3f);
            using (Pen pen = new Pen(RibbonColors.ReturnOuterRectangleColor()))
                RibbonControl.DrawRoundRectangle(g, pen, r, 3f);
        }

        /// <summary>
        /// True when the image has a pixel that is not fully transparent.
        /// </summary>
        internal static bool ObrazWidoczny(Image obraz)
        {
            Bitmap bitmapa = obraz as Bitmap;
            if (bitmapa == null)
                return obraz != null;
            for (int x = 0; x < bitmapa.Width; x++)
                for (int y = 0; y < bitmapa.Height; y++)
                    if (bitmapa.GetPixel(x, y).A > 0)
                        return true;
            return false;
        }

        /// <summary>
        /// The button's tooltip from a ToolTip of its form, or its name when none has one.
        /// </summary>
        private string Podpis()
        {
            Form forma = FindForm();
            for (Type typ = forma == null ? null : forma.GetType(); typ != null && typ != typeof(Form); typ = typ.BaseType)
                foreach (FieldInfo pole in typ.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ToolTip podpowiedz = pole.GetValue(forma) as ToolTip;
                    if (podpowiedz != null && !string.IsNullOrEmpty(podpowiedz.GetToolTip(this)))
                        return podpowiedz.GetToolTip(this);
                }
            return Name;
        }

        /// <summary>
        /// Places a rectangle of the given size inside the area by the alignment.
        /// </summary>
        internal static Rectangle Wyrownaj(Rectangle obszar, Size rozmiar, ContentAlignment wyrownanie)
        {
            int x, y;
            switch (wyrownanie)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = obszar.Left;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    x = obszar.Right - rozmiar.Width;
                    break;
                default:
                    x = obszar.Left + (obszar.Width - rozmiar.Width) / 2;
                    break;
            }
            switch (wyrownanie)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = obszar.Top;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    y = obszar.Bottom - rozmiar.Height;
                    break;
                default:
                    y = obszar.Top + (obszar.Height - rozmiar.Height) / 2;
                    break;
            }
            return new Rectangle(new Point(x, y), rozmiar);
        }
    }
}
