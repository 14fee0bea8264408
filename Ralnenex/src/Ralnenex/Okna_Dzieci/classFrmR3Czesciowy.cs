/*
 * Handles editing in the report grid dataGridView1: how a double-clicked cell is edited, checking
 * typed values, and keeping selection mode and ribbon buttons in step with the current row. Rows
 * whose R00_RowType starts with 'T' are titles, edited through a dialog and selected as whole
 * single rows. Rows starting with 'P' hold parameters, edited in place, through dialogs or through
 * the fuse window, and allow multi-cell selection. Keyboard and combo-box columns are unlocked on
 * double-click and locked again in CellEndEdit, which checks the value with
 * SprawdzPoprawnoscJednostek, stores it with t.WstawPoleTekstoweSQL and moves on with
 * SzukajKolejnejKolumnyDoEdycji. Fuse data goes from the current row through EdytujFuse into the
 * fuse dialog, then back out to the database or into a DataStorage, and the last choice is kept in
 * Program.defaultSetting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace RalneNex.Okna_Dzieci
{
    partial class classFrmR3Czesciowy : classFrmPoltora
    {
        #region Makra i Funkcje



        /// <summary>
        /// Writes one fuse's fields into the database row with the given ID, one column at a time.
        /// A field is written only when the grid has a column with that name, so sheets with
        /// different column sets can take the same call. When all fields are written, the row's
        /// result is recalculated.
        /// </summary>
        private void UniwersalInsertFuse(string ID, string pole, string FuseName, string Fuse_Typ, string FuseIn, string Fuse_Ido, string Fuse_Idn, string Fuse_Tidn_min, string Fuse_T2idn_min, bool fuseRCD, bool fuseLock, bool FusePrzetezeniowy, string FuseTa, string FuseIa, string FuseRangeIn)
        {
            // Every column name is this report prefix, then the family ("_Fuse" or "_RCD"), then a
            // field suffix such as "Name" or "In".
            string nazwaKolumnySonlya = t.NazwaStringRaportu;
            string roznicaNazewKolumn = "_Fuse";

            // The grid row index comes from the current cell, so the caller must keep the edited
            // row current while this runs.
            int rowindex = dataGridView1.CurrentCell.RowIndex;
            #region R0k_Uwagi 
            // A field name containing "_RCD" switches to the RCD column family. For example, a
            // pole such as "X_RCD_In" writes prefix+"_RCD"+"Name", prefix+"_RCD"+"In" and so on,
            // and any other name writes the "_Fuse" columns.
            if (pole.Contains("_RCD")) roznicaNazewKolumn = "_RCD";
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Name"))
            {
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "Name", FuseName, false);                    
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Type"))
            {
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "Type", Fuse_Typ, false);                    
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "In"))
            {
                // The raw value is reformatted into the unit and rounding set for the target
                // column. The out argument overwrites the parameter, so the formatted text is what
                // gets stored.
                Raport.DajWartoscWJednosceSpecjalnej(FuseIn, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), out FuseIn);
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "In", FuseIn, false); 
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Ido"))
            {
                Raport.DajWartoscWJednosceSpecjalnej(Fuse_Ido, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ido"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ido"), out Fuse_Ido);
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "Ido", Fuse_Ido, false); 
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"))
            {
                Raport.DajWartoscWJednosceSpecjalnej(Fuse_Idn, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"), out Fuse_Idn);
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "Idn", Fuse_Idn, false);
            }
            else if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "In") & fuseRCD)
            {
                // With no Idn column but with an In column and an RCD device, the Idn value is
                // formatted using the In column's unit and rounding and is stored in the In
                // column. This replaces what the In step above wrote.
                Raport.DajWartoscWJednosceSpecjalnej(Fuse_Idn, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), out FuseIn);
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "In", FuseIn, false); 
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Tidn_min"))
            {
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "Tidn_min", Fuse_Tidn_min, false);                    
                //czas wyłączenia dla 1In
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "T2idn_min"))
            {
               t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "T2idn_min", Fuse_T2idn_min, false);                     
                //czas wyłączenia dla 1.5-2In
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "RCD"))
            {
                // The flag is stored as the text bool.ToString gives, "True" or "False".
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "RCD", fuseRCD.ToString(), false);                    
            }
            // Ta has a single column per report, prefix+"_TaChar", whichever family was chosen.
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + "_TaChar"))
            {
                Raport.DajWartoscWJednosceSpecjalnej(FuseTa, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + "_TaChar"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + "_TaChar"), out FuseTa);
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + "_TaChar", FuseTa, false);                    
                // Ta
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"))
            {
                // For a non-RCD device the literal "-" is stored unchanged and not passed through
                // unit conversion. RCD values are always converted.
                if (!fuseRCD)
                {
                    if (FuseIa != "-")
                    {
                        Raport.DajWartoscWJednosceSpecjalnej(FuseIa, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"), out FuseIa);
                    }
                }
                else
                {                    
                    Raport.DajWartoscWJednosceSpecjalnej(FuseIa, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"), out FuseIa); 
                }
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "Ia", FuseIa, false);                    
                // Ia
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Setup"))
            {
                // Setup packs the two flags into bits: 1 for RCD and 2 for lock. RCD with lock
                // gives 3, lock alone gives 2, neither gives 0. EdytujFuse decodes the same bits.
                int setup = 0;
                if (fuseRCD) setup += 1;
                if (fuseLock) setup += 2;
                t.WstawPoleTekstoweSQL(ID, rowindex, nazwaKolumnySonlya + roznicaNazewKolumn + "Setup", setup.ToString(), false);                    
            }
            #endregion
            // The recalculation runs last so it sees every field written above.
            t.WyliczWynik(ID, "FUSE");

        }
        /// <summary>
        /// Uses the same column mapping and unit formatting as UniwersalInsertFuse, but collects
        /// the values into the given DataStorage with AddOrEditCell instead of writing a database
        /// row. There is no row ID and no result recalculation. Column existence is still checked
        /// against dataGridView1.
        /// </summary>
        private void UniwersalInsertFuseToDataStorage(ref DataStorage dane, string pole, string FuseName, string Fuse_Typ, string FuseIn, string Fuse_Ido, string Fuse_Idn, string Fuse_Tidn_min, string Fuse_T2idn_min, bool fuseRCD, bool fuseLock, bool FusePrzetezeniowy, string FuseTa, string FuseIa, string FuseRangeIn)
        {
            string nazwaKolumnySonlya = t.NazwaStringRaportu;
            string roznicaNazewKolumn = "_Fuse";

            #region R0k_Uwagi 
            if (pole.Contains("_RCD")) roznicaNazewKolumn = "_RCD";
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Name"))
            {
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "Name", FuseName);
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Type"))
            {
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "Type", Fuse_Typ);
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "In"))
            {
                Raport.DajWartoscWJednosceSpecjalnej(FuseIn, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), out FuseIn);
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "In", FuseIn);
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Ido"))
            {
                Raport.DajWartoscWJednosceSpecjalnej(Fuse_Ido, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ido"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ido"), out Fuse_Ido);
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ido", Fuse_Ido);
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"))
            {
                Raport.DajWartoscWJednosceSpecjalnej(Fuse_Idn, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"), out Fuse_Idn);
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn", Fuse_Idn);
            }
            else if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "In") & fuseRCD)
            {
                Raport.DajWartoscWJednosceSpecjalnej(Fuse_Idn, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), out FuseIn);
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "In", FuseIn);
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Tidn_min"))
            {
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "Tidn_min", Fuse_Tidn_min);
                //czas wyłączenia dla 1In
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "T2idn_min"))
            {
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "T2idn_min", Fuse_T2idn_min);
                //czas wyłączenia dla 1.5-2In
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "RCD"))
            {
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "RCD", fuseRCD.ToString());
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + "_TaChar"))
            {
                Raport.DajWartoscWJednosceSpecjalnej(FuseTa, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + "_TaChar"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + "_TaChar"), out FuseTa);
                dane.AddOrEditCell(nazwaKolumnySonlya + "_TaChar", FuseTa);
                // Ta
            }
            // Both branches convert the value, so here a "-" also goes through
            // DajWartoscWJednosceSpecjalnej, unlike in UniwersalInsertFuse.
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"))
            {
                if (fuseRCD)
                {
                    Raport.DajWartoscWJednosceSpecjalnej(FuseIa, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"), out FuseIa); 
                    dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia", FuseIa);
                }
                else
                {
                    Raport.DajWartoscWJednosceSpecjalnej(FuseIa, t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"), t.ZaokragleniaKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia"), out FuseIa); 
                    dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "Ia", FuseIa);
                }
                // Ia
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Setup"))
            {
                // Same bit layout as in UniwersalInsertFuse: 1 for RCD, 2 for lock.
                int setup = 0;
                if (fuseRCD) setup += 1;
                if (fuseLock) setup += 2;
                dane.AddOrEditCell(nazwaKolumnySonlya + roznicaNazewKolumn + "Setup", setup.ToString());
            }
            #endregion            
        }

        /// <summary>
        /// Edits the current row's fuse and writes the result straight to the database.
        /// </summary>
        private bool EdytujFuse(string pole)
        {
            return EdytujFuse(pole, null);
        }

        /// <summary>
        /// Reads the current row's fuse fields, opens the fuse dialog and, if it is accepted,
        /// stores the result. The result goes into daneWstawione when one is given, otherwise into
        /// the database. Returns true only when the dialog was accepted, and callers use that to
        /// move to the next column.
        /// </summary>
        private bool EdytujFuse(string pole, DataStorage daneWstawione)
        {
            string nazwaKolumnySonlya = t.NazwaStringRaportu;
            string roznicaNazewKolumn = "_Fuse";
            #region R0k_Uwagi 
            if (pole.Contains("_RCD")) roznicaNazewKolumn = "_RCD";

            string FuseName = "";
            string FuseTyp = "";
            string FuseIn = "";
            string FuseIdn = "";
            Boolean FuseRCD = false;
            Boolean FuseLock = false;
            string FuseTa = "";
            double aa;
            string FuseRangeIn;
            
            // Setup is read before the other fields because FuseRCD decides the Idn fallback
            // further down.
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Setup"))
            {
                int setup = 0;
                // If the text is not an integer, setup stays 0 and both flags stay false. A value
                // of 1 sets only RCD, and 3 sets RCD and lock.
                int.TryParse(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[nazwaKolumnySonlya + roznicaNazewKolumn + "Setup"].Value.ToString(), out setup);
                if ((setup & 1) > 0) FuseRCD = true;
                if ((setup & 2) > 0) FuseLock = true;
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Name"))
            {
                FuseName = dataGridView1.CurrentRow.Cells[nazwaKolumnySonlya + roznicaNazewKolumn + "Name"].Value.ToString();                    
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Type"))
            {
                FuseTyp = dataGridView1.CurrentRow.Cells[nazwaKolumnySonlya + roznicaNazewKolumn + "Type"].Value.ToString();                    
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "In"))
            {
                FuseIn = dataGridView1.CurrentRow.Cells[nazwaKolumnySonlya + roznicaNazewKolumn + "In"].Value.ToString();
                // The displayed number and the column's unit are joined as "value unit" and
                // converted to the base unit. If conversion fails, the displayed text is kept as
                // it is.
                if (Raport.DajWartoscWJednostcePodstawowej(FuseIn + " " + t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "In"), out aa, out FuseRangeIn))
                {
                    FuseIn = aa.ToString();
                }
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"))
            {
                FuseIdn = dataGridView1.CurrentRow.Cells[nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"].Value.ToString();
                if (Raport.DajWartoscWJednostcePodstawowej(FuseIdn + " " + t.JednostkiKolumn.Cell(nazwaKolumnySonlya + roznicaNazewKolumn + "Idn"), out aa, out FuseRangeIn))
                {
                    FuseIdn = aa.ToString();
                }
            }
            else if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + roznicaNazewKolumn + "In") & FuseRCD)
            {
                // Without an Idn column, an RCD device takes its Idn from the In cell's raw text,
                // with no unit conversion.
                FuseIdn = dataGridView1.CurrentRow.Cells[nazwaKolumnySonlya + roznicaNazewKolumn + "In"].Value.ToString();
            }
            if (dataGridView1.Columns.Contains(nazwaKolumnySonlya + "_Ta"))
            {
                // Ta is read back from the prefix+"_Ta" column.
                FuseTa = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[nazwaKolumnySonlya + "_Ta"].Value.ToString();
                if (Raport.DajWartoscWJednostcePodstawowej(FuseTa + " " + t.JednostkiKolumn.Cell(nazwaKolumnySonlya + "_Ta"), out aa, out FuseRangeIn))
                {
                    FuseTa = aa.ToString();
                }
                // Ta
            }
            #endregion
            

            // The dialog gets the values read from the row in base units. Ido and the trip times
            // are not read back from the row.
            OknoZabezpieczenv2.Fusev2 fuse = new OknoZabezpieczenv2.Fusev2();
            fuse.In = FuseIn;
            fuse.Idn = FuseIdn;
            fuse.Ta = FuseTa;
            fuse.Typ = FuseTyp;
            fuse.Name = FuseName;
            fuse.RCD = FuseRCD;
            fuse.PreventMultimod = FuseLock;


            // A row with a blank name, where spaces alone also count as blank, is prefilled with
            // the last chosen name, type and In when its RCD flag matches the last chosen one. Idn
            // is then set equal to In.
            if (fuse.RCD == Program.defaultSetting.LastFuseRCDSelect && fuse.Name.Replace(" ", null).Length == 0) 
            {
                fuse.Name = Program.defaultSetting.LastFuseNameSelect;
                fuse.Typ = Program.defaultSetting.LastFuseTypeSelect;
                fuse.In = Program.defaultSetting.LastFuseInSelect;
                fuse.Idn = fuse.In;
            }
            
           


            // The dialog edits fuse through ref. If it is cancelled (false), nothing is written
            // and the remembered defaults stay as they were.
            if (OknoZabezpieczenv2.FormFusev2.OpenFormFusev2(ref fuse, Program.BazaFuses2))
            {
                if (daneWstawione != null)
                    UniwersalInsertFuseToDataStorage(ref daneWstawione, pole, fuse.Name, fuse.Typ, fuse.InUnit, fuse.Ido, fuse.Idn1000Unit, fuse.Tidn_min, fuse.T2idn_min, fuse.RCD, fuse.PreventMultimod, !fuse.RCD, fuse.Ta1000, fuse.IaUnit, fuse.RangeIn);
                else
                {
                    // The database key of the current row is taken from the R00k_1_ID cell.
                    string ID = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["R00k_1_ID"].Value.ToString();
                    // The dialog's unit-formatted properties are passed, such as InUnit,
                    // Idn1000Unit, Ta1000 and IaUnit. The overcurrent argument is simply the
                    // inverse of the RCD flag.
                    UniwersalInsertFuse(ID, pole, fuse.Name, fuse.Typ, fuse.InUnit, fuse.Ido, fuse.Idn1000Unit, fuse.Tidn_min, fuse.T2idn_min, fuse.RCD, fuse.PreventMultimod, !fuse.RCD, fuse.Ta1000, fuse.IaUnit, fuse.RangeIn);
                }

                // The accepted choice is remembered and saved at once, so the next blank row of
                // the same RCD kind is prefilled with it.
                Program.defaultSetting.LastFuseNameSelect = fuse.Name;
                Program.defaultSetting.LastFuseTypeSelect = fuse.Typ;
                Program.defaultSetting.LastFuseInSelect = fuse.In;
                Program.defaultSetting.LastFuseRCDSelect = fuse.RCD;
                Program.defaultSetting.Save();

                // The selection is cleared and the grid repainted so the newly written cells show.
                dataGridView1.ClearSelection();
                dataGridView1.Update();
                dataGridView1.Refresh();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Finishes an in-place edit. For keyboard, comboBox, checkBox and nameWindows columns with
        /// a pending EditingValue, it checks and stores the value, locks the column again and moves
        /// to the next column. In every other case it only moves on.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (SposobEdycjiKolumn.Cell(dataGridView1.Columns[e.ColumnIndex].Name) == "keyboard" ||
                SposobEdycjiKolumn.Cell(dataGridView1.Columns[e.ColumnIndex].Name) == "comboBox" ||
                SposobEdycjiKolumn.Cell(dataGridView1.Columns[e.ColumnIndex].Name) == "checkBox" ||
                SposobEdycjiKolumn.Cell(dataGridView1.Columns[e.ColumnIndex].Name) == "nameWindows")
            {
                if (EditingValue != null)
                {
                    this.SuspendLayout();
                    dataGridView1.SuspendLayout();
                    // The SelectionChanged handler is detached while the value is saved and the
                    // layout changes, so it cannot rerun mid-save. It is attached again just
                    // before the return.
                    dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;

                    bool block = false;
                    string newValue = EditingValue;
                    // The typed text is checked against the column's unit and rounding. A null
                    // result means the value was rejected.
                    newValue = SprawdzPoprawnoscJednostek(newValue, t.JednostkiKolumn.Cell(dataGridView1.Columns[e.ColumnIndex].Name),
                        t.ZaokragleniaKolumn.Cell(dataGridView1.Columns[e.ColumnIndex].Name));
                    // A rejected value clears the cell, because "" is stored. An error tooltip
                    // appears next to the cell for 5000 ms, and block keeps the focus from moving
                    // on so the user can retype.
                    if (newValue == null)
                    {
                        newValue = "";
                        // The tooltip position comes from the cell rectangle but is given relative
                        // to ribbonPanel1, which is why the panel height is added to the top.
                        Rectangle r = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                        toolTip1.GetToolTip(ribbonPanel1);
                        toolTip1.Show("", ribbonPanel1);
                        toolTip1.Hide(ribbonPanel1);
                        toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), ribbonPanel1
                            , new Point(r.Right - 10, r.Top + ribbonPanel1.Height + 5), 5000);
                        block = true;                            
                    }

                    // The column is locked again after double-click unlocked it for keyboard or
                    // combo-box input.
                    dataGridView1.Columns[e.ColumnIndex].ReadOnly = true;
                    t.WstawPoleTekstoweSQL(dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString(), e.RowIndex, dataGridView1.Columns[e.ColumnIndex].Name, newValue);
                    // The edit markers are reset, EditCell to an off-grid point, so a later
                    // end-edit with no new value skips this block.
                    EditCell = new Point(-100, -100);
                    EditingValue = null;

                    // Columns with rounding "-1" wrap text again, since CellBeginEdit turned
                    // wrapping off for the edit.
                    if (t.ZaokragleniaKolumn.Cell(dataGridView1.Columns[e.ColumnIndex].Name) == "-1")
                        dataGridView1.Columns[e.ColumnIndex].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    if (!block)
                    {
                        SzukajKolejnejKolumnyDoEdycji(dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString(), dataGridView1.Columns[e.ColumnIndex].Name, true);
                    }
                    dataGridView1.ResumeLayout();
                    this.ResumeLayout();
                    dataGridView1.Update();
                    dataGridView1.Refresh();
                    dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
                    return;
                }                
            }
            // Reached for other edit methods or when no value was typed: focus only moves to the
            // next editable column.
            SzukajKolejnejKolumnyDoEdycji(dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString(), dataGridView1.Columns[e.ColumnIndex].Name, true);
        }
       
       

        /// <summary>
        /// Turns typed text into a number string with the column's number of decimal places and no
        /// unit. Returns it unchanged when no check applies, "" when only the unit and spaces were
        /// typed, and null when it is not a valid number or is too long. For example, "12,5 A" with
        /// unit "A" and rounding "2" loses the unit and the spaces, parses as 12.5 and is formatted
        /// with pattern "0.00" as "12.50", using the current decimal separator.
        /// </summary>
        public string SprawdzPoprawnoscJednostek(string wartosc, string domyslnaJednostka, string StrZaokraglenie)
        {
            try
            {
                int Zaokraglenie = -1;
                // A rounding text that is not an integer becomes -1, and the check below then
                // returns the value unchanged.
                if (!int.TryParse(StrZaokraglenie, out Zaokraglenie))
                {
                    Zaokraglenie = -1;
                }
                // No unit, no rounding or empty input means no check is done.
                if ((domyslnaJednostka == "") || (Zaokraglenie < 0) || (wartosc.Length <= 0))
                {
                    return wartosc;
                }

                if (Zaokraglenie >= 0)
                {
                    // The current culture's currency decimal separator replaces both ',' and '.',
                    // so either typed form parses with the culture-aware double.TryParse below.
                    string separator = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
                    if (domyslnaJednostka.Length > 0)
                    {
                        wartosc = wartosc.Replace(domyslnaJednostka, "");//Zamienienie jednostek na coś, co nie razi.
                    }
                    wartosc = wartosc.Replace(" ", "");
                    wartosc = wartosc.Replace(",", separator);
                    wartosc = wartosc.Replace(".", separator);

                    string rodzajProgu = "";
                    if (wartosc.Length > 0)
                    {
                        // A single leading '>' or '<' is set aside so the number parses. It is put
                        // back at the end.
                        if ((wartosc[0] == '>') || (wartosc[0] == '<'))//Zawsze stoi na początku.
                        {
                            rodzajProgu = wartosc[0].ToString();
                            wartosc = wartosc.Substring(1);
                        }
                    }
                    else
                    {
                        // Nothing is left after removing the unit and spaces, so an empty string
                        // is returned, which clears the cell.
                        return "";
                    }

                    double temp;
                    if (!double.TryParse(wartosc, out temp))
                    {
                        return null;
                    }
                    //Zamienienie napisu samą wartością na sformatowanie napisu z odpowiednimi znakami dziesiętnymi i usunięcie dodatkowej interpunkcji.
                    string wzorzec = "0";
                    // The pattern is "0" followed by one '0' per decimal place. Rounding 0 gives
                    // "0", an integer, and rounding 3 gives "0.000", because the loop pads until
                    // the length is rounding+2.
                    if (Zaokraglenie > 0)
                    {
                        wzorzec += ".";
                        while (wzorzec.Length < (Zaokraglenie + 2))
                            wzorzec += "0";
                    }

                    // ToString with the pattern rounds to the set number of decimals and drops any
                    // other punctuation.
                    wartosc = temp.ToString(wzorzec);

                    if (wartosc.Length > Raport.dlugoscLiczb)
                    {
                        //Jeżeli napis liczby jest dłuższy niż Raport.dlugoscLiczb,
                        //To liczba jest niepoprawna i sterowanie jest zwracane do funkcji wcześniejszej.
                        return null;
                    }
                    else
                    {
                        string odczytanaJednostka;
                        // The formatted number must also be readable by Raport's unit converter.
                        // Only the success flag is used, and temp is not used afterwards.
                        if (!Raport.DajWartoscWJednostcePodstawowej(wartosc, out temp, out odczytanaJednostka))
                        {
                            //Jeżeli nie ma takiej jednostki, to zwracane jest sterowanie do kodu wywołującego.
                            //Kod wywołujący powinien wiedzieć, co z tym zrobić.
                            return null;
                        }
                    }
                    // The returned text keeps the comparison sign but not the unit. For example,
                    // "<0.5 A" with unit "A" and rounding 1 becomes "<0.5".
                    wartosc = rodzajProgu + wartosc;
                }
            }
            catch (Exception ex)
            {
                // On any exception the message is logged and the value is returned in whatever
                // form it had reached.
                Logger.WriteError("Problem w sprawdzaniu poprawności jednostki :\n" + ex.Message);
            }
            return wartosc;
        }

    

 

        #endregion


        /// <summary>
        /// Starts editing of the double-clicked cell. Title rows open the title dialog. Parameter
        /// rows choose an editor from the column's edit method in SposobEdycjiKolumn.
        /// </summary>
        private void dataGridView1_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (index -1) or with no current cell do nothing.
            if (dataGridView1.CurrentCell == null || e.ColumnIndex == -1 || e.RowIndex==-1) return;
            // Any in-place edit still pending is dropped before a dialog opens.
            this.dataGridView1.CancelEdit();
            string wybranaKolumna = dataGridView1.CurrentCell.OwningColumn.Name;
            if (dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString()[0] == 'T') //Edytuj tytuł;
            {
                string Uwagi = dataGridView1.CurrentRow.Cells["R00_Warnings"].Value.ToString();
                DateTime? Data = null; 
                DateTime temp;
                // The title date is read from R00_Symbol and stays null when the text is not a
                // date.
                if(!DateTime.TryParse(dataGridView1.CurrentRow.Cells["R00_Symbol"].Value.ToString(),out temp))
                    Data = null;
                else
                    Data = temp;
                int ArkuszID =0; 
                // The sheet number is the third character of R00_Type. For example, a type such as
                // "T_4" gives 4, and a non-digit leaves 0.
                int.TryParse(dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString()[2].ToString(),out ArkuszID);
                // The Bank flag is set only when R00_Bank holds exactly "1".
                bool Bank = false;if (dataGridView1.CurrentRow.Cells["R00_Bank"].Value.ToString()=="1") Bank = true;
                if (EdytujTytul(ref Uwagi, ref Data, ref ArkuszID, ref Bank))
                {
                    // After an accepted title edit, focus moves to the R00_Name cell of the next
                    // row, if there is one.
                    if (dataGridView1.Rows.Count > dataGridView1.CurrentCell.RowIndex + 1)
                        dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex + 1].Cells["R00_Name"];
                }
            }
            else if (dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString()[0] == 'P') //Edytuj parametry
            {
                if (SposobEdycjiKolumn.Cell(wybranaKolumna) == "nameWindows")
                {
                    string Value = dataGridView1.CurrentCell.Value.ToString();
                    if (EdytujNazwe(ref Value, wybranaKolumna))
                    {
                        SzukajKolejnejKolumnyDoEdycji(dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString(), wybranaKolumna);
                    }
                }
                else if (SposobEdycjiKolumn.Cell(wybranaKolumna) == "dialog3wiersze")
                {
                    string Value = "";
                    if (dataGridView1.CurrentCell.Value != null)
                    {
                        Value = dataGridView1.CurrentCell.Value.ToString();
                    }
                    // '\0' is passed as the separator for the multi-line editor.
                    char separator = '\0';
                    if (EdytujPoleWieloWierszowe(ref Value, wybranaKolumna,separator))
                    {
                        SzukajKolejnejKolumnyDoEdycji(dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString(), wybranaKolumna);
                    }

                }
                else if (SposobEdycjiKolumn.Cell(wybranaKolumna) == "fuse")
                {
                    // The fuse window writes straight to the database here, because no DataStorage
                    // is passed.
                    if (EdytujFuse(wybranaKolumna))
                    {
                        SzukajKolejnejKolumnyDoEdycji(dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString(), wybranaKolumna);
                    }
                }
                else if (SposobEdycjiKolumn.Cell(wybranaKolumna) == "keyboard")
                {
                    // The column is unlocked only for this edit, and CellEndEdit locks it again
                    // after storing the value.
                    dataGridView1.Columns[wybranaKolumna].ReadOnly = false;
                    dataGridView1.BeginEdit(true);
                }
                else if (SposobEdycjiKolumn.Cell(wybranaKolumna) == "checkBox")
                {
                    // The checkbox is toggled with the row ID, row, column name and current cell
                    // text. The grid is refreshed so the change shows.
                    EdytujCheckBox(dataGridView1.Rows[e.RowIndex].Cells["R00k_1_ID"].Value.ToString(), e.RowIndex, dataGridView1.Columns[e.ColumnIndex].Name, dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    dataGridView1.Refresh();
                }
                else if (SposobEdycjiKolumn.Cell(wybranaKolumna) == "comboBox")
                {
                    dataGridView1.Columns[wybranaKolumna].ReadOnly = false;
                    dataGridView1.BeginEdit(true);
                }
            }            
        }

        /// <summary>
        /// Wrapping is turned off while editing and any error tooltip from a rejected value is
        /// hidden. CellEndEdit turns wrapping back on for columns with rounding "-1".
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridView1.Columns[e.ColumnIndex].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            toolTip1.Hide(ribbonPanel1);
        }

        /// <summary>
        /// Hook for derived forms: called with true when a title row becomes current, and with
        /// false for parameter rows or when there is no current cell. It does nothing here.
        /// </summary>
        protected virtual void UstawDaneOgolne(bool enable)
        {
        }
        //Zdarzenie zmiany zaznaczenia - ustawia dostępność przycisków i kontrolek
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Mono raises this from Columns.Clear (WczytajKolumny) once the columns are gone while
            // a row is still current; there is nothing to show then.
            if (!dataGridView1.Columns.Contains("R00_RowType")) return;
            // Detached while the selection mode and selection are changed below, so those changes
            // do not re-enter this handler. It is attached again at the end.
            dataGridView1.SelectionChanged -= dataGridView1_SelectionChanged;
            if (dataGridView1.CurrentCell != null)
            {
                if (dataGridView1.CurrentRow.Cells["R00_RowType"].Value != null && dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString().Length>0 && dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString()[0] == 'T')
                {
                    // A title row allows only single whole-row selection. The selection is reset
                    // only when the mode actually changes, so the title row alone is selected.
                    dataGridView1.MultiSelect = false;
                    if (dataGridView1.SelectionMode != DataGridViewSelectionMode.FullRowSelect)
                    {
                        dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dataGridView1.ClearSelection();
                        dataGridView1.CurrentRow.Selected = true;
                    }
                    Program.MainForm.ribbonButtonWstawPomiar.Enabled = true;
                        Program.MainForm.GlassButtonWarning.Enabled = false;
                        Program.MainForm.GlassButtonUP.Enabled = true;
                        Program.MainForm.GlassButtonDown.Enabled = true;
                        Program.MainForm.ribbonButtonPast.Enabled = false;
                        Program.MainForm.ribbonButtonInsert.Enabled = false;
                        Program.MainForm.ribbonButtonInsertOnEnd.Enabled = Program.MainForm.ribbonButtonInsert.Enabled;
                        int kom=0;
                        // The network type index for the title comes from R00_Cell and is 0 when
                        // that is not an integer.
                        if (!int.TryParse(dataGridView1.CurrentRow.Cells["R00_Cell"].Value.ToString(),out kom))
                        {
                            kom = 0;
                        }
                        // The combo box is disabled while its index is set and is enabled again
                        // just below.
                        comboBoxTypSieci.Enabled = false;
                        comboBoxTypSieci.SelectedIndex = kom;
                    labelTypSieci.Enabled = true;
                    comboBoxTypSieci.Enabled = true;
                    UstawDaneOgolne(true);
                }
                else if (dataGridView1.CurrentRow.Cells["R00_RowType"].Value != null && dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString().Length>0 && dataGridView1.CurrentRow.Cells["R00_RowType"].Value.ToString()[0] == 'P')
                {
                    // Parameter rows switch to multi-cell selection. The selection is cleared only
                    // when leaving full-row mode, and the current cell is then reselected.
                    dataGridView1.MultiSelect = true;
                    if(dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {
                        dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
                        dataGridView1.ClearSelection();
                    }
                    dataGridView1.CurrentCell.Selected = true;
                    Program.MainForm.ribbonButtonWstawPomiar.Enabled = true;
                    Program.MainForm.GlassButtonWarning.Enabled = true;
                    Program.MainForm.GlassButtonUP.Enabled = true;
                    Program.MainForm.GlassButtonDown.Enabled = true;
                    // Paste and insert are enabled only when something has been copied into
                    // skopiowaneObiekty.
                    Program.MainForm.ribbonButtonPast.Enabled = (skopiowaneObiekty != null && dataGridView1.CurrentCell != null);
                    Program.MainForm.ribbonButtonInsert.Enabled = (skopiowaneObiekty != null && dataGridView1.CurrentCell != null);
                    Program.MainForm.ribbonButtonInsertOnEnd.Enabled = Program.MainForm.ribbonButtonInsert.Enabled;
                    labelTypSieci.Enabled = false;
                    comboBoxTypSieci.Enabled = false;
                    comboBoxTypSieci.SelectedIndex = -1;
                    comboBoxTypSieci.Text = "";
                    UstawDaneOgolne(false);
                }
                // These buttons are enabled for any current row, title or parameter.
                Program.MainForm.ribbonButtonDodajPomiar.Enabled = true;
                Program.MainForm.ribbonButtonWstawPomiar.Enabled = true;
                Program.MainForm.GlassButtonUsun.Enabled = true;
                Program.MainForm.ribbonButtonCopy.Enabled = true;
            }
            else
            {
                // With no current cell, delete, move, copy, paste and insert are disabled and the
                // network type is cleared.
                Program.MainForm.ribbonButtonDodajPomiar.Enabled = true;
                Program.MainForm.ribbonButtonWstawPomiar.Enabled = true;
                Program.MainForm.GlassButtonUsun.Enabled = false;
                Program.MainForm.GlassButtonUP.Enabled = false;
                Program.MainForm.GlassButtonDown.Enabled = false;
                Program.MainForm.ribbonButtonCopy.Enabled = false;
                Program.MainForm.ribbonButtonPast.Enabled = false;
                Program.MainForm.ribbonButtonInsert.Enabled = false;
                Program.MainForm.ribbonButtonInsertOnEnd.Enabled = Program.MainForm.ribbonButtonInsert.Enabled;
                labelTypSieci.Enabled = false;
                comboBoxTypSieci.Enabled = false;
                comboBoxTypSieci.SelectedIndex = -1;
                comboBoxTypSieci.Text = "";
                 UstawDaneOgolne(false);
            }
            dataGridView1.SelectionChanged += dataGridView1_SelectionChanged;
        }

        /// <summary>
        /// After a mouse selection, rows are deselected if they belong to a group other than the
        /// current row's group (R00_Grupa) or if they are title rows. A selection therefore never
        /// mixes groups or includes titles.
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            string grupa = dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString();
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                string rodzaj = row.Cells["R00_RowType"].Value.ToString();
                // An empty row type cell is filled from t.ValueNeed for that row index so its
                // first character can be tested.
                if (rodzaj.Length == 0) rodzaj = t.ValueNeed("R00_RowType", row.Index);
                if (row.Cells["R00_Grupa"].Value.ToString() != grupa || rodzaj[0] == 'T')
                    row.Selected = false;
            }
            // If the filter leaves one row or none, the current row is reselected so something
            // stays selected. Not in cell selection, where Mono would select the whole row.
            if(dataGridView1.SelectionMode != DataGridViewSelectionMode.CellSelect && dataGridView1.SelectedRows.Count<=1)dataGridView1.CurrentCell.OwningRow.Selected = true;
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header row (index -1) do nothing.
            if (e.RowIndex<0) return;
            //brak możliwości ustawienia wiele wierszy jeżeli jest tytuł
            if (dataGridView1.Rows[e.RowIndex].Cells["R00_RowType"].Value.ToString().StartsWith("T"))
            {
                // A press on a title row forces single full-row selection. A press on a parameter
                // row allows multi-selection: by row when the row header was pressed, by cell
                // otherwise.
                dataGridView1.MultiSelect = false;
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                dataGridView1.MultiSelect = true;
                if (e.ColumnIndex < 0)
                {
                    dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
                else
                {
                    dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
                }
            }
            // A right-click on a cell that is not already selected, alone or through its row,
            // makes that cell current and clears the selection. The context then applies to the
            // clicked cell, and a right-click inside an existing selection keeps it.
            if (e.Button == MouseButtons.Right &&
                e.RowIndex > -1 && e.ColumnIndex > -1 &&
                e.RowIndex < dataGridView1.Rows.Count &&
                e.ColumnIndex < dataGridView1.Columns.GetColumnCount(DataGridViewElementStates.None) &&
                !dataGridView1.SelectedRows.Contains(dataGridView1.Rows[e.RowIndex]) &&
                !dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dataGridView1.ClearSelection();
                // The handler is called directly so the buttons and controls follow the new
                // current cell at once.
                dataGridView1_SelectionChanged(sender, new EventArgs());
            }

        }
    }
}
