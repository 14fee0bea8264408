/*
 * Shows and edits an insulation resistance report, one grid row per circuit, with a value for each
 * pair of phase, neutral and protective conductors. The constructor creates the report object t,
 * fills the voltage and limit combos, loads the grid and restores saved inputs, and attaches the
 * selection handler last. Meter readings reach the grid through PrzypiszDaneFazowe, which groups
 * them into rows. Manual entries go through DodajFaze: DajStale supplies the group constants,
 * DajWartosc supplies each cell, and the row is then added through t or overwritten in place.
 * UstawEnableWstawianieAutoFazy runs on every text, checkbox or selection change to keep the phase
 * buttons in step, and FormClosed writes the inputs back to the default settings.
 */
namespace RalneNex.Okna_Dzieci
{
    using mRibbon;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Report form for insulation resistance between phase, neutral and earth conductor pairs. Rows
    /// come from meter readings or are filled from a typed value, one phase or all three at a time.
    /// </summary>
    internal class classFrmR08 : classFrmR3Czesciowy
    {
        /// <summary>
        /// One generator is shared by all instances, so successive deviations come from a single
        /// sequence rather than from new time-seeded generators.
        /// </summary>
        private static Random losowanie = new Random();
        private IContainer components;
        private Label labelUwaga;
        private Label labelW01;
        private Label labelUiso;
        private ComboBox comboBoxUiso;
        private RibbonButton ribbonButtonApplyConst;
        private Label labelRa;
        private ComboBox comboBoxRa;
        private RibbonButton ribbonButtonFaza3;
        private RibbonButton ribbonButtonFaza2;
        private RibbonButton ribbonButtonFaza1;
        private RibbonGroup ribbonGroupAutoAddFaza;
        private Label labelWartosc;
        private RibbonButton ribbonButton3Fazy;
        private RibbonLine ribbonLine3;
        private RibbonLine ribbonLine2;
        public CheckBox checkBoxOdchylenie;
        public ComboBox comboBoxOdchylenieValue;
        public TextBox textBoxOdchylenieValue;
        public TextBox textBoxFazaValue;
        public ComboBox comboBoxFazaValue;
        public CheckBox checkBoxAddFaza;
        private RibbonLine ribbonLine4;
        private CheckBox checkBoxAddAsNewRow;
        private RibbonLine ribbonLine7;
        private string nazwa_strony = "Rap_Str8";

        public classFrmR08()
        {
            // Creates every control used below, so it has to run before any of them is touched.
            this.InitializeComponent();
            base.NaglowekHeight = 210;
            // Takes the value that FormClosed stored the last time the form was closed.
            base.ribbonButton1.IsPressed = Program.defaultSetting.R08_ButtonNaglowek;
            // Applies the restored header state the same way a click would.
            this.ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(base.Controls, true, "Rap_Str8");
            // The title is read from the report-names section under the key "R08", the name of
            // EnumRaportow.R08. "!!!" is passed as the default text.
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R08), "!!!");
            // t must exist before WczytajKolumny, which reads its report name.
            base.t = new Raport8(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            // The loads below do not count as user edits.
            base.modified = false;
            // Both combos are filled before the grid loads, so UstawDaneOgolne can overwrite their
            // texts with the current row's values.
            this.WczytajUiso();
            this.WczytajRa();
            // The override resets modified after the base load, so opening the form alone never
            // leads Zamknij to save.
            this.WczytajWartosciDoFormularza();
            // Without this, a bound grid would add its own columns next to the ones WczytajKolumny
            // creates.
            base.dataGridView1.AutoGenerateColumns = false;
            base.WczytajKolumny(base.t.NazwaStringRaportu);
            base.LoadDataTable();
            // These texts are set after the grid is loaded because their TextChanged handlers read
            // dataGridView1.CurrentCell when deciding the button state.
            this.textBoxFazaValue.Text = Program.defaultSetting.R07R08Value;
            this.textBoxOdchylenieValue.Text = Program.defaultSetting.R07R08OdchylenieValue;
            // A stored unit is restored only if it is still in the list. These combos are
            // DropDownList, so the value has to be selected by index.
            if (this.comboBoxFazaValue.Items.IndexOf(Program.defaultSetting.R07R08ValueUnit.ToString()) > -1)
            {
                this.comboBoxFazaValue.SelectedIndex = this.comboBoxFazaValue.Items.IndexOf(Program.defaultSetting.R07R08ValueUnit.ToString());
            }
            if (this.comboBoxOdchylenieValue.Items.IndexOf(Program.defaultSetting.R07R08OdchylenieUnit.ToString()) > -1)
            {
                this.comboBoxOdchylenieValue.SelectedIndex = this.comboBoxOdchylenieValue.Items.IndexOf(Program.defaultSetting.R07R08OdchylenieUnit.ToString());
            }
            // CheckedChanged fires only if the stored value differs from the designer's unchecked
            // state. The deviation inputs are then enabled or disabled to match.
            this.checkBoxOdchylenie.Checked = Program.defaultSetting.R07R08Odchylenie;
            this.checkBoxAddFaza.Checked = Program.defaultSetting.R07R08AddFaza;
            // When this is true, the CheckedChanged handler enables checkBoxAddFaza. When it is
            // false, checkBoxAddFaza stays disabled, as the designer leaves it, although its
            // stored Checked value is still restored.
            this.checkBoxAddAsNewRow.Checked = Program.defaultSetting.R07R08AddAsNewRow;
            // Subscribed last, after the grid is loaded and the saved values are restored.
            base.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
        }

        /// <summary>
        /// Tells the base form how many readings make up a single-phase row (3) and an all-phase
        /// row (10). PrzypiszDaneFazowe uses the same counts.
        /// </summary>
        internal override void ChceDaneFazowe(out int iloscDanych1, out int iloscDanych3)
        {
            iloscDanych1 = 3;
            iloscDanych3 = 10;
        }

