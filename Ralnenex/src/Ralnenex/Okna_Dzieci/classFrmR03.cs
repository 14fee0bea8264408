/*
 * Shows report R03 as a grid of rows, with a header panel holding four editable combo boxes (Uo,
 * Ul, Ko, Ta) and a PE check box. The constructor seeds these controls from
 * Program.defaultSetting, opens a Raport3 on the main form's protocol connection, and then loads
 * the grid columns and data. When the base class enables general data, UstawDaneOgolne copies the
 * current row's values into the controls. DajStale validates the controls and packs them into a
 * DataStorage, which the apply button sends to the current row's group. Closing the form writes
 * the control values back to the defaults, and Zamknij saves the data first when it is modified.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Ascend.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// The window title is read from the report-name section, keyed by the enum name of
    /// EnumRaportow.R03, with "!!!" returned when no entry exists.
    /// </summary>
    internal class classFrmR03 : classFrmR3Czesciowy
    { 
        #region Form Unit
        /// <summary>
        /// Section name passed to Program.lang when the constructor loads translated texts for the
        /// child controls.
        /// </summary>
        private string nazwa_strony = "Rap_Str3";
        #region Construction
        public classFrmR03()
            : base()
        {
            // Must run first, because every later statement touches controls that it creates.
            InitializeComponent();
            NaglowekHeight = 150;
            // Restores the stored pressed state of the header button, then runs its click handler
            // with null arguments so that state takes effect.
            ribbonButton1.IsPressed = Program.defaultSetting.R03_ButtonNaglowek;
            ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R03), "!!!");
            // The report object t must exist before WczytajKolumny and LoadDataTable, which read
            // t.NazwaStringRaportu and the data through it.
            t = new Raport3(ref Program.MainForm.protokol.Connection,ref Program.MainForm.protokol.SavePoint);
            modified = false;
            //inicjalizacja combobox
            WczytajUo();
            WczytajUl();
            WczytajKo();
            WczytajPE();
            WczytajTa();
            //wczytaj wartości do formularza
            WczytajWartosciDoFormularza();
            // Set before the columns are loaded, so the grid shows only the columns WczytajKolumny
            // defines.
            dataGridView1.AutoGenerateColumns = false;

            WczytajKolumny(t.NazwaStringRaportu);
            LoadDataTable();
        }
        #endregion
        #region Functionality
        private void WczytajUo()
        {
            comboBoxUo.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxUo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Preset values are added as strings; the user can still type any other value, and
            // DajStale validates it later.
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
        private void WczytajTa()
        {
            comboBoxTa.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxTa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxTa.Items.Add((100).ToString());
            comboBoxTa.Items.Add((200).ToString());
            comboBoxTa.Items.Add((400).ToString());
            comboBoxTa.Items.Add((500).ToString());
            comboBoxTa.Items.Add((1000).ToString());
            comboBoxTa.Items.Add((2000).ToString());
            comboBoxTa.Items.Add((5000).ToString());
            comboBoxTa.Text = Program.defaultSetting.TaDefault.ToString();
        }
        private void WczytajKo()
        {
            comboBoxKo.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxKo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // double.ToString uses the current culture, so under a comma-decimal culture these
            // items read "0,1" and so on. That matches float.TryParse in DajStale, which also uses
            // the current culture.
            comboBoxKo.Items.Add((0.1).ToString());
            comboBoxKo.Items.Add((0.2).ToString());
            comboBoxKo.Items.Add((0.3).ToString());
            comboBoxKo.Items.Add((0.4).ToString());
            comboBoxKo.Items.Add((0.5).ToString());
            comboBoxKo.Items.Add((0.6).ToString());
            comboBoxKo.Items.Add((0.7).ToString());
            comboBoxKo.Items.Add((0.8).ToString());
            comboBoxKo.Items.Add((0.9).ToString());
            comboBoxKo.Items.Add((1.0).ToString());
            // The "0.0" format gives one decimal, so a stored 0.5 is shown as "0.5" (or "0,5") and
            // matches a list item.
            comboBoxKo.Text = Program.defaultSetting.KoDefault.ToString("0.0");
        }
        private void WczytajPE()
        {
            checkBoxPE.Checked = Program.defaultSetting.R03_PE;
        }

        /// <summary>
        /// Enables or disables every header control together, and if a row is selected, loads that
        /// row's values into them.
        /// </summary>
        protected override void UstawDaneOgolne(bool enable)
        {
            comboBoxUo.Enabled = enable;
            comboBoxUl.Enabled = enable;
            comboBoxKo.Enabled = enable;
            checkBoxPE.Enabled=enable;
            comboBoxTa.Enabled = enable;
            ribbonButtonApplyConst.Enabled = enable;
            if (dataGridView1.CurrentRow != null)
            {
                // PE is checked only when the row's R03_PN cell holds exactly "P", which is the
                // marker DajStale writes.
                checkBoxPE.Checked = dataGridView1.CurrentRow.Cells["R03_PN"].Value.ToString() == "P";
                string x = dataGridView1.CurrentRow.Cells["R03_Uo"].Value.ToString()+" "+t.JednostkiKolumn.Cell("R03_Uo");
                // Joins the cell value with its column unit and asks
                // Raport.DajWartoscWJednosceSpecjalnej for it in "V", overwriting x with the
                // result shown in the combo.
                Raport.DajWartoscWJednosceSpecjalnej(x, "V", "-1", out x);
                comboBoxUo.Text = x;
                x = dataGridView1.CurrentRow.Cells["R03_Ul"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R03_Ul");
                Raport.DajWartoscWJednosceSpecjalnej(x, "V", "-1", out x);
                comboBoxUl.Text = x;
                comboBoxKo.Text = dataGridView1.CurrentRow.Cells["R03_Ko"].Value.ToString();
                x = dataGridView1.CurrentRow.Cells["R03_Ta"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R03_Ta");
                // Same conversion as for the voltages, but the target unit is "ms".
                Raport.DajWartoscWJednosceSpecjalnej(x, "ms", "-1", out x);
                comboBoxTa.Text = x;
            }
        }
        /// <summary>
        /// Validates in the order Ul, Uo, Ko, Ta; the first value that is not a float stops the
        /// method, shows an error tooltip on that combo for 3000 ms, and returns null. Valid
        /// voltages are stored with " V" appended, Ta with " ms", and Ko without a unit.
        /// </summary>
        protected override DataStorage DajStale()
        {
            float d;
            DataStorage constants = new DataStorage();
            if (!float.TryParse(comboBoxUl.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxUl);
                toolTip1.Hide(comboBoxUl);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUl, 3000);
                
                return null;
            }
            constants.AddCell("R03_Ul", comboBoxUl.Text + " V");

            if (!float.TryParse(comboBoxUo.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxUo);
                toolTip1.Hide(comboBoxUo);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUo, 3000);
                return null;
            }
            constants.AddCell("R03_Uo", comboBoxUo.Text + " V");
            if (!float.TryParse(comboBoxKo.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxKo);
                toolTip1.Hide(comboBoxKo);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxKo, 3000);
                return null;
            }
            constants.AddCell("R03_Ko", comboBoxKo.Text);
            if (!float.TryParse(comboBoxTa.Text, out d))
            {
                //sygnalizacja złej wartości w comboboxie
                toolTip1.Show("aaa", comboBoxTa);
                toolTip1.Hide(comboBoxTa);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxTa, 3000);
                return null;
            }
            constants.AddCell("R03_Ta", comboBoxTa.Text + " ms");
            if (checkBoxPE.Checked)
            {
                // R03_PN is "P" when PE is checked and an empty string otherwise.
                constants.AddCell("R03_PN", "P");
            }
            else
            {
                constants.AddCell("R03_PN", "");
            }
            return constants;
        }
        protected override void WczytajWartosciDoFormularza()
        {
            base.WczytajWartosciDoFormularza();
            // Loading values into the controls counts as no change, so the form starts unmodified.
            modified = false;
        }
        protected override void ZapiszWartosciZformularza()
        {
            base.ZapiszWartosciZformularza();
        }
        #endregion
        #region Event handlers
        private void classFrmR03_1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Uo and Ul are kept only when they parse as integers, and Ko when it parses as a
            // float. For example, "230" is stored, while "230.5" leaves the previous Uo default in
            // place.
            Program.defaultSetting.R03_ButtonNaglowek = ribbonButton1.IsPressed;
            int val;
            if(int.TryParse(comboBoxUo.Text,out val))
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
            Program.defaultSetting.R03_PE = checkBoxPE.Checked;
            // Persists all the defaults written above in one call.
            Program.defaultSetting.Save();
        }
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, backspace and the current culture's currency decimal separator;
            // every other key is swallowed by setting Handled. Where that separator is a comma, a
            // typed period is rejected.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar!=(char)Keys.Back)//nie ma znaków nienumerycznych, oprócz backspace
            {
                if (e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator)
                {
                    e.Handled = true;
                }
            }
        }
        public override void Zamknij()
        {
            // Unsaved changes are written from the form into t and then saved through t, and only
            // after that is t disposed.
            if (modified)
            {
                ZapiszWartosciZformularza();
                t.ZapiszDane();
            }
            this.t.Dispose();
            this.Close();
            this.Dispose();
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            // With no current cell there is no row group to update, so nothing happens.
            if (dataGridView1.CurrentCell == null) return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Sends the current row's R00_Grupa value, the constants from DajStale and the
                // selected network-type index to the report, which updates that group.
                t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(),comboBoxTypSieci.SelectedIndex);
            }
            catch
            { Logger.WriteError("Problem jakiś globalny w  aktualizacji stałych"); }
            dataGridView1.Refresh();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
        #endregion

        #region Designer generated code

        override protected void Dispose(bool disposing)
        {
            // Releases the designer components container before the base class disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR03));
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelW01 = new System.Windows.Forms.Label();
            this.labelUl = new System.Windows.Forms.Label();
            this.comboBoxUl = new System.Windows.Forms.ComboBox();
            this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
            this.labelKo = new System.Windows.Forms.Label();
            this.comboBoxKo = new System.Windows.Forms.ComboBox();
            this.labelUo = new System.Windows.Forms.Label();
            this.comboBoxUo = new System.Windows.Forms.ComboBox();
            this.checkBoxPE = new System.Windows.Forms.CheckBox();
            this.labelta = new System.Windows.Forms.Label();
            this.comboBoxTa = new System.Windows.Forms.ComboBox();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.Location = new System.Drawing.Point(516, 94);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Location = new System.Drawing.Point(459, 93);
            this.labelTypSieci.Size = new System.Drawing.Size(51, 23);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Location = new System.Drawing.Point(585, 118);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.labelta);
            this.ribbonPanel1.Controls.Add(this.comboBoxTa);
            this.ribbonPanel1.Controls.Add(this.checkBoxPE);
            this.ribbonPanel1.Controls.Add(this.labelUo);
            this.ribbonPanel1.Controls.Add(this.comboBoxUo);
            this.ribbonPanel1.Controls.Add(this.labelKo);
            this.ribbonPanel1.Controls.Add(this.comboBoxKo);
            this.ribbonPanel1.Controls.Add(this.labelUl);
            this.ribbonPanel1.Controls.Add(this.comboBoxUl);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
            this.ribbonPanel1.Size = new System.Drawing.Size(1104, 147);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxUl, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelUl, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxKo, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelKo, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxUo, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelUo, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.checkBoxPE, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelta, 0);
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
            // labelUl
            // 
            this.labelUl.AutoSize = true;
            this.labelUl.BackColor = System.Drawing.Color.Transparent;
            this.labelUl.Location = new System.Drawing.Point(161, 93);
            this.labelUl.Name = "labelUl";
            this.labelUl.Padding = new System.Windows.Forms.Padding(4);
            this.labelUl.Size = new System.Drawing.Size(47, 21);
            this.labelUl.TabIndex = 6;
            this.labelUl.Text = "labelUl";
            this.labelUl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUl
            // 
            this.comboBoxUl.FormattingEnabled = true;
            this.comboBoxUl.Location = new System.Drawing.Point(214, 94);
            this.comboBoxUl.Name = "comboBoxUl";
            this.comboBoxUl.Size = new System.Drawing.Size(94, 21);
            this.comboBoxUl.TabIndex = 7;
            // 
            // ribbonButtonApplyConst
            // 
            this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonApplyConst.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
            this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new System.Drawing.Point(617, 90);
            this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonApplyConst.Size = new System.Drawing.Size(103, 55);
            this.ribbonButtonApplyConst.TabIndex = 10;
            this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
            // 
            // labelKo
            // 
            this.labelKo.AutoSize = true;
            this.labelKo.BackColor = System.Drawing.Color.Transparent;
            this.labelKo.Location = new System.Drawing.Point(8, 117);
            this.labelKo.Name = "labelKo";
            this.labelKo.Padding = new System.Windows.Forms.Padding(4);
            this.labelKo.Size = new System.Drawing.Size(50, 21);
            this.labelKo.TabIndex = 11;
            this.labelKo.Text = "labelKo";
            this.labelKo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxKo
            // 
            this.comboBoxKo.FormattingEnabled = true;
            this.comboBoxKo.Location = new System.Drawing.Point(65, 118);
            this.comboBoxKo.Name = "comboBoxKo";
            this.comboBoxKo.Size = new System.Drawing.Size(94, 21);
            this.comboBoxKo.TabIndex = 12;
            // 
            // labelUo
            // 
            this.labelUo.AutoSize = true;
            this.labelUo.BackColor = System.Drawing.Color.Transparent;
            this.labelUo.Location = new System.Drawing.Point(12, 93);
            this.labelUo.Name = "labelUo";
            this.labelUo.Padding = new System.Windows.Forms.Padding(4);
            this.labelUo.Size = new System.Drawing.Size(51, 21);
            this.labelUo.TabIndex = 13;
            this.labelUo.Text = "labelUo";
            this.labelUo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUo
            // 
            this.comboBoxUo.FormattingEnabled = true;
            this.comboBoxUo.Location = new System.Drawing.Point(64, 94);
            this.comboBoxUo.Name = "comboBoxUo";
            this.comboBoxUo.Size = new System.Drawing.Size(94, 21);
            this.comboBoxUo.TabIndex = 14;
            // 
            // checkBoxPE
            // 
            this.checkBoxPE.AutoSize = true;
            this.checkBoxPE.Checked = true;
            this.checkBoxPE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPE.Location = new System.Drawing.Point(314, 122);
            this.checkBoxPE.Name = "checkBoxPE";
            this.checkBoxPE.Size = new System.Drawing.Size(88, 17);
            this.checkBoxPE.TabIndex = 15;
            this.checkBoxPE.Text = "checkBoxPE";
            this.checkBoxPE.UseVisualStyleBackColor = true;
            // 
            // labelta
            // 
            this.labelta.AutoSize = true;
            this.labelta.BackColor = System.Drawing.Color.Transparent;
            this.labelta.Location = new System.Drawing.Point(162, 118);
            this.labelta.Name = "labelta";
            this.labelta.Padding = new System.Windows.Forms.Padding(4);
            this.labelta.Size = new System.Drawing.Size(46, 21);
            this.labelta.TabIndex = 16;
            this.labelta.Text = "labelta";
            this.labelta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxTa
            // 
            this.comboBoxTa.FormattingEnabled = true;
            this.comboBoxTa.Location = new System.Drawing.Point(214, 119);
            this.comboBoxTa.Name = "comboBoxTa";
            this.comboBoxTa.Size = new System.Drawing.Size(94, 21);
            this.comboBoxTa.TabIndex = 17;
            // 
            // classFrmR03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 645);
            this.Name = "classFrmR03";
            this.Text = "classFrmR03";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.classFrmR03_1_FormClosed);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Label labelUwaga;
        private Label labelW01;
        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private IContainer components;
        private Label labelUl;
        private ComboBox comboBoxUl;
        private mRibbon.RibbonButton ribbonButtonApplyConst;
        private Label labelKo;
        private ComboBox comboBoxKo;
        private Label labelUo;
        private ComboBox comboBoxUo;
        private CheckBox checkBoxPE;
        private Label labelta;
        private ComboBox comboBoxTa;
    }
}
