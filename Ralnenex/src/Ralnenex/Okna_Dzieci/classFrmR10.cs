/*
 * Shows the R10 report in a grid and lets the user set the Ra and Kg values for a group of rows.
 * The constructor restores saved defaults, creates the Raport10 object `t`, fills both combo boxes
 * and loads the columns and data. The Kg list comes from the database with a "not required" entry
 * added at the top. Its entries are edited, added and deleted through a single popup kept in
 * `okno`. Each change is followed by reloading the Kg list. When the form closes, the current
 * selections are saved as the defaults for its next opening.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ascend;
using mRibbon;

namespace RalneNex.Okna_Dzieci
{
    partial class classFrmR10 : classFrmR3Czesciowy
    {
        /// <summary>
        /// The one Kg popup that can be open at a time; each opener disposes any previous one, and
        /// each OK handler disposes it and sets it back to null.
        /// </summary>
        frmR10KgEdit okno;
        /// <summary>
        /// Section key for translated texts on this form, including the "not required" Kg entry.
        /// </summary>
        private string nazwa_strony = "Rap_Str10";
        public classFrmR10()
        {
            InitializeComponent();
            NaglowekHeight = 150;
            this.ribbonButton1.IsPressed = Program.defaultSetting.R10_ButtonNaglowek;
            // Runs the header button's click handler once, after its pressed state has been
            // restored from settings.
            this.ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R10), "!!!");
            // `t` must exist before the column loading below, which reads `t.NazwaStringRaportu`.
            t = new Raport10(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            modified = false;
            WczytajKg();
            WczytajRa();
            // The override also sets `modified` back to false, so loading the form does not count
            // as a user change.
            WczytajWartosciDoFormularza();
            dataGridView1.AutoGenerateColumns = false;
            WczytajKolumny(t.NazwaStringRaportu);
            LoadDataTable();
        }

        private void WczytajKg()
        {
            comboBoxKg.AutoCompleteSource = AutoCompleteSource.None;
            comboBoxKg.AutoCompleteMode = AutoCompleteMode.None;
            // Replaces the data source on every call, so each reload after an edit, add or delete
            // starts from a fresh table.
            comboBoxKg.DataSource = Program.BazaData.KgDajDoComboboxaTabele();
            if (comboBoxKg.DataSource != null)
            {
                // Inserts a row with ID -1 at index 0; `DajStale` and the popup handlers treat -1,
                // or any ID that is not positive, as "no Kg".
                DataRow row = ((DataTable)comboBoxKg.DataSource).NewRow();
                row["KGk_1_ID"] = -1;
                row["KG_Opis"] = Program.lang.ReadString(nazwa_strony, "nieWymagany", "1 - nie wymagany");
                ((DataTable)comboBoxKg.DataSource).Rows.InsertAt(row, 0);
                comboBoxKg.ValueMember = "KGk_1_ID";
                comboBoxKg.DisplayMember = "KG_Opis";
            }
            // Selects an entry by its displayed text, because `KgDefault` is saved from
            // `comboBoxKg.Text` on closing.
            comboBoxKg.Text = Program.defaultSetting.KgDefault.ToString();
        }

        private void WczytajRa()
        {
            comboBoxRa.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxRa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Gives the editable Ra box its suggestions from the "R00_Ra" dictionary, with
            // suggest-append autocomplete.
            comboBoxRa.Items.AddRange(Program.slowniki.DajSlownik("R00_Ra").ToArray());
            comboBoxRa.Text = Program.defaultSetting.RaDefault.ToString();
        }

        protected override void UstawDaneOgolne(bool enable)
        {
            // All eight group-setting controls are enabled or disabled together.
            comboBoxKg.Enabled = enable;
            labelKg.Enabled = enable;
            comboBoxRa.Enabled = enable;
            labelRa.Enabled = enable;
            ribbonButtonApplyConst.Enabled = enable;
            ribbonButton_1.Enabled = enable;
            ribbonButton_3.Enabled = enable;
            ribbonButton_2.Enabled = enable;

            if (dataGridView1.CurrentRow != null)
            {
                // Selects the first Kg item whose text starts with the row's R10_Kg value; if none
                // matches, FindString returns -1 and the selection is cleared.
                comboBoxKg.SelectedIndex = comboBoxKg.FindString(dataGridView1.CurrentRow.Cells["R10_Kg"].Value.ToString());
                // Adds the column's unit to the row's Ra value before converting it for display in
                // Ω.
                string  t_  = dataGridView1.CurrentRow.Cells["R10_Ra"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R10_Ra");
                Raport.DajWartoscWJednosceSpecjalnej(t_, "Ω", "-1", out t_);
                comboBoxRa.Text = t_;
            }
        }

        /// <summary>
        /// Builds the constants for a group, or returns null if the Ra text or the looked-up Kg
        /// value does not parse as a float.
        /// </summary>
        protected override DataStorage DajStale()
        {
            DataStorage t = new DataStorage();
            float raDouble = 0.0f;
            if (!float.TryParse(comboBoxRa.Text, out raDouble))
            {
                toolTip1.Show("aaa", comboBoxRa);
                toolTip1.Hide(comboBoxRa);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxRa, 3000);
                return null;
            }
            // Stores the typed text with " Ω" added; for example, "2,5" becomes "2,5 Ω".
            t.AddCell("R10_Ra", comboBoxRa.Text + " Ω");
            Program.slowniki.DodajDoSlownika("R10_Ra", comboBoxRa.Text);
            // Only a real Kg entry is looked up in the database; the -1 entry or no selection
            // stores "1".
            if (comboBoxKg.SelectedValue != null && comboBoxKg.SelectedValue.ToString() != "-1")
            {
                if (!float.TryParse(Program.BazaData.KGDajValue(comboBoxKg.SelectedValue.ToString()).ToString(), out raDouble))
                {
                    toolTip1.Show("aaa", comboBoxKg);
                    toolTip1.Hide(comboBoxKg);
                    toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxKg, 3000);
                    return null;
                }
                t.AddCell("R10_Kg", Program.BazaData.KGDajValue(comboBoxKg.SelectedValue.ToString()).ToString());
            }
            else t.AddCell("R10_Kg", "1");
            return t;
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


        private void classFrmR03_1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Przy FormClosing, nie FormClosed: pod Mono okno MDI jest zwalniane przed FormClosed
            // i puste pola nadpisywały wartości domyślne (Rdop/Ra pusta w następnym oknie).
            // These values are restored the next time the form opens.
            Program.defaultSetting.R10_ButtonNaglowek = this.ribbonButton1.IsPressed;
            // Saves the displayed texts rather than the Kg ID; `WczytajKg` and `WczytajRa` later
            // write them back to `Text`.
            Program.defaultSetting.RaDefault = comboBoxRa.Text;
            Program.defaultSetting.KgDefault = comboBoxKg.Text;
            
            Program.defaultSetting.Save();
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, Backspace and the current culture's currency decimal separator,
            // and suppresses every other key.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                if (e.KeyChar.ToString() != NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator) e.Handled = true;
            }
        }

        public override void Zamknij()
        {
            // Form values and report data are saved only if `modified` is true, and they are saved
            // before `t` is disposed.
            if (modified)
            {
                ZapiszWartosciZformularza();
                t.ZapiszDane();
            }
            t.Dispose();
            this.Close();
            base.Dispose();
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            // Needs a selected row, because the group is read from that row's R00_Grupa cell.
            if (dataGridView1.CurrentCell == null) return;
            Program.slowniki.DodajDoSlownika("R10_Ra", comboBoxRa.Text);
            comboBoxRa.Items.Clear();
            comboBoxRa.Items.AddRange(Program.slowniki.DajSlownik("R10_Ra").ToArray());
            // Applies the constants to every row of the current row's group, together with the
            // selected network type.
            t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(), comboBoxTypSieci.SelectedIndex);
            // Redraws the grid so the updated values show.
            dataGridView1.Refresh();
        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            if (okno != null) { okno.Dispose(); okno = null; }
            // Editing is only offered for database entries with a positive ID, never for the -1
            // entry.
            if (comboBoxKg.SelectedValue != null && Convert.ToInt32(comboBoxKg.SelectedValue.ToString()) > 0)
            {
                okno = new frmR10KgEdit();
                string row_id = comboBoxKg.SelectedValue.ToString();
                okno.SetValue(Convert.ToDouble(Program.BazaData.KGDajValue(row_id)));
                okno.SetName(Program.BazaData.KGDajName(row_id));
                okno.SetIcon(ribbonButton_1.Image);
                okno.buttonOK.Click += buttonOK_ClickEditKg;
                okno.Popup(ribbonButton_1, true);
            }
        }

        /// <summary>
        /// Saves the edit under the same ID, reloads the list and then reselects that ID, because
        /// reloading resets the selection.
        /// </summary>
        void buttonOK_ClickEditKg(object sender, EventArgs e)
        {
            if (okno != null)
            {
                int i = Convert.ToInt32(comboBoxKg.SelectedValue.ToString());
                Program.BazaData.KgEdytuj(i.ToString(), okno.GetValue().ToString(), okno.GetName());
                okno.Dispose();
                okno = null;
                WczytajKg();
                comboBoxKg.SelectedValue = i;
            }
        }

        /// <summary>
        /// Opens an empty popup for a new Kg entry, anchored at ribbonButton_1.
        /// </summary>
        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            if (okno != null) { okno.Dispose(); okno = null; }
            okno = new frmR10KgEdit();
            okno.SetIcon(ribbonButton_3.Image);
            okno.buttonOK.Click += buttonOK_ClicAddKg;
            okno.Popup(ribbonButton_1, true);

        }

        void buttonOK_ClicAddKg(object sender, EventArgs e)
        {
            if (okno != null)
            {
                Program.BazaData.KgDodaj(okno.GetValue().ToString(), okno.GetName());
                okno.Dispose();
                okno = null;
                WczytajKg();
                // Selects the entry whose ID equals the new item count; for example, with the -1
                // entry plus three rows, the count is 4 and the entry with ID 4 is chosen, if one
                // exists.
                if (comboBoxKg.Items.Count >= 0) comboBoxKg.SelectedValue = comboBoxKg.Items.Count;
            }
        }

        private void ribbonButton4_Click(object sender, EventArgs e)
        {
            if (comboBoxKg.SelectedValue != null && Convert.ToInt32(comboBoxKg.SelectedValue.ToString()) > 0)
            {
                Program.BazaData.KgUsun(comboBoxKg.SelectedValue.ToString());
                WczytajKg();
                // After a delete and reload, index 0 is the -1 "not required" entry.
                if (comboBoxKg.Items.Count > 0) comboBoxKg.SelectedIndex = 0;
            }
            
        }

    }
}