        /// <summary>
        /// Groups consecutive meter readings into rows. Each entry with RISO_R1 fills the next
        /// column in the phase's list, and a row is emitted once it holds 3 readings (one phase) or
        /// 10 (phase 4, all conductor pairs). These counts match ChceDaneFazowe and must change
        /// together with it.
        /// </summary>
        internal override List<Dictionary<string, string>> PrzypiszDaneFazowe(int ktoraFaza, List<Dictionary<string, string>> daneZmiernika)
        {
            // Columns that receive readings, in the order the readings are expected.
            string[] strArray2;
            // Columns of the other phases that are written as empty strings once a row is
            // complete.
            string[] strArray3;
            var list = new List<Dictionary<string, string>>();
            // Number of readings per row: 3 for a single phase and 10 for the all-pairs case.
            int num2 = 3;
            if (ktoraFaza == 4)
            {
                num2 = 10;
            }
            switch (ktoraFaza)
            {
                case 1:
                    strArray2 = new string[] { "R08_L1PE", "R08_L1N", "R08_PEN" };
                    strArray3 = new string[] { "R08_L2PE", "R08_L3PE", "R08_L2N", "R08_L3N", "R08_L1L2", "R08_L2L3", "R08_L3L1" };
                    break;

                case 2:
                    strArray2 = new string[] { "R08_L2PE", "R08_L2N", "R08_PEN" };
                    strArray3 = new string[] { "R08_L1PE", "R08_L3PE", "R08_L1N", "R08_L3N", "R08_L1L2", "R08_L2L3", "R08_L3L1" };
                    break;

                case 3:
                    strArray2 = new string[] { "R08_L3PE", "R08_L3N", "R08_PEN" };
                    strArray3 = new string[] { "R08_L1PE", "R08_L2PE", "R08_L1N", "R08_L2N", "R08_L1L2", "R08_L2L3", "R08_L3L1" };
                    break;

                case 4:
                    strArray2 = new string[] { "R08_L1L2", "R08_L2L3", "R08_L3L1", "R08_L1PE", "R08_L2PE", "R08_L3PE", "R08_L1N", "R08_L2N", "R08_L3N", "R08_PEN" };
                    // The all-pairs row fills every column itself, so there is nothing left to
                    // blank.
                    strArray3 = new string[0];
                    break;

                default:
                    // A phase number other than 1 to 4 gets no columns to fill or blank.
                    strArray2 = new string[0];
                    strArray3 = new string[0];
                    break;
            }
            // One dictionary collects readings across several meter entries until it reaches num2
            // keys. An entry without RISO_R1 adds nothing but is still checked.
            Dictionary<string, string> item = null;
            for (int i = 0; i < daneZmiernika.Count; i++)
            {
                if (item == null)
                {
                    // Created lazily. After a row is emitted, the next entry starts a fresh
                    // dictionary, and a partly filled one left at the end is never added to the
                    // list.
                    item = new Dictionary<string, string>();
                }
                // Columns are filled in the order of the arrays above, so the readings must arrive
                // in that order. For phase 1 the first three readings go to L1PE, L1N and PEN.
                if (daneZmiernika[i].ContainsKey("RISO_R1"))
                {
                    // item.Count works as the column index because only readings have been added
                    // at this point. For phase 2, the third reading has index 2 and goes to
                    // R08_PEN.
                    item.Add(strArray2[item.Count], daneZmiernika[i]["RISO_R1"]);
                }
                // The test voltage is taken only from the entry that completes a row. Readings
                // left over when the data ends mid-row are dropped: 7 single-phase readings give
                // two rows, and the seventh is discarded.
                if (item.Count == num2)
                {
                    // The voltage is taken from the same entry that supplied the last reading,
                    // checking RISO_UNOM first and then RISO_UN. If neither key is present, the
                    // row has no R08_Uiso.
                    if (daneZmiernika[i].ContainsKey("RISO_UNOM"))
                    {
                        item.Add("R08_Uiso", daneZmiernika[i]["RISO_UNOM"]);
                    }
                    if (daneZmiernika[i].ContainsKey("RISO_UN"))
                    {
                        item.Add("R08_Uiso", daneZmiernika[i]["RISO_UN"]);
                    }
                    // The other phases' columns are written as empty strings, so every row carries
                    // all columns and the colour rule can hide the unused ones.
                    for (int j = 0; j < strArray3.Length; j++)
                    {
                        // A phase-1 row ends with 3 readings, possibly one voltage and 7 blanks:
                        // 11 keys.
                        item.Add(strArray3[j], "");
                    }
                    // Rows are returned in the order their last readings arrived.
                    list.Add(item);
                    item = null;
                }
            }
            return list;
        }

