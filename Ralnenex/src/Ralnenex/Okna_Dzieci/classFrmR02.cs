using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Report 2 window (protective disconnection: earth resistance). Constants Uo, Ul and Ko
    /// entered in the header are applied to the selected group of rows, and the last entries are
    /// kept as defaults.
    /// </summary>
    internal class classFrmR02 : classFrmR3Czesciowy
    {
        #region Form Unit
        /// <summary>
        /// Page key passed to Program.lang when translating this window's controls.
        /// </summary>
        private string nazwa_strony = "Rap_Str2";
        #region Construction
        public classFrmR02()
            : base()
        {
            InitializeComponent();
            // Equals the 122-pixel header panel height from InitializeComponent.
            NaglowekHeight = 122;
            ribbonButton1.IsPressed = Program.defaultSetting.R02_ButtonNaglowek;
            // Null arguments are enough here; the handler runs only to apply the restored pressed
            // state.
            ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R02), "!!!");
            // t must exist before WczytajKolumny reads t.NazwaStringRaportu.
            t = new Raport2(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            modified = false;
            //inicjalizacja combobox
            WczytajUo();
            WczytajUl();
            WczytajKo();
            //wczytaj wartości do formularza
            WczytajWartosciDoFormularza();
            // Switched off before binding, so the grid shows only the columns WczytajKolumny
            // creates.
            dataGridView1.AutoGenerateColumns = false;

            WczytajKolumny(t.NazwaStringRaportu);
            LoadDataTable();
        }
        #endregion
        #region Functionality
        private void WczytajUo()
        {
            // Suggestions come from the list, but free text is allowed; DajStale rejects anything
            // that is not numeric.
            comboBoxUo.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxUo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUo.Items.Add((220).ToString());
            comboBoxUo.Items.Add((230).ToString());
            comboBoxUo.Items.Add((380).ToString());
            comboBoxUo.Items.Add((400).ToString());
            comboBoxUo.Text = Program.defaultSetting.UoDefault.ToString();
        }
        private void WczytajUl()
        {
            comboBoxUl.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxUl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUl.Items.Add((25).ToString());
            comboBoxUl.Items.Add((50).ToString());
            comboBoxUl.Text = Program.defaultSetting.UlDefault.ToString();
        }
        private void WczytajKo()
        {
            comboBoxKo.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxKo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Culture-formatted, so a Polish culture shows 0,5, which float.TryParse accepts under
            // the same culture.
            comboBoxKo.Items.Add((0.5).ToString());
            comboBoxKo.Items.Add((0.6).ToString());
            comboBoxKo.Items.Add((0.7).ToString());
            comboBoxKo.Items.Add((0.8).ToString());
            comboBoxKo.Items.Add((0.9).ToString());
            comboBoxKo.Items.Add((1.0).ToString());
            // A stored 1 is shown as 1.0, and a stored 0.7 as 0.7.
            comboBoxKo.Text = Program.defaultSetting.KoDefault.ToString("0.0");
        }

        /// <summary>
        /// Called with true or false to lock or unlock the header; when a row is current, its Uo
        /// and Ul are converted to volts for the combos and Ko is copied as stored.
        /// </summary>
        protected override void UstawDaneOgolne(bool enable)
        {
            comboBoxUo.Enabled = enable;
            comboBoxUl.Enabled = enable;
            comboBoxKo.Enabled = enable;
            ribbonButtonApplyConst.Enabled = enable;
            if (dataGridView1.CurrentRow != null)
            {
                string x;
                x = dataGridView1.CurrentRow.Cells["R02_Uo"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R02_Uo");
                // The converted text replaces x through the out parameter.
                Raport.DajWartoscWJednosceSpecjalnej(x, "V", "-1", out x);
                comboBoxUo.Text = x;
                x = dataGridView1.CurrentRow.Cells["R02_Ul"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R02_Ul");
                Raport.DajWartoscWJednosceSpecjalnej(x, "V", "-1", out x);
                comboBoxUl.Text = x;
                comboBoxKo.Text = dataGridView1.CurrentRow.Cells["R02_Ko"].Value.ToString();
            }
        }
        /// <summary>
        /// Stops at the first combo whose text is not a float, shows the localized error beside it
        /// for 3000 ms and returns null. When all three parse, Uo and Ul are stored with " V"
        /// appended, for example "50 V", and Ko is stored as plain text.
        /// </summary>
        protected override DataStorage DajStale()
        {
            float d;
            DataStorage constants = new DataStorage();
            if (!float.TryParse(comboBoxUo.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxUo);
                toolTip1.Hide(comboBoxUo);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUo, 3000);
                return null;
            }
            constants.AddCell("R02_Uo", comboBoxUo.Text + " V");
            if (!float.TryParse(comboBoxUl.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxUl);
                toolTip1.Hide(comboBoxUl);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUl, 3000);
                return null;
            }
            constants.AddCell("R02_Ul", comboBoxUl.Text + " V");
            if (!float.TryParse(comboBoxKo.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxKo);
                toolTip1.Hide(comboBoxKo);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxKo, 3000);
                return null;
            }
            constants.AddCell("R02_Ko", comboBoxKo.Text);
            return constants;
        }
        protected override void WczytajWartosciDoFormularza()
        {
            base.WczytajWartosciDoFormularza();
            // Loading the form must not count as a user change, so the flag is cleared afterwards.
            modified = false;
        }
        protected override void ZapiszWartosciZformularza()
        {
            base.ZapiszWartosciZformularza();
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Uo and Ul are kept only when they parse as int, and Ko when it parses as float; text
        /// that fails leaves the earlier default in place.
        /// </summary>
        private void classFrmR02_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.defaultSetting.R02_ButtonNaglowek = ribbonButton1.IsPressed;
            int val;
            if (int.TryParse(comboBoxUo.Text, out val))
            {
                Program.defaultSetting.UoDefault = val;
            }
            if (int.TryParse(comboBoxUl.Text, out val))
            {
                Program.defaultSetting.UlDefault = val;
            }
            float valf;
            if (float.TryParse(comboBoxKo.Text, out valf))
            {
                Program.defaultSetting.KoDefault = valf;
            }
            Program.defaultSetting.Save();
        }
        /// <summary>
        /// Saves the form and t's data only if something changed, then disposes t, closes the
        /// window (which raises FormClosed) and disposes the form.
        /// </summary>
        public override void Zamknij()
        {
            if (modified)
            {
                ZapiszWartosciZformularza();
                t.ZapiszDane();
            }
            this.t.Dispose();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Does nothing without a current cell or when DajStale returns null; otherwise it updates
        /// the group named in R00_Grupa and redraws the grid.
        /// </summary>
        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell == null) return;
            DataStorage stale = DajStale();
            if (stale == null) return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), stale, comboBoxTypSieci.SelectedIndex);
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

        /// <summary>
        /// The header controls sit on ribbonPanel1. ribbonButton1 starts pressed here, but the
        /// constructor then replaces that state with the saved one.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelUo = new System.Windows.Forms.Label();
            this.comboBoxUo = new System.Windows.Forms.ComboBox();
            this.labelUl = new System.Windows.Forms.Label();
            this.comboBoxUl = new System.Windows.Forms.ComboBox();
            this.labelKo = new System.Windows.Forms.Label();
            this.comboBoxKo = new System.Windows.Forms.ComboBox();
            this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.Location = new System.Drawing.Point(528, 94);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Location = new System.Drawing.Point(462, 93);
            this.labelTypSieci.Size = new System.Drawing.Size(60, 23);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Location = new System.Drawing.Point(632, 92);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.labelUo);
            this.ribbonPanel1.Controls.Add(this.comboBoxUo);
            this.ribbonPanel1.Controls.Add(this.labelUl);
            this.ribbonPanel1.Controls.Add(this.comboBoxUl);
            this.ribbonPanel1.Controls.Add(this.labelKo);
            this.ribbonPanel1.Controls.Add(this.comboBoxKo);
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
            // labelUo
            // 
            this.labelUo.AutoSize = true;
            this.labelUo.BackColor = System.Drawing.Color.Transparent;
            this.labelUo.Location = new System.Drawing.Point(12, 93);
            this.labelUo.Name = "labelUo";
            this.labelUo.Padding = new System.Windows.Forms.Padding(4);
            this.labelUo.Size = new System.Drawing.Size(51, 21);
            this.labelUo.TabIndex = 6;
            this.labelUo.Text = "labelUo";
            this.labelUo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUo
            // 
            this.comboBoxUo.FormattingEnabled = true;
            this.comboBoxUo.Location = new System.Drawing.Point(64, 94);
            this.comboBoxUo.Name = "comboBoxUo";
            this.comboBoxUo.Size = new System.Drawing.Size(80, 21);
            this.comboBoxUo.TabIndex = 7;
            // 
            // labelUl
            // 
            this.labelUl.AutoSize = true;
            this.labelUl.BackColor = System.Drawing.Color.Transparent;
            this.labelUl.Location = new System.Drawing.Point(162, 93);
            this.labelUl.Name = "labelUl";
            this.labelUl.Padding = new System.Windows.Forms.Padding(4);
            this.labelUl.Size = new System.Drawing.Size(51, 21);
            this.labelUl.TabIndex = 8;
            this.labelUl.Text = "labelUl";
            this.labelUl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUl
            // 
            this.comboBoxUl.FormattingEnabled = true;
            this.comboBoxUl.Location = new System.Drawing.Point(214, 94);
            this.comboBoxUl.Name = "comboBoxUl";
            this.comboBoxUl.Size = new System.Drawing.Size(80, 21);
            this.comboBoxUl.TabIndex = 9;
            // 
            // labelKo
            // 
            this.labelKo.AutoSize = true;
            this.labelKo.BackColor = System.Drawing.Color.Transparent;
            this.labelKo.Location = new System.Drawing.Point(312, 93);
            this.labelKo.Name = "labelKo";
            this.labelKo.Padding = new System.Windows.Forms.Padding(4);
            this.labelKo.Size = new System.Drawing.Size(51, 21);
            this.labelKo.TabIndex = 10;
            this.labelKo.Text = "labelKo";
            this.labelKo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxKo
            // 
            this.comboBoxKo.FormattingEnabled = true;
            this.comboBoxKo.Location = new System.Drawing.Point(364, 94);
            this.comboBoxKo.Name = "comboBoxKo";
            this.comboBoxKo.Size = new System.Drawing.Size(80, 21);
            this.comboBoxKo.TabIndex = 11;
            // 
            // ribbonButtonApplyConst
            // 
            this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonApplyConst.Enabled = false;
            this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new System.Drawing.Point(672, 89);
            this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonApplyConst.Size = new System.Drawing.Size(103, 29);
            this.ribbonButtonApplyConst.TabIndex = 12;
            this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
            // 
            // classFrmR02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 645);
            this.Name = "classFrmR02";
            this.Text = "classFrmR02";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.classFrmR02_FormClosed);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IContainer components;
        private Label labelUwaga;
        private Label labelUo;
        private ComboBox comboBoxUo;
        private Label labelUl;
        private ComboBox comboBoxUl;
        private Label labelKo;
        private ComboBox comboBoxKo;
        private mRibbon.RibbonButton ribbonButtonApplyConst;
    }
}
