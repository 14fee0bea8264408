// Stand-in for the mRibbon library's RibbonComboButton: a RibbonButton with an arrow beside it
// that opens a drop-down menu, to the right or below; with ChangeMainButton the main button takes
// over the last item chosen.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mRibbon
{
    public class RibbonComboButton : Panel
    {
        /// <summary>
        /// Where the menu opens: to the right of the control or below it.
        /// </summary>
        public enum PozycjaMenu
        {
            Prawo,
            Dol
        }

        private readonly RibbonButton _mainButton;
        private readonly PrzyciskStrzalki _strzalka;
        private readonly ContextMenuStrip _contexMenu;
        private ToolStripItem _wybranyElement;

        public RibbonComboButton()
        {
            BackColor = Color.Transparent;
            _contexMenu = new ContextMenuStrip();
            _contexMenu.ItemAdded += new ToolStripItemEventHandler(ContexMenu_ItemAdded);
            _contexMenu.Opening += new System.ComponentModel.CancelEventHandler(ContexMenu_Opening);

            _mainButton = new RibbonButton();
            _mainButton.Dock = DockStyle.Fill;
            _mainButton.BackColor = Color.Transparent;
            _mainButton.Click += new EventHandler(MainButton_Click);

            _strzalka = new PrzyciskStrzalki();
            _strzalka.Dock = DockStyle.Right;
            _strzalka.Width = 20;
            _strzalka.IsFlat = true;
            _strzalka.BackColor = Color.Transparent;
            _strzalka.Click += new EventHandler(Strzalka_Click);

            // The control docked last in the collection is laid out first, so the arrow takes its
            // strip before the main button fills the rest.
            Controls.Add(_mainButton);
            Controls.Add(_strzalka);
        }

        /// <summary>
        /// The large button; its Click belongs to the program unless ChangeMainButton is set.
        /// </summary>
        public RibbonButton MainButton
        {
            get { return _mainButton; }
        }

        /// <summary>
        /// The drop-down menu; the program adds its items.
        /// </summary>
        public ContextMenuStrip ContexMenu
        {
            get { return _contexMenu; }
        }

        /// <summary>
        /// True: the main button shows the last item chosen (the first item until then) and a
        /// click on it repeats that item.
        /// </summary>
        public bool ChangeMainButton { get; set; }

        /// <summary>
        /// True: every menu item gets the width of the widest one.
        /// </summary>
        public bool IdentycznaWielkoscItems { get; set; }

        public PozycjaMenu ExpandMenuPosition { get; set; }

        private void UstawGlownyPrzycisk(ToolStripItem element)
        {
            _wybranyElement = element;
            _mainButton.Text = element.Text;
            _mainButton.Image = element.Image;
        }

        private void ContexMenu_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            e.Item.Click += new EventHandler(Element_Click);
            if (ChangeMainButton && _wybranyElement == null)
                UstawGlownyPrzycisk(e.Item);
        }

        private void Element_Click(object sender, EventArgs e)
        {
            if (ChangeMainButton)
                UstawGlownyPrzycisk((ToolStripItem)sender);
        }

        private void ContexMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IdentycznaWielkoscItems) return;
            int szerokosc = 0;
            foreach (ToolStripItem element in _contexMenu.Items)
                szerokosc = Math.Max(szerokosc, element.GetPreferredSize(Size.Empty).Width);
            foreach (ToolStripItem element in _contexMenu.Items)
            {
                element.AutoSize = false;
                element.Width = szerokosc;
            }
        }

        private void MainButton_Click(object sender, EventArgs e)
        {
            if (!ChangeMainButton) return;
            if (_wybranyElement != null)
                _wybranyElement.PerformClick();
            else
                PokazMenu();
        }

        private void Strzalka_Click(object sender, EventArgs e)
        {
            PokazMenu();
        }

        private void PokazMenu()
        {
            if (ExpandMenuPosition == PozycjaMenu.Prawo)
                _contexMenu.Show(this, new Point(Width, 0));
            else
                _contexMenu.Show(this, new Point(0, Height));
        }

        /// <summary>
        /// The arrow beside the main button.
        /// </summary>
        private class PrzyciskStrzalki : RibbonButton
        {
            public RibbonComboButton.PozycjaMenu Kierunek
            {
                get { return Parent is RibbonComboButton ? ((RibbonComboButton)Parent).ExpandMenuPosition : RibbonComboButton.PozycjaMenu.Dol; }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                int x = Width / 2, y = Height / 2;
                Point[] trojkat = Kierunek == RibbonComboButton.PozycjaMenu.Prawo
                    ? new Point[] { new Point(x - 2, y - 4), new Point(x - 2, y + 4), new Point(x + 2, y) }
                    : new Point[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) };
                using (Brush brush = new SolidBrush(Enabled ? Color.FromArgb(21, 66, 139) : SystemColors.GrayText))
                    e.Graphics.FillPolygon(brush, trojkat);
            }
        }
    }
}
