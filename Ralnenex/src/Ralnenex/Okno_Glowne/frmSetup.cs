/*
 * Implements the settings dialog. It has four pages: print, report numbering, program options and
 * report styles. A column of ribbon buttons picks which single page sits in tabControl1. The
 * constructor translates the controls, then each Wczytaj* method fills its page from
 * Program.defaultSetting, and on OK each Zapisz* method copies its page back and saves. The style
 * page tracks the element being edited in aktualnyEdytowanyStyl, marks edits through stylIsChange
 * and buffers them per element in listaStyli until OK, while wczytywanieStylu marks the time a
 * style is being loaded. Table-detail styles are stored as IIf expressions that choose a value by
 * whether a row has warnings, and PartujWartoscZIIf reads one branch back out of them.
 */
namespace RalneNex.Okno_Glowne
{
    using Ascend;
    using Ascend.Windows.Forms;
    using mRibbon;
    using RalneNex.Wydruk;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Settings dialog. Most edits sit in fields and controls and reach Program.defaultSetting only
    /// on OK. Three actions write at once and Cancel does not undo them: choosing or deleting the
    /// logo, restoring the default column layout, and clearing styles.
    /// </summary>
    public class frmSetup : Form
    {
        private bool isDragging;
        /// <summary>
        /// Container for non-control components. The image list and ribbonPanel1 are created with
        /// it, and Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The designer adds all four pages here. The constructor's call to ribbonButtonDruk_Click
        /// clears them and adds back only the Druk page, so from then on the control holds one page
        /// at a time.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageDruk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Navigation button for the print page. Its IsPressed state marks that page as the one
        /// shown.
        /// </summary>
        private mRibbon.RibbonButton ribbonButtonDruk;
        private mRibbon.RibbonButton ribbonButtonRaport;
        /// <summary>
        /// Preview of the logo file in use, drawn in Zoom mode so any image size fits the box.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Picks a new logo image and copies it into local data.
        /// </summary>
        private mRibbon.RibbonButton ribbonButton1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Deletes the local logo. It is enabled whenever a logo image is loaded into the preview.
        /// </summary>
        private mRibbon.RibbonButton ribbonButton3;
        /// <summary>
        /// The designer sets Visible to false on this box. Its Checked value is still read from and
        /// written to Print_Logo.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxPrintLogo;
        private Ascend.Windows.Forms.GradientCaption labelLogo;
        private mRibbon.RibbonPanel ribbonPanel1;
        private mRibbon.RibbonButton ribbonButtonCancel;
        private mRibbon.RibbonButton ribbonButtonOK;
        private System.Windows.Forms.TabPage tabPageRaporty;
        private Ascend.Windows.Forms.GradientCaption gradientCaptionNumeracja;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// First number part, a free text box. The designer text is replaced on load by
        /// ribbonButton2_Click.
        /// </summary>
        private System.Windows.Forms.TextBox Numer1;
        /// <summary>
        /// Numeric number part, with a maximum of 1,000,000,000 set in the designer. Its value
        /// reaches N2 as text through Numer2_ValueChanged.
        /// </summary>
        private System.Windows.Forms.NumericUpDown Numer2;
        /// <summary>
        /// Third number part, a free text box whose designer text is also replaced on load.
        /// </summary>
        private System.Windows.Forms.TextBox Numer3;
        /// <summary>
        /// Restore button for the numbering. The designer wires it to ribbonButton2_Click.
        /// </summary>
        private mRibbon.RibbonButton ribbonButtonUndoNumeracja;
        private System.Windows.Forms.Label labelRaportNumberInfo;
        private mRibbon.RibbonButton ribbonButtondefaultColumnSetup;
        private Ascend.Windows.Forms.GradientCaption gradientCaptionDefaultColumnsSetup;
        private System.Windows.Forms.Label labelDefaultColumnsSetup;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// The designer sets no Maximum here, so this control keeps the NumericUpDown default range
        /// of 0 to 100. The other four margins stop at 50.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownOprawa;
        private System.Windows.Forms.NumericUpDown numericUpDownPrawy;
        private System.Windows.Forms.NumericUpDown numericUpDownGora;
        private System.Windows.Forms.NumericUpDown numericUpDownDol;
        private System.Windows.Forms.NumericUpDown numericUpDownLewy;
        private Ascend.Windows.Forms.GradientCaption gradientCaptionMarginesy;
        private System.Windows.Forms.Label labelMarginesNaOkladke;
        private System.Windows.Forms.Label labelMargines;
        private mRibbon.RibbonButton ribbonButtonProgram1;
        private System.Windows.Forms.TabPage tabPageProgram;
        private Ascend.Windows.Forms.GradientCaption gradientCaptionInterface;
        private System.Windows.Forms.CheckBox checkBoxShowHint;
        /// <summary>
        /// Only this button's Checked state is read and stored, as InnerNumerationPoint.
        /// radioButtonNumConst is never read.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonNumInner;
        private System.Windows.Forms.RadioButton radioButtonNumConst;
        private Ascend.Windows.Forms.GradientCaption gradientCaptionNumericPoints;
        private mRibbon.RibbonButton ribbonButtonStyle;
        private System.Windows.Forms.TabPage tabPageStyles;
        private Ascend.Windows.Forms.GradientCaption gradientCaptionElementRaportuStyl;
        private Ascend.Windows.Forms.GradientPanel gradientPanel1;
        private System.Windows.Forms.ComboBox comboBoxStyle;
        private System.Windows.Forms.Label labelStylInfo;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label labelTekst;
        private System.Windows.Forms.Label labelFont;
        private System.Windows.Forms.ComboBox comboBoxFont;
        private System.Windows.Forms.Label labelFontSize;
        private System.Windows.Forms.CheckBox checkBoxOnLine;
        private System.Windows.Forms.Label labelFontStyl;
        private System.Windows.Forms.ComboBox comboBoxFontSize;
        private System.Windows.Forms.CheckBox checkBoxUnderline;
        private System.Windows.Forms.CheckBox checkBoxItalic;
        private System.Windows.Forms.CheckBox checkBoxBold;
        private System.Windows.Forms.Label labelFontColor;
        private System.Windows.Forms.Label labelTlo;
        private System.Windows.Forms.Label labelTloColor;
        private mRibbon.RibbonButton buttonClearStyle;
        private System.Windows.Forms.Label labelFontColor2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBoxItalic2;
        private System.Windows.Forms.CheckBox checkBoxBold2;
        private System.Windows.Forms.Label labelFontStyl2;
        private System.Windows.Forms.Panel panelStylUwagi;
        /// <summary>
        /// Maps directly to MarkNegativValue, with no inversion, unlike checkBoxOnLine.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMarkNegativValue;
        private mRibbon.RibbonButton buttonOpenDataCatalog;
        /// <summary>
        /// Shows the translated caption followed by the local data folder path on a second line.
        /// </summary>
        private System.Windows.Forms.Label labelDataDirectory;
        /// <summary>
        /// The background and font pickers each run a handler that resets the picker just changed
        /// when the two colours match.
        /// </summary>
        private ColorComboBox colorBackgroundStyle;
        private ColorComboBox colorFontStyle;
        /// <summary>
        /// Picker for the warning-row font colour of table details. Its handler only marks the
        /// style as edited.
        /// </summary>
        private ColorComboBox colorFontStyle2;
        /// <summary>
        /// For each report element, the style keys this dialog may edit. ZapiszZmianyStylu writes
        /// keys in this list's order, and only these keys.
        /// </summary>
        private Dictionary<ReportStyleType, List<string>> coWolnoEdytowac;
        private int poczclickX;
        /// <summary>
        /// Current value of each report-number part. These fields, not the controls, are what
        /// ZapiszPageRaporty stores.
        /// </summary>
        private string N1;
        /// <summary>
        /// Holds Numer2.Value as text. A value of 15 becomes "15".
        /// </summary>
        private string N2;
        private string N3;
        /// <summary>
        /// Position of each part inside flowLayoutPanel2. The panel order is the order of the parts
        /// in the number.
        /// </summary>
        private int N1Index;
        private int N2Index;
        private int N3Index;
        /// <summary>
        /// These two lists run in parallel. Entry i is the enum value and the display name at
        /// comboBoxStyle index i.
        /// </summary>
        private List<ReportStyleType> elementyRaportowDlaStyliEnumsy;
        private List<string> elementyRaportowDlaStyliNazwy;
        /// <summary>
        /// Styles edited in this dialog but not yet saved. It stays null until the first edit is
        /// stored and wins over the saved settings when a style is reloaded.
        /// </summary>
        private Dictionary<ReportStyleType, Dictionary<string, string>> listaStyli;
        /// <summary>
        /// The element whose style the editor shows. Until comboBoxStyle gets its first selection,
        /// it holds the enum's default value.
        /// </summary>
        private ReportStyleType aktualnyEdytowanyStyl;
        /// <summary>
        /// Every style control handler sets this flag, including when code changes the control.
        /// WczytajStyl clears it at the end, so loading a style does not count as an edit.
        /// </summary>
        private bool stylIsChange;
        /// <summary>
        /// True only while WczytajStyl fills the controls. The two colour handlers test it, so
        /// loading a style whose font and background colours are equal does not reset either picker
        /// to Black.
        /// </summary>
        private bool wczytywanieStylu;

        public frmSetup()
        {
            // WczytajPageStyles adds to this dictionary and WczytajStyl reads it, so it must exist
            // before either runs.
            this.coWolnoEdytowac = new Dictionary<ReportStyleType, List<string>>();
            // The wait cursor covers WczytajPageStyles, which builds one Font per installed
            // family.
            this.Cursor = Cursors.WaitCursor;
            this.InitializeComponent();
            // Translation runs before the Wczytaj* calls, because they clear tab texts and append
            // to translated label text.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            Program.lang.WczytajAutoDlaKontenera(this.tabPageDruk.Controls, false, this.Name);
            Program.lang.WczytajAutoDlaKontenera(this.tabPageRaporty.Controls, false, this.Name);
            Program.lang.WczytajAutoDlaKontenera(this.tabPageProgram.Controls, false, this.Name);
            Program.lang.WczytajAutoDlaKontenera(this.tabPageStyles.Controls, false, this.Name);
            // This shows the Druk page first. The constructor calls the handler directly because
            // no click happens here.
            this.ribbonButtonDruk_Click(this.ribbonButtonDruk, new EventArgs());
            // RibbonColors supplies the ribbon background gradient. Its first colour is used for
            // the form and the navigation panel, while the button column is set to white.
            this.BackColor = RibbonColors.ReturnBacgroundGradientColors()[0];
            this.panel1.BackColor = RibbonColors.ReturnBacgroundGradientColors()[0];
            this.flowLayoutPanel1.BackColor = Color.White;
            // Each Wczytaj* method reads only its own page's settings. Their order matters only in
            // that all of them run after translation.
            this.WczytajPageDrukuj();
            this.WczytajPageRaporty();
            this.WczytajPageOpcjeProgram1();
            this.WczytajPageStyles();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Resets the left navigation buttons and empties tabControl1, so the page added next is
        /// the only one shown.
        /// </summary>
        private void OdznaczWszystkiePrzyciski()
        {
            // Only RibbonButton children are reset. Refresh repaints each one, so the unpressed
            // look shows at once.
            for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
            {
                if (this.flowLayoutPanel1.Controls[i] is RibbonButton)
                {
                    ((RibbonButton)this.flowLayoutPanel1.Controls[i]).IsPressed = false;
                    this.flowLayoutPanel1.Controls[i].Refresh();
                }
            }
            // Clear removes the pages from the tab control without disposing them. That keeps the
            // page fields usable, so the click handlers can add a page back.
            this.tabControl1.TabPages.Clear();
        }

        /// <summary>
        /// Fills the print page: the logo preview with its fallback file, the print-logo box and
        /// the five margin spinners.
        /// </summary>
        private void WczytajPageDrukuj()
        {
            // With empty text, the tab header shows only the image chosen by ImageKey.
            this.tabPageDruk.Text = "";
            // Checked is loaded before the box may be disabled below. A disabled box keeps its
            // value, and ZapiszPageDrukuj still stores that value.
            this.checkBoxPrintLogo.Checked = Program.defaultSetting.Print_Logo;
            // The delete button and the print-logo box stay disabled unless a logo image actually
            // loads.
            this.ribbonButton3.Enabled = false;
            this.checkBoxPrintLogo.Enabled = false;
            // KatalogRoboczyLocalData is joined without a separator, so it must end with one.
            // The shipped logo is joined with Path.Combine: the picture is opened by the native
            // image library, which takes the path as it is (no backslashes under Mono).
            string path = Program.KatalogRoboczyLocalData + "logo.png";
            // A logo copied into local data takes precedence over the one in the program's Data
            // folder.
            if (!File.Exists(path))
            {
                path = Path.Combine(Program.KatalogRoboczy, "Data", "logo.png");
            }
            if (File.Exists(path))
            {
                try
                {
                    // PictureBox.Load throws for a file that is not a readable image. The catch
                    // then leaves both controls disabled and only writes to the log.
                    this.pictureBox1.Load(path);
                    this.ribbonButton3.Enabled = true;
                    this.checkBoxPrintLogo.Enabled = true;
                }
                catch (Exception exception)
                {
                    Logger.WriteError("Problem z wczytaniem LOGO w oknie opcji:" + exception.Message);
                }
            }
            // A saved margin outside the control's range falls back to 12. The designer sets these
            // four controls to a maximum of 50.
            this.SetNumericUpDown(this.numericUpDownGora, Program.defaultSetting.Report_Margin_Top);
            this.SetNumericUpDown(this.numericUpDownDol, Program.defaultSetting.Report_Margin_Bottom);
            this.SetNumericUpDown(this.numericUpDownLewy, Program.defaultSetting.Report_Margin_Left);
            this.SetNumericUpDown(this.numericUpDownPrawy, Program.defaultSetting.Report_Margin_Right);
            // The binding margin falls back to 0, not 12.
            this.SetNumericUpDown(this.numericUpDownOprawa, Program.defaultSetting.Report_Margin_Oprawa, 0);
        }

        /// <summary>
        /// Overload used by the four page margins, whose fallback is 12.
        /// </summary>
        private void SetNumericUpDown(NumericUpDown numericUpDown, int value)
        {
            this.SetNumericUpDown(numericUpDown, value, 12);
        }

        /// <summary>
        /// Assigning a NumericUpDown value outside Minimum..Maximum throws, so the value is checked
        /// first. Example: a saved 60 against a maximum of 50 shows the default instead.
        /// </summary>
        private void SetNumericUpDown(NumericUpDown numericUpDown, int value, int defaultValue)
        {
            // Minimum and Maximum are decimals, so the int is widened before the comparison. With
            // Minimum 0 and Maximum 50, a saved -3 and a saved 51 both take the else branch.
            if ((numericUpDown.Minimum <= value) && (value <= numericUpDown.Maximum))
            {
                numericUpDown.Value = value;
            }
            else
            {
                // The fallback is assigned without a range check, so it must lie inside the
                // control's range. Both 12 and 0 do for the ranges set in the designer.
                numericUpDown.Value = defaultValue;
            }
        }

        /// <summary>
        /// Each Zapisz* method saves the settings itself. A failure in a later page does not roll
        /// back the pages saved before it.
        /// </summary>
        private void ZapiszPageDrukuj()
        {
            Program.defaultSetting.Print_Logo = this.checkBoxPrintLogo.Checked;
            // Convert.ToInt32 turns the decimal Value into the int the settings store for each
            // margin.
            Program.defaultSetting.Report_Margin_Top = Convert.ToInt32(this.numericUpDownGora.Value);
            Program.defaultSetting.Report_Margin_Bottom = Convert.ToInt32(this.numericUpDownDol.Value);
            Program.defaultSetting.Report_Margin_Left = Convert.ToInt32(this.numericUpDownLewy.Value);
            Program.defaultSetting.Report_Margin_Right = Convert.ToInt32(this.numericUpDownPrawy.Value);
            Program.defaultSetting.Report_Margin_Oprawa = Convert.ToInt32(this.numericUpDownOprawa.Value);
            // Each page calls Save once, so pressing OK writes the settings four times.
            Program.defaultSetting.Save();
        }

        /// <summary>
        /// The chosen image is copied at once to local data as logo.png, whatever its original
        /// extension. The copy happens even if the dialog is later cancelled.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            // The filter is set again on every click. It offers one entry that covers bmp, jpg,
            // jpeg and png files.
            this.openFileDialog1.Filter = "Wszsytkie pliki graficzne|*.bmp;*.jpg;*.jpeg;*.png";
            string path = Program.KatalogRoboczyLocalData + "logo.png";
            // This skips the copy when the user picks the local logo.png itself, because File.Copy
            // onto the same file throws.
            if ((this.openFileDialog1.ShowDialog() == DialogResult.OK) && (this.openFileDialog1.FileName != path))
            {
                // Passing true overwrites an existing local logo.png with the chosen file.
                File.Copy(this.openFileDialog1.FileName, path, true);
            }
            if (File.Exists(path))
            {
                this.pictureBox1.Load(path);
            }
            // These two lines run even when the file dialog was cancelled.
            this.ribbonButton3.Enabled = true;
            this.checkBoxPrintLogo.Enabled = true;
        }

