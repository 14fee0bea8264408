/*
 * Ribbon, keyboard and meter-window handlers for the main MDI form. Most of them act only when the
 * active MDI child is a classFrmR3Czesciowy or a classFormRaport, and they hand the work to that
 * child. The meter-data inserts are wrapped in an undo save point: DodajSavePoint, then
 * ZablokujNoweCofniecie, then the change, then OdblokujNoweCofniecie. When the child has no group
 * yet (CzyJestGrupa false), the title dialog from GlassButtonDodajTytul_Click runs first, and the
 * insert depends on a group existing afterwards. Other handlers open standalone dialogs, toggle
 * settings saved in Program.defaultSetting, start data conversion, or launch an external backup
 * program.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using RalneNex.OknaDialogowe.Mierniki;
using RalneNex.OknaDialogowe.Pomiarowcy;
using RalneNex.Harmonogram;
using OknoZabezpieczenv2;
using System.Resources;
using RalneNex.OknaDialogowe.WlascicieleIMiejscaPomiarowe;

namespace RalneNex
{
 	///<summary>
	/// Main Form Class. This is where it starts...
	///</summary>
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Writes one meter reading into the active partial-report window. If the window has no
		/// group yet, it adds an undo point and opens the add-title dialog instead. That path sets
		/// czyInsertMade, so the second block is skipped and the reading is not written during that
		/// call. The reading is written only on a call made while a group already exists.
		/// </summary>
		void frmDanych_NadpiszPomiarClick(MeterDataWindow.EventArgDaneZmiernika e)
        {
            if (Program.MainForm.ActiveMdiChild != null && Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                // Records whether ZablokujNoweCofniecie was called, so the matching unblock below
                // runs exactly once, and only in that case.
                bool czyInsertMade = false;

                if (!(Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).CzyJestGrupa())
                {
                    // The undo description comes from the language resources, with the key itself
                    // as the fallback text.
                    Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "UpDateDataFromMeter", "UpDateDataFromMeter"));
                    Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
                    czyInsertMade = true;
                    Program.MainForm.GlassButtonDodajTytul_Click(Program.MainForm.GlassButtonWstawTytul, new EventArgs());
                }

                // The czyInsertMade == false test means this branch runs only when a group already
                // existed on entry, not when one was just created by the title dialog above.
                if (czyInsertMade == false && (Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).CzyJestGrupa())
                {
                    Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddDataFromMeter", "AddDataFromMeter"));
                    Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
                    czyInsertMade = true;
                    (Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).NadpiszPomiarAutomatycznie(e.miernik, e.dane);
                }

                // Pairs with whichever of the two blocks ran. If the active window is not a
                // classFrmR3Czesciowy, neither ran and nothing is unblocked.
                if (czyInsertMade == true)
                {
                    Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
                }
            }
        }

        /// <summary>
        /// Copies the "Cell_0" value of the first data row into the active window's current cell.
        /// For example, e.dane = [{ "Cell_0": "12.5" }] leads to NadpiszCell("12.5"). An empty list
        /// or a missing key does nothing.
        /// </summary>
        void frmDanych_CellCopyClick(MeterDataWindow.EventArgDaneZmiernika e)
        {
            if (Program.MainForm.ActiveMdiChild != null && Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null && e.dane.Count > 0 && e.dane[0].ContainsKey("Cell_0"))
            {
                (Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).NadpiszCell(e.dane[0]["Cell_0"]);
            }           
        }

        /// <summary>
        /// The four phase handlers differ only in the linia passed to Obwody1Fazowe: 1, 2 and 3 for
        /// the single-phase buttons and 4 for the three-phase button.
        /// </summary>
        void frmDanych_Faza1PomiarClick(MeterDataWindow.EventArgDaneZmiernika e)
        {
            Obwody1Fazowe(1, e.miernik, e.dane);
        }

        void frmDanych_Faza2PomiarClick(MeterDataWindow.EventArgDaneZmiernika e)
        {
            Obwody1Fazowe(2, e.miernik, e.dane);
        }

        void frmDanych_Faza3PomiarClick(MeterDataWindow.EventArgDaneZmiernika e)
        {
            Obwody1Fazowe(3, e.miernik, e.dane);
        }

        void frmDanych_Pomiar3FazowyClick(MeterDataWindow.EventArgDaneZmiernika e)
        {
            Obwody1Fazowe(4, e.miernik, e.dane);
        }
        /// <summary>
        /// Inserts phase data from a meter, but only when the active child is a classFrmR07 or a
        /// classFrmR08. Unlike frmDanych_NadpiszPomiarClick, it re-checks CzyJestGrupa after the
        /// title dialog, so the data is written in the same call if the dialog created a group. The
        /// undo point is added and released even when the data list is null or empty, or when the
        /// dialog is cancelled.
        /// </summary>
        private void Obwody1Fazowe(int linia, MeterDataWindow.TypyMiernikow miernik, List<Dictionary<string, string>> daneDoWstawienia)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (Program.MainForm.ActiveMdiChild != null)
            {
                if (Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR07 != null || Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR08 != null)
                {
                    // The line number is appended to the undo text. For linia 2, the label is the
                    // localised "Inser1LineFromMeter" text followed by "2".
                    Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "Inser1LineFromMeter", "Inser1LineFromMeter") + linia.ToString());
                    Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
                
                    if (daneDoWstawienia != null && daneDoWstawienia.Count != 0)
                    {
                    
                        // Inserting needs a group, so the title dialog is offered first. If the
                        // user cancels it, CzyJestGrupa stays false and nothing is inserted.
                        if (!(Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).CzyJestGrupa())
                        {
                            Program.MainForm.GlassButtonDodajTytul_Click(Program.MainForm.GlassButtonWstawTytul, new EventArgs());
                        }
                    
                        if ((Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).CzyJestGrupa())
                        {
                            // PrzypiszDaneFazowe returns the data adapted to the chosen phase
                            // line. The reassigned list is what gets written below.
                            daneDoWstawienia = (Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).PrzypiszDaneFazowe(linia, daneDoWstawienia);
                        
                            // The column is read before writing so that GoToNextRow can return to
                            // the same column. This requires a current cell in the grid.
                            int column = (Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).dataGridView1.CurrentCell.ColumnIndex;

                            (Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).NadpiszPomiarAutomatycznieBezMiernika(daneDoWstawienia, 1);

                            (Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).GoToNextRow(true, false, false, column);
                        }
                    }

                    // Runs whether or not data was inserted, balancing the block made right after
                    // DodajSavePoint.
                    Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Public so that the meter-data handlers can call it through Program.MainForm. A
        /// Harmonogram is pre-filled from the protocol and the active window, then passed by ref so
        /// the dialog can fill it in or replace it. On OK, DodajTytulSQL adds the title with the
        /// date, count and start flag returned by the dialog. The schedule is stored in
        /// Program.BazaData only when ToAdd is set. Cancelling changes nothing.
        /// </summary>
        public void GlassButtonDodajTytul_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                // Starting values for a new title: no date, count 0 and bylStart false. The dialog
                // may overwrite them through ref, and tekst is always assigned through out.
                string tekst;
                DateTime? date = null;
                int count = 0;
                bool bylStart = false;

                Harmonogram.Harmonogram harmonogram = new Harmonogram.Harmonogram();
                harmonogram.OwnerName = protokol.DajWlasciciela();
                harmonogram.PlaceName = protokol.DajNazweObiektu();
                harmonogram.FilePath = protokol.Plik;
                harmonogram.EnumRaport = (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).GetEnumRaportow;
                harmonogram.RaportDescription = (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).GetRaportDescription;

                if (EditTytul.ShowEditTytul.ShowEditDialog(Program.lang.ReadString(this.Name, "DodajTytul", "WSTAW TYTUL"), Program.MainForm.imageList32.Images["AddTitle"], null, ref date, ref count, ref bylStart, out tekst, ref harmonogram) == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;

                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).DodajTytulSQL(tekst, date, count, bylStart, true);
                    // The dialog decides through ToAdd whether a schedule entry goes with this
                    // title. Otherwise the filled-in harmonogram is discarded.
                    if (harmonogram.ToAdd)
                    {
                        Program.BazaData.AddHarmonogram(harmonogram);
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void GlassButtonWarning_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).DodajUwagi();
            }
        }
        private void GlassButtonUP_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).PrzesunWGoreSQL();
            }
        }

        private void GlassButtonDown_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).PrzesunWDolSQL();
            }
        }
        /// <summary>
        /// Same group-first pattern as the meter inserts, but without an undo block. It inserts
        /// ilosc manual measurement rows only if a group exists after the optional title dialog.
        /// </summary>
        private void WstawPomiar(object sender, EventArgs e,int ilosc)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                if (!(Program.MainForm.ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).CzyJestGrupa())
                {
                    GlassButtonDodajTytul_Click(GlassButtonWstawTytul, new EventArgs());
                }

                if ((ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).CzyJestGrupa())
                {
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).WstawPomiarManualnieSQL(ilosc);
                }
            }
        }

        /// <summary>
        /// A failure in UsunSQL is only logged, so the user sees no message and the grid stays as
        /// UsunSQL left it.
        /// </summary>
        private void GlassButtonUsun_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
                {
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).UsunSQL();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wierszy:" + ex.Message);
            }
        }

        /// <summary>
        /// Mirrors GlassButtonDodajTytul_Click step for step. Only the caption key, the icon and
        /// the final call to WstawTytulSQL differ, so any change to the schedule handling has to be
        /// made in both methods.
        /// </summary>
        private void GlassButtonWstawTytul_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                string tekst;
                DateTime? date = null;
                int count = 0;
                bool bylStart = false;

                Harmonogram.Harmonogram harmonogram = new Harmonogram.Harmonogram();
                harmonogram.OwnerName = protokol.DajWlasciciela();
                harmonogram.PlaceName = protokol.DajNazweObiektu();
                harmonogram.FilePath = protokol.Plik;
                harmonogram.EnumRaport = (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).GetEnumRaportow;
                harmonogram.RaportDescription = (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).GetRaportDescription;

                if (EditTytul.ShowEditTytul.ShowEditDialog(Program.lang.ReadString(this.Name, "WstawTytul", "WSTAW TYTUL"), Program.MainForm.imageList32.Images["InsertTitle"], null, ref date, ref count, ref bylStart, out tekst, ref harmonogram) == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).WstawTytulSQL(tekst, date, count, bylStart, true);

                    if (harmonogram.ToAdd)
                    {
                        Program.BazaData.AddHarmonogram(harmonogram);
                    }

                    this.Cursor = Cursors.Default;
                }
            }
        }

        

        /// <summary>
        /// Loads and saves of default settings act only on classFormRaport children. Other MDI
        /// children ignore these buttons.
        /// </summary>
        private void GlassButtonWczytajDefault_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport).WczytajdomyslneUstawienia();
            }
        }

        private void GlassButtonZapiszDefault_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport).ZapiszdomyslneUstawienia();
            }
        }

        /// <summary>
        /// Opens the column-options dialog with the global Program.OpcjeKolumn and the active
        /// report type. In a partial-report window, the name of the current grid column is passed
        /// in as selectedCell so the dialog can start on that column.
        /// </summary>
        private void ribbonButtonOpcjeKolumn_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport != null)
            {
                RalneNex.Okno_Glowne.frmOpcjeKolumn opcjeKolumn = new RalneNex.Okno_Glowne.frmOpcjeKolumn();
                opcjeKolumn.ZaladujUstawienia(Program.OpcjeKolumn, (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport).TypRaportu());

                if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
                {
                    DataGridViewCell cell = (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).dataGridView1.CurrentCell;
                    if (cell != null)
                    {
                        int columnIndex = cell.ColumnIndex;
                        opcjeKolumn.selectedCell = (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).dataGridView1.Columns[columnIndex].Name;
                    }
                }

                // On OK the protocol is marked modified even when the active child is not a
                // classFrmR3Czesciowy and no recalculation follows.
                if (opcjeKolumn.ShowDialog() == DialogResult.OK)
                {
                    protokol.Modified = true;
                    if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
                    {
                        (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).PrzeliczDane(opcjeKolumn.DajInfoOZmianachWartosc());
                        // Order matters. PrzeliczDane receives the change info taken from the
                        // dialog first, then ZaktualizujOpcje is called, and ReloadOkno runs last
                        // so the window is rebuilt after both.
                        opcjeKolumn.ZaktualizujOpcje();
                        (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).ReloadOkno(); 
                    }
                }

                // The dialog is disposed whatever the user chose, once the changes above have been
                // applied.
                opcjeKolumn.Dispose();    
            }
        }

        /// <summary>
        /// Saves the active report before building the print-selection dialog, so that
        /// ZrobPrzekazanie and the table getters see current data. The final true argument sets
        /// this dialog apart from other print paths.
        /// </summary>
        private void GlassButtonDrukujSkrocony_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (ActiveMdiChild != null && ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport).Zapisz();
            }

            Wydruk.FrmChosePrintElements frmPrintElements = new RalneNex.Wydruk.FrmChosePrintElements(ZrobPrzekazanie(), DajTabeleMierniki(), DajTabelaGlobalne(), DajNosicieTlitle(), DajListaOsoby(), true);
            frmPrintElements.ShowDialog();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The value "-1" is the combo box's idle value. After a real group ID is chosen, the
        /// active partial-report window switches to full-row selection and scrolls to that row. The
        /// box is then reset to "-1". This handler casts the active child without a null check, so
        /// it relies on a classFrmR3Czesciowy being active.
        /// </summary>
        private void comboBoxJumpToGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxJumpToGroup.SelectedValue != null && comboBoxJumpToGroup.SelectedValue.ToString() != "-1")
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).ScrollToRowID(comboBoxJumpToGroup.SelectedValue.ToString());
                // The handler is detached while resetting to "-1" so the reset does not trigger
                // another jump. It is reattached afterwards so the next choice works.
                comboBoxJumpToGroup.SelectedValueChanged -= comboBoxJumpToGroup_SelectedValueChanged;
                comboBoxJumpToGroup.SelectedValue = "-1";
                comboBoxJumpToGroup.SelectedValueChanged += comboBoxJumpToGroup_SelectedValueChanged;
            }
        }

        /// <summary>
        /// Errors from the schematics editor are logged and swallowed.
        /// </summary>
        private void ribbonButtonImageList_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
                {
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).ShowEditSchematy();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Przycisk Schematy:" + ex.Message);
            }
        }

        private void ribbonButtonLudzie_Click(object sender, EventArgs e)
        {
            frmWlascicieleIMiejscaPomiarowe.OtworzOknoWlascicieli();
        }

        public void ribbonButtonHarmonogram_Click(object sender, EventArgs e)
        {
            FrmHarmonogram.OtworzOknoHarmonogram(Program.BazaData);
        }

        private void ribbonButtonPomiarowcy_Click(object sender, EventArgs e)
        {
            frmPomiarowcy.OtworzOknoPomiarowcow();
        }

        private void ribbonButtonMierniki_Click(object sender, EventArgs e)
        {
            frmMierniki.OtworzOknoMierniki();
        }

        /// <summary>
        /// Keeps a single instance in frmImportFromSchematic. The first click creates it and
        /// attaches frmImportSchematicClose to Closed. Later clicks show and focus the same window
        /// while the field is still set.
        /// </summary>
        private void ribbonButtonImportFromSchematic_Click(object sender, EventArgs e)
        {
            if (frmImportFromSchematic == null)
            {
                frmImportFromSchematic = new OknaDialogowe.ImportZSchematica.frmImporterSchematic();
                frmImportFromSchematic.Closed += frmImportSchematicClose;
                frmImportFromSchematic.TopLevel = true;
                frmImportFromSchematic.Show(this);
            }
            else
            {
                frmImportFromSchematic.TopLevel = true;
                frmImportFromSchematic.Show(this);
                frmImportFromSchematic.Select();
            }
            
        }

        /// <summary>
        /// A cancelled file dialog or a wrong file name also counts as failure and shows the error
        /// message.
        /// </summary>
        private void ribbonButton37_Click(object sender, EventArgs e)
        {
            if (ConvertDataFromPe3())
            {
                MessageBox.Show(Program.lang.ReadString("frmConvertFromPe3", "convDataOk", "!!! Convert OK"),"",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(Program.lang.ReadString("frmConvertFromPe3", "convDataNo", "!!! Convert NOT OK"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks the user to locate the old program's executable, then converts data from its
        /// directory. Returns false on cancel or on any other file name. Otherwise it returns the
        /// result of FrmConvertMain.StartConvert.
        /// </summary>
        private bool ConvertDataFromPe3()
        {
            OpenFileDialog o = new OpenFileDialog();
            
            string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // The leading and trailing separators let this join directly onto the Program Files
            // path. The dialog opens in that subfolder if it exists, or else in Program Files
            // itself.
            string katalogProgramuTelbetorPe3 = "\\TelbetorPE3\\";
            if (System.IO.Directory.Exists(programFiles + katalogProgramuTelbetorPe3))
            {
                o.InitialDirectory = programFiles + katalogProgramuTelbetorPe3;
            }
            else
            {
                o.InitialDirectory = programFiles;
            }

            // CheckFileExists is false, so OK can be pressed with any typed name. The exact-name
            // check below is what rejects wrong files.
            o.CheckFileExists = false;
            // The bracketed text is only a prompt in the name box. Pressing OK without changing it
            // fails the name check and returns false.
            o.FileName = "[Telbetor PE 3]";
            o.Filter = "TelbetorPE3.exe (TelbetorPE3.exe)|TelbetorPE3.exe";

            if (o.ShowDialog() == DialogResult.OK)
            {
                // The comparison is exact and case-sensitive. A file whose name differs only in
                // letter case is rejected.
                if (System.IO.Path.GetFileName(o.FileName) == "TelbetorPE3.exe")
                {
                    string directory = System.IO.Path.GetDirectoryName(o.FileName);

                    this.Cursor = Cursors.WaitCursor;
                    Convertion.FrmConvertMain converted = new Convertion.FrmConvertMain(directory);
                    bool ret = converted.StartConvert();
                    this.Cursor = Cursors.Default;
                    return ret;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Keyboard shortcuts. F5, F6 and F4 run the three automation actions whatever modifiers
        /// are held. Ctrl+Z and Ctrl+P act only without Alt and only while their ribbon buttons are
        /// enabled. Otherwise the key is left unhandled.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    ribbonButtonDubluj_Click(ribbonComboButtonAutomatyzacje, new EventArgs());
                    e.Handled = true;
                    break;
                case Keys.F6:
                    ribbonButtonWypelnij_Click(ribbonComboButtonAutomatyzacje, new EventArgs());
                    e.Handled = true;
                    break;
                case Keys.F4:
                    ribbonButtonDublujEx_Click(ribbonComboButtonAutomatyzacje, new EventArgs());
                    e.Handled = true;
                    break;

                case Keys.Z:
                    if (e.Control == true && e.Alt == false && GlassButtonCofnij.Enabled == true)
                    {
                        if (ActiveMdiChild != null && ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
                        {
                            (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).dataGridView1.CancelEdit();
                        }
                        // The confirmation text is the description of the step that will be
                        // undone. Yes runs the same handler as the undo button.
                        if (MessageBox.Show(protokol.SavePoint.OpisCofniecia, GlassButtonCofnij.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            toolStripButtonCofnij_Click(GlassButtonCofnij, new EventArgs());
                        }
                        // Set whether the user answered Yes or No, so Ctrl+Z is consumed in both
                        // cases.
                        e.Handled = true;
                    }
                    break;

                case Keys.P:
                    if (e.Control == true && e.Alt == false && GlassButtonDrukuj.Enabled == true)
                    {
                        GlassButtonDrukuj_Click(GlassButtonDrukuj, new EventArgs());
                        e.Handled = true;
                    }
                    break;
            }   
        }

        /// <summary>
        /// Opens the measurement-points database modally on its group tab and disposes it once the
        /// dialog closes. The overload below also passes a group name.
        /// </summary>
        public void OtwurzBazePunktowPomiarowych()
        {   
            OknoPunktyPomiarowev3.OknoPunktyPomiarowev3 okno = new OknoPunktyPomiarowev3.OknoPunktyPomiarowev3(null, Program.BazaData, false, "", false,false);
            okno.zakladka = OknoPunktyPomiarowev3.OknoPunktyPomiaroweZakladka.Grupa;
            okno.ShowDialog(Program.MainForm);
            okno.Dispose();
        }

        public void OtwurzBazePunktowPomiarowych(string nazwaGrupy)
        {
            OknoPunktyPomiarowev3.OknoPunktyPomiarowev3 okno = new OknoPunktyPomiarowev3.OknoPunktyPomiarowev3(null, Program.BazaData, false, "", false,false);
            okno.zakladka = OknoPunktyPomiarowev3.OknoPunktyPomiaroweZakladka.Grupa;
            okno.nazwaGrupy = nazwaGrupy;
            okno.ShowDialog(Program.MainForm);
            okno.Dispose();
        }

        private void ribbonButtonPunktyPomiarowe_Click(object sender, EventArgs e)
        {
            OtwurzBazePunktowPomiarowych();
        }

        private void ribbonButtonConvertBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // The working-data folder is quoted, and its trailing separator is trimmed first.
                // Under Windows argument parsing, a backslash just before the closing quote would
                // escape the quote. For example, "C:\Data\" becomes "\"C:\Data\"" followed by
                // three spaces and the unquoted executable path.
                string args = "\"" + Program.KatalogRoboczyLocalData.TrimEnd(System.IO.Path.DirectorySeparatorChar) + "\"   " + System.Windows.Forms.Application.ExecutablePath;
                // wywołanie zewnetrznego programu
                System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo();
                pi.FileName = System.IO.Path.Combine(Program.KatalogRoboczy, "Ralnenex_Backup_Form.exe");
                pi.Arguments = args;
                System.Diagnostics.Process.Start(pi);
                // The main form closes only after Process.Start returns. If starting the backup
                // program throws, the form stays open and the error is logged.
                this.Close(); 
            }
            catch(Exception ex)
            {
                Logger.WriteError("Problem z otwarciem programu do kopji zapasowej:\n" + ex.Message);
            }
        }

        private void ribbonButtonOgledzinaAdd_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmOgledziny != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmOgledziny).Dodaj();
            }
        }

        private void ribbonButtonOgledzinaDelete_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmOgledziny != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmOgledziny).Usun();
            }
        }

        private void ribbonButtonCopy_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).Copy();
            }
        }

        private void checkBoxIntelligentPast_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle of the smart-paste box is saved at once, not on exit.
            Program.defaultSetting.IntellignetPast = checkBoxIntelligentPast.Checked;
            Program.defaultSetting.Save();
        }

        private void ribbonButtonPast_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                // The paste mode is read from the checkbox when the user clicks, not when the
                // setting was saved.
                if (checkBoxIntelligentPast.Checked == true)
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).PastIntelligent();
                else
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).Past();
            }
        }

        private void ribbonButtonInsert_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                // Insert and Insert-on-end share this logic. The bool argument is false here and
                // true in ribbonButtonInsertOnEnd_Click.
                if (checkBoxIntelligentPast.Checked == true)
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).InsertFromClippboardIntelligent(false);                
                else
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).InsertFromClippboard(false);
            }
        }

        /// <summary>
        /// The two insert buttons are linked for hover. Entering either one un-flattens the other
        /// and leaving flattens it again, so both look highlighted together. Each handler changes
        /// only the other button.
        /// </summary>
        private void ribbonButtonInsertOnEnd_MouseEnter(object sender, EventArgs e)
        {
            ribbonButtonInsert.IsFlat = false;
            ribbonButtonInsert.Refresh();
        }

        private void ribbonButtonInsertOnEnd_MouseLeave(object sender, EventArgs e)
        {
            ribbonButtonInsert.IsFlat = true;
            ribbonButtonInsert.Refresh();
        }

        private void ribbonButtonInsert_MouseLeave(object sender, EventArgs e)
        {
            ribbonButtonInsertOnEnd.IsFlat = true;
            ribbonButtonInsertOnEnd.Refresh();
        }

        private void ribbonButtonInsert_MouseEnter(object sender, EventArgs e)
        {
            ribbonButtonInsertOnEnd.IsFlat = false;
            ribbonButtonInsertOnEnd.Refresh();
        }

        private void ribbonButtonInsertOnEnd_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy != null)
            {
                if (checkBoxIntelligentPast.Checked == true)
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).InsertFromClippboardIntelligent(true);
                else
                    (ActiveMdiChild as RalneNex.Okna_Dzieci.classFrmR3Czesciowy).InsertFromClippboard(true);
            }
        }

        private void ribbonButtonAutoSymbol_Click(object sender, EventArgs e)
        {
            // Toggles the stored flag, saves it, and then sets the button's pressed state from the
            // stored value so the two stay in sync.
            Program.defaultSetting.AutoNumberSymbol = !Program.defaultSetting.AutoNumberSymbol;
            Program.defaultSetting.Save();
            ribbonButtonAutoSymbol.IsPressed = Program.defaultSetting.AutoNumberSymbol;
        }

        private void GlassButtonDefault_Click(object sender, EventArgs e)
        {
            RestartElements();
        }       

        private void RestartElements()
        {
            if (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport != null)
            {
                (ActiveMdiChild as RalneNex.Okna_Dzieci.classFormRaport).RestartujDomyslneUstawienia();
            }
        }

        private void ribbonButtonStatystyki_Click(object sender, EventArgs e)
        {
            OknaDialogowe.frmStatystyki stat = new OknaDialogowe.frmStatystyki();
            stat.ShowDialog();
            stat.Dispose();
        }

        /// <summary>
        /// Double-clicking the splitter toggles the side bar. SchowajPasekBoczny_Click is called
        /// with null sender and args, so it must not depend on them.
        /// </summary>
        void splitter_DoubleClick(object sender, EventArgs e)
        {
            SchowajPasekBoczny_Click(null, null);
        }

        private void ribbonButtonFuses_Click(object sender, EventArgs e)
        {
            OpenFuzes();
        }

        /// <summary>
        /// Opens the fuse window in global mode, with RCD on and PreventMultimod off, passing the
        /// Fusev2 by ref. Nothing opens when Program.BazaFuses2 is null, and any exception is
        /// logged.
        /// </summary>
        private static void OpenFuzes()
        {
            try
            {
                Fusev2 fuse = new Fusev2();
                fuse.RCD = true;
                fuse.PreventMultimod = false;
                fuse.GlobalMode = true;

                if (Program.BazaFuses2 != null && fuse != null)
                {
                    FormFusev2.OpenFormFusev2(ref fuse, Program.BazaFuses2);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z otwarciem okna bezpiecznikow\n" + ex.Message);
            }
        }

        /// <summary>
        /// Enables or disables the ribbon, side panel and splitter. Of the MDI children, only
        /// MdiChildren[0] is switched, and the length check avoids an index error when no child is
        /// open.
        /// </summary>
        public void UstawEnable(bool stan)
        {
            ribbonControl.Enabled = stan;
            ribbonPanelBoczny.Enabled = stan;
            splitter.Enabled = stan;
            if (MdiChildren.Length > 0)
            {
                MdiChildren[0].Enabled = stan;
            }
        }

        private void ribbonButtonAutoFindFreeCell_Click(object sender, EventArgs e)
        {
            // Same toggle, save and sync pattern as ribbonButtonAutoSymbol_Click.
            Program.defaultSetting.AutoFindNextFreeCell = !Program.defaultSetting.AutoFindNextFreeCell;
            Program.defaultSetting.Save();
            ribbonButtonAutoFindFreeCell.IsPressed = Program.defaultSetting.AutoFindNextFreeCell;
        }		

        #region Windows Forms Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, while base.Dispose
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
														
		#endregion
	}
}
