// Stand-in for the mRibbon library's ColorComboBox: a drop-down list of colour swatches; a
// colour picked by the user raises ColorChanged, optionally with a "more" entry opening the
// colour dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mRibbon
{
    /// <summary>
    /// Data of <see cref="ColorComboBox.ColorChanged"/>: the colour picked.
    /// </summary>
    public class ColorChangeArgs : EventArgs
    {
        public ColorChangeArgs(Color selectedColor)
        {
            SelectedColor = selectedColor;
        }

        public Color SelectedColor { get; private set; }
    }

    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);

    public class ColorComboBox : ComboBox
    {
        /// <summary>
        /// Text of the entry that opens the colour dialog.
        /// </summary>
        public static string moreText = "more...";

        private static readonly Color[] KoloryPodstawowe = {
            Color.Black, Color.White, Color.Red, Color.Green, Color.Blue, Color.Yellow,
            Color.Orange, Color.Gray
        };

        private static readonly Color[] KoloryRozszerzone = {
            Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.LightGray, Color.White,
            Color.Maroon, Color.DarkRed, Color.Red, Color.Tomato, Color.Salmon, Color.Pink,
            Color.Brown, Color.Chocolate, Color.DarkOrange, Color.Orange, Color.Gold, Color.Yellow,
            Color.Olive, Color.DarkGreen, Color.Green, Color.LimeGreen, Color.Lime, Color.LightGreen,
            Color.Teal, Color.DarkCyan, Color.Cyan, Color.LightCyan, Color.Navy, Color.DarkBlue,
            Color.Blue, Color.RoyalBlue, Color.SkyBlue, Color.LightBlue, Color.Indigo, Color.Purple,
            Color.DarkViolet, Color.Magenta, Color.Violet, Color.Lavender
        };

        private bool _extended;
        private bool _buttonMoreVisible = true;
        private Color _selectedColor = Color.Black;
        private bool _ustawianie;

        /// <summary>
        /// Raised when the user picks a colour; setting SelectedColor from code does not raise it.
        /// </summary>
        public event ColorChangedHandler ColorChanged;

        public ColorComboBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            WypelnijListe();
        }

        /// <summary>
        /// True offers the long colour list, false the basic colours.
        /// </summary>
        public bool Extended
        {
            get { return _extended; }
            set { _extended = value; WypelnijListe(); }
        }

        /// <summary>
        /// Shows the last entry that opens the colour dialog.
        /// </summary>
        public bool ButtonMoreVisible
        {
            get { return _buttonMoreVisible; }
            set { _buttonMoreVisible = value; WypelnijListe(); }
        }

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                _selectedColor = value;
                ZaznaczKolor();
            }
        }

        private void WypelnijListe()
        {
            _ustawianie = true;
            Items.Clear();
            foreach (Color kolor in _extended ? KoloryRozszerzone : KoloryPodstawowe)
                Items.Add(kolor);
            if (_buttonMoreVisible)
                Items.Add(moreText);
            _ustawianie = false;
            ZaznaczKolor();
        }

        /// <summary>
        /// Selects the entry of the current colour, adding the colour when the list lacks it.
        /// </summary>
        private void ZaznaczKolor()
        {
            _ustawianie = true;
            int indeks = -1;
            for (int i = 0; i < Items.Count; i++)
                if (Items[i] is Color && ((Color)Items[i]).ToArgb() == _selectedColor.ToArgb())
                {
                    indeks = i;
                    break;
                }
            if (indeks < 0)
            {
                indeks = _buttonMoreVisible ? Items.Count - 1 : Items.Count;
                Items.Insert(indeks, _selectedColor);
            }
            SelectedIndex = indeks;
            _ustawianie = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_ustawianie || SelectedIndex < 0) return;

            object element = Items[SelectedIndex];
            if (element is Color)
            {
                _selectedColor = (Color)element;
            }
            else
            {
                using (ColorDialog dialog = new ColorDialog())
                {
                    dialog.Color = _selectedColor;
                    if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                        _selectedColor = dialog.Color;
                }
                ZaznaczKolor();
            }
            if (ColorChanged != null)
                ColorChanged(this, new ColorChangeArgs(_selectedColor));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object element = Items[e.Index];
                if (element is Color)
                {
                    Rectangle probka = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                    using (Brush brush = new SolidBrush((Color)element))
                        e.Graphics.FillRectangle(brush, probka);
                    e.Graphics.DrawRectangle(Pens.Gray, probka);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, element.ToString(), e.Font, e.Bounds, e.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                }
            }
            e.DrawFocusRectangle();
        }
    }
}