        /// <summary>
        /// Deletes the local logo and falls back to the Data logo. If neither exists, the preview is
        /// cleared and the delete button and the print-logo box are disabled.
        /// </summary>
        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            // This is the same local path that WczytajPageDrukuj checks first.
            string path = Program.KatalogRoboczyLocalData + "logo.png";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            if (!File.Exists(path))
            {
                path = Path.Combine(Program.KatalogRoboczy, "Data", "logo.png");
            }
            if (File.Exists(path))
            {
                try
                {
                    this.pictureBox1.Load(path);
                    this.ribbonButton3.Enabled = true;
                    this.checkBoxPrintLogo.Enabled = true;
                }
                catch (Exception exception)
                {
                    Logger.WriteError("Problem z wczytaniem LOGO w oknie opcji:" + exception.Message);
                }
            }
            else
            {
                // With no logo at either path, the preview is emptied before both logo controls
                // are disabled.
                this.pictureBox1.Image = null;
                this.ribbonButton3.Enabled = false;
                this.checkBoxPrintLogo.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the numbering page from the settings.
        /// </summary>
        private void WczytajPageRaporty()
        {
            this.tabPageRaporty.Text = "";
            // This reuses the undo handler to load the number parts and their order from the
            // settings.
            this.ribbonButton2_Click(this.ribbonButtonUndoNumeracja, new EventArgs());
            // Only the NumInner button is set from InnerNumerationPoint.
            this.radioButtonNumInner.Checked = Program.defaultSetting.InnerNumerationPoint;
        }

        /// <summary>
        /// Copies the parts and their positions from the N fields. The order stored is the one last
        /// read after a drag or a restore.
        /// </summary>
        private void ZapiszPageRaporty()
        {
            // N1 through N3 are kept current by the control change handlers, so no control is read
            // here.
            Program.defaultSetting.TitleNumer1Value = this.N1;
            Program.defaultSetting.TitleNumer1Index = this.N1Index;
            Program.defaultSetting.TitleNumer2Value = this.N2;
            Program.defaultSetting.TitleNumer2Index = this.N2Index;
            Program.defaultSetting.TitleNumer3Value = this.N3;
            Program.defaultSetting.TitleNumer3Index = this.N3Index;
            Program.defaultSetting.InnerNumerationPoint = this.radioButtonNumInner.Checked;
            Program.defaultSetting.Save();
        }

        /// <summary>
        /// Dragging a number part starts here. MouseUp decides whether the part moves.
        /// </summary>
        private void tBPoczatek_MouseDown(object sender, MouseEventArgs e)
        {
            // Numer1, Numer2 and Numer3 all share this handler through the designer. sender is the
            // part that was pressed.
            Cursor.Current = Cursors.SizeWE;
            this.isDragging = true;
            this.poczclickX = e.X;
        }

        /// <summary>
        /// Shared by all three parts. A release inside the control's width leaves the order
        /// unchanged.
        /// </summary>
        private void tBPoczatek_MouseUp(object sender, MouseEventArgs e)
        {
            this.isDragging = false;
            Cursor.Current = Cursors.Default;
            // shift is 0, -1 or 1. A release past an edge never moves a part more than one place.
            int shift = 0;
            // e.X is relative to the released control. Releasing past its left edge moves the part
            // one place left, and past its right edge one place right.
            if (e.X < 0)
            {
                shift = -1;
            }
            else if (e.X > ((Control)sender).Width)
            {
                // Example: in [Numer1, Numer2, Numer3], releasing Numer1 past its right edge gives
                // index 0 + 1 = 1, so the order becomes [Numer2, Numer1, Numer3].
                shift = 1;
            }
            if (shift != 0)
            {
                // IndexOf returns the released part's current position in the panel, from 0 to 2.
                int index = this.flowLayoutPanel2.Controls.IndexOf((Control)sender);
                // For the first part, index + shift is -1. SetChildIndex treats -1 as the end of
                // the collection.
                this.flowLayoutPanel2.Controls.SetChildIndex((Control)sender, index + shift);
                // Moving one part shifts the others, so all three positions are read again.
                // Example: [Numer1, Numer2, Numer3] with Numer3 released to the left gives
                // [Numer1, Numer3, Numer2], so N1Index 0, N2Index 2, N3Index 1.
                this.N1Index = this.flowLayoutPanel2.Controls.GetChildIndex(this.Numer1);
                this.N2Index = this.flowLayoutPanel2.Controls.GetChildIndex(this.Numer2);
                this.N3Index = this.flowLayoutPanel2.Controls.GetChildIndex(this.Numer3);
            }
        }

        private void Numer1_TextChanged(object sender, EventArgs e)
        {
            // Keeps N1 in step with every edit, so ZapiszPageRaporty never reads the control.
            this.N1 = this.Numer1.Text;
        }

        private void Numer2_ValueChanged(object sender, EventArgs e)
        {
            // Value is a decimal. ToString gives its text, so 15 gives "15".
            this.N2 = this.Numer2.Value.ToString();
        }

        private void Numer3_TextChanged(object sender, EventArgs e)
        {
            this.N3 = this.Numer3.Text;
        }

        /// <summary>
        /// Undo for the numbering. It discards unsaved edits and restores the values and order from
        /// the settings.
        /// </summary>
        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            // Both the text of each part and its position in the panel come from the settings.
            this.N1 = Program.defaultSetting.TitleNumer1Value;
            this.N1Index = Program.defaultSetting.TitleNumer1Index;
            this.N2 = Program.defaultSetting.TitleNumer2Value;
            this.N2Index = Program.defaultSetting.TitleNumer2Index;
            this.N3 = Program.defaultSetting.TitleNumer3Value;
            this.N3Index = Program.defaultSetting.TitleNumer3Index;
            // Parts are placed in a fixed order, Numer1 to Numer3, using the saved indexes.
            this.flowLayoutPanel2.Controls.SetChildIndex(this.Numer1, this.N1Index);
            this.flowLayoutPanel2.Controls.SetChildIndex(this.Numer2, this.N2Index);
            this.flowLayoutPanel2.Controls.SetChildIndex(this.Numer3, this.N3Index);
            // Setting Text raises the TextChanged handlers. They write the same values back into
            // N1 and N3.
            this.Numer1.Text = this.N1;
            this.Numer2.Text = this.N2;
            this.Numer3.Text = this.N3;
        }

        /// <summary>
        /// Fills the program options page from the settings.
        /// </summary>
        private void WczytajPageOpcjeProgram1()
        {
            this.tabPageProgram.Text = "";
            // ShowHint maps straight to the box.
            this.checkBoxShowHint.Checked = Program.defaultSetting.ShowHint;
            // The check box shows the inverse of the setting: checked means OnLineEnable is false.
            // ZapiszPageOpcjeProgram1 inverts it back.
            this.checkBoxOnLine.Checked = !Program.defaultSetting.OnLineEnable;
            this.checkBoxMarkNegativValue.Checked = Program.defaultSetting.MarkNegativValue;
            // The path is appended to the translated text. This method runs once, so the path is
            // added only once.
            this.labelDataDirectory.Text = this.labelDataDirectory.Text + "\n" + Program.KatalogRoboczyLocalData;
        }

        /// <summary>
        /// Stores the three program options and saves them.
        /// </summary>
        private void ZapiszPageOpcjeProgram1()
        {
            Program.defaultSetting.ShowHint = this.checkBoxShowHint.Checked;
            Program.defaultSetting.OnLineEnable = !this.checkBoxOnLine.Checked;
            Program.defaultSetting.MarkNegativValue = this.checkBoxMarkNegativValue.Checked;
            Program.defaultSetting.Save();
        }

