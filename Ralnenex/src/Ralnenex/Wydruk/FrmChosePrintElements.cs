/*
 * Shows a borderless modal dialog where the user picks which report elements and print options go
 * into a report, then opens the print preview. The constructor binds the caller's element list to
 * a checked list box with every item checked. For the full variant it also loads the checkbox
 * states from Program.defaultSetting; the shortened variant hides most options and shrinks the
 * form. OK or Enter saves the options (full variant only), strips unchecked entries from the
 * caller's list, builds a ReportPrintOptions from what remains and shows WholePagePrintPreview,
 * whose generation events drive this form's progress bar. Cancel, Escape or the caption button
 * only set the dialog result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using mRibbon;

namespace RalneNex.Wydruk
{

    /// <summary>
    /// Elementy do druku raportu
    /// </summary>
    class FrmChosePrintElements : Form
    {

        #region Variables

        /// <summary>
        /// Set on a left press on the caption panel and cleared on release; while it is true,
        /// MouseMove moves the form.
        /// </summary>
        private bool Dragging;
        /// <summary>
        /// Point inside the caption panel where the drag started, used as the reference for each
        /// move delta.
        /// </summary>
        private int mousex;
        private int mousey;

        /// <summary>
        /// The caller's list, not a copy. It is the list box DataSource, and EndForm removes
        /// unchecked entries from it and later clears it.
        /// </summary>
        private List<ClassPrzekazRaport> elementy_raportu;
        /// <summary>
        /// Written only on the OK path, from the table-of-contents checkbox, so a caller can read
        /// it after the dialog closes.
        /// </summary>
        public bool czy_spis_tresci;
        /// <summary>
        /// This field and the others below are not used by the form itself; they are only passed on
        /// to ReportPrintOptions.
        /// </summary>
        private DataTable tabela_mierniki;
        private DataTable tabela_dane_globalne;
        private DataStorage dane_title;

        private DataTable tabelaosoby;


        //Raport skrócony
        private bool skrocony;//raport skrócony = true

        #endregion Variables


        #region Public

        public FrmChosePrintElements(List<ClassPrzekazRaport> _elementy_raportu, DataTable _tabela_mierniki, DataTable _tabela_dane_globalne, DataStorage _dane_title, DataTable _tabelaosoby, bool _skrocony)
        {
            // Must run before anything else in the constructor, because every later step reads or
            // writes designer-created controls.
            InitializeComponent();

            this.tabela_mierniki = _tabela_mierniki;
            this.tabela_dane_globalne = _tabela_dane_globalne;
            this.dane_title = _dane_title;
            this.tabelaosoby = _tabelaosoby;
            this.skrocony = _skrocony;

            // The shortened variant neither loads nor saves settings. Its hidden checkboxes keep
            // their designer states and still feed SetReportPrintOptions.
            if (skrocony == false)
            {
                // This runs before UstawWidocznoscPrzyciskow, so the language check there can
                // override a stored TeoriaPomiarow value.
                WczytajDomyslneUstawienia();
            }

            //Ustawia widoczność przycisków - jeśli skrócony to przyciski nie widoczne;
            UstawWidocznoscPrzyciskow(!skrocony);


            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, "FrmChoosePrintElements");

            this.elementy_raportu = _elementy_raportu;

            // Item i of the list box corresponds to elementy_raportu[i]; EndForm depends on that
            // index match.
            cLBElementyDoDruku.DataSource = elementy_raportu;
            cLBElementyDoDruku.DisplayMember = "tekstNazwaStronyZLang";
            cLBElementyDoDruku.ValueMember = "nazwaStrony";

            //Zaznacza elementy
            for (int i = 0; i < cLBElementyDoDruku.Items.Count; i++)
            {
                // Element selection is never stored, so every element starts checked each time the
                // dialog opens.
                cLBElementyDoDruku.SetItemCheckState(i, CheckState.Checked);
            }


        }

        #endregion Public


        #region Private

        /// <summary>
        /// Wczytaj domyślne ustawienia
        /// </summary>
        private void WczytajDomyslneUstawienia()
        {

            // Each property read here is written back by ZapiszUstawienia. A new persisted option
            // needs a line in both methods.
            checkBoxStronaTytulowa.Checked     = Program.defaultSetting.Print_StronaTytulowa;
            checkBoxUwagi.Checked              = Program.defaultSetting.Print_Uwagi;
            checkBoxLegenda.Checked            = Program.defaultSetting.Print_Legenda;
            checkBoxInformacjeDodatkowe.Checked = Program.defaultSetting.Print_InformacjeDodatkowe;
            checkBoxSchematy.Checked           = Program.defaultSetting.Print_Schematy;
            checkBoxTeoriaPomiarow.Checked     = Program.defaultSetting.Print_TeoriaPomiarow;
            checkBoxAct.Checked                = Program.defaultSetting.Print_Act;
            checkBoxSpisTresci.Checked         = Program.defaultSetting.Print_Spietresci;
            // The control keeps its default 0 to 100 range. A stored margin outside that range
            // makes this assignment throw.
            numericUpDown1.Value               = Program.defaultSetting.Report_Margin_Oprawa;
            checkBoxHeader.Checked             = Program.defaultSetting.Print_WithHeader;
            //title
            checkBoxLogo.Checked               = Program.defaultSetting.Print_Logo;
            //summary
            checkBoxStatystic.Checked          = Program.defaultSetting.Print_WithStatistics;
            // LogoOnRight has no change handler, so a stored true with the logo off stays checked
            // until the CheckboxLogicChecked call below clears it.
            checkBoxLogoOnRight.Checked        = Program.defaultSetting.Print_WithLogoOnRightSide;
            checkBoxOrzeczenie.Checked         = Program.defaultSetting.Print_Orzeczenie;
            checkBoxMierniki.Checked           = Program.defaultSetting.Print_Mierniki;
            checkBoxOsoby.Checked              = Program.defaultSetting.Print_Person;

            checkBoxCzB.Checked                = Program.defaultSetting.Print_CzarnoBiale;


            // Checkbox handlers fire only when a state actually changes. This call applies the
            // dependencies when the loaded values match the designer states.
            CheckboxLogicChecked();
        }
        /// <summary>
        /// Widoczność przycisków
        /// </summary>
        /// <param name="widoczny"></param>
        private void UstawWidocznoscPrzyciskow(bool widoczny)
        {

            // Controls not listed here, such as CzB and NumerujStrony, stay visible in the
            // shortened form.
            checkBoxStronaTytulowa.Visible     = widoczny;
            checkBoxUwagi.Visible              = widoczny;
            checkBoxLegenda.Visible            = widoczny;
            checkBoxInformacjeDodatkowe.Visible = widoczny;
            checkBoxSchematy.Visible           = widoczny;
            checkBoxTeoriaPomiarow.Visible     = widoczny;
            checkBoxAct.Visible                = widoczny;
            checkBoxSpisTresci.Visible         = widoczny;
            numericUpDown1.Visible             = widoczny;

            checkBoxLogo.Visible               = widoczny;

            groupBoxTitle.Visible              = widoczny;

            // checkBoxPodsumowanie is a GroupBox, so hiding it also hides the five summary
            // checkboxes inside it.
            checkBoxPodsumowanie.Visible       = widoczny;
            
            // 540 matches the designer ClientSize. OK and Cancel are anchored to the bottom, so at
            // 330 they move up with the edge. Both are designer pixels at the designer's font height
            // (13); the form has been scaled to the current font.
            if (widoczny)
            {
                Height = (int)(540 * CurrentAutoScaleDimensions.Height / 13f);
            }
            else
            {
                Height = (int)(330 * CurrentAutoScaleDimensions.Height / 13f);
            }

            //Teoria pomiarów dostępna tylko dla języka polskiego.
            if (Program.jezyk != "PL")
            {
                // This runs after the defaults are loaded, so a stored true is cleared here. In
                // the full variant, OK then saves false for this option.
                checkBoxTeoriaPomiarow.Visible = false;
                checkBoxTeoriaPomiarow.Checked = false;

            }
                 
        }
        /// <summary>
        /// Logika wzajemnych zależności.
        /// </summary>
        private void CheckboxLogicChecked()
        {

            // The chain runs title page, then logo, then logo on right. Turning one off disables
            // and clears everything after it. Turning it back on only re-enables the next box and
            // leaves it unchecked.
            if (checkBoxStronaTytulowa.Checked == false)
            {
                checkBoxLogo.Enabled = false;
                // Clearing the logo raises its CheckStateChanged event, which calls this method
                // again. That nested call changes no state, so it raises nothing further, and the
                // recursion stops.
                checkBoxLogo.Checked = false;
            }
            else
            {
                checkBoxLogo.Enabled = true;
            }
            // This is read after the logo may just have been cleared, so a single call settles the
            // whole chain. Example: with title off, logo becomes false, then logo-on-right is
            // disabled and cleared.
            if (checkBoxLogo.Checked == false)
            {
                checkBoxLogoOnRight.Enabled = false;
                checkBoxLogoOnRight.Checked = false;
            }
            else
            {
                checkBoxLogoOnRight.Enabled = true;
            }

        }

        /// <summary>
        /// Mirror of WczytajDomyslneUstawienia. It is called only from the OK path of the full
        /// variant, so Cancel leaves the stored settings as they were.
        /// </summary>
        private void ZapiszUstawienia()
        {

            Program.defaultSetting.Print_StronaTytulowa       = checkBoxStronaTytulowa.Checked;
            Program.defaultSetting.Print_Uwagi                = checkBoxUwagi.Checked;
            Program.defaultSetting.Print_Legenda              = checkBoxLegenda.Checked;
            Program.defaultSetting.Print_InformacjeDodatkowe   = checkBoxInformacjeDodatkowe.Checked;
            Program.defaultSetting.Print_Schematy             = checkBoxSchematy.Checked;
            Program.defaultSetting.Print_TeoriaPomiarow       = checkBoxTeoriaPomiarow.Checked;
            Program.defaultSetting.Print_Act                  = checkBoxAct.Checked;
            Program.defaultSetting.Print_Spietresci           = checkBoxSpisTresci.Checked;
            // DecimalPlaces is left at 0, so the value is whole and the conversion loses nothing.
            Program.defaultSetting.Report_Margin_Oprawa       = Convert.ToInt32(numericUpDown1.Value);
            Program.defaultSetting.Print_WithHeader           = checkBoxHeader.Checked;

            Program.defaultSetting.Print_Logo                 = checkBoxLogo.Checked;

            Program.defaultSetting.Print_WithStatistics       = checkBoxStatystic.Checked;
            Program.defaultSetting.Print_WithLogoOnRightSide  = checkBoxLogoOnRight.Checked;
            Program.defaultSetting.Print_Orzeczenie           = checkBoxOrzeczenie.Checked;
            Program.defaultSetting.Print_Mierniki             = checkBoxMierniki.Checked;
            Program.defaultSetting.Print_Person               = checkBoxOsoby.Checked;

            Program.defaultSetting.Print_CzarnoBiale          = checkBoxCzB.Checked;

            // Nothing is persisted until this call, so the property assignments above stay in
            // memory only if Save is not reached.
            Program.defaultSetting.Save();
        }

        private void rBOk_Click(object sender, EventArgs e)
        {
            // Same path as Enter in KeyDownEnd.
            EndForm(true);
        }
        /// <summary>
        /// Ustawienia raportu do zaprezentowania
        /// </summary>
        /// <param name="wybraneRaporty"></param>
        /// <returns></returns>
        private ReportPrintOptions SetReportPrintOptions(List<string> wybraneRaporty)
        {
            // Combines three sources: the data passed to the constructor, tables fetched from the
            // main form's protokol and filtered by the selected table names, and the current
            // checkbox states. It must be called after EndForm has filtered elementy_raportu,
            // because ReportElementsToPrint is that same list. NumerujStrony is neither loaded nor
            // saved, so it starts from its designer state (checked) each time.
            var reportPrintOptions = new ReportPrintOptions
            {
                ReportElementsToPrint       = elementy_raportu,
                TabelaMierniki              = tabela_mierniki,
                TabelaDaneGlobalne          = tabela_dane_globalne,
                Dane_Title                  = dane_title,
                TabelaListaBadan            = Program.MainForm.protokol.DajTabeleTerminyBadan(wybraneRaporty),
                TabelaUwagi                 = Program.MainForm.protokol.DajTabeleUwagi(wybraneRaporty),
                TabelaOsoby                 = tabelaosoby,
                TabelaZalaczniki            = Program.MainForm.protokol.GetZalaczniks(),
                TabelaInnerNumerationPoint  = Program.defaultSetting.InnerNumerationPoint,

                ReportBlackAndWhitePaper    = checkBoxCzB.Checked,

                ReportSpisTresci            = checkBoxSpisTresci.Checked,
                PageNumerujStorny           = checkBoxNumerujStrony.Checked,
                ReportSchematy              = checkBoxSchematy.Checked,
                ReportTeoriaPomiarow        = checkBoxTeoriaPomiarow.Checked,
                PageLegendaDoTabeli         = checkBoxLegenda.Checked,
                PageInformacjeDodatkowe     = checkBoxInformacjeDodatkowe.Checked,
                TitleStronaTytulowa         = checkBoxStronaTytulowa.Checked,
                ReportUwagi                 = checkBoxUwagi.Checked,
                ReportShortened             = skrocony,
                PageWithHeader              = checkBoxHeader.Checked,
                TitleLogoOnRightSide        = checkBoxLogoOnRight.Checked,


                TitleLogo                   = checkBoxLogo.Checked,

                SummaryStatistics           = checkBoxStatystic.Checked,
                SummaryAct                  = checkBoxAct.Checked,
                SummaryOrzeczenie           = checkBoxOrzeczenie.Checked,
                SummaryMierniki             = checkBoxMierniki.Checked,
                SummaryPerson               = checkBoxOsoby.Checked
            };

            return reportPrintOptions;
        }
        /// <summary>
        /// The caption bar's ribbonButton1 is also wired to this handler, so it behaves exactly
        /// like Cancel.
        /// </summary>
        private void rBCancel_Click(object sender, EventArgs e)
        {
            EndForm(false);
        }
        /// <summary>
        /// All close paths go through here: the OK and Cancel buttons, the caption button and the
        /// Enter and Escape keys.
        /// </summary>
        private void EndForm(bool ok)
        {
            if (ok)
            {

                // Skipped for the shortened variant so its hidden defaults never overwrite the
                // saved full-report settings.
                if (skrocony == false)
                {
                    ZapiszUstawienia();
                }

                // Collects the DataTable names of the checked elements. They filter the test-date
                // and remarks tables in SetReportPrintOptions.
                List<string> wybraneRaporty = new List<string>();


                // Walk backwards so that RemoveAt only drops entries at or above the current
                // index; elementy_raportu[i] then still matches list box item i for every item not
                // yet visited. This list is the caller's own object, so unchecked entries vanish
                // from it too.
                for (int i = cLBElementyDoDruku.Items.Count - 1; i >= 0; i--)
                {
                    // Only Unchecked entries are removed, so an Indeterminate item counts as
                    // selected.
                    if (cLBElementyDoDruku.GetItemCheckState(i) == CheckState.Unchecked)
                    {
                        //odznaczono - usuń z kolekcji
                        
                        elementy_raportu.RemoveAt(i);
                    }
                    else
                    {
                        //zaznaczono - dodaj do wybranych

                        
                        wybraneRaporty.Add(elementy_raportu[i].tabela.TableName);
                    }
                }

                // The backward loop collected names last to first; reversing restores list order.
                // Example: A, B, C with B unchecked gives C, A, then A, C.
                wybraneRaporty.Reverse();

                //Rozpoczniej generowanie raportow

                czy_spis_tresci = checkBoxSpisTresci.Checked;

                // elementy_raportu now holds only the checked elements and is passed by reference,
                // so the preview sees the same filtered list.
                var frmPrintPreview = new RalneNex.Wydruk.WholePagePrintPreview(SetReportPrintOptions(wybraneRaporty));               


                // These subscriptions must be made before ShowDialog, because generation events
                // raised during the modal run update this form's progress bar.
                frmPrintPreview.StatusStartGenerate += frm_StatusStartGenerate;
                frmPrintPreview.StatusUpdateValue += frm_StatusChange;
                frmPrintPreview.StatusStopGenerate += frm_StatusStopGenerate;
                // This dialog stays open under the modal preview, which is why its own progress
                // bar can show generation progress.
                frmPrintPreview.ShowDialog();
                // ShowDialog does not dispose the form it shows, so the preview is released here
                // once it closes.
                frmPrintPreview.Dispose();

                // Clears the caller's list as well. The dialog cannot run OK a second time after
                // this.
                elementy_raportu.Clear();
                elementy_raportu = null;

                wybraneRaporty.Clear();
                wybraneRaporty = null;
                // Setting DialogResult closes this modal dialog, but only after the preview has
                // been closed.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // Nothing is saved and the caller's list is left unchanged.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Hides the bar when generation ends; frm_StatusStartGenerate shows it again on the next
        /// run.
        /// </summary>
        private void frm_StatusStopGenerate()
        {
            progressBar1.Visible = false;
        }
        private void frm_StatusStartGenerate(int max_value)
        {

            // Places the bar 5 px under the element list, centred across the form.
            progressBar1.Top = (cLBElementyDoDruku.Top + cLBElementyDoDruku.Height) + 5;
            progressBar1.Left = (this.Width / 2) - (progressBar1.Width / 2);
            
            // The bar starts at 1 and each update adds 1, so max_value updates fill it. Example:
            // max_value 4 gives 1/5 at the start and 5/5 after four updates.
            progressBar1.Value = 1;
            progressBar1.MaxValue = max_value + 1;
            // The bar is moved and sized before it becomes visible, so it never appears at its
            // designer position.
            progressBar1.Visible = true;          
        }
        private void frm_StatusChange()
        {
            // Each call advances the bar by exactly one step; MaxValue was set by the start
            // handler.
            progressBar1.Value++;
            // Pumps pending messages so the bar repaints between updates.
            Application.DoEvents();
        }
        private void ribbonPanel2_MouseDown(object sender, MouseEventArgs e)
        {
            // Offsets are taken relative to the caption panel. The panel moves with the form, so
            // each MouseMove delta is the distance dragged.
            if (e.Button == MouseButtons.Left)
            {
                Dragging = true;
                mousex = e.X;
                mousey = e.Y;
            }
        }
        private void ribbonPanel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (Dragging)
            {
                Point newlocation = new Point();
                // Example: grabbed at x 50, mouse now at x 58, so the form moves 8 px right.
                newlocation.X = Location.X + (e.X - mousex);
                newlocation.Y = Location.Y + (e.Y - mousey);
                Location = newlocation;
            }
        }
        /// <summary>
        /// Clears the flag so later mouse moves over the caption no longer move the form.
        /// </summary>
        private void ribbonPanel2_MouseUp(object sender, MouseEventArgs e)
        {
            if (Dragging)
            {
                Dragging = false;
            }
        }

        /// <summary>
        /// Both dependency handlers recompute the whole chain rather than only their own part.
        /// </summary>
        private void checkBoxStronaTytulowa_CheckStateChanged(object sender, EventArgs e)
        {
            CheckboxLogicChecked();
        }
        private void checkBoxLogo_CheckStateChanged(object sender, EventArgs e)
        {
            CheckboxLogicChecked();
        }
        /// <summary>
        /// KeyPreview sends keys here first; KeyDownEnd decides which keys close the dialog.
        /// </summary>
        private void FrmChosePrintElements_KeyDown(object sender, KeyEventArgs e)
        {

            KeyDownEnd(e);

        }
        private void KeyDownEnd(KeyEventArgs e)
        {

            // KeyPreview is on, so Enter and Escape reach the form before the focused control
            // does. Marking them handled keeps them from going further.
            switch (e.KeyCode)
            {
                // Enter confirms like OK and opens the preview.
                case Keys.Return:
                    EndForm(true);
                    e.Handled = true;
                    break;
                // Escape cancels like the Cancel button.
                case Keys.Escape:
                    EndForm(false);
                    e.Handled = true;
                    break;
                // All other keys continue to the focused control.
                default:
                    break;
            }

        }


        #endregion Private


        #region Designer

        /// <summary>
        /// Container for components created with this.components, such as the two RibbonPanels.
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private mRibbon.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.Label lElementyDoDruku;
        private System.Windows.Forms.CheckedListBox cLBElementyDoDruku;
        private mRibbon.RibbonButton rBCancel;
        private mRibbon.RibbonButton rBOk;
        private System.Windows.Forms.CheckBox checkBoxInformacjeDodatkowe;
        private System.Windows.Forms.CheckBox checkBoxLegenda;
        private System.Windows.Forms.CheckBox checkBoxTeoriaPomiarow;
        /// <summary>
        /// Feeds PageNumerujStorny only. It is absent from both the load and save methods.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNumerujStrony;
        private System.Windows.Forms.CheckBox checkBoxSpisTresci;
        private System.Windows.Forms.CheckBox checkBoxCzB;
        /// <summary>
        /// Hidden until the preview raises StatusStartGenerate.
        /// </summary>
        private VistaStyleProgressBar.ProgressBar progressBar1;
        /// <summary>
        /// Caption bar docked at the top. Because the form has no border, its mouse handlers are
        /// the only way to move the dialog.
        /// </summary>
        private mRibbon.RibbonPanel ribbonPanel2;
        private System.Windows.Forms.Label Caption;
        /// <summary>
        /// Caption-bar close button, handled by rBCancel_Click.
        /// </summary>
        private mRibbon.RibbonButton ribbonButton1;
        private System.Windows.Forms.CheckBox checkBoxAct;
        private System.Windows.Forms.CheckBox checkBoxUwagi;
        private System.Windows.Forms.CheckBox checkBoxStronaTytulowa;
        private mRibbon.RibbonLine ribbonLine1;
        private System.Windows.Forms.CheckBox checkBoxSchematy;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labMarginesLeft;
        /// <summary>
        /// Binding margin, stored as Report_Margin_Oprawa.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.CheckBox checkBoxHeader;
        private System.Windows.Forms.CheckBox checkBoxLogo;
        private System.Windows.Forms.CheckBox checkBoxStatystic;
        private System.Windows.Forms.CheckBox checkBoxLogoOnRight;
        /// <summary>
        /// A GroupBox despite its name. It holds the Act, statistics, Orzeczenie, Mierniki and
        /// Osoby checkboxes.
        /// </summary>
        private System.Windows.Forms.GroupBox checkBoxPodsumowanie;
        private System.Windows.Forms.CheckBox checkBoxOsoby;
        private System.Windows.Forms.CheckBox checkBoxMierniki;
        private System.Windows.Forms.CheckBox checkBoxOrzeczenie;
        private System.Windows.Forms.GroupBox groupBoxTitle;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChosePrintElements));
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.groupBoxTitle = new System.Windows.Forms.GroupBox();
            this.checkBoxLogoOnRight = new System.Windows.Forms.CheckBox();
            this.checkBoxLogo = new System.Windows.Forms.CheckBox();
            this.checkBoxStronaTytulowa = new System.Windows.Forms.CheckBox();
            this.checkBoxPodsumowanie = new System.Windows.Forms.GroupBox();
            this.checkBoxOsoby = new System.Windows.Forms.CheckBox();
            this.checkBoxMierniki = new System.Windows.Forms.CheckBox();
            this.checkBoxOrzeczenie = new System.Windows.Forms.CheckBox();
            this.checkBoxAct = new System.Windows.Forms.CheckBox();
            this.checkBoxStatystic = new System.Windows.Forms.CheckBox();
            this.checkBoxHeader = new System.Windows.Forms.CheckBox();
            this.labMarginesLeft = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSchematy = new System.Windows.Forms.CheckBox();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.checkBoxUwagi = new System.Windows.Forms.CheckBox();
            this.ribbonPanel2 = new mRibbon.RibbonPanel(this.components);
            this.Caption = new System.Windows.Forms.Label();
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.progressBar1 = new VistaStyleProgressBar.ProgressBar();
            this.checkBoxInformacjeDodatkowe = new System.Windows.Forms.CheckBox();
            this.checkBoxLegenda = new System.Windows.Forms.CheckBox();
            this.checkBoxTeoriaPomiarow = new System.Windows.Forms.CheckBox();
            this.checkBoxNumerujStrony = new System.Windows.Forms.CheckBox();
            this.checkBoxSpisTresci = new System.Windows.Forms.CheckBox();
            this.checkBoxCzB = new System.Windows.Forms.CheckBox();
            this.lElementyDoDruku = new System.Windows.Forms.Label();
            this.cLBElementyDoDruku = new System.Windows.Forms.CheckedListBox();
            this.rBCancel = new mRibbon.RibbonButton();
            this.rBOk = new mRibbon.RibbonButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ribbonPanel1.SuspendLayout();
            this.groupBoxTitle.SuspendLayout();
            this.checkBoxPodsumowanie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.ribbonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.groupBoxTitle);
            this.ribbonPanel1.Controls.Add(this.checkBoxPodsumowanie);
            this.ribbonPanel1.Controls.Add(this.checkBoxHeader);
            this.ribbonPanel1.Controls.Add(this.labMarginesLeft);
            this.ribbonPanel1.Controls.Add(this.numericUpDown1);
            this.ribbonPanel1.Controls.Add(this.checkBoxSchematy);
            this.ribbonPanel1.Controls.Add(this.ribbonLine1);
            this.ribbonPanel1.Controls.Add(this.checkBoxUwagi);
            this.ribbonPanel1.Controls.Add(this.ribbonPanel2);
            this.ribbonPanel1.Controls.Add(this.progressBar1);
            this.ribbonPanel1.Controls.Add(this.checkBoxInformacjeDodatkowe);
            this.ribbonPanel1.Controls.Add(this.checkBoxLegenda);
            this.ribbonPanel1.Controls.Add(this.checkBoxTeoriaPomiarow);
            this.ribbonPanel1.Controls.Add(this.checkBoxNumerujStrony);
            this.ribbonPanel1.Controls.Add(this.checkBoxSpisTresci);
            this.ribbonPanel1.Controls.Add(this.checkBoxCzB);
            this.ribbonPanel1.Controls.Add(this.lElementyDoDruku);
            this.ribbonPanel1.Controls.Add(this.cLBElementyDoDruku);
            this.ribbonPanel1.Controls.Add(this.rBCancel);
            this.ribbonPanel1.Controls.Add(this.rBOk);
            this.ribbonPanel1.Controls.Add(this.pictureBox1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(503, 540);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // groupBoxTitle
            // 
            this.groupBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTitle.Controls.Add(this.checkBoxLogoOnRight);
            this.groupBoxTitle.Controls.Add(this.checkBoxLogo);
            this.groupBoxTitle.Controls.Add(this.checkBoxStronaTytulowa);
            this.groupBoxTitle.Location = new System.Drawing.Point(143, 254);
            this.groupBoxTitle.Name = "groupBoxTitle";
            this.groupBoxTitle.Size = new System.Drawing.Size(149, 93);
            this.groupBoxTitle.TabIndex = 7;
            this.groupBoxTitle.TabStop = false;
            this.groupBoxTitle.Text = "groupBox1";
            // 
            // checkBoxLogoOnRight
            // 
            this.checkBoxLogoOnRight.AutoSize = true;
            this.checkBoxLogoOnRight.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxLogoOnRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxLogoOnRight.Location = new System.Drawing.Point(6, 65);
            this.checkBoxLogoOnRight.Name = "checkBoxLogoOnRight";
            this.checkBoxLogoOnRight.Size = new System.Drawing.Size(135, 17);
            this.checkBoxLogoOnRight.TabIndex = 2;
            this.checkBoxLogoOnRight.Text = "checkBoxLogoOnRight";
            this.checkBoxLogoOnRight.UseVisualStyleBackColor = false;
            // 
            // checkBoxLogo
            // 
            this.checkBoxLogo.AutoSize = true;
            this.checkBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxLogo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxLogo.Location = new System.Drawing.Point(6, 42);
            this.checkBoxLogo.Name = "checkBoxLogo";
            this.checkBoxLogo.Size = new System.Drawing.Size(54, 17);
            this.checkBoxLogo.TabIndex = 1;
            this.checkBoxLogo.Text = "LOGO";
            this.checkBoxLogo.UseVisualStyleBackColor = false;
            this.checkBoxLogo.CheckStateChanged += new System.EventHandler(this.checkBoxLogo_CheckStateChanged);
            // 
            // checkBoxStronaTytulowa
            // 
            this.checkBoxStronaTytulowa.AutoSize = true;
            this.checkBoxStronaTytulowa.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxStronaTytulowa.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxStronaTytulowa.Location = new System.Drawing.Point(6, 19);
            this.checkBoxStronaTytulowa.Name = "checkBoxStronaTytulowa";
            this.checkBoxStronaTytulowa.Size = new System.Drawing.Size(98, 17);
            this.checkBoxStronaTytulowa.TabIndex = 0;
            this.checkBoxStronaTytulowa.Text = "StronaTytulowa";
            this.checkBoxStronaTytulowa.UseVisualStyleBackColor = false;
            this.checkBoxStronaTytulowa.CheckStateChanged += new System.EventHandler(this.checkBoxStronaTytulowa_CheckStateChanged);
            // 
            // checkBoxPodsumowanie
            // 
            this.checkBoxPodsumowanie.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPodsumowanie.Controls.Add(this.checkBoxOsoby);
            this.checkBoxPodsumowanie.Controls.Add(this.checkBoxMierniki);
            this.checkBoxPodsumowanie.Controls.Add(this.checkBoxOrzeczenie);
            this.checkBoxPodsumowanie.Controls.Add(this.checkBoxAct);
            this.checkBoxPodsumowanie.Controls.Add(this.checkBoxStatystic);
            this.checkBoxPodsumowanie.Location = new System.Drawing.Point(298, 254);
            this.checkBoxPodsumowanie.Name = "checkBoxPodsumowanie";
            this.checkBoxPodsumowanie.Size = new System.Drawing.Size(193, 139);
            this.checkBoxPodsumowanie.TabIndex = 8;
            this.checkBoxPodsumowanie.TabStop = false;
            this.checkBoxPodsumowanie.Text = "checkBoxPodsumowanie";
            // 
            // checkBoxOsoby
            // 
            this.checkBoxOsoby.AutoSize = true;
            this.checkBoxOsoby.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxOsoby.Location = new System.Drawing.Point(13, 108);
            this.checkBoxOsoby.Name = "checkBoxOsoby";
            this.checkBoxOsoby.Size = new System.Drawing.Size(102, 17);
            this.checkBoxOsoby.TabIndex = 4;
            this.checkBoxOsoby.Text = "checkBoxOsoby";
            this.checkBoxOsoby.UseVisualStyleBackColor = false;
            // 
            // checkBoxMierniki
            // 
            this.checkBoxMierniki.AutoSize = true;
            this.checkBoxMierniki.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxMierniki.Location = new System.Drawing.Point(13, 85);
            this.checkBoxMierniki.Name = "checkBoxMierniki";
            this.checkBoxMierniki.Size = new System.Drawing.Size(108, 17);
            this.checkBoxMierniki.TabIndex = 3;
            this.checkBoxMierniki.Text = "checkBoxMierniki";
            this.checkBoxMierniki.UseVisualStyleBackColor = false;
            // 
            // checkBoxOrzeczenie
            // 
            this.checkBoxOrzeczenie.AutoSize = true;
            this.checkBoxOrzeczenie.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxOrzeczenie.Location = new System.Drawing.Point(13, 62);
            this.checkBoxOrzeczenie.Name = "checkBoxOrzeczenie";
            this.checkBoxOrzeczenie.Size = new System.Drawing.Size(125, 17);
            this.checkBoxOrzeczenie.TabIndex = 2;
            this.checkBoxOrzeczenie.Text = "checkBoxOrzeczenie";
            this.checkBoxOrzeczenie.UseVisualStyleBackColor = false;
            // 
            // checkBoxAct
            // 
            this.checkBoxAct.AutoSize = true;
            this.checkBoxAct.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxAct.Location = new System.Drawing.Point(13, 19);
            this.checkBoxAct.Name = "checkBoxAct";
            this.checkBoxAct.Size = new System.Drawing.Size(88, 17);
            this.checkBoxAct.TabIndex = 0;
            this.checkBoxAct.Text = "checkBoxAct";
            this.checkBoxAct.UseVisualStyleBackColor = false;
            // 
            // checkBoxStatystic
            // 
            this.checkBoxStatystic.AutoSize = true;
            this.checkBoxStatystic.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxStatystic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxStatystic.Location = new System.Drawing.Point(13, 42);
            this.checkBoxStatystic.Name = "checkBoxStatystic";
            this.checkBoxStatystic.Size = new System.Drawing.Size(112, 17);
            this.checkBoxStatystic.TabIndex = 1;
            this.checkBoxStatystic.Text = "checkBoxStatystic";
            this.checkBoxStatystic.UseVisualStyleBackColor = false;
            // 
            // checkBoxHeader
            // 
            this.checkBoxHeader.AutoSize = true;
            this.checkBoxHeader.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxHeader.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxHeader.Location = new System.Drawing.Point(149, 423);
            this.checkBoxHeader.Name = "checkBoxHeader";
            this.checkBoxHeader.Size = new System.Drawing.Size(59, 17);
            this.checkBoxHeader.TabIndex = 13;
            this.checkBoxHeader.Text = "Header";
            this.checkBoxHeader.UseVisualStyleBackColor = false;
            // 
            // labMarginesLeft
            // 
            this.labMarginesLeft.AutoSize = true;
            this.labMarginesLeft.BackColor = System.Drawing.Color.Transparent;
            this.labMarginesLeft.Location = new System.Drawing.Point(374, 445);
            this.labMarginesLeft.Name = "labMarginesLeft";
            this.labMarginesLeft.Size = new System.Drawing.Size(35, 13);
            this.labMarginesLeft.TabIndex = 17;
            this.labMarginesLeft.Text = "label1";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.Location = new System.Drawing.Point(311, 445);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(57, 20);
            this.numericUpDown1.TabIndex = 16;
            this.numericUpDown1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // checkBoxSchematy
            // 
            this.checkBoxSchematy.AutoSize = true;
            this.checkBoxSchematy.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSchematy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxSchematy.Location = new System.Drawing.Point(149, 399);
            this.checkBoxSchematy.Name = "checkBoxSchematy";
            this.checkBoxSchematy.Size = new System.Drawing.Size(71, 17);
            this.checkBoxSchematy.TabIndex = 11;
            this.checkBoxSchematy.Text = "Schematy";
            this.checkBoxSchematy.UseVisualStyleBackColor = false;
            // 
            // ribbonLine1
            // 
            this.ribbonLine1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine1.Location = new System.Drawing.Point(141, 239);
            this.ribbonLine1.Name = "ribbonLine1";
            this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ribbonLine1.Size = new System.Drawing.Size(345, 10);
            this.ribbonLine1.TabIndex = 6;
            this.ribbonLine1.Text = "ribbonLine1";
            // 
            // checkBoxUwagi
            // 
            this.checkBoxUwagi.AutoSize = true;
            this.checkBoxUwagi.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxUwagi.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxUwagi.Location = new System.Drawing.Point(311, 422);
            this.checkBoxUwagi.Name = "checkBoxUwagi";
            this.checkBoxUwagi.Size = new System.Drawing.Size(54, 17);
            this.checkBoxUwagi.TabIndex = 14;
            this.checkBoxUwagi.Text = "Uwagi";
            this.checkBoxUwagi.UseVisualStyleBackColor = false;
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Controls.Add(this.Caption);
            this.ribbonPanel2.Controls.Add(this.ribbonButton1);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Size = new System.Drawing.Size(503, 23);
            this.ribbonPanel2.TabIndex = 0;
            this.ribbonPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ribbonPanel2_MouseMove);
            this.ribbonPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonPanel2_MouseDown);
            this.ribbonPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ribbonPanel2_MouseUp);
            // 
            // Caption
            // 
            this.Caption.AutoSize = true;
            this.Caption.BackColor = System.Drawing.Color.Transparent;
            this.Caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Caption.Location = new System.Drawing.Point(3, 3);
            this.Caption.Name = "Caption";
            this.Caption.Size = new System.Drawing.Size(50, 13);
            this.Caption.TabIndex = 0;
            this.Caption.Text = "Caption";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(462, 1);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(29, 21);
            this.ribbonButton1.TabIndex = 1;
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.rBCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.Location = new System.Drawing.Point(41, 149);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(413, 22);
            this.progressBar1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(211)))), ((int)(((byte)(40)))));
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;
            // 
            // checkBoxInformacjeDodatkowe
            // 
            this.checkBoxInformacjeDodatkowe.AutoSize = true;
            this.checkBoxInformacjeDodatkowe.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxInformacjeDodatkowe.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxInformacjeDodatkowe.Location = new System.Drawing.Point(149, 376);
            this.checkBoxInformacjeDodatkowe.Name = "checkBoxInformacjeDodatkowe";
            this.checkBoxInformacjeDodatkowe.Size = new System.Drawing.Size(128, 17);
            this.checkBoxInformacjeDodatkowe.TabIndex = 10;
            this.checkBoxInformacjeDodatkowe.Text = "InformacjeDodatkowe";
            this.checkBoxInformacjeDodatkowe.UseVisualStyleBackColor = false;
            // 
            // checkBoxLegenda
            // 
            this.checkBoxLegenda.AutoSize = true;
            this.checkBoxLegenda.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxLegenda.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxLegenda.Location = new System.Drawing.Point(311, 399);
            this.checkBoxLegenda.Name = "checkBoxLegenda";
            this.checkBoxLegenda.Size = new System.Drawing.Size(66, 17);
            this.checkBoxLegenda.TabIndex = 12;
            this.checkBoxLegenda.Text = "Legenda";
            this.checkBoxLegenda.UseVisualStyleBackColor = false;
            // 
            // checkBoxTeoriaPomiarow
            // 
            this.checkBoxTeoriaPomiarow.AutoSize = true;
            this.checkBoxTeoriaPomiarow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTeoriaPomiarow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxTeoriaPomiarow.Location = new System.Drawing.Point(149, 446);
            this.checkBoxTeoriaPomiarow.Name = "checkBoxTeoriaPomiarow";
            this.checkBoxTeoriaPomiarow.Size = new System.Drawing.Size(103, 17);
            this.checkBoxTeoriaPomiarow.TabIndex = 15;
            this.checkBoxTeoriaPomiarow.Text = "Teoria Pomiarow";
            this.checkBoxTeoriaPomiarow.UseVisualStyleBackColor = false;
            // 
            // checkBoxNumerujStrony
            // 
            this.checkBoxNumerujStrony.AutoSize = true;
            this.checkBoxNumerujStrony.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNumerujStrony.Checked = true;
            this.checkBoxNumerujStrony.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNumerujStrony.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxNumerujStrony.Location = new System.Drawing.Point(307, 216);
            this.checkBoxNumerujStrony.Name = "checkBoxNumerujStrony";
            this.checkBoxNumerujStrony.Size = new System.Drawing.Size(93, 17);
            this.checkBoxNumerujStrony.TabIndex = 5;
            this.checkBoxNumerujStrony.Text = "NumerujStrony";
            this.checkBoxNumerujStrony.UseVisualStyleBackColor = false;
            // 
            // checkBoxSpisTresci
            // 
            this.checkBoxSpisTresci.AutoSize = true;
            this.checkBoxSpisTresci.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSpisTresci.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxSpisTresci.Location = new System.Drawing.Point(149, 353);
            this.checkBoxSpisTresci.Name = "checkBoxSpisTresci";
            this.checkBoxSpisTresci.Size = new System.Drawing.Size(68, 17);
            this.checkBoxSpisTresci.TabIndex = 9;
            this.checkBoxSpisTresci.Text = "Definicja ";
            this.checkBoxSpisTresci.UseVisualStyleBackColor = false;
            // 
            // checkBoxCzB
            // 
            this.checkBoxCzB.AutoSize = true;
            this.checkBoxCzB.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxCzB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBoxCzB.Location = new System.Drawing.Point(143, 216);
            this.checkBoxCzB.Name = "checkBoxCzB";
            this.checkBoxCzB.Size = new System.Drawing.Size(46, 17);
            this.checkBoxCzB.TabIndex = 4;
            this.checkBoxCzB.Text = "Cz-B";
            this.checkBoxCzB.UseVisualStyleBackColor = false;
            // 
            // lElementyDoDruku
            // 
            this.lElementyDoDruku.AutoSize = true;
            this.lElementyDoDruku.BackColor = System.Drawing.Color.Transparent;
            this.lElementyDoDruku.Location = new System.Drawing.Point(12, 9);
            this.lElementyDoDruku.Name = "lElementyDoDruku";
            this.lElementyDoDruku.Size = new System.Drawing.Size(35, 13);
            this.lElementyDoDruku.TabIndex = 1;
            this.lElementyDoDruku.Text = "label1";
            // 
            // cLBElementyDoDruku
            // 
            this.cLBElementyDoDruku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cLBElementyDoDruku.CheckOnClick = true;
            this.cLBElementyDoDruku.FormattingEnabled = true;
            this.cLBElementyDoDruku.HorizontalScrollbar = true;
            this.cLBElementyDoDruku.Location = new System.Drawing.Point(12, 27);
            this.cLBElementyDoDruku.Name = "cLBElementyDoDruku";
            this.cLBElementyDoDruku.Size = new System.Drawing.Size(479, 182);
            this.cLBElementyDoDruku.TabIndex = 2;
            // 
            // rBCancel
            // 
            this.rBCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBCancel.BackColor = System.Drawing.Color.Transparent;
            this.rBCancel.Image = ((System.Drawing.Image)(resources.GetObject("rBCancel.Image")));
            this.rBCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rBCancel.IsFlat = false;
            this.rBCancel.IsHover = false;
            this.rBCancel.IsPressed = false;
            this.rBCancel.Location = new System.Drawing.Point(352, 476);
            this.rBCancel.Margin = new System.Windows.Forms.Padding(1);
            this.rBCancel.Name = "rBCancel";
            this.rBCancel.Padding = new System.Windows.Forms.Padding(2);
            this.rBCancel.Size = new System.Drawing.Size(141, 55);
            this.rBCancel.TabIndex = 0;
            this.rBCancel.Text = "__Cancel";
            this.rBCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rBCancel.Click += new System.EventHandler(this.rBCancel_Click);
            // 
            // rBOk
            // 
            this.rBOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBOk.BackColor = System.Drawing.Color.Transparent;
            this.rBOk.Image = ((System.Drawing.Image)(resources.GetObject("rBOk.Image")));
            this.rBOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rBOk.IsFlat = false;
            this.rBOk.IsHover = false;
            this.rBOk.IsPressed = false;
            this.rBOk.Location = new System.Drawing.Point(154, 476);
            this.rBOk.Margin = new System.Windows.Forms.Padding(1);
            this.rBOk.Name = "rBOk";
            this.rBOk.Padding = new System.Windows.Forms.Padding(2);
            this.rBOk.Size = new System.Drawing.Size(183, 55);
            this.rBOk.TabIndex = 18;
            this.rBOk.Text = "__OK";
            this.rBOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rBOk.Click += new System.EventHandler(this.rBOk_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 213);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(131, 146);
            this.pictureBox1.TabIndex = 53;
            this.pictureBox1.TabStop = false;
            // 
            // FrmChosePrintElements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 540);
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmChosePrintElements";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "v";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmChosePrintElements_KeyDown);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.groupBoxTitle.ResumeLayout(false);
            this.groupBoxTitle.PerformLayout();
            this.checkBoxPodsumowanie.ResumeLayout(false);
            this.checkBoxPodsumowanie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Designer


    }
}
