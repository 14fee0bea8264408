using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalneNex.Okna_Dzieci;

namespace RalneNex.Okno_Glowne
{
    public partial class frmOpcjeKolumn : Form
    {
        /// <summary>
        /// Kolumna key of the row to select when the dialog is shown.
        /// </summary>
        public string selectedCell;        
        string raport;

        /// <summary>
        /// Null until ZaladujUstawienia runs; every method that reads or writes settings depends on
        /// that call first.
        /// </summary>
        Napisy opcje = null;
        List<string> gdzieZmienionoJednostkeLubDokladnosc = new List<string>();
        /// <summary>
        /// Row whose settings the edit panel holds (-1 before the first RowEnter).
        /// </summary>
        int wierszPanelu = -1;
      
        public frmOpcjeKolumn()
        {
            InitializeComponent();

            CustomDataGridView.UstawStyl(dataGridView1);
            panel1.BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];
            ribbonGroup3.BackColor = mRibbon.RibbonColors.ReturnBacgroundGradientColors()[0];

           // Translations load only at run time, so the designer shows the texts set in
           // InitializeComponent.
           if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                //wczytujemy dla controlek tekst metoda z boku
                Program.lang.WczytajAutoDlaKontenera(Controls, true, Name);
            }

        }

        private void ButtonAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each rounding control is active only while the box is both enabled and checked.
        /// rozpoznajPoziomEdycji also calls this with null arguments.
        /// </summary>
        private void checkBoxRound_CheckedChanged(object sender, EventArgs e)
        {
            labelRound.Enabled = checkBoxRound.Enabled && checkBoxRound.Checked;
            numericUpDown1.Enabled = checkBoxRound.Enabled && checkBoxRound.Checked;
            labelUnit.Enabled = checkBoxRound.Enabled && checkBoxRound.Checked;
            textBox3.Enabled  = checkBoxRound.Enabled && checkBoxRound.Checked;
            ribbonButtonMikro.Enabled = checkBoxRound.Enabled && checkBoxRound.Checked;
            ribbonButtonOhm.Enabled = checkBoxRound.Enabled && checkBoxRound.Checked;
        }

        /// <summary>
        /// Click rather than CheckedChanged, so the programmatic set in RowEnter does not run this;
        /// RowEnter calls rozpoznajPoziomEdycji itself.
        /// </summary>
        private void checkBoxVisible_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                Int32 pe = 0;
                Int32.TryParse(dataGridView1.CurrentRow.Cells["PoziomEdycji"].Value.ToString(), out pe);
                rozpoznajPoziomEdycji(pe);
            }
        }

        /// <summary>
        /// Cells with a null value keep default painting. Own drawing runs only if
        /// ProgramVisualStyle.CellPaintingRibbon left the cell unhandled; setting Handled stops the
        /// grid from painting over it.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
          
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

          
            ProgramVisualStyle.CellPaintingRibbon(sender, e);
            if (e.Handled)
            {
                return;
            }


            e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) > 0);
            Graphics converterGraphics = e.Graphics;
            ProgramVisualStyle.DrawText(ref converterGraphics, e.Value.ToString(), e.CellStyle.ForeColor, e.CellBounds, e.CellStyle.Font);

            e.Handled = true;

        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            //gdy przechodzimy 2 razy na tego samego row to raczej mamy do czynienia ze 
            // sterowaniem od siebie w klasie, dlatego pomijamy w takiej sytuacji procedure
            // Under Mono CurrentRow is already the entered row here, so the row the panel holds
            // is kept apart.
            if (e.RowIndex == wierszPanelu) return;
            wierszPanelu = e.RowIndex;
            Int32 pe = 0;

            Int32.TryParse(dataGridView1.Rows[e.RowIndex].Cells["PoziomEdycji"].Value.ToString(), out pe);

            Int32 widdth = -1;

            // Must be set before rozpoznajPoziomEdycji, because level 2 reads
            // checkBoxVisible.Checked. "true" in any case checks the box, as the report reads it.
            checkBoxVisible.Checked = dataGridView1.Rows[e.RowIndex].Cells["Visible"].Value.ToString().Equals(true.ToString(), StringComparison.OrdinalIgnoreCase);
            rozpoznajPoziomEdycji(pe);

            if (pe > 0)
            {

                textBox1.Text = dataGridView1.Rows[e.RowIndex].Cells["Symbol"].Value.ToString();
                textBox2.Text = dataGridView1.Rows[e.RowIndex].Cells["Hint"].Value.ToString();
                checkBoxPrintLegend.Checked = dataGridView1.Rows[e.RowIndex].Cells["Visiblelegend"].Value.ToString() == true.ToString();
                // An unparsable width falls back to 50. numericUpDown2 accepts 0 to 300, so a
                // stored width outside that range makes the Value setter throw.
                if (!Int32.TryParse(dataGridView1.Rows[e.RowIndex].Cells["Width"].Value.ToString(), out widdth)) widdth = 50;
                numericUpDown2.Value = widdth;
            }

            
            if (pe >= 1)
            {

                textBox3.Text = dataGridView1.Rows[e.RowIndex].Cells["DefaultUnit"].Value.ToString();
                Int32 round = -1;
                if (!Int32.TryParse(dataGridView1.Rows[e.RowIndex].Cells["Round"].Value.ToString(), out round)) round = -1;

                checkBoxRound.Checked = round == -1 ? false : true; //metoda wywoła się i się zaktywni
                if (round > -1)
                {                  
                    // numericUpDown1 keeps the default range of 0 to 100, so a stored round above
                    // 100 throws here.
                    numericUpDown1.Value = round;
                }
                else numericUpDown1.Value = 0;
            }
            else
            {
                textBox1.Text = "";
                textBox2.Text = "";
                checkBoxPrintLegend.Checked = false;
                
                textBox3.Text = "";
                checkBoxRound.Checked = false;
                numericUpDown1.Value = 0;
                numericUpDown2.Value = 0;

                
            }
        }

        /// <summary>
        /// Writes the edit panel back into the row being left. Until ZaktualizujOpcje copies them
        /// into opcje, the grid cells are the only store of these edits.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView1.Rows[e.RowIndex].Cells["Visible"].Value = checkBoxVisible.Checked.ToString();
            dataGridView1.Rows[e.RowIndex].Cells["Symbol"].Value = textBox1.Text;
            dataGridView1.Rows[e.RowIndex].Cells["Hint"].Value = textBox2.Text;
            dataGridView1.Rows[e.RowIndex].Cells["VisibleLegend"].Value = checkBoxPrintLegend.Checked.ToString();
            dataGridView1.Rows[e.RowIndex].Cells["Width"].Value = ((Int32)numericUpDown2.Value).ToString();
            if (checkBoxRound.Checked)
            {
                dataGridView1.Rows[e.RowIndex].Cells["Round"].Value = ((Int32)numericUpDown1.Value).ToString();
                dataGridView1.Rows[e.RowIndex].Cells["DefaultUnit"].Value = textBox3.Text;
            }
            else
            {
                // "-1" with an empty unit means no rounding. ZaladujUstawienia and
                // DajInfoOZmianachWartosc use the same pair as defaults.
                dataGridView1.Rows[e.RowIndex].Cells["Round"].Value = "-1";
                dataGridView1.Rows[e.RowIndex].Cells["DefaultUnit"].Value = "";
            }
        }
               
        /// <summary>
        /// Setting CurrentCell raises RowEnter for the matching row, which fills the edit panel. A
        /// null selectedCell passes the check and matches no row.
        /// </summary>
        private void frmOpcjeKolumn_Shown(object sender, EventArgs e)
        {
            if (selectedCell!="" )
            { 
                foreach(DataGridViewRow dgvR in dataGridView1.Rows)
                {
                    if (object.Equals(dgvR.Cells["Kolumna"].Value, selectedCell))
                    {
                        dataGridView1.CurrentCell = dgvR.Cells["Symbol"];
                        break;
                    }

                }
            }
        }

        private void rbBLoad_Click(object sender, EventArgs e)
        {
            LoadDefaultSettings();
        }

        private void rbBSave_Click(object sender, EventArgs e)
        {
            SaveDefaultSettings();
        }

        /// <summary>
        /// SelectedText replaces the selection, or inserts at the caret when nothing is selected.
        /// </summary>
        private void ribbonButtonMikro_Click(object sender, EventArgs e)
        {
            textBox3.SelectedText = "μ";
        }

        private void ribbonButtonOhm_Click(object sender, EventArgs e)
        {
            textBox3.SelectedText = "Ω";
        }

        /// <summary>
        /// Closing the dialog does not raise RowLeave, so the current row is flushed here; without
        /// it the last edited column would be lost. The handler does not read the column index
        /// passed in.
        /// </summary>
        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
                dataGridView1_RowLeave(dataGridView1, new DataGridViewCellEventArgs(dataGridView1.Columns["Symbol"].Index, dataGridView1.CurrentRow.Index));
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Redraws the symbol preview into a new bitmap the size of pictureBox1 on every change.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            Bitmap bmB = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            pictureBox1.Image = bmB;
            Graphics converterGraphics = System.Drawing.Graphics.FromImage(pictureBox1.Image);
            Rectangle r1 = new Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height);
            ProgramVisualStyle.DrawText(ref converterGraphics, textBox1.Text, Color.Black, r1,
                new Font(FontFamily.GenericSansSerif.Name, 8.0f, FontStyle.Regular));
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Rereads the default file into Program.OpcjeKolumn and rebuilds the grid for the same
        /// report. Edits not yet pushed with ZaktualizujOpcje are discarded.
        /// </summary>
        private void LoadDefaultSettings()
        {
            Program.OpcjeKolumn = new Napisy(Program.KatalogRoboczyLocalData + "ColumnsSetup.xml", false);
            ZaladujUstawienia(Program.OpcjeKolumn, raport);
            Program.MainForm.BudujBoczneMenu(raport);
        }


        /// <summary>
        /// Level 0 disables the whole panel. Level 1 allows visibility, symbol, legend and width
        /// only. Level 2 always allows visibility and rounding, and the rest only while the column
        /// is visible. Any other level changes only the rounding controls.
        /// </summary>
        private void rozpoznajPoziomEdycji(Int32 poziomEdycji)
        {
            foreach (Control c in panel1.Controls)
            {
                if (poziomEdycji == 0)c.Enabled =false ;//wszystkie controlki nie aktywne
                if (poziomEdycji == 1)
                {
                    if (c.Name == checkBoxVisible.Name || c.Name == labelSymbol.Name || c.Name == textBox1.Name ||
                       c.Name == labelSymbolLegenda.Name || c.Name == labelLegenda.Name || c.Name == textBox2.Name || c.Name == checkBoxPrintLegend.Name
                       || c.Name == labelWidth.Name || c.Name == numericUpDown2.Name)
                    {
                        c.Enabled = true;
                    }
                    else c.Enabled = false;// nie maja byc zezwolone    
                }
                if (poziomEdycji == 2)
                {
                    if (c.Name == checkBoxVisible.Name) c.Enabled = true;// to zawsze
                    else if (c.Name == checkBoxRound.Name || c.Name == labelRound.Name || c.Name == numericUpDown1.Name || c.Name == labelUnit.Name
                        || c.Name == textBox3.Name || c.Name == ribbonButtonMikro.Name || c.Name == ribbonButtonOhm.Name)
                    {
                        c.Enabled = true;
                    }
                    else c.Enabled = checkBoxVisible.Checked;//pozostałe controlki juz od pola check box
                }
            }

            // Must run after the loop. Level 2 enables every rounding control, and this call turns
            // them off again while rounding is unchecked. At level 1 checkBoxRound is disabled, so
            // all rounding controls end up disabled.
            checkBoxRound_CheckedChanged(null, null);

        }   

        /// <summary>
        /// Copies opcje as it stands, not the grid. Column edits reach opcje only through
        /// ZaktualizujOpcje, while a confirmed report name is already in it. Where a section has a
        /// "kolumny" child, only that child is copied.
        /// </summary>
        private void SaveDefaultSettings()
        {
            //Steps
            //1. get clear Napisy object - with only file name defined
            //2. for every section in current settings - write all name - external values to clear 
            //3. save clear Napisy object to disk as hi-default
            Napisy n = new Napisy(Program.KatalogRoboczyLocalData + "ColumnsSetup.xml", true);

            List<string> hll = opcje.ReadAllSectionName(null);

            for (Int32 i = 0; i < hll.Count; i++)
            {
                string sname = hll[i];
                if (sname != "#comment")
                {

                    if (opcje.ExistsSection(sname + "/kolumny")) sname = sname + "/kolumny";

                    List<string> hll_vars = opcje.ReadAllSectionName(sname);
                    for (Int32 j = 0; j < hll_vars.Count; j++)
                    {
                        string vname = hll_vars[j];
                        List<string> hll_external = opcje.ReadeNameAllExternValues(sname, vname);
                        for (Int32 k = 0; k < hll_external.Count; k++)
                        {
                            string ename = hll_external[k];
                            n.WriteExString(sname, vname, ename, opcje.ReadStringExactValue(sname, vname, ename, ""));
                        }
                    }
                }
            }

            n.Save();
            n = null;


            MessageBox.Show(Program.lang.ReadString("frmOpcjeKolumn", "saveAsDefaultOK", "saveAsDefaultOK"), Program.NazwaProgramu, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Compares each row's Round and DefaultUnit with what opcje still holds, so it must run
        /// before ZaktualizujOpcje; after that both sides match and the result is empty. Each
        /// changed column is keyed by its Kolumna value, with a two-item list: round text, then
        /// unit.
        /// </summary>
        internal DataStorage DajInfoOZmianachWartosc()
        {
            DataStorage dS = new DataStorage();


            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // The fallbacks "-1" and "" are the pair RowLeave writes when rounding is off, so
                // a column that had no rounding and still has none is not reported.
                if (dataGridView1.Rows[i].Cells["Round"].Value.ToString() != opcje.ReadSubSectionStringExactValue(raport, "kolumny",
                    dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(), "round", "-1") ||
                    dataGridView1.Rows[i].Cells["DefaultUnit"].Value.ToString() != opcje.ReadSubSectionStringExactValue(raport, "kolumny",
                    dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(), "defaultUnit", ""))
                {
                    //dodajemy na wspólną listę
                    List<string> hl = new List<string>();
                    hl.Add(dataGridView1.Rows[i].Cells["Round"].Value.ToString());
                    hl.Add(dataGridView1.Rows[i].Cells["DefaultUnit"].Value.ToString());
                    dS.AddCell(dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(), "", hl);
                }
            }

            return dS;

        }

        internal Napisy DajOpcje()
        {
            return opcje;
        }

        /// <summary>
        /// Writes every row, changed or not, under raport + "/kolumny", using the attribute names
        /// ZaladujUstawienia reads. poziomEdycji is never written, so edit levels stay as loaded.
        /// </summary>
        public void ZaktualizujOpcje()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                opcje.WriteExString(raport + "/kolumny", dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(),
                    "name", dataGridView1.Rows[i].Cells["Symbol"].Value.ToString());

                opcje.WriteExString(raport + "/kolumny", dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(),
                    "hint", dataGridView1.Rows[i].Cells["Hint"].Value.ToString());

                opcje.WriteExString(raport + "/kolumny", dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(),
                    "visible", dataGridView1.Rows[i].Cells["Visible"].Value.ToString());

                opcje.WriteExString(raport + "/kolumny", dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(),
                    "visiblelegend", dataGridView1.Rows[i].Cells["VisibleLegend"].Value.ToString());


                opcje.WriteExString(raport + "/kolumny", dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(),
                    "width", dataGridView1.Rows[i].Cells["Width"].Value.ToString());

                opcje.WriteExString(raport + "/kolumny", dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(),
                    "defaultUnit", dataGridView1.Rows[i].Cells["defaultUnit"].Value.ToString());
                opcje.WriteExString(raport + "/kolumny", dataGridView1.Rows[i].Cells["Kolumna"].Value.ToString(),
                    "round", dataGridView1.Rows[i].Cells["Round"].Value.ToString());


            }
        }

        internal void ZaladujUstawienia(Napisy _opcje, string _raport)
        {
            try
            {
                opcje = _opcje;
                raport = _raport;
                // Handlers are detached while columns and rows are rebuilt; otherwise clearing
                // columns or adding rows would fire RowLeave/RowEnter against cells that do not
                // exist yet, or copy the edit panel into the new rows. On the normal path,
                // reattaching at the end leaves exactly one subscription each, including the one
                // made in InitializeComponent.
                dataGridView1.RowLeave -= new DataGridViewCellEventHandler(dataGridView1_RowLeave);
                dataGridView1.RowEnter -= new DataGridViewCellEventHandler(dataGridView1_RowEnter);
                dataGridView1.CellPainting -= new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
                dataGridView1.Columns.Clear();
                wierszPanelu = -1;

                #region 1.Podbudowa tabeli
                DataGridViewColumn dc = new DataGridViewTextBoxColumn();
                dc.Name = "Kolumna";
                dc.Visible = false;
                dataGridView1.Columns.Add(dc);

                dc = new DataGridViewTextBoxColumn();
                dc.Name = "Symbol";
                dc.Visible = true;
                dc.HeaderText = Program.lang.ReadString(this.Name, "kolumnaSymbol", "kolumnaNazwa");
                dataGridView1.Columns.Add(dc);

                dc = new DataGridViewTextBoxColumn();
                dc.Name = "Hint";
                dc.Visible = false;
                dataGridView1.Columns.Add(dc);

                dc = new DataGridViewTextBoxColumn();
                dc.Name = "Visible";
                dc.Visible = false;
                dataGridView1.Columns.Add(dc);

                dc = new DataGridViewTextBoxColumn();
                dc.Name = "VisibleLegend";
                dc.Visible = false;
                dataGridView1.Columns.Add(dc);

                dc = new DataGridViewTextBoxColumn();
                dc.Name = "Width";
                dc.Visible = false;
                dataGridView1.Columns.Add(dc);

                dc = new DataGridViewTextBoxColumn();
                dc.Name = "DefaultUnit";
                dc.Visible = false;
                dataGridView1.Columns.Add(dc);

                dc = new DataGridViewTextBoxColumn();
                dc.Name = "Round";
                dc.Visible = false;
                dataGridView1.Columns.Add(dc);

                dc = new DataGridViewTextBoxColumn();
                dc.Name = "PoziomEdycji";
                dc.Visible = false;
                dataGridView1.Columns.Add(dc);



                #endregion 

                foreach (string s in opcje.ReadSubSection(raport, "kolumny"))
                {
                    Int32 poziom = 0;
                    Int32.TryParse(opcje.ReadSubSectionStringExactValue(raport, "kolumny", s, "poziomEdycji", "0"), out poziom);
                    
                    // Columns whose poziomEdycji is 0, missing or unparsable never get a row, so
                    // every row in the grid has level 1 or higher.
                    if (poziom > 0)
                    {
                        //dodajemy wiersz

                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Kolumna"].Value = s;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Symbol"].Value = opcje.ReadSubSectionStringExactValue(raport, "kolumny", s, "name", "Symbol");
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Hint"].Value = opcje.ReadSubSectionStringExactValue(raport, "kolumny", s, "hint", "Legenda");
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Visible"].Value = opcje.ReadSubSectionStringExactValue(raport, "kolumny", s, "visible", "false");
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["VisibleLegend"].Value = opcje.ReadSubSectionStringExactValue(raport, "kolumny", s, "visiblelegend", "false");
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Width"].Value = opcje.ReadSubSectionStringExactValue(raport, "kolumny", s, "width", "0");
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["DefaultUnit"].Value = opcje.ReadSubSectionStringExactValue(raport, "kolumny", s, "defaultUnit", "");
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Round"].Value = opcje.ReadSubSectionStringExactValue(raport, "kolumny", s, "round", "-1");
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["PoziomEdycji"].Value = poziom;

                    }
                }

                // Setting the text fires textBoxNazwa_TextChanged, which enables both name
                // buttons. They are disabled right after, so they only turn on after a user edit.
                textBoxNazwa.Text = opcje.ReadString("NazwyRaportow", raport, raport);
                ribbonButtonzatwierdzNazwe.Enabled = false;
                ribbonButtonResetNazwa.Enabled = false;

                dataGridView1.RowLeave += new DataGridViewCellEventHandler(dataGridView1_RowLeave);
                dataGridView1.RowEnter += new DataGridViewCellEventHandler(dataGridView1_RowEnter);
                dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
               

                 }
            catch (Exception err)
            {
                Logger.WriteError("Problem z załadowaniem danych w oknie opcje kolumn:" + err.Message);   
            }
        }


        /// <summary>
        /// Any change, including one made from code, enables both buttons.
        /// </summary>
        private void textBoxNazwa_TextChanged(object sender, EventArgs e)
        {
            ribbonButtonzatwierdzNazwe.Enabled = true;
            ribbonButtonResetNazwa.Enabled = true;
        }

        /// <summary>
        /// Restores the stored name, falling back to the report key. The buttons are disabled after
        /// the TextChanged this assignment raises.
        /// </summary>
        private void ribbonButtonResetNazwa_Click(object sender, EventArgs e)
        {
            textBoxNazwa.Text = opcje.ReadString("NazwyRaportow", raport, raport);
            ribbonButtonzatwierdzNazwe.Enabled = false;
            ribbonButtonResetNazwa.Enabled = false;
        }

        /// <summary>
        /// The name goes into opcje at once, not on OK, so Cancel does not undo it.
        /// </summary>
        private void ribbonButtonzatwierdzNazwe_Click(object sender, EventArgs e)
        {
            opcje.WriteString("NazwyRaportow", raport, textBoxNazwa.Text);
            Program.MainForm.BudujBoczneMenu(raport);

        }

        private void ribbonButtonDelta_Click(object sender, EventArgs e)
        {
            textBox1.SelectedText = "Δ";
        }

    }
}
