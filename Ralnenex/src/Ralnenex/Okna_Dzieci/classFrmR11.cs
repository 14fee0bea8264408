/*
 * Child window for report 11: it shows a Raport11 table and, for each row, blanks and locks the
 * columns that do not fit that row's class. The class is read from the R11_Klasa cell: "I" uses
 * Klasa1, "II" uses Klasa2, and "III" uses Klasa3, which holds the columns of both.
 * LokalnieCzyNastepnaMoznaEdytowac and UstalKolorTlaKomorki use the same arrays. The apply button
 * sends the fixed constants from DajStale to t for the current row's group, and Zamknij saves
 * through t only when modified.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using mRibbon;
namespace RalneNex.Okna_Dzieci
{
    partial class classFrmR11 : classFrmR3Czesciowy
    {
        string nazwa_strony = "Rap_Str11";
        string[] Klasa1=new string[]{"R11_Rsw","R11_Raw","R11_Rsd","R11_Rad"};
        string[] Klasa2=new string[]{"R11_RsPE","R11_RaPE"};
        string[] Klasa3=new string[]{"R11_Rsw","R11_Raw","R11_Rsd","R11_Rad","R11_RsPE","R11_RaPE"};
        public classFrmR11()
        {
            this.InitializeComponent();
            NaglowekHeight = 123;
            this.ribbonButton1.IsPressed = Program.defaultSetting.R11_ButtonNaglowek;
            // Runs the header button's handler so the restored pressed state is applied, not just
            // stored.
            ribbonButton1_Click(null, null);
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R11), "!!!");

            t = new Raport11(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            modified = false;
            WczytajWartosciDoFormularza();

            this.dataGridView1.AutoGenerateColumns = false;
            WczytajKolumny(t.NazwaStringRaportu);
            LoadDataTable();
        }
        /// <summary>
        /// Returns the same values on every call, whatever the controls hold; 0.1.ToString()
        /// follows the current culture, so it may read "0,1".
        /// </summary>
        protected override DataStorage DajStale()
        {
            DataStorage wynik = new DataStorage();
            wynik.AddCell("R11_Ras","2");
            wynik.AddCell("R11_Raw","7");
            wynik.AddCell("R11_Rad","5");
            wynik.AddCell("R11_RaPE",0.1.ToString());
            wynik.AddCell("R11_OcenaZewnetrzna", "1");
            wynik.AddCell("R11_OcenaWewnetrzna", "1");
            wynik.AddCell("R11_OcenaBiegJalowy", "1");
            return wynik;
        }
        protected override bool LokalnieCzyNastepnaMoznaEdytowac(string nastepna)
        {
            // Returns false when the next column is listed for the row's class, so editing skips
            // it. For example, class "II" with "R11_RsPE" finds index 0 and gives false, while
            // "R11_Rsw" gives -1 and true. Any other class allows every column.
            switch (dataGridView1.CurrentRow.Cells["R11_Klasa"].Value.ToString())
	        {
                case "I":return Array.IndexOf(Klasa1,nastepna)<0;
                case "II":return Array.IndexOf(Klasa2,nastepna)<0;
                case "III": return Array.IndexOf(Klasa3,nastepna)<0;
                default:return true;
	        }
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

        private void classFrmR03_1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the header button state on close, so the next window opens with it.
            Program.defaultSetting.R11_ButtonNaglowek = this.ribbonButton1.IsPressed;
            Program.defaultSetting.Save();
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

        protected override void UstalKolorTlaKomorki(ref DataGridViewCellPaintingEventArgs e)
        {
            // A negative index is the row header, which has no column name to look up.
            if (e.ColumnIndex < 0 || e.ColumnIndex > dataGridView1.Columns.Count)
                return;
            
            switch (dataGridView1.Rows[e.RowIndex].Cells["R11_Klasa"].Value.ToString())
            {
                case "I":
                    if (Array.IndexOf(Klasa1, dataGridView1.Columns[e.ColumnIndex].Name) > -1)
                    {
                        // Text and background both take the grid's background colour, including
                        // when selected, so the cell looks empty while its value stays in place.
                        e.CellStyle.BackColor = dataGridView1.BackgroundColor;
                        e.CellStyle.SelectionBackColor = dataGridView1.BackgroundColor;
                        e.CellStyle.ForeColor = dataGridView1.BackgroundColor;
                        e.CellStyle.SelectionForeColor = dataGridView1.BackgroundColor;
                        return;
                    }
                    break;
                case "II":
                    if (Array.IndexOf(Klasa2, dataGridView1.Columns[e.ColumnIndex].Name) > -1)
                    {
                        e.CellStyle.BackColor = dataGridView1.BackgroundColor;
                        e.CellStyle.SelectionBackColor = dataGridView1.BackgroundColor;
                        e.CellStyle.ForeColor = dataGridView1.BackgroundColor;
                        e.CellStyle.SelectionForeColor = dataGridView1.BackgroundColor;
                        return;
                    }
                    break;
                case "III":
                    // This branch has no return, but the break leads straight to the end of the
                    // method, so class III ends up the same as the other classes.
                    if (Array.IndexOf(Klasa3, dataGridView1.Columns[e.ColumnIndex].Name) > -1)
                    {
                        e.CellStyle.BackColor = dataGridView1.BackgroundColor;
                        e.CellStyle.SelectionBackColor = dataGridView1.BackgroundColor;
                        e.CellStyle.ForeColor = dataGridView1.BackgroundColor;
                        e.CellStyle.SelectionForeColor = dataGridView1.BackgroundColor;
                    }
                    break;
                default:
                        break;
            }
            
        }

        protected override void UstawDaneOgolne(bool enable)
        {
            // Only the apply button follows the edit state here; this window has no constant
            // controls to fill from the row.
            this.ribbonButtonApplyConst.Enabled = enable;
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentCell == null)
                return;
            // Sends the fixed constants from DajStale for the current row's R00_Grupa group, then
            // repaints the grid.
            t.AktualizujWarunkiOgolneDlaGropy(this.dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(), comboBoxTypSieci.SelectedIndex);
            this.dataGridView1.Refresh();
        }

    }
}
