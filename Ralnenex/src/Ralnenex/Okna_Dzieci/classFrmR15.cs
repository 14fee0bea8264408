/*
 * Runs the report 15 page: a grid form derived from classFrmR3Czesciowy whose data lives in t, a
 * Raport15 opened on the main form's protocol connection and save point. Construction goes
 * controls, saved header state, language texts, title, t, form values, grid columns, data table,
 * and each later step depends on the earlier ones. Pressing the apply button hands t the group of
 * the current row, the DajStale cells and the selected network type index. On Zamknij, edits are
 * written only if modified is set, after which t and the form are disposed, and the FormClosed
 * handler saves the header button state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mRibbon;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Report 15 page. The "apply defaults" button writes the cells from DajStale to every row of
    /// the selected group.
    /// </summary>
    class classFrmR15 : classFrmR3Czesciowy
    {
        private System.ComponentModel.IContainer components;
        private Label labelUwaga;
        private Label labelW01;
        /// <summary>
        /// Created disabled in InitializeComponent and switched only by UstawDaneOgolne in the
        /// shown code.
        /// </summary>
        RibbonButton ribbonButtonApplyConst;
        /// <summary>
        /// Key under which the language loader finds this page's texts.
        /// </summary>
        string nazwa_strony = "Rap_Str15";
        public classFrmR15()
            : base()
        {
            // Controls must exist before the header button, language texts and grid below are
            // touched.
            InitializeComponent();
            this.NaglowekHeight = 122;

            // Restores the saved header state, then calls the click handler with null sender and
            // args so the layout matches it.
            this.ribbonButton1.IsPressed = Program.defaultSetting.R15_ButtonNaglowek;
            this.ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);

            // "!!!" becomes the title when no report name is configured.
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow,
                                                               System.Enum.GetName(typeof(EnumRaportow), EnumRaportow.R15),
                                                               "!!!");
            // Created before loading, because the load and column steps below read t.
            this.t = new Raport15(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            this.modified = false;
            this.WczytajWartosciDoFormularza();
            
            // Set before columns are loaded so that binding adds no columns of its own.
            this.dataGridView1.AutoGenerateColumns = false;
            this.WczytajKolumny(this.t.NazwaStringRaportu);
            this.LoadDataTable();
        }

        /// <summary>
        /// Returns a fresh DataStorage on each call holding one cell, R00_Evaluate set to the
        /// string "1", which the apply click passes to t.
        /// </summary>
        protected override DataStorage DajStale()
        {
            DataStorage res = new DataStorage();

            res.AddCell("R00_Evaluate", "1");
            return res;
        }

        protected override void WczytajWartosciDoFormularza()
        {
            base.WczytajWartosciDoFormularza();
            // Cleared after the base load so that a freshly opened page counts as unmodified.
            modified = false;
        }

        /// <summary>
        /// Kept as a pass-through to the base; Zamknij relies on it running before t.ZapiszDane.
        /// </summary>
        protected override void ZapiszWartosciZformularza()
        {
            base.ZapiszWartosciZformularza();
        }

        /// <summary>
        /// Stores whether the header button is pressed in R15_ButtonNaglowek and saves the
        /// settings, which the constructor reads back on the next opening.
        /// </summary>
        private void classFrmR03_1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.defaultSetting.R15_ButtonNaglowek = ribbonButton1.IsPressed;
            Program.defaultSetting.Save();
        }

        public override void Zamknij()
        {
            if (this.modified)
            {
                // Form values go into t before t saves.
                this.ZapiszWartosciZformularza();
                t.ZapiszDane();
            }
            // Runs even when nothing was saved; the Close call then fires FormClosed before
            // Dispose frees the form's components.
            this.t.Dispose();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Enables or greys out the apply button, which is this override's only effect.
        /// </summary>
        protected override void UstawDaneOgolne(bool enable)
        {
            this.ribbonButtonApplyConst.Enabled = enable;
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            // Without a current cell nothing is applied. The group is read from that cell's row.
            if (dataGridView1.CurrentCell == null) return;
            // The third argument is the combo box index, -1 when no network type is selected.
            t.AktualizujWarunkiOgolneDlaGropy(this.dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(), comboBoxTypSieci.SelectedIndex);
            // Repaints the grid once t has updated the group.
            this.dataGridView1.Refresh();
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR15));
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelW01 = new System.Windows.Forms.Label();
            this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.Location = new System.Drawing.Point(88, 93);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Location = new System.Drawing.Point(12, 92);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Location = new System.Drawing.Point(189, 90);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
            this.ribbonPanel1.Size = new System.Drawing.Size(1104, 125);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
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
            // labelW01
            // 
            this.labelW01.AutoSize = true;
            this.labelW01.BackColor = System.Drawing.Color.Transparent;
            this.labelW01.Location = new System.Drawing.Point(12, 49);
            this.labelW01.Name = "labelW01";
            this.labelW01.Size = new System.Drawing.Size(48, 13);
            this.labelW01.TabIndex = 3;
            this.labelW01.Text = "labelP06";
            // 
            // ribbonButtonApplyConst
            // 
            this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonApplyConst.Enabled = false;
            this.ribbonButtonApplyConst.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
            this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new System.Drawing.Point(617, 88);
            this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonApplyConst.Size = new System.Drawing.Size(103, 29);
            this.ribbonButtonApplyConst.TabIndex = 14;
            this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
            // 
            // classFrmR15
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 560);
            this.Name = "classFrmR15";
            this.Text = "classFrmR02";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.classFrmR03_1_FormClosed);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
