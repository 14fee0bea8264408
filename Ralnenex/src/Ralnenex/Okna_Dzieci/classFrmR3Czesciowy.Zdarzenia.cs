/*
 * Handles the events of a partial report form. Menu commands copy, paste or insert grid rows, and
 * the intelligent path reads rows from skopiowaneObiekty, may place a title row through
 * PastTitleLine, adds empty measurement rows through SQL helpers, then writes each copied cell
 * with t.WstawPoleTekstoweSQL and calls t.WyliczWynik once per row. An undo save point is recorded
 * first and new save points stay blocked until the paste ends, in success or failure. Other
 * handlers keep the schedule entry in step with a checkbox and date picker, edit the extra
 * information text, and store the current cell on close.
 */
using System;
using System.Windows.Forms;
using RalneNex.Harmonogram;

namespace RalneNex.Okna_Dzieci
{
    partial class classFrmR3Czesciowy : classFrmPoltora
    {
        #region skopiowanie do inteligentnego wklejania
        /// <summary>
        /// Wkleja dane do raportu czesciowego w sposób inteligentny
        /// </summary>
        /// <param name="end">moźe dodawać od końca - służy do dodawania wiersza z nagłówkiem</param>
        public void InsertFromClippboardIntelligent( bool end )
        {
            // Set once SuspendLayout and the undo block have happened, so the catch undoes them
            // only in that case.
            bool zablokowane = false;
            try   //dodawanie nowego obiektu
            {
                string oldGroup = "";
                int rowIndex = -1;
                int dodatkoweRow= 0;
                // With no current row nothing is pasted, and only the cursor reset at the end
                // runs.
                if ( dataGridView1.CurrentRow != null )
                {
                    Cursor = Cursors.WaitCursor;

                    dataGridView1.SuspendLayout();
                    // The save point is recorded before blocking, so it comes before every edit
                    // made below. It stays blocked until OdblokujNoweCofniecie.
                    Program.MainForm.protokol.SavePoint.DodajSavePoint( Program.lang.ReadString( "UndoString", "PastFromClipboard", "PastFromClipboard" ) );
                    Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
                    zablokowane = true;

                    int aktualnaKolumna = dataGridView1.CurrentCell.ColumnIndex;
                    oldGroup = dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString();
                    rowIndex = dataGridView1.CurrentCell.RowIndex;
                    bool insert = true;
                    //jesli wstawiamy tytul a jestesmy w miejscu gdzie on teraz nie jest to wstawiamy nowy tytul
                    if ( skopiowaneObiekty.Columns.Contains( "R00_RowType" ) )       //mamy tytul
                    {
                        // Only the first copied row is checked, and a title is any row type
                        // starting with 'T'.
                        string rowType = skopiowaneObiekty.Rows[ 0 ][ "R00_RowType" ].ToString( );
                        if (rowType.Length > 0 && (rowType[0]=='T') )        //wklejamy tytul
                        {
                            int grupa;
                            // A group or index that does not parse leaves 0.
                            int.TryParse( oldGroup, out grupa );
                            int index;
                            int.TryParse( dataGridView1.Rows[ rowIndex ].Cells[ "R00_idLp" ].Value.ToString( ), out index );
                            // A false result skips all data rows, but the grid is still refreshed
                            // and reselected.
                            insert = PastTitleLine( skopiowaneObiekty.Rows[ 0 ], index, grupa, end );
                            t.LoadPowiazaniaIndexToID( );
                            if ( insert )
                            {
                                if ( end )
                                {
                                    dataGridView1.Rows.Add( 1 );
                                    rowIndex = dataGridView1.Rows.Count - 1;
                                    dataGridView1.CurrentCell = dataGridView1.Rows[ rowIndex ].Cells[ aktualnaKolumna ];
                                }
                                else    //na poczatku dodajemy
                                {
                                    // The insert pushes the original row down, so rowIndex is
                                    // incremented to keep pointing at it. For example, with the
                                    // current row at 5, it moves to 6 and the cursor follows it.
                                    dataGridView1.Rows.Insert( rowIndex, 1 );
                                    rowIndex ++;
                                    dataGridView1.CurrentCell = dataGridView1.Rows[ rowIndex ].Cells[ aktualnaKolumna ];
                                }
                            }
                            oldGroup = dataGridView1.CurrentRow.Cells[ "R00_Grupa" ].Value.ToString( );
                            // Makes the copy loop start at row 1 and keeps the title row out of
                            // the row counts passed to the SQL helpers.
                            dodatkoweRow = 1;
                        }
                    }
                    if ( insert )
                    {


                        // A row whose idLP cell reads "0" is stepped over, so data lands below it.
                        if ( rowIndex < dataGridView1.Rows.Count && dataGridView1.Rows[ rowIndex ].Cells[ "R00_idLP" ].Value.ToString( ) == "0" )
                            rowIndex++;     //pomijamy rekord "W" jezeli go kopiujemy
                        if ( end )      //usuniety zdublowany opis grupy i Uwagi do grupy
                        {
                            DodajPomiarManualnieSQL( skopiowaneObiekty.Rows.Count - dodatkoweRow); 
                            // Steps back from the current cell's row to the first of the N added
                            // rows. For example, 4 copied rows with a title give N = 3, and a
                            // current row of 20 gives rowIndex 18.
                            rowIndex = dataGridView1.CurrentCell.RowIndex - ( skopiowaneObiekty.Rows.Count- dodatkoweRow) + 1;
                        }
                        else
                            WstawPomiarManualnieSQL(skopiowaneObiekty.Rows.Count - dodatkoweRow);
                        //dodajewanie nowego obiektu 
                        for ( int i = dodatkoweRow; i < skopiowaneObiekty.Rows.Count; i++ )
                        {
                            // Read once per target row before its cells are written, and used both
                            // as the write key and for the recalculation.
                            string item_id_prev = dataGridView1.Rows[ rowIndex ].Cells[ "R00k_1_ID" ].Value.ToString( );
                            for ( int j = 0; j < skopiowaneObiekty.Columns.Count; j++ )
                            {
                                // Copied column names with the RRR_ prefix are mapped to this
                                // report's prefix. Columns the grid lacks are skipped.
                                string nazwaKolumny = skopiowaneObiekty.Columns[ j ].ColumnName.Replace( "RRR_", t.NazwaStringRaportu + "_" );
                                if ( dataGridView1.Columns.Contains( nazwaKolumny ) )
                                {
                                    string wartosc = skopiowaneObiekty.Rows[ i ][ j ].ToString( );
                                    // Converts only when the column has a rounding other than "-1"
                                    // and a non-empty unit. The converted text replaces wartosc
                                    // through the out argument.
                                    if ( t.ZaokragleniaKolumn.Cell( nazwaKolumny ) != "-1" && t.JednostkiKolumn.Cell( nazwaKolumny ) != "" )
                                        Raport.DajWartoscWJednosceSpecjalnej( wartosc, t.JednostkiKolumn.Cell( nazwaKolumny ), t.ZaokragleniaKolumn.Cell( nazwaKolumny ), out wartosc );
                                    t.WstawPoleTekstoweSQL( item_id_prev, rowIndex, nazwaKolumny, wartosc, false );
                                }
                            }
                            // Runs once per pasted row, after all of that row's columns are
                            // written.
                            t.WyliczWynik( item_id_prev, "ALL" );
                            rowIndex++;

                        }
                    }
                    dataGridView1.ResumeLayout();
                    dataGridView1.Refresh();
                    Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
                    zablokowane = false;
                    // After the loop rowIndex is one past the last written row, so this selects
                    // the last pasted row.
                    dataGridView1.CurrentCell = dataGridView1.Rows[ rowIndex - 1 ].Cells[ aktualnaKolumna ];
                    dataGridView1.ClearSelection();
                    dataGridView1.CurrentCell.Selected = true;
                }
            }
            catch ( Exception ex )
            {
                // The error is logged and not rethrown. The layout is resumed and the undo block
                // lifted only if they were set, and the cursor is reset below either way.
                Logger.WriteError( "Problem przy wklejeniu wierszy w sposób inteligenty:" + ex.Message );
                if ( zablokowane )
                {
                    dataGridView1.ResumeLayout();
                    Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
                }
            }
            Cursor = Cursors.Default;
        }


