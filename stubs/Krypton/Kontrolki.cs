// Stand-in for ComponentFactory.Krypton.Toolkit (Krypton Toolkit): the controls the program uses,
// each derived from the WinForms control it stands for. Style values that change what shows
// (text, image, colour, font) are shown; the rest are kept.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Values of a label or check box: its text.</summary>
    public class LabelValues
    {
        private readonly Control wlasciciel;

        public LabelValues(Control wlasciciel)
        {
            this.wlasciciel = wlasciciel;
        }

        public string Text { get { return this.wlasciciel.Text; } set { this.wlasciciel.Text = value; } }
    }

    /// <summary>Values of a button: its text and image.</summary>
    public class ButtonValues
    {
        private readonly ButtonBase wlasciciel;

        public ButtonValues(ButtonBase wlasciciel)
        {
            this.wlasciciel = wlasciciel;
        }

        public string Text { get { return this.wlasciciel.Text; } set { this.wlasciciel.Text = value; } }
        public Image Image { get { return this.wlasciciel.Image; } set { this.wlasciciel.Image = value; } }
    }

    /// <summary>Values of a header: heading, description and image.</summary>
    public class HeaderValues
    {
        private readonly KryptonHeader wlasciciel;
        private string description = "";
        private Image image;

        public HeaderValues(KryptonHeader wlasciciel)
        {
            this.wlasciciel = wlasciciel;
        }

        public string Heading { get { return this.wlasciciel.Text; } set { this.wlasciciel.Text = value; } }
        public string Description { get { return this.description; } set { this.description = value ?? ""; this.wlasciciel.Invalidate(); } }
        public Image Image { get { return this.image; } set { this.image = value; this.wlasciciel.Invalidate(); } }
    }

    /// <summary>Fonts of the label styles.</summary>
    internal static class StyleEtykiet
    {
        internal static Font Czcionka(LabelStyle styl, Font bazowa)
        {
            switch (styl)
            {
                case LabelStyle.BoldPanel:
                case LabelStyle.BoldControl:
                    return new Font(bazowa, FontStyle.Bold);
                case LabelStyle.TitlePanel:
                    return new Font(bazowa.FontFamily, 12f, FontStyle.Bold);
                default:
                    return null;
            }
        }
    }

    /// <summary>Label: Values.Text, LabelStyle (font), StateCommon/StateDisabled (text alignment, colour, font, padding).</summary>
    public class KryptonLabel : Label
    {
        private LabelStyle labelStyle = LabelStyle.NormalControl;

        public KryptonLabel()
        {
            Values = new LabelValues(this);
            StateCommon = new PaletteContent(Zastosuj);
            StateDisabled = new PaletteContent(Zastosuj);
            AutoSize = true;
            BackColor = Color.Transparent;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LabelValues Values { get; private set; }
        public PaletteContent StateCommon { get; private set; }
        public PaletteContent StateDisabled { get; private set; }

        public LabelStyle LabelStyle
        {
            get { return this.labelStyle; }
            set { this.labelStyle = value; Zastosuj(); }
        }

        private void Zastosuj()
        {
            Font f = StateCommon.ShortText.Font ?? StyleEtykiet.Czcionka(this.labelStyle, Parent != null ? Parent.Font : Control.DefaultFont);
            Font = f;
            Color kolor = StateCommon.ShortText.Color1;
            ForeColor = kolor.IsEmpty ? SystemColors.ControlText : kolor;
            TextAlign = StateCommon.ShortText.Wyrownanie(ContentAlignment.MiddleLeft);
            if (StateCommon.PaddingUstawiony)
            {
                Padding = StateCommon.Padding;
            }
            Invalidate();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.labelStyle != LabelStyle.NormalControl && this.labelStyle != LabelStyle.NormalPanel)
            {
                Zastosuj();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A disabled label with its own disabled colour draws its text in that colour.
            if (!Enabled && !StateDisabled.ShortText.Color1.IsEmpty)
            {
                Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
                TextRenderer.DrawText(e.Graphics, Text, Font, r, StateDisabled.ShortText.Color1, StateCommon.ShortText.Flagi(TextAlign));
                return;
            }
            base.OnPaint(e);
        }
    }

    /// <summary>Check box: Values.Text and LabelStyle (font).</summary>
    public class KryptonCheckBox : CheckBox
    {
        private LabelStyle labelStyle = LabelStyle.NormalControl;

        public KryptonCheckBox()
        {
            Values = new LabelValues(this);
            AutoSize = true;
            BackColor = Color.Transparent;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LabelValues Values { get; private set; }

        public LabelStyle LabelStyle
        {
            get { return this.labelStyle; }
            set
            {
                this.labelStyle = value;
                Font = StyleEtykiet.Czcionka(value, Parent != null ? Parent.Font : Control.DefaultFont);
            }
        }
    }

    /// <summary>Button: Values.Text/Image, ButtonStyle, and the back, border and content of its states.</summary>
    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
            StateCommon = new PaletteTriple(Zastosuj);
            StateNormal = new PaletteTriple(Zastosuj);
            StateDisabled = new PaletteTriple(Zastosuj);
            UseVisualStyleBackColor = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonValues Values { get; private set; }
        public PaletteTriple StateCommon { get; private set; }
        public PaletteTriple StateNormal { get; private set; }
        public PaletteTriple StateDisabled { get; private set; }
        /// <summary>
        /// This is only stored. This stub draws every ButtonStyle alike, where Krypton draws the
        /// button in the look the style names.
        /// </summary>
        public ButtonStyle ButtonStyle { get; set; }

        private void Zastosuj()
        {
            Color tlo = !StateNormal.Back.Color1.IsEmpty ? StateNormal.Back.Color1 : StateCommon.Back.Color1;
            if (!tlo.IsEmpty)
            {
                // A button with its own colour is drawn flat in that colour, with its border colour.
                BackColor = tlo;
                FlatStyle = FlatStyle.Flat;
                Color ramka = !StateNormal.Border.Color1.IsEmpty ? StateNormal.Border.Color1 : StateCommon.Border.Color1;
                FlatAppearance.BorderColor = ramka.IsEmpty ? tlo : ramka;
            }
            ImageAlign = StateCommon.Content.Image.Wyrownanie(ContentAlignment.MiddleLeft);
            if (StateCommon.Content.PaddingUstawiony)
            {
                Padding = StateCommon.Content.Padding;
            }
            UstawUklad();
        }

        private void UstawUklad()
        {
            if (string.IsNullOrEmpty(Text))
            {
                TextImageRelation = TextImageRelation.Overlay;
            }
            else if (StateCommon.Content.Image.ImageH == PaletteRelativeAlign.Far)
            {
                TextImageRelation = TextImageRelation.TextBeforeImage;
            }
            else
            {
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UstawUklad();
        }
    }

    /// <summary>Header: heading (bold), description and image on a coloured bar.</summary>
    public class KryptonHeader : Control
    {
        public KryptonHeader()
        {
            Values = new HeaderValues(this);
            StateCommon = new PaletteTriple(Invalidate);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(200, 31);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderValues Values { get; private set; }
        public PaletteTriple StateCommon { get; private set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color c1 = StateCommon.Back.Color1.IsEmpty ? Color.FromArgb(227, 239, 255) : StateCommon.Back.Color1;
            Color c2 = StateCommon.Back.Color2.IsEmpty ? Color.FromArgb(175, 210, 255) : StateCommon.Back.Color2;
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            using (var pedzel = new System.Drawing.Drawing2D.LinearGradientBrush(r, c1, c2, 90f))
            {
                e.Graphics.FillRectangle(pedzel, r);
            }
            using (var pioro = new Pen(KryptonManager.CurrentGlobalPalette.GetBorderColor1(PaletteState.Normal)))
            {
                e.Graphics.DrawRectangle(pioro, 0, 0, r.Width - 1, r.Height - 1);
            }
            int lewa = 4;
            if (Values.Image != null)
            {
                Size rozm = Values.Image.Size;
                ContentAlignment a = StateCommon.Content.Image.Wyrownanie(ContentAlignment.MiddleLeft);
                int y = (a & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0 ? 4 : Math.Max(0, (r.Height - rozm.Height) / 2);
                e.Graphics.DrawImage(Values.Image, new Rectangle(4, y, rozm.Width, rozm.Height));
                lewa += rozm.Width + 4;
            }
            Color kolor = StateCommon.Content.ShortText.Color1.IsEmpty ? Color.FromArgb(21, 66, 139) : StateCommon.Content.ShortText.Color1;
            Font naglowek = StateCommon.Content.ShortText.Font ?? new Font(Font, FontStyle.Bold);
            Size wys = TextRenderer.MeasureText(e.Graphics, Text, naglowek);
            bool zOpisem = !string.IsNullOrEmpty(Values.Description);
            Rectangle rNaglowka = new Rectangle(lewa, 4, r.Width - lewa - 4, zOpisem ? wys.Height : r.Height - 8);
            TextRenderer.DrawText(e.Graphics, Text, naglowek, rNaglowka, kolor, StateCommon.Content.ShortText.Flagi(zOpisem ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft));
            if (zOpisem)
            {
                Font opis = StateCommon.Content.LongText.Font ?? Font;
                Rectangle rOpisu = new Rectangle(lewa, rNaglowka.Bottom + 2, r.Width - lewa - 4, r.Height - rNaglowka.Bottom - 6);
                TextRenderer.DrawText(e.Graphics, Values.Description, opis, rOpisu, kolor, StateCommon.Content.LongText.Flagi(ContentAlignment.TopLeft));
            }
        }
    }

    /// <summary>Panel painted in the palette colour of its PanelBackStyle.</summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        private PaletteBackStyle panelBackStyle = PaletteBackStyle.PanelClient;

        public KryptonPanel()
        {
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(this.panelBackStyle, PaletteState.Normal);
        }

        public PaletteBackStyle PanelBackStyle
        {
            get { return this.panelBackStyle; }
            set
            {
                this.panelBackStyle = value;
                BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(value, PaletteState.Normal);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The inner panel of a KryptonGroup.</summary>
    public class KryptonGroupPanel : KryptonPanel
    {
        public KryptonGroupPanel()
        {
            PanelBackStyle = PaletteBackStyle.ControlClient;
        }
    }

    /// <summary>Group: a bordered container whose content goes in its Panel.</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        private PaletteBorderStyle groupBorderStyle = PaletteBorderStyle.ControlClient;

        public KryptonGroup()
        {
            Panel = new KryptonGroupPanel();
            Panel.Dock = DockStyle.Fill;
            Padding = new Padding(1);
            Controls.Add(Panel);
            BackColor = KryptonManager.CurrentGlobalPalette.GetBorderColor1(PaletteState.Normal);
        }

        public KryptonGroupPanel Panel { get; private set; }

        public PaletteBorderStyle GroupBorderStyle
        {
            get { return this.groupBorderStyle; }
            // This is only stored. The border here is always the palette border colour, where
            // Krypton draws the border of the chosen style.
            set { this.groupBorderStyle = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Border edge: a line in its StateCommon colour.</summary>
    public class KryptonBorderEdge : Control
    {
        public KryptonBorderEdge()
        {
            StateCommon = new PaletteBorderEdge(Zastosuj);
            Size = new Size(50, 1);
            Zastosuj();
        }

        public PaletteBorderEdge StateCommon { get; private set; }

        private void Zastosuj()
        {
            BackColor = StateCommon.Color1.IsEmpty ? KryptonManager.CurrentGlobalPalette.GetBorderColor1(PaletteState.Normal) : StateCommon.Color1;
        }
    }

    /// <summary>Numeric up-down with the Krypton style properties.</summary>
    public class KryptonNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Both are only stored. This stub draws the control as plain WinForms, where Krypton
        /// styles it by these values.
        /// </summary>
        public InputControlStyle InputControlStyle { get; set; }
        public ButtonStyle UpDownButtonStyle { get; set; }
    }

    /// <summary>Combo box with the Krypton style property.</summary>
    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        /// <summary>
        /// Both are only stored. In Krypton they change how the combo box is drawn, but here they
        /// change nothing.
        /// </summary>
        public InputControlStyle InputControlStyle { get; set; }
        public bool AlwaysActive { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Data grid with a palette: its background image shows while the grid has no rows.</summary>
    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            StateCommon = new PaletteDataGridView(Zastosuj);
            Zastosuj();
        }

        public PaletteDataGridView StateCommon { get; private set; }

        private void Zastosuj()
        {
            BackgroundColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(StateCommon.BackStyle, PaletteState.Normal);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image obraz = StateCommon.Background.Image;
            if (obraz != null && Rows.Count == 0)
            {
                Rectangle r = DisplayRectangle;
                if (StateCommon.Background.ImageStyle == PaletteImageStyle.Stretch)
                {
                    e.Graphics.DrawImage(obraz, r);
                }
                else
                {
                    e.Graphics.DrawImage(obraz, r.X + (r.Width - obraz.Width) / 2, r.Y + (r.Height - obraz.Height) / 2, obraz.Width, obraz.Height);
                }
            }
        }
    }

    /// <summary>Button column of a data grid, with the Krypton style property.</summary>
    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        public ButtonStyle ButtonStyle { get; set; }

        public override object Clone()
        {
            KryptonDataGridViewButtonColumn kopia = (KryptonDataGridViewButtonColumn)base.Clone();
            kopia.ButtonStyle = ButtonStyle;
            return kopia;
        }
    }

    /// <summary>Message box shown through the WinForms one.</summary>
    public static class KryptonMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Shows the plain WinForms box, not the palette-drawn window of Krypton's message box.
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
