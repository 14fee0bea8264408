// Stand-in for the Ascend library's GradientSplitBar: a gradient bar with a row of grip bumps
// across its middle; the program moves whatever it splits from its mouse events.
using System.Drawing;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
    public enum GradientSplitBarDirection
    {
        Horizontal,
        Vertical
    }

    public class GradientSplitBar : GradientPanel
    {
        private int _bumpCount = 10;
        private GradientSplitBarDirection _direction = GradientSplitBarDirection.Horizontal;

        /// <summary>
        /// Number of grip bumps drawn in the middle.
        /// </summary>
        public int BumpCount
        {
            get { return _bumpCount; }
            set { _bumpCount = value; Invalidate(); }
        }

        /// <summary>
        /// Vertical: the bar stands upright and the bumps run down it.
        /// </summary>
        public GradientSplitBarDirection Direction
        {
            get { return _direction; }
            set { _direction = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            const int krok = 4;
            bool pionowo = _direction == GradientSplitBarDirection.Vertical;
            int dlugosc = _bumpCount * krok;
            int x = pionowo ? Width / 2 - 1 : (Width - dlugosc) / 2;
            int y = pionowo ? (Height - dlugosc) / 2 : Height / 2 - 1;
            for (int i = 0; i < _bumpCount; i++)
            {
                e.Graphics.FillRectangle(Brushes.White, x + 1, y + 1, 2, 2);
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, x, y, 2, 2);
                if (pionowo) y += krok;
                else x += krok;
            }
        }
    }
}
