/*
 * Runs the report 5 window, a partial-report form whose header holds a Ul combo box preset with 25
 * and 50. The constructor builds the controls, restores the header state and the last Ul, creates
 * the Raport5 data object t, then loads columns and rows into the grid. When the header is
 * enabled, it shows the current row's Ul; the apply button checks the entry through DajStale and
 * writes it to the current row's group. Closing saves pending edits and disposes t, and the
 * FormClosed handler stores the header state and Ul as defaults.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Report 5 window (RCD tests). The limit touch voltage Ul entered in the header is applied to
    /// the selected group of rows, and the last entry is kept as the default.
    /// </summary>
    internal class classFrmR05 : classFrmR3Czesciowy
    {
        #region Form Unit
        /// <summary>
        /// Page name under which the language loader finds this window's control texts.
        /// </summary>
        private string nazwa_strony = "Rap_Str5";
        #region Construction
        public classFrmR05()
            : base()
        {
            InitializeComponent();
            // Matches the 122-pixel height given to ribbonPanel1 in InitializeComponent.
            NaglowekHeight = 122;
            ribbonButton1.IsPressed = Program.defaultSetting.R05_ButtonNaglowek;
            // Runs the header button's click handler once, so the restored IsPressed value takes
            // effect without a user click.
            ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R05), "!!!");
            // t must exist before WczytajKolumny reads t.NazwaStringRaportu and before
            // LoadDataTable fills the grid.
            t = new Raport5(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            modified = false;
            //inicjalizacja combobox
            WczytajUl();
            //wczytaj wartości do formularza
            WczytajWartosciDoFormularza();
            // With this off, the grid shows only the columns that WczytajKolumny defines, not one
            // per data-table column.
            dataGridView1.AutoGenerateColumns = false;

            WczytajKolumny(t.NazwaStringRaportu);
            LoadDataTable();
        }
        #endregion
        #region Functionality
        private void WczytajUl()
        {
            comboBoxUl.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxUl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUl.Items.Add((25).ToString());
            comboBoxUl.Items.Add((50).ToString());
            // The stored integer default, e.g. 50, becomes the text "50"; values not in the list
            // can still be typed.
            comboBoxUl.Text = Program.defaultSetting.R05_UlDefault.ToString();
        }

        protected override void UstawDaneOgolne(bool enable)
        {
            comboBoxUl.Enabled = enable;
            ribbonButtonApplyConst.Enabled = enable;
            if (dataGridView1.CurrentRow != null)
            {
                string x;
                x = dataGridView1.CurrentRow.Cells["R05_Ul"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R05_Ul");
                // The cell value with its column unit is passed with "V" and "-1", and the out
                // result replaces the combo text.
                Raport.DajWartoscWJednosceSpecjalnej(x, "V", "-1", out x);
                comboBoxUl.Text = x;
            }
        }
        protected override DataStorage DajStale()
        {
            float d;
            DataStorage constants = new DataStorage();
            // The float parse accepts decimals; for example "25" becomes the cell "25 V" below.
            if (!float.TryParse(comboBoxUl.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxUl);
                toolTip1.Hide(comboBoxUl);
                // The message shows for 3000 ms, and the null result makes the apply handler stop.
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUl, 3000);
                return null;
            }
            constants.AddCell("R05_Ul", comboBoxUl.Text + " V");
            return constants;
        }
        protected override void WczytajWartosciDoFormularza()
        {
            base.WczytajWartosciDoFormularza();
            modified = false;
        }
        protected override void ZapiszWartosciZformularza()
        {
            base.ZapiszWartosciZformularza();
        }
        #endregion
        #region Event handlers
        private void classFrmR05_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.defaultSetting.R05_ButtonNaglowek = ribbonButton1.IsPressed;
            int val;
            // An int parse: "50" is stored, but "25.5" or an empty box keeps the previous default,
            // although DajStale accepts "25.5".
            if (int.TryParse(comboBoxUl.Text, out val))
            {
                Program.defaultSetting.R05_UlDefault = val;
            }
            Program.defaultSetting.Save();
        }
        public override void Zamknij()
        {
            // Data is written back only when modified is set; WczytajWartosciDoFormularza clears
            // it after loading.
            if (modified)
            {
                ZapiszWartosciZformularza();
                t.ZapiszDane();
            }
            this.t.Dispose();
            // Close raises FormClosed, which saves the defaults before Dispose runs.
            this.Close();
            this.Dispose();
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null) return;
            DataStorage stale = DajStale();
            if (stale == null) return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The constants are applied under the group key from the current row's R00_Grupa cell,
            // together with the selected network-type index.
            t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), stale, comboBoxTypSieci.SelectedIndex);
            // Repaints the grid so the updated values appear.
            dataGridView1.Refresh();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
        #endregion

        #region Designer generated code

        override protected void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelUl = new System.Windows.Forms.Label();
            this.comboBoxUl = new System.Windows.Forms.ComboBox();
            this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.Location = new System.Drawing.Point(228, 94);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Location = new System.Drawing.Point(162, 93);
            this.labelTypSieci.Size = new System.Drawing.Size(60, 23);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Location = new System.Drawing.Point(332, 92);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.labelUl);
            this.ribbonPanel1.Controls.Add(this.comboBoxUl);
            this.ribbonPanel1.Controls.Add(this.labelUwaga);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
            this.ribbonPanel1.Size = new System.Drawing.Size(1104, 122);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Size = new System.Drawing.Size(1104, 30);
            // 
            // labelTytulNaglowka
            // 
            this.labelTytulNaglowka.Size = new System.Drawing.Size(1073, 30);
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.IsPressed = true;
            // 
            // labelUwaga
            // 
            this.labelUwaga.AutoSize = true;
            this.labelUwaga.BackColor = System.Drawing.Color.Transparent;
            this.labelUwaga.Location = new System.Drawing.Point(12, 33);
            this.labelUwaga.Name = "labelUwaga";
            this.labelUwaga.Size = new System.Drawing.Size(63, 13);
            this.labelUwaga.TabIndex = 2;
            this.labelUwaga.Text = "labelUwaga";
            // 
            // labelUl
            // 
            this.labelUl.AutoSize = true;
            this.labelUl.BackColor = System.Drawing.Color.Transparent;
            this.labelUl.Location = new System.Drawing.Point(12, 93);
            this.labelUl.Name = "labelUl";
            this.labelUl.Padding = new System.Windows.Forms.Padding(4);
            this.labelUl.Size = new System.Drawing.Size(51, 21);
            this.labelUl.TabIndex = 6;
            this.labelUl.Text = "labelUl";
            this.labelUl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUl
            // 
            this.comboBoxUl.FormattingEnabled = true;
            this.comboBoxUl.Location = new System.Drawing.Point(64, 94);
            this.comboBoxUl.Name = "comboBoxUl";
            this.comboBoxUl.Size = new System.Drawing.Size(80, 21);
            this.comboBoxUl.TabIndex = 7;
            // 
            // ribbonButtonApplyConst
            // 
            this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonApplyConst.Enabled = false;
            this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new System.Drawing.Point(372, 89);
            this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonApplyConst.Size = new System.Drawing.Size(103, 29);
            this.ribbonButtonApplyConst.TabIndex = 8;
            this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
            // 
            // classFrmR05
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 645);
            this.Name = "classFrmR05";
            this.Text = "classFrmR05";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.classFrmR05_FormClosed);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IContainer components;
        private Label labelUwaga;
        private Label labelUl;
        private ComboBox comboBoxUl;
        private mRibbon.RibbonButton ribbonButtonApplyConst;
    }
}
