/*
 * Runs the report 9 window, a partial-report form whose header holds an Ra combo box filled from
 * the "R09_Ra" dictionary. The constructor builds the controls, restores the header state and the
 * last Ra text, creates the Raport9 data object t, then loads columns and rows. When the header is
 * enabled, it shows the current row's Ra; the apply button checks the entry, adds it to the
 * dictionary and writes it to the current row's group. Zamknij saves pending edits, disposes t and
 * closes, and the FormClosing handler stores the defaults.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Report 9 window (resistance of conductors corrected by K20 and length). The required
    /// resistance Ra entered in the header is applied to the selected group of rows, and the last
    /// entry is kept as the default.
    /// </summary>
    internal class classFrmR09 : classFrmR3Czesciowy
    {
        #region Form Unit
        /// <summary>
        /// Page name under which the language loader finds this window's translated control texts.
        /// </summary>
        private string nazwa_strony = "Rap_Str9";
        #region Construction
        public classFrmR09()
            : base()
        {
            InitializeComponent();
            NaglowekHeight = 122;
            ribbonButton1.IsPressed = Program.defaultSetting.R09_ButtonNaglowek;
            // Runs the header button handler once, so the restored pressed state takes effect at
            // startup.
            ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R09), "!!!");
            // t must be created before WczytajKolumny reads t.NazwaStringRaportu and before
            // LoadDataTable.
            t = new Raport9(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            modified = false;
            //inicjalizacja combobox
            WczytajRa();
            //wczytaj wartości do formularza
            WczytajWartosciDoFormularza();
            // Keeps the grid to the columns defined by WczytajKolumny.
            dataGridView1.AutoGenerateColumns = false;

            WczytajKolumny(t.NazwaStringRaportu);
            LoadDataTable();
        }
        #endregion
        #region Functionality
        private void WczytajRa()
        {
            comboBoxRa.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxRa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Suggestions come from earlier Ra entries stored in the dictionary by DajStale.
            comboBoxRa.Items.AddRange(Program.slowniki.DajSlownik("R09_Ra").ToArray());
            // RaDefault is stored as text, so it is shown exactly as it was last saved.
            comboBoxRa.Text = Program.defaultSetting.RaDefault;
        }

        protected override void UstawDaneOgolne(bool enable)
        {
            comboBoxRa.Enabled = enable;
            ribbonButtonApplyConst.Enabled = enable;
            if (dataGridView1.CurrentRow != null)
            {
                string x;
                x = dataGridView1.CurrentRow.Cells["R09_Ra"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R09_Ra");
                // The cell value and its column unit are passed with the Ω unit, and the out
                // result replaces the combo text.
                Raport.DajWartoscWJednosceSpecjalnej(x, StaleRaportu.Ω, "-1", out x);
                comboBoxRa.Text = x;
            }
        }
        protected override DataStorage DajStale()
        {
            float d;
            DataStorage constants = new DataStorage();
            // Only text that parses as a float continues; for example "1.5" becomes the cell "1.5
            // Ω" below.
            if (!float.TryParse(comboBoxRa.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxRa);
                toolTip1.Hide(comboBoxRa);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxRa, 3000);
                // Returning null makes the apply handler leave the grid unchanged.
                return null;
            }
            constants.AddCell("R09_Ra", comboBoxRa.Text + " " + StaleRaportu.Ω);
            // The entry is added to the dictionary only after the parse succeeds, so it is offered
            // the next time WczytajRa runs.
            Program.slowniki.DodajDoSlownika("R09_Ra", comboBoxRa.Text);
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
        private void classFrmR09_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Przy FormClosing, nie FormClosed: pod Mono okno MDI jest zwalniane przed FormClosed
            // i puste pola nadpisywały wartości domyślne (Rdop/Ra pusta w następnym oknie).
            Program.defaultSetting.R09_ButtonNaglowek = ribbonButton1.IsPressed;
            // The text is stored as it is, without parsing, so whatever is in the box becomes the
            // next default.
            Program.defaultSetting.RaDefault = comboBoxRa.Text;
            Program.defaultSetting.Save();
        }
        public override void Zamknij()
        {
            // Edits reach the database only when modified is set; loading the form clears it.
            if (modified)
            {
                ZapiszWartosciZformularza();
                t.ZapiszDane();
            }
            this.t.Dispose();
            // Close raises FormClosing, which stores the current entries as defaults.
            this.Close();
            this.Dispose();
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            // An apply without a selected cell, or with an invalid value, does nothing.
            if (dataGridView1.CurrentCell == null) return;
            DataStorage stale = DajStale();
            if (stale == null) return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The constants go to the group named in the current row's R00_Grupa cell, together
            // with the selected network-type index.
            t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), stale, comboBoxTypSieci.SelectedIndex);
            dataGridView1.Refresh();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
        #endregion

        #region Designer generated code

        override protected void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, and only when the container
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelRa = new System.Windows.Forms.Label();
            this.comboBoxRa = new System.Windows.Forms.ComboBox();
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
            this.ribbonPanel1.Controls.Add(this.labelRa);
            this.ribbonPanel1.Controls.Add(this.comboBoxRa);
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
            // labelRa
            // 
            this.labelRa.AutoSize = true;
            this.labelRa.BackColor = System.Drawing.Color.Transparent;
            this.labelRa.Location = new System.Drawing.Point(12, 93);
            this.labelRa.Name = "labelRa";
            this.labelRa.Padding = new System.Windows.Forms.Padding(4);
            this.labelRa.Size = new System.Drawing.Size(51, 21);
            this.labelRa.TabIndex = 6;
            this.labelRa.Text = "labelRa";
            this.labelRa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxRa
            // 
            this.comboBoxRa.FormattingEnabled = true;
            this.comboBoxRa.Location = new System.Drawing.Point(64, 94);
            this.comboBoxRa.Name = "comboBoxRa";
            this.comboBoxRa.Size = new System.Drawing.Size(80, 21);
            this.comboBoxRa.TabIndex = 7;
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
            // classFrmR09
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 645);
            this.Name = "classFrmR09";
            this.Text = "classFrmR09";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.classFrmR09_FormClosing);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IContainer components;
        private Label labelUwaga;
        private Label labelRa;
        private ComboBox comboBoxRa;
        private mRibbon.RibbonButton ribbonButtonApplyConst;
    }
}