        /// <summary>
        /// The phase buttons depend on whether the grid has a current cell, so any selection change
        /// re-evaluates them.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            this.UstawEnableWstawianieAutoFazy();
        }

        private void WczytajUiso()
        {
            this.comboBoxUiso.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxUiso.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // The suggested voltages come from the "R00_Uiso" dictionary. The box stays editable,
            // so any text can be typed.
            this.comboBoxUiso.Items.AddRange(Program.slowniki.DajSlownik("R00_Uiso").ToArray());
            // Set after the items, so a stored value that is not among them is still shown as
            // text.
            this.comboBoxUiso.Text = Program.defaultSetting.UisoDefault.ToString();
        }

        private void WczytajRa()
        {
            // Typed text is completed from the three offered limits but is not restricted to them.
            this.comboBoxRa.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxRa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // ToString uses the current culture, so the offered limits use the same decimal
            // separator that float.TryParse expects in DajStale.
            this.comboBoxRa.Items.Add(0.25.ToString());
            this.comboBoxRa.Items.Add(0.5.ToString());
            this.comboBoxRa.Items.Add(1.ToString());
            // Restores the text saved in FormClosed. It is used as is, since this combo accepts
            // free text.
            this.comboBoxRa.Text = Program.defaultSetting.R08_RaDefault.ToString();
        }

        /// <summary>
        /// Shows the current row's Uiso in V and Ra in MΩ in the combos, converted from the column
        /// units.
        /// </summary>
        protected override void UstawDaneOgolne(bool enable)
        {
            // The combos and the apply button are enabled or disabled together. They are refreshed
            // only when a row is current; otherwise they keep their previous texts.
            this.comboBoxUiso.Enabled = enable;
            this.comboBoxRa.Enabled = enable;
            this.ribbonButtonApplyConst.Enabled = enable;
            if (base.dataGridView1.CurrentRow != null)
            {
                // The cell value and the column's unit are joined with a space.
                // DajWartoscWJednosceSpecjalnej writes the converted text back into valueString
                // through its out parameter.
                string valueString = base.dataGridView1.CurrentRow.Cells["R08_Uiso"].Value.ToString() + " " + base.t.JednostkiKolumn.Cell("R08_Uiso");
                Raport.DajWartoscWJednosceSpecjalnej(valueString, "V", "-1", out valueString);
                this.comboBoxUiso.Text = valueString;
                valueString = base.dataGridView1.CurrentRow.Cells["R08_Ra"].Value.ToString() + " " + base.t.JednostkiKolumn.Cell("R08_Ra");
                Raport.DajWartoscWJednosceSpecjalnej(valueString, "MΩ", "-1", out valueString);
                this.comboBoxRa.Text = valueString;
            }
        }

        /// <summary>
        /// Builds the group constants from the Uiso and Ra combos and stores them with " V" and "
        /// MΩ" appended. If either text fails to parse in the current culture, an error tooltip
        /// shows for 3000 ms (0xbb8) and the method returns null.
        /// </summary>
        protected override DataStorage DajStale()
        {
            // The parsed number is not used. Parsing only checks that the text is a number before
            // the text itself is stored.
            float result = 0f;
            var storage = new DataStorage();
            if (!float.TryParse(this.comboBoxUiso.Text, out result))
            {
                this.toolTip1.Show("aaa", this.comboBoxUiso);
                this.toolTip1.Hide(this.comboBoxUiso);
                this.toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), this.comboBoxUiso, 0xbb8);
                return null;
            }
            // The typed text is stored, not the parsed float, so it keeps the current culture's
            // format, followed by the unit.
            storage.AddCell("R08_Uiso", this.comboBoxUiso.Text + " V");
            if (!float.TryParse(this.comboBoxRa.Text, out result))
            {
                this.toolTip1.Show("aaa", this.comboBoxRa);
                this.toolTip1.Hide(this.comboBoxRa);
                this.toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), this.comboBoxRa, 0xbb8);
                return null;
            }
            storage.AddCell("R08_Ra", this.comboBoxRa.Text + " MΩ");
            // Holds exactly two cells. DodajFaze adds the name and conductor columns to this same
            // object.
            return storage;
        }

        protected override void WczytajWartosciDoFormularza()
        {
            // The base load may set modified, so it is cleared again afterwards.
            base.WczytajWartosciDoFormularza();
            base.modified = false;
        }

        protected override void ZapiszWartosciZformularza()
        {
            // Only forwards to the base class. Zamknij calls it before t.ZapiszDane.
            base.ZapiszWartosciZformularza();
        }

        /// <summary>
        /// Saves the user's choices for the next time the form opens, where the constructor
        /// restores them. Units are stored as the combo texts.
        /// </summary>
        private void classFrmR03_1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.defaultSetting.R08_ButtonNaglowek = base.ribbonButton1.IsPressed;
            Program.defaultSetting.R08_RaDefault = this.comboBoxRa.Text;
            Program.defaultSetting.UisoDefault = this.comboBoxUiso.Text;
            Program.defaultSetting.R07R08AddFaza = this.checkBoxAddFaza.Checked;
            Program.defaultSetting.R07R08AddAsNewRow = this.checkBoxAddAsNewRow.Checked;
            Program.defaultSetting.R07R08Odchylenie = this.checkBoxOdchylenie.Checked;
            // Units are saved as combo text. The constructor restores a unit only if that text is
            // still one of the combo's items.
            Program.defaultSetting.R07R08OdchylenieUnit = this.comboBoxOdchylenieValue.Text;
            Program.defaultSetting.R07R08OdchylenieValue = this.textBoxOdchylenieValue.Text;
            Program.defaultSetting.R07R08Value = this.textBoxFazaValue.Text;
            Program.defaultSetting.R07R08ValueUnit = this.comboBoxFazaValue.Text;
            // Without this call, the values above would stay only in memory.
            Program.defaultSetting.Save();
        }

        /// <summary>
        /// Lets through only digits, Backspace and the current culture's currency decimal
        /// separator. Every other key is marked handled and dropped.
        /// </summary>
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != Convert.ToChar(Keys.Back)))
            {
                // The separator is compared as a whole string, so a separator longer than one
                // character never matches a single key.
                if (e.KeyChar.ToString() != NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Data are saved only when modified. The report object is disposed before the form closes.
        /// </summary>
        public override void Zamknij()
        {
            // modified is cleared after every load, so only later changes cause a save. Without a
            // change, neither the form values nor t are written.
            if (base.modified)
            {
                this.ZapiszWartosciZformularza();
                base.t.ZapiszDane();
            }
            // t is disposed whether or not it was saved, and before the form itself closes.
            base.t.Dispose();
            base.Close();
            // Nothing on this form should be used after this point.
            base.Dispose();
        }

        /// <summary>
        /// Applies the Uiso and Ra constants and the network type to the whole group of the current
        /// row.
        /// </summary>
        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            // Without a current cell, nothing is applied.
            if (base.dataGridView1.CurrentCell != null)
            {
                // The group is identified by the text of the current row's R00_Grupa cell. The
                // network type is passed as the combo's selected index, not as its text.
                base.t.AktualizujWarunkiOgolneDlaGropy(base.dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), this.DajStale(), this.comboBoxTypSieci.SelectedIndex);
                // Repaints the grid so the group's changed values appear.
                base.dataGridView1.Refresh();
            }
        }

        /// <summary>
        /// Hides the cells a single-phase row does not use by painting text and background in the
        /// grid's background colour. Set i lists the columns that stay empty when only phase i+1 is
        /// filled.
        /// </summary>
        protected override void UstalKolorTlaKomorki(ref DataGridViewCellPaintingEventArgs e)
        {
            // Column index -1 is the row header, which is never hidden.
            if (e.ColumnIndex >= 0)
            {
                // The sets match the columns that PrzypiszDaneFazowe and DodajFaze blank for
                // phases 1 to 3, so the three lists must change together.
                string[][] textArray1 = new string[3][];
                textArray1[0] = new string[] { "R08_L1L2", "R08_L2L3", "R08_L3L1", "R08_L2PE", "R08_L3PE", "R08_L2N", "R08_L3N" };
                textArray1[1] = new string[] { "R08_L1L2", "R08_L2L3", "R08_L3L1", "R08_L1PE", "R08_L3PE", "R08_L1N", "R08_L3N" };
                textArray1[2] = new string[] { "R08_L1L2", "R08_L2L3", "R08_L3L1", "R08_L1PE", "R08_L2PE", "R08_L1N", "R08_L2N" };
                int num = -1;
                for (int i = 0; i < 3; i++)
                {
                    // Only the sets that contain the painted column are tested. A cell that
                    // belongs to no set keeps its normal colours.
                    if (Array.IndexOf<string>(textArray1[i], base.dataGridView1.Columns[e.ColumnIndex].Name) > -1)
                    {
                        bool flag = true;
                        for (int j = 0; j < textArray1[i].Length; j++)
                        {
                            // DBNull.ToString returns an empty string, so a null database value
                            // counts as empty here.
                            if (base.dataGridView1.Rows[e.RowIndex].Cells[textArray1[i][j]].Value.ToString() != "")
                            {
                                flag = false;
                                break;
                            }
                        }
                        // num becomes i+1 on the first fully empty set and 0 if a second set also
                        // matches. A completely empty row matches all three sets, so it is shown
                        // normally. Example: a phase-1 row with only L1PE, L1N and PEN filled
                        // matches set 0 alone, so its L1L2 cell is hidden. L1PE belongs to no
                        // matching set and stays visible.
                        if (flag)
                        {
                            if (num != -1)
                            {
                                num = 0;
                            }
                            else
                            {
                                num = i + 1;
                            }
                        }
                    }
                }
                // num stays -1 when no set matched and becomes 0 when several did. In both cases
                // the cell is drawn normally.
                if (num > 0)
                {
                    // All four colours equal the grid background, so the text disappears whether
                    // or not the cell is selected.
                    e.CellStyle.BackColor = base.dataGridView1.BackgroundColor;
                    e.CellStyle.SelectionBackColor = base.dataGridView1.BackgroundColor;
                    e.CellStyle.ForeColor = base.dataGridView1.BackgroundColor;
                    e.CellStyle.SelectionForeColor = base.dataGridView1.BackgroundColor;
                }
            }
        }

        private void checkBoxOdchylenie_CheckedChanged(object sender, EventArgs e)
        {
            // The deviation inputs follow the checkbox first. The call below may disable them
            // again if the value text does not parse.
            this.textBoxOdchylenieValue.Enabled = this.checkBoxOdchylenie.Checked;
            this.comboBoxOdchylenieValue.Enabled = this.checkBoxOdchylenie.Checked;
            this.UstawEnableWstawianieAutoFazy();
        }

        /// <summary>
        /// While the value does not parse, its text is red and the deviation and unit controls are
        /// disabled. The deviation text turns red only when deviation is on and its text does not
        /// parse. The four phase buttons are enabled only when the grid has a current cell and a
        /// numeric value has no unparsable checked deviation.
        /// </summary>
        private void UstawEnableWstawianieAutoFazy()
        {
            float num;
            bool flag = true;
            // The value is parsed in the current culture, as DajWartosc and float.TryParse in
            // DajStale do.
            if (!float.TryParse(this.textBoxFazaValue.Text, out num))
            {
                this.textBoxFazaValue.ForeColor = Color.Red;
                // An unparsable value also disables the deviation checkbox and both unit combos,
                // so they cannot be changed until the value is fixed.
                this.textBoxOdchylenieValue.Enabled = false;
                this.comboBoxOdchylenieValue.Enabled = false;
                this.checkBoxOdchylenie.Enabled = false;
                this.comboBoxFazaValue.Enabled = false;
            }
            else
            {
                this.textBoxFazaValue.ForeColor = SystemColors.WindowText;
                this.textBoxOdchylenieValue.Enabled = true;
                this.comboBoxOdchylenieValue.Enabled = true;
                this.checkBoxOdchylenie.Enabled = true;
                this.comboBoxFazaValue.Enabled = true;
            }
            if (this.checkBoxOdchylenie.Checked && !float.TryParse(this.textBoxOdchylenieValue.Text, out num))
            {
                this.textBoxOdchylenieValue.ForeColor = Color.Red;
                flag = !float.TryParse(this.textBoxFazaValue.Text, out num);
            }
            else
            {
                this.textBoxOdchylenieValue.ForeColor = SystemColors.WindowText;
            }
            // Without a current cell there is no row to fill, so this overrides everything above.
            if (base.dataGridView1.CurrentCell == null)
            {
                flag = false;
            }
            this.ribbonButtonFaza1.Enabled = flag;
            this.ribbonButtonFaza2.Enabled = flag;
            this.ribbonButtonFaza3.Enabled = flag;
            this.ribbonButton3Fazy.Enabled = flag;
        }

        /// <summary>
        /// Each keystroke in the value box re-evaluates colours and buttons.
        /// </summary>
        private void textBoxFazaValue_TextChanged(object sender, EventArgs e)
        {
            this.UstawEnableWstawianieAutoFazy();
        }

        /// <summary>
        /// Each keystroke in the deviation box re-evaluates colours and buttons.
        /// </summary>
        private void textBoxOdchylenieValue_TextChanged(object sender, EventArgs e)
        {
            this.UstawEnableWstawianieAutoFazy();
        }

        /// <summary>
        /// Returns the text to store in column kolumna for a typed value; "Auto" stands for the
        /// column's own unit. A value that is not a number only goes through unit conversion and
        /// gets no deviation. Any exception is logged and yields an empty string.
        /// </summary>
        public string DajWartosc(string valueString, string valueUnit, bool odchylenie, double odchylenieValue, string odchylenieUnit, string kolumna)
        {
            // Stays empty if conversion does not set the out parameter.
            string str = "";
            try
            {
                double d = double.NaN;
                // "Auto" is replaced by the column's own unit before anything is parsed.
                if (valueUnit == "Auto")
                {
                    valueUnit = base.t.JednostkiKolumn.Cell(kolumna);
                }
                if (!double.TryParse(valueString, out d))
                {
                    // A text that is not a number is still passed through conversion and rounding
                    // with the column's unit, and that result is returned.
                    Raport.DajWartoscWJednosceSpecjalnej(valueString + " " + valueUnit, base.t.JednostkiKolumn.Cell(kolumna), base.t.ZaokragleniaKolumn.Cell(kolumna), out valueString);
                    return valueString;
                }
                // From here on, d and valueUnit hold the value in the base unit. The deviation is
                // converted to the same unit before it is added.
                Raport.DajWartoscWJednostcePodstawowej(d + " " + valueUnit, out d, out valueUnit);
                if (odchylenie)
                {
                    // A percentage is taken of the converted value: 200 with 10 % gives a
                    // deviation of 20 in the same unit.
                    if (odchylenieUnit == "%")
                    {
                        odchylenieValue = (d * odchylenieValue) / 100.0;
                        odchylenieUnit = valueUnit;
                    }
                    // An "Auto" deviation takes the column's unit, the same way the value did
                    // above.
                    if (odchylenieUnit == "Auto")
                    {
                        odchylenieUnit = base.t.JednostkiKolumn.Cell(kolumna);
                    }
                    // Converts the deviation to the base unit, so it is added in the same unit as
                    // d.
                    Raport.DajWartoscWJednostcePodstawowej(odchylenieValue + " " + odchylenieUnit, out odchylenieValue, out odchylenieUnit);
                    // NextDouble lies in [0, 1), so d moves uniformly within [d - dev, d + dev).
                    // With 200 and a deviation of 20, the result lies from 180 up to just under
                    // 220.
                    d += ((losowanie.NextDouble() * odchylenieValue) * 2.0) - odchylenieValue;
                }
                // d is formatted with the current culture, the same one double.TryParse used
                // above, then converted to the column's unit and rounded.
                Raport.DajWartoscWJednosceSpecjalnej((d.ToString() + " " + valueUnit), base.t.JednostkiKolumn.Cell(kolumna), base.t.ZaokragleniaKolumn.Cell(kolumna), out str);
                return str;
            }
            catch (Exception exception)
            {
                // Only the exception message is logged, with no stack trace.
                Logger.WriteError("Blad przy generowaniu wartości Fazy do wstawienia R08:" + exception.Message);
                return "";
            }
        }

        /// <summary>
        /// Fills the current row, or a new one, with the typed value. nrFazy 0 writes all ten
        /// conductor pairs. Values 1 to 3 write that phase's PE and N columns plus PEN, and blank
        /// the rest.
        /// </summary>
        private void DodajFaze(int nrFazy)
        {
            // Without a current cell, nothing happens and no message is shown.
            if (base.dataGridView1.CurrentCell != null)
            {
                // A local copy, so forcing a new row below does not change the checkbox.
                bool addAsNewRow = this.checkBoxAddAsNewRow.Checked;
                int idGr = -1;
                // If the group or line id of the current row does not parse as an integer, the
                // method ends without a message.
                if (int.TryParse(base.dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out idGr))
                {
                    int idLinii = -1;
                    if (int.TryParse(base.dataGridView1.CurrentRow.Cells["R00_idLp"].Value.ToString(), out idLinii))
                    {
                        if (idLinii < 1)
                        {
                            addAsNewRow = true;
                            idLinii = 1;
                        }
                        // Passed as text. DajWartosc parses it again for each column.
                        string valueString = this.textBoxFazaValue.Text;
                        double result = 0.0;
                        // An unparsable deviation becomes NaN. DajWartosc reads it only when
                        // deviation is checked and the value is a number; then nothing is
                        // inserted.
                        if (!double.TryParse(this.textBoxOdchylenieValue.Text, out result))
                        {
                            if (this.checkBoxOdchylenie.Checked && double.TryParse(valueString, out result))
                            {
                                return;
                            }
                            result = double.NaN;
                        }
                        // Captured before any row is inserted. DodajPomiarManualnieSQL then
                        // inserts the grid row at this same position.
                        int index = base.dataGridView1.CurrentRow.Index;
                        DataStorage stale = this.DajStale();
                        // DajStale shows its own tooltip and returns null on a bad voltage or
                        // limit. Returning here, before the SelectionChanged handler is detached,
                        // leaves the handler attached.
                        if (stale == null)
                        {
                            return;
                        }
                        // A value of nrFazy outside 0 to 3 adds only the constants to stale.
                        switch (nrFazy)
                        {
                            case 0:
                                if (addAsNewRow)
                                {
                                    // R00_Name is set only for new rows, so overwriting keeps the
                                    // existing row's name.
                                    stale.AddCell("R00_Name", Program.lang.ReadString("Informacje_Ogolne", "obwod3fazowy", "obwod3fazowy"));
                                }
                                this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L1L2");
                                // Each column gets its own DajWartosc call, so with deviation on,
                                // every column gets a separate random offset.
                                stale.AddCell("R08_L1L2", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L1L2"));
                                stale.AddCell("R08_L2L3", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L2L3"));
                                stale.AddCell("R08_L3L1", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L3L1"));
                                stale.AddCell("R08_L1PE", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L1PE"));
                                stale.AddCell("R08_L1N", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L1N"));
                                stale.AddCell("R08_L2PE", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L2PE"));
                                stale.AddCell("R08_L2N", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L2N"));
                                stale.AddCell("R08_L3PE", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L3PE"));
                                stale.AddCell("R08_L3N", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L3N"));
                                stale.AddCell("R08_PEN", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_PEN"));
                                break;

                            case 1:
                                if (addAsNewRow)
                                {
                                    stale.AddCell("R00_Name", Program.lang.ReadString("Informacje_Ogolne", "obwod1fazowy", "obwod1fazowy"));
                                }
                                // Blanks are written explicitly, so overwriting a row also clears
                                // values left by an earlier fill.
                                stale.AddCell("R08_L1L2", "");
                                stale.AddCell("R08_L2L3", "");
                                stale.AddCell("R08_L3L1", "");
                                stale.AddCell("R08_L1PE", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L1PE"));
                                stale.AddCell("R08_L1N", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L1N"));
                                stale.AddCell("R08_L2PE", "");
                                stale.AddCell("R08_L2N", "");
                                stale.AddCell("R08_L3PE", "");
                                stale.AddCell("R08_L3N", "");
                                stale.AddCell("R08_PEN", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_PEN"));
                                break;

                            case 2:
                                if (addAsNewRow)
                                {
                                    stale.AddCell("R00_Name", Program.lang.ReadString("Informacje_Ogolne", "obwod1fazowy", "obwod1fazowy"));
                                }
                                stale.AddCell("R08_L1L2", "");
                                stale.AddCell("R08_L2L3", "");
                                stale.AddCell("R08_L3L1", "");
                                stale.AddCell("R08_L1PE", "");
                                stale.AddCell("R08_L1N", "");
                                stale.AddCell("R08_L2PE", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L2PE"));
                                stale.AddCell("R08_L2N", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L2N"));
                                stale.AddCell("R08_L3PE", "");
                                stale.AddCell("R08_L3N", "");
                                stale.AddCell("R08_PEN", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_PEN"));
                                break;

                            case 3:
                                if (addAsNewRow)
                                {
                                    stale.AddCell("R00_Name", Program.lang.ReadString("Informacje_Ogolne", "obwod1fazowy", "obwod1fazowy"));
                                }
                                stale.AddCell("R08_L1L2", "");
                                stale.AddCell("R08_L2L3", "");
                                stale.AddCell("R08_L3L1", "");
                                stale.AddCell("R08_L1PE", "");
                                stale.AddCell("R08_L1N", "");
                                stale.AddCell("R08_L2PE", "");
                                stale.AddCell("R08_L2N", "");
                                stale.AddCell("R08_L3PE", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L3PE"));
                                stale.AddCell("R08_L3N", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_L3N"));
                                stale.AddCell("R08_PEN", this.DajWartosc(valueString, this.comboBoxFazaValue.Text, this.checkBoxOdchylenie.Checked, result, this.comboBoxOdchylenieValue.Text, "R08_PEN"));
                                break;
                        }
                        // The handler is detached while rows are inserted and the current cell
                        // moves. It is called once by hand afterwards and reattached at the end of
                        // this block.
                        base.SuspendLayout();
                        base.dataGridView1.SuspendLayout();
                        base.dataGridView1.SelectionChanged -= new EventHandler(this.dataGridView1_SelectionChanged);
                        if (addAsNewRow)
                        {
                            // When checked, the row goes through DodajPomiarManualnieNaKoncuSQL
                            // with the group only. Otherwise, DodajPomiarManualnieSQL also
                            // receives the line id.
                            if (this.checkBoxAddFaza.Checked)
                            {
                                // A negative id means no row was added. The result is computed
                                // from the id before the same variable is reused for the grid
                                // index looked up in listaPowiazan.
                                int newRowId = base.t.DodajPomiarManualnieNaKoncuSQL(idGr, stale, 1, Program.MainForm.ribbonButtonAutoSymbol.IsPressed);
                                if (newRowId >= 0)
                                {
                                    base.t.WyliczWynik(newRowId.ToString(), "ALL");
                                    newRowId = base.t.listaPowiazan.IndexOf(newRowId);
                                    // The grid row is inserted at the position the new id has in
                                    // listaPowiazan, so the grid and that list stay aligned.
                                    base.dataGridView1.Rows.Insert(newRowId, 1);
                                    base.dataGridView1.CurrentCell = base.dataGridView1.Rows[newRowId].Cells["R00_Name"];
                                    base.dataGridView1.CurrentRow.Selected = true;
                                    // Scrolls the grid so the new row is in view.
                                    base.dataGridView1.FirstDisplayedCell = base.dataGridView1.Rows[base.dataGridView1.CurrentCell.RowIndex].Cells["R00_Name"];
                                    // The handler is detached at this point, so it is called by
                                    // hand to update the buttons for the new current cell.
                                    this.dataGridView1_SelectionChanged(null, null);
                                    Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
                                }
                            }
                            else if (base.t.DodajPomiarManualnieSQL(idLinii, idGr, stale, 1))
                            {
                                // Order matters here: the grid row is inserted first, then the
                                // index-to-id list is reloaded, and only then is the id at index
                                // read.
                                base.dataGridView1.Rows.Insert(index, 1);
                                base.t.LoadPowiazaniaIndexToID();
                                base.t.WyliczWynik(base.t.listaPowiazan[index].ToString(), "ALL");
                                base.dataGridView1.CurrentCell = base.dataGridView1.Rows[index].Cells["R00_Name"];
                                base.dataGridView1.CurrentRow.Selected = true;
                                this.dataGridView1_SelectionChanged(null, null);
                                Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
                            }
                        }
                        else
                        {
                            // Overwrites the existing line in place, with one empty DataStorage as
                            // the only default entry.
                            List<DataStorage> defaultData = new List<DataStorage> { new DataStorage() };
                            // The line is overwritten in the database by id. The grid row is not
                            // re-inserted, only repainted below.
                            base.t.NadpiszPomiarAutomatycznieBezMiernika(idLinii, idGr, stale, defaultData, 0);
                        }
                        // Repaints the grid so the added or overwritten values appear.
                        base.dataGridView1.Refresh();
                        base.dataGridView1.ResumeLayout();
                        base.ResumeLayout();
                        // Reattached on every path that reaches the end of this block, which keeps
                        // one subscription.
                        base.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
                    }
                }
            }
        }

        /// <summary>
        /// The buttons for phases 1 to 3 pass their own number.
        /// </summary>
        private void ribbonButtonFaza1_Click(object sender, EventArgs e)
        {
            this.DodajFaze(1);
        }

        private void ribbonButtonFaza2_Click(object sender, EventArgs e)
        {
            this.DodajFaze(2);
        }

        private void ribbonButtonFaza3_Click(object sender, EventArgs e)
        {
            this.DodajFaze(3);
        }

        private void ribbonButton3Fazy_Click(object sender, EventArgs e)
        {
            // The all-phase button passes 0, which DodajFaze treats as all ten pairs.
            this.DodajFaze(0);
        }

        /// <summary>
        /// Ctrl+1 to Ctrl+3 fill one phase and Ctrl+4 fills all three; only Ctrl alone counts.
        /// KeyPreview lets the form see these keys before the focused control does. The click
        /// handlers are called directly, so button state is not checked, but DodajFaze checks for a
        /// current cell itself.
        /// </summary>
        private void classFrmR08_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    // D1 to D4 are the digit keys on the main row of the keyboard. The numeric
                    // keypad sends NumPad1 to NumPad4 and is not handled.
                    case Keys.D1:
                        this.ribbonButtonFaza1_Click(this.ribbonButtonFaza1, new EventArgs());
                        e.Handled = true;
                        return;

                    case Keys.D2:
                        this.ribbonButtonFaza2_Click(this.ribbonButtonFaza2, new EventArgs());
                        e.Handled = true;
                        return;

                    case Keys.D3:
                        this.ribbonButtonFaza3_Click(this.ribbonButtonFaza3, new EventArgs());
                        e.Handled = true;
                        return;

                    case Keys.D4:
                        this.ribbonButton3Fazy_Click(this.ribbonButton3Fazy, new EventArgs());
                        e.Handled = true;
                        // Ends the switch like the returns above. Nothing follows it.
                        break;
                }
            }
        }

        /// <summary>
        /// checkBoxAddFaza matters only when adding as a new row, so it is enabled only then. The
        /// designer starts it disabled.
        /// </summary>
        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBoxAddFaza.Enabled = this.checkBoxAddAsNewRow.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container if one was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the form's own controls, resizes the inherited ribbon panels, and
        /// wires the click, text, checkbox, key and close handlers. The unit lists are fixed here:
        /// "%" is offered only for the deviation, and "Auto" in both lists is resolved by
        /// DajWartosc. KeyPreview is turned on so the Ctrl shortcuts reach the form. The designer's
        /// pressed header button is overwritten by the constructor with the stored value.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(classFrmR08));
            this.labelUwaga = new Label();
            this.labelW01 = new Label();
            this.labelUiso = new Label();
            this.comboBoxUiso = new ComboBox();
            this.ribbonButtonApplyConst = new RibbonButton();
            this.labelRa = new Label();
            this.comboBoxRa = new ComboBox();
            this.ribbonButtonFaza1 = new RibbonButton();
            this.ribbonButtonFaza2 = new RibbonButton();
            this.ribbonButtonFaza3 = new RibbonButton();
            this.ribbonGroupAutoAddFaza = new RibbonGroup();
            this.checkBoxAddAsNewRow = new CheckBox();
            this.ribbonLine4 = new RibbonLine();
            this.checkBoxAddFaza = new CheckBox();
            this.comboBoxFazaValue = new ComboBox();
            this.checkBoxOdchylenie = new CheckBox();
            this.comboBoxOdchylenieValue = new ComboBox();
            this.textBoxOdchylenieValue = new TextBox();
            this.labelWartosc = new Label();
            this.textBoxFazaValue = new TextBox();
            this.ribbonButton3Fazy = new RibbonButton();
            this.ribbonLine3 = new RibbonLine();
            this.ribbonLine2 = new RibbonLine();
            this.ribbonLine7 = new RibbonLine();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.ribbonGroupAutoAddFaza.SuspendLayout();
            base.SuspendLayout();
            this.comboBoxTypSieci.Location = new Point(0x180, 0x5b);
            this.labelTypSieci.Location = new Point(0x153, 90);
            this.labelTypSieci.Size = new Size(0x27, 0x17);
            this.ribbonButton2.Location = new Point(0x1e5, 0x58);
            this.ribbonPanel1.Controls.Add(this.ribbonLine7);
            this.ribbonPanel1.Controls.Add(this.ribbonGroupAutoAddFaza);
            this.ribbonPanel1.Controls.Add(this.labelRa);
            this.ribbonPanel1.Controls.Add(this.comboBoxRa);
            this.ribbonPanel1.Controls.Add(this.labelUiso);
            this.ribbonPanel1.Controls.Add(this.comboBoxUiso);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
            this.ribbonPanel1.Size = new Size(0x450, 0xd3);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxUiso, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelUiso, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxRa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelRa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonGroupAutoAddFaza, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonLine7, 0);
            this.ribbonPanel3.Size = new Size(0x450, 30);
            this.labelTytulNaglowka.Size = new Size(0x431, 30);
            this.ribbonButton1.IsPressed = true;
            this.labelUwaga.AutoSize = true;
            this.labelUwaga.BackColor = Color.Transparent;
            this.labelUwaga.Location = new Point(12, 0x21);
            this.labelUwaga.Name = "labelUwaga";
            this.labelUwaga.Size = new Size(0x3f, 13);
            this.labelUwaga.TabIndex = 2;
            this.labelUwaga.Text = "labelUwaga";
            this.labelW01.AutoSize = true;
            this.labelW01.BackColor = Color.Transparent;
            this.labelW01.Location = new Point(12, 0x31);
            this.labelW01.Name = "labelW01";
            this.labelW01.Size = new Size(0x30, 13);
            this.labelW01.TabIndex = 3;
            this.labelW01.Text = "labelP06";
            this.labelUiso.AutoSize = true;
            this.labelUiso.BackColor = Color.Transparent;
            this.labelUiso.Location = new Point(0xa9, 0x5b);
            this.labelUiso.Name = "labelUiso";
            this.labelUiso.Padding = new Padding(4);
            this.labelUiso.Size = new Size(0x3a, 0x15);
            this.labelUiso.TabIndex = 6;
            this.labelUiso.Text = "labelUiso";
            this.labelUiso.TextAlign = ContentAlignment.MiddleRight;
            this.comboBoxUiso.FormattingEnabled = true;
            this.comboBoxUiso.Location = new Point(0xde, 0x5c);
            this.comboBoxUiso.Name = "comboBoxUiso";
            this.comboBoxUiso.Size = new Size(0x5e, 0x15);
            this.comboBoxUiso.TabIndex = 7;
            this.ribbonButtonApplyConst.BackColor = Color.Transparent;
            this.ribbonButtonApplyConst.Image = (Image) resources.GetObject("ribbonButtonApplyConst.Image");
            this.ribbonButtonApplyConst.ImageAlign = ContentAlignment.TopCenter;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new Point(0x269, 90);
            this.ribbonButtonApplyConst.Margin = new Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new Padding(2);
            this.ribbonButtonApplyConst.Size = new Size(0x67, 0x37);
            this.ribbonButtonApplyConst.TabIndex = 10;
            this.ribbonButtonApplyConst.TextAlign = ContentAlignment.BottomCenter;
            this.ribbonButtonApplyConst.Click += new EventHandler(this.ribbonButtonApplyConst_Click);
            this.labelRa.AutoSize = true;
            this.labelRa.BackColor = Color.Transparent;
            this.labelRa.Location = new Point(12, 0x5b);
            this.labelRa.Name = "labelRa";
            this.labelRa.Padding = new Padding(4);
            this.labelRa.Size = new Size(0x33, 0x15);
            this.labelRa.TabIndex = 11;
            this.labelRa.Text = "labelRa";
            this.labelRa.TextAlign = ContentAlignment.MiddleRight;
            this.comboBoxRa.FormattingEnabled = true;
            this.comboBoxRa.Location = new Point(0x45, 0x5c);
            this.comboBoxRa.Name = "comboBoxRa";
            this.comboBoxRa.Size = new Size(0x5e, 0x15);
            this.comboBoxRa.TabIndex = 12;
            this.ribbonButtonFaza1.IsFlat = false;
            this.ribbonButtonFaza1.IsHover = false;
            this.ribbonButtonFaza1.IsPressed = false;
            this.ribbonButtonFaza1.Location = new Point(6, 4);
            this.ribbonButtonFaza1.Margin = new Padding(1);
            this.ribbonButtonFaza1.Name = "ribbonButtonFaza1";
            this.ribbonButtonFaza1.Padding = new Padding(2);
            this.ribbonButtonFaza1.Size = new Size(0x4a, 0x16);
            this.ribbonButtonFaza1.TabIndex = 13;
            this.ribbonButtonFaza1.Text = "ribbonButtonFaza1";
            this.ribbonButtonFaza1.TextAlign = ContentAlignment.MiddleCenter;
            this.ribbonButtonFaza1.Click += new EventHandler(this.ribbonButtonFaza1_Click);
            this.ribbonButtonFaza2.IsFlat = false;
            this.ribbonButtonFaza2.IsHover = false;
            this.ribbonButtonFaza2.IsPressed = false;
            this.ribbonButtonFaza2.Location = new Point(6, 0x1b);
            this.ribbonButtonFaza2.Margin = new Padding(1);
            this.ribbonButtonFaza2.Name = "ribbonButtonFaza2";
            this.ribbonButtonFaza2.Padding = new Padding(2);
            this.ribbonButtonFaza2.Size = new Size(0x4a, 0x16);
            this.ribbonButtonFaza2.TabIndex = 14;
            this.ribbonButtonFaza2.Text = "ribbonButtonFaza1";
            this.ribbonButtonFaza2.TextAlign = ContentAlignment.MiddleCenter;
            this.ribbonButtonFaza2.Click += new EventHandler(this.ribbonButtonFaza2_Click);
            this.ribbonButtonFaza3.IsFlat = false;
            this.ribbonButtonFaza3.IsHover = false;
            this.ribbonButtonFaza3.IsPressed = false;
            this.ribbonButtonFaza3.Location = new Point(6, 50);
            this.ribbonButtonFaza3.Margin = new Padding(1);
            this.ribbonButtonFaza3.Name = "ribbonButtonFaza3";
            this.ribbonButtonFaza3.Padding = new Padding(2);
            this.ribbonButtonFaza3.Size = new Size(0x4a, 0x16);
            this.ribbonButtonFaza3.TabIndex = 15;
            this.ribbonButtonFaza3.Text = "ribbonButtonFaza3";
            this.ribbonButtonFaza3.TextAlign = ContentAlignment.MiddleCenter;
            this.ribbonButtonFaza3.Click += new EventHandler(this.ribbonButtonFaza3_Click);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.checkBoxAddAsNewRow);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.ribbonLine4);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.checkBoxAddFaza);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.comboBoxFazaValue);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.checkBoxOdchylenie);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.comboBoxOdchylenieValue);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.textBoxOdchylenieValue);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.labelWartosc);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.textBoxFazaValue);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.ribbonButton3Fazy);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.ribbonLine3);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.ribbonLine2);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.ribbonButtonFaza1);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.ribbonButtonFaza3);
            this.ribbonGroupAutoAddFaza.Controls.Add(this.ribbonButtonFaza2);
            this.ribbonGroupAutoAddFaza.Location = new Point(8, 0x75);
            this.ribbonGroupAutoAddFaza.Margin = new Padding(1);
            this.ribbonGroupAutoAddFaza.Name = "ribbonGroupAutoAddFaza";
            this.ribbonGroupAutoAddFaza.Size = new Size(0x23c, 90);
            this.ribbonGroupAutoAddFaza.TabIndex = 0x10;
            this.ribbonGroupAutoAddFaza.TabStop = false;
            this.ribbonGroupAutoAddFaza.Text = "ribbonGroupAutoAddFaza";
            this.checkBoxAddAsNewRow.AutoSize = true;
            this.checkBoxAddAsNewRow.Location = new Point(0x177, 10);
            this.checkBoxAddAsNewRow.Name = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.Size = new Size(0x95, 0x11);
            this.checkBoxAddAsNewRow.TabIndex = 0x1d;
            this.checkBoxAddAsNewRow.Text = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.UseVisualStyleBackColor = true;
            this.checkBoxAddAsNewRow.CheckedChanged += new EventHandler(this.checkBoxAddAsNewRow_CheckedChanged);
            this.ribbonLine4.Location = new Point(0x16c, 4);
            this.ribbonLine4.Name = "ribbonLine4";
            this.ribbonLine4.Polozenie = LinearGradientMode.Vertical;
            this.ribbonLine4.Size = new Size(6, 0x42);
            this.ribbonLine4.TabIndex = 0x1b;
            this.ribbonLine4.Text = "ribbonLine4";
            this.checkBoxAddFaza.AutoSize = true;
            this.checkBoxAddFaza.Enabled = false;
            this.checkBoxAddFaza.Location = new Point(0x18b, 0x21);
            this.checkBoxAddFaza.Name = "checkBoxAddFaza";
            this.checkBoxAddFaza.Size = new Size(0x74, 0x11);
            this.checkBoxAddFaza.TabIndex = 0x1a;
            this.checkBoxAddFaza.Text = "checkBoxAddFaza";
            this.checkBoxAddFaza.UseVisualStyleBackColor = true;
            this.comboBoxFazaValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFazaValue.FormattingEnabled = true;
            this.comboBoxFazaValue.Items.AddRange(new object[] { "Auto", "Ω", "kΩ", "MΩ", "GΩ" });
            this.comboBoxFazaValue.Location = new Point(0x139, 6);
            this.comboBoxFazaValue.Name = "comboBoxFazaValue";
            this.comboBoxFazaValue.Size = new Size(50, 0x15);
            this.comboBoxFazaValue.TabIndex = 0x19;
            this.checkBoxOdchylenie.AutoSize = true;
            this.checkBoxOdchylenie.Location = new Point(0x9e, 0x20);
            this.checkBoxOdchylenie.Name = "checkBoxOdchylenie";
            this.checkBoxOdchylenie.Size = new Size(0x7f, 0x11);
            this.checkBoxOdchylenie.TabIndex = 0x18;
            this.checkBoxOdchylenie.Text = "checkBoxOdchylenie";
            this.checkBoxOdchylenie.UseVisualStyleBackColor = true;
            this.checkBoxOdchylenie.CheckedChanged += new EventHandler(this.checkBoxOdchylenie_CheckedChanged);
            this.comboBoxOdchylenieValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOdchylenieValue.FormattingEnabled = true;
            this.comboBoxOdchylenieValue.Items.AddRange(new object[] { "Auto", "%", "Ω", "kΩ", "MΩ", "GΩ" });
            this.comboBoxOdchylenieValue.Location = new Point(0x139, 0x1d);
            this.comboBoxOdchylenieValue.Name = "comboBoxOdchylenieValue";
            this.comboBoxOdchylenieValue.Size = new Size(50, 0x15);
            this.comboBoxOdchylenieValue.TabIndex = 0x17;
            this.textBoxOdchylenieValue.Location = new Point(0xf7, 30);
            this.textBoxOdchylenieValue.Name = "textBoxOdchylenieValue";
            this.textBoxOdchylenieValue.Size = new Size(60, 20);
            this.textBoxOdchylenieValue.TabIndex = 0x16;
            this.textBoxOdchylenieValue.TextChanged += new EventHandler(this.textBoxOdchylenieValue_TextChanged);
            this.labelWartosc.AutoSize = true;
            this.labelWartosc.Location = new Point(0xaf, 9);
            this.labelWartosc.Name = "labelWartosc";
            this.labelWartosc.Size = new Size(0x45, 13);
            this.labelWartosc.TabIndex = 20;
            this.labelWartosc.Text = "labelWartosc";
            this.textBoxFazaValue.Location = new Point(0xf7, 6);
            this.textBoxFazaValue.Name = "textBoxFazaValue";
            this.textBoxFazaValue.Size = new Size(60, 20);
            this.textBoxFazaValue.TabIndex = 0x13;
            this.textBoxFazaValue.TextChanged += new EventHandler(this.textBoxFazaValue_TextChanged);
            this.ribbonButton3Fazy.IsFlat = false;
            this.ribbonButton3Fazy.IsHover = false;
            this.ribbonButton3Fazy.IsPressed = false;
            this.ribbonButton3Fazy.Location = new Point(0x57, 4);
            this.ribbonButton3Fazy.Margin = new Padding(1);
            this.ribbonButton3Fazy.Name = "ribbonButton3Fazy";
            this.ribbonButton3Fazy.Padding = new Padding(2);
            this.ribbonButton3Fazy.Size = new Size(0x40, 0x43);
            this.ribbonButton3Fazy.TabIndex = 0x12;
            this.ribbonButton3Fazy.Text = "ribbonButton3Fazy";
            this.ribbonButton3Fazy.TextAlign = ContentAlignment.MiddleCenter;
            this.ribbonButton3Fazy.Click += new EventHandler(this.ribbonButton3Fazy_Click);
            this.ribbonLine3.Location = new Point(0x98, 5);
            this.ribbonLine3.Name = "ribbonLine3";
            this.ribbonLine3.Polozenie = LinearGradientMode.Vertical;
            this.ribbonLine3.Size = new Size(6, 0x42);
            this.ribbonLine3.TabIndex = 0x11;
            this.ribbonLine3.Text = "ribbonLine3";
            this.ribbonLine2.Location = new Point(80, 5);
            this.ribbonLine2.Name = "ribbonLine2";
            this.ribbonLine2.Polozenie = LinearGradientMode.Vertical;
            this.ribbonLine2.Size = new Size(5, 0x42);
            this.ribbonLine2.TabIndex = 0x10;
            this.ribbonLine2.Text = "ribbonLine2";
            this.ribbonLine7.Location = new Point(0x248, 0x92);
            this.ribbonLine7.Name = "ribbonLine7";
            this.ribbonLine7.Polozenie = LinearGradientMode.Horizontal;
            this.ribbonLine7.Size = new Size(0x88, 10);
            this.ribbonLine7.TabIndex = 0x13;
            this.ribbonLine7.Text = "ribbonLine7";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x337, 0x274);
            base.KeyPreview = true;
            base.Name = "classFrmR08";
            this.Text = "classFrmR04";
            base.FormClosed += new FormClosedEventHandler(this.classFrmR03_1_FormClosed);
            base.KeyDown += new KeyEventHandler(this.classFrmR08_KeyDown);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ribbonGroupAutoAddFaza.ResumeLayout(false);
            this.ribbonGroupAutoAddFaza.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