        /// <summary>
        /// Builds the edit rules, the font list and the element list. All three must exist before
        /// comboBoxStyle gets a selection, because that selection loads the first style.
        /// </summary>
        private void WczytajPageStyles()
        {
            // This working list is grown and trimmed step by step. Each element receives a copy of
            // the list as it stands at that moment.
            List<string> list = new List<string>();
            try
            {
                list.Clear();
                // Base key set. As written, ReportStyleTableTitle gets exactly these five keys.
                list.AddRange(new string[] { "Color", "FontFamily", "FontSize", "FontStyle", "BackgroundColor" });
                // Each element gets its own copy, so later changes to list do not reach entries
                // already added.
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleTableTitle, new List<string>(list));
                // From here the list grows into the key set shared by most text elements.
                list.Add("FontWeight");
                list.Add("TextAlign");
                // Removing and re-adding Color moves it to the end. That changes the order in
                // which its key is written.
                list.Remove("Color");
                list.Add("Color");
                // Order at this point: FontFamily, FontSize, FontStyle, BackgroundColor,
                // FontWeight, TextAlign, Color. This is the order in which ZapiszZmianyStylu
                // visits the keys for these elements.
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleTableHeader, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleTitleText, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleHeader1, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleHeader2, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleHeader3, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleHeader4, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleInformacionText, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleMiniText, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleOwner, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleTitle, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleTableText, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleOpinion, new List<string>(list));
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleConditions, new List<string>(list));
                // Page numbers get no alignment and no background colour.
                list.Remove("TextAlign");
                list.Remove("BackgroundColor");
                // Page numbers therefore get FontFamily, FontSize, FontStyle, FontWeight and
                // Color, in that order.
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStylePageNumber, new List<string>(list));
                // Only table details get the second set of keys, used for rows that carry
                // warnings.
                list.Add("Color2");
                list.Add("FontStyle2");
                list.Add("FontWeight2");
                list.Add("TextAlign2");
                list.Add("BackgroundColor");
                // Final set for table details: FontFamily, FontSize, FontStyle, FontWeight, Color,
                // Color2, FontStyle2, FontWeight2, TextAlign2 and BackgroundColor.
                this.coWolnoEdytowac.Add(ReportStyleType.ReportStyleTableDetails, new List<string>(list));
            }
            catch (Exception exception)
            {
                // Any exception is only logged, such as a duplicate key from Add. Elements not yet
                // added then have no entry, and WczytajStyl disables every control for them.
                Logger.WriteError("Problem z ustaleniem co jest dozwolone do edycji:\n" + exception.Message);
            }
            list = null;
            // One Font per family, at comboBoxFont's own size. comboBoxFont_DrawItem draws each
            // entry in that font.
            FontFamily[] families = FontFamily.Families;
            for (int i = 0; i < families.Length; i++)
            {
                Font font = null;
                // A family is added in the first style it supports, checked in this order:
                // Regular, Bold, Italic, Strikeout, Underline. Families supporting none of these
                // are left out.
                if (families[i].IsStyleAvailable(FontStyle.Regular))
                {
                    // With only a name and a size, the font is Regular. The size is the 12 points
                    // that the designer gives comboBoxFont.
                    font = new Font(families[i].Name, this.comboBoxFont.Font.Size);
                }
                else if (families[i].IsStyleAvailable(FontStyle.Bold))
                {
                    font = new Font(families[i].Name, this.comboBoxFont.Font.Size, FontStyle.Bold);
                }
                else if (families[i].IsStyleAvailable(FontStyle.Italic))
                {
                    font = new Font(families[i].Name, this.comboBoxFont.Font.Size, FontStyle.Italic);
                }
                else if (families[i].IsStyleAvailable(FontStyle.Strikeout))
                {
                    font = new Font(families[i].Name, this.comboBoxFont.Font.Size, FontStyle.Strikeout);
                }
                else if (families[i].IsStyleAvailable(FontStyle.Underline))
                {
                    font = new Font(families[i].Name, this.comboBoxFont.Font.Size, FontStyle.Underline);
                }
                if (font != null)
                {
                    // The Font objects themselves are the items. DrawItem and the style code cast
                    // items back to Font and compare them by Name.
                    this.comboBoxFont.Items.Add(font);
                }
            }
            this.tabPageStyles.Text = "";
            this.elementyRaportowDlaStyliEnumsy = new List<ReportStyleType>();
            this.elementyRaportowDlaStyliNazwy = new List<string>();
            // Enum.GetValues returns the values in ascending numeric order, so the combo follows
            // the enum's values, not alphabetical order.
            foreach (ReportStyleType typ in Enum.GetValues(typeof(ReportStyleType)))
            {
                switch (typ)
                {
                    // These element types never appear in the style list.
                    case ReportStyleType.EMPTY:
                    case ReportStyleType.ReportStyleTableDetailsCheckbox:
                    case ReportStyleType.ReportStyleObject:
                        break;

                    default:
                        // The enum value and its display name are added in the same step, which
                        // keeps the two parallel lists aligned.
                        this.elementyRaportowDlaStyliEnumsy.Add(typ);
                        // The enum name is used when no translation exists.
                        this.elementyRaportowDlaStyliNazwy.Add(Program.lang.ReadString(this.Name, Enum.GetName(typeof(ReportStyleType), (object)typ), Enum.GetName(typeof(ReportStyleType), (object)typ)));
                        break;
                }
            }
            // Items are added in the same order as the enum list, so a combo index equals a list
            // index.
            this.comboBoxStyle.Items.AddRange(this.elementyRaportowDlaStyliNazwy.ToArray());
            if (this.comboBoxStyle.Items.Count > 0)
            {
                // This raises comboBox1_SelectedIndexChanged, which loads the first style.
                this.comboBoxStyle.SelectedIndex = 0;
            }
            else
            {
                // With no elements, the style combo and its info are disabled or hidden.
                this.comboBoxStyle.Enabled = false;
                this.labelStylInfo.Visible = false;
                this.pictureBox3.Visible = false;
            }
            // The selection above set the change flag through the control handlers. The flag is
            // cleared so an untouched dialog stores no style.
            this.stylIsChange = false;
        }

        /// <summary>
        /// Writes every style edited in this dialog into the settings. Styles never edited are left
        /// as they were.
        /// </summary>
        private void ZapiszPageStyle()
        {
            // The style still open in the editor is stored first. Otherwise its last edits would
            // be lost.
            if (this.stylIsChange)
            {
                this.ZapiszZmianyStylu();
            }
            if (this.listaStyli != null)
            {
                // Walking the enum rather than the dictionary passes the styles to the settings in
                // enum order. Only elements present in listaStyli are passed.
                foreach (ReportStyleType key in Enum.GetValues(typeof(ReportStyleType)))
                {
                    if (this.listaStyli.ContainsKey(key))
                    {
                        Dictionary<string, string> parametry = this.listaStyli[key];
                        // The whole key set built by ZapiszZmianyStylu for the element is passed
                        // at once.
                        Program.defaultSetting.ReportStyle_Set(key, parametry);
                    }
                }
            }
            // Save also runs when no style was edited.
            Program.defaultSetting.Save();
        }

        /// <summary>
        /// Runs when the user picks another element, and once during WczytajPageStyles when index 0
        /// is selected.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The info text key is the enum name plus "Info". An empty translation hides the info
            // icon.
            this.labelStylInfo.Text = Program.lang.ReadString(this.Name, Enum.GetName(typeof(ReportStyleType), (object)this.elementyRaportowDlaStyliEnumsy[this.comboBoxStyle.SelectedIndex]) + "Info", "");
            this.pictureBox3.Visible = this.labelStylInfo.Text.Length > 0;
            // The edits must be stored before aktualnyEdytowanyStyl changes. ZapiszZmianyStylu
            // files the current control values under that field.
            this.ZapiszZmianyStylu();
            // The combo index is mapped through elementyRaportowDlaStyliEnumsy, so index 0 is the
            // first enum value not skipped in WczytajPageStyles.
            this.aktualnyEdytowanyStyl = this.elementyRaportowDlaStyliEnumsy[this.comboBoxStyle.SelectedIndex];
            this.WczytajStyl();
            this.stylIsChange = false;
        }

        /// <summary>
        /// Runs on a user choice and whenever code sets SelectedIndex, including in WczytajStyl. It
        /// always marks the style as edited.
        /// </summary>
        private void comboBoxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // labelFontStyl.Enabled serves as the "font style is editable for this element" flag.
            // Bold and italic are enabled only when the family also has that style.
            this.checkBoxBold.Enabled = ((this.comboBoxFont.SelectedIndex > -1) && this.labelFontStyl.Enabled) && (this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold);
            this.checkBoxItalic.Enabled = ((this.comboBoxFont.SelectedIndex > -1) && this.labelFontStyl.Enabled) && (this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic);
            this.checkBoxBold2.Enabled = ((this.comboBoxFont.SelectedIndex > -1) && this.labelFontStyl.Enabled) && (this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold);
            this.checkBoxItalic2.Enabled = ((this.comboBoxFont.SelectedIndex > -1) && this.labelFontStyl.Enabled) && (this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic);
            // A family without Regular can only be used in Bold or Italic, so that style is forced
            // on. Bold is checked before Italic, the same order used when the list was built.
            if (!(this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Regular))
            {
                if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    // Enabled is set to true as well, even if labelFontStyl disabled the box
                    // above, so the forced style stays visible and checked.
                    this.checkBoxBold.Checked = true;
                    this.checkBoxBold.Enabled = true;
                    this.checkBoxBold2.Checked = true;
                    this.checkBoxBold2.Enabled = true;
                }
                else if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    this.checkBoxItalic.Checked = true;
                    this.checkBoxItalic.Enabled = true;
                    this.checkBoxItalic2.Checked = true;
                    this.checkBoxItalic2.Enabled = true;
                }
            }
            // This runs after every selection. WczytajStyl clears the flag at its end, so only
            // user choices remain counted.
            this.stylIsChange = true;
        }

        /// <summary>
        /// Reads one branch of an "=IIf(...)" value written by ZapiszZmianyStylu, or returns a
        /// plain value unchanged. Example:
        /// =IIf(Len(Fields!R00_Warnings.Value)&gt;0,"Bold","Normal") splits on commas. Index 1
        /// gives Bold (warning rows) and index 2 gives Normal (other rows). Too few parts returns
        /// defaultValue.
        /// </summary>
        private string PartujWartoscZIIf(string wartosc, int index, string defaultValue)
        {
            if (wartosc.StartsWith("=IIf"))
            {
                // The value is split on every comma, so the stored IIf has exactly three parts:
                // the condition with its "=IIf(" prefix, the warning branch and the normal branch.
                string[] parts = wartosc.Split(new char[] { ',' });
                if (index >= parts.Length)
                {
                    return defaultValue;
                }
                // Quotes and closing parentheses are removed from the chosen part, so "Normal")
                // gives Normal.
                return parts[index].Replace("\"", null).Replace(")", null);
            }
            // A value that does not start with =IIf is returned whatever index is asked for. A
            // plain Bold therefore answers both the warning branch and the normal branch.
            return wartosc;
        }

        /// <summary>
        /// Shows one style in the editor. Controls whose key is not editable for the element are
        /// disabled. Missing keys fall back to Arial, 10, Normal, Black and White.
        /// </summary>
        private void WczytajStyl()
        {
            // Set first, so the colour handlers raised below skip their equal-colour check.
            this.wczytywanieStylu = true;
            Dictionary<string, string> dictionary = null;
            // Edits made earlier in this dialog take precedence over the saved style.
            if ((this.listaStyli != null) && this.listaStyli.ContainsKey(this.aktualnyEdytowanyStyl))
            {
                dictionary = this.listaStyli[this.aktualnyEdytowanyStyl];
            }
            else
            {
                // TryGetValue is called on this result below, so the settings must return a
                // dictionary for every element, even an empty one.
                dictionary = Program.defaultSetting.ReportStyle_Get(this.aktualnyEdytowanyStyl);
            }
            // An element without edit rules gets an empty list, and every control below is then
            // disabled.
            List<string> list = new List<string>();
            if (this.coWolnoEdytowac.ContainsKey(this.aktualnyEdytowanyStyl))
            {
                list = this.coWolnoEdytowac[this.aktualnyEdytowanyStyl];
            }
            // Each label's Enabled state also serves as the editable flag for its control. Later
            // steps test the label.
            this.labelFont.Enabled = list.IndexOf("FontFamily") > -1;
            this.comboBoxFont.Enabled = this.labelFont.Enabled;
            if (this.comboBoxFont.Enabled)
            {
                string fontFamily;
                if (!dictionary.TryGetValue("FontFamily", out fontFamily))
                {
                    // The default family name goes through the same name lookup below as a saved
                    // name.
                    fontFamily = "Arial";
                }
                // The family the system draws for this name (Mono substitutes an installed family
                // for one that is missing, e.g. for Arial).
                fontFamily = new Font(fontFamily, this.comboBoxFont.Font.Size).Name;
                // If the saved family is not installed, no item matches and the previous font
                // selection stays.
                for (int j = 0; j < this.comboBoxFont.Items.Count; j++)
                {
                    // The comparison is exact and case-sensitive on the Font's Name.
                    if ((this.comboBoxFont.Items[j] as Font).Name == fontFamily)
                    {
                        this.comboBoxFont.SelectedIndex = j;
                        break;
                    }
                }
            }
            else
            {
                this.comboBoxFont.SelectedIndex = -1;
            }
            this.labelFontSize.Enabled = list.IndexOf("FontSize") > -1;
            this.comboBoxFontSize.Enabled = this.labelFontSize.Enabled;
            if (this.comboBoxFontSize.Enabled)
            {
                // comboBoxFontSize accepts typed text, so a saved size that is not in the list,
                // such as 9, still shows as typed.
                string fontSize = "";
                if (!dictionary.TryGetValue("FontSize", out fontSize))
                {
                    fontSize = "10";
                }
                // Setting Text raises comboBoxFontSize_TextChanged and sets stylIsChange. The flag
                // is cleared at the end of this method.
                this.comboBoxFontSize.Text = fontSize;
            }
            else
            {
                this.comboBoxFontSize.SelectedIndex = -1;
            }
            // Selecting a font above ran comboBoxFont_SelectedIndexChanged while labelFontStyl
            // still held the previous element's state. Bold and italic are therefore worked out
            // again here.
            this.labelFontStyl.Enabled = list.IndexOf("FontStyle") > -1;
            this.checkBoxBold.Enabled = ((this.comboBoxFont.SelectedIndex > -1) && this.labelFontStyl.Enabled) && (this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold);
            if (this.checkBoxBold.Enabled)
            {
                string fontWeight = "";
                if (!dictionary.TryGetValue("FontWeight", out fontWeight))
                {
                    fontWeight = "Normal";
                }
                // Index 2 is the value for rows without warnings.
                this.checkBoxBold.Checked = this.PartujWartoscZIIf(fontWeight, 2, "Normal") == "Bold";
            }
            else
            {
                this.checkBoxBold.Checked = false;
            }
            this.checkBoxItalic.Enabled = ((this.comboBoxFont.SelectedIndex > -1) && this.labelFontStyl.Enabled) && (this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic);
            if (this.checkBoxItalic.Enabled)
            {
                string fontStyle = "";
                if (!dictionary.TryGetValue("FontStyle", out fontStyle))
                {
                    fontStyle = "Normal";
                }
                // Italic comes from the FontStyle key, and the normal branch decides this box.
                this.checkBoxItalic.Checked = this.PartujWartoscZIIf(fontStyle, 2, "Normal") == "Italic";
            }
            else
            {
                this.checkBoxItalic.Checked = false;
            }
            // The font colour picker is enabled only when the element's rules list Color.
            this.labelFontColor.Enabled = list.IndexOf("Color") > -1;
            this.colorFontStyle.Enabled = this.labelFontColor.Enabled;
            if (this.colorFontStyle.Enabled)
            {
                string color = "";
                if (!dictionary.TryGetValue("Color", out color))
                {
                    // Black is a known colour, so the default is the name Black, which
                    // stringToColor parses back by name.
                    color = this.colorToString(Color.Black);
                }
                this.colorFontStyle.SelectedColor = this.stringToColor(this.PartujWartoscZIIf(color, 2, this.colorToString(Color.Black)));
            }
            // Refresh runs even for a disabled picker. A disabled picker keeps showing the
            // previous element's colour, and no Color key is written for this element.
            this.colorFontStyle.Refresh();
            // Only table details show the second set of controls.
            if (this.aktualnyEdytowanyStyl == ReportStyleType.ReportStyleTableDetails)
            {
                this.panelStylUwagi.Visible = true;
                this.labelFontColor2.Enabled = list.IndexOf("Color2") > -1;
                this.colorFontStyle2.Enabled = list.IndexOf("FontStyle2") > -1;
                if (this.colorFontStyle2.Enabled)
                {
                    string color2 = "";
                    // The warning colour is read from the IIf stored under Color. Index 1 is its
                    // warning branch. A plain colour value is returned as it is.
                    if (!dictionary.TryGetValue("Color", out color2))
                    {
                        color2 = this.colorToString(Color.Black);
                    }
                    // With a plain Color value, the warning colour shows the same colour as normal
                    // rows. The Red default applies only when an IIf has fewer than two parts.
                    this.colorFontStyle2.SelectedColor = this.stringToColor(this.PartujWartoscZIIf(color2, 1, this.colorToString(Color.Red)));
                }
                this.colorFontStyle2.Refresh();
                this.labelFontStyl2.Enabled = list.IndexOf("FontStyle2") > -1;
                // The warning-row boxes use labelFontStyl2 as their editable flag, not
                // labelFontStyl.
                this.checkBoxBold2.Enabled = ((this.comboBoxFont.SelectedIndex > -1) && this.labelFontStyl2.Enabled) && (this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold);
                if (this.checkBoxBold2.Enabled)
                {
                    string fontWeight2 = "";
                    if (!dictionary.TryGetValue("FontWeight", out fontWeight2))
                    {
                        fontWeight2 = "Normal";
                    }
                    // Index 1 is the warning branch. A plain "Normal" answers both branches, so
                    // this box is left clear.
                    this.checkBoxBold2.Checked = this.PartujWartoscZIIf(fontWeight2, 1, "Bold") == "Bold";
                }
                else
                {
                    this.checkBoxBold2.Checked = false;
                }
                this.checkBoxItalic2.Enabled = ((this.comboBoxFont.SelectedIndex > -1) && this.labelFontStyl2.Enabled) && (this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic);
                if (this.checkBoxItalic2.Enabled)
                {
                    string fontStyle2 = "";
                    if (!dictionary.TryGetValue("FontStyle", out fontStyle2))
                    {
                        fontStyle2 = "Normal";
                    }
                    this.checkBoxItalic2.Checked = this.PartujWartoscZIIf(fontStyle2, 1, "Normal") == "Italic";
                }
                else
                {
                    this.checkBoxItalic2.Checked = false;
                }
            }
            else
            {
                this.panelStylUwagi.Visible = false;
            }
            // The background picker is enabled only when the element's rules list BackgroundColor.
            this.labelTloColor.Enabled = list.IndexOf("BackgroundColor") > -1;
            this.colorBackgroundStyle.Enabled = this.labelTloColor.Enabled;
            if (this.colorBackgroundStyle.Enabled)
            {
                string backgroundColor = "";
                if (!dictionary.TryGetValue("BackgroundColor", out backgroundColor))
                {
                    backgroundColor = this.colorToString(Color.White);
                }
                // The background is stored as a single value, never as an IIf, so it is parsed
                // directly.
                this.colorBackgroundStyle.SelectedColor = this.stringToColor(backgroundColor);
            }
            this.colorBackgroundStyle.Refresh();
            // The control changes above raised the change handlers. The flag is cleared so that
            // only user edits count.
            this.wczytywanieStylu = false;
            this.stylIsChange = false;
        }

        /// <summary>
        /// Stores the editor's current values as a new entry in listaStyli. This happens only after
        /// a change, and never for EMPTY or ReportStyleTableDetailsCheckbox.
        /// </summary>
        private void ZapiszZmianyStylu()
        {
            // Example: opening the element list without touching a control leaves stylIsChange
            // false, so nothing is added to listaStyli.
            if (this.stylIsChange && ((this.aktualnyEdytowanyStyl != ReportStyleType.EMPTY) && (this.aktualnyEdytowanyStyl != ReportStyleType.ReportStyleTableDetailsCheckbox)))
            {
                if ((this.listaStyli != null) && this.listaStyli.ContainsKey(this.aktualnyEdytowanyStyl))
                {
                    // The old entry is removed first, because the Add at the end throws on an
                    // existing key.
                    this.listaStyli.Remove(this.aktualnyEdytowanyStyl);
                }
                // The entry starts empty and gets only the keys written below. Keys with no case
                // here, such as TextAlign, are not stored.
                Dictionary<string, string> dictionary = this.SlownikZmian(this.aktualnyEdytowanyStyl);
                List<string> list = new List<string>();
                if (this.coWolnoEdytowac.ContainsKey(this.aktualnyEdytowanyStyl))
                {
                    list = this.coWolnoEdytowac[this.aktualnyEdytowanyStyl];
                }
                // Keys are visited in the order of the element's rule list. For page numbers, that
                // writes FontFamily, FontSize, FontStyle, FontWeight and Color. FontWeight comes
                // from the FontStyle case, because the FontWeight key itself has no case.
                for (int i = 0; i < list.Count; i++)
                {
                    string key = list[i];
                    switch (key)
                    {
                        case "FontFamily":
                            // When no font is selected, the saved family is kept if the settings
                            // have one. Otherwise no FontFamily key is written.
                            if (this.comboBoxFont.SelectedItem != null)
                            {
                                dictionary.Add("FontFamily", (this.comboBoxFont.SelectedItem as Font).Name);
                            }
                            else
                            {
                                string savedFontFamily;
                                if (Program.defaultSetting.ReportStyle_Get(this.aktualnyEdytowanyStyl).TryGetValue("FontFamily", out savedFontFamily))
                                {
                                    dictionary.Add("FontFamily", savedFontFamily);
                                }
                            }
                            break;

                        case "FontSize":
                            // The size is stored as the combo text exactly as it is, including any
                            // typed value.
                            dictionary.Add("FontSize", this.comboBoxFontSize.Text);
                            break;

                        // The FontStyle key also writes FontWeight. Bold and italic are both
                        // handled under this one key.
                        case "FontStyle":
                            // Only table details keep separate values for rows with and without
                            // warnings. Every other element gets one plain value.
                            if (this.aktualnyEdytowanyStyl == ReportStyleType.ReportStyleTableDetails)
                            {
                                string fontStyle = "Normal";
                                string fontStyle2 = "Normal";
                                // A box that is checked but disabled counts as off.
                                if (this.checkBoxItalic.Checked && this.checkBoxItalic.Enabled)
                                {
                                    fontStyle = "Italic";
                                }
                                if (this.checkBoxItalic2.Checked && this.checkBoxItalic2.Enabled)
                                {
                                    fontStyle2 = "Italic";
                                }
                                // The report picks the second value when the row has warnings,
                                // otherwise the first. The _0 and _1 keys hold the same two values
                                // as plain text.
                                dictionary.Add("FontStyle", "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + fontStyle2 + "\",\"" + fontStyle + "\")");
                                // Example: italic off and warning italic on give
                                // =IIf(Len(Fields!R00_Warnings.Value)>0,"Italic","Normal"), with
                                // FontStyle_0 Normal and FontStyle_1 Italic.
                                dictionary.Add("FontStyle_0", fontStyle);
                                dictionary.Add("FontStyle_1", fontStyle2);
                            }
                            else if (this.checkBoxItalic.Checked && this.checkBoxItalic.Enabled)
                            {
                                // A disabled italic box writes Normal even when it is checked.
                                dictionary.Add("FontStyle", "Italic");
                            }
                            else
                            {
                                dictionary.Add("FontStyle", "Normal");
                            }
                            if (this.aktualnyEdytowanyStyl == ReportStyleType.ReportStyleTableDetails)
                            {
                                string fontWeight = "Normal";
                                string fontWeight2 = "Normal";
                                if (this.checkBoxBold.Checked && this.checkBoxBold.Enabled)
                                {
                                    fontWeight = "Bold";
                                }
                                if (this.checkBoxBold2.Checked && this.checkBoxBold2.Enabled)
                                {
                                    fontWeight2 = "Bold";
                                }
                                // Same layout as FontStyle: warning branch first, then the normal
                                // branch.
                                dictionary.Add("FontWeight", "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + fontWeight2 + "\",\"" + fontWeight + "\")");
                                dictionary.Add("FontWeight_0", fontWeight);
                                dictionary.Add("FontWeight_1", fontWeight2);
                            }
                            else if (this.checkBoxBold.Checked && this.checkBoxBold.Enabled)
                            {
                                dictionary.Add("FontWeight", "Bold");
                            }
                            else
                            {
                                dictionary.Add("FontWeight", "Normal");
                            }
                            break;

                        case "Color":
                            if (this.aktualnyEdytowanyStyl == ReportStyleType.ReportStyleTableDetails)
                            {
                                // Warning colour from colorFontStyle2, normal colour from
                                // colorFontStyle. Both are also stored as Color_1 and Color_0.
                                dictionary.Add("Color", "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + this.colorToString(this.colorFontStyle2.SelectedColor) + "\",\"" + this.colorToString(this.colorFontStyle.SelectedColor) + "\")");
                                // Color_0 is the normal-row colour and Color_1 is the warning-row
                                // colour, each in colorToString form.
                                dictionary.Add("Color_0", this.colorToString(this.colorFontStyle.SelectedColor));
                                dictionary.Add("Color_1", this.colorToString(this.colorFontStyle2.SelectedColor));
                            }
                            else
                            {
                                // colorToString gives a name for known colours and "#RRGGBB" for
                                // others, so a black font is stored as Black.
                                string color = this.colorToString(this.colorFontStyle.SelectedColor);
                                if (color == "0")
                                {
                                    color = this.colorToString(this.colorFontStyle.SelectedColor);
                                }
                                dictionary.Add("Color", color);
                            }
                            break;

                        case "BackgroundColor":
                            // The background is always one colour, for table details too.
                            dictionary.Add("BackgroundColor", this.colorToString(this.colorBackgroundStyle.SelectedColor));
                            break;
                    }
                }
                // The dictionary is created only when the first edit is stored, so null means
                // nothing edited.
                if (this.listaStyli == null)
                {
                    this.listaStyli = new Dictionary<ReportStyleType, Dictionary<string, string>>();
                }
                this.listaStyli.Add(this.aktualnyEdytowanyStyl, dictionary);
            }
        }

        /// <summary>
        /// Parses a colour name, "#RRGGBB", "RRGGBB" or "AARRGGBB". A string of any other length
        /// gives Black, and a parse error gives White.
        /// </summary>
        private Color stringToColor(string paramValue)
        {
            Color color;
            try
            {
                int red;
                int green;
                int blue;
                int alpha;
                int offset = 0;
                // A known colour name is returned as it is, so names written by colorToString
                // survive a round trip.
                Color namedColor = Color.FromName(paramValue);
                if (namedColor.IsKnownColor)
                {
                    return namedColor;
                }
                // "#" becomes an opaque alpha byte. Example: "#1A2B3C" becomes "FF1A2B3C", giving
                // alpha 255, red 26, green 43 and blue 60.
                paramValue = paramValue.Replace("#", "FF");
                // Six characters means RRGGBB with full alpha. Only eight characters, as AARRGGBB,
                // take alpha from the string.
                if (paramValue.Length == 6)
                {
                    alpha = 0xff;
                }
                else
                {
                    if (paramValue.Length != 8)
                    {
                        return Color.Black;
                    }
                    // Example: "80FF0000" gives alpha 128, red 255, green 0 and blue 0.
                    alpha = int.Parse(paramValue.Substring(0, 2), NumberStyles.AllowHexSpecifier);
                    offset = 2;
                }
                // With six characters, offset stays 0: "1A2B3C" reads red at position 0, green at
                // 2 and blue at 4.
                red = int.Parse(paramValue.Substring(offset, 2), NumberStyles.AllowHexSpecifier);
                green = int.Parse(paramValue.Substring(offset + 2, 2), NumberStyles.AllowHexSpecifier);
                blue = int.Parse(paramValue.Substring(offset + 4, 2), NumberStyles.AllowHexSpecifier);
                color = Color.FromArgb(alpha, red, green, blue);
            }
            catch
            {
                // int.Parse throws on characters that are not hex digits, so a string like
                // "GG0000" ends here as White.
                color = Color.White;
            }
            return color;
        }

        /// <summary>
        /// Known colours are written by name. Others are written as "#RRGGBB", and their alpha is
        /// dropped.
        /// </summary>
        private string colorToString(Color paramValue)
        {
            // The channels are read before the known-colour test but are used only in the hex
            // form.
            int r = paramValue.R;
            int g = paramValue.G;
            int b = paramValue.B;
            if (paramValue.IsKnownColor)
            {
                // ToKnownColor().ToString() gives the enum name, such as Black or White, which
                // Color.FromName turns back into the same colour.
                return paramValue.ToKnownColor().ToString();
            }
            // Example: red 26, green 43 and blue 60 give "#1A2B3C". X2 pads single digits, so 5
            // becomes 05.
            return ("#" + r.ToString("X2") + g.ToString("X2") + b.ToString("X2"));
        }

        /// <summary>
        /// Returns a new empty dictionary on each call, so no two entries in listaStyli share one.
        /// The type argument is not read.
        /// </summary>
        private Dictionary<string, string> SlownikZmian(ReportStyleType typ)
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// The combo is owner-drawn, and each family name is drawn in its own font. Drawing errors
        /// are swallowed so one bad font cannot break the drop-down.
        /// </summary>
        private void comboBoxFont_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Index is -1 when there is no item to draw.
                if (e.Index > -1)
                {
                    // Items are the Font objects added in WczytajPageStyles, so the cast matches
                    // what was stored.
                    Font font = (Font)this.comboBoxFont.Items[e.Index];
                    string s = font.Name;
                    // DrawBackground and DrawFocusRectangle use the selected and focused state
                    // carried by e.
                    e.DrawBackground();
                    e.Graphics.DrawString(s, font, Brushes.Black, e.Bounds);
                    e.DrawFocusRectangle();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Font and background may not hold equal colours. When an edit makes them equal, the picker
        /// just changed is reset to Black.
        /// </summary>
        private void colorFontStyle_ColorChanged(object sender, ColorChangeArgs e)
        {
            // Example: with a White background, picking White for the font resets the font to
            // Black.
            if (!this.wczytywanieStylu && (this.colorFontStyle.SelectedColor == this.colorBackgroundStyle.SelectedColor))
            {
                this.colorFontStyle.SelectedColor = Color.Black;
                this.colorFontStyle.Refresh();
            }
            // The flag is set even during a load. WczytajStyl clears it afterwards.
            this.stylIsChange = true;
        }

        private void colorBackgroundStyle_ColorChanged(object sender, ColorChangeArgs e)
        {
            if (!this.wczytywanieStylu && (this.colorFontStyle.SelectedColor == this.colorBackgroundStyle.SelectedColor))
            {
                // Example: with a Red font, choosing Red for the background resets the background
                // to Black.
                this.colorBackgroundStyle.SelectedColor = Color.Black;
                this.colorBackgroundStyle.Refresh();
            }
            this.stylIsChange = true;
        }

        /// <summary>
        /// For a family without Regular, unchecking the forced style sets it again. Assigning true
        /// raises this handler only once more, because the value no longer changes after that.
        /// </summary>
        private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on every change to the box, including changes made by WczytajStyl and by
            // the font combo handler.
            if (!(this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Regular))
            {
                if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    this.checkBoxBold.Checked = true;
                    this.checkBoxBold.Enabled = true;
                    this.checkBoxBold2.Checked = true;
                    this.checkBoxBold2.Enabled = true;
                }
                else if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    this.checkBoxItalic.Checked = true;
                    this.checkBoxItalic.Enabled = true;
                    this.checkBoxItalic2.Checked = true;
                    this.checkBoxItalic2.Enabled = true;
                }
            }
            // Any change to the bold box, by the user or by code, marks the style as edited.
            this.stylIsChange = true;
        }

        private void checkBoxItalic_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the same forcing as checkBoxBold_CheckedChanged, so a change to any of the
            // four style boxes restores the forced style.
            if (!(this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Regular))
            {
                if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    this.checkBoxBold.Checked = true;
                    this.checkBoxBold.Enabled = true;
                    this.checkBoxBold2.Checked = true;
                    this.checkBoxBold2.Enabled = true;
                }
                else if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    this.checkBoxItalic.Checked = true;
                    this.checkBoxItalic.Enabled = true;
                    this.checkBoxItalic2.Checked = true;
                    this.checkBoxItalic2.Enabled = true;
                }
            }
            this.stylIsChange = true;
        }

        private void comboBoxFontSize_TextChanged(object sender, EventArgs e)
        {
            // Any text change, typed or set by WczytajStyl, marks the style as edited.
            this.stylIsChange = true;
        }

        /// <summary>
        /// Deletes every saved style and saves immediately, so Cancel does not restore them.
        /// Unsaved edits are dropped as well, and the current style is reloaded from the emptied
        /// settings.
        /// </summary>
        private void buttonClearStyle_Click(object sender, EventArgs e)
        {
            // Every enum value is deleted, including those not shown in comboBoxStyle.
            foreach (ReportStyleType typ in Enum.GetValues(typeof(ReportStyleType)))
            {
                Program.defaultSetting.ReportStyle_Delete(typ);
            }
            Program.defaultSetting.Save();
            if (this.listaStyli != null)
            {
                this.listaStyli.Clear();
                this.listaStyli = null;
            }
            // WczytajStyl clears stylIsChange, so OK after this stores nothing for the current
            // element unless it is edited again.
            this.WczytajStyl();
        }

        /// <summary>
        /// Nothing is saved here. Actions that already wrote to disk stay in effect.
        /// </summary>
        private void ribbonButtonCancel_Click(object sender, EventArgs e)
        {
            // Unsaved edits held in listaStyli and in the N fields are dropped along with the
            // form.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Pages are saved in this order. ZapiszPageStyle also stores the edits of the style still
        /// open.
        /// </summary>
        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog.
            this.ZapiszPageDrukuj();
            this.ZapiszPageRaporty();
            this.ZapiszPageOpcjeProgram1();
            this.ZapiszPageStyle();
            // DialogResult is set only after all four saves return, so an exception in any of them
            // skips it.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Acts only when the button is not already pressed, so pressing it again does not add the
        /// page twice.
        /// </summary>
        private void ribbonButtonDruk_Click(object sender, EventArgs e)
        {
            // IsPressed is the state that OdznaczWszystkiePrzyciski resets, so it also tells which
            // page is currently shown.
            if (!this.ribbonButtonDruk.IsPressed)
            {
                this.OdznaczWszystkiePrzyciski();
                this.ribbonButtonDruk.IsPressed = true;
                this.tabControl1.TabPages.Add(this.tabPageDruk);
            }
        }

        private void ribbonButtonRaport_Click(object sender, EventArgs e)
        {
            if (!this.ribbonButtonRaport.IsPressed)
            {
                this.OdznaczWszystkiePrzyciski();
                this.ribbonButtonRaport.IsPressed = true;
                // The position of the page in the tab control does not matter, because only one
                // page is present at a time.
                this.tabControl1.TabPages.Add(this.tabPageRaporty);
            }
        }

        private void ribbonButtonStyle_Click(object sender, EventArgs e)
        {
            if (!this.ribbonButtonStyle.IsPressed)
            {
                this.OdznaczWszystkiePrzyciski();
                this.ribbonButtonStyle.IsPressed = true;
                this.tabControl1.TabPages.Add(this.tabPageStyles);
            }
        }

        /// <summary>
        /// Overwrites the local column layout with the shipped default at once. It does not wait
        /// for OK. A failure is only logged.
        /// </summary>
        private void ribbonButtondefaultColumnSetup_Click(object sender, EventArgs e)
        {
            try
            {
                // The paths are built by plain concatenation with backslashes, and passing true
                // overwrites an existing ColumnsSetup.xml.
                File.Copy(Program.KatalogRoboczy + @"\Data\ColumnsSetup_default.xml", Program.KatalogRoboczyLocalData + @"ColumnsSetup.xml", true);
                // The message appears only after the copy succeeds. Its text comes from the
                // translation key setDefaultColumnsSetup and falls back to the key itself.
                MessageBox.Show(Program.lang.ReadString("frmSetup", "setDefaultColumnsSetup", "setDefaultColumnsSetup"), Program.NazwaProgramu, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                // Nothing is shown to the user on failure. The exception text goes only to the
                // log.
                Logger.WriteError("Problemy z usunieciem dommyślnych ustawień:\n" + exception.Message);
            }
        }

        private void ribbonButtonProgram1_Click(object sender, EventArgs e)
        {
            if (!this.ribbonButtonProgram1.IsPressed)
            {
                this.OdznaczWszystkiePrzyciski();
                this.ribbonButtonProgram1.IsPressed = true;
                this.tabControl1.TabPages.Add(this.tabPageProgram);
            }
        }

        private void checkBoxBold2_CheckedChanged(object sender, EventArgs e)
        {
            if (!(this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Regular))
            {
                if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    this.checkBoxBold.Checked = true;
                    this.checkBoxBold.Enabled = true;
                    this.checkBoxBold2.Checked = true;
                    this.checkBoxBold2.Enabled = true;
                }
                else if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    this.checkBoxItalic.Checked = true;
                    this.checkBoxItalic.Enabled = true;
                    this.checkBoxItalic2.Checked = true;
                    this.checkBoxItalic2.Enabled = true;
                }
            }
            this.stylIsChange = true;
        }

        private void checkBoxItalic2_CheckedChanged(object sender, EventArgs e)
        {
            if (!(this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Regular))
            {
                if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    this.checkBoxBold.Checked = true;
                    this.checkBoxBold.Enabled = true;
                    this.checkBoxBold2.Checked = true;
                    this.checkBoxBold2.Enabled = true;
                }
                else if ((this.comboBoxFont.SelectedItem as Font).FontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    this.checkBoxItalic.Checked = true;
                    this.checkBoxItalic.Enabled = true;
                    this.checkBoxItalic2.Checked = true;
                    this.checkBoxItalic2.Enabled = true;
                }
            }
            this.stylIsChange = true;
        }

        private void colorFontStyle2_ColorChanged(object sender, ColorChangeArgs e)
        {
            this.stylIsChange = true;
        }

        private void buttonOpenDataCatalog_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting a folder path opens it in the shell. A failure is shown together with
                // the path.
                // Outside Windows the desktop's opener (xdg-open) shows the folder, as Help does.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + Program.KatalogRoboczyLocalData + "\"");
                else
                    System.Diagnostics.Process.Start(Program.KatalogRoboczyLocalData);
            }
            catch (Exception exception)
            {
                // No caption is given, so the box shows the button text, the path and the
                // exception message with a plain OK button.
                MessageBox.Show(this.buttonOpenDataCatalog.Text + ":\n" + Program.KatalogRoboczyLocalData + "\n\nInfo: " + exception.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the image list and ribbonPanel1 registered in
            // it. base.Dispose then disposes the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers used above. It also sets values the code
        /// relies on: the maximum of 50 on four margin spinners, Numer2's maximum, the font sizes 6
        /// to 22, the owner-drawn font combo at 12 points, and the image keys Druk, Raport, Program
        /// and Styles that give each tab its icon.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetup));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDruk = new System.Windows.Forms.TabPage();
            this.labelMarginesNaOkladke = new System.Windows.Forms.Label();
            this.labelMargines = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.numericUpDownOprawa = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPrawy = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGora = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDol = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownLewy = new System.Windows.Forms.NumericUpDown();
            this.gradientCaptionMarginesy = new Ascend.Windows.Forms.GradientCaption();
            this.checkBoxPrintLogo = new System.Windows.Forms.CheckBox();
            this.labelLogo = new Ascend.Windows.Forms.GradientCaption();
            this.ribbonButton3 = new mRibbon.RibbonButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.tabPageRaporty = new System.Windows.Forms.TabPage();
            this.radioButtonNumInner = new System.Windows.Forms.RadioButton();
            this.radioButtonNumConst = new System.Windows.Forms.RadioButton();
            this.gradientCaptionNumericPoints = new Ascend.Windows.Forms.GradientCaption();
            this.labelDefaultColumnsSetup = new System.Windows.Forms.Label();
            this.ribbonButtondefaultColumnSetup = new mRibbon.RibbonButton();
            this.gradientCaptionDefaultColumnsSetup = new Ascend.Windows.Forms.GradientCaption();
            this.labelRaportNumberInfo = new System.Windows.Forms.Label();
            this.ribbonButtonUndoNumeracja = new mRibbon.RibbonButton();
            this.gradientCaptionNumeracja = new Ascend.Windows.Forms.GradientCaption();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.Numer1 = new System.Windows.Forms.TextBox();
            this.Numer2 = new System.Windows.Forms.NumericUpDown();
            this.Numer3 = new System.Windows.Forms.TextBox();
            this.tabPageProgram = new System.Windows.Forms.TabPage();
            this.checkBoxMarkNegativValue = new System.Windows.Forms.CheckBox();
            this.checkBoxOnLine = new System.Windows.Forms.CheckBox();
            this.gradientCaptionInterface = new Ascend.Windows.Forms.GradientCaption();
            this.checkBoxShowHint = new System.Windows.Forms.CheckBox();
            this.tabPageStyles = new System.Windows.Forms.TabPage();
            this.buttonClearStyle = new mRibbon.RibbonButton();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelStylInfo = new System.Windows.Forms.Label();
            this.gradientPanel1 = new Ascend.Windows.Forms.GradientPanel();
            this.panelStylUwagi = new System.Windows.Forms.Panel();
            this.labelFontColor2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.colorFontStyle2 = new mRibbon.ColorComboBox();
            this.checkBoxItalic2 = new System.Windows.Forms.CheckBox();
            this.labelFontStyl2 = new System.Windows.Forms.Label();
            this.checkBoxBold2 = new System.Windows.Forms.CheckBox();
            this.colorBackgroundStyle = new mRibbon.ColorComboBox();
            this.labelTloColor = new System.Windows.Forms.Label();
            this.labelTlo = new System.Windows.Forms.Label();
            this.colorFontStyle = new mRibbon.ColorComboBox();
            this.labelFontColor = new System.Windows.Forms.Label();
            this.checkBoxUnderline = new System.Windows.Forms.CheckBox();
            this.checkBoxItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxBold = new System.Windows.Forms.CheckBox();
            this.labelFontStyl = new System.Windows.Forms.Label();
            this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
            this.labelFontSize = new System.Windows.Forms.Label();
            this.comboBoxFont = new System.Windows.Forms.ComboBox();
            this.labelFont = new System.Windows.Forms.Label();
            this.labelTekst = new System.Windows.Forms.Label();
            this.comboBoxStyle = new System.Windows.Forms.ComboBox();
            this.gradientCaptionElementRaportuStyl = new Ascend.Windows.Forms.GradientCaption();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ribbonButtonDruk = new mRibbon.RibbonButton();
            this.ribbonButtonRaport = new mRibbon.RibbonButton();
            this.ribbonButtonStyle = new mRibbon.RibbonButton();
            this.ribbonButtonProgram1 = new mRibbon.RibbonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButtonCancel = new mRibbon.RibbonButton();
            this.ribbonButtonOK = new mRibbon.RibbonButton();
            this.buttonOpenDataCatalog = new mRibbon.RibbonButton();
            this.labelDataDirectory = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPageDruk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOprawa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrawy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLewy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPageRaporty.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Numer2)).BeginInit();
            this.tabPageProgram.SuspendLayout();
            this.tabPageStyles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.panelStylUwagi.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageDruk);
            this.tabControl1.Controls.Add(this.tabPageRaporty);
            this.tabControl1.Controls.Add(this.tabPageProgram);
            this.tabControl1.Controls.Add(this.tabPageStyles);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Location = new System.Drawing.Point(171, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(513, 619);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageDruk
            // 
            this.tabPageDruk.BackColor = System.Drawing.Color.White;
            this.tabPageDruk.Controls.Add(this.labelMarginesNaOkladke);
            this.tabPageDruk.Controls.Add(this.labelMargines);
            this.tabPageDruk.Controls.Add(this.pictureBox2);
            this.tabPageDruk.Controls.Add(this.numericUpDownOprawa);
            this.tabPageDruk.Controls.Add(this.numericUpDownPrawy);
            this.tabPageDruk.Controls.Add(this.numericUpDownGora);
            this.tabPageDruk.Controls.Add(this.numericUpDownDol);
            this.tabPageDruk.Controls.Add(this.numericUpDownLewy);
            this.tabPageDruk.Controls.Add(this.gradientCaptionMarginesy);
            this.tabPageDruk.Controls.Add(this.checkBoxPrintLogo);
            this.tabPageDruk.Controls.Add(this.labelLogo);
            this.tabPageDruk.Controls.Add(this.ribbonButton3);
            this.tabPageDruk.Controls.Add(this.pictureBox1);
            this.tabPageDruk.Controls.Add(this.ribbonButton1);
            this.tabPageDruk.ImageKey = "Druk";
            this.tabPageDruk.Location = new System.Drawing.Point(4, 106);
            this.tabPageDruk.Name = "tabPageDruk";
            this.tabPageDruk.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDruk.Size = new System.Drawing.Size(505, 509);
            this.tabPageDruk.TabIndex = 1;
            this.tabPageDruk.Text = "tabPageDruk";
            // 
            // labelMarginesNaOkladke
            // 
            this.labelMarginesNaOkladke.AutoSize = true;
            this.labelMarginesNaOkladke.Location = new System.Drawing.Point(10, 460);
            this.labelMarginesNaOkladke.Name = "labelMarginesNaOkladke";
            this.labelMarginesNaOkladke.Size = new System.Drawing.Size(126, 13);
            this.labelMarginesNaOkladke.TabIndex = 14;
            this.labelMarginesNaOkladke.Text = "labelMarginesNaOkladke";
            // 
            // labelMargines
            // 
            this.labelMargines.Location = new System.Drawing.Point(4, 320);
            this.labelMargines.Name = "labelMargines";
            this.labelMargines.Size = new System.Drawing.Size(306, 81);
            this.labelMargines.TabIndex = 13;
            this.labelMargines.Text = "labelMargines";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(316, 343);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(116, 128);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // numericUpDownOprawa
            // 
            this.numericUpDownOprawa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownOprawa.Location = new System.Drawing.Point(13, 479);
            this.numericUpDownOprawa.Name = "numericUpDownOprawa";
            this.numericUpDownOprawa.Size = new System.Drawing.Size(66, 20);
            this.numericUpDownOprawa.TabIndex = 11;
            // 
            // numericUpDownPrawy
            // 
            this.numericUpDownPrawy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownPrawy.Location = new System.Drawing.Point(436, 404);
            this.numericUpDownPrawy.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownPrawy.Name = "numericUpDownPrawy";
            this.numericUpDownPrawy.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownPrawy.TabIndex = 10;
            // 
            // numericUpDownGora
            // 
            this.numericUpDownGora.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownGora.Location = new System.Drawing.Point(345, 317);
            this.numericUpDownGora.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownGora.Name = "numericUpDownGora";
            this.numericUpDownGora.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownGora.TabIndex = 9;
            // 
            // numericUpDownDol
            // 
            this.numericUpDownDol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownDol.Location = new System.Drawing.Point(345, 477);
            this.numericUpDownDol.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownDol.Name = "numericUpDownDol";
            this.numericUpDownDol.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownDol.TabIndex = 8;
            // 
            // numericUpDownLewy
            // 
            this.numericUpDownLewy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownLewy.Location = new System.Drawing.Point(247, 404);
            this.numericUpDownLewy.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownLewy.Name = "numericUpDownLewy";
            this.numericUpDownLewy.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownLewy.TabIndex = 7;
            // 
            // gradientCaptionMarginesy
            // 
            this.gradientCaptionMarginesy.Border = new Ascend.Border(0, 0, 0, 1);
            this.gradientCaptionMarginesy.BorderColor = new Ascend.BorderColor(System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.Color.Gray);
            this.gradientCaptionMarginesy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gradientCaptionMarginesy.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionMarginesy.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionMarginesy.Location = new System.Drawing.Point(4, 292);
            this.gradientCaptionMarginesy.Margin = new System.Windows.Forms.Padding(1);
            this.gradientCaptionMarginesy.Name = "gradientCaptionMarginesy";
            this.gradientCaptionMarginesy.Size = new System.Drawing.Size(493, 21);
            this.gradientCaptionMarginesy.TabIndex = 6;
            this.gradientCaptionMarginesy.Text = "gradientCaption1";
            // 
            // checkBoxPrintLogo
            // 
            this.checkBoxPrintLogo.AutoSize = true;
            this.checkBoxPrintLogo.Location = new System.Drawing.Point(13, 267);
            this.checkBoxPrintLogo.Name = "checkBoxPrintLogo";
            this.checkBoxPrintLogo.Size = new System.Drawing.Size(119, 17);
            this.checkBoxPrintLogo.TabIndex = 5;
            this.checkBoxPrintLogo.Text = "checkBoxPrintLogo";
            this.checkBoxPrintLogo.UseVisualStyleBackColor = true;
            this.checkBoxPrintLogo.Visible = false;
            // 
            // labelLogo
            // 
            this.labelLogo.Border = new Ascend.Border(0, 0, 0, 1);
            this.labelLogo.BorderColor = new Ascend.BorderColor(System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.Color.Gray);
            this.labelLogo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelLogo.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelLogo.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelLogo.Location = new System.Drawing.Point(4, 6);
            this.labelLogo.Margin = new System.Windows.Forms.Padding(1);
            this.labelLogo.Name = "labelLogo";
            this.labelLogo.Size = new System.Drawing.Size(493, 21);
            this.labelLogo.TabIndex = 4;
            this.labelLogo.Text = "labelLogo";
            // 
            // ribbonButton3
            // 
            this.ribbonButton3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.Image")));
            this.ribbonButton3.IsFlat = false;
            this.ribbonButton3.IsHover = false;
            this.ribbonButton3.IsPressed = false;
            this.ribbonButton3.Location = new System.Drawing.Point(463, 258);
            this.ribbonButton3.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton3.Name = "ribbonButton3";
            this.ribbonButton3.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton3.Size = new System.Drawing.Size(34, 32);
            this.ribbonButton3.TabIndex = 3;
            this.ribbonButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton3.Click += new System.EventHandler(this.ribbonButton3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(4, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBox1.Size = new System.Drawing.Size(493, 218);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(427, 258);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(34, 32);
            this.ribbonButton1.TabIndex = 1;
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // tabPageRaporty
            // 
            this.tabPageRaporty.Controls.Add(this.radioButtonNumInner);
            this.tabPageRaporty.Controls.Add(this.radioButtonNumConst);
            this.tabPageRaporty.Controls.Add(this.gradientCaptionNumericPoints);
            this.tabPageRaporty.Controls.Add(this.labelDefaultColumnsSetup);
            this.tabPageRaporty.Controls.Add(this.ribbonButtondefaultColumnSetup);
            this.tabPageRaporty.Controls.Add(this.gradientCaptionDefaultColumnsSetup);
            this.tabPageRaporty.Controls.Add(this.labelRaportNumberInfo);
            this.tabPageRaporty.Controls.Add(this.ribbonButtonUndoNumeracja);
            this.tabPageRaporty.Controls.Add(this.gradientCaptionNumeracja);
            this.tabPageRaporty.Controls.Add(this.flowLayoutPanel2);
            this.tabPageRaporty.ImageKey = "Raport";
            this.tabPageRaporty.Location = new System.Drawing.Point(4, 106);
            this.tabPageRaporty.Name = "tabPageRaporty";
            this.tabPageRaporty.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRaporty.Size = new System.Drawing.Size(505, 509);
            this.tabPageRaporty.TabIndex = 2;
            this.tabPageRaporty.Text = "tabPageRaporty";
            this.tabPageRaporty.UseVisualStyleBackColor = true;
            // 
            // radioButtonNumInner
            // 
            this.radioButtonNumInner.AutoSize = true;
            this.radioButtonNumInner.Checked = true;
            this.radioButtonNumInner.Location = new System.Drawing.Point(28, 267);
            this.radioButtonNumInner.Name = "radioButtonNumInner";
            this.radioButtonNumInner.Size = new System.Drawing.Size(125, 17);
            this.radioButtonNumInner.TabIndex = 59;
            this.radioButtonNumInner.TabStop = true;
            this.radioButtonNumInner.Text = "radioButtonNumInner";
            this.radioButtonNumInner.UseVisualStyleBackColor = true;
            // 
            // radioButtonNumConst
            // 
            this.radioButtonNumConst.AutoSize = true;
            this.radioButtonNumConst.Location = new System.Drawing.Point(28, 290);
            this.radioButtonNumConst.Name = "radioButtonNumConst";
            this.radioButtonNumConst.Size = new System.Drawing.Size(128, 17);
            this.radioButtonNumConst.TabIndex = 60;
            this.radioButtonNumConst.Text = "radioButtonNumConst";
            this.radioButtonNumConst.UseVisualStyleBackColor = true;
            // 
            // gradientCaptionNumericPoints
            // 
            this.gradientCaptionNumericPoints.Border = new Ascend.Border(0, 0, 0, 1);
            this.gradientCaptionNumericPoints.BorderColor = new Ascend.BorderColor(System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.Color.Gray);
            this.gradientCaptionNumericPoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gradientCaptionNumericPoints.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionNumericPoints.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionNumericPoints.Location = new System.Drawing.Point(4, 242);
            this.gradientCaptionNumericPoints.Margin = new System.Windows.Forms.Padding(1);
            this.gradientCaptionNumericPoints.Name = "gradientCaptionNumericPoints";
            this.gradientCaptionNumericPoints.Size = new System.Drawing.Size(497, 21);
            this.gradientCaptionNumericPoints.TabIndex = 58;
            this.gradientCaptionNumericPoints.Text = "gradientCaptionNumericPoints";
            // 
            // labelDefaultColumnsSetup
            // 
            this.labelDefaultColumnsSetup.Location = new System.Drawing.Point(202, 139);
            this.labelDefaultColumnsSetup.Name = "labelDefaultColumnsSetup";
            this.labelDefaultColumnsSetup.Size = new System.Drawing.Size(295, 54);
            this.labelDefaultColumnsSetup.TabIndex = 56;
            this.labelDefaultColumnsSetup.Text = "labelDefaultColumnsSetup";
            // 
            // ribbonButtondefaultColumnSetup
            // 
            this.ribbonButtondefaultColumnSetup.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtondefaultColumnSetup.Image")));
            this.ribbonButtondefaultColumnSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtondefaultColumnSetup.IsFlat = false;
            this.ribbonButtondefaultColumnSetup.IsHover = false;
            this.ribbonButtondefaultColumnSetup.IsPressed = false;
            this.ribbonButtondefaultColumnSetup.Location = new System.Drawing.Point(8, 139);
            this.ribbonButtondefaultColumnSetup.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtondefaultColumnSetup.Name = "ribbonButtondefaultColumnSetup";
            this.ribbonButtondefaultColumnSetup.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtondefaultColumnSetup.Size = new System.Drawing.Size(186, 54);
            this.ribbonButtondefaultColumnSetup.TabIndex = 55;
            this.ribbonButtondefaultColumnSetup.Text = "ribbonButtondefaultColumnSetup";
            this.ribbonButtondefaultColumnSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtondefaultColumnSetup.Click += new System.EventHandler(this.ribbonButtondefaultColumnSetup_Click);
            // 
            // gradientCaptionDefaultColumnsSetup
            // 
            this.gradientCaptionDefaultColumnsSetup.Border = new Ascend.Border(0, 0, 0, 1);
            this.gradientCaptionDefaultColumnsSetup.BorderColor = new Ascend.BorderColor(System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.Color.Gray);
            this.gradientCaptionDefaultColumnsSetup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gradientCaptionDefaultColumnsSetup.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionDefaultColumnsSetup.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionDefaultColumnsSetup.Location = new System.Drawing.Point(4, 116);
            this.gradientCaptionDefaultColumnsSetup.Margin = new System.Windows.Forms.Padding(1);
            this.gradientCaptionDefaultColumnsSetup.Name = "gradientCaptionDefaultColumnsSetup";
            this.gradientCaptionDefaultColumnsSetup.Size = new System.Drawing.Size(497, 21);
            this.gradientCaptionDefaultColumnsSetup.TabIndex = 54;
            this.gradientCaptionDefaultColumnsSetup.Text = "gradientCaption1";
            // 
            // labelRaportNumberInfo
            // 
            this.labelRaportNumberInfo.AutoSize = true;
            this.labelRaportNumberInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelRaportNumberInfo.Location = new System.Drawing.Point(8, 33);
            this.labelRaportNumberInfo.Name = "labelRaportNumberInfo";
            this.labelRaportNumberInfo.Size = new System.Drawing.Size(116, 13);
            this.labelRaportNumberInfo.TabIndex = 53;
            this.labelRaportNumberInfo.Text = "labelRaportNumberInfo";
            // 
            // ribbonButtonUndoNumeracja
            // 
            this.ribbonButtonUndoNumeracja.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonUndoNumeracja.Image")));
            this.ribbonButtonUndoNumeracja.IsFlat = false;
            this.ribbonButtonUndoNumeracja.IsHover = false;
            this.ribbonButtonUndoNumeracja.IsPressed = false;
            this.ribbonButtonUndoNumeracja.Location = new System.Drawing.Point(245, 84);
            this.ribbonButtonUndoNumeracja.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonUndoNumeracja.Name = "ribbonButtonUndoNumeracja";
            this.ribbonButtonUndoNumeracja.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonUndoNumeracja.Size = new System.Drawing.Size(28, 28);
            this.ribbonButtonUndoNumeracja.TabIndex = 52;
            this.ribbonButtonUndoNumeracja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonUndoNumeracja.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // gradientCaptionNumeracja
            // 
            this.gradientCaptionNumeracja.Border = new Ascend.Border(0, 0, 0, 1);
            this.gradientCaptionNumeracja.BorderColor = new Ascend.BorderColor(System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.Color.Gray);
            this.gradientCaptionNumeracja.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gradientCaptionNumeracja.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionNumeracja.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionNumeracja.Location = new System.Drawing.Point(4, 4);
            this.gradientCaptionNumeracja.Margin = new System.Windows.Forms.Padding(1);
            this.gradientCaptionNumeracja.Name = "gradientCaptionNumeracja";
            this.gradientCaptionNumeracja.Size = new System.Drawing.Size(497, 21);
            this.gradientCaptionNumeracja.TabIndex = 51;
            this.gradientCaptionNumeracja.Text = "gradientCaptionNumeracja";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AllowDrop = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel2.Controls.Add(this.Numer1);
            this.flowLayoutPanel2.Controls.Add(this.Numer2);
            this.flowLayoutPanel2.Controls.Add(this.Numer3);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(11, 84);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(230, 28);
            this.flowLayoutPanel2.TabIndex = 50;
            // 
            // Numer1
            // 
            this.Numer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Numer1.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.Numer1.Location = new System.Drawing.Point(3, 3);
            this.Numer1.Name = "Numer1";
            this.Numer1.Size = new System.Drawing.Size(85, 20);
            this.Numer1.TabIndex = 4;
            this.Numer1.Text = "RAP";
            this.Numer1.TextChanged += new System.EventHandler(this.Numer1_TextChanged);
            this.Numer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tBPoczatek_MouseDown);
            this.Numer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBPoczatek_MouseUp);
            // 
            // Numer2
            // 
            this.Numer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Numer2.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.Numer2.Location = new System.Drawing.Point(94, 3);
            this.Numer2.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.Numer2.Name = "Numer2";
            this.Numer2.Size = new System.Drawing.Size(56, 20);
            this.Numer2.TabIndex = 2;
            this.Numer2.ValueChanged += new System.EventHandler(this.Numer2_ValueChanged);
            this.Numer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tBPoczatek_MouseDown);
            this.Numer2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBPoczatek_MouseUp);
            // 
            // Numer3
            // 
            this.Numer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Numer3.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.Numer3.Location = new System.Drawing.Point(156, 3);
            this.Numer3.Name = "Numer3";
            this.Numer3.Size = new System.Drawing.Size(69, 20);
            this.Numer3.TabIndex = 3;
            this.Numer3.Text = "2007";
            this.Numer3.TextChanged += new System.EventHandler(this.Numer3_TextChanged);
            this.Numer3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tBPoczatek_MouseDown);
            this.Numer3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBPoczatek_MouseUp);
            // 
            // tabPageProgram
            // 
            this.tabPageProgram.Controls.Add(this.labelDataDirectory);
            this.tabPageProgram.Controls.Add(this.buttonOpenDataCatalog);
            this.tabPageProgram.Controls.Add(this.checkBoxMarkNegativValue);
            this.tabPageProgram.Controls.Add(this.checkBoxOnLine);
            this.tabPageProgram.Controls.Add(this.gradientCaptionInterface);
            this.tabPageProgram.Controls.Add(this.checkBoxShowHint);
            this.tabPageProgram.ImageKey = "Program";
            this.tabPageProgram.Location = new System.Drawing.Point(4, 106);
            this.tabPageProgram.Name = "tabPageProgram";
            this.tabPageProgram.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProgram.Size = new System.Drawing.Size(505, 509);
            this.tabPageProgram.TabIndex = 3;
            this.tabPageProgram.Text = "tabPageProgram";
            this.tabPageProgram.UseVisualStyleBackColor = true;
            // 
            // checkBoxMarkNegativValue
            // 
            this.checkBoxMarkNegativValue.AutoSize = true;
            this.checkBoxMarkNegativValue.Location = new System.Drawing.Point(6, 82);
            this.checkBoxMarkNegativValue.Name = "checkBoxMarkNegativValue";
            this.checkBoxMarkNegativValue.Size = new System.Drawing.Size(162, 17);
            this.checkBoxMarkNegativValue.TabIndex = 54;
            this.checkBoxMarkNegativValue.Text = "checkBoxMarkNegativValue";
            this.checkBoxMarkNegativValue.UseVisualStyleBackColor = true;
            // 
            // checkBoxOnLine
            // 
            this.checkBoxOnLine.AutoSize = true;
            this.checkBoxOnLine.Location = new System.Drawing.Point(6, 59);
            this.checkBoxOnLine.Name = "checkBoxOnLine";
            this.checkBoxOnLine.Size = new System.Drawing.Size(108, 17);
            this.checkBoxOnLine.TabIndex = 53;
            this.checkBoxOnLine.Text = "checkBoxOnLine";
            this.checkBoxOnLine.UseVisualStyleBackColor = true;
            // 
            // gradientCaptionInterface
            // 
            this.gradientCaptionInterface.Border = new Ascend.Border(0, 0, 0, 1);
            this.gradientCaptionInterface.BorderColor = new Ascend.BorderColor(System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption, System.Drawing.Color.Gray);
            this.gradientCaptionInterface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gradientCaptionInterface.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionInterface.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionInterface.Location = new System.Drawing.Point(4, 4);
            this.gradientCaptionInterface.Margin = new System.Windows.Forms.Padding(1);
            this.gradientCaptionInterface.Name = "gradientCaptionInterface";
            this.gradientCaptionInterface.Size = new System.Drawing.Size(497, 21);
            this.gradientCaptionInterface.TabIndex = 52;
            this.gradientCaptionInterface.Text = "gradientCaptionInterface";
            // 
            // checkBoxShowHint
            // 
            this.checkBoxShowHint.AutoSize = true;
            this.checkBoxShowHint.Location = new System.Drawing.Point(6, 36);
            this.checkBoxShowHint.Name = "checkBoxShowHint";
            this.checkBoxShowHint.Size = new System.Drawing.Size(120, 17);
            this.checkBoxShowHint.TabIndex = 0;
            this.checkBoxShowHint.Text = "checkBoxShowHint";
            this.checkBoxShowHint.UseVisualStyleBackColor = true;
            // 
            // tabPageStyles
            // 
            this.tabPageStyles.Controls.Add(this.buttonClearStyle);
            this.tabPageStyles.Controls.Add(this.pictureBox3);
            this.tabPageStyles.Controls.Add(this.labelStylInfo);
            this.tabPageStyles.Controls.Add(this.gradientPanel1);
            this.tabPageStyles.Controls.Add(this.comboBoxStyle);
            this.tabPageStyles.Controls.Add(this.gradientCaptionElementRaportuStyl);
            this.tabPageStyles.ImageKey = "Styles";
            this.tabPageStyles.Location = new System.Drawing.Point(4, 106);
            this.tabPageStyles.Name = "tabPageStyles";
            this.tabPageStyles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStyles.Size = new System.Drawing.Size(505, 454);
            this.tabPageStyles.TabIndex = 4;
            this.tabPageStyles.Text = "tabPageStyles";
            this.tabPageStyles.UseVisualStyleBackColor = true;
            // 
            // buttonClearStyle
            // 
            this.buttonClearStyle.Image = ((System.Drawing.Image)(resources.GetObject("buttonClearStyle.Image")));
            this.buttonClearStyle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClearStyle.IsFlat = false;
            this.buttonClearStyle.IsHover = false;
            this.buttonClearStyle.IsPressed = false;
            this.buttonClearStyle.Location = new System.Drawing.Point(360, 33);
            this.buttonClearStyle.Margin = new System.Windows.Forms.Padding(1);
            this.buttonClearStyle.Name = "buttonClearStyle";
            this.buttonClearStyle.Padding = new System.Windows.Forms.Padding(2);
            this.buttonClearStyle.Size = new System.Drawing.Size(139, 39);
            this.buttonClearStyle.TabIndex = 5;
            this.buttonClearStyle.Text = "buttonClearStyle";
            this.buttonClearStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClearStyle.Click += new System.EventHandler(this.buttonClearStyle_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(23, 81);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 4;
            this.pictureBox3.TabStop = false;
            // 
            // labelStylInfo
            // 
            this.labelStylInfo.Location = new System.Drawing.Point(61, 73);
            this.labelStylInfo.Name = "labelStylInfo";
            this.labelStylInfo.Size = new System.Drawing.Size(438, 49);
            this.labelStylInfo.TabIndex = 3;
            this.labelStylInfo.Text = "labelStylInfo";
            this.labelStylInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gradientPanel1.Border = new Ascend.Border(1);
            this.gradientPanel1.BorderColor = new Ascend.BorderColor(System.Drawing.Color.LightGray);
            this.gradientPanel1.Controls.Add(this.panelStylUwagi);
            this.gradientPanel1.Controls.Add(this.colorBackgroundStyle);
            this.gradientPanel1.Controls.Add(this.labelTloColor);
            this.gradientPanel1.Controls.Add(this.labelTlo);
            this.gradientPanel1.Controls.Add(this.colorFontStyle);
            this.gradientPanel1.Controls.Add(this.labelFontColor);
            this.gradientPanel1.Controls.Add(this.checkBoxUnderline);
            this.gradientPanel1.Controls.Add(this.checkBoxItalic);
            this.gradientPanel1.Controls.Add(this.checkBoxBold);
            this.gradientPanel1.Controls.Add(this.labelFontStyl);
            this.gradientPanel1.Controls.Add(this.comboBoxFontSize);
            this.gradientPanel1.Controls.Add(this.labelFontSize);
            this.gradientPanel1.Controls.Add(this.comboBoxFont);
            this.gradientPanel1.Controls.Add(this.labelFont);
            this.gradientPanel1.Controls.Add(this.labelTekst);
            this.gradientPanel1.CornerRadius = new Ascend.CornerRadius(5);
            this.gradientPanel1.GradientLowColor = System.Drawing.Color.WhiteSmoke;
            this.gradientPanel1.Location = new System.Drawing.Point(6, 125);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.RenderMode = Ascend.Windows.Forms.RenderMode.Gradient;
            this.gradientPanel1.Size = new System.Drawing.Size(491, 323);
            this.gradientPanel1.TabIndex = 2;
            // 
            // panelStylUwagi
            // 
            this.panelStylUwagi.Controls.Add(this.labelFontColor2);
            this.panelStylUwagi.Controls.Add(this.checkBox1);
            this.panelStylUwagi.Controls.Add(this.colorFontStyle2);
            this.panelStylUwagi.Controls.Add(this.checkBoxItalic2);
            this.panelStylUwagi.Controls.Add(this.labelFontStyl2);
            this.panelStylUwagi.Controls.Add(this.checkBoxBold2);
            this.panelStylUwagi.Location = new System.Drawing.Point(34, 135);
            this.panelStylUwagi.Name = "panelStylUwagi";
            this.panelStylUwagi.Size = new System.Drawing.Size(437, 70);
            this.panelStylUwagi.TabIndex = 20;
            // 
            // labelFontColor2
            // 
            this.labelFontColor2.AutoSize = true;
            this.labelFontColor2.Location = new System.Drawing.Point(3, 6);
            this.labelFontColor2.Name = "labelFontColor2";
            this.labelFontColor2.Size = new System.Drawing.Size(80, 13);
            this.labelFontColor2.TabIndex = 14;
            this.labelFontColor2.Text = "labelFontColor2";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBox1.Location = new System.Drawing.Point(267, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 19;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // colorFontStyle2
            // 
            this.colorFontStyle2.BackColor = System.Drawing.Color.Transparent;
            this.colorFontStyle2.ButtonMoreVisible = false;
            this.colorFontStyle2.Extended = true;
            this.colorFontStyle2.Location = new System.Drawing.Point(25, 22);
            this.colorFontStyle2.Name = "colorFontStyle2";
            this.colorFontStyle2.SelectedColor = System.Drawing.Color.Black;
            this.colorFontStyle2.Size = new System.Drawing.Size(103, 23);
            this.colorFontStyle2.TabIndex = 15;
            this.colorFontStyle2.ColorChanged += new mRibbon.ColorChangedHandler(this.colorFontStyle2_ColorChanged);
            // 
            // checkBoxItalic2
            // 
            this.checkBoxItalic2.AutoSize = true;
            this.checkBoxItalic2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxItalic2.Location = new System.Drawing.Point(154, 37);
            this.checkBoxItalic2.Name = "checkBoxItalic2";
            this.checkBoxItalic2.Size = new System.Drawing.Size(102, 17);
            this.checkBoxItalic2.TabIndex = 18;
            this.checkBoxItalic2.Text = "checkBoxItalic2";
            this.checkBoxItalic2.UseVisualStyleBackColor = true;
            this.checkBoxItalic2.CheckedChanged += new System.EventHandler(this.checkBoxItalic2_CheckedChanged);
            // 
            // labelFontStyl2
            // 
            this.labelFontStyl2.AutoSize = true;
            this.labelFontStyl2.Location = new System.Drawing.Point(152, 5);
            this.labelFontStyl2.Name = "labelFontStyl2";
            this.labelFontStyl2.Size = new System.Drawing.Size(73, 13);
            this.labelFontStyl2.TabIndex = 16;
            this.labelFontStyl2.Text = "labelFontStyl2";
            // 
            // checkBoxBold2
            // 
            this.checkBoxBold2.AutoSize = true;
            this.checkBoxBold2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxBold2.Location = new System.Drawing.Point(154, 20);
            this.checkBoxBold2.Name = "checkBoxBold2";
            this.checkBoxBold2.Size = new System.Drawing.Size(114, 17);
            this.checkBoxBold2.TabIndex = 17;
            this.checkBoxBold2.Text = "checkBoxBold2";
            this.checkBoxBold2.UseVisualStyleBackColor = true;
            this.checkBoxBold2.CheckedChanged += new System.EventHandler(this.checkBoxBold2_CheckedChanged);
            // 
            // colorBackgroundStyle
            // 
            this.colorBackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.colorBackgroundStyle.ButtonMoreVisible = false;
            this.colorBackgroundStyle.Extended = true;
            this.colorBackgroundStyle.Location = new System.Drawing.Point(58, 241);
            this.colorBackgroundStyle.Name = "colorBackgroundStyle";
            this.colorBackgroundStyle.SelectedColor = System.Drawing.Color.Black;
            this.colorBackgroundStyle.Size = new System.Drawing.Size(103, 23);
            this.colorBackgroundStyle.TabIndex = 13;
            this.colorBackgroundStyle.ColorChanged += new mRibbon.ColorChangedHandler(this.colorBackgroundStyle_ColorChanged);
            // 
            // labelTloColor
            // 
            this.labelTloColor.AutoSize = true;
            this.labelTloColor.Location = new System.Drawing.Point(34, 225);
            this.labelTloColor.Name = "labelTloColor";
            this.labelTloColor.Size = new System.Drawing.Size(68, 13);
            this.labelTloColor.TabIndex = 12;
            this.labelTloColor.Text = "labelTloColor";
            // 
            // labelTlo
            // 
            this.labelTlo.AllowDrop = true;
            this.labelTlo.AutoSize = true;
            this.labelTlo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTlo.Location = new System.Drawing.Point(14, 208);
            this.labelTlo.Name = "labelTlo";
            this.labelTlo.Size = new System.Drawing.Size(66, 17);
            this.labelTlo.TabIndex = 11;
            this.labelTlo.Text = "labelTlo";
            // 
            // colorFontStyle
            // 
            this.colorFontStyle.BackColor = System.Drawing.Color.Transparent;
            this.colorFontStyle.ButtonMoreVisible = false;
            this.colorFontStyle.Extended = true;
            this.colorFontStyle.Location = new System.Drawing.Point(58, 95);
            this.colorFontStyle.Name = "colorFontStyle";
            this.colorFontStyle.SelectedColor = System.Drawing.Color.Black;
            this.colorFontStyle.Size = new System.Drawing.Size(103, 23);
            this.colorFontStyle.TabIndex = 10;
            this.colorFontStyle.ColorChanged += new mRibbon.ColorChangedHandler(this.colorFontStyle_ColorChanged);
            // 
            // labelFontColor
            // 
            this.labelFontColor.AutoSize = true;
            this.labelFontColor.Location = new System.Drawing.Point(36, 80);
            this.labelFontColor.Name = "labelFontColor";
            this.labelFontColor.Size = new System.Drawing.Size(74, 13);
            this.labelFontColor.TabIndex = 9;
            this.labelFontColor.Text = "labelFontColor";
            // 
            // checkBoxUnderline
            // 
            this.checkBoxUnderline.AutoSize = true;
            this.checkBoxUnderline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxUnderline.Location = new System.Drawing.Point(300, 95);
            this.checkBoxUnderline.Name = "checkBoxUnderline";
            this.checkBoxUnderline.Size = new System.Drawing.Size(119, 17);
            this.checkBoxUnderline.TabIndex = 8;
            this.checkBoxUnderline.Text = "checkBoxUnderline";
            this.checkBoxUnderline.UseVisualStyleBackColor = true;
            this.checkBoxUnderline.Visible = false;
            // 
            // checkBoxItalic
            // 
            this.checkBoxItalic.AutoSize = true;
            this.checkBoxItalic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxItalic.Location = new System.Drawing.Point(188, 112);
            this.checkBoxItalic.Name = "checkBoxItalic";
            this.checkBoxItalic.Size = new System.Drawing.Size(96, 17);
            this.checkBoxItalic.TabIndex = 7;
            this.checkBoxItalic.Text = "checkBoxItalic";
            this.checkBoxItalic.UseVisualStyleBackColor = true;
            this.checkBoxItalic.CheckedChanged += new System.EventHandler(this.checkBoxItalic_CheckedChanged);
            // 
            // checkBoxBold
            // 
            this.checkBoxBold.AutoSize = true;
            this.checkBoxBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxBold.Location = new System.Drawing.Point(188, 95);
            this.checkBoxBold.Name = "checkBoxBold";
            this.checkBoxBold.Size = new System.Drawing.Size(107, 17);
            this.checkBoxBold.TabIndex = 6;
            this.checkBoxBold.Text = "checkBoxBold";
            this.checkBoxBold.UseVisualStyleBackColor = true;
            this.checkBoxBold.CheckedChanged += new System.EventHandler(this.checkBoxBold_CheckedChanged);
            // 
            // labelFontStyl
            // 
            this.labelFontStyl.AutoSize = true;
            this.labelFontStyl.Location = new System.Drawing.Point(186, 80);
            this.labelFontStyl.Name = "labelFontStyl";
            this.labelFontStyl.Size = new System.Drawing.Size(67, 13);
            this.labelFontStyl.TabIndex = 5;
            this.labelFontStyl.Text = "labelFontStyl";
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.FormattingEnabled = true;
            this.comboBoxFontSize.Items.AddRange(new object[] {
            "6",
            "8",
            "10",
            "12",
            "16",
            "18",
            "20",
            "22"});
            this.comboBoxFontSize.Location = new System.Drawing.Point(293, 53);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(67, 21);
            this.comboBoxFontSize.TabIndex = 4;
            this.comboBoxFontSize.TextChanged += new System.EventHandler(this.comboBoxFontSize_TextChanged);
            // 
            // labelFontSize
            // 
            this.labelFontSize.AutoSize = true;
            this.labelFontSize.Location = new System.Drawing.Point(290, 34);
            this.labelFontSize.Name = "labelFontSize";
            this.labelFontSize.Size = new System.Drawing.Size(70, 13);
            this.labelFontSize.TabIndex = 3;
            this.labelFontSize.Text = "labelFontSize";
            // 
            // comboBoxFont
            // 
            this.comboBoxFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBoxFont.FormattingEnabled = true;
            this.comboBoxFont.Location = new System.Drawing.Point(37, 50);
            this.comboBoxFont.Name = "comboBoxFont";
            this.comboBoxFont.Size = new System.Drawing.Size(244, 27);
            this.comboBoxFont.TabIndex = 2;
            this.comboBoxFont.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxFont_DrawItem);
            this.comboBoxFont.SelectedIndexChanged += new System.EventHandler(this.comboBoxFont_SelectedIndexChanged);
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new System.Drawing.Point(34, 34);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(50, 13);
            this.labelFont.TabIndex = 1;
            this.labelFont.Text = "labelFont";
            // 
            // labelTekst
            // 
            this.labelTekst.AllowDrop = true;
            this.labelTekst.AutoSize = true;
            this.labelTekst.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTekst.Location = new System.Drawing.Point(12, 6);
            this.labelTekst.Name = "labelTekst";
            this.labelTekst.Size = new System.Drawing.Size(83, 17);
            this.labelTekst.TabIndex = 0;
            this.labelTekst.Text = "labelTekst";
            // 
            // comboBoxStyle
            // 
            this.comboBoxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStyle.FormattingEnabled = true;
            this.comboBoxStyle.Location = new System.Drawing.Point(21, 43);
            this.comboBoxStyle.Name = "comboBoxStyle";
            this.comboBoxStyle.Size = new System.Drawing.Size(335, 21);
            this.comboBoxStyle.TabIndex = 1;
            this.comboBoxStyle.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // gradientCaptionElementRaportuStyl
            // 
            this.gradientCaptionElementRaportuStyl.Border = new Ascend.Border(0, 0, 0, 1);
            this.gradientCaptionElementRaportuStyl.BorderColor = new Ascend.BorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))));
            this.gradientCaptionElementRaportuStyl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientCaptionElementRaportuStyl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gradientCaptionElementRaportuStyl.GradientLowColor = System.Drawing.Color.Gainsboro;
            this.gradientCaptionElementRaportuStyl.Location = new System.Drawing.Point(3, 3);
            this.gradientCaptionElementRaportuStyl.Name = "gradientCaptionElementRaportuStyl";
            this.gradientCaptionElementRaportuStyl.RenderMode = Ascend.Windows.Forms.RenderMode.Gradient;
            this.gradientCaptionElementRaportuStyl.Size = new System.Drawing.Size(499, 24);
            this.gradientCaptionElementRaportuStyl.TabIndex = 0;
            this.gradientCaptionElementRaportuStyl.Text = "gradientCaptionElementRaportuStyl";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Raport");
            this.imageList1.Images.SetKeyName(1, "Program");
            this.imageList1.Images.SetKeyName(2, "Styles");
            this.imageList1.Images.SetKeyName(3, "Druk");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.ForeColor = System.Drawing.Color.Gray;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(171, 619);
            this.panel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.ribbonButtonDruk);
            this.flowLayoutPanel1.Controls.Add(this.ribbonButtonRaport);
            this.flowLayoutPanel1.Controls.Add(this.ribbonButtonStyle);
            this.flowLayoutPanel1.Controls.Add(this.ribbonButtonProgram1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.ForeColor = System.Drawing.Color.Black;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(159, 607);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ribbonButtonDruk
            // 
            this.ribbonButtonDruk.IsFlat = true;
            this.ribbonButtonDruk.IsHover = false;
            this.ribbonButtonDruk.IsPressed = false;
            this.ribbonButtonDruk.Location = new System.Drawing.Point(1, 1);
            this.ribbonButtonDruk.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonDruk.Name = "ribbonButtonDruk";
            this.ribbonButtonDruk.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonDruk.Size = new System.Drawing.Size(156, 28);
            this.ribbonButtonDruk.TabIndex = 0;
            this.ribbonButtonDruk.Text = "ribbonButtonDruk";
            this.ribbonButtonDruk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonDruk.Click += new System.EventHandler(this.ribbonButtonDruk_Click);
            // 
            // ribbonButtonRaport
            // 
            this.ribbonButtonRaport.IsFlat = true;
            this.ribbonButtonRaport.IsHover = false;
            this.ribbonButtonRaport.IsPressed = false;
            this.ribbonButtonRaport.Location = new System.Drawing.Point(1, 31);
            this.ribbonButtonRaport.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonRaport.Name = "ribbonButtonRaport";
            this.ribbonButtonRaport.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonRaport.Size = new System.Drawing.Size(156, 28);
            this.ribbonButtonRaport.TabIndex = 1;
            this.ribbonButtonRaport.Text = "ribbonButtonRaport";
            this.ribbonButtonRaport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonRaport.Click += new System.EventHandler(this.ribbonButtonRaport_Click);
            // 
            // ribbonButtonStyle
            // 
            this.ribbonButtonStyle.IsFlat = true;
            this.ribbonButtonStyle.IsHover = false;
            this.ribbonButtonStyle.IsPressed = false;
            this.ribbonButtonStyle.Location = new System.Drawing.Point(1, 61);
            this.ribbonButtonStyle.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonStyle.Name = "ribbonButtonStyle";
            this.ribbonButtonStyle.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonStyle.Size = new System.Drawing.Size(156, 28);
            this.ribbonButtonStyle.TabIndex = 3;
            this.ribbonButtonStyle.Text = "ribbonButtonStyle";
            this.ribbonButtonStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonStyle.Click += new System.EventHandler(this.ribbonButtonStyle_Click);
            // 
            // ribbonButtonProgram1
            // 
            this.ribbonButtonProgram1.IsFlat = true;
            this.ribbonButtonProgram1.IsHover = false;
            this.ribbonButtonProgram1.IsPressed = false;
            this.ribbonButtonProgram1.Location = new System.Drawing.Point(1, 91);
            this.ribbonButtonProgram1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonProgram1.Name = "ribbonButtonProgram1";
            this.ribbonButtonProgram1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonProgram1.Size = new System.Drawing.Size(156, 28);
            this.ribbonButtonProgram1.TabIndex = 2;
            this.ribbonButtonProgram1.Text = "ribbonButtonProgram1";
            this.ribbonButtonProgram1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonProgram1.Click += new System.EventHandler(this.ribbonButtonProgram1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.ShowHelp = true;
            this.openFileDialog1.SupportMultiDottedExtensions = true;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButtonCancel);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonOK);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonPanel1.Flat = false;
            this.ribbonPanel1.FlatBorder = false;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 619);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(684, 58);
            this.ribbonPanel1.TabIndex = 2;
            // 
            // ribbonButtonCancel
            // 
            this.ribbonButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCancel.Image")));
            this.ribbonButtonCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonCancel.IsFlat = false;
            this.ribbonButtonCancel.IsHover = false;
            this.ribbonButtonCancel.IsPressed = false;
            this.ribbonButtonCancel.Location = new System.Drawing.Point(603, 1);
            this.ribbonButtonCancel.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonCancel.Name = "ribbonButtonCancel";
            this.ribbonButtonCancel.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonCancel.Size = new System.Drawing.Size(77, 56);
            this.ribbonButtonCancel.TabIndex = 1;
            this.ribbonButtonCancel.Text = "ribbonButtonCancel";
            this.ribbonButtonCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonCancel.Click += new System.EventHandler(this.ribbonButtonCancel_Click);
            // 
            // ribbonButtonOK
            // 
            this.ribbonButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOK.Image")));
            this.ribbonButtonOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonOK.IsFlat = false;
            this.ribbonButtonOK.IsHover = false;
            this.ribbonButtonOK.IsPressed = false;
            this.ribbonButtonOK.Location = new System.Drawing.Point(492, 1);
            this.ribbonButtonOK.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOK.Name = "ribbonButtonOK";
            this.ribbonButtonOK.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOK.Size = new System.Drawing.Size(109, 56);
            this.ribbonButtonOK.TabIndex = 0;
            this.ribbonButtonOK.Text = "ribbonButtonOK";
            this.ribbonButtonOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonOK.Click += new System.EventHandler(this.ribbonButtonOK_Click);
            // 
            // buttonOpenDataCatalog
            // 
            this.buttonOpenDataCatalog.IsFlat = false;
            this.buttonOpenDataCatalog.IsHover = false;
            this.buttonOpenDataCatalog.IsPressed = false;
            this.buttonOpenDataCatalog.Location = new System.Drawing.Point(4, 135);
            this.buttonOpenDataCatalog.Margin = new System.Windows.Forms.Padding(1);
            this.buttonOpenDataCatalog.Name = "buttonOpenDataCatalog";
            this.buttonOpenDataCatalog.Padding = new System.Windows.Forms.Padding(2);
            this.buttonOpenDataCatalog.Size = new System.Drawing.Size(246, 32);
            this.buttonOpenDataCatalog.TabIndex = 55;
            this.buttonOpenDataCatalog.Text = "buttonOpenDataCatalog";
            this.buttonOpenDataCatalog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonOpenDataCatalog.Click += new System.EventHandler(this.buttonOpenDataCatalog_Click);
            // 
            // labelDataDirectory
            // 
            this.labelDataDirectory.AutoSize = true;
            this.labelDataDirectory.Location = new System.Drawing.Point(6, 179);
            this.labelDataDirectory.Name = "labelDataDirectory";
            this.labelDataDirectory.Size = new System.Drawing.Size(94, 13);
            this.labelDataDirectory.TabIndex = 56;
            this.labelDataDirectory.Text = "labelDataDirectory";
            // 
            // frmSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(684, 677);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmSetup";
            this.tabControl1.ResumeLayout(false);
            this.tabPageDruk.ResumeLayout(false);
            this.tabPageDruk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOprawa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrawy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLewy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPageRaporty.ResumeLayout(false);
            this.tabPageRaporty.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Numer2)).EndInit();
            this.tabPageProgram.ResumeLayout(false);
            this.tabPageProgram.PerformLayout();
            this.tabPageStyles.ResumeLayout(false);
            this.tabPageStyles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.panelStylUwagi.ResumeLayout(false);
            this.panelStylUwagi.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ribbonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
