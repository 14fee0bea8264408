/*
 * Builds the report grid's columns from the column options of one report section, then serves the
 * grid in virtual mode. LoadDataTable sets the row count to t.listaPowiazan.Count. CellValueNeeded
 * fetches each value by column name and row index and makes rows taller when their text does not
 * fit, and CellValuePushed holds the latest edit in EditingValue and EditCell. The other methods
 * act on the current row or selection: duplicating rows, auto-filling cells with text or numbers,
 * editing remarks and adding a header. Their changes run between DodajSavePoint plus
 * ZablokujNoweCofniecie and OdblokujNoweCofniecie. WczytajKolumny has to run first, because the
 * later code finds cells by column key (R00k_1_ID, R00_Grupa, R00_idLP, R00_Name) and reads the
 * per-column tables that WczytajKolumny fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VistaStyleProgressBar;
using Microsoft.Win32;
using mRibbon;
using RalneNex.OknaDialogowe;

namespace RalneNex.Okna_Dzieci
{
    internal partial class classFrmR3Czesciowy : classFrmPoltora
    {
        /// <summary>
        /// Funkcja wczytuje kolumny do aktualnego raportu na podst. parametru
        /// </summary>
        public void WczytajKolumny(string _sekcja)
        {
            // Layout of the form and the grid is suspended while the whole column set is rebuilt.
            // It is resumed at the end whatever happens to single columns, since each column's
            // setup is wrapped in its own try/catch.
            this.SuspendLayout();
            dataGridView1.SuspendLayout();

            bool tmpvisible;
            int tmpwidth;
            string tmptype;
            string tmphint;
            string tmpedit;

            string sekcja = _sekcja;    //ShortName
            string editFrom;
            string tmpName;
            int dlugosc = 1;
            // Each entry of lista is a column key. It becomes the column's Name and
            // DataPropertyName and is the key in the SposobEdycjiKolumn, JednostkiKolumn and
            // ZaokragleniaKolumn tables.
            List<string> lista = Program.OpcjeKolumn.ReadSubSection(sekcja, "kolumny");

            DataGridViewColumn dataGridColumn = null;
            SposobEdycjiKolumn.ClearAll();
            t.JednostkiKolumn.ClearAll();
            t.ZaokragleniaKolumn.ClearAll();
            szerokoscKolumn = 0;
            dataGridView1.Columns.Clear();
            foreach (string linia in lista)
            {
                try
                {
                    // A missing or unparseable "visible" value falls back to false, so a column is
                    // shown only when the option parses as true; bool.TryParse ignores case, so
                    // "True" also counts.
                    if (!bool.TryParse(Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "visible", "false"), out tmpvisible))
                    {
                        tmpvisible = false;
                    }
                    if (!int.TryParse(Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "width", "0"), out tmpwidth))
                    {
                        tmpwidth = 0;
                    }
                    tmptype = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "typ", "text");
                    tmphint = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "hint", "???");
                    tmpedit = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "editFrom", "");
                    // The hint "!!!" means the tooltip is read from the language file instead,
                    // keyed by the section and the column key, with an empty default.
                    if (tmphint == "!!!")
                    {
                        tmphint = Program.lang.ReadString(sekcja, linia, "");
                    }
                    tmpName = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "name", "");
                    // A name containing "/k/" or "/w/" gets the suffix "/m/" once; the EndsWith
                    // check keeps it from being doubled. For example "A/k/" becomes "A/k//m/",
                    // while "A/w//m/" stays as it is.
                    if (tmpName.IndexOf("/k/") > -1 || tmpName.IndexOf("/w/") > -1)
                    {
                        if (!tmpName.EndsWith("/m/")) tmpName += "/m/";
                    }
                    // editFrom reads the same option as tmpedit. It is what goes into
                    // SposobEdycjiKolumn, which Wypelnij later checks for "comboBox", "keyboard"
                    // or "nameWindows".
                    editFrom = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "editFrom", "");

                    string defaultunits = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "defaultUnit", "");
                    // datalength defaults to "255". "MAXLICZBA" and "MAXTEXT" map to the limits in
                    // Raport, any other text is parsed, and a non-number gives 1. For example "40"
                    // gives 40 and "abc" gives 1. The value is used only as MaxInputLength of
                    // "text" columns.
                    string dlugosctmp = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "datalength", "255");
                    switch (dlugosctmp)
                    {
                        case "MAXLICZBA":
                            dlugosc = Raport.dlugoscLiczb;
                            break;
                        case "MAXTEXT":
                            dlugosc = Raport.dlugoscTekstow;
                            break;
                        default:
                            if (!int.TryParse(dlugosctmp, out dlugosc))
                            {
                                dlugosc = 1;
                            }
                            break;
                    }
                    string round = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", linia, "round", "-1");

                    SposobEdycjiKolumn.AddCell(linia, editFrom);
                    t.JednostkiKolumn.AddCell(linia, defaultunits);
                    t.ZaokragleniaKolumn.AddCell(linia, round);

                    dataGridColumn = null;
                    // The configured type picks the cell kind. A type other than the five cases
                    // leaves dataGridColumn null.
                    switch (tmptype)
                    {
                        case "text":
                            dataGridColumn = new DataGridViewTextBoxColumn();
                            dataGridColumn.DefaultCellStyle.Font = dataGridView1.DefaultCellStyle.Font;
                            ((DataGridViewTextBoxColumn)dataGridColumn).MaxInputLength = dlugosc;
                            dataGridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                            break;
                        case "checkBox":
                            // "checkBox" columns are plain text columns drawn in the Wingdings 2
                            // symbol font, 4 points larger than the grid font. No MaxInputLength
                            // is set for them.
                            dataGridColumn = new DataGridViewTextBoxColumn();
                            dataGridColumn.DefaultCellStyle.Font = new System.Drawing.Font("Wingdings 2",
                                dataGridView1.DefaultCellStyle.Font.Size + 4);
                            dataGridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                            break;
                        case "ocena":
                            // "ocena" uses the standard combo column bound to tableOcena, storing
                            // OCE_Value and showing OCE_Tresc. DisplayStyle Nothing hides the
                            // drop-down button and Flat removes the 3D border.
                            dataGridColumn = new DataGridViewComboBoxColumn();
                            dataGridColumn.DefaultCellStyle.Font = dataGridView1.DefaultCellStyle.Font;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DataSource = tableOcena;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayMember = "OCE_Tresc";
                            ((DataGridViewComboBoxColumn)dataGridColumn).ValueMember = "OCE_Value";
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)dataGridColumn).FlatStyle = FlatStyle.Flat;
                            break;
                        case "test":
                            dataGridColumn = new MyDataGridViewComboBoxColumn();
                            dataGridColumn.DefaultCellStyle.Font = dataGridView1.DefaultCellStyle.Font;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DataSource = tableTest;
                            ((DataGridViewComboBoxColumn)dataGridColumn).ValueMember = "TES_Value";
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayMember = "TES_Tresc";
                            ((DataGridViewComboBoxColumn)dataGridColumn).AutoComplete = true;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayStyleForCurrentCellOnly = true;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)dataGridColumn).FlatStyle = FlatStyle.Flat;
                            break;
                        case "ciaglosc":
                            dataGridColumn = new MyDataGridViewComboBoxColumn();
                            dataGridColumn.DefaultCellStyle.Font = dataGridView1.DefaultCellStyle.Font;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DataSource = tableCiaglosc;
                            ((DataGridViewComboBoxColumn)dataGridColumn).ValueMember = "CIA_Value";
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayMember = "CIA_Tresc";
                            ((DataGridViewComboBoxColumn)dataGridColumn).AutoComplete = true;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayStyleForCurrentCellOnly = true;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)dataGridColumn).FlatStyle = FlatStyle.Flat;
                            break;
                        case "klasa":
                            // "klasa" has a fixed item list rather than a bound table. The leading
                            // empty string lets a cell be set back to an empty value.
                            dataGridColumn = new MyDataGridViewComboBoxColumn();
                            dataGridColumn.DefaultCellStyle.Font = dataGridView1.DefaultCellStyle.Font;
                            ((DataGridViewComboBoxColumn)dataGridColumn).Items.AddRange(new object[] { "", "I", "II", "III" });
                            ((DataGridViewComboBoxColumn)dataGridColumn).AutoComplete = true;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayStyleForCurrentCellOnly = true;
                            ((DataGridViewComboBoxColumn)dataGridColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)dataGridColumn).FlatStyle = FlatStyle.Flat;
                            break;
                    }

                    // When the type is unknown, dataGridColumn is null; the catch below logs and
                    // skips the line, and the column added before stays as it was.
                    if (tmpedit == "const")
                    {
                        // Columns marked "const" show gray text, with a slightly darker gray when
                        // selected.
                        dataGridColumn.DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGray;
                        dataGridColumn.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DimGray;
                    }


                    // Name and DataPropertyName are both the column key. CellValueNeeded passes
                    // this key to t.ValueNeed, and the rest of the file finds cells by it.
                    dataGridColumn.Name = linia;
                    dataGridColumn.HeaderText = tmpName;
                    if (defaultunits.Length > 0)
                    {
                        // The unit goes on a second header line in brackets; for example, name "U"
                        // with unit "V" gives the header "U", then "[V]" below it.
                        dataGridColumn.HeaderText += "\n[" + defaultunits + "]";
                    }
                    dataGridColumn.ToolTipText = tmphint;
                    // The configured width is scaled and then truncated: width 50 with PixelSize
                    // 1.25 gives 62.5, cast to 62 pixels.
                    dataGridColumn.Width = (int)(tmpwidth * PixelSize);
                    dataGridColumn.Visible = tmpvisible;
                    if (round == "-1")
                    {
                        dataGridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }


                    // Every column is unsortable and read-only. Rows are matched by index to
                    // t.listaPowiazan in CellValueNeeded, so the grid must not reorder them.
                    dataGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridColumn.ReadOnly = true;


                    // szerokoscKolumn sums the scaled widths of visible columns only; hidden
                    // columns add nothing.
                    if (tmpvisible)
                    {
                        szerokoscKolumn += dataGridColumn.Width;
                    }
                    dataGridColumn.DataPropertyName = linia;
                    // Padding is applied after the width is set and before the unit alignment
                    // below; it changes the cell and header styles, not the width.
                    SetPaddingForDataGridViewColumn(dataGridColumn);


                    // Columns that have a unit are right-aligned, so numbers line up.
                    if (defaultunits != "")
                    {
                        dataGridColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    // A column is added only when every step above succeeded. On an exception, the
                    // catch logs the section, the column key and the message, and the loop goes on
                    // with the next key.
                    dataGridView1.Columns.Add(dataGridColumn);
                }
                catch (Exception e)
                {
                    Logger.WriteError("Problem z dodaniem kolumny w raporcie:" + _sekcja + ", kolumna:" + linia + ", e:" + e.Message);
                }
            }
            // Users cannot drag columns into a new order, so the order stays as configured.
            dataGridView1.AllowUserToOrderColumns = false;
            dataGridView1.ResumeLayout();
            this.ResumeLayout();
        }
        /// <summary>
        /// Funkcja oblicza i ustawia Padding dla kolumny
        /// </summary>
        /// <param name="collumn"></param>
        private void SetPaddingForDataGridViewColumn(DataGridViewColumn collumn)
        {
            // Only the left padding scales with PixelSize; top, right and bottom stay at 2, 1 and
            // 1. For example, columnRightOffside 4 with PixelSize 1.5 gives Padding(6, 2, 1, 1).
            int padding = (int)(columnRightOffside * PixelSize);
            Padding p = new Padding(padding, 2, 1, 1);
            collumn.DefaultCellStyle.Padding = p;
            // The header cell gets the same padding, so header text lines up with the cell
            // contents.
            collumn.HeaderCell.Style.Padding = p;
        }
        /// <summary>
        /// Funkcja ustawia liczbe wierszy na wartosć liczby wierszy w danej tabeli
        /// </summary>
        public void LoadDataTable()
        {
            dataGridView1.SuspendLayout();
            // Rows hold no data of their own; values come from CellValueNeeded. The grid is
            // emptied and refilled with a row count only. Rows.Add(int) rejects a count below 1,
            // so an empty list leaves the grid with no rows.
            dataGridView1.Rows.Clear();
            if (t.listaPowiazan.Count > 0)
            {
                dataGridView1.Rows.Add(t.listaPowiazan.Count);
            }
            // After a reload with no current cell, row 0 becomes current, in the column of the
            // first displayed cell. If no cell is displayed, there is no current cell.
            if (dataGridView1.CurrentCell == null && dataGridView1.Rows.Count > 0 && dataGridView1.FirstDisplayedCell != null)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[dataGridView1.FirstDisplayedCell.ColumnIndex];
            }
            // The main form's group list is refreshed from t.ListaGropNeed(true, false) each time
            // the rows are reloaded.
            Program.MainForm.SetListaGrup(t.ListaGropNeed(true, false));
            dataGridView1.ResumeLayout();
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Supplies each cell's value on demand and may make the row taller so wrapped text fits.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // EditCell holds the row in X and the column in Y, the order CellValuePushed stores.
            // While an edit is held for this exact cell, the edited value is shown instead of the
            // stored one.
            if (EditingValue != null && EditCell.X == e.RowIndex && EditCell.Y == e.ColumnIndex)
            {
                e.Value = EditingValue;
            }
            else
            {
                // Rows at or beyond t.listaPowiazan.Count get no value.
                if (t.listaPowiazan.Count > e.RowIndex)
                {
                    e.Value = t.ValueNeed(dataGridView1.Columns[e.ColumnIndex].Name, e.RowIndex);
                    // Row height is checked only for visible columns. Text is measured with the
                    // grid's default font, wrapped at the column width.
                    if (dataGridView1.Columns[e.ColumnIndex].Visible)
                    {
                        // A Graphics object is created for each measurement and disposed right
                        // after it.
                        System.Drawing.Graphics graph = CreateGraphics();
                        int gheight = (int)graph.MeasureString(
                                            e.Value.ToString(),
                                            dataGridView1.DefaultCellStyle.Font,
                                            dataGridView1.Columns[e.ColumnIndex].Width,
                                            System.Drawing.StringFormat.GenericDefault
                                            ).Height;
                        graph.Dispose();
                        // Rows only grow here, never shrink. For example, a measured height of 40
                        // in a row 22 pixels high sets the row to 48; timer1 is started after each
                        // such change.
                        if (gheight > dataGridView1.Rows[e.RowIndex].Height)
                        {
                            dataGridView1.SuspendLayout();
                            dataGridView1.Rows[e.RowIndex].Height = gheight + 8;
                            dataGridView1.ResumeLayout();
                            timer1.Start();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Predicate for List.FindIndex. It compares each ID with the field
        /// findValueNaLisciePowiazan, so that field must be set before the search.
        /// </summary>
        private bool SprawdzListPowiazanID(int ID)
        {
            return (ID == findValueNaLisciePowiazan);
        }
        /// <summary>
        /// Funkcja przechodzi do podanego wiersza
        /// </summary>
        /// <param name="ID"></param>
        public void ScrollToRowID(string ID)
        {
            int indexRow = -1;
            // TryParse writes straight into the field the predicate reads. A non-numeric ID sets
            // the field to 0 but runs no search, so nothing moves.
            if (int.TryParse(ID, out findValueNaLisciePowiazan))
            {
                indexRow = t.listaPowiazan.FindIndex(SprawdzListPowiazanID);
            }
            if (indexRow > -1)
            {
                // The found row is scrolled to the top at its R00_Name cell and made current. Then
                // it becomes the only selected row, and the grid takes the focus.
                dataGridView1.FirstDisplayedCell = dataGridView1.Rows[indexRow].Cells["R00_Name"];
                dataGridView1.CurrentCell = dataGridView1.Rows[indexRow].Cells["R00_Name"];
                dataGridView1.ClearSelection();
                dataGridView1.Rows[indexRow].Selected = true;
                dataGridView1.Select();
            }
        }


        private void dataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Stores the value pushed by the grid together with its cell, so the next
            // CellValueNeeded for that cell returns it.
            if (e.Value != null)
            {
                // A null pushed value is stored as an empty string, so CellValueNeeded still
                // treats the cell as being edited.
                // Pod Mono komórka listy oddaje wybrany tekst ("NOK"); zapisuje się wartość z
                // listy kolumny ("-1"), tak jak pod .NET.
                EditingValue = ZListyKolumny(e.ColumnIndex, e.Value, false) ?? e.Value.ToString();
                EditCell = new Point(e.RowIndex, e.ColumnIndex);
            }
            else
            {
                EditingValue = "";
                EditCell = new Point(e.RowIndex, e.ColumnIndex);
            }
        }
        /// <summary>
        /// Funkcja dubluje aktualnie wybrany wiersz i dodaje jeden wiersz do datagridview
        /// </summary>
        public void DublujWiersz()
        {
            int ID = -1;

            // The source row is the current row's R00k_1_ID. If it is not an integer, nothing
            // happens and no save point is made.
            if ((dataGridView1.CurrentRow != null) && (int.TryParse(dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString(), out ID)))
            {
                Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "UndoDublowanie", "UndoDublowanie"));
                Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
                // A grid row is added only when t.DublujWiersz reports success, which keeps the
                // virtual row count in step.
                if (t.DublujWiersz(ID, 1))
                {
                    dataGridView1.Rows.Add();
                    dataGridView1.Refresh();
                }

                Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            }
        }

        /// <summary>
        /// Autowypełnia pola w kolumnie
        /// </summary>
        public void Wypelnij()
        {
            // Auto-fill needs a current cell; the dialog's column name and the group walk both
            // start from it.
            if (dataGridView1.CurrentCell == null) return;
            string columnName = null;
            string columnLabel = null;
            string defUnit = null;
            List<Point> wybraneKomorki = null;
            // wieleKolumn stays true only while every selected cell is in the same column as
            // SelectedCells[0].
            bool wieleKolumn = true;
            // wieleWybranych is false only outside CellSelect mode.
            bool wieleWybranych = true;
            // rodzajEdycjiKolumny stays null until a cell is seen. It holds a column name when
            // every selected cell is a "comboBox" cell of that one column, and "" otherwise.
            string rodzajEdycjiKolumny = null;
            bool jedenTypWpypelnienia = false;

            if (dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                int kol = dataGridView1.SelectedCells[0].ColumnIndex;
                wybraneKomorki = new List<Point>(dataGridView1.SelectedCells.Count);
                for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                {
                    if (dataGridView1.SelectedCells[i].ColumnIndex != kol)
                    {
                        wieleKolumn = false;
                    }
                    // Cells are stored as (column, row): X is the column index and Y the row
                    // index. This is the reverse of EditCell.
                    wybraneKomorki.Add(new Point(dataGridView1.SelectedCells[i].ColumnIndex,
                                                 dataGridView1.SelectedCells[i].RowIndex));
                    if (SposobEdycjiKolumn.Cell(dataGridView1.SelectedCells[i].ColumnIndex) == "comboBox" ||
                        SposobEdycjiKolumn.Cell(dataGridView1.SelectedCells[i].ColumnIndex) == "keyboard" ||
                        SposobEdycjiKolumn.Cell(dataGridView1.SelectedCells[i].ColumnIndex) == "nameWindows")
                    {
                        jedenTypWpypelnienia = true;
                    }
                    if (SposobEdycjiKolumn.Cell(dataGridView1.SelectedCells[i].ColumnIndex) == "comboBox")
                    {
                        if (rodzajEdycjiKolumny != null)
                        {
                            // For example, two comboBox cells in column A leave "A". Cells in A
                            // and B give "". Once the value is "", it stays "", even if later
                            // cells are comboBox cells.
                            if (rodzajEdycjiKolumny != "" && rodzajEdycjiKolumny != dataGridView1.Columns[dataGridView1.SelectedCells[i].ColumnIndex].Name)
                            {
                                rodzajEdycjiKolumny = "";
                            }
                        }
                        else
                        {
                            rodzajEdycjiKolumny = dataGridView1.Columns[dataGridView1.SelectedCells[i].ColumnIndex].Name;
                        }
                    }
                    else
                    {
                        rodzajEdycjiKolumny = "";
                    }
                }
                // The cells are ordered with the SortujWedlugKolumn comparer before filling, so
                // numbering follows that order.
                wybraneKomorki.Sort(new SortujWedlugKolumn());
            }
            else
            {
                // Outside CellSelect mode, jedenTypWpypelnienia is never set, so the method always
                // ends at the message below.
                wieleWybranych = false;
                rodzajEdycjiKolumny = "";
            }

            if (jedenTypWpypelnienia == false)
            {
                MessageBox.Show(
                    Program.lang.ReadString("Other", "noCellToAutoFill", "noCellToAutoFill"),
                    Application.ProductName
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            RalneNex.OknaDialogowe.frmWypelnij forma = new RalneNex.OknaDialogowe.frmWypelnij();
            // Free-entry case: for one column, the dialog gets that column's configured name and
            // unit; for several columns, it gets a generic label and no unit.
            if (rodzajEdycjiKolumny == null || rodzajEdycjiKolumny == "")
            {
                if (wieleKolumn)
                {
                    columnName = dataGridView1.CurrentCell.OwningColumn.Name;
                    columnLabel = Program.OpcjeKolumn.ReadSubSectionStringExactValue(t.NazwaStringRaportu, "kolumny", columnName, "name", "name");
                }
                else
                {
                    columnName = "";
                    columnLabel = Program.lang.ReadString("frmWypelnij", "labelKomorek", "labelKomorek");
                }
                if (wieleKolumn)
                {
                    defUnit = Program.OpcjeKolumn.ReadSubSectionStringExactValue(t.NazwaStringRaportu, "kolumny", columnName, "defaultUnit", "");
                }
                forma.SetParameter(columnLabel, defUnit, wieleKolumn, wieleWybranych);
            }
            else
            {
                // When all cells are comboBox cells of one column, the dialog gets that column's
                // name and unit, plus its bound DataTable so the value is chosen from the list.
                wieleKolumn = true;
                columnName = dataGridView1.CurrentCell.OwningColumn.Name;
                columnLabel = Program.OpcjeKolumn.ReadSubSectionStringExactValue(t.NazwaStringRaportu, "kolumny", columnName, "name", "name");
                defUnit = Program.OpcjeKolumn.ReadSubSectionStringExactValue(t.NazwaStringRaportu, "kolumny", columnName, "defaultUnit", "");
                forma.SetParameter(columnLabel, defUnit, wieleKolumn, wieleWybranych);
                forma.SetParameterComboBox((DataTable)((MyDataGridViewComboBoxColumn)dataGridView1.Columns[columnName]).DataSource);
            }
            if (forma.ShowDialog() == DialogResult.OK)
            {
                Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AutoFill", "AutoFill"));
                Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
                bool noEmpty;
                int komWybrane;
                // komWybrane 0 fills every cell, 1 fills only empty cells and 2 fills only
                // non-empty ones, as the conditions below test. noEmpty false fills the selected
                // cells; noEmpty true fills the current row's group instead.
                forma.GetSposobWypelniania(out noEmpty, out komWybrane);
                // The progress window is centred over the main form using the fill dialog's size.
                // For example, main form Top 100 and Bottom 900 with a dialog height of 300 gives
                // Top 100 + 400 - 150 = 350.
                Form progres = new Form();
                progres.Size = new System.Drawing.Size(400, 100);
                progres.StartPosition = FormStartPosition.Manual;
                progres.Top = Program.MainForm.Top + (Program.MainForm.Bottom - Program.MainForm.Top) / 2 - forma.Height / 2;
                progres.Left = Program.MainForm.Left + (Program.MainForm.Right - Program.MainForm.Left) / 2 - forma.Width / 2;
                RibbonPanel panel = new RibbonPanel();
                progres.Controls.Add(panel);
                panel.Dock = DockStyle.Fill;
                VistaStyleProgressBar.ProgressBar progr = new VistaStyleProgressBar.ProgressBar();
                panel.Controls.Add(progr);
                progr.Left = 10;
                progr.Width = panel.Width - 20;
                progr.Height = 20;
                progr.Top = progres.Height - 40 - progr.Height;
                progr.MinValue = 0;
                progr.MaxValue = dataGridView1.SelectedRows.Count;
                progr.Value = 0;
                Label lab = new Label();
                panel.Controls.Add(lab);
                lab.Dock = DockStyle.Top;
                lab.AutoSize = false;
                lab.Width = progr.Top - 5;
                lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lab.Text = Program.lang.ReadString("Other", "_UpdateDataValue", "_UpdateDataValue");
                lab.BackColor = System.Drawing.Color.Transparent;
                progres.TopLevel = true;
                progres.ShowIcon = false;
                progres.ShowInTaskbar = false;
                progres.ControlBox = false;
                progres.FormBorderStyle = FormBorderStyle.FixedDialog;
                progres.Show(Program.MainForm);
                // Method 0 writes text and method 1 writes numbers; each branch closes its own
                // progress window.
                if (forma.GetMetodaWypelnienia() == 0)
                {
                    string dodajTekst;
                    bool tekstNumerowaniem;
                    int tekstPoczatek;
                    string tekst;
                    forma.GetWypelnijTekstemParameter(out dodajTekst, out tekstNumerowaniem, out tekstPoczatek);
                    tekst = dodajTekst;
                    if (noEmpty == false)
                    {
                        for (int i = 0; i < wybraneKomorki.Count; i++)
                        {//wypełnij tekstem
                            // A cell is written when its column is keyboard or nameWindows, or
                            // when the selection is all comboBox cells of one column.
                            if (SposobEdycjiKolumn.Cell(dataGridView1.Columns[wybraneKomorki[i].X].Name) == "keyboard" ||
                                SposobEdycjiKolumn.Cell(dataGridView1.Columns[wybraneKomorki[i].X].Name) == "nameWindows" ||
                                rodzajEdycjiKolumny != "")
                            {
                                // With numbering on, the counter advances for each cell passing
                                // the column check, even one that komWybrane then skips. For
                                // example, prefix "P" starting at 5 gives P5, P6, P7.
                                if (tekstNumerowaniem)
                                {
                                    tekst = dodajTekst + tekstPoczatek.ToString();
                                    tekstPoczatek++;
                                }
                                if (komWybrane == 0 || (komWybrane == 1 && dataGridView1.Rows[wybraneKomorki[i].Y].Cells[wybraneKomorki[i].X].Value.ToString().Length == 0) || (komWybrane == 2 && dataGridView1.Rows[wybraneKomorki[i].Y].Cells[wybraneKomorki[i].X].Value.ToString().Length > 0))
                                {
                                    // The value is stored through t.WstawPoleTekstoweSQL with the
                                    // row's R00k_1_ID, the row index, the column key and the text.
                                    t.WstawPoleTekstoweSQL(
                                        dataGridView1.Rows[wybraneKomorki[i].Y].Cells["R00k_1_ID"].Value.ToString(),
                                        wybraneKomorki[i].Y,
                                        dataGridView1.Columns[wybraneKomorki[i].X].Name,
                                        tekst,
                                        true);
                                }
                            }
                            progr.Value = i;
                        }
                    }
                    else
                    {
                        if (SposobEdycjiKolumn.Cell(columnName) == "keyboard" || SposobEdycjiKolumn.Cell(columnName) == "nameWindows" || rodzajEdycjiKolumny != "")
                        {
                            // Group mode walks up from the current row to the nearest row whose
                            // R00_idLP is "0". It then fills downward from the next row while
                            // R00_Grupa equals the current row's group. For example, current row 7
                            // with "0" at row 4 fills rows 5, 6, 7 and onward until the group
                            // changes. If no such row exists above, nothing is written.
                            int start = dataGridView1.CurrentCell.RowIndex;
                            string nazwaGrupy = dataGridView1.CurrentCell.OwningRow.Cells["R00_Grupa"].Value.ToString();
                            while (start >= 0 && dataGridView1.Rows[start].Cells["R00_idLP"].Value.ToString() != "0")
                            {
                                start--;
                            }
                            if (start >= 0)
                            {
                                start++;
                                // In group mode, the bar's maximum is t.DajLiczbePolWGrupie for
                                // the group, and the bar advances by one for each row visited.
                                progr.MaxValue = t.DajLiczbePolWGrupie(nazwaGrupy);
                                while (start < dataGridView1.Rows.Count && dataGridView1.Rows[start].Cells["R00_Grupa"].Value.ToString() == nazwaGrupy)
                                {
                                    if (tekstNumerowaniem)
                                    {
                                        tekst = dodajTekst + tekstPoczatek.ToString();
                                        tekstPoczatek++;
                                    }
                                    if (komWybrane == 0 || (komWybrane == 1 && dataGridView1.Rows[start].Cells[columnName].Value.ToString().Length == 0) || (komWybrane == 2 && dataGridView1.Rows[start].Cells[columnName].Value.ToString().Length > 0))
                                    {
                                        t.WstawPoleTekstoweSQL(
                                        dataGridView1.Rows[start].Cells["R00k_1_ID"].Value.ToString(),
                                        start,
                                        columnName,
                                        tekst,
                                        true);
                                    }
                                    start++;
                                    progr.Value = progr.Value + 1;
                                }
                            }
                        }
                    }


                    progres.Close();
                    progres.Dispose();
                }
                if (forma.GetMetodaWypelnienia() == 1)
                {//numeruj
                    double numerujZ;
                    bool numerujOdchylenie;
                    double numerujOdchylenieWartosc;
                    // zaokr is a .NET custom numeric format built from the column's round value,
                    // so numbers are written with that many decimals.
                    string zaokr = "0";
                    forma.GetNumerujParameter(out numerujZ, out numerujOdchylenie, out numerujOdchylenieWartosc);
                    int dlzaokr;
                    double zmianaNr = numerujZ;
                    Random randgenerator = new Random();
                    if (noEmpty == false)
                    {
                        for (int i = 0; i < wybraneKomorki.Count; i++)
                        {//zmień wartosc cyfry
                            // In selection mode, only keyboard columns are numbered; other cells
                            // are skipped but still move the progress bar.
                            if (SposobEdycjiKolumn.Cell(dataGridView1.Columns[wybraneKomorki[i].X].Name) == "keyboard")
                            {
                                if (numerujOdchylenie)
                                {
                                    // Next(200) gives 0 to 199; minus 100 and divided by 100 gives
                                    // -1.00 to 0.99, which scales the deviation. For example, base
                                    // 10, deviation 0.5 and Next returning 150 give 10 + 0.5 × 0.5
                                    // = 10.25. Without deviation, every cell gets numerujZ
                                    // unchanged.
                                    zmianaNr = numerujZ + ((randgenerator.Next(200) - 100) / 100f) * numerujOdchylenieWartosc;
                                }
                                if (komWybrane == 0 || (komWybrane == 1 && dataGridView1.Rows[wybraneKomorki[i].Y].Cells[wybraneKomorki[i].X].Value.ToString().Length == 0) || (komWybrane == 2 && dataGridView1.Rows[wybraneKomorki[i].Y].Cells[wybraneKomorki[i].X].Value.ToString().Length > 0))
                                {
                                    // Decimal places come from ZaokragleniaKolumn: 2 builds
                                    // "0.00", so 10.256 becomes "10.26" with the current culture's
                                    // decimal separator. A value of 0, -1 or a non-number leaves
                                    // "0", which writes a whole number.
                                    int.TryParse(t.ZaokragleniaKolumn.Cell(dataGridView1.Columns[wybraneKomorki[i].X].Name), out dlzaokr);
                                    zaokr = "0";
                                    if (dlzaokr > 0)
                                    {
                                        zaokr += ".";
                                        while (zaokr.Length < dlzaokr + 2)
                                        {
                                            zaokr += "0";
                                        }
                                    }
                                    t.WstawPoleTekstoweSQL(
                                        dataGridView1.Rows[wybraneKomorki[i].Y].Cells["R00k_1_ID"].Value.ToString(),
                                        wybraneKomorki[i].Y,
                                        dataGridView1.Columns[wybraneKomorki[i].X].Name,
                                        zmianaNr.ToString(zaokr),
                                        true);
                                }
                            }
                            progr.Value = i;
                        }
                    }
                    else
                    {
                        // Group numbering accepts keyboard and nameWindows columns and walks the
                        // group the same way as the text branch.
                        if ("keyboard" == SposobEdycjiKolumn.Cell(columnName) || "nameWindows" == SposobEdycjiKolumn.Cell(columnName))
                        {
                            int start = dataGridView1.CurrentCell.RowIndex;
                            string nazwaGrupy = dataGridView1.CurrentCell.OwningRow.Cells["R00_Grupa"].Value.ToString();
                            while (start >= 0 && dataGridView1.Rows[start].Cells["R00_idLP"].Value.ToString() != "0")
                            {
                                start--;
                            }
                            if (start >= 0)
                            {
                                start++;
                                progr.MaxValue = t.DajLiczbePolWGrupie(nazwaGrupy);
                                while (start < dataGridView1.Rows.Count && dataGridView1.Rows[start].Cells["R00_Grupa"].Value.ToString() == nazwaGrupy)
                                {
                                    if (numerujOdchylenie)
                                    {
                                        zmianaNr = numerujZ + ((randgenerator.Next(200) - 100) / 100f) * numerujOdchylenieWartosc;
                                    }
                                    if (komWybrane == 0 || (komWybrane == 1 && dataGridView1.Rows[start].Cells[columnName].Value.ToString().Length == 0) || (komWybrane == 2 && dataGridView1.Rows[start].Cells[columnName].Value.ToString().Length > 0))
                                    {
                                        int.TryParse(t.ZaokragleniaKolumn.Cell(columnName), out dlzaokr);
                                        if (dlzaokr > 0)
                                        {
                                            zaokr += ".";
                                            while (zaokr.Length < dlzaokr + 2)
                                            {
                                                zaokr += "0";
                                            }
                                        }
                                        t.WstawPoleTekstoweSQL(
                                        dataGridView1.Rows[start].Cells["R00k_1_ID"].Value.ToString(),
                                        start,
                                        columnName,
                                        zmianaNr.ToString(zaokr),
                                        true);
                                    }
                                    start++;
                                    progr.Value = progr.Value + 1;
                                }
                            }
                        }
                    }

                    progres.Close();
                    progres.Dispose();
                }
                // The grid is redrawn so the stored values are fetched again, and new undo steps
                // are allowed once more.
                dataGridView1.Refresh();
                Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            }
            // The fill dialog is disposed whether or not it was confirmed.
            forma.Dispose();
        }

        /// <summary>
        /// Dubluje wiersz wg parametrow
        /// </summary>
        public void DublujWierszEx()
        {
            int ID = -1;
            // As in DublujWiersz, the current row's R00k_1_ID must parse as an integer before the
            // dialog opens.
            if ((dataGridView1.CurrentRow != null) &&
                (int.TryParse(dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString(), out ID)))
            {
                RalneNex.OknaDialogowe.frmDublujEx forma = new RalneNex.OknaDialogowe.frmDublujEx();
                if (forma.ShowDialog() == DialogResult.OK)
                {
                    Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "DublujEx", "DublujEx"));
                    Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();

                    // Types 1 and 2 first call t.DublujWierszOverride, with the flag true for type
                    // 2. It returns how many copies it made and may change idnr. Any remaining
                    // copies are made from the returned ID. For example, Ilosc 5 with 2 made gives
                    // 3 more rows.
                    if (forma.TypDublowania() == 1 || forma.TypDublowania() == 2)
                    {
                        string idnr = ID.ToString();
                        int zduplikowano;
                        zduplikowano = t.DublujWierszOverride(ref idnr, forma.Ilosc, forma.TypDublowania() == 2);
                        if ((zduplikowano < forma.Ilosc) && int.TryParse(idnr, out ID))
                        {
                            if (t.DublujWiersz(ID, forma.Ilosc - zduplikowano))
                            {
                                dataGridView1.Rows.Add(forma.Ilosc - zduplikowano);
                            }
                        }
                        dataGridView1.Refresh();
                    }
                    // Type 3 duplicates the row Ilosc times with t.DublujWiersz, and type 4 uses
                    // t.DublujNWierszyAdd. Grid rows are added only on success.
                    if (forma.TypDublowania() == 3)
                    {
                        if (t.DublujWiersz(ID, forma.Ilosc))
                        {
                            dataGridView1.Rows.Add(forma.Ilosc);
                            dataGridView1.Refresh();
                        }
                    }
                    if (forma.TypDublowania() == 4)
                    {
                        if (t.DublujNWierszyAdd(ID, forma.Ilosc))
                        {
                            dataGridView1.Rows.Add(forma.Ilosc);
                            dataGridView1.Refresh();
                        }
                    }
                    // Unblocking runs for every type once the dialog is confirmed; a cancelled
                    // dialog records no save point.
                    Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();

                }
                forma.Dispose();
            }
        }

        public virtual void DodajUwagi()
        {
            this.SuspendLayout();
            dataGridView1.SuspendLayout();
            // SelectionChanged is detached while the dialog is open and the row is reformatted. It
            // is attached again at the end, so the handler does not run in between.
            dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
            OknoEditUwagi df = new OknoEditUwagi();
            // The dialog starts with the row's R00_Warnings text, and its warning flag is set when
            // R00_Evaluate is "2".
            df.textBoxUwagi.Text = dataGridView1.CurrentRow.Cells["R00_Warnings"].Value.ToString();
            df.SetEvaluateToWorning = (dataGridView1.CurrentRow.Cells["R00_Evaluate"].Value.ToString() == "2");
            DialogResult result = df.ShowDialog();
            if (result == DialogResult.OK)
            {
                // OK stores the text and the flag through t.WstawUwagiSQL and restyles the row.
                t.WstawUwagiSQL(
                    dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString(), df.textBoxUwagi.Text.ToString(),
                    df.SetEvaluateToWorning);
                FormatujWygladWiersza(dataGridView1.CurrentRow.Index);
            }
            // Abort clears the remark: the grid cell is emptied, and an empty text with the flag
            // false is stored.
            if (result == DialogResult.Abort)
            {
                dataGridView1.CurrentRow.Cells["R00_Warnings"].Value = "";
                t.WstawUwagiSQL(dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString(), "", false);
                FormatujWygladWiersza(dataGridView1.CurrentRow.Index);
            }
            df.Dispose();
            this.ResumeLayout();
            dataGridView1.ResumeLayout();
            dataGridView1.Refresh();
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
        }

        /// <summary>
        /// Dodaje tytuł ?
        /// </summary>
        /// <param name="tytul"></param>
        /// <param name="dataBadania"></param>
        /// <param name="styl"></param>
        public virtual void DodajTytulSQL(string tytul, DateTime? dataBadania, int styl, bool showConst, bool manual)
        {


            // SelectionChanged stays detached until the new row is added and selected, and is
            // attached again on every exit path.
            this.SuspendLayout();
            dataGridView1.SuspendLayout();
            dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;

            DataStorage stale = DajStale();
            // Refused (a constant is not a number): layout and SelectionChanged are restored, so
            // the header can still be unfolded to fill the constants.
            if (stale == null)
            {
                dataGridView1.ResumeLayout();
                this.ResumeLayout();
                dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
                return;
            }
            // The default circuit type is the index of Program.defaultSetting.TypSieci in
            // TypyObwodow; a value not in the array gives index 0.
            int defaulttyp = Array.IndexOf(TypyObwodow, Program.defaultSetting.TypSieci);
            if (defaulttyp < 0)
            {
                defaulttyp = 0;
            }
            // On success, the index map is reloaded and one grid row is appended. The new last row
            // becomes current at FirsVisibleCell(true) and is selected. The selection handler is
            // then called directly, because it is detached, and the report icon and group list are
            // refreshed.
            if (t.DodajTytulSQL(tytul, dataBadania, showConst, stale, manual, styl, defaulttyp))
            {
                t.LoadPowiazaniaIndexToID();
                dataGridView1.Rows.Add();
                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[FirsVisibleCell(true)];
                dataGridView1.CurrentRow.Selected = true;
                dataGridView1_SelectionChanged(null, null);
                Program.MainForm.PrzydzielIkoneAktualnemuRaportowi(true);
                Program.MainForm.SetListaGrup(t.ListaGropNeed(true, false));
            }
            // Layout and the SelectionChanged handler are restored whether or not the header was
            // added.
            dataGridView1.ResumeLayout();
            this.ResumeLayout();
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
        }
    }
}
