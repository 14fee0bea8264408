// Stand-in for ComponentFactory.Krypton.Ribbon (Krypton Ribbon): a ribbon shown as a tab control
// whose pages hold the groups of each tab; a group shows its buttons (large image, text) and each
// button raises Click (and drops its highlight once the click has run, where the pointer has
// left it). Changes to tabs, groups or buttons show at once.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum QATLocation
    {
        Above,
        Below,
        Hidden
    }

    public enum GroupItemSize
    {
        Small,
        Medium,
        Large
    }

    public enum GroupButtonType
    {
        Push,
        Check,
        DropDown,
        Split
    }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class KryptonRibbonCollection<T> : Collection<T>
    {
        private readonly Action zmiana;

        internal KryptonRibbonCollection(Action zmiana)
        {
            this.zmiana = zmiana;
        }

        public void AddRange(T[] elementy)
        {
            foreach (T e in elementy)
            {
                base.InsertItem(Count, e);
            }
            Zmieniono();
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Zmieniono();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Zmieniono();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Zmieniono();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Zmieniono();
        }

        private void Zmieniono()
        {
            if (this.zmiana != null)
            {
                this.zmiana();
            }
        }
    }

    /// <summary>Base of the ribbon elements: knows the ribbon showing it, to be redrawn on change.</summary>
    public abstract class KryptonRibbonElement : Component
    {
        private bool visible = true;

        internal Action Zmiana;

        public object Tag { get; set; }

        public bool Visible { get { return this.visible; } set { this.visible = value; Zmieniono(); } }

        protected void Zmieniono()
        {
            if (Zmiana != null)
            {
                Zmiana();
            }
        }
    }

    /// <summary>Base of what a group holds.</summary>
    public abstract class KryptonRibbonGroupContainer : KryptonRibbonElement
    {
    }

    /// <summary>Base of what a triple holds.</summary>
    public abstract class KryptonRibbonGroupItem : KryptonRibbonElement
    {
    }

    /// <summary>Button of a ribbon group.</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        private bool enabled = true;
        private bool check;
        private string textLine1 = "";
        private Image imageLarge;
        private Image imageSmall;

        internal ButtonBase Przycisk;

        /// <summary>
        /// Only Check changes what is shown here, as a check box with a button look; DropDown and
        /// Split show as plain buttons with no drop-down part, where Krypton draws an arrow and
        /// opens a menu.
        /// </summary>
        public GroupButtonType ButtonType { get; set; }
        public bool Enabled { get { return this.enabled; } set { this.enabled = value; Odswiez(); } }
        public bool Checked { get { return this.check; } set { this.check = value; Odswiez(); } }
        public string TextLine1 { get { return this.textLine1; } set { this.textLine1 = value ?? ""; Odswiez(); } }
        public Image ImageLarge { get { return this.imageLarge; } set { this.imageLarge = value; Odswiez(); } }
        /// <summary>
        /// Shown only when ImageLarge is null, since every button here is drawn large; Krypton
        /// shows the small image when the item is laid out small or medium.
        /// </summary>
        public Image ImageSmall { get { return this.imageSmall; } set { this.imageSmall = value; Odswiez(); } }

        public event EventHandler Click;

        /// <summary>Raises Click as a press of the button does. The check state is left to the handler.</summary>
        public void PerformClick()
        {
            if (this.enabled && Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        internal void Odswiez()
        {
            if (Przycisk == null)
            {
                return;
            }
            Przycisk.Text = this.textLine1;
            Przycisk.Image = this.imageLarge ?? this.imageSmall;
            Przycisk.Enabled = this.enabled;
            CheckBox c = Przycisk as CheckBox;
            if (c != null)
            {
                c.Checked = this.check;
            }
        }
    }

    /// <summary>Up to three items of a group, side by side.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupTriple()
        {
            Items = new KryptonRibbonCollection<KryptonRibbonGroupItem>(Zmieniono);
            MinimumSize = GroupItemSize.Small;
            MaximumSize = GroupItemSize.Large;
        }

        public KryptonRibbonCollection<KryptonRibbonGroupItem> Items { get; private set; }
        /// <summary>
        /// MinimumSize and MaximumSize are only stored here: items are always laid out as large
        /// buttons, where Krypton shrinks them between these sizes as the ribbon narrows.
        /// </summary>
        public GroupItemSize MinimumSize { get; set; }
        public GroupItemSize MaximumSize { get; set; }
    }

    /// <summary>Vertical line between the containers of a group.</summary>
    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
    }

    /// <summary>Group of a ribbon tab, titled with TextLine1.</summary>
    public class KryptonRibbonGroup : KryptonRibbonElement
    {
        private string textLine1 = "";

        public KryptonRibbonGroup()
        {
            Items = new KryptonRibbonCollection<KryptonRibbonGroupContainer>(Zmieniono);
        }

        public KryptonRibbonCollection<KryptonRibbonGroupContainer> Items { get; private set; }
        /// <summary>
        /// Stored only; no launcher button is drawn in the group title, unlike Krypton.
        /// </summary>
        public bool DialogBoxLauncher { get; set; }
        public string TextLine1 { get { return this.textLine1; } set { this.textLine1 = value ?? ""; Zmieniono(); } }
    }

    /// <summary>Tab of a ribbon.</summary>
    public class KryptonRibbonTab : KryptonRibbonElement
    {
        private string text = "";

        public KryptonRibbonTab()
        {
            Groups = new KryptonRibbonCollection<KryptonRibbonGroup>(Zmieniono);
        }

        public KryptonRibbonCollection<KryptonRibbonGroup> Groups { get; private set; }
        public string Text { get { return this.text; } set { this.text = value ?? ""; Zmieniono(); } }
    }

    /// <summary>The application button of the ribbon.</summary>
    public class RibbonAppButton
    {
        /// <summary>
        /// Stored only; no application button is drawn, unlike Krypton.
        /// </summary>
        public bool AppButtonVisible { get; set; }
    }

    /// <summary>The ribbon: a tab control of its RibbonTabs, docked at the top of the form.</summary>
    public class KryptonRibbon : Control, ISupportInitialize
    {
        private readonly TabControl zakladki = new TabControl();
        private KryptonRibbonTab selectedTab;
        private bool wInicjalizacji;
        private bool wBudowie;

        public KryptonRibbon()
        {
            RibbonTabs = new KryptonRibbonCollection<KryptonRibbonTab>(Przebuduj);
            RibbonAppButton = new RibbonAppButton();
            QATLocation = QATLocation.Above;
            Dock = DockStyle.Top;
            Size = new Size(400, 115);
            this.zakladki.Dock = DockStyle.Fill;
            this.zakladki.SelectedIndexChanged += delegate
            {
                if (!this.wBudowie && this.zakladki.SelectedTab != null)
                {
                    this.selectedTab = ((StronaZakladki)this.zakladki.SelectedTab).Zakladka;
                }
            };
            Controls.Add(this.zakladki);
        }

        public KryptonRibbonCollection<KryptonRibbonTab> RibbonTabs { get; private set; }
        public RibbonAppButton RibbonAppButton { get; private set; }
        /// <summary>
        /// Stored only; no quick access toolbar is shown above or below the ribbon, unlike Krypton.
        /// </summary>
        public QATLocation QATLocation { get; set; }
        public bool InDesignHelperMode { get; set; }

        public KryptonRibbonTab SelectedTab
        {
            get { return this.selectedTab; }
            set
            {
                this.selectedTab = value;
                foreach (StronaZakladki p in this.zakladki.TabPages)
                {
                    if (p.Zakladka == value)
                    {
                        this.zakladki.SelectedTab = p;
                    }
                }
            }
        }

        public void BeginInit()
        {
            this.wInicjalizacji = true;
        }

        public void EndInit()
        {
            this.wInicjalizacji = false;
            Przebuduj();
        }

        /// <summary>Builds the tab pages again from the tabs, groups and buttons.</summary>
        private void Przebuduj()
        {
            if (this.wInicjalizacji || this.wBudowie)
            {
                return;
            }
            this.wBudowie = true;
            try
            {
                this.zakladki.SuspendLayout();
                this.zakladki.TabPages.Clear();
                if (this.selectedTab != null && !RibbonTabs.Contains(this.selectedTab))
                {
                    this.selectedTab = null;
                }
                foreach (KryptonRibbonTab tab in RibbonTabs)
                {
                    tab.Zmiana = Przebuduj;
                    if (!tab.Visible)
                    {
                        continue;
                    }
                    StronaZakladki strona = new StronaZakladki();
                    strona.Text = tab.Text;
                    strona.Zakladka = tab;
                    strona.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
                    FlowLayoutPanel grupy = new FlowLayoutPanel();
                    grupy.Dock = DockStyle.Fill;
                    grupy.WrapContents = false;
                    grupy.Padding = new Padding(0);
                    foreach (KryptonRibbonGroup g in tab.Groups)
                    {
                        g.Zmiana = Przebuduj;
                        if (g.Visible)
                        {
                            grupy.Controls.Add(ZbudujGrupe(g));
                        }
                    }
                    strona.Controls.Add(grupy);
                    this.zakladki.TabPages.Add(strona);
                }
                if (this.selectedTab == null && RibbonTabs.Count > 0)
                {
                    this.selectedTab = RibbonTabs[0];
                }
                foreach (StronaZakladki p in this.zakladki.TabPages)
                {
                    if (p.Zakladka == this.selectedTab)
                    {
                        this.zakladki.SelectedTab = p;
                    }
                }
                this.zakladki.ResumeLayout(true);
            }
            finally
            {
                this.wBudowie = false;
            }
        }

        /// <summary>The tab page showing a ribbon tab.</summary>
        private class StronaZakladki : TabPage
        {
            public KryptonRibbonTab Zakladka;
        }

        private Control ZbudujGrupe(KryptonRibbonGroup g)
        {
            GroupBox ramka = new GroupBox();
            ramka.Text = g.TextLine1;
            ramka.AutoSize = true;
            ramka.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ramka.Margin = new Padding(2, 0, 2, 0);
            FlowLayoutPanel wnetrze = new FlowLayoutPanel();
            wnetrze.AutoSize = true;
            wnetrze.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            wnetrze.WrapContents = false;
            wnetrze.Location = new Point(3, 16);
            foreach (KryptonRibbonGroupContainer k in g.Items)
            {
                k.Zmiana = Przebuduj;
                if (!k.Visible)
                {
                    continue;
                }
                KryptonRibbonGroupTriple trojka = k as KryptonRibbonGroupTriple;
                if (trojka != null)
                {
                    foreach (KryptonRibbonGroupItem item in trojka.Items)
                    {
                        item.Zmiana = Przebuduj;
                        KryptonRibbonGroupButton b = item as KryptonRibbonGroupButton;
                        if (b != null && b.Visible)
                        {
                            wnetrze.Controls.Add(ZbudujPrzycisk(b));
                        }
                    }
                }
                else
                {
                    Label linia = new Label();
                    linia.BorderStyle = BorderStyle.Fixed3D;
                    linia.Size = new Size(2, 60);
                    linia.Margin = new Padding(2, 3, 2, 3);
                    wnetrze.Controls.Add(linia);
                }
            }
            ramka.Controls.Add(wnetrze);
            // Sized by hand: Mono's GroupBox does not grow to its AutoSize content.
            ramka.Size = new Size(Math.Max(wnetrze.PreferredSize.Width, TextRenderer.MeasureText(ramka.Text, ramka.Font).Width + 8) + 6, wnetrze.PreferredSize.Height + 20);
            return ramka;
        }

        private Control ZbudujPrzycisk(KryptonRibbonGroupButton b)
        {
            ButtonBase p;
            if (b.ButtonType == GroupButtonType.Check)
            {
                CheckBox c = new CheckBox();
                c.Appearance = Appearance.Button;
                c.AutoCheck = false;
                p = c;
            }
            else
            {
                p = new Button();
            }
            p.Size = new Size(72, 62);
            p.Margin = new Padding(1);
            p.FlatStyle = FlatStyle.Flat;
            p.FlatAppearance.BorderSize = 0;
            p.TextImageRelation = TextImageRelation.ImageAboveText;
            p.ImageAlign = ContentAlignment.TopCenter;
            p.TextAlign = ContentAlignment.BottomCenter;
            // Mono: a button whose command held the pointer in a dialog, or hid its tab, gets no
            // MouseLeave and would keep its highlight once the pointer is elsewhere.
            MethodInvoker zgas = delegate
            {
                if (!p.IsDisposed && (!p.Visible || !p.ClientRectangle.Contains(p.PointToClient(Control.MousePosition))))
                    typeof(Control).GetMethod("OnMouseLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(p, new object[] { EventArgs.Empty });
            };
            p.Click += delegate { b.PerformClick(); if (!p.IsDisposed) p.BeginInvoke(zgas); };
            p.VisibleChanged += delegate { zgas(); };
            b.Przycisk = p;
            b.Odswiez();
            return p;
        }
    }
}
