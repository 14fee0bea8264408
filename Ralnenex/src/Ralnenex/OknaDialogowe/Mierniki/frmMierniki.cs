/*
 * Shows the meters from Program.BazaData in a read-only grid, filters them as the text box
 * changes, adds or edits a meter through a frmDodajMiernik popup, and deletes one after a Yes/No
 * question. Two static entry points open it: one only for browsing, and one in selection mode that
 * returns the producer, name and SN of the current row when the dialog closes with OK. The
 * frmDodajMiernik field links the add or edit click that creates the popup with the DodajMiernik
 * or EdytujMiernik handler that reads its fields when its ribbonButton1 is clicked. After a
 * successful database change the filter is cleared, the list reloads and a row is selected again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using mRibbon;

namespace RalneNex.OknaDialogowe.Mierniki
{
    /// <summary>
    /// Okno listy mierników.
    /// </summary>
    public partial class frmMierniki : Form
    {
        /// <summary>
        /// Set only through trybWyboru; when true, a double-click on a row closes the dialog with
        /// OK, the same as the select button.
        /// </summary>
        private bool _trybWyboru;
        /// <summary>
        /// A new instance replaces this on each add or edit click, and DodajMiernik and
        /// EdytujMiernik read their values from whichever instance was created last.
        /// </summary>
        private frmDodajMiernik frmDodajMiernik;

        /// <summary>
        /// Domyślny konstruktor klasy.
        /// </summary>
        public frmMierniki()
        {
            InitializeComponent();
            RalneNex.Okna_Dzieci.CustomDataGridView.UstawStyl(dataGridView1);

            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // Moves the text box from the flow panel into the find button, so Top and Left are
            // relative to the button; the width leaves 52 pixels on the left and 4 on the right,
            // so a 200-pixel button gives a 144-pixel box.
            ribbonButtonFind.Controls.Add(this.textBox1);
            textBox1.Top = 20;
            textBox1.Left = 52;
            textBox1.Width = ribbonButtonFind.Width - 56;
            // Only the columns built in WczytajKolumny appear; the DataSource must be set first
            // because WczytajKolumny reads the column list from it.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = Program.BazaData.DajMierniki();

            WczytajKolumny();
        }

        /// <summary>
        /// Rebuilds the grid columns as one text column per column of the bound DataTable, taking
        /// visibility and width from the MIERNIKI section of the global column options; the cast
        /// throws if the DataSource is not a DataTable.
        /// </summary>
        private void WczytajKolumny()
        {
            dataGridView1.Columns.Clear();
            DataTable ta = (DataTable)dataGridView1.DataSource;
            for (int i = 0; i < ta.Columns.Count; i++)
            {
                // With no stored entry this yields "False", so such a column is hidden; only the
                // exact string "True" makes a column visible.
                String _widoczna = Program.OpcjeKolumnGlobalne.ReadSubSectionStringExactValue("MIERNIKI", "kolumny", ta.Columns[i].ColumnName, "visible", "False");
                int _szerokosc = -1;
                // The stored width is multiplied by 3, so 40 gives 120 pixels, and the default
                // "-1" keeps the grid's own width; when parsing fails TryParse writes 0, which
                // passes the check below.
                int.TryParse(Program.OpcjeKolumnGlobalne.ReadSubSectionStringExactValue("MIERNIKI", "kolumny", ta.Columns[i].ColumnName, "width", "-1"), out _szerokosc);
                DataGridViewColumn col = null;
                col = new DataGridViewTextBoxColumn();
                if (_szerokosc > -1)
                {
                    col.Width = _szerokosc * 3;
                }
                    col.Name = ta.Columns[i].ColumnName;
                    col.DataPropertyName = ta.Columns[i].ColumnName;
                    col.Visible = (_widoczna == "True");
                    // The header text is looked up by form name and column name, and the column
                    // name is used when no text is found.
                    col.HeaderText = Program.lang.ReadString(this.Name, col.Name, col.Name);
                
                dataGridView1.Columns.Add(col);
            }

        }

        #region "Właściwości publiczne"
        
        /// <summary>
        /// Otwarcie okna w trybie listowania mierników
        /// </summary>
        public static void OtworzOknoMierniki()
        {
            // The window is 50 pixels narrower and 200 pixels shorter than the main form; a form
            // shown with ShowDialog is not disposed on close, hence the Dispose call.
            frmMierniki oe = new frmMierniki();
            oe.trybWyboru = false;
            oe.Width = Program.MainForm.Width - 50;
            oe.Height = Program.MainForm.Height - 200;
            oe.ShowDialog(Program.MainForm);
            oe.Dispose();
        }

        /// <summary>
        /// Wybór miernika z listy
        /// </summary>
        public static bool WybierzMiernik(ref string producent, ref string nazwa, ref string sn)
        {
            // The ref values are cleared first, so a caller that cancels gets empty strings; the
            // result is true only when the dialog ends with OK and a row is current.
            frmMierniki oe = new frmMierniki();
            oe.trybWyboru = true;
            oe.Width = Program.MainForm.Width - 200;
            oe.Height = Program.MainForm.Height - 400;
            producent = "";
            nazwa = "";
            sn = "";
            bool wynik = false;
            if (oe.ShowDialog(Program.MainForm) == DialogResult.OK && oe.dataGridView1.CurrentRow != null)
            {
                // These column names must exist in the table from DajMierniki, because the grid
                // columns are built from it.
                producent = oe.dataGridView1.CurrentRow.Cells["MIE_Producent"].Value.ToString();
                nazwa = oe.dataGridView1.CurrentRow.Cells["MIE_Nazwa"].Value.ToString();
                sn = oe.dataGridView1.CurrentRow.Cells["MIE_SN"].Value.ToString();
                oe.Dispose();
                wynik = true;
            }
            oe.Dispose();
            return wynik;
        }

        /// <summary>
        /// Czy jesteśmy w trybie wyboru
        /// </summary>
        public bool trybWyboru
        {
            // Write-only; the select button and its separator line are shown only in selection
            // mode.
            set
            {
                _trybWyboru = value;
                ribbonButtonSelect.Visible = _trybWyboru;
                ribbonLine1.Visible = _trybWyboru;
            }
        }
#endregion

        #region "Zdarzenia"
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Shared ribbon painting runs first, and if it painted the cell nothing more is done
            // here.
            ProgramVisualStyle.CellPaintingRibbon(sender, e);
            if (e.Handled) return;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // pin
            if (dataGridView1.Columns[e.ColumnIndex].Name == "MIE_PIN")
            {
                // Passing the selected state makes the background use the selection colour.
                e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) > 0);
                // A non-empty PIN is drawn as three dots so its digits never appear; an empty PIN
                // leaves Handled false and the grid paints the cell normally.
                if (e.Value.ToString().Length > 0)
                {
                    Brush brush = new SolidBrush(e.CellStyle.ForeColor);
                    if ((e.State & DataGridViewElementStates.Selected) > 0)
                    {
                        brush = new SolidBrush(e.CellStyle.SelectionForeColor);
                    }
                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString("●●●", e.CellStyle.Font, brush, e.CellBounds, sf);
                    e.Handled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Filtrowanie mierników po textboxie.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Also called directly after add, edit and delete with the text cleared, so the full
            // list is reloaded; the find button's click is wired here too.
            dataGridView1.DataSource = Program.BazaData.DajMierniki(textBox1.Text);
            if (dataGridView1.Rows.Count > 0)
            {
                // Mono gives no FirstDisplayedCell; the cell the binding made current stays.
                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell ?? dataGridView1.CurrentCell;
            }
            else
            {
                dataGridView1.CurrentCell = null;
            }
            // Edit and delete are enabled only while a row is current; their handlers check this
            // again.
            ribbonButtonEdytujMiernik.Enabled = dataGridView1.CurrentRow != null;
            ribbonButtonUsunMiernik.Enabled = dataGridView1.CurrentRow != null;
        }

        // wcisnięcie przycisku w podmenu
        private void DodajMiernik(object sender, EventArgs e)
        {
            // Attached to the popup's button in add mode; on success the filter is cleared, the
            // list reloads and the first row matching producer, name and SN becomes current, and
            // if none matches the current cell stays where the reload left it.
            Cursor = Cursors.WaitCursor;
            // Releases the pressed look set when the popup was opened.
            ribbonButtonDodajMiernik.IsPressed = false;
            ribbonButtonDodajMiernik.Refresh();
            if (Program.BazaData.DodajMiernik(frmDodajMiernik.producent, frmDodajMiernik.nazwa, frmDodajMiernik.SN,
                frmDodajMiernik.PIN))
            {
                textBox1.Text = "";
                textBox1_TextChanged(sender, e);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["MIE_Producent"].Value.ToString() == frmDodajMiernik.producent &&
                        dataGridView1.Rows[i].Cells["MIE_Nazwa"].Value.ToString() == frmDodajMiernik.nazwa &&
                        dataGridView1.Rows[i].Cells["MIE_SN"].Value.ToString() == frmDodajMiernik.SN)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["MIE_Producent"];
                        break;
                    }
                }
            }

            // The popup fields are reset whether or not the database call succeeded.
            frmDodajMiernik.ResetujPola();
            Cursor = Cursors.Default; 
        }

        /// <summary>
        /// Same flow as DodajMiernik, but updates the record whose ID was copied from the row when
        /// the popup opened.
        /// </summary>
        private void EdytujMiernik(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ribbonButtonEdytujMiernik.IsPressed = false;
            ribbonButtonEdytujMiernik.Refresh();
            if (Program.BazaData.EdytujMiernik(frmDodajMiernik.ID, frmDodajMiernik.producent, frmDodajMiernik.nazwa, frmDodajMiernik.SN,
                frmDodajMiernik.PIN))
            {
                textBox1.Text = "";
                textBox1_TextChanged(sender, e);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["MIE_Producent"].Value.ToString() == frmDodajMiernik.producent &&
                        dataGridView1.Rows[i].Cells["MIE_Nazwa"].Value.ToString() == frmDodajMiernik.nazwa &&
                        dataGridView1.Rows[i].Cells["MIE_SN"].Value.ToString() == frmDodajMiernik.SN)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["MIE_Producent"];
                        break;
                    }
                }
            }

            frmDodajMiernik.ResetujPola();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Removing both handlers before one is attached makes the popup's button run either add or
        /// edit, never both; removing a handler that is not attached does nothing.
        /// </summary>
        private void KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj()
        {
            frmDodajMiernik.ribbonButton1.Click -= new EventHandler(DodajMiernik);
            frmDodajMiernik.ribbonButton1.Click -= new EventHandler(EdytujMiernik);
        }

        /// <summary>
        /// Wyświetlenie podmenu w celu dodania nowego miernika.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbonButtonDodajOsobe_Click(object sender, EventArgs e)
        {
            ribbonButtonDodajMiernik.IsPressed = true;
            ribbonButtonDodajMiernik.Refresh();
            frmDodajMiernik = new frmDodajMiernik();
            frmDodajMiernik.trybEdit = false;
            KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj();
            frmDodajMiernik.ribbonButton1.Click += new EventHandler(DodajMiernik);
            // The second argument of each lookup is the text used when no translation is found.
            frmDodajMiernik.SetButton(Program.lang.ReadString(Name, "DodajMiernik", "DodajMienrik"),
                ribbonButtonDodajMiernik.Image, Program.lang.ReadString(Name, "DodajMiernikTytul", "DodajMiernikTytul"));
            // The popup is shown attached to the pressed ribbon button.
            frmDodajMiernik.Popup(ribbonButtonDodajMiernik, true);
            
        }

        private void ribbonButtonEdytujOsobe_Click(object sender, EventArgs e)
        {
            // Without a current row the click does nothing; otherwise the row's values, including
            // the ID from MIEk_1_ID, are copied into the popup.
            if (dataGridView1.CurrentRow != null)
            {
                ribbonButtonEdytujMiernik.IsPressed = true;
                ribbonButtonEdytujMiernik.Refresh();
                frmDodajMiernik = new frmDodajMiernik();
                frmDodajMiernik.producent = dataGridView1.CurrentRow.Cells["MIE_Producent"].Value.ToString();
                frmDodajMiernik.nazwa = dataGridView1.CurrentRow.Cells["MIE_Nazwa"].Value.ToString();
                frmDodajMiernik.SN = dataGridView1.CurrentRow.Cells["MIE_SN"].Value.ToString();
                frmDodajMiernik.PIN = dataGridView1.CurrentRow.Cells["MIE_PIN"].Value.ToString();
                frmDodajMiernik.ID = dataGridView1.CurrentRow.Cells["MIEk_1_ID"].Value.ToString();
                frmDodajMiernik.trybEdit = true;
                KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj();
                frmDodajMiernik.ribbonButton1.Click += new EventHandler(EdytujMiernik);
                frmDodajMiernik.SetButton(Program.lang.ReadString(Name, "EdytujMiernik", "EdytujMiernik"),
                    ribbonButtonEdytujMiernik.Image, Program.lang.ReadString(Name, "EdytujMiernikTytul", "EdytujMiernikTytul"));

                frmDodajMiernik.Popup(ribbonButtonEdytujMiernik, true);

            }
        }

        private void ribbonButtonUsunOsobe_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                // This text replaces %%% in the question, so name "X" with SN "123" shows "X -
                // 123".
                String nazwaiSN = dataGridView1.CurrentRow.Cells["MIE_Nazwa"].Value.ToString()+" - "+
                    dataGridView1.CurrentRow.Cells["MIE_SN"].Value.ToString();
                int idx = dataGridView1.CurrentRow.Index;
                if (MessageBox.Show(
                    Program.lang.ReadString(Name, "EnterDelete","???").Replace("%%%",nazwaiSN),
                    Program.lang.ReadString(Name, "Usuwanie", "???") , MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (Program.BazaData.UsunMiernik(dataGridView1.CurrentRow.Cells["MIEk_1_ID"].Value.ToString()))
                    {
                        textBox1.Text = "";
                        textBox1_TextChanged(sender, e);
                        // The same index is selected again, limited to the last row: with five
                        // rows and index 4 deleted, four remain and the index becomes 3; an empty
                        // list gives -1 and nothing is selected.
                        if (dataGridView1.Rows.Count <= idx) idx = dataGridView1.Rows.Count - 1;
                        if (idx >= 0)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[idx].Cells["MIE_Producent"];
                        }
                    }

                }
            }
        }

        private void ribbonButtonSelect_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form, after which WybierzMiernik reads the
            // current row.
            DialogResult = DialogResult.OK;
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
            // Handling the event here stops the grid from showing its default error dialog for bad
            // cell values.
            e.Cancel = true;
        }
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click selects only in selection mode and is ignored when the list is only
            // being browsed.
            if (_trybWyboru)
            {
                ribbonButtonSelect_Click(ribbonButtonSelect,new EventArgs());
            }
        }
    }
}
