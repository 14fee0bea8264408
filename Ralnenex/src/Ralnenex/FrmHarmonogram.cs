/*
 * Shows schedule entries in a grid and lets the user filter them by owner and place text, by
 * report protocol, by a picked date span, by a span of months ahead, or by the status icon boxes.
 * Most filter handlers write the shared dtFrom and dtTo fields and then call ReloadDataGridView,
 * which queries _ObjectDostepuMdb again and rebinds the grid. The icon boxes go through
 * ReloadDataGridViewByIcon instead, which works out its own span from today. CellPainting draws a
 * status icon for each row by comparing its HAR_Date with today and dniDoBadania. Printing
 * reshapes the grid between SetDataGridViewBeforePrinting and SetDataGridViewAfterPrinting, and
 * the two date boxes switch each other off through chbChangeState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using NGridDrawer;
using mRibbon;
using NGridDrawer.Report.Layout;
using RalneNex.Harmonogram;
using RalneNex.Okna_Dzieci;
using RalneNex.Okno_Glowne;

namespace RalneNex
{
    public partial class FrmHarmonogram : Form
    {
        /// <summary>
        /// True only between SetDataGridViewBeforePrinting and SetDataGridViewAfterPrinting; while
        /// it is set, dgvHarmonogram_CellPainting draws nothing itself and the grid paints every
        /// cell by default.
        /// </summary>
        bool isPrintingNow;
        /// <summary>
        /// Width in days of the "due soon" window. A row dated 0 to 5 days from today gets the
        /// exclamation icon, and the yellow and green filters split their spans at today plus this
        /// value.
        /// </summary>
        private readonly int dniDoBadania = 5;

       
        /// <summary>
        /// Used for every query, for the delete and for the protocol list; it is passed in by the
        /// caller.
        /// </summary>
        private BazaDataMDB _ObjectDostepuMdb;
        /// <summary>
        /// Set by the second constructor, or created on the first row click and refilled on each
        /// later click; rBDelHarmonogram_Click deletes by its id, and nothing clears it after a
        /// reload.
        /// </summary>
        private Harmonogram.Harmonogram _harmonogram;
        /// <summary>
        /// dtFrom and dtTo are the span ReloadDataGridView sends whenever chbDate or chbPeriod is
        /// checked. They are written by SetDateTimeOrder, cmbRange, chbDate and
        /// ReloadDataGridViewByIcon.
        /// </summary>
        private DateTime dtTo = DateTime.Now;
        private DateTime dtFrom = DateTime.Now;
       

        /// <summary>
        /// InitializeComponent must run first because every later step touches designer controls.
        /// SetDataGridView binds the first data and builds the columns. SetDateTimeOrder then
        /// copies the picker values into dtFrom and dtTo.
        /// </summary>
        public FrmHarmonogram(BazaDataMDB objektDostepu)
        {
           
			_ObjectDostepuMdb = objektDostepu;
            InitializeComponent();
            SetStyleAndLanguage();
            SetDataGridView();
            SetDateTimeOrder();
            SetComboboxReport();
            SetComboboxRange();
           


            
        }

        /// <summary>
        /// Runs the full setup through the other constructor first, then stores a preselected entry
        /// so a delete can act on it before any row is clicked.
        /// </summary>
        public FrmHarmonogram(BazaDataMDB objektDostepu, Harmonogram.Harmonogram harmonogram)
            : this(objektDostepu)
        {
            _harmonogram = harmonogram;
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            tbPlace.Text = "";
            tbOwner.Text = "";
            chbDate.Checked = true;
            dateTimePickTo.Enabled = false;
            dateTimePickFrom.Enabled = false;
            cmbProtocol.SelectedIndex = 0;
            cmbRange.SelectedIndex = 0;
            // Each assignment above can raise its control's handler and reload the grid, so this
            // query runs last and its result is what stays bound.
            dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmnogram(null,null,null,"","");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            tbPlace.Text = "";
            tbOwner.Text = "";



            chbDate.Checked = true;
            dateTimePickTo.Enabled = false;
            dateTimePickFrom.Enabled = false;
            cmbProtocol.SelectedIndex = 0;
            cmbRange.SelectedIndex = 0;
            // As in btnAll_Click, the earlier assignments may already have reloaded the grid; this
            // binding replaces whatever they bound.
            dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmonogramFutur();



           
        }

        private void cmbProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {

            ReloadDataGridView();
           

        }

        private void cmbRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // index holds the month count of the chosen item: 1, 3, 6 or 12 from SetComboboxRange.
            int p = (cmbRange.SelectedItem as ComboboxRangeItemInerClass).index;
            // An item built with the string constructor has index 0, and selecting it changes
            // nothing here.
            if(p!=0)
            {
                dtFrom = DateTime.Now;
                // Example: on 15 January with p = 3, the span runs from now on 15 January to the
                // same time on 15 April.
                dtTo = dtFrom.AddMonths(p);
                chbGreen.Checked = false;
                chbRed.Checked = false;
                chbYello.Checked = false;
                ReloadDataGridView();
            }
        }

        private void dateTimePickFrom_ValueChanged(object sender, EventArgs e)
        {
            // SetDateTimeOrder bounds each picker by the other and copies both values into dtFrom
            // and dtTo before the query reads them.
            SetDateTimeOrder();
            ReloadDataGridView();
        }

        private void dateTimePickTo_ValueChanged(object sender, EventArgs e)
        {
            SetDateTimeOrder();
            ReloadDataGridView();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Mono rysuje datę w polach na najdłuższą nazwę dnia i miesiąca: wybieraki dat (z ramką
            // filtru) rosną do szerokości najdłuższej daty, przycisku listy i obramowania.
            int data = 0;
            // Walks all 366 days of 2000 and keeps the widest long date string in the pickers'
            // font.
            for (DateTime d = new DateTime(2000, 1, 1); d.Year == 2000; d = d.AddDays(1))
                data = Math.Max(data, TextRenderer.MeasureText(d.ToLongDateString(), dateTimePickFrom.Font).Width);
            // Example: widest text 190, scroll bar width 17, picker width 170 gives 190 + 17 + 4 -
            // 170 = 41, which is added to both pickers and to the group that holds them.
            int brak = data + SystemInformation.VerticalScrollBarWidth + 4 - dateTimePickFrom.Width;
            if (brak > 0)
            {
                dateTimePickFrom.Width += brak;
                dateTimePickTo.Width += brak;
                ribbonGroupData.Width += brak;
            }
            // Mono skaluje też kontrolki lewego panelu według czcionki, a SplitterDistance nie:
            // panel rośnie do szerokości najszerszej z nich.
            int szerokosc = splitContainer1.SplitterDistance;
            // The splitter ends up at its old distance or at 7 pixels past the rightmost edge of
            // any left panel control, whichever is larger.
            foreach (Control c in splitContainer1.Panel1.Controls)
                szerokosc = Math.Max(szerokosc, c.Right + 7);
            splitContainer1.SplitterDistance = szerokosc;
            // Called after the resizing, so handlers of the Load event already see the final
            // widths.
            base.OnLoad(e);
        }

        private void FrmHarmonogram_SizeChanged(object sender, EventArgs e)
        {
            // Runs on every size change, so restoring from maximized switches the grid back to
            // DisplayedCells sizing.
            if (this.WindowState == FormWindowState.Maximized)
            {
                ChangeSizeColumnMode(true);
            }
            else
            {
                ChangeSizeColumnMode(false);
            }
        }

        private void rbnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void rbnPrint_Click(object sender, EventArgs e)
        {
            // true selects the preview path in printMe.
            printMe(true);
        }

        private void tbOwner_TextChanged(object sender, EventArgs e)
        {
            ReloadDataGridView();
        }

        private void tbPlace_TextChanged(object sender, EventArgs e)
        {
            ReloadDataGridView();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            _ObjectDostepuMdb.DelHarmonogram(_harmonogram);
        }


        internal static void OtworzOknoHarmonogram(BazaDataMDB objektDostepu)
        {
            FrmHarmonogram okno;
            // The form is shown modally, owned by the main form, and disposed when ShowDialog
            // returns.
            using (okno = new FrmHarmonogram(objektDostepu))
            {
                okno.ShowDialog(Program.MainForm);
            }
        }

        private void ChangeSizeColumnMode(bool fill)
        {
            try
            {
                // The icon column is pinned at 20 pixels in both modes.
                dgvHarmonogram.Columns["Icon"].Width = 20;

                if (fill)
                {
                    // In fill mode HAR_File gets 400 pixels before Fill sizing spreads the
                    // remaining width; otherwise DisplayedCells sizing runs first and HAR_File is
                    // then set to 100.
                    dgvHarmonogram.Columns["HAR_File"].Width = 400;
                    dgvHarmonogram.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                else
                {
                    dgvHarmonogram.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                    dgvHarmonogram.Columns["HAR_File"].Width =100;
                }
            }
            catch
            {
                //do nothing!
            }
        }

        private void printMe(bool preview)
        {
            pDoc.DefaultPageSettings.Landscape = true;
            // The title text comes from the language file under this form's name. The two trailing
            // line breaks leave space before the grid.
            rDComponent.Title = new BlockTitle(Program.lang.ReadString(this.Name, "raportPodglad", "!!!") + "\n\n");
            rDComponent.Header = new BlockHeader();
            rDComponent.Footer = new BlockFooter();

            // The grid is reshaped before the print dialog opens and restored at the end,
            // whichever button the user picks.
            SetDataGridViewBeforePrinting();

            // pDialog and pPrevDialog share pDoc through the designer, so OK either previews or
            // prints that same document.
            if (pDialog.ShowDialog(this) == DialogResult.OK)
            {
                if (preview)
                {
                    pPrevDialog.WindowState = FormWindowState.Maximized;
                    pPrevDialog.ShowDialog(this);
                }
                else
                    pDoc.Print();
            }
            else
            {
                pPrevDialog.WindowState = FormWindowState.Maximized;
            }

            // The grid returns to screen layout in both paths, and isPrintingNow is cleared.
            SetDataGridViewAfterPrinting();

        }
		
        private void ReloadDataGridView()
        {
           // With neither date box checked the dates go as null. Otherwise the stored span goes
           // with the protocol item, which is null when nothing is selected.
           if(!chbDate.Checked && !chbPeriod.Checked)
               dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmnogram(null,null,cmbProtocol.SelectedItem,tbPlace.Text,tbOwner.Text);
            else
                dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmnogram(dtFrom,dtTo,cmbProtocol.SelectedItem,tbPlace.Text,tbOwner.Text);
        }

        private void SetComboboxRange()
        {
            
            // Each item carries a month count and its label from the language file. ToString
            // returns the label, so the list shows it. Item 0 is one month, the one chbPeriod
            // selects.
            cmbRange.Items.Add(new ComboboxRangeItemInerClass(1,Program.lang.ReadString(Name,"month1","!!!")));
            cmbRange.Items.Add(new ComboboxRangeItemInerClass(3,Program.lang.ReadString(Name,"month3","!!!")));
            cmbRange.Items.Add(new ComboboxRangeItemInerClass(6,Program.lang.ReadString(Name,"month6","!!!")));
            cmbRange.Items.Add(new ComboboxRangeItemInerClass(12,Program.lang.ReadString(Name,"month12","!!!")));

        }
        private void SetComboboxReport()
        {

            // Clearing first keeps a repeated call from listing each report twice; the designer
            // sets Sorted, so the list appears in alphabetical order.
            cmbProtocol.Items.Clear();
            cmbProtocol.Items.AddRange(_ObjectDostepuMdb.GetRaportDescriptionList().ToArray());

        }

        private void SetDataGridView()
        {
            // The shared style is applied first, and the settings below override any of its
            // values.
            CustomDataGridView.UstawStyl(dgvHarmonogram);

          
            dgvHarmonogram.Dock = DockStyle.Fill;
            dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmnogram(null,null,"","","");
            dgvHarmonogram.AllowDrop = false;
            dgvHarmonogram.AllowUserToAddRows = false;
            dgvHarmonogram.AllowUserToDeleteRows = false;
            dgvHarmonogram.AllowUserToOrderColumns = true;
            dgvHarmonogram.AllowUserToResizeColumns = true;
            dgvHarmonogram.AllowUserToResizeRows = true;
            dgvHarmonogram.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvHarmonogram.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dgvHarmonogram.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvHarmonogram.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
       
            dgvHarmonogram.MultiSelect = false;
            dgvHarmonogram.ReadOnly = true;
            dgvHarmonogram.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvHarmonogram.RowHeadersVisible = false;

            SetDataGridViewColumns();

        }

        private void SetDataGridViewColumns()
        {
           

            // With auto-generation off, later DataSource assignments keep these columns, and each
            // column finds its data through DataPropertyName.
            dgvHarmonogram.AutoGenerateColumns = false;
            dgvHarmonogram.Columns.Clear();


            #region Icon

            // Has no DataPropertyName. It must stay at index 0 because dgvHarmonogram_CellPainting
            // draws the status icon into column 0. Frozen keeps it in view during horizontal
            // scrolling.
            DataGridViewTextBoxColumn icon = new DataGridViewTextBoxColumn();
            icon.Name = "Icon";
            icon.HeaderText = "";

            icon.Width = 20;
            icon.Visible = true;
            icon.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            icon.Frozen = true;
            dgvHarmonogram.Columns.Add(icon);

            #endregion

            #region HAR_DATE

            DataGridViewTextBoxColumn HAR_Date = new DataGridViewTextBoxColumn();
            HAR_Date.Name = "HAR_Date";
            HAR_Date.DataPropertyName = "HAR_Date";
            HAR_Date.HeaderText = Program.lang.ReadString(this.Name, "dgvColumnDate", "!!!");
            HAR_Date.Width = 60;
            HAR_Date.Visible = true;
            dgvHarmonogram.Columns.Add(HAR_Date);

            #endregion

            #region HARk_1_ID

            // Hidden, but dgvHarmonogram_CellClick reads it as the id used by the delete.
            DataGridViewTextBoxColumn HARk_1_ID = new DataGridViewTextBoxColumn();
            HARk_1_ID.Name = "HARk_1_ID";
            HARk_1_ID.DataPropertyName = "HARk_1_ID";
            HARk_1_ID.Visible = false;
            dgvHarmonogram.Columns.Add(HARk_1_ID);

            #endregion

            #region RAP_Name

            // Hidden, but dgvHarmonogram_CellClick parses its text into EnumRaportow.
            DataGridViewTextBoxColumn RAP_Name = new DataGridViewTextBoxColumn();
            RAP_Name.Name = "RAP_Name";
            RAP_Name.DataPropertyName = "RAP_Name";
            RAP_Name.HeaderText = Program.lang.ReadString(this.Name, "dgvColumnProtocol", "!!!");
            RAP_Name.Visible = false;
            RAP_Name.Width = 20;
            dgvHarmonogram.Columns.Add(RAP_Name);
           
            #endregion

            #region HAR_Group

            DataGridViewTextBoxColumn HAR_Group = new DataGridViewTextBoxColumn();
            HAR_Group.Name = "HAR_Group";
            HAR_Group.DataPropertyName = "HAR_Group";
            HAR_Group.Visible = true;
            HAR_Group.Width = 40;
            HAR_Group.HeaderText = Program.lang.ReadString(this.Name, "dgvColumnGroup", "!!!");
            dgvHarmonogram.Columns.Add(HAR_Group);

            #endregion

            #region WLA_Name

            DataGridViewTextBoxColumn WLA_Name = new DataGridViewTextBoxColumn();
            WLA_Name.Name = "WLA_Name";
            WLA_Name.DataPropertyName = "WLA_Name";
            WLA_Name.Visible = true;
            WLA_Name.Width = 60;
            WLA_Name.HeaderText = Program.lang.ReadString(this.Name, "dgvColumnOwnerName", "!!!");
            dgvHarmonogram.Columns.Add(WLA_Name);

            #endregion

            #region MIE_Name

            DataGridViewTextBoxColumn MIE_Name = new DataGridViewTextBoxColumn();
            MIE_Name.Name = "MIE_Name";
            MIE_Name.DataPropertyName = "MIE_Name";
            MIE_Name.Visible = true;
            MIE_Name.Width = 80;
            MIE_Name.HeaderText = Program.lang.ReadString(this.Name, "dgvColumnPlaceName", "!!!");
            dgvHarmonogram.Columns.Add(MIE_Name);

            #endregion
            
            #region RAP_Desc

            DataGridViewTextBoxColumn RAP_Desc = new DataGridViewTextBoxColumn();
            RAP_Desc.Name = "RAP_Desc";
            RAP_Desc.DataPropertyName = "RAP_Desc";
            RAP_Desc.Visible = true;
            RAP_Desc.Width = 60;
            RAP_Desc.HeaderText = Program.lang.ReadString(this.Name, "dgvColumnDesc", "!!!");
            dgvHarmonogram.Columns.Add(RAP_Desc);

            #endregion

            #region HAR_Warnings

            DataGridViewTextBoxColumn HAR_Warnings = new DataGridViewTextBoxColumn();
            HAR_Warnings.Name = "HAR_Warnings";
            HAR_Warnings.DataPropertyName = "HAR_Warnings";
            HAR_Warnings.Visible = true;
            HAR_Warnings.Width = 60;
            HAR_Warnings.HeaderText = Program.lang.ReadString(this.Name, "dgvColumnWarnings", "!!!");
            dgvHarmonogram.Columns.Add(HAR_Warnings);

            #endregion

            #region HAR_File

            // The name HAR_File is what ChangeSizeColumnMode looks up.
            DataGridViewTextBoxColumn File = new DataGridViewTextBoxColumn();
            File.Name = "HAR_File";
            File.DataPropertyName = "HAR_File";
            File.Visible = true;
            File.Width = 60;
            File.HeaderText = Program.lang.ReadString(this.Name, "dgvColumnFile", "!!!");
            dgvHarmonogram.Columns.Add(File);

            #endregion

        }

        private void SetDateTimeOrder()
        {
            // Example: From set to 1 March and To set to 10 March means To can't go before 1 March
            // and From can't go past 10 March.
            dateTimePickTo.MinDate = dateTimePickFrom.Value;
            dateTimePickFrom.MaxDate = dateTimePickTo.Value;
            dtFrom = dateTimePickFrom.Value;
            dtTo = dateTimePickTo.Value;
        }

        private void SetStyleAndLanguage()
        {
            // Loads the texts for all child controls, looked up under this form's name.
            Program.lang.WczytajAutoDlaKontenera(Controls, true, Name);
            ProgramVisualStyle.SetStyleWindows(this);
          
            splitContainer1.Dock = DockStyle.Fill;

            // The keys match the names the designer gives the images in imageList1.
            chbGreen.Image = imageList1.Images["Symbol-Check32.png"];
            chbRed.Image = imageList1.Images["Symbol-Error32.png"];
            chbYello.Image = imageList1.Images["Symbol-Exclamation32.png"];


        }

        private void SetDataGridViewAfterPrinting()
        {
            // Undoes SetDataGridViewBeforePrinting in reverse: DisplayedCells sizing, docked fill,
            // icon column shown, then the flag cleared.
            ChangeSizeColumnMode(false);
            dgvHarmonogram.Dock = DockStyle.Fill;
            dgvHarmonogram.Columns["Icon"].Visible = true;
            isPrintingNow = false;
        }

        private void SetDataGridViewBeforePrinting()
        {
            // Uses fill sizing and undocks the grid so its width can be set to the paper width
            // less 10. The icon column is hidden because custom painting stops while isPrintingNow
            // is set.
            ChangeSizeColumnMode(true);
             dgvHarmonogram.Dock = DockStyle.None;
              dgvHarmonogram.Width = pDoc.DefaultPageSettings.PaperSize.Width - 10;
              dgvHarmonogram.Columns["Icon"].Visible = false;
            
                isPrintingNow = true;
        }

        private void dgvHarmonogram_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            try
            {

              

                // A click on the column header arrives with RowIndex -1 and is skipped.
                if (row > -1 && row < dgvHarmonogram.Rows.Count)
                {


                    if (_harmonogram == null)
                    {
                        _harmonogram = new Harmonogram.Harmonogram();

                    }
                    // Each bound cell of the clicked row is copied into _harmonogram. If one
                    // conversion throws, the fields assigned before it keep their new values and
                    // the error is only logged.
                    _harmonogram.harmonogram_id = dgvHarmonogram["HARk_1_ID",row].Value.ToString();
                    _harmonogram.Date = Convert.ToDateTime(dgvHarmonogram["HAR_Date", row].Value.ToString());
                    _harmonogram.EnumRaport = (EnumRaportow)Enum.Parse(typeof(EnumRaportow),dgvHarmonogram["RAP_Name", row].Value.ToString());
                    _harmonogram.FilePath = dgvHarmonogram["HAR_File", row].Value.ToString();
                    _harmonogram.OwnerName = dgvHarmonogram["WLA_Name", row].Value.ToString();
                    _harmonogram.PlaceName = dgvHarmonogram["MIE_Name", row].Value.ToString();
                    _harmonogram.RaportDescription = dgvHarmonogram["RAP_Desc", row].Value.ToString();
                    _harmonogram.Warning = dgvHarmonogram["HAR_Warnings", row].Value.ToString();
                }
            }
            catch (Exception ea)
            {
                Logger.WriteError("Problem z konversja danych w harmonogramie :\n" + ea.Message);

            }
        }

        private void rBDelHarmonogram_Click(object sender, EventArgs e)
        {
            if (_harmonogram != null)
            {
                // The entry is deleted by its id. If that succeeds, the grid reloads every entry
                // with no filters, while the filter controls keep their current state.
                if(_ObjectDostepuMdb.DelHarmonogram(_harmonogram.harmonogram_id))
                {
                    dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmnogram(null, null, null, "", "");
                    dgvHarmonogram.Refresh();

                }
            }
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            // Clearing the text boxes and unchecking the date boxes can each reload the grid
            // through its handler; the final binding below replaces those results. The icon boxes
            // are left as they are.
            tbPlace.Text = "";
            tbOwner.Text = "";



            chbDate.Checked = false;
            chbPeriod.Checked = false;


            dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmonogramFutur();

           
        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            tbPlace.Text = "";
            tbOwner.Text = "";



            chbDate.Checked = false;
            chbPeriod.Checked = false;

            // Both date boxes are now off, so the reload sends null dates with the current
            // protocol and the cleared texts.
            ReloadDataGridView();
        }

        private void dgvHarmonogram_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            
            try
            {
                if (!isPrintingNow)
                {
                    // Only data rows of the icon column are drawn here; every other cell goes to
                    // the ribbon painter below.
                    if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                    {
                        e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Single;
                        Rectangle r;
                        if (e.RowIndex == 0)
                        {
                            // The rectangle is moved one pixel left, and up as well on all rows
                            // but the first, so its outline covers the grid line shared with the
                            // neighboring cell.
                            r = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        }
                        else
                        {
                            r = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
                        }

                        Color backGround;
                        if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                        {
                            backGround = dgvHarmonogram.DefaultCellStyle.SelectionBackColor;
                        }
                        else
                            backGround = dgvHarmonogram.DefaultCellStyle.BackColor;



                        SolidBrush backBrush = new SolidBrush(backGround);
                        e.Graphics.FillRectangle(backBrush, r);
                        DateTime dt;
                        dt = new DateTime();
                        // If parsing fails, dt keeps its default value in year 1, so days is
                        // negative and the row shows the error icon.
                        DateTime.TryParse(dgvHarmonogram.Rows[e.RowIndex].Cells["HAR_Date"].Value.ToString(), out dt);
                        Image w = imageList1.Images["Symbol-Check32.png"];
                        // Example with today 10 March: 9 March gives -1 (error), 13 March gives 3
                        // (exclamation), and 20 March gives 10, above dniDoBadania, so the check
                        // icon stays.
                        int days = (dt.Date - DateTime.Now.Date).Days;
                        if (days < 0)
                        {
                            //problem
                            w = imageList1.Images["Symbol-Error32.png"];

                        }
                        if (days >= 0 && days <= dniDoBadania)
                        {
                            //trzeba wykonac
                            w = imageList1.Images["Symbol-Exclamation32.png"];

                        }

                        // The icon is centred vertically in r; its horizontal offset comes from
                        // the rectangle width alone.
                        e.Graphics.DrawImage(w, ((r.Size.Width - w.Width) / 2), r.Top + (r.Height - w.Height) / 2);
                        if (e.RowIndex == 0)
                        {
                            e.Graphics.DrawLine(new Pen(dgvHarmonogram.GridColor, 1), new Point(r.Right, r.Bottom), new Point(r.Right, r.Location.Y));
                        }
                        else
                        {
                            e.Graphics.DrawRectangle(new Pen(dgvHarmonogram.GridColor, 1), r);
                        }
                        // Marks the cell as painted so the grid's default painting doesn't draw
                        // over the icon.
                        e.Handled = true;
                    }
                    else
                    {
                        // Every cell outside the icon column goes to the shared ribbon painter
                        // first. If that painter doesn't handle the cell, only the text hint is
                        // set and default painting goes on.
                        ProgramVisualStyle.CellPaintingRibbon(sender, e);
                        if (e.Handled) return;// Cell already painted, stop here
                        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    }
                }
            }
            catch (Exception ea)
            {
                Logger.WriteError("Problem z rysowaniem komorki w DataGridView:\n" + ea.Message);
            }
        }

       

        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            // Handler for the yellow box.
            ReloadDataGridViewByIcon();
        }

        /// <summary>
        /// Every icon box change lands here. dtFrom and dtTo are reset to today first, then widened
        /// per box. Yellow alone gives today to today+5 days. Yellow with red gives MinValue to today+5.
        /// Yellow with green gives today to MaxValue. Green alone gives today+5 to MaxValue. Red alone
        /// gives MinValue to just before today. Green with red asks for everything before today or from today+5 on. With no
        /// box checked, nothing is reloaded and the grid keeps its last data.
        /// </summary>
        private void ReloadDataGridViewByIcon()
        {
            DateTime dtNow = DateTime.Today;
            dtTo = dtNow.AddSeconds(-1);
			dtFrom = dtNow;
            // With no icon box checked, nothing below runs.
            if (chbYello.Checked || chbRed.Checked || chbGreen.Checked)
            {
                // Unchecking chbPeriod and chbDate runs their handlers, which reload the grid; the
                // icon query further down runs after them, so its result is what stays bound.
                dateTimePickFrom.Enabled = false;
                dateTimePickTo.Enabled = false;
                chbPeriod.Checked = false;
                chbDate.Checked = false;
                cmbRange.Enabled = false;

                if (chbGreen.Checked)
                    dtTo = DateTime.MaxValue;
                if (chbRed.Checked)
                    dtFrom = DateTime.MinValue;

                if (chbYello.Checked)
                {
                    if (!chbGreen.Checked)
                        dtTo = dtNow.AddDays(dniDoBadania);
                    // This branch covers yellow with any mix of the other two boxes.
                    dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmnogram(dtFrom, dtTo, null, "", "");
                }
                else
                {
                    // ok records that green with red was already answered by the excluding query,
                    // so the plain span query is skipped.
                    bool ok = false;
                    if (chbGreen.Checked)
                    {
                        dtFrom = dtNow.AddDays(dniDoBadania);
                        if (chbRed.Checked)
                        {
                            dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmnogramWithout(dtNow.AddSeconds(-1), dtNow.AddDays(dniDoBadania), null, "", "");
                            ok = true;
                        }
                    }
                    if (!ok)
                        dgvHarmonogram.DataSource = _ObjectDostepuMdb.GetHarmnogram(dtFrom, dtTo, null, "", "");
                }
            }
        }

        private void checkBox2_CheckStateChanged(object sender, EventArgs e)
        {
            // Handler for the red box.
            ReloadDataGridViewByIcon();
        }

        private void chbGreen_CheckStateChanged(object sender, EventArgs e)
        {
            // Handler for the green box.
            ReloadDataGridViewByIcon();
        }

        private void chbPeriod_CheckStateChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                chbGreen.Checked = false;
                chbRed.Checked = false;
                chbYello.Checked = false;
                // Clearing one icon box while another is still checked unchecks this box, so it
                // is checked again without running this handler.
                chbChangeState(chbPeriod, true);
                cmbRange.Enabled = true;
                // Setting SelectedIndex to the value it already has raises no
                // SelectedIndexChanged, so the handler is called directly to set the one-month
                // span.
                cmbRange.SelectedIndex = 0;
                cmbRange_SelectedIndexChanged(cmbRange, new EventArgs());
                // chbDate is unchecked without its handler, so the reload at the end of this
                // method is the only one it causes.
                chbChangeState(chbDate,false);
            }
            else
            {
                cmbRange.Enabled = false;
            }
            // When chbPeriod has just been unchecked and chbDate is off, this reloads with null
            // dates.
            ReloadDataGridView();
        }

        private void chbDate_CheckStateChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                dateTimePickFrom.Enabled = true;
                dateTimePickTo.Enabled = true;
                // chbPeriod is cleared without its handler running, so the reload below is not
                // repeated from there.
                chbChangeState(chbPeriod, false);
                chbGreen.Checked = false;
                chbRed.Checked = false;
                chbYello.Checked = false;
                // Read the pickers only after the icon boxes are cleared. Each uncheck that
                // changes state runs ReloadDataGridViewByIcon, which resets dtFrom and dtTo to
                // today.
                dtFrom = dateTimePickFrom.Value;
                dtTo = dateTimePickTo.Value;
            }
            else
            {
                dateTimePickFrom.Enabled = false;
                dateTimePickTo.Enabled = false;
            }
            ReloadDataGridView();
        }

        private void chbChangeState(CheckBox chb,bool state)
        {
            // Both date box handlers are detached around the assignment, so switching one box from
            // inside the other's handler doesn't run either handler again; they are attached again
            // right after.
            chbDate.CheckStateChanged -= chbDate_CheckStateChanged;
            chbPeriod.CheckStateChanged -= chbPeriod_CheckStateChanged;
            chb.Checked = state;
            chbDate.CheckStateChanged += chbDate_CheckStateChanged;
            chbPeriod.CheckStateChanged += chbPeriod_CheckStateChanged;
        }
        /// <summary>
        /// List item for the range combo. index holds the month count read by
        /// cmbRange_SelectedIndexChanged. The string constructor stores enumName and leaves index
        /// at 0.
        /// </summary>
        private class ComboboxRangeItemInerClass
        {
            public string name;
            public int index;
            public string enumName;
            public ComboboxRangeItemInerClass(int index,string name)
            {
                this.index = index;
                this.name = name;
            }

            public ComboboxRangeItemInerClass(string enumName, string name)
            {
                this.enumName = enumName;
                this.name = name;
            }
            public override string ToString()
            {
                // ComboBox shows this text for each item.
                return name;
            }
        }

    }



}
