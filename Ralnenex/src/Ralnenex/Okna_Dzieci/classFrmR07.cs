/*
 * Drives one report page of insulation resistance readings shown in a grid. It covers the group's
 * test voltage and Ra fields, the mapping of meter records into row readings, and buttons or
 * Ctrl+1 to Ctrl+4 that add or overwrite single- or three-phase rows with generated values. The
 * constructor creates the report object t, loads values, columns and rows through it, then
 * restores the quick-fill settings from Program.defaultSetting, which the FormClosing handler
 * writes back. DodajFaze combines DajStale's constants with DajWartosc's cell texts in one
 * DataStorage and hands it to t to insert or overwrite. UstawEnableWstawianieAutoFazy runs
 * whenever the value, deviation or grid selection changes and decides whether the insert buttons
 * are usable. UstalKolorTlaKomorki hides the unused columns of single-phase rows by painting them
 * in the grid background colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing.Drawing2D;

namespace RalneNex.Okna_Dzieci
{
    /// <summary>
    /// Insulation resistance page: test voltage and required minimum per group, phase-to-phase and
    /// phase-to-PEN readings, and quick filling of single- or three-phase circuits.
    /// </summary>
    internal class classFrmR07 : classFrmR3Czesciowy
    {
        #region -- zmienne --
        /// <summary>
        /// Section key for this page's localised control texts.
        /// </summary>
        private string nazwa_strony = "Rap_Str7";

        /// <summary>
        /// One shared instance, because Random objects created in quick succession on .NET
        /// Framework get the same time-based seed and would repeat the same spread.
        /// </summary>
        private static Random losowanie = new Random();
        #endregion

        #region -- metody --
        public classFrmR07()
        {
            // Creates every control the rest of the constructor reads, fills or localises, so it
            // must come first.
            InitializeComponent();
            NaglowekHeight = 210;
            
            //ustaw przycisk konfiguracji jako wyciśnięty
            this.ribbonButton1.IsPressed = Program.defaultSetting.R07_ButtonNaglowek;
            // The handler is called directly, with null sender and arguments, after IsPressed has
            // been restored. It therefore runs for the stored state rather than waiting for a
            // click.
            this.ribbonButton1_Click(null, null);
            
            // Runs after InitializeComponent so that all the controls it walks through already
            // exist.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.nazwa_strony);
            // The report-name entry is keyed by the enum member name of R07, and "!!!" is passed
            // as the fallback text.
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, System.Enum.GetName(typeof(EnumRaportow), EnumRaportow.R07), "!!!");

            // t must exist before the values, columns and rows below are loaded through it.
            t = new Raport7(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            // Cleared before loading. WczytajWartosciDoFormularza clears it once more after the
            // base class has loaded the values.
            modified = false;
            WczytajUiso();
            WczytajRa();
            WczytajWartosciDoFormularza();

            // With automatic generation off, only the columns that WczytajKolumny creates for this
            // report's name appear in the grid.
            dataGridView1.AutoGenerateColumns = false;
            WczytajKolumny(t.NazwaStringRaportu);

            // Rows are loaded only after the columns exist, so each value lands in a named column.
            LoadDataTable();

            //przypisanie wartosci computowatych dla Auto Add Faza
            this.textBoxFazaValue.Text = Program.defaultSetting.R07R08Value;
            // Setting these texts raises their TextChanged handlers whenever the text actually
            // changes. UstawEnableWstawianieAutoFazy can therefore run here already, before the
            // SelectionChanged handler is attached.
            this.textBoxOdchylenieValue.Text = Program.defaultSetting.R07R08OdchylenieValue;
            // The stored unit is selected only if it is still in the list. Otherwise the drop-down
            // keeps no selection.
            if (comboBoxFazaValue.Items.IndexOf(Program.defaultSetting.R07R08ValueUnit.ToString()) > -1)
                this.comboBoxFazaValue.SelectedIndex = this.comboBoxFazaValue.Items.IndexOf(Program.defaultSetting.R07R08ValueUnit.ToString());
            if (comboBoxOdchylenieValue.Items.IndexOf(Program.defaultSetting.R07R08OdchylenieUnit.ToString()) > -1)
                this.comboBoxOdchylenieValue.SelectedIndex = this.comboBoxOdchylenieValue.Items.IndexOf(Program.defaultSetting.R07R08OdchylenieUnit.ToString());
            
            // Setting this raises checkBoxOdchylenie_CheckedChanged only when the stored value
            // differs from the designer's unchecked state. The deviation fields are then set to
            // match, and the insert check runs again.
            this.checkBoxOdchylenie.Checked = Program.defaultSetting.R07R08Odchylenie;
            // Restored before checkBoxAddAsNewRow, while it may still be disabled. A disabled
            // CheckBox still accepts Checked from code, so the stored choice survives.
            this.checkBoxAddFaza.Checked = Program.defaultSetting.R07R08AddFaza;
            // Setting this raises checkBoxAddAsNewRow_CheckedChanged when the value changes, which
            // enables checkBoxAddFaza. The designer starts that box disabled.
            this.checkBoxAddAsNewRow.Checked = Program.defaultSetting.R07R08AddAsNewRow;

            // Attached after LoadDataTable, so selection changes while loading do not call it.
            this.dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChanged);

        }

        /// <summary>
        /// One reading per single-phase circuit and six per three-phase circuit (three
        /// phase-to-phase, three phase-to-PEN).
        /// </summary>
        internal override void ChceDaneFazowe(out int iloscDanych1, out int iloscDanych3)
        {
            iloscDanych1 = 1;
            iloscDanych3 = 6;
        }

        /// <summary>
        /// Groups meter records into one dictionary per grid row. ktoraFaza 1 to 3 selects one PEN
        /// column, and 4 selects all six. Example: ktoraFaza 2 with three records that each hold
        /// RISO_R1 gives three dictionaries. Each has R07_L2PEN, the test voltage when present, and
        /// the other five readings as empty strings.
        /// </summary>
        internal override List<Dictionary<string, string>> PrzypiszDaneFazowe(int ktoraFaza, List<Dictionary<string, string>> daneZmiernika)
        {
            List<Dictionary<string, string>> lista = new List<Dictionary<string, string>>();
            string[] nazwyPomiarow; string[] nazwyNiepotrzebnychPomiarow;

            // Must agree with ChceDaneFazowe: one reading for a single phase, six when ktoraFaza
            // is 4.
            int iloscPotrzebnychWiazekDanych = 1;
            if (ktoraFaza == 4)
            {
                iloscPotrzebnychWiazekDanych = 6;
            }

            switch (ktoraFaza)
            {
                case 1:
                    nazwyPomiarow = new string[] { "R07_L1PEN" };
                    nazwyNiepotrzebnychPomiarow = new string[] { "R07_L2PEN", "R07_L3PEN", "R07_L1L2", "R07_L2L3", "R07_L3L1" };
                    break;
                case 2:
                    nazwyPomiarow = new string[] { "R07_L2PEN" };
                    nazwyNiepotrzebnychPomiarow = new string[] { "R07_L1PEN", "R07_L3PEN", "R07_L1L2", "R07_L2L3", "R07_L3L1" };
                    break;
                case 3:
                    nazwyPomiarow = new string[] { "R07_L3PEN" };
                    nazwyNiepotrzebnychPomiarow = new string[] { "R07_L1PEN", "R07_L2PEN", "R07_L1L2", "R07_L2L3", "R07_L3L1" };
                    break;
                case 4:
                    nazwyPomiarow = new string[] { "R07_L1L2", "R07_L2L3", "R07_L3L1", "R07_L1PEN", "R07_L2PEN", "R07_L3PEN" };
                    nazwyNiepotrzebnychPomiarow = new string[] {  };
                    break;
                default:
                    nazwyPomiarow = new string[]{};
                    nazwyNiepotrzebnychPomiarow = new string[] { };
                    break;
            }

            // Created lazily and reset after each closed bundle, so successive records keep
            // feeding the same dictionary until it is full.
            Dictionary<string, string> slownik = null;
            for (int i = 0; i < daneZmiernika.Count; i++)
            {
                if (slownik == null)
                {
                    slownik = new Dictionary<string, string>();
                }

                // Records without RISO_R1 do not advance the slot, so readings fill nazwyPomiarow
                // strictly in arrival order. In the three-phase case that order is L1L2, L2L3,
                // L3L1, L1PEN, L2PEN, L3PEN.
                if (daneZmiernika[i].ContainsKey("RISO_R1"))
                {
                    // slownik.Count is the index of the next free slot, because only readings are
                    // added before a bundle closes. In the three-phase case, the fourth RISO_R1
                    // goes to R07_L1PEN.
                    slownik.Add(nazwyPomiarow[slownik.Count], daneZmiernika[i]["RISO_R1"]);
                }

                // A bundle closes only when all required readings are in. The test voltage is
                // taken from the record that completed it, and a trailing incomplete bundle is
                // dropped.
                if (slownik.Count == iloscPotrzebnychWiazekDanych)
                {
                    // The voltage comes from RISO_UNOM or RISO_UN on the completing record. If the
                    // record has neither, the bundle carries no R07_Uiso.
                    if (daneZmiernika[i].ContainsKey("RISO_UNOM"))
                    {
                        slownik.Add("R07_Uiso", daneZmiernika[i]["RISO_UNOM"]);
                    }
                    if (daneZmiernika[i].ContainsKey("RISO_UN"))
                    {
                        slownik.Add("R07_Uiso", daneZmiernika[i]["RISO_UN"]);
                    }
                    // Unneeded columns get empty strings, so a single-phase bundle clears the
                    // other five readings instead of leaving old values.
                    for (int j = 0; j < nazwyNiepotrzebnychPomiarow.Length; j++)
                    {
                        slownik.Add(nazwyNiepotrzebnychPomiarow[j], "");
                    }


                    lista.Add(slownik);
                    // Reset so the next record starts a new bundle instead of adding to a finished
                    // one.
                    slownik = null;
                }
            }

            // An empty list comes back when daneZmiernika is empty or when no bundle was
            // completed.
            return lista;
        }

        /// <summary>
        /// The insert buttons depend on the grid having a current cell, so every selection change
        /// re-evaluates them.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            this.UstawEnableWstawianieAutoFazy();
        }

        /// <summary>
        /// Fills the test voltage combo box. Suggestions come only from the list items, but because
        /// the box keeps the default DropDown style, any text can still be typed.
        /// </summary>
        private void WczytajUiso()
        {
            this.comboBoxUiso.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxUiso.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // The suggestions are the entries of the shared R00_Uiso dictionary.
            this.comboBoxUiso.Items.AddRange(Program.slowniki.DajSlownik("R00_Uiso").ToArray());

            // Set as Text rather than SelectedIndex, so a stored default that is not in the list
            // still shows.
            this.comboBoxUiso.Text = Program.defaultSetting.UisoDefault.ToString();
        }

        /// <summary>
        /// Offers three fixed Ra choices. As with the voltage, a stored default is shown as text
        /// even when it is not one of them.
        /// </summary>
        private void WczytajRa()
        {
            this.comboBoxRa.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxRa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Formatted with the current culture, matching the float.TryParse in DajStale.
            this.comboBoxRa.Items.Add((0.25).ToString());
            this.comboBoxRa.Items.Add((0.5).ToString());
            this.comboBoxRa.Items.Add((1.0).ToString());

            this.comboBoxRa.Text = Program.defaultSetting.RaDefault.ToString();
        }


        /// <summary>
        /// Enables or disables the group constants together. When a row is current, it also copies
        /// that row's voltage and Ra into the fields, so they show the values already stored for
        /// that row.
        /// </summary>
        protected override void UstawDaneOgolne(bool enable)
        {
            this.comboBoxUiso.Enabled = enable;
            this.comboBoxRa.Enabled = enable;
            this.ribbonButtonApplyConst.Enabled = enable;

            if (dataGridView1.CurrentRow != null)
            {
                // Converts the current row's stored values, with their column units, to V and MΩ,
                // the units DajStale appends.
                string s = dataGridView1.CurrentRow.Cells["R07_Uiso"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R07_Uiso");
                Raport.DajWartoscWJednosceSpecjalnej(s, "V", "-1", out s);
                this.comboBoxUiso.Text = s;

                s = dataGridView1.CurrentRow.Cells["R07_Ra"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R07_Ra");
                Raport.DajWartoscWJednosceSpecjalnej(s, "MΩ", "-1", out s);
                this.comboBoxRa.Text = s;
            }
        }

        /// <summary>
        /// Builds the constants written with each measurement, R07_Uiso and R07_Ra.
        /// ribbonButtonApplyConst_Click and DodajFaze both pass its result on to t.
        /// </summary>
        protected override DataStorage DajStale()
        {
            float wartosc;
            DataStorage wynik = new DataStorage();
            
            
            // Returns null instead of a partial result when either field is not a number.
            if (!float.TryParse(this.comboBoxUiso.Text, out wartosc))
            {
                toolTip1.Show("aaa", this.comboBoxUiso);
                toolTip1.Hide(this.comboBoxUiso);
                // The message stays for 3000 ms beside the field that failed. The voltage is
                // checked first, so only one message shows at a time.
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), this.comboBoxUiso, 3000);
                return null;
            }
            
            // Stored as typed plus a fixed unit: test voltage in V, Ra in MΩ.
            wynik.AddCell("R07_Uiso", this.comboBoxUiso.Text + " V");
            
            if (!float.TryParse(this.comboBoxRa.Text, out wartosc))
            {
                toolTip1.Show("aaa", this.comboBoxRa);
                toolTip1.Hide(this.comboBoxRa);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), this.comboBoxRa, 3000);
                return null;
            }
            wynik.AddCell("R07_Ra", this.comboBoxRa.Text + " MΩ");
            

            return wynik;

        }

        /// <summary>
        /// Resets modified after the base class has filled the controls, so the loaded values do
        /// not count as an edit.
        /// </summary>
        protected override void WczytajWartosciDoFormularza()
        {
            base.WczytajWartosciDoFormularza();

            modified = false;
        }

        protected override void ZapiszWartosciZformularza()
        {
            base.ZapiszWartosciZformularza();

        }

        private void classFrmR03_1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Przy FormClosing, nie FormClosed: pod Mono okno MDI jest zwalniane przed FormClosed
            // i puste pola nadpisywały wartości domyślne (Rdop/Ra pusta w następnym oknie).
            // The page's settings are kept for the next time the form opens.
            Program.defaultSetting.R07_ButtonNaglowek = this.ribbonButton1.IsPressed;
            // Ra and Uiso are stored exactly as typed, whether or not they parse. WczytajRa and
            // WczytajUiso show that text again the next time the form opens.
            Program.defaultSetting.RaDefault = this.comboBoxRa.Text;
            Program.defaultSetting.UisoDefault = this.comboBoxUiso.Text;
            Program.defaultSetting.R07R08AddFaza = this.checkBoxAddFaza.Checked;
            Program.defaultSetting.R07R08AddAsNewRow = this.checkBoxAddAsNewRow.Checked;
            Program.defaultSetting.R07R08Odchylenie = this.checkBoxOdchylenie.Checked;
            Program.defaultSetting.R07R08OdchylenieUnit = this.comboBoxOdchylenieValue.Text;
            Program.defaultSetting.R07R08OdchylenieValue = this.textBoxOdchylenieValue.Text;
            Program.defaultSetting.R07R08Value = this.textBoxFazaValue.Text;
            Program.defaultSetting.R07R08ValueUnit = this.comboBoxFazaValue.Text;

            Program.defaultSetting.Save();
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, Backspace and the current culture's currency decimal separator get
            // through. Any other key is swallowed.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                if (e.KeyChar.ToString() != NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator)
                    e.Handled = true;
            }

        }

        public override void Zamknij()
        {
            // Data is saved only when something changed, and t is disposed before the form closes.
            if (modified)
            {
                // The form's values are written into t before t saves, so ZapiszDane includes
                // them.
                ZapiszWartosciZformularza();
                t.ZapiszDane();
            }
            // t is disposed whether or not anything was saved.
            t.Dispose();
            this.Close();
            base.Dispose();
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            // Without a current cell there is no group to update.
            if (dataGridView1.CurrentCell == null)
                return;
            // Applies the test voltage and Ra to every row in the current row's group, together
            // with the selected network type.
            t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(), this.comboBoxTypSieci.SelectedIndex);
            // Repaints the grid so the group's new constants appear at once.
            dataGridView1.Refresh();
        }


        /// <summary>
        /// Receives the painting arguments by reference and changes only the colours in
        /// e.CellStyle. The cell values themselves are never touched.
        /// </summary>
        protected override void UstalKolorTlaKomorki(ref DataGridViewCellPaintingEventArgs e)
        {
            // Row header cells keep their normal colours.
            if (e.ColumnIndex == -1)
            {
                return;
            }

            // Each row lists the columns that stay empty in a single-phase circuit on L1, L2 or
            // L3. That is all six readings except that line's PEN reading.
            string[][] obwody = new string[3][];
            obwody[0] = new string[] { "R07_L1L2", "R07_L2L3", "R07_L3L1", "R07_L2PEN", "R07_L3PEN" };
            obwody[1] = new string[] { "R07_L1L2", "R07_L2L3", "R07_L3L1", "R07_L1PEN", "R07_L3PEN" };
            obwody[2] = new string[] { "R07_L1L2", "R07_L2L3", "R07_L3L1", "R07_L1PEN", "R07_L2PEN" };

            // ktoryObwod ends at k+1 only when exactly one of the three sets is fully empty for
            // this row. A second match drops it to 0, so a row with every reading empty is never
            // hidden.
            int ktoryObwod = -1; bool pusteKomorki = true;
            for (int k = 0; k < 3; k++)
            {
                // Only sets that contain the column being painted are tested, so a column can be
                // hidden only by a set it belongs to. The three phase-to-phase columns are in all
                // three sets. Example: in a row with only L2PEN filled, painting L2PEN tests sets
                // 1 and 3. Both contain L2PEN, which is not empty, so ktoryObwod stays -1 and the
                // reading stays visible.
                if (Array.IndexOf(obwody[k], dataGridView1.Columns[e.ColumnIndex].Name) > -1)
                {
                    pusteKomorki = true;
                    for (int i = 0; i < obwody[k].Length; i++)
                    {
                        if (dataGridView1.Rows[e.RowIndex].Cells[obwody[k][i]].Value.ToString() != "")
                        {
                            pusteKomorki = false;
                            break;
                        }
                    }
                    if (pusteKomorki == true)
                    {
                        if (ktoryObwod != -1)
                        {
                            ktoryObwod = 0;
                        }
                        else
                        {
                            ktoryObwod = k + 1;
                        }
                    }
                }
            }

            // Painting every colour with the grid background hides the unused columns of a
            // single-phase row without clearing their values. For example, a row with only L1PEN
            // filled hides L1L2, L2L3, L3L1, L2PEN and L3PEN.
            if (ktoryObwod > 0)
            {
                e.CellStyle.BackColor = dataGridView1.BackgroundColor;
                e.CellStyle.SelectionBackColor = dataGridView1.BackgroundColor;
                e.CellStyle.ForeColor = dataGridView1.BackgroundColor;
                e.CellStyle.SelectionForeColor = dataGridView1.BackgroundColor;
            }

        }

        /// <summary>
        /// The deviation controls follow the box. The shared check then runs because whether the
        /// deviation text counts depends on this box.
        /// </summary>
        private void checkBoxOdchylenie_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxOdchylenieValue.Enabled = this.checkBoxOdchylenie.Checked;
            this.comboBoxOdchylenieValue.Enabled = this.checkBoxOdchylenie.Checked;
            this.UstawEnableWstawianieAutoFazy();
        }

        /// <summary>
        /// Colours the value and deviation boxes red when their text does not parse as float. It
        /// enables the unit and deviation controls only when the value parses, then sets the four
        /// insert buttons from the result.
        /// </summary>
        private void UstawEnableWstawianieAutoFazy()
        {
            float tmpFloat;
            bool wstaw = true;
            //podmiana kolorów
            if (!float.TryParse(this.textBoxFazaValue.Text, out tmpFloat))
            {
                // An unparseable value turns red and locks the unit and deviation controls until
                // it parses again.
                this.textBoxFazaValue.ForeColor = Color.Red;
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
            // The deviation text is checked only while its box is ticked. An unticked deviation
            // never turns red and never blocks insertion.
            if (this.checkBoxOdchylenie.Checked && !float.TryParse(this.textBoxOdchylenieValue.Text, out tmpFloat))
            {
                this.textBoxOdchylenieValue.ForeColor = Color.Red;
                // A bad deviation blocks insertion only when the value is numeric. With value
                // "200" and deviation "x", wstaw becomes false. With value "abc", it stays true,
                // because DajWartosc applies no spread to non-numeric text.
                wstaw = !float.TryParse(this.textBoxFazaValue.Text, out tmpFloat);
            }
            else
            {
                this.textBoxOdchylenieValue.ForeColor = SystemColors.WindowText;
            }

            // The insert buttons need a current cell and, for a numeric value, a valid checked
            // deviation.
            if (dataGridView1.CurrentCell == null)
                wstaw = false;

            // All four buttons share one state, with no condition specific to a phase.
            this.ribbonButtonFaza1.Enabled = wstaw;
            this.ribbonButtonFaza2.Enabled = wstaw;
            this.ribbonButtonFaza3.Enabled = wstaw;
            this.ribbonButton3Fazy.Enabled = wstaw;
        }

        /// <summary>
        /// Both text boxes re-run the check on every change of text, so the buttons and colours
        /// follow typing.
        /// </summary>
        private void textBoxFazaValue_TextChanged(object sender, EventArgs e)
        {
            UstawEnableWstawianieAutoFazy();
        }

        private void textBoxOdchylenieValue_TextChanged(object sender, EventArgs e)
        {
            UstawEnableWstawianieAutoFazy();
        }

        /// <summary>
        /// Builds the text for one cell. It converts the value and the optional deviation to the
        /// base unit, applies a random spread, then formats the result in the column's unit and
        /// rounding. Each call draws its own random number, so the six three-phase cells differ.
        /// </summary>
        public string DajWartosc(string valueString, string valueUnit ,bool odchylenie, double odchylenieValue, string odchylenieUnit, string kolumna)
        {
            string wynikString = "";
            try
            {
                double wynikDouble = double.NaN;

                // "Auto" means the unit the target column uses.
                if (valueUnit == "Auto")
                {
                    valueUnit = t.JednostkiKolumn.Cell(kolumna);
                }

                // Text that is not a number goes through the unit conversion as it stands and is
                // returned with no spread.
                if (!double.TryParse(valueString, out wynikDouble))
                {
                    Raport.DajWartoscWJednosceSpecjalnej(valueString.ToString() + " " + valueUnit, t.JednostkiKolumn.Cell(kolumna), t.ZaokragleniaKolumn.Cell(kolumna), out valueString);
                    return valueString;
                }
                // From here on, wynikDouble and valueUnit hold the value in the base unit returned
                // by Raport, and the spread is computed in that unit.
                Raport.DajWartoscWJednostcePodstawowej(wynikDouble + " " + valueUnit, out wynikDouble, out valueUnit);

                if (odchylenie)
                {
                    if (odchylenieUnit == "%")
                    {
                        // A percentage is taken of the value already in the base unit and then
                        // carries that unit, so the conversion below leaves it as it is.
                        odchylenieValue = wynikDouble * odchylenieValue / 100;
                        odchylenieUnit = valueUnit;
                    }
                    // Checked after the percentage case, which has already replaced "%" with the
                    // base unit. Only a literal Auto picks the column's unit here.
                    if (odchylenieUnit == "Auto")
                    {
                        odchylenieUnit = t.JednostkiKolumn.Cell(kolumna);
                    }
                    // A deviation in a named unit is converted the same way, so the value and the
                    // deviation are in the same base unit before they are combined.
                    Raport.DajWartoscWJednostcePodstawowej(odchylenieValue + " " + odchylenieUnit, out odchylenieValue, out odchylenieUnit);
                    // The spread is uniform in [value - d, value + d). For example, 200 with a 10
                    // % deviation gives d = 20 and a result from 180 up to just under 220.
                    wynikDouble = wynikDouble + (losowanie.NextDouble() * odchylenieValue * 2) - odchylenieValue;
                }
                // The result is converted back to the target column's unit and rounded with that
                // column's rounding. wynikDouble.ToString uses the current culture, matching the
                // parse above.
                Raport.DajWartoscWJednosceSpecjalnej(wynikDouble.ToString() + " " + valueUnit, t.JednostkiKolumn.Cell(kolumna), t.ZaokragleniaKolumn.Cell(kolumna), out wynikString);
                return wynikString;
            }
            catch (Exception ex)
            {
                // Any failure is logged and yields an empty cell text, so the other cells of the
                // same circuit are still built.
                Logger.WriteError("Blad przy generowaniu wartości Fazy do wstawienia R08:" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Builds one measurement from the quick-fill fields. Depending on AddAsNewRow, it either
        /// inserts the measurement as a new row or overwrites the current row. nrFazy 0 means
        /// three-phase, and 1 to 3 the single line. Any exception is logged and reported with a
        /// generic read-error message.
        /// </summary>
        private void DodajFaze(int nrFazy)
        {
            try
            {
                // Without a current cell nothing happens. This is the same condition that disables
                // the buttons.
                if (dataGridView1.CurrentCell != null)
                {
                    bool AddAsNewRow = checkBoxAddAsNewRow.Checked;

                    int grupa = -1;
                    // A row whose group or id is not an integer is ignored without any message.
                    if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), out grupa))
                        return;

                    int id = -1;
                    if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_idLp"].Value.ToString(), out id))
                        return;

                    // A current row with an id below 1 cannot be overwritten, so it is always
                    // added as a new row, using id 1.
                    if (id < 1)
                    {
                        AddAsNewRow = true;
                        id = 1;
                    }

                    // Despite its name, this holds the phase value text, not the deviation.
                    string odchylenieString = this.textBoxFazaValue.Text;
                    double odchylenieDouble;
                    if (!double.TryParse(this.textBoxOdchylenieValue.Text, out odchylenieDouble))
                    {
                        // DajWartosc would add it to a numeric value as NaN.
                        if (checkBoxOdchylenie.Checked && double.TryParse(odchylenieString, out odchylenieDouble))
                            return;
                        // The NaN is used only when the box is ticked and the value is not
                        // numeric. In that case DajWartosc returns before the deviation is
                        // applied.
                        odchylenieDouble = double.NaN;
                    }

                    // Captured before anything is inserted, because inserting and moving the
                    // current cell change CurrentRow.
                    int rowIndex = dataGridView1.CurrentRow.Index;

                    // Every measurement written here carries the Uiso and Ra currently typed in
                    // the fields.
                    DataStorage warunki = DajStale();

                    // 0 fills all six readings for a three-phase circuit. 1 to 3 fill only that
                    // line's PEN reading and clear the other five.
                    switch (nrFazy)
                    {
                        case 0:
                            {

                                // Only new rows get a default circuit name. An overwrite sends no
                                // R00_Name.
                                if (AddAsNewRow)
                                    warunki.AddCell("R00_Name", Program.lang.ReadString("Informacje_Ogolne", "obwod3fazowy", "obwod3fazowy"));

                                warunki.AddCell("R07_L1L2", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L1L2"));
                                warunki.AddCell("R07_L2L3", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L2L3"));
                                warunki.AddCell("R07_L3L1", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L3L1"));
                                warunki.AddCell("R07_L1PEN", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L1PEN"));
                                warunki.AddCell("R07_L2PEN", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L2PEN"));
                                warunki.AddCell("R07_L3PEN", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L3PEN"));

                                break;
                            }
                        case 1:
                            {
                                if (AddAsNewRow)
                                    warunki.AddCell("R00_Name", Program.lang.ReadString("Informacje_Ogolne", "obwod1fazowy", "obwod1fazowy"));

                                
                                // The other five readings are cleared with empty strings. That
                                // lets UstalKolorTlaKomorki recognise the row as single-phase on
                                // L1 and hide those columns.
                                warunki.AddCell("R07_L1L2", "");
                                warunki.AddCell("R07_L2L3", "");
                                warunki.AddCell("R07_L3L1", "");
                                warunki.AddCell("R07_L1PEN", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L1PEN"));
                                warunki.AddCell("R07_L2PEN", "");
                                warunki.AddCell("R07_L3PEN", "");

                                break;
                            }
                        case 2:
                            {
                                if (AddAsNewRow)
                                    warunki.AddCell("R00_Name", Program.lang.ReadString("Informacje_Ogolne", "obwod1fazowy", "obwod1fazowy"));

                                warunki.AddCell("R07_L1L2", "");
                                warunki.AddCell("R07_L2L3", "");
                                warunki.AddCell("R07_L3L1", "");
                                warunki.AddCell("R07_L1PEN", "");
                                warunki.AddCell("R07_L2PEN", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L2PEN"));
                                warunki.AddCell("R07_L3PEN", "");

                                break;
                            }
                        case 3:
                            {
                                if (AddAsNewRow)
                                    warunki.AddCell("R00_Name", Program.lang.ReadString("Informacje_Ogolne", "obwod1fazowy", "obwod1fazowy"));

                                warunki.AddCell("R07_L1L2", "");
                                warunki.AddCell("R07_L2L3", "");
                                warunki.AddCell("R07_L3L1", "");
                                warunki.AddCell("R07_L1PEN", "");
                                warunki.AddCell("R07_L2PEN", "");
                                warunki.AddCell("R07_L3PEN", DajWartosc(odchylenieString, this.comboBoxFazaValue.Text, checkBoxOdchylenie.Checked, odchylenieDouble, comboBoxOdchylenieValue.Text, "R07_L3PEN"));

                                break;
                            }
                    }

                    this.SuspendLayout();
                    dataGridView1.SuspendLayout();
                    // Detached while rows are inserted and the current cell moves, so the handler
                    // does not run for each intermediate selection. It is called once by hand
                    // after the insert and reattached at the end.
                    dataGridView1.SelectionChanged -= new EventHandler(this.dataGridView1_SelectionChanged); 

                    if (AddAsNewRow)
                    {
                        // checkBoxAddFaza chooses between appending at the end of the group and
                        // inserting above the current row.
                        if (checkBoxAddFaza.Checked)
                        {
                            // Appends at the end of the group and returns the new link id. A
                            // negative result leaves the grid untouched.
                            int nowePowiazanie = t.DodajPomiarManualnieNaKoncuSQL(grupa, warunki, 1, Program.MainForm.ribbonButtonAutoSymbol.IsPressed);
                            if (nowePowiazanie >= 0)
                            {
                                //poprawa wyliczeń
                                t.WyliczWynik(nowePowiazanie.ToString(), "ALL");
                                // The returned link id is turned into a grid row index through
                                // listaPowiazan. The blank grid row is then inserted where t
                                // placed the record.
                                nowePowiazanie = t.listaPowiazan.IndexOf(nowePowiazanie);
                                dataGridView1.Rows.Insert(nowePowiazanie, 1);
                                dataGridView1.CurrentCell = dataGridView1.Rows[nowePowiazanie].Cells["R00_Name"];
                                dataGridView1.CurrentRow.Selected = true;
                                // Scrolls the new row into view, since the end of a group may be
                                // off screen.
                                dataGridView1.FirstDisplayedCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["R00_Name"];
                                this.dataGridView1_SelectionChanged(null, null);
                                Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
                            }
                        }
                        else
                        {
                            // Inserts at the current row's position, pushing that row down.
                            if (t.DodajPomiarManualnieSQL(id, grupa, warunki,1))
                            {
                                dataGridView1.Rows.Insert(rowIndex, 1);
                                // The index-to-id map must be reloaded before
                                // listaPowiazan[rowIndex] is read, or it would still point at the
                                // row that used to be there.
                                t.LoadPowiazaniaIndexToID();
                                t.WyliczWynik(t.listaPowiazan[rowIndex].ToString(), "ALL");
                                dataGridView1.CurrentCell = dataGridView1.Rows[rowIndex].Cells["R00_Name"];
                                dataGridView1.CurrentRow.Selected = true;
                                this.dataGridView1_SelectionChanged(null, null);
                                Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
                            }
                        }
                        
                    }
                    else
                    {
                        // Overwrites the current measurement in place. The meter list holds one
                        // empty record because no meter reading is involved.
                        List<DataStorage> daneZmiernika = new List<DataStorage>();
                        daneZmiernika.Add(new DataStorage());
                        t.NadpiszPomiarAutomatycznieBezMiernika(id, grupa, warunki, daneZmiernika, 0);
                    }
                    // Repaints in every branch, including when t refused the insert, so the grid
                    // shows what t holds.
                    this.dataGridView1.Refresh();
                    dataGridView1.ResumeLayout();
                    this.ResumeLayout();
                    // The early returns above all occur before the handler is detached. Every path
                    // that gets here reattaches it exactly once.
                    this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged); 
                }
            }
            catch (Exception ex)
            {
                // The log names the phase number and the report. The user sees only a generic
                // read-error message.
                Logger.WriteError("Problem przy dodawaniu Fazy" + nrFazy + " w protkole:" + t.NazwaStringRaportu + ":\n" + ex.Message + ex.Source);
                System.Windows.Forms.MessageBox.Show(Program.lang.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The three line buttons pass their line number to DodajFaze, and the three-phase button
        /// passes 0.
        /// </summary>
        private void ribbonButtonFaza1_Click(object sender, EventArgs e)
        {
            DodajFaze(1);
        }

        private void ribbonButtonFaza2_Click(object sender, EventArgs e)
        {
            DodajFaze(2);

        }

        private void ribbonButtonFaza3_Click(object sender, EventArgs e)
        {
            DodajFaze(3);
        }

        private void ribbonButton3Fazy_Click(object sender, EventArgs e)
        {
            DodajFaze(0);
        }

        private void classFrmR07_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+1 to Ctrl+3 insert a single-phase circuit on L1 to L3, and Ctrl+4 a three-phase
            // one. KeyPreview lets the form see the keys before the grid. Only Ctrl alone counts,
            // so Ctrl+Shift does nothing.
            switch (e.KeyCode)
            {
                case Keys.D1:
                    {
                        if (e.Modifiers == Keys.Control)
                        {
                            // The handlers are called directly, so the shortcuts work whatever the
                            // buttons' Enabled state. DodajFaze's own current-cell check still
                            // applies.
                            ribbonButtonFaza1_Click(this.ribbonButtonFaza1, new EventArgs());
                            e.Handled = true;
                        }
                        break;
                    }
                case Keys.D2:
                    {
                        if (e.Modifiers == Keys.Control)
                        {
                            ribbonButtonFaza2_Click(this.ribbonButtonFaza2, new EventArgs());
                            e.Handled = true;
                        }
                        break;
                    }
                case Keys.D3:
                    {
                        if (e.Modifiers == Keys.Control)
                        {
                            ribbonButtonFaza3_Click(this.ribbonButtonFaza3, new EventArgs());
                            e.Handled = true;
                        }
                        break;
                    }
                case Keys.D4:
                    {
                        if (e.Modifiers == Keys.Control)
                        {
                            ribbonButton3Fazy_Click(this.ribbonButton3Fazy, new EventArgs());
                            e.Handled = true;
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            // Appending at the end of the group only applies to new rows, so that option is usable
            // only while AddAsNewRow is checked.
            this.checkBoxAddFaza.Enabled = this.checkBoxAddAsNewRow.Checked;
        }
        #endregion

        #region  -- kod wygenerowany przez projektnata --
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base class
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It places the voltage and Ra fields, the apply button and the
        /// quick-fill group on ribbonPanel1. It sets KeyPreview so that classFrmR07_KeyDown sees
        /// the Ctrl shortcuts, and it wires FormClosing and the control events handled above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR07));
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelW01 = new System.Windows.Forms.Label();
            this.labelUiso = new System.Windows.Forms.Label();
            this.comboBoxUiso = new System.Windows.Forms.ComboBox();
            this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
            this.labelRa = new System.Windows.Forms.Label();
            this.comboBoxRa = new System.Windows.Forms.ComboBox();
            this.ribbonGroupAutoAddFaza = new mRibbon.RibbonGroup();
            this.checkBoxAddAsNewRow = new System.Windows.Forms.CheckBox();
            this.ribbonLine4 = new mRibbon.RibbonLine();
            this.checkBoxAddFaza = new System.Windows.Forms.CheckBox();
            this.comboBoxFazaValue = new System.Windows.Forms.ComboBox();
            this.checkBoxOdchylenie = new System.Windows.Forms.CheckBox();
            this.comboBoxOdchylenieValue = new System.Windows.Forms.ComboBox();
            this.textBoxOdchylenieValue = new System.Windows.Forms.TextBox();
            this.labelWartosc = new System.Windows.Forms.Label();
            this.textBoxFazaValue = new System.Windows.Forms.TextBox();
            this.ribbonButton3Fazy = new mRibbon.RibbonButton();
            this.ribbonLine3 = new mRibbon.RibbonLine();
            this.ribbonLine2 = new mRibbon.RibbonLine();
            this.ribbonButtonFaza1 = new mRibbon.RibbonButton();
            this.ribbonButtonFaza3 = new mRibbon.RibbonButton();
            this.ribbonButtonFaza2 = new mRibbon.RibbonButton();
            this.ribbonLine7 = new mRibbon.RibbonLine();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.ribbonGroupAutoAddFaza.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.Location = new System.Drawing.Point(422, 92);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Location = new System.Drawing.Point(346, 91);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Location = new System.Drawing.Point(523, 89);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonLine7);
            this.ribbonPanel1.Controls.Add(this.ribbonGroupAutoAddFaza);
            this.ribbonPanel1.Controls.Add(this.labelRa);
            this.ribbonPanel1.Controls.Add(this.comboBoxRa);
            this.ribbonPanel1.Controls.Add(this.labelUiso);
            this.ribbonPanel1.Controls.Add(this.comboBoxUiso);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
            this.ribbonPanel1.Size = new System.Drawing.Size(1104, 213);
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
            // labelUiso
            // 
            this.labelUiso.AutoSize = true;
            this.labelUiso.BackColor = System.Drawing.Color.Transparent;
            this.labelUiso.Location = new System.Drawing.Point(169, 91);
            this.labelUiso.Name = "labelUiso";
            this.labelUiso.Padding = new System.Windows.Forms.Padding(4);
            this.labelUiso.Size = new System.Drawing.Size(58, 21);
            this.labelUiso.TabIndex = 6;
            this.labelUiso.Text = "labelUiso";
            this.labelUiso.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUiso
            // 
            this.comboBoxUiso.FormattingEnabled = true;
            this.comboBoxUiso.Location = new System.Drawing.Point(233, 92);
            this.comboBoxUiso.Name = "comboBoxUiso";
            this.comboBoxUiso.Size = new System.Drawing.Size(94, 21);
            this.comboBoxUiso.TabIndex = 7;
            // 
            // ribbonButtonApplyConst
            // 
            this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonApplyConst.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
            this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new System.Drawing.Point(617, 92);
            this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonApplyConst.Size = new System.Drawing.Size(103, 55);
            this.ribbonButtonApplyConst.TabIndex = 10;
            this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
            // 
            // labelRa
            // 
            this.labelRa.AutoSize = true;
            this.labelRa.BackColor = System.Drawing.Color.Transparent;
            this.labelRa.Location = new System.Drawing.Point(12, 91);
            this.labelRa.Name = "labelRa";
            this.labelRa.Padding = new System.Windows.Forms.Padding(4);
            this.labelRa.Size = new System.Drawing.Size(51, 21);
            this.labelRa.TabIndex = 11;
            this.labelRa.Text = "labelRa";
            this.labelRa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxRa
            // 
            this.comboBoxRa.FormattingEnabled = true;
            this.comboBoxRa.Location = new System.Drawing.Point(69, 92);
            this.comboBoxRa.Name = "comboBoxRa";
            this.comboBoxRa.Size = new System.Drawing.Size(94, 21);
            this.comboBoxRa.TabIndex = 12;
            // 
            // ribbonGroupAutoAddFaza
            // 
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
            this.ribbonGroupAutoAddFaza.Location = new System.Drawing.Point(8, 117);
            this.ribbonGroupAutoAddFaza.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupAutoAddFaza.Name = "ribbonGroupAutoAddFaza";
            this.ribbonGroupAutoAddFaza.Size = new System.Drawing.Size(572, 90);
            this.ribbonGroupAutoAddFaza.TabIndex = 17;
            this.ribbonGroupAutoAddFaza.TabStop = false;
            this.ribbonGroupAutoAddFaza.Text = "ribbonGroupAutoAddFaza";
            // 
            // checkBoxAddAsNewRow
            // 
            this.checkBoxAddAsNewRow.AutoSize = true;
            this.checkBoxAddAsNewRow.Location = new System.Drawing.Point(375, 10);
            this.checkBoxAddAsNewRow.Name = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.Size = new System.Drawing.Size(149, 17);
            this.checkBoxAddAsNewRow.TabIndex = 28;
            this.checkBoxAddAsNewRow.Text = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.UseVisualStyleBackColor = true;
            this.checkBoxAddAsNewRow.CheckedChanged += new System.EventHandler(this.checkBoxAddAsNewRow_CheckedChanged);
            // 
            // ribbonLine4
            // 
            this.ribbonLine4.Location = new System.Drawing.Point(364, 4);
            this.ribbonLine4.Name = "ribbonLine4";
            this.ribbonLine4.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ribbonLine4.Size = new System.Drawing.Size(6, 66);
            this.ribbonLine4.TabIndex = 27;
            this.ribbonLine4.Text = "ribbonLine4";
            // 
            // checkBoxAddFaza
            // 
            this.checkBoxAddFaza.AutoSize = true;
            this.checkBoxAddFaza.Enabled = false;
            this.checkBoxAddFaza.Location = new System.Drawing.Point(395, 33);
            this.checkBoxAddFaza.Name = "checkBoxAddFaza";
            this.checkBoxAddFaza.Size = new System.Drawing.Size(116, 17);
            this.checkBoxAddFaza.TabIndex = 26;
            this.checkBoxAddFaza.Text = "checkBoxAddFaza";
            this.checkBoxAddFaza.UseVisualStyleBackColor = true;
            // 
            // comboBoxFazaValue
            // 
            this.comboBoxFazaValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFazaValue.FormattingEnabled = true;
            this.comboBoxFazaValue.Items.AddRange(new object[] {
            "Auto",
            "Ω",
            "kΩ",
            "MΩ",
            "GΩ"});
            this.comboBoxFazaValue.Location = new System.Drawing.Point(313, 6);
            this.comboBoxFazaValue.Name = "comboBoxFazaValue";
            this.comboBoxFazaValue.Size = new System.Drawing.Size(50, 21);
            this.comboBoxFazaValue.TabIndex = 25;
            // 
            // checkBoxOdchylenie
            // 
            this.checkBoxOdchylenie.AutoSize = true;
            this.checkBoxOdchylenie.Location = new System.Drawing.Point(158, 32);
            this.checkBoxOdchylenie.Name = "checkBoxOdchylenie";
            this.checkBoxOdchylenie.Size = new System.Drawing.Size(127, 17);
            this.checkBoxOdchylenie.TabIndex = 24;
            this.checkBoxOdchylenie.Text = "checkBoxOdchylenie";
            this.checkBoxOdchylenie.UseVisualStyleBackColor = true;
            this.checkBoxOdchylenie.CheckedChanged += new System.EventHandler(this.checkBoxOdchylenie_CheckedChanged);
            // 
            // comboBoxOdchylenieValue
            // 
            this.comboBoxOdchylenieValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOdchylenieValue.FormattingEnabled = true;
            this.comboBoxOdchylenieValue.Items.AddRange(new object[] {
            "Auto",
            "%",
            "Ω",
            "kΩ",
            "MΩ",
            "GΩ"});
            this.comboBoxOdchylenieValue.Location = new System.Drawing.Point(313, 29);
            this.comboBoxOdchylenieValue.Name = "comboBoxOdchylenieValue";
            this.comboBoxOdchylenieValue.Size = new System.Drawing.Size(50, 21);
            this.comboBoxOdchylenieValue.TabIndex = 23;
            // 
            // textBoxOdchylenieValue
            // 
            this.textBoxOdchylenieValue.Location = new System.Drawing.Point(247, 30);
            this.textBoxOdchylenieValue.Name = "textBoxOdchylenieValue";
            this.textBoxOdchylenieValue.Size = new System.Drawing.Size(60, 20);
            this.textBoxOdchylenieValue.TabIndex = 22;
            this.textBoxOdchylenieValue.TextChanged += new System.EventHandler(this.textBoxOdchylenieValue_TextChanged);
            // 
            // labelWartosc
            // 
            this.labelWartosc.AutoSize = true;
            this.labelWartosc.Location = new System.Drawing.Point(175, 9);
            this.labelWartosc.Name = "labelWartosc";
            this.labelWartosc.Size = new System.Drawing.Size(69, 13);
            this.labelWartosc.TabIndex = 20;
            this.labelWartosc.Text = "labelWartosc";
            // 
            // textBoxFazaValue
            // 
            this.textBoxFazaValue.Location = new System.Drawing.Point(247, 6);
            this.textBoxFazaValue.Name = "textBoxFazaValue";
            this.textBoxFazaValue.Size = new System.Drawing.Size(60, 20);
            this.textBoxFazaValue.TabIndex = 19;
            this.textBoxFazaValue.TextChanged += new System.EventHandler(this.textBoxFazaValue_TextChanged);
            // 
            // ribbonButton3Fazy
            // 
            this.ribbonButton3Fazy.IsFlat = false;
            this.ribbonButton3Fazy.IsHover = false;
            this.ribbonButton3Fazy.IsPressed = false;
            this.ribbonButton3Fazy.Location = new System.Drawing.Point(87, 4);
            this.ribbonButton3Fazy.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton3Fazy.Name = "ribbonButton3Fazy";
            this.ribbonButton3Fazy.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton3Fazy.Size = new System.Drawing.Size(64, 67);
            this.ribbonButton3Fazy.TabIndex = 18;
            this.ribbonButton3Fazy.Text = "ribbonButton3Fazy";
            this.ribbonButton3Fazy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton3Fazy.Click += new System.EventHandler(this.ribbonButton3Fazy_Click);
            // 
            // ribbonLine3
            // 
            this.ribbonLine3.Location = new System.Drawing.Point(152, 5);
            this.ribbonLine3.Name = "ribbonLine3";
            this.ribbonLine3.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ribbonLine3.Size = new System.Drawing.Size(6, 66);
            this.ribbonLine3.TabIndex = 17;
            this.ribbonLine3.Text = "ribbonLine3";
            // 
            // ribbonLine2
            // 
            this.ribbonLine2.Location = new System.Drawing.Point(80, 5);
            this.ribbonLine2.Name = "ribbonLine2";
            this.ribbonLine2.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ribbonLine2.Size = new System.Drawing.Size(4, 66);
            this.ribbonLine2.TabIndex = 16;
            this.ribbonLine2.Text = "ribbonLine2";
            // 
            // ribbonButtonFaza1
            // 
            this.ribbonButtonFaza1.IsFlat = false;
            this.ribbonButtonFaza1.IsHover = false;
            this.ribbonButtonFaza1.IsPressed = false;
            this.ribbonButtonFaza1.Location = new System.Drawing.Point(6, 4);
            this.ribbonButtonFaza1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonFaza1.Name = "ribbonButtonFaza1";
            this.ribbonButtonFaza1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonFaza1.Size = new System.Drawing.Size(74, 22);
            this.ribbonButtonFaza1.TabIndex = 13;
            this.ribbonButtonFaza1.Text = "ribbonButtonFaza1";
            this.ribbonButtonFaza1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonFaza1.Click += new System.EventHandler(this.ribbonButtonFaza1_Click);
            // 
            // ribbonButtonFaza3
            // 
            this.ribbonButtonFaza3.IsFlat = false;
            this.ribbonButtonFaza3.IsHover = false;
            this.ribbonButtonFaza3.IsPressed = false;
            this.ribbonButtonFaza3.Location = new System.Drawing.Point(6, 50);
            this.ribbonButtonFaza3.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonFaza3.Name = "ribbonButtonFaza3";
            this.ribbonButtonFaza3.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonFaza3.Size = new System.Drawing.Size(74, 22);
            this.ribbonButtonFaza3.TabIndex = 15;
            this.ribbonButtonFaza3.Text = "ribbonButtonFaza3";
            this.ribbonButtonFaza3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonFaza3.Click += new System.EventHandler(this.ribbonButtonFaza3_Click);
            // 
            // ribbonButtonFaza2
            // 
            this.ribbonButtonFaza2.IsFlat = false;
            this.ribbonButtonFaza2.IsHover = false;
            this.ribbonButtonFaza2.IsPressed = false;
            this.ribbonButtonFaza2.Location = new System.Drawing.Point(6, 27);
            this.ribbonButtonFaza2.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonFaza2.Name = "ribbonButtonFaza2";
            this.ribbonButtonFaza2.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonFaza2.Size = new System.Drawing.Size(74, 22);
            this.ribbonButtonFaza2.TabIndex = 14;
            this.ribbonButtonFaza2.Text = "ribbonButtonFaza1";
            this.ribbonButtonFaza2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonFaza2.Click += new System.EventHandler(this.ribbonButtonFaza2_Click);
            // 
            // ribbonLine7
            // 
            this.ribbonLine7.Location = new System.Drawing.Point(584, 149);
            this.ribbonLine7.Name = "ribbonLine7";
            this.ribbonLine7.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ribbonLine7.Size = new System.Drawing.Size(136, 7);
            this.ribbonLine7.TabIndex = 20;
            this.ribbonLine7.Text = "ribbonLine7";
            // 
            // classFrmR07
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 662);
            this.KeyPreview = true;
            this.Name = "classFrmR07";
            this.Text = "classFrmR04";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.classFrmR03_1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.classFrmR07_KeyDown);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ribbonGroupAutoAddFaza.ResumeLayout(false);
            this.ribbonGroupAutoAddFaza.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelUwaga;
        private System.Windows.Forms.Label labelW01;
        private System.Windows.Forms.Label labelUiso;
        private System.Windows.Forms.ComboBox comboBoxUiso;
        private mRibbon.RibbonButton ribbonButtonApplyConst;
        private System.Windows.Forms.Label labelRa;
        private System.Windows.Forms.ComboBox comboBoxRa;
        private mRibbon.RibbonGroup ribbonGroupAutoAddFaza;
        private mRibbon.RibbonButton ribbonButton3Fazy;
        private mRibbon.RibbonLine ribbonLine3;
        private mRibbon.RibbonLine ribbonLine2;
        private mRibbon.RibbonButton ribbonButtonFaza1;
        private mRibbon.RibbonButton ribbonButtonFaza3;
        private mRibbon.RibbonButton ribbonButtonFaza2;
        /// <summary>
        /// These quick-fill controls are public, unlike the rest of the form's controls, so code
        /// outside the form can reach them.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBoxAddFaza;
        public System.Windows.Forms.ComboBox comboBoxFazaValue;
        public System.Windows.Forms.CheckBox checkBoxOdchylenie;
        public System.Windows.Forms.ComboBox comboBoxOdchylenieValue;
        public System.Windows.Forms.TextBox textBoxOdchylenieValue;
        public System.Windows.Forms.Label labelWartosc;
        public System.Windows.Forms.TextBox textBoxFazaValue;
        private System.Windows.Forms.CheckBox checkBoxAddAsNewRow;
        private mRibbon.RibbonLine ribbonLine4;
        private mRibbon.RibbonLine ribbonLine7;
        #endregion

    }
}
