/*
 * Shows the rows of an imported schematic file in a grid and sends the selected rows to the active
 * classFrmR3Czesciowy report window. _obiekty is the shared state: null means no file is open, and
 * PrzebudujGorneMenu shows or hides the import tab and the close button to match it. Opening a
 * file fills _obiekty through Importer, then ListaKolumnDocelowych fills comboBox1 with the
 * report's editable columns, which pick where the Value field goes. When a selection is sent,
 * WyznaczDaneDowyslania turns the checked header fields into DataStorage entries. Closing the
 * window only hides it while a file is loaded, so the data is still there when it is shown again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe.ImportZSchematica
{
    public partial class frmImporterSchematic : Form
    {

        /// <summary>
        /// Imported rows, bound to dataGridView1. It is non-null only while a file is open, and it
        /// is disposed and reset to null by the close-file button or by the owner closing.
        /// </summary>
        private DataTable _obiekty = null;
        
        public frmImporterSchematic()
        {
            InitializeComponent();

            // Loads localized texts for every control, keyed by this form's Name.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            ProgramVisualStyle.SetStyleWindows(this); //tu zastosyje jasny motyw windowsa
            Okna_Dzieci.CustomDataGridView.UstawStyl(dataGridView1);

            // With no file loaded yet, this removes the import tab and disables the close button
            // and the grid before the columns exist.
            PrzebudujGorneMenu();

            WczytajKolumny(); //tworzy kolumny siatki
        }



        /// <summary>
        /// Tworzy kolumny w siatce przgotowującej dane do wysłania
        /// </summary>
        private void WczytajKolumny()
        {
            // Turning off auto-generation limits the grid to the four columns built below; each
            // one binds to the DataTable column whose name matches its own Name.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.Clear();



            DataGridViewTextBoxColumn kol = new DataGridViewTextBoxColumn();
            // DGVColumnHeader carries the Up/Down images and a Check flag. WyznaczDaneDowyslania
            // casts these headers and reads Check, so Symbol, Name and Value must keep this header
            // type.
            DGVColumnHeader colH = new DGVColumnHeader();
            colH.Up = imageList1.Images["Up"];
            colH.Down = imageList1.Images["Down"];
            colH.Check = true;

            kol.HeaderCell = colH;
            kol.Name = "Symbol";
            kol.DataPropertyName = kol.Name;
            // Header text comes from the language file, and the column name is used when no entry
            // exists.
            kol.HeaderText = Program.lang.ReadString(this.Name, kol.Name, kol.Name);
            kol.SortMode = DataGridViewColumnSortMode.NotSortable;
            kol.Width = 100;
            dataGridView1.Columns.Add(kol);


            kol = new DataGridViewTextBoxColumn();
            colH = new DGVColumnHeader();
            colH.Up = imageList1.Images["Up"];
            colH.Down = imageList1.Images["Down"];
            colH.Check = true;
            kol.HeaderCell = colH;
            kol.Name = "Name";
            kol.DataPropertyName = kol.Name;
            kol.HeaderText = Program.lang.ReadString(this.Name, kol.Name, kol.Name);
            kol.SortMode = DataGridViewColumnSortMode.NotSortable;
            kol.Width = 150;
            dataGridView1.Columns.Add(kol);

            kol = new DataGridViewTextBoxColumn();
            colH = new DGVColumnHeader();
            colH.Up = imageList1.Images["Up"];
            colH.Down = imageList1.Images["Down"];
            colH.Check = true;
            kol.HeaderCell = colH;
            kol.Name = "Value";
            kol.DataPropertyName = kol.Name;
            kol.HeaderText = Program.lang.ReadString(this.Name, kol.Name, kol.Name);
            kol.SortMode = DataGridViewColumnSortMode.NotSortable;
            kol.Width = 100;
            dataGridView1.Columns.Add(kol);


            // LibraryType gets a plain header with no check box, so it is shown but never sent.
            kol = new DataGridViewTextBoxColumn();
            kol.Name = "LibraryType";
            kol.DataPropertyName = kol.Name;
            kol.HeaderText =  Program.lang.ReadString(this.Name, kol.Name, kol.Name);
            kol.SortMode = DataGridViewColumnSortMode.NotSortable;
            kol.Width = 100;
            dataGridView1.Columns.Add(kol);

        }
        /// <summary>
        /// Brings the ribbon and grid in line with _obiekty. It runs from the constructor, after an
        /// import, and after the file is closed.
        /// </summary>
        private void PrzebudujGorneMenu()
        {
            ribbonButtonCloseFile.Enabled = _obiekty != null;
            dataGridView1.DataSource =  _obiekty;
            dataGridView1.Enabled = (_obiekty != null);

            if (_obiekty != null)
            {
                // The IndexOf test keeps the tab from being added twice when a second file is
                // opened while one is already loaded.
                if (ribbonControl1.Controls.IndexOf(tabPageImport) < 0)
                    ribbonControl1.Controls.Add(tabPageImport);

                ribbonControl1.SelectedTab = tabPageImport;
            }
            else
                if (ribbonControl1.Controls.IndexOf(tabPageImport) > -1)
                    ribbonControl1.Controls.Remove(tabPageImport);
        }

        private void ribbonButtonOtworz_Click(object sender, EventArgs e)
        {
            // The filter text comes from the language file and falls back to "*.*".
            openFileDialog1.Filter = Program.lang.ReadString(this.Name, "openFilter", "*.*");
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Importer i = new Importer(openFileDialog1.FileName);
                    // The table is passed by ref, so the importer fills the form's own field.
                    i.Importuj(ref _obiekty);
                    i.Dispose();
                }
                catch (Exception c)
                {
                    // A failed import is only logged. The menu is still rebuilt below from
                    // whatever _obiekty holds afterwards.
                    Logger.WriteError("Problem z importem danych z pliku TelbetorSchematic, tresc:" + c.Message);
                }

                PrzebudujGorneMenu();


                // The destination column list comes from the active R3 window's report section.
                // With any other active child, or none, an empty section name is passed instead.
                if (Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy) //jest aktywnyt R3
                    ListaKolumnDocelowych(((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).GetStringEnumRaportow); //modyfikujemy pole wyboru
                else
                    ListaKolumnDocelowych("");//modyfikujemy pole wyboru
            }
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // DGVColumnHeader cells draw themselves. Every cell of the other columns, here only
            // LibraryType, gets the ribbon painting.
            if (!(dataGridView1.Columns[e.ColumnIndex].HeaderCell is DGVColumnHeader))
                ProgramVisualStyle.CellPaintingRibbon(sender, e);
        }






        private void frmImporterSchematic_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the owner is closing, the data is dropped first, so the check below lets the
            // form close for real.
            if (e.CloseReason == CloseReason.FormOwnerClosing)
                if (_obiekty != null)
                {
                    _obiekty.Dispose();
                    _obiekty = null;
                }

            // With no file loaded, the form closes normally. With data loaded, the close is
            // cancelled and the form is hidden, so the same instance keeps its rows.
            if (_obiekty == null)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void ribbonButtonCloseFile_Click(object sender, EventArgs e)
        {
            if (_obiekty != null)
            {
                _obiekty.Dispose();
                _obiekty = null;
                PrzebudujGorneMenu();
            }
        }

        private void frmImporterSchematic_Load(object sender, EventArgs e)
        {
            // Load runs once per form instance, so the open dialog appears straight away the first
            // time the form is shown empty.
            if (_obiekty == null)
                ribbonButtonOtworz_Click(sender, e);
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        //uaktualnia przyciski na podstawie zaznaczenia w siatce i statusu aktywnego okna
        public void UstawPrzyciski()
        {
            // The three send buttons share one rule: at least one selected cell and an active
            // classFrmR3Czesciowy. They are otherwise disabled, which matches their designer
            // default.
            ribbonButtonDodajPomiar.Enabled = dataGridView1.SelectedCells.Count > 0 && (Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy);
            ribbonButtonWstawPomiar.Enabled = dataGridView1.SelectedCells.Count > 0 && (Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy);
            ribbonButtonAktualizujPomiar.Enabled = dataGridView1.SelectedCells.Count > 0 && (Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy);

            if (Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy && comboBox1.SelectedIndex > -1)
            {
                labelValueDestination1.Enabled = true;
                labelValueDestination2.Enabled = true;
                labelValueDestination1.Enabled = true;

                // The report name is looked up under "NazwyRaportow" by the window's TypRaportu(),
                // and the raw type is shown when no name is stored.
                labelProtokolName.Text = Program.OpcjeKolumn.ReadString("NazwyRaportow", ((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).TypRaportu(), ((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).TypRaportu());
            }
            else
            {
                labelValueDestination1.Enabled = false;
                labelValueDestination2.Enabled = false;
                labelValueDestination1.Enabled = false;
                labelProtokolName.Text = "---";
            }
        }


        /// <summary>
        /// Fills comboBox1 with the columns of section sekcja that can take a value. A null list,
        /// an empty list, or a list with no qualifying column leaves the combo disabled and
        /// unbound.
        /// </summary>
        public void ListaKolumnDocelowych(string sekcja)
        {
            List<string> kol = Program.OpcjeKolumn.ReadSubSection(sekcja, "kolumny");
            if (kol != null)
                if (kol.Count > 0)
                {
                    DataTable dane = new DataTable();
                    dane.Columns.Add("Value", System.Type.GetType("System.String"));
                    dane.Columns.Add("Member", System.Type.GetType("System.String"));

                    int i;
                    // Only columns whose "poziomEdycji" equals "2" are kept, and a missing setting
                    // reads as "0". For example, keys A, B and C with A="2", B unset and C="1"
                    // give one row, A.
                    for (i = 0; i < kol.Count; i++)
                        if (Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", kol[i], "poziomEdycji", "0") == "2")
                        {
                            DataRow d = dane.NewRow();
                            // The display text comes from the column's "name" entry and falls back
                            // to its key. Member keeps the key, which later becomes the
                            // DataStorage cell name.
                            d["Value"] = Program.OpcjeKolumn.ReadSubSectionStringExactValue(sekcja, "kolumny", kol[i], "name", kol[i]);
                            d["Member"] = kol[i];
                            dane.Rows.Add(d);
                        }

                    if (dane.Rows.Count > 0)
                    {
                        // DataSource is set before ValueMember and DisplayMember, and the stored
                        // "Schematic" choice is then applied through SelectedValue.
                        comboBox1.DataSource = dane;
                        comboBox1.ValueMember = "Member";
                        comboBox1.DisplayMember = "Value";
                        comboBox1.Enabled = true;

                        comboBox1.SelectedValue = Program.OpcjeKolumn.ReadStringExactValue(sekcja, "Schematic", "value", "");
                        return;
                    }
                }

            comboBox1.Enabled = false;
            comboBox1.DataSource = null;
        }


        /// <summary>
        /// Builds one DataStorage per selected row. SelectedRows comes back in selection order, so
        /// the indices are sorted first to keep grid order. For example, picking rows 5, 2 and 3
        /// sends 2, 3, 5. A field goes in only while its header box is checked. Symbol and Name go
        /// to fixed R00 keys, and Value goes to the column chosen in comboBox1, or nowhere while none
        /// is chosen. With every box unchecked, each entry is empty.
        /// </summary>
        private List<DataStorage> WyznaczDaneDowyslania()
        {
            List<int> ind = new List<int>();
            int i;
            for (i = 0; i < dataGridView1.SelectedRows.Count; i++)
                ind.Add(dataGridView1.SelectedRows[i].Index);

            ind.Sort();
            List<DataStorage> b = new List<DataStorage>();
            for (i = 0; i < ind.Count; i++)
            {
                DataStorage a = new DataStorage();

                DataGridViewRow r = dataGridView1.Rows[ind[i]];


                // A missing header of this type throws an InvalidCastException here, so
                // WczytajKolumny and this method must stay in step.
                if (((DGVColumnHeader)dataGridView1.Columns["Symbol"].HeaderCell).Check)
                    a.AddCell("R00_Symbol", r.Cells["Symbol"].Value.ToString());

                if (((DGVColumnHeader)dataGridView1.Columns["Name"].HeaderCell).Check)
                    a.AddCell("R00_Name", r.Cells["Name"].Value.ToString());

                if (((DGVColumnHeader)dataGridView1.Columns["Value"].HeaderCell).Check && comboBox1.SelectedValue != null)
                    a.AddCell(comboBox1.SelectedValue.ToString(), r.Cells["Value"].Value.ToString());

                b.Add(a);
            }
            ind.Clear();
            ind = null;

            return b;
        }

        private void ribbonButtonDodajPomiar_Click(object sender, EventArgs e)
        {

            if (Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy)
            {
                // With no group in the report, the main form's add-title handler runs to create
                // one. The repeated CzyJestGrupa() call below sends data only if a group exists
                // afterwards.
                if (!((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa()) //NIE MA GRUPY!!!
                    Program.MainForm.GlassButtonDodajTytul_Click(Program.MainForm.GlassButtonWstawTytul, new EventArgs());

                if (((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa() && Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy)
                    ((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).DodajPomiarAutomatycznieBezMiernika(WyznaczDaneDowyslania(), 2);
            }
        }

        /// <summary>
        /// Follows the same group check as the add handler, but passes the rows to
        /// WstawPomiarAutomatycznieBezMiernika.
        /// </summary>
        private void ribbonButtonWstawPomiar_Click(object sender, EventArgs e)
        {
            if (Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy)
            {
                if (!((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa()) //NIE MA GRUPY!!!
                    Program.MainForm.GlassButtonDodajTytul_Click(Program.MainForm.GlassButtonWstawTytul, new EventArgs());

                if (((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa() && Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy)
                    ((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).WstawPomiarAutomatycznieBezMiernika(WyznaczDaneDowyslania(), 2);
            }

        }

        /// <summary>
        /// Follows the same group check as the add handler, but passes the rows to
        /// NadpiszPomiarAutomatycznieBezMiernika, which overwrites data.
        /// </summary>
        private void ribbonButtonAktualizujPomiar_Click(object sender, EventArgs e)
        {
            if (Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy)
            {
                if (!((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa()) //NIE MA GRUPY!!!
                    Program.MainForm.GlassButtonDodajTytul_Click(Program.MainForm.GlassButtonWstawTytul, new EventArgs());


                if (((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).CzyJestGrupa() && Program.MainForm.ActiveMdiChild is Okna_Dzieci.classFrmR3Czesciowy)
                    ((Okna_Dzieci.classFrmR3Czesciowy)Program.MainForm.ActiveMdiChild).NadpiszPomiarAutomatycznieBezMiernika(WyznaczDaneDowyslania(), 2);
            }
        }




        /// <summary>
        /// comboBox1 is OwnerDrawFixed, so this handler paints every item: first a background
        /// chosen by item state, then the text from the bound table.
        /// </summary>
        private void comboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;

                // The states are compared as exact flag sets, not with HasFlag. Any state other
                // than these two, such as a selected or hot item, falls through to the highlighted
                // branch.
                if (e.State == (DrawItemState.ComboBoxEdit | DrawItemState.Disabled | DrawItemState.NoAccelerator | DrawItemState.NoFocusRect)) //edycja pola tekstowego combo
                    mRibbon.RibbonControl.RenderTopSelection(g, e.Bounds, 1f, false);
                else
                    if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect)) //nie ma zaznaczenia
                        g.FillRectangle(new SolidBrush(Control.DefaultBackColor), e.Bounds);
                    else
                    {
                        // The bounds shrink by one pixel in each direction so the highlight frame
                        // stays inside the item rectangle.
                        Rectangle r = e.Bounds;
                        r.Height -= 1;
                        r.Width -= 1;
                        mRibbon.RibbonControl.RenderTopSelection(g, r, 1.0f, true);
                    }

                if (((ComboBox)sender).DataSource != null)
                {

                    // The text is read from the bound DataTable's "Value" column at e.Index, so it
                    // always matches the display member set in ListaKolumnDocelowych.
                    ProgramVisualStyle.DrawText(ref g, ((DataTable)((ComboBox)sender).DataSource).Rows[e.Index]["Value"].ToString(), Color.Black, e.Bounds, e.Font);

                    e.DrawFocusRectangle();

                }

            }
            catch (Exception x)
            {
                // Drawing errors are logged instead of thrown, so a failed item does not stop the
                // paint of the others.
                Logger.WriteError("Problem przy rysowaniu comboboxa w oknie importu z schematica:" + x.Message);
            }
        }

    }
}
