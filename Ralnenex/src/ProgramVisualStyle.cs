/*
 * Supplies the program's colour scheme and applies it to Windows Forms controls, form backgrounds
 * and DataGridView header cells. The static constructor first overrides the built-in colours from
 * an optional Data\style.xml next to the executable. SetStyleWindows then walks a form's controls
 * and styles each one whose exact type and name match a pattern. The painting helpers are meant to
 * be called from Paint and CellPainting handlers. DrawText and MalujKomorkeEx draw short strings
 * split by '/' into text segments and one-letter size/shift commands. Both measure a line in one
 * pass and draw it in a second, so the line can be aligned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using DataGridViewCell = System.Windows.Forms.DataGridViewCell;
using ListView = System.Windows.Forms.ListView;

using mRibbon;

/// <summary>
/// Static-only holder: every colour is a public static field, so changing one affects every control
/// styled or painted after the change.
/// </summary>
class ProgramVisualStyle
{
    /// <summary>
    /// Used as the main menu, status strip and calendar title background.
    /// </summary>
    public static Color KolorGlassUp = Color.FromArgb(218, 230, 244);
    public static Color KolorGlassDown = Color.FromArgb(190, 207, 227);
    /// <summary>
    /// Static initializers run in textual order, so this copies KolorGlassDown's built-in value.
    /// Color is a struct, so a later change to KolorGlassDown from style.xml does not carry over;
    /// KolorBorder changes only through its own key.
    /// </summary>
    public static Color KolorBorder = ProgramVisualStyle.KolorGlassDown;
    public static Color KolorSpliter = Color.FromArgb(227, 247, 255);
    /// <summary>
    /// KolorTlo1, KolorTlo2 and KolorTlo3 are the top, 60% and bottom stops of the form background
    /// gradient. KolorTlo1 and KolorTlo3 are also the two colours of CellPainting's header
    /// gradient.
    /// </summary>
    public static Color KolorTlo3 = Color.FromArgb(86, 125, 176);
    public static Color KolorTlo2 = Color.FromArgb(87, 126, 177);
    public static Color KolorTlo1 = Color.FromArgb(158, 190, 231);
    /// <summary>
    /// Main text colour for styled text boxes, combo boxes, group boxes, calendars and CellPainting
    /// headers.
    /// </summary>
    public static Color KolorCiemny1 = Color.FromArgb(59, 85, 120);
    public static Color KolorSredni1 = Color.FromArgb(190, 207, 227);
    public static Color KolorSredni2 = Color.FromArgb(102, 139, 188);
    public static Color KolorJasny1 = Color.FromArgb(218, 230, 244);
    /// <summary>
    /// Colour of the one-pixel border drawn around custom-painted header cells.
    /// </summary>
    public static Color KolorRamka1 = Color.FromArgb(150, 177, 187);
    /// <summary>
    /// KolorSelectTlo and KolorSelectNapis are the selected-cell background and text colours of
    /// styled grids.
    /// </summary>
    public static Color KolorSelectTlo = Color.FromArgb(255, 164, 50);
    public static Color KolorSelectNapis = Color.FromArgb(0, 0, 0);
    /// <summary>
    /// Not among the keys read from style.xml, so it always keeps this value unless code assigns
    /// it.
    /// </summary>
    public static Color KolorPomaranczowy = Color.FromArgb(255, 114, 0);
    
    public static string DefaultReportFontFamily = "Times New Roman";
    /// <summary>
    /// Colour names kept as strings rather than Color values; the report helpers below return them
    /// in colour mode.
    /// </summary>
    private static string KolorLightSteelBlue = "LightSteelBlue";
    private static string KolorAliceBlue = "AliceBlue";

    /// <summary>
    /// Runs once, before the first use of any static member and after the field initializers, so
    /// each ReadRGB call receives the built-in value as its third argument.
    /// </summary>
    static ProgramVisualStyle()
    {
        // Any exception, for example a malformed file, is swallowed. Colours already read before
        // the failure keep their new values, and the rest keep their built-ins.
        try
        {
            // The path is built from the executable's folder, not the working directory.
            string style_file = Path.GetDirectoryName(Application.ExecutablePath) 
                + "\\Data\\style.xml";
            if(File.Exists(style_file))
            {
                // Every key is read from section "Styl" and named exactly like the field it sets.
                // KolorPomaranczowy is the only colour field with no key.
                Napisy napisy = new Napisy(style_file, false);
                KolorGlassUp = napisy.ReadRGB("Styl", "KolorGlassUp", KolorGlassUp);
                KolorGlassDown = napisy.ReadRGB("Styl", "KolorGlassDown", KolorGlassDown);
                KolorBorder = napisy.ReadRGB("Styl", "KolorBorder", KolorBorder);
                KolorSpliter = napisy.ReadRGB("Styl", "KolorSpliter", KolorSpliter);
                KolorTlo3 = napisy.ReadRGB("Styl", "KolorTlo3", KolorTlo3);
                KolorTlo2 = napisy.ReadRGB("Styl", "KolorTlo2", KolorTlo2);
                KolorTlo1 = napisy.ReadRGB("Styl", "KolorTlo1", KolorTlo1);
                KolorCiemny1 = napisy.ReadRGB("Styl", "KolorCiemny1", KolorCiemny1);
                KolorSredni1 = napisy.ReadRGB("Styl", "KolorSredni1", KolorSredni1);
                KolorSredni2 = napisy.ReadRGB("Styl", "KolorSredni2", KolorSredni2);
                KolorJasny1 = napisy.ReadRGB("Styl", "KolorJasny1", KolorJasny1);
                KolorRamka1 = napisy.ReadRGB("Styl", "KolorRamka1", KolorRamka1);
                KolorSelectTlo = napisy.ReadRGB("Styl", "KolorSelectTlo", KolorSelectTlo);
                KolorSelectNapis = napisy.ReadRGB("Styl", "KolorSelectNapis", KolorSelectNapis);
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Report colours are returned as colour names. In black-and-white mode both background helpers
    /// return "White", so report fills disappear.
    /// </summary>
    public static String GetRaportJasnyKolor(bool czy_czarnobialy)
    {
        if(czy_czarnobialy)
        {
            return "White";
        }
        else
        {
            return KolorAliceBlue;
        }
    }

    public static String GetRaportSredniKolor(bool czy_czarnobialy)
    {
        if (czy_czarnobialy)
        {
            return "White";
        }
        else
        {
            return KolorLightSteelBlue;
        }
    }

    /// <summary>
    /// Text colour is the inverse choice: "Black" on the white black-and-white backgrounds, "White"
    /// otherwise.
    /// </summary>
    public static String GetKolorTeksty(bool czy_czarnobialy)
    {
        if (czy_czarnobialy)
        {
            return "Black";
        }
        else
        {
            return "White";
        }
    }

    #region ProgramGlassStyle
    /// <summary>
    /// Entry point of the recursive walk. It proceeds only for a Form (or subclass) or a control
    /// whose exact type is FlowLayoutPanel, TableLayoutPanel or SplitContainer. Any other control
    /// returns at once, and only direct children are passed on.
    /// </summary>
    private static void SzukajElementow(Control MainKontrolka)
    {
        if (!(MainKontrolka is Form) && 
            (MainKontrolka.GetType() != typeof(System.Windows.Forms.FlowLayoutPanel)) && 
            (MainKontrolka.GetType() != typeof(System.Windows.Forms.TableLayoutPanel)) &&
            (MainKontrolka.GetType() != typeof(System.Windows.Forms.SplitContainer)     ))
            return;

        foreach (Control KontrolkaBieżąca in MainKontrolka.Controls)
        {
            ZMienKontrolki(KontrolkaBieżąca);
        }
    }

    /// <summary>
    /// Dispatches on exact runtime type plus a name substring, and the first matching branch wins.
    /// Unmatched controls are left alone and their children are not visited. A TextBox named
    /// "GlassTextBox" goes to the TextBox overload of SetStyleGlassDate. A TrackBar is styled
    /// whatever its name.
    /// </summary>
    private static void ZMienKontrolki(Control kontrolka)
    {
        // Panels recurse only when named with the pattern, so an unnamed TableLayoutPanel hides
        // everything inside it from styling.
        if (kontrolka.GetType() == typeof(TabControl) && kontrolka.Name.ToString().IndexOf("GlassTabControl") >= 0) SetStyleGlassTabControl((TabControl)kontrolka);
        else if (kontrolka.GetType() == typeof(System.Windows.Forms.FlowLayoutPanel) && kontrolka.Name.ToString().IndexOf("flowPanelMenu") >= 0)
            SzukajElementow(kontrolka);
        else if (kontrolka.GetType() == typeof(System.Windows.Forms.TableLayoutPanel) && kontrolka.Name.ToString().IndexOf("GlassTableLayoutPanel") >= 0)
            SzukajElementow(kontrolka);
        else if (kontrolka.GetType() == typeof(DataGridView) && kontrolka.Name.Contains("GlassDataGridView")) SetStyleGlassDataGridView((DataGridView)kontrolka);
        else if (kontrolka is DataGridView && kontrolka.Name.Contains("GlassDataGridView")) SetStyleGlassDataGridView((DataGridView)kontrolka);
        else if (kontrolka.GetType() == typeof(GroupBox) && kontrolka.Name.Contains("GlassGroupBox")) SetStyleGlassGroupBox((GroupBox)kontrolka);
        else if (kontrolka.GetType() == typeof(ComboBox) && kontrolka.Name.Contains("GlassComboBox")) SetStyleGlassComboBox((ComboBox)kontrolka);
        else if (kontrolka.GetType() == typeof(DateTimePicker) && kontrolka.Name.Contains("GlassDate")) SetStyleGlassDate((DateTimePicker)kontrolka);
        else if (kontrolka.GetType() == typeof(TextBox) && kontrolka.Name.Contains("GlassTextBox")) SetStyleGlassDate((TextBox)kontrolka);
        else if (kontrolka.GetType() == typeof(ContextMenuStrip) && kontrolka.Name.Contains("GlassMenuStrip")) SetStyleGlassStripMenu((ContextMenuStrip)kontrolka);
        else if (kontrolka.GetType() == typeof(MenuStrip) && kontrolka.Name.Contains("GlassMainMenu")) SetStyleGlassMainMenu((MenuStrip)kontrolka);
        else if (kontrolka.GetType() == typeof(StatusStrip) && kontrolka.Name.Contains("GlassStatusStrip")) SetStyleGlassStatusStrip((StatusStrip)kontrolka);

        else if (kontrolka.GetType() == typeof(TrackBar)) SetStyleTrackBar((TrackBar)kontrolka);

        else if (kontrolka.GetType() == typeof(SplitContainer) && kontrolka.Name.Contains("GlassSplitContainer"))
        {
            // A SplitContainer's children live in its two panels, so both panels are walked
            // directly rather than through SzukajElementow. That method would only iterate the
            // Panel objects themselves, and they match no branch.
            SplitContainer spliter = (SplitContainer)kontrolka;
            
            foreach (Control KontrolkaBieżąca in spliter.Panel1.Controls)
            {
                ZMienKontrolki(KontrolkaBieżąca);
            }
            foreach (Control KontrolkaBieżąca in spliter.Panel2.Controls)
            {
                ZMienKontrolki(KontrolkaBieżąca);
            }
        }

    }

    #region SetStylePaternsMethodes

    private static void SetStyleGlassTabControl(TabControl tabControl)
    {
        foreach (TabPage tabPage in tabControl.TabPages)
        {
        }
    }

    private static void SetStyleTrackBar(TrackBar bar)
    {
        bar.BackColor = KolorSredni1;
    }

    private static void SetStyleToolStripItems(ToolStripItem item)
    {
        item.BackColor = KolorJasny1;
    }

    #endregion

    #endregion


    #region StyleControlsWindows

    /// <summary>
    /// Each public style method re-checks the name pattern, so calling it directly on a control
    /// without the pattern changes nothing.
    /// </summary>
    public static void SetStyleGlassStripMenu(ContextMenuStrip menu)
    {
        if (!menu.Name.Contains("GlassMenuStrip")) return;

        menu.BackColor = KolorJasny1;

        foreach (ToolStripItem item in menu.Items)
        {
        }
    }

    public static void SetStyleGlassMainMenu(MenuStrip menu)
    {
        if (!menu.Name.Contains("GlassMainMenu")) return;

        menu.BackColor = KolorGlassUp;
    }
    public static void SetStyleGlassStatusStrip(StatusStrip strip)
    {
        if (!strip.Name.Contains("GlassStatusStrip")) return;

        strip.BackColor = KolorGlassUp;
    }

    /// <summary>
    /// TextBox overload of SetStyleGlassDate. The name check uses "GlassTextBox", not "GlassDate".
    /// </summary>
    public static void SetStyleGlassDate(TextBox box)
    {
        if (!box.Name.Contains("GlassTextBox")) return;

        box.BackColor = KolorJasny1;
        box.ForeColor = KolorCiemny1;
        box.BorderStyle = BorderStyle.FixedSingle;
    }

    /// <summary>
    /// Only the drop-down calendar colours are set; the picker's own box keeps its look.
    /// </summary>
    public static void SetStyleGlassDate(DateTimePicker box)
    {
        if (!box.Name.Contains("GlassDate")) return;

        box.CalendarMonthBackground = KolorJasny1;
        box.CalendarForeColor = KolorCiemny1;
        box.CalendarTitleBackColor = KolorGlassUp;
        box.CalendarTitleForeColor = KolorCiemny1;
        box.CalendarTrailingForeColor = KolorSredni1;
    }

    public static void SetStyleGlassGroupBox(GroupBox box)
    {
        if (!box.Name.Contains("GlassGroupBox")) return;

        // Transparent background lets the form's painted gradient show through the group box.
        box.BackColor = Color.Transparent;
        box.ForeColor = KolorCiemny1;
        box.FlatStyle = FlatStyle.Flat;
    }

    public static void SetStyleGlassComboBox(ComboBox box)
    {
        if (!box.Name.Contains("GlassComboBox")) return;

        box.BackColor = KolorJasny1;
        box.ForeColor = KolorCiemny1;
        box.FlatStyle = FlatStyle.Flat;
    }

    /// <summary>
    /// Header and body styles are both derived from the grid's current DefaultCellStyle font.
    /// </summary>
    public static void SetStyleGlassDataGridView(DataGridView grid)
    {
        if (!grid.Name.Contains("GlassDataGridView")) return;

        grid.BackgroundColor = KolorJasny1;

        grid.ColumnHeadersDefaultCellStyle.BackColor = KolorSredni2;
        grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = KolorJasny1;
        grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
        grid.ColumnHeadersDefaultCellStyle.SelectionForeColor = KolorCiemny1;
        grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        // Must run before the DefaultCellStyle font is replaced below, so the bold header font
        // copies the family and size the grid had on entry.
        grid.ColumnHeadersDefaultCellStyle.Font = new Font(grid.DefaultCellStyle.Font, FontStyle.Bold);

        grid.DefaultCellStyle.BackColor = Color.White;

        // Selection colours come from the two file-configurable KolorSelect fields.
        grid.DefaultCellStyle.SelectionBackColor = KolorSelectTlo;
        grid.DefaultCellStyle.ForeColor = Color.Black;
        grid.DefaultCellStyle.SelectionForeColor = KolorSelectNapis;
        grid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        // Rebuilding the font as Regular clears any bold or italic style the designer gave the
        // cells.
        grid.DefaultCellStyle.Font = new Font(grid.DefaultCellStyle.Font, FontStyle.Regular);
    }

    /// <summary>
    /// Call after the form's controls exist, typically after InitializeComponent. Only controls
    /// present at that moment are visited, so controls added later stay unstyled.
    /// </summary>
    public static void SetStyleWindows(Form okno)
    {
        // Uses the first element of the ribbon's background gradient colour array as the flat form
        // colour behind the controls.
        okno.BackColor = RibbonColors.ReturnBacgroundGradientColors()[0];
        SzukajElementow(okno);
    }

    /// <summary>
    /// Convenience overload that paints with topOffset 0, meaning the full gradient fill plus the
    /// image at the top edge.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public static void PaintBackground(Form frm, Graphics g, Bitmap tlo, int SplitterAndBoczneMenuWidth)
    {
        PaintBackground(frm, g, tlo, SplitterAndBoczneMenuWidth, 0);
    }
    
    /// <summary>
    /// With topOffset 0, the method fills the client area with a vertical gradient and then draws
    /// the optional image. With any other offset, only the image is drawn, moved down by topOffset.
    /// The image's right edge sits 109 pixels plus SplitterAndBoczneMenuWidth left of the client's
    /// right edge.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public static void PaintBackground(Form frm, Graphics g, Bitmap tlo, int SplitterAndBoczneMenuWidth, int topOffset)
    {
        frm.SuspendLayout();

        Rectangle backGroundRectangle;

        if (topOffset == 0)
        {
            int x, y;
            // The gradient rectangle is at least 500x500, so the colour stops do not compress on a
            // small client area. For example, with a client height of 300, only the top 60% of the
            // 500-pixel gradient is visible, so it ends at KolorTlo2.
            if (frm.ClientRectangle.Width < 500) x = 500;
            else x = frm.ClientRectangle.Width;
            if (frm.ClientRectangle.Height < 500) y = 500;
            else y = frm.ClientRectangle.Height;

            backGroundRectangle = new Rectangle(
                frm.ClientRectangle.X,
                frm.ClientRectangle.Y,
                x,
                y
            );
            Color start, mid, end;
            start = KolorTlo1;
            mid = KolorTlo2;
            end = KolorTlo3;

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Both end colours are placeholders; assigning InterpolationColors below replaces them
            // with the three-stop blend.
            System.Drawing.Drawing2D.LinearGradientBrush backGround = new System.Drawing.Drawing2D.LinearGradientBrush(
                      backGroundRectangle,
                      start,
                      start,
                      System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            System.Drawing.Drawing2D.ColorBlend blend = new System.Drawing.Drawing2D.ColorBlend(3);
            blend.Colors = new Color[] { start, mid, end };
            // GDI+ requires blend positions to start at 0 and end at 1. KolorTlo2 sits at 60% of
            // the height.
            blend.Positions = new float[] { 0.0f, 0.6f, 1.0f };
            backGround.InterpolationColors = blend;

            g.FillRectangle(backGround, backGroundRectangle);
            backGround.Dispose();
        }
        if (tlo != null)
        {
            // Example: client width 1000, image width 200 and side width 150 give x = 1000 - 109 -
            // 200 - 150 = 541.
            g.DrawImage(tlo, new Point(frm.ClientRectangle.Width - 109 - tlo.Width - SplitterAndBoczneMenuWidth, topOffset));
        }

        frm.ResumeLayout();
    }

    /// <summary>
    /// Ready-made CellPainting handler. It paints header cells with a bell-shaped gradient from
    /// KolorTlo1 to KolorTlo3 peaking at 70% of the height, and draws top-left aligned text in
    /// KolorCiemny1.
    /// </summary>
    public static void CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
    {
        MalujKomorke(KolorCiemny1, KolorTlo1, KolorTlo3, null, 0.7f, 0.95f, sender, e);
    }

    public static void SetDataGridviewDefaultCellStyle(System.Windows.Forms.DataGridView dgw)
    {
        // Odd rows get a near-white tint and alternating rows pure white, which gives a faint
        // striping.
        dgw.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(250, 255, 255);
        dgw.DefaultCellStyle.SelectionBackColor = RibbonColors.ReturnSelectedBackgroundColor()[0];
        dgw.DefaultCellStyle.SelectionForeColor = Color.Black;
        dgw.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
        // Reads the value assigned two lines above, so the order matters; both row styles end up
        // with the same ribbon selection colour.
        dgw.AlternatingRowsDefaultCellStyle.SelectionBackColor = dgw.DefaultCellStyle.SelectionBackColor;
        dgw.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.Black;
    }

    /// <summary>
    /// Header painter that follows the ribbon's current colour scheme. The cell style's alignment
    /// is passed on to the text drawing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public static void CellPaintingRibbon(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
    {
        Color[] colors = new Color[4];
        float[] positions = new float[4];
        System.Drawing.Drawing2D.ColorBlend blend = new System.Drawing.Drawing2D.ColorBlend();

        switch (RibbonControl.ColorScheme)
        {
            case mRibbon.ColorScheme.Blue:
                colors = new Color[]{
                            Color.FromArgb(225, 234, 245),
                            Color.FromArgb(209, 223, 240),
                            Color.FromArgb(199, 216, 237),
                            Color.FromArgb(231, 242, 255)
                        };
                // The repeated 0.2 position makes a hard edge at 20% of the height. The top band
                // blends from the first colour to the second, then jumps to the third and blends
                // to the fourth at the bottom.
                positions = new float[] { 0f, 0.2f, 0.2f, 1f };
                break;

            case mRibbon.ColorScheme.Black:
                colors = new Color[]{
                            Color.FromArgb(210, 214, 221),
                            Color.FromArgb(193, 198, 207),
                            Color.FromArgb(180, 187, 197),
                            Color.FromArgb(231, 240, 241)
                        };
                positions = new float[] { 0f, 0.2f, 0.2f, 1f };
                break;

            case mRibbon.ColorScheme.Silver:
                // Silver colours are derived from the ribbon's base colour through GetColor scale
                // factors instead of fixed RGB values.
                colors = new Color[]{
                            RibbonControl.GetColor(1.025d),
                            RibbonControl.GetColor(1d),
                            RibbonControl.GetColor(0.975),
                            RibbonControl.GetColor(1.075)
                        };
                positions = new float[] { 0f, 0.2f, 0.2f, 1f };
                break;
        }

        blend.Colors = colors;
        blend.Positions = positions;

        // Start and end colours are Transparent because the blend overrides them. Focus and scale
        // are unused whenever a blend is given.
        MalojKomorke(Color.Black, Color.Transparent, Color.Transparent, blend, 0f, 0f, sender, e, e.CellStyle.Alignment);
    }

    /// <summary>
    /// Overload that draws with middle-left alignment.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public static void DrawText(
        ref Graphics g,
        string text,
        Color textColor,
        Rectangle _obszar,
        Font _czcionka)
    {
        DrawText(ref g, text, textColor, _obszar, _czcionka, ContentAlignment.MiddleLeft);
    }

    /// <summary>
    /// Lines are separated by '\n' and segments by '/'. Segments alternate between text and a
    /// command: after a text segment, the next segment is read as a command, and after a command,
    /// text follows. The command "w" draws at 80% size shifted down by 3/5 of the font size, "k" at
    /// 80% shifted up by 2/5, and "m" at normal size. Each of these moves the pen back 3 pixels.
    /// Other command strings only switch back to text.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public static void DrawText(
        ref Graphics g, 
        string text, 
        Color textColor, 
        Rectangle _obszar, 
        Font _czcionka, 
        ContentAlignment wyrownanie)
    {
        if (text != null && text.ToString().Length > 0)
        {
            System.Collections.Generic.List<String[]> lista = new System.Collections.Generic.List<string[]>();
            String[] tableRows = text.ToString().Split('\n');
            for (int i = 0; i < tableRows.Length; i++)
            {
                lista.Add(tableRows[i].Split('/'));
                for (int j = 0; j < lista[lista.Count - 1].Length; j++ )
                {
                    // "#47" inside a segment becomes a literal '/' only after splitting, so it is
                    // not treated as a separator.
                    lista[lista.Count - 1][j] = lista[lista.Count - 1][j].Replace("#47", "/");
                }
            }
            int lw = lista.Count;

            bool pierwszy = false;
            int count = 1;
            // count is the number of passes per line. Pass 1 only measures, and pass 2 draws.
            count = 2;
            int x = 2;
            int offset_y = 0;
            int offset = 0;
            int roznica = 0;
            string tekst = "";
            Brush textBrush = new SolidBrush(textColor);
            float czcionkaSize = _czcionka.Size;
            Font drawFont = new Font(_czcionka.FontFamily, czcionkaSize, _czcionka.Style);
            // The height of the whole multi-line string is used both for vertical alignment and,
            // divided by the line count, as the line step.
            int wysokoscTekstu = (int)g.MeasureString(text.ToString(), _czcionka).Height;

            switch (wyrownanie)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    offset_y = 0;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    // Example: area height 60 and a measured text height of 45 give offset_y = 7.
                    // A text taller than the area gives a negative value, which the clamp below
                    // turns into 0.
                    offset_y = (_obszar.Height - wysokoscTekstu)/2;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    offset_y = _obszar.Height - wysokoscTekstu;
                    break;
            }
            if (offset_y < 0)
                offset_y = 0;

            for (int j = 0; j < lista.Count; j++)
            {
                for (int i = 1; i <= count; i++)
                {
                    String[] wiersz = lista[j];
                    // Size and shift are reset at the start of every pass, so both passes see the
                    // same sequence of font changes.
                    czcionkaSize = _czcionka.Size;
                    offset = 0;
                    drawFont = new Font(_czcionka.FontFamily, czcionkaSize, _czcionka.Style);
                    // A line starts in command mode only when its first segment begins with '/',
                    // which can come only from an escaped "#47".
                    if (wiersz.Length > 0 && wiersz[0].Length > 0)
                        pierwszy = wiersz[0][0] == '/';
                    else
                        pierwszy = false;

                    // At the start of pass 2, x still holds pass 1's measured width (starting from
                    // 2). Example: width 100 and measured x 42 give a centred start of (100 - 42)
                    // / 2 = 29, or 58 for right alignment.
                    if (i == 2)
                        switch (wyrownanie)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                x = 0;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                x = (_obszar.Width - x) / 2;
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                x = _obszar.Width - x;
                                break;
                        }
                    for (int k = 0; k < wiersz.Length; k++)
                    {
                        String l = wiersz[k];
                        if (pierwszy)
                        {
                            switch (l)
                            {
                                case "w":
                                    czcionkaSize = (float)(_czcionka.Size * 0.8);
                                    offset = (int)(_czcionka.Size * (3f/5f));
                                    x -= 3;
                                    break;
                                case "m":
                                    czcionkaSize = (float)(_czcionka.Size);
                                    offset = 0;
                                    x -= 3;
                                    break;
                                case "k":
                                    czcionkaSize = (float)(_czcionka.Size * 0.8);
                                    offset = -(int)(_czcionka.Size * (2f / 5f));
                                    x -= 3;
                                    break;
                                case "n":
                                    // Pass 1 prefixes the following segment with '/' in the shared
                                    // array, so pass 2 draws that slash too. The i == 1 guard
                                    // keeps it from being added twice. The current size and shift
                                    // are left unchanged.
                                    if (k + 1 < wiersz.Length)
                                    {
                                        if (i == 1)
                                            wiersz[k + 1] = "/" + wiersz[k + 1];
                                        x -= 3;
                                    }
                                    break;
                            }
                            pierwszy = false;
                            drawFont = new Font(_czcionka.FontFamily, czcionkaSize, _czcionka.Style);
                        }
                        else
                        {
                            tekst = l;
                            pierwszy = true;
                            Rectangle tmp = _obszar;
                            tmp.X += x;
                            tmp.Y += offset_y + offset;
                            // Text is drawn only on the last pass, but x advances on both passes
                            // so the measured widths match.
                            if (i == count)
                                g.DrawString(tekst, drawFont, textBrush, tmp, System.Drawing.StringFormat.GenericDefault);
                            x += (int)(g.MeasureString(tekst, drawFont, tmp.Width).Width) - roznica;
                        }

                    }
                }
                // The next line starts again at x = 2 and drops by one line share plus 2 pixels.
                // Example: 3 lines with a total height of 45 step by 17, giving rows at 7, 24 and
                // 41 from the example above.
                x = 2;
                offset_y += wysokoscTekstu / lw + (int)2;
            }
        }
    }

    /// <summary>
    /// Overload that draws header text top-left aligned.
    /// </summary>
    public static void MalujKomorke(
        Color textcolor, 
        Color startcolor, 
        Color endcolor,
        System.Drawing.Drawing2D.ColorBlend blend,
        float focus,
        float scale,
        object sender,
        System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
    {
        MalojKomorke(textcolor, startcolor, endcolor, blend, focus, scale, sender, e, System.Windows.Forms.DataGridViewContentAlignment.TopLeft);
    }

    /// <summary>
    /// Paints only the header row (RowIndex -1). Other cells are left untouched with Handled false,
    /// so the grid paints them itself.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public static void MalojKomorke(
        Color textcolor,
        Color startcolor,
        Color endcolor,
        System.Drawing.Drawing2D.ColorBlend blend,
        float focus,
        float scale,
        object sender,
        System.Windows.Forms.DataGridViewCellPaintingEventArgs e,
        System.Windows.Forms.DataGridViewContentAlignment wyrownanie)
    {
        if (e.RowIndex == -1)
        {
            // The border rectangle is shifted up and left by one pixel so it overlaps the
            // neighbouring cell's edge instead of doubling the line.
            Rectangle rect = new Rectangle(
                e.CellBounds.X - 1,
                e.CellBounds.Y - 1, 
                e.CellBounds.Width, 
                e.CellBounds.Height);

            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                rect,
                startcolor,
                endcolor,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            // With no blend, the brush uses a sigma bell: focus is where the end colour peaks (0
            // to 1 of the height), and scale is its strength.
            if (blend != null) brush.InterpolationColors = blend;
            else brush.SetSigmaBellShape(focus, scale);

            e.Graphics.FillRectangle(brush, e.CellBounds);
            e.Graphics.DrawRectangle(new Pen(KolorRamka1, 1f), rect);
            
            Graphics g = e.Graphics;
            if (e.Value != null)
            {
                DrawText(ref g,
                    e.Value.ToString(),
                    textcolor,
                    e.CellBounds,
                    ((DataGridView)sender).ColumnHeadersDefaultCellStyle.Font,
                    (ContentAlignment)wyrownanie);
            }
            // Setting Handled stops the grid from painting its default header over the custom one.
            e.Handled = true;
        }
    }

    /// <summary>
    /// Header painter with its own layout. It splits only on '/', and '\n' stays inside segments
    /// and is rendered by DrawString. It always uses the system caption font, optionally bold. It
    /// can centre horizontally, and it always centres vertically by line count. Command sizes come
    /// from the grid's DefaultCellStyle font: "w" is 75% shifted down by 4/5, "m" is full size, and
    /// "k" is full size shifted up by 1/5.
    /// </summary>
    public static void MalujKomorkeEx(
        Color textcolor,
        Color startcolor,
        Color endcolor,
        System.Drawing.Drawing2D.ColorBlend blend,
        float focus,
        float scale,
        bool bold,
        bool center,
        object sender,
        System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
    {
        if (e.RowIndex == -1)
        {
            Rectangle rect = new Rectangle(
                e.CellBounds.X - 1,
                e.CellBounds.Y - 1,
                e.CellBounds.Width,
                e.CellBounds.Height);

            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                rect,
                startcolor,
                endcolor,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            if (blend != null) brush.InterpolationColors = blend;
            else brush.SetSigmaBellShape(focus, scale);

            e.Graphics.FillRectangle(brush, e.CellBounds);
            e.Graphics.DrawRectangle(new Pen(KolorRamka1, 1f), rect);

            if (e.Value != null && e.Value.ToString().Length > 0)
            {
                String[] nowaLinia = e.Value.ToString().Split('\n');
                // The newline count is used only to estimate the text height for vertical
                // centring.
                int liczbaLinii = nowaLinia.Length;
                nowaLinia = null;
                bool pierwszy = false;
                nowaLinia = e.Value.ToString().Split('/');
                int x = 0, y = 0, offset_y = 0;
                string tekst = "";
                Brush textBrush = new SolidBrush(textcolor);
                string typ_czcionki = "";
                for (int iloscObiegow = 1; iloscObiegow <= 2; iloscObiegow++)
                {
                    float czcionkaSize = System.Drawing.SystemFonts.CaptionFont.Size;
                    Font drawFont;

                    if (bold) drawFont = new Font(
                        System.Drawing.SystemFonts.CaptionFont.FontFamily,
                        czcionkaSize,
                        FontStyle.Bold);
                    else drawFont = new Font(
                        System.Drawing.SystemFonts.CaptionFont.FontFamily,
                        czcionkaSize,
                        FontStyle.Regular);

                    // Each pass begins in text mode, so the first segment is always drawn as text.
                    pierwszy = false;

                    for (int i = 0; i < nowaLinia.Length; i++)
                    {
                        typ_czcionki = nowaLinia[i];
                        if (pierwszy)
                        {
                            switch (typ_czcionki)
                            {
                                case "w":
                                    czcionkaSize = (float)(((DataGridView)sender).DefaultCellStyle.Font.Size * 0.75);
                                    offset_y = (int)(((DataGridView)sender).DefaultCellStyle.Font.Size * 4f / 5f);
                                    break;
                                case "m":
                                    czcionkaSize = (float)(((DataGridView)sender).DefaultCellStyle.Font.Size);
                                    offset_y = 0;
                                    break;
                                case "k":
                                    czcionkaSize = (float)(((DataGridView)sender).DefaultCellStyle.Font.Size);
                                    offset_y = -(int)(((DataGridView)sender).DefaultCellStyle.Font.Size * 1f / 5f);
                                    break;
                                case "n":
                                    if (i + 1 < nowaLinia.Length)
                                    {
                                        if (iloscObiegow == 1)
                                            nowaLinia[i + 1] = "/" + nowaLinia[i + 1];
                                        x -= 3;
                                    }
                                    break;
                            }
                            pierwszy = false;

                            if (bold) drawFont = new Font(
                                System.Drawing.SystemFonts.CaptionFont.FontFamily,
                                czcionkaSize,
                                FontStyle.Bold);
                            else drawFont = new Font(
                                System.Drawing.SystemFonts.CaptionFont.FontFamily,
                                czcionkaSize,
                                FontStyle.Regular);
                        }
                        else
                        {
                            tekst = typ_czcionki;
                            pierwszy = true;
                            if (iloscObiegow == 2)
                            {
                                RectangleF recttext = new RectangleF(
                                    e.CellBounds.X + x,
                                    e.CellBounds.Y + y + offset_y,
                                    e.CellBounds.Width - x,
                                    e.CellBounds.Height - y - offset_y);
                                e.Graphics.DrawString(
                                    tekst,
                                    drawFont,
                                    textBrush,
                                    recttext,
                                    System.Drawing.StringFormat.GenericDefault);
                            }
                            // Segments overlap by 2 pixels, which tightens the gap MeasureString
                            // adds around each string.
                            x += (int)e.Graphics.MeasureString(tekst, drawFont).Width - 2;
                        }
                    }

                    if (iloscObiegow == 1)
                    {
                        // After pass 1, x holds the total measured width. Example: cell width 120
                        // and measured width 60 give a centred x of 30; otherwise x is 3.
                        if (center) x = (e.CellBounds.Width - x) / 2;
                        else x = 3;
                        // Example: cell height 40, an "A" height of 13 and 2 lines give y = (40 -
                        // 26) / 2 = 7. offset_y is reset so pass 2 replays the shifts from zero.
                        y = (e.CellBounds.Height - ((int)e.Graphics.MeasureString("A", drawFont).Height * liczbaLinii)) / 2;
                        offset_y = 0;
                    }
                }
            }
            e.Handled = true;
        }
    }
    #endregion

    /// <summary>
    /// Draws black text into the Graphics' current clip bounds, so the area depends on any clip the
    /// caller set.
    /// </summary>
    public static void DrawString(ref Graphics g, string tekst, Font czcionka)
    {
        g.DrawString(tekst,
                czcionka,
                Brushes.Black,
                g.ClipBounds);
    }
}
