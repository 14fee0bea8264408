/*
 * Collects the settings for filling a group of cells: either text (optionally auto-numbered), or a
 * number with an optional deviation, plus which cells get filled. The constructor applies
 * translations and colours, loads the saved text list from the `Program.slowniki` dictionary, then
 * restores the values saved in `Program.defaultSetting`. The caller calls `SetParameter`, and
 * optionally `SetParameterComboBox`, before showing the form, then reads the `Get*` methods after
 * OK. OK writes the current choices back to `Program.defaultSetting`, so the next dialog starts
 * from them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe
{
    public partial class frmWypelnij : Form
    {
        /// <summary>
        /// Set only by `SetParameterComboBox`; when true, `GetWypelnijTekstemParameter` returns the
        /// selected row's value instead of the typed text.
        /// </summary>
        bool daneZComboBox;


        public frmWypelnij()
        {
            InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            FlatPanel1.BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
            gradientPanel1.GradientLowColor = FlatPanel1.BackColor;
            gradientPanel2.GradientLowColor = FlatPanel1.BackColor;

            // The designer sets `Checked` before attaching these handlers, so they have not run
            // yet; calling them here brings the dependent controls' enabled state in line with the
            // initial selection.
            radioButtonNazwij_CheckedChanged(radioButtonNazwij, new System.EventArgs());
            radioButtonNumeruj_CheckedChanged(radioButtonNumeruj, new System.EventArgs());


            // Index 0 is the designer's "%" entry; `SetParameter` may add a unit at index 1.
            comboBox1.SelectedIndex = 0;

            textBox1.Items.Clear();
            textBox1.Text = "";
            textBox1.Items.AddRange(Program.slowniki.DajSlownik("ListaAutowypelnieniaTekstem").ToArray());

            // Runs last so the saved text replaces the cleared `Text`; setting `Checked` there
            // fires the handlers again and refreshes enabled states.
            WczytajDomyslne();
        }


        private void WczytajDomyslne()
        {
            textBox1.Text = Program.defaultSetting.WypelnienieTekst1;
            textBox2.Text = Program.defaultSetting.WypelnienieTekst2;
            // The stored numbers must lie within each control's Minimum and Maximum, or assigning
            // `Value` throws.
            numericUpDown1.Value = Program.defaultSetting.WypelnienieNumer1;
            numericUpDown2.Value = Program.defaultSetting.WypelnienieNumer2;
            if (Program.defaultSetting.WypelnienieMetoda1)
            {
                radioButtonNazwij.Checked = true;
                radioButtonNumeruj.Checked = false;
            }
            else
            {
                radioButtonNazwij.Checked = false;
                radioButtonNumeruj.Checked = true;
            }

            checkBoxNazwijNumeruj.Checked = Program.defaultSetting.WypelnienieAutoNumber1;
            checkBoxNumerujOdchyl.Checked = Program.defaultSetting.WypelnienieAutoNumber2;
        }

        private void ZapiszDomyslne()
        {
            Program.defaultSetting.WypelnienieTekst1 = textBox1.Text;
            Program.defaultSetting.WypelnienieTekst2 = textBox2.Text;
            // `Convert.ToInt32` rounds half to even, so a deviation of 12.50 is saved as 12 and
            // 13.50 as 14.
            Program.defaultSetting.WypelnienieNumer1 = Convert.ToInt32(numericUpDown1.Value);
            Program.defaultSetting.WypelnienieNumer2 = Convert.ToInt32(numericUpDown2.Value);
            Program.defaultSetting.WypelnienieMetoda1 = radioButtonNazwij.Checked;
            Program.defaultSetting.WypelnienieAutoNumber1 = checkBoxNazwijNumeruj.Checked;
            Program.defaultSetting.WypelnienieAutoNumber2 = checkBoxNumerujOdchyl.Checked;

            // The unit choice is saved only when `SetParameter` added a second unit; index 0 ("%")
            // means percent. With "%" alone the saved flag is left unchanged.
            if (comboBox1.Items.Count > 1)
            {
                if (comboBox1.SelectedIndex > 0)
                    Program.defaultSetting.WypelnienieJednostkaProcent = false;
                else
                    Program.defaultSetting.WypelnienieJednostkaProcent = true;
            }
        }


        /// <summary>
        /// Shows the field name in `label2`. A non-empty unit becomes a second deviation option,
        /// preselected when the saved choice was not percent. If both fill areas are allowed, the
        /// later check wins and Select ends up checked.
        /// </summary>
        public void SetParameter(string pole, string jednostka, bool canFillGroup, bool canFillselected)
        {
            label2.Text = pole;

            if (jednostka != null && jednostka != "")
            {
                comboBox1.Items.Add(jednostka);
                if (!Program.defaultSetting.WypelnienieJednostkaProcent)
                {
                    comboBox1.SelectedIndex = 1;
                }
            }

            radioButtonFillFull.Enabled = canFillGroup;
            radioButtonFillSelect.Enabled = canFillselected;

            if (radioButtonFillFull.Enabled)
            {
                radioButtonFillFull.Checked = true;
            }
            if (radioButtonFillSelect.Enabled)
            {
                radioButtonFillSelect.Checked = true;
            }
        }


        /// <summary>
        /// Switches text mode to choosing a row from `dane`: column 1 supplies the value and column
        /// 2 the display text, so the table needs at least three columns. The numbering panel and
        /// the auto-number controls are disabled. `Items` must be cleared before `DataSource` is
        /// set, and DropDownList blocks free typing.
        /// </summary>
        public void SetParameterComboBox(DataTable dane)
        {
            ribbonPanel3.Enabled = false;
            ribbonButton1.Enabled = false;
            checkBoxNazwijNumeruj.Enabled = false;
            numericUpDown1.Enabled = false;

            textBox1.Items.Clear();
            textBox1.DataSource = dane;
            textBox1.ValueMember = dane.Columns[1].ColumnName;
            textBox1.DisplayMember = dane.Columns[2].ColumnName;

            textBox1.DropDownStyle = ComboBoxStyle.DropDownList;

            daneZComboBox = true;
        }


        #region GET

        /// <summary>
        /// The two radio buttons sit in different panels, so WinForms does not group them; the
        /// `CheckedChanged` handlers keep them exclusive, and -1 is returned only if neither is
        /// checked.
        /// </summary>
        public int GetMetodaWypelnienia()
        {
            if (radioButtonNazwij.Checked)
                return 0;
            if (radioButtonNumeruj.Checked)
                return 1;

            return -1;
        }

        public void GetWypelnijTekstemParameter(out string tekst, out bool numeruj, out int numer)
        {
            if (daneZComboBox)
            {
                // `SelectedValue` is the `ValueMember` column of the chosen row; numbering is not
                // offered in this mode.
                tekst = textBox1.SelectedValue.ToString();
                numeruj = false;
                numer = -1;
            }
            else
            {
                tekst = textBox1.Text;
                numeruj = checkBoxNazwijNumeruj.Checked;
                numer = Convert.ToInt32(numericUpDown1.Value);
            }
        }

        public void GetNumerujParameter(out double liczba, out bool odchylaj, out double odchylenie)
        {
            // `liczba` becomes 0 if the text does not parse.
            double.TryParse(this.textBox2.Text, out liczba);
            // Counts only if the checkbox is also enabled, which `textBox2_TextChanged` allows
            // only in numbering mode with a parseable number.
            odchylaj = checkBoxNumerujOdchyl.Checked && checkBoxNumerujOdchyl.Enabled;

            // With "%" the deviation is relative to the number, for example 200 with 5.00 gives
            // 200 × 0.05 = 10; any other unit uses the value as is.
            if (comboBox1.SelectedIndex == 0)
            {
                //procenty
                odchylenie = liczba * (Convert.ToDouble(numericUpDown2.Value) / 100);
            }
            else
            {
                //jednostka
                odchylenie = Convert.ToDouble(numericUpDown2.Value);
            }

        }

        /// <summary>
        /// `cellFillOptions` is 0 to fill all cells, 1 for only empty cells, 2 for only filled
        /// cells. These three radio buttons share one panel, so at most one is checked.
        /// </summary>
        public void GetSposobWypelniania(out bool fullGroup, out int cellFillOptions)
        {
            fullGroup = radioButtonFillFull.Checked;

            cellFillOptions = 0;
            if (checkBoxFillOnlyEmpty.Checked)
                cellFillOptions = 1;
            if (checkBoxFillOnlyFill.Checked)
                cellFillOptions = 2;
        }



        #endregion GET

        #region KONTROLKI

        private void radioButtonNazwij_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNazwij.Checked)
                radioButtonNumeruj.Checked = false;

            labelNazwijTekst.Enabled = radioButtonNazwij.Checked;
            checkBoxNazwijNumeruj.Enabled = radioButtonNazwij.Checked;
            textBox1.Enabled = radioButtonNazwij.Checked;
            // The number field needs both text mode and the auto-number option.
            numericUpDown1.Enabled = radioButtonNazwij.Checked && checkBoxNazwijNumeruj.Checked;
        }

        private void radioButtonNumeruj_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNumeruj.Checked)
                radioButtonNazwij.Checked = false;

            labelNumerujWartosc.Enabled = radioButtonNumeruj.Checked;
            textBox2.Enabled = radioButtonNumeruj.Checked;
            // The deviation controls depend on both the mode and whether the number parses, so
            // they are recomputed here too.
            textBox2_TextChanged(this.textBox2, new EventArgs());
        }

        private void ribbonButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            // Only text mode records the typed text in the suggestion list.
            if (radioButtonNazwij.Checked)
                Program.slowniki.DodajDoSlownika("ListaAutowypelnieniaTekstem", this.textBox1.Text);

            ZapiszDomyslne();

            this.DialogResult = DialogResult.OK;
        }

        private void checkBoxNazwijNumeruj_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown1.Enabled = checkBoxNazwijNumeruj.Checked;
        }

        private void checkBoxNumerujOdchyl_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown2.Enabled = checkBoxNumerujOdchyl.Checked;
            comboBox1.Enabled = checkBoxNumerujOdchyl.Checked;
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            double liczba;
            // Text that does not parse as a double disables the deviation controls regardless of
            // mode.
            if (!double.TryParse(textBox2.Text, out liczba))
            {
                checkBoxNumerujOdchyl.Enabled = false;
                numericUpDown2.Enabled = false;
                comboBox1.Enabled = false;
            }
            else
            {
                checkBoxNumerujOdchyl.Enabled = radioButtonNumeruj.Checked;
                numericUpDown2.Enabled = radioButtonNumeruj.Checked;
                comboBox1.Enabled = radioButtonNumeruj.Checked;
            }
        }



        #endregion KONTROLKI

        /// <summary>
        /// Removes the current text from the stored suggestion list, then reloads the list so the
        /// dropdown no longer shows it.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            Program.slowniki.UsunZeSlownika("ListaAutowypelnieniaTekstem", this.textBox1.Text);
            textBox1.Items.Clear();
            textBox1.Text = "";

            textBox1.Items.AddRange(Program.slowniki.DajSlownik("ListaAutowypelnieniaTekstem").ToArray());
        }
    }
}