        #endregion
        /// <summary>
        /// Komenda kopiujaca zaznaczony teks do schowka systemowego
        /// </summary>
        private void toolStripMenuItemCopyRow_Click( object sender, EventArgs e )
        {
            // Delegates to Copy, which is defined elsewhere in the class.
            Copy();
        }



        #region przerysowanie symbolu marginesu zaznaczyć pod marginesem
        /// <summary>
        /// Keeps the debugger from stepping into this handler, which runs on every repaint of the
        /// grid.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough( )]
        private void dataGridView1_Paint( object sender, PaintEventArgs e )
        {
            // Redraws the margin symbol on each paint so it stays visible.
            SetMarginesSymbol();
        }
        #endregion



        #region Przycisk Informacje dodatkowe
        private void ribbonButtonInformacjeDodatkowe_Click( object sender, System.EventArgs e )
        {
            // The dialog starts with the stored text. OK saves the edit, Abort deletes the field,
            // and any other result leaves the data and the modified flag unchanged.
            OknoInformacjiDodatkowych okno = new OknoInformacjiDodatkowych();
            okno.textBoxUwagi.Text = t.Dane.Cell( "InformacjeDodatkowe" );
            DialogResult dr = okno.ShowDialog();
            if ( dr == DialogResult.OK )
            {
                // Passes 10000 as the third argument when adding or editing the
                // InformacjeDodatkowe field.
                t.Dane.AddOrEditCell( "InformacjeDodatkowe", okno.textBoxUwagi.Text, 10000 );
                modified = true;
            }
            if ( dr == DialogResult.Abort )
            {
                t.Dane.DeleteField( "InformacjeDodatkowe" );
                modified = true;
            }
            // Disposed explicitly because a dialog shown with ShowDialog is not disposed when it
            // closes.
            okno.Dispose();
        }
        #endregion

