/*
 * Shows the list of people from Program.BazaData in a read-only grid, in browse mode or in choice
 * mode where the user picks one row and the static helper returns its values. Grid columns are
 * built from the "OSOBY" column options, not generated from the table. The search box rebinds the
 * grid, and every add, edit or delete reloads through the same path before restoring the
 * selection. Add and edit open a frmDodajPomiarowca popup whose confirm button is wired to
 * DodajOsobe or EdytujOsobe, which read the values back from that popup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe.Pomiarowcy
{
    public partial class frmPomiarowcy : Form
    {
        /// <summary>
        /// Backing value for trybWyboru; the double-click handler reads it to decide whether a
        /// double-click confirms the choice.
        /// </summary>
        private bool _trybWyboru;
        /// <summary>
        /// Popup of the add or edit in progress; a new one is made on each add or edit click, and
        /// DodajOsobe and EdytujOsobe read their values from it.
        /// </summary>
        private frmDodajPomiarowca frmDodajPomiarowca;

        /// <summary>
        /// Browse mode: modal over the main window, 50 pixels narrower and 200 pixels shorter than
        /// it, disposed once closed.
        /// </summary>
        public static void OtworzOknoPomiarowcow()
        {
            frmPomiarowcy okno = new frmPomiarowcy();
            okno.trybWyboru = false;
            okno.Width = Program.MainForm.Width - 50;
            okno.Height = Program.MainForm.Height - 200;
            okno.ShowDialog(Program.MainForm);
            okno.Dispose();
        }
        /// <summary>
        /// Choice mode: returns true only when the dialog ends with OK; otherwise the five ref
        /// values stay as cleared below.
        /// </summary>
        public static bool WybierzPomiarowca(ref string imie, ref string nazwisko, ref string uprawnienia, ref string funkcja, ref byte[] pieczatka)
        {
            frmPomiarowcy okno = new frmPomiarowcy();
            okno.trybWyboru = true;
            okno.Width = Program.MainForm.Width - 200;
            okno.Height = Program.MainForm.Height - 400;
            // Outputs are cleared first, so a cancelled dialog never passes back the caller's old
            // values.
            imie = "";
            nazwisko = "";
            uprawnienia = "";
            funkcja = "";
            pieczatka = null;
            bool wybrano = false;
            if (okno.ShowDialog(Program.MainForm) == DialogResult.OK)
            {
                // The OK path is reached only through ribbonButtonSelect_Click, which is enabled
                // only while a row is current.
                nazwisko = okno.dataGridView1.CurrentRow.Cells["OSO_Nazwisko"].Value.ToString();
                imie = okno.dataGridView1.CurrentRow.Cells["OSO_Imie"].Value.ToString();
                uprawnienia = okno.dataGridView1.CurrentRow.Cells["OSO_NrUprawnien"].Value.ToString();
                funkcja = okno.dataGridView1.CurrentRow.Cells["OSO_Stanowisko"].Value.ToString();
                pieczatka = (byte[])okno.dataGridView1.CurrentRow.Cells["OSO_Podpis"].Value;
                okno.Dispose();
                wybrano = true;
            }
            okno.Dispose();
            return wybrano;
        }

        public frmPomiarowcy()
        {
            InitializeComponent();

            Okna_Dzieci.CustomDataGridView.UstawStyl(dataGridView1);

            // Applies language texts to the form's controls, keyed by the form name.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            // Moves the search box onto the Find button. With a button width of 200, the box is
            // 200 - 56 = 144 pixels wide.
            ribbonButtonFind.Controls.Add(textBox1);
            textBox1.Top = 20;
            textBox1.Left = 52;
            textBox1.Width = ribbonButtonFind.Width - 56;

            // Without this, the grid would add its own columns alongside the ones WczytajKolumny
            // builds.
            dataGridView1.AutoGenerateColumns = false;
            // Called with null here, while the search handler passes the search box text.
            dataGridView1.DataSource = Program.BazaData.DajOsoby(null);

            WczytajKolumny();
            if (dataGridView1.Rows.Count > 0)
                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
            else
                dataGridView1.CurrentCell = null;

            // Restores the maximized state that frmPomiarowcy_FormClosing saves.
            if (Program.defaultSetting.PomiarowcyMaximise)
                WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Rebuilds the grid columns from the bound table, one per data column, using per-column
        /// settings under "OSOBY"/"kolumny".
        /// </summary>
        private void WczytajKolumny()
        {
            dataGridView1.Columns.Clear();


            // The data source must be a DataTable, so DajOsoby has to return one.
            DataTable dt = (DataTable)dataGridView1.DataSource;

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Settings fall back to a text column, hidden, with no set width.
                string typ = Program.OpcjeKolumnGlobalne.ReadSubSectionStringExactValue("OSOBY", "kolumny", dt.Columns[i].ColumnName, "typ", "text");
                string visible = Program.OpcjeKolumnGlobalne.ReadSubSectionStringExactValue("OSOBY", "kolumny", dt.Columns[i].ColumnName, "visible", "False");
                int width = -1;
                int.TryParse(Program.OpcjeKolumnGlobalne.ReadSubSectionStringExactValue("OSOBY", "kolumny", dt.Columns[i].ColumnName, "width", "-1"), out width);

                DataGridViewColumn column = null;
                switch (typ)
                {
                    case "text":
                        column = new DataGridViewTextBoxColumn();
                        break;

                    // Image columns fill leftover width and zoom the picture; NullValue "" shows a
                    // null value as blank instead of a placeholder image.
                    case "image":
                        column = new DataGridViewImageColumn();
                        column.ValueType = typeof(Image);
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        column.DefaultCellStyle.NullValue = "";
                        ((DataGridViewImageColumn)column).ImageLayout = DataGridViewImageCellLayout.Zoom;
                        break;
                }

                // The stored width is scaled by three: a stored 40 gives a 120-pixel column, and
                // -1 keeps the grid default.
                if (width > -1)
                    column.Width = width * 3;

                column.Name = dt.Columns[i].ColumnName;
                column.DataPropertyName = dt.Columns[i].ColumnName;
                // Only the exact string "True" shows a column; "true" or "1" leaves it hidden.
                column.Visible = visible == "True";
                // Header text comes from the language file, falling back to the column name.
                column.HeaderText = Program.lang.ReadString(this.Name, column.Name, column.Name);
                dataGridView1.Columns.Add(column);
            }
        }

        /// <summary>
        /// Ribbon-style painting runs first; when it fully paints the cell, nothing else is done.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            ProgramVisualStyle.CellPaintingRibbon(sender, e);
            if (e.Handled) return;

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            // An image cell whose byte array is empty gets only its background, highlighted when
            // selected, so the grid never tries to render zero bytes as a picture.
            if (dataGridView1.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewImageColumn) && ((byte[])e.Value).Length == 0)
            {
                e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) > 0);
                e.Handled = true;
                return;
            }

        }

        /// <summary>
        /// Also wired to the Find button's click, so clicking it repeats the search with the
        /// current text.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            dataGridView1.DataSource = Program.BazaData.DajOsoby(textBox1.Text);
            if (dataGridView1.Rows.Count > 0)
                // Mono gives no FirstDisplayedCell; the cell the binding made current stays.
                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell ?? dataGridView1.CurrentCell;
            else
                dataGridView1.CurrentCell = null;

            // Edit and delete need a current row, so an empty result disables both.
            ribbonButtonEdytujOsobe.Enabled = dataGridView1.CurrentRow != null;
            ribbonButtonUsunOsobe.Enabled = dataGridView1.CurrentRow != null;
        }

        /// <summary>
        /// Click handler for the popup's confirm button in add mode; it saves the popup's values as
        /// a new person.
        /// </summary>
        void DodajOsobe(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Releases the Add button that ribbonButtonDodajOsobe_Click left pressed.
            ribbonButtonDodajOsobe.IsPressed = false;
            ribbonButtonDodajOsobe.Refresh();
            if (Program.BazaData.DodajOsobe(frmDodajPomiarowca.nazwisko, frmDodajPomiarowca.imie, frmDodajPomiarowca.nrUprawnien, frmDodajPomiarowca.stanowisko, frmDodajPomiarowca.podpis))
            {
                // Setting an empty text raises TextChanged only if the text changed; the explicit
                // call below makes sure the list is reloaded even when the box was already empty.
                textBox1.Text = "";
                textBox1_TextChanged(sender, e);
                // Selects the first row with the same surname and first name, so with duplicate
                // names the earliest match is chosen.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["OSO_Nazwisko"].Value.ToString() == frmDodajPomiarowca.nazwisko &&
                        dataGridView1.Rows[i].Cells["OSO_Imie"].Value.ToString() == frmDodajPomiarowca.imie)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["OSO_Nazwisko"];
                        break;
                    }
                }
            }
            // The popup fields are reset whether or not the save succeeded.
            frmDodajPomiarowca.ResetujPola();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Same flow as DodajOsobe, but updates the record whose ID was copied into the popup when
        /// editing started.
        /// </summary>
        void EdytujOsobe(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ribbonButtonEdytujOsobe.IsPressed = false;
            ribbonButtonEdytujOsobe.Refresh();
            if (Program.BazaData.EdytujOsobe(frmDodajPomiarowca.ID, frmDodajPomiarowca.nazwisko, frmDodajPomiarowca.imie, frmDodajPomiarowca.nrUprawnien, frmDodajPomiarowca.stanowisko, frmDodajPomiarowca.podpis))
            {
                textBox1.Text = "";
                textBox1_TextChanged(sender, e);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["OSO_Nazwisko"].Value.ToString() == frmDodajPomiarowca.nazwisko &&
                        dataGridView1.Rows[i].Cells["OSO_Imie"].Value.ToString() == frmDodajPomiarowca.imie)
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["OSO_Nazwisko"];
                        break;
                    }
                }
            }
            frmDodajPomiarowca.ResetujPola();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, so both removals are harmless and
        /// leave room for exactly one handler to be added.
        /// </summary>
        void KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj()
        {
            frmDodajPomiarowca.ribbonButton1.Click -= new System.EventHandler(DodajOsobe);
            frmDodajPomiarowca.ribbonButton1.Click -= new System.EventHandler(EdytujOsobe);
        }

        private void ribbonButtonDodajOsobe_Click(object sender, EventArgs e)
        {
            ribbonButtonDodajOsobe.IsPressed = true;
            ribbonButtonDodajOsobe.Refresh();

            frmDodajPomiarowca = new frmDodajPomiarowca();
            // Add mode: the popup starts without values copied from the grid.
            frmDodajPomiarowca.trybEdit = false;
            
            KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj();
            frmDodajPomiarowca.ribbonButton1.Click += new System.EventHandler(DodajOsobe);

            frmDodajPomiarowca.SetButton(Program.lang.ReadString(this.Name, "DodajOsobe", "DodajOsobe"), ribbonButtonDodajOsobe.Image, Program.lang.ReadString(this.Name, "DodajOsobeTytul", "DodajOsobeTytul"));
            // The popup is anchored to the Add button, which stays drawn as pressed until
            // DodajOsobe releases it.
            frmDodajPomiarowca.Popup(ribbonButtonDodajOsobe, true);
        }

        private void ribbonButtonEdytujOsobe_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                ribbonButtonEdytujOsobe.IsPressed = true;
                ribbonButtonEdytujOsobe.Refresh();

                frmDodajPomiarowca = new frmDodajPomiarowca();
                // Prefills the popup from the current row; the ID column is what EdytujOsobe uses
                // to find the record to update.
                frmDodajPomiarowca.nazwisko = dataGridView1.CurrentRow.Cells["OSO_Nazwisko"].Value.ToString();
                frmDodajPomiarowca.imie = dataGridView1.CurrentRow.Cells["OSO_Imie"].Value.ToString();
                frmDodajPomiarowca.stanowisko = dataGridView1.CurrentRow.Cells["OSO_Stanowisko"].Value.ToString();
                frmDodajPomiarowca.nrUprawnien = dataGridView1.CurrentRow.Cells["OSO_NrUprawnien"].Value.ToString();
                frmDodajPomiarowca.podpis = (Byte[])dataGridView1.CurrentRow.Cells["OSO_Podpis"].Value;
                frmDodajPomiarowca.ID = dataGridView1.CurrentRow.Cells["OSOk_1_ID"].Value.ToString();
                frmDodajPomiarowca.trybEdit = true;

                KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj();
                frmDodajPomiarowca.ribbonButton1.Click += new System.EventHandler(EdytujOsobe);

                frmDodajPomiarowca.SetButton(Program.lang.ReadString(this.Name, "EdytujOsobe", "EdytujOsobe"), ribbonButtonEdytujOsobe.Image, Program.lang.ReadString(this.Name, "EdytujOsobeTytul", "EdytujOsobeTytul"));
                frmDodajPomiarowca.Popup(ribbonButtonEdytujOsobe, true);
            }
        }
        private void ribbonButtonUsunOsobe_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                // The name is built as "surname first name" and replaces %%% in the confirmation
                // text.
                string nazwa = dataGridView1.CurrentRow.Cells["OSO_Nazwisko"].Value.ToString() + " " +
                               dataGridView1.CurrentRow.Cells["OSO_Imie"].Value.ToString();
                int index = dataGridView1.CurrentRow.Index;

                if (MessageBox.Show(Program.lang.ReadString(this.Name, "EnterDelete", "???").Replace("%%%", nazwa), Program.lang.ReadString(this.Name, "Usuwanie", "???"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    if (Program.BazaData.UsunOsobe(dataGridView1.CurrentRow.Cells["OSOk_1_ID"].Value.ToString()))
                    {
                        textBox1.Text = "";
                        textBox1_TextChanged(sender, e);
                        // Keeps the selection at the deleted row's position, moved up when it
                        // falls past the end: deleting index 4 of 5 rows leaves 4 rows, so index
                        // becomes 3. An empty list gives -1, and nothing is selected.
                        if(dataGridView1.Rows.Count <= index)
                            index = dataGridView1.Rows.Count - 1;
                        if(index >= 0)
                            dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells["OSO_Nazwisko"];
                    }
            }
        }
        /// <summary>
        /// Setting DialogResult closes the modal dialog with OK, which WybierzPomiarowca checks
        /// before reading the current row.
        /// </summary>
        private void ribbonButtonSelect_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Format and parse errors are cancelled here, so the grid does not show its own error
        /// dialog.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// In choice mode, a double-click on a row works like the Select button.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_trybWyboru && dataGridView1.CurrentRow != null)
                ribbonButtonSelect_Click(ribbonButtonSelect, new EventArgs());
        }
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // The Select button is visible only in choice mode, so only then does its state follow
            // whether a row is current.
            if (ribbonButtonSelect.Visible) ribbonButtonSelect.Enabled = dataGridView1.CurrentRow != null;
        }
        private void frmPomiarowcy_Shown(object sender, EventArgs e)
        {
            // The handler ignores its arguments; calling it once on show syncs the Select button
            // with the row chosen in the constructor.
            dataGridView1_CurrentCellChanged(null, null);
        }
        private void frmPomiarowcy_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.defaultSetting.PomiarowcyMaximise = WindowState == FormWindowState.Maximized;
        }

        /// <summary>
        /// Write-only switch between choice and browse mode, set by both static helpers before
        /// ShowDialog; it also shows or hides the Select button and its separator line.
        /// </summary>
        public bool trybWyboru
        {
            set
            {
                _trybWyboru = value;
                ribbonButtonSelect.Visible = _trybWyboru;
                ribbonLine1.Visible = _trybWyboru;
            }
        }
    }
}
