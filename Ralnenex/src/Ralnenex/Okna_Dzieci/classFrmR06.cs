/*
 * Child window for report 6: it shows a Raport6 table in the inherited grid and lets the user
 * apply one Ra value to a whole group of rows. The constructor builds the header, the report
 * object t and the grid in a fixed order. UstawDaneOgolne enables the Ra controls and fills the
 * combo from the current row. DajStale checks the combo text and turns it into a DataStorage cell,
 * and the apply button passes that cell to t for the current row's group. Closing saves the header
 * state and the last Ra as defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using mRibbon;
namespace RalneNex.Okna_Dzieci
{
    partial class classFrmR06:classFrmR3Czesciowy
    {
        string nazwa_strony = "Rap_Str6";
        public classFrmR06()
        {
            this.InitializeComponent();
            NaglowekHeight = 122;
            this.ribbonButton1.IsPressed = Program.defaultSetting.R06_ButtonNaglowek;
            // Runs the header button's handler so the restored pressed state is applied, not just
            // stored.
            ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R06), "!!!");

            t = new Raport6(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            modified = false;
            WczytajRa();
            // Runs after WczytajRa and resets modified, so loading values never counts as an edit.
            WczytajWartosciDoFormularza();

            // Must be false before WczytajKolumny, so data binding adds no columns beyond the
            // defined ones.
            this.dataGridView1.AutoGenerateColumns = false;
            WczytajKolumny(t.NazwaStringRaportu);
            LoadDataTable();
        }
        private void WczytajRa()
        {
            comboBoxRa.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxRa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxRa.Items.AddRange(Program.slowniki.DajSlownik("Ra").ToArray());
            comboBoxRa.Text = Program.defaultSetting.RaDefault.ToString();
            
        }
        protected override void UstawDaneOgolne(bool enable)
        {
            comboBoxRa.Enabled = enable;
            this.labelRa.Enabled = enable;
            this.ribbonButtonApplyConst.Enabled = enable;
            if (dataGridView1.CurrentRow != null)
            {
                // Joins the row's R06_Ra value, a space and the column's unit from
                // t.JednostkiKolumn, then converts it against StaleRaportu.Ω with "-1" as the
                // third argument; the out text replaces the combo text.
                string val=dataGridView1.CurrentRow.Cells["R06_Ra"].Value.ToString()+" "+t.JednostkiKolumn.Cell("R06_Ra");
                string val2;
                Raport.DajWartoscWJednosceSpecjalnej(val, StaleRaportu.Ω, "-1", out val2);
                comboBoxRa.Text = val2;
            }
        }
        protected override DataStorage DajStale()
        {
            DataStorage wynik = new DataStorage();
            float ra;
            if(!float.TryParse(comboBoxRa.Text,out ra))
            {
                // A throwaway show and hide come before the real message, which stays for 3000 ms;
                // returning null tells the caller the text is not a number.
                toolTip1.Show("aaa", comboBoxRa);
                toolTip1.Hide(comboBoxRa);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxRa, 3000);
                return null;
            }
            // Stores the typed text, a space and StaleRaportu.Ω, so "2.5" becomes "2.5 " followed
            // by that symbol; the raw text also goes into the "Ra" dictionary that WczytajRa loads
            // as combo items.
            wynik.AddCell("R06_Ra",comboBoxRa.Text + " "+StaleRaportu.Ω);
            Program.slowniki.DodajDoSlownika("Ra", comboBoxRa.Text);
            return wynik;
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
            Program.defaultSetting.R06_ButtonNaglowek = this.ribbonButton1.IsPressed;

            Program.defaultSetting.RaDefault = comboBoxRa.Text;
            Program.defaultSetting.Save();
        }

        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, backspace and the current culture's currency decimal separator;
            // setting Handled drops any other key.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
                if (e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator)
                    e.Handled = true;
        }

        public override void Zamknij()
        {
            // Unsaved edits are copied from the form and written by t before t is disposed and the
            // window is closed.
            if (modified)
            {
                    ZapiszWartosciZformularza();
                    t.ZapiszDane();
            }
            t.Dispose();
            this.Close();
            this.Dispose();
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentCell == null)
                return;
            Program.slowniki.DodajDoSlownika("R06_Ra", comboBoxRa.Text);

            // The group key comes from the current row's R00_Grupa cell and the network type from
            // comboBoxTypSieci's index.
            t.AktualizujWarunkiOgolneDlaGropy(this.dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(), comboBoxTypSieci.SelectedIndex);
            this.dataGridView1.Refresh();
        }

    }
}