        #region Harmonogram

        /// <summary>
        /// Usuwa wpis harmonogramu
        /// </summary>
        private void DelHarmonogram()
        {
            // Does nothing if no schedule object is held.
            if ( harm != null )
                Program.BazaData.DelHarmonogram( harm );
        }

        private void labHarmDataKolejnegoBadania_CheckedChanged( object sender, System.EventArgs e )
        {
            // Checking adds the schedule entry and unchecking deletes it.
            if ( labHarmDataKolejnegoBadania.Checked )
                AddToHarmonogram();
            else
                DelHarmonogram();
        }
        private void dateTimePicker1_ValueChanged( object sender, System.EventArgs e )
        {
            // Date changes are saved only while the entry exists and the checkbox is checked.
            if ( harm != null && labHarmDataKolejnegoBadania.Checked )
            {
                // The ID is fetched again before editing, so the edit targets the stored entry.
                string harmonogram_id = Program.BazaData.GetHarmonogramId( harm );
                harm.harmonogram_id = harmonogram_id;
                harm.Date = dateTimePicker1.Value;
                Program.BazaData.EditHarmonogram( harm );
            }
        }
        #endregion

        /// <summary>
        /// Komenda wklejajaca    tekst ze schowka systemowego
        /// </summary>
        private void toolStripMenuItemPast_Click( object sender, System.EventArgs e )
        {
            // The intelligent-paste checkbox on the main form chooses between the two paste paths.
            if ( Program.MainForm.checkBoxIntelligentPast.Checked )                   //zaznaczony check box inteligentnego wklejania
                PastIntelligent();
            else
                Past();
        }

        /// <summary>
        /// Komenda wstawiajaca wiersz  z schowka systemowego :ok
        /// </summary>
        private void toolStripMenuItemInsert_Click( object sender, System.EventArgs e )
        {
            // Passes false, so the rows are inserted before the current row and not appended.
            if ( Program.MainForm.checkBoxIntelligentPast.Checked )                   //zaznaczony check box inteligentnego wklejania
                InsertFromClippboardIntelligent( false );
            else
                InsertFromClippboard( false );
        }

        private void toolStripToolStripMenuCopyFullGroup_Click( object sender, EventArgs e )
        {
            // Passes true as the first argument, and null means no single column is chosen.
            CopyFullGroup( true, null );
        }

        private void toolStripMenuItemCopyOnlyData_Click( object sender, System.EventArgs e )
        {
            // Same call with false as the first argument.
            CopyFullGroup( false, null );
        }

        private void tToolStripMenuCopyColumn_Click( object sender, EventArgs e )
        {
            // Requires a current cell and passes the name of its column.
            if ( dataGridView1.CurrentCell != null )
                CopyFullGroup( false, dataGridView1.Columns[ dataGridView1.CurrentCell.ColumnIndex ].Name );
        }

        private void comboBoxTypSieci_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // Stores the chosen item's text in the default settings.
            Program.defaultSetting.TypSieci = comboBoxTypSieci.SelectedItem.ToString();
        }

        private void classFrmR3Czesciowy_FormClosed( object sender, FormClosedEventArgs e )
        {
            // Saves the cell position with the report name and the current save point so they can
            // be restored later.
            if ( dataGridView1.CurrentCell!=null)   //zapisanie protokolu undo redo
                Program.MainForm.protokol.ZapiszCurrentCell( t.NazwaStringRaportu, dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex,
                                                             Program.MainForm.protokol.SavePoint.DajAktualnySavePoint() );
        }

        private void timer1_Tick( object sender, EventArgs e )
        {
            Cursor= Cursors.WaitCursor;
            // The timer is disabled first, so each enabling gives exactly one refresh.
            timer1.Enabled = false;
            dataGridView1.Refresh();
            Cursor = Cursors.Default;
        }

        private void toolStripDeleteGroup_Click( object sender, EventArgs e )
        {
            // Delegates to UsunSQLGrupe.
            UsunSQLGrupe();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer components only on an explicit dispose, then lets the base class
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
