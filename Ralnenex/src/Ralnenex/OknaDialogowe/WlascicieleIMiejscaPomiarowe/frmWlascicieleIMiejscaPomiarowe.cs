/*
 * Lets the user browse, filter, add, edit and delete owners and the measurement places that belong
 * to each owner, and can also act as a picker that returns the chosen owner and place as text. The
 * upper grid lists owners from Program.BazaData, and every change of the current owner reloads the
 * lower grid with that owner's places, so most flows end by calling
 * dataGridView1_SelectionChanged. Add and edit work through one pop-up editor held in a field: a
 * ribbon click replaces the pop-up, pre-fills it for edits and attaches exactly one of four
 * handlers to its confirm button. That handler writes to the database, reloads the grids and
 * reselects the saved row. Grid columns come from the global column settings, so cell lookups by
 * name depend on those settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.OknaDialogowe.WlascicieleIMiejscaPomiarowe
{
    public partial class frmWlascicieleIMiejscaPomiarowe : Form
    {
        /// <summary>
        /// Selection mode flag, set only through trybWyboru; the double-click handlers read it to
        /// decide whether a double-click confirms the dialog.
        /// </summary>
        private bool _trybWyboru = false;
       /// <summary>
       /// The one add/edit pop-up alive at a time. Each add or edit ribbon click disposes the
       /// previous instance and creates a new one, and the four save handlers read their input from
       /// whichever instance is current.
       /// </summary>
       private frmDodajWlascicielaMiejsce frmDodajWlascicielaMiejsceokno;
        /// <summary>
        /// Opens the form modally over the main window in browse mode, with no Select button, and
        /// disposes it once it closes.
        /// </summary>
        public static void OtworzOknoWlascicieli()
        {
            frmWlascicieleIMiejscaPomiarowe frm = new frmWlascicieleIMiejscaPomiarowe();
            frm.trybWyboru = false;
            // Size follows the main window; for a 1280 x 1024 main window the dialog is 1230 x
            // 824, which the constructor may still override by maximising.
            frm.Width = Program.MainForm.Width - 50;
            frm.Height = Program.MainForm.Height - 200;
            frm.ShowDialog(Program.MainForm);
            frm.Dispose();
        }

        /// <summary>
        /// Shows the form in selection mode and, when the user confirms, fills the two ref strings
        /// with the current owner and place. Returns true only for DialogResult.OK; both strings
        /// are emptied first, so a cancelled dialog leaves them empty.
        /// </summary>
        public static bool WybierzWlascicielaIMiejscePomiarowe(ref string wlasciciel, ref string miejsce)
        {
            frmWlascicieleIMiejscaPomiarowe frm = new frmWlascicieleIMiejscaPomiarowe();
            frm.trybWyboru = true;
            // Selection mode uses a smaller window: a 1280 x 1024 main window gives 1080 x 624.
            frm.Width = Program.MainForm.Width - 200;
            frm.Height = Program.MainForm.Height - 400;
            wlasciciel = "";
            miejsce = "";
            bool result = false;
            // DialogResult.OK comes from ribbonButtonSelect_Click, either directly or through a
            // double-click on either grid while in selection mode.
            if (frm.ShowDialog(Program.MainForm) == DialogResult.OK)
            {

                // The owner text is six lines joined by CRLF, in the order name, city and postal
                // code, address, phone, fax, email. With no current owner row the string stays
                // empty.
                if (frm.dataGridView1.CurrentRow != null)
                    wlasciciel = frm.dataGridView1.CurrentRow.Cells["WLA_Nazwa"].Value.ToString() + "\r\n"
                + frm.dataGridView1.CurrentRow.Cells["WLA_MiastoIKod"].Value.ToString() + "\r\n"
                + frm.dataGridView1.CurrentRow.Cells["WLA_Adres"].Value.ToString() + "\r\n"
                + frm.dataGridView1.CurrentRow.Cells["WLA_Telefon"].Value.ToString() + "\r\n"
                + frm.dataGridView1.CurrentRow.Cells["WLA_FAX"].Value.ToString() + "\r\n"
                + frm.dataGridView1.CurrentRow.Cells["WLA_Email"].Value.ToString();

                // The place is built the same way from the place grid's MIE_ columns; an owner
                // with no places gives an empty place string.
                if (frm.dataGridView2.CurrentRow != null)
                    miejsce = frm.dataGridView2.CurrentRow.Cells["MIE_Nazwa"].Value.ToString() + "\r\n"
              + frm.dataGridView2.CurrentRow.Cells["MIE_MiastoIKod"].Value.ToString() + "\r\n"
              + frm.dataGridView2.CurrentRow.Cells["MIE_Adres"].Value.ToString() + "\r\n"
              + frm.dataGridView2.CurrentRow.Cells["MIE_Telefon"].Value.ToString() + "\r\n"
              + frm.dataGridView2.CurrentRow.Cells["MIE_FAX"].Value.ToString() + "\r\n"
              + frm.dataGridView2.CurrentRow.Cells["MIE_Email"].Value.ToString();
                else
                    miejsce = "";
                frm.Dispose();
                result = true;
            }
            frm.Dispose();
            return result;
        }

        /// <summary>
        /// Write-only switch for selection mode. Besides storing the flag it shows or hides the
        /// Select button and the separator line next to it, so browse mode shows neither.
        /// </summary>
        public bool trybWyboru
        {
            set
            {
                _trybWyboru = value;
                this.ribbonButtonSelect.Visible = _trybWyboru;
                this.ribbonLine1.Visible = _trybWyboru;
            }
        }
        /// <summary>
        /// InitializeComponent must run first because every later step touches the designer-created
        /// controls.
        /// </summary>
        public frmWlascicieleIMiejscaPomiarowe()
        {
            InitializeComponent();
            Okna_Dzieci.CustomDataGridView.UstawStyl(dataGridView1);
            Okna_Dzieci.CustomDataGridView.UstawStyl(dataGridView2);
            // Loads translated texts for the form's controls, keyed by the form name.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // Moves the filter text box inside the Find button so it sits under the button's
            // image. With the designer width of 200, the box becomes 144 wide.
            this.ribbonButtonFind.Controls.Add(this.textBox1);
            this.textBox1.Top = 20;
            this.textBox1.Left = 52;
            this.textBox1.Width = this.ribbonButtonFind.Width - 56;
            // Disabling column generation before any DataSource is set means the grids show only
            // the columns added by WczytajKolumny.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView2.AutoGenerateColumns = false;
            WczytajKolumny();
            // The initial owner list is requested with a null filter, unlike textBox1_TextChanged,
            // which passes the typed text.
            dataGridView1.DataSource = Program.BazaData.DajWlascicieli(null);
            // Restores the maximised state saved by the FormClosing handler.
            if (Program.defaultSetting.WlascicieleIMiejscaMaximise)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Builds the columns of both grids from two sections of the global column settings,
        /// "Wlasciciele" for owners and "MiejscaPomiarowe" for places. Each key in a section
        /// becomes one text column with that key as both its Name and its DataPropertyName. The
        /// Cells["..."] lookups across this form therefore need those keys present in the settings.
        /// </summary>
        private void WczytajKolumny()
        {
            string[] sectionValues = Program.OpcjeKolumnGlobalne.ReadeSection("Wlasciciele").ToArray();
            foreach (string val in sectionValues)//odtwarzanie kolumn
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = val;
                // A column is visible only when the stored value is exactly "True"; a missing
                // entry defaults to "False" and hides it.
                column.Visible = Program.OpcjeKolumnGlobalne.ReadStringExactValue("Wlasciciele", val, "visible", "False") == "True" ? true : false;
                column.Name = val;
                // Header text comes from the language file and falls back to the key itself.
                column.HeaderText = Program.lang.ReadString(this.Name, val, val);
                // Width defaults to 100 when missing. int.Parse throws on a non-numeric stored
                // value, which would stop the constructor.
                column.Width = int.Parse(Program.OpcjeKolumnGlobalne.ReadStringExactValue("Wlasciciele", val, "width", "100"));
                dataGridView1.Columns.Add(column);
            }
            sectionValues = Program.OpcjeKolumnGlobalne.ReadeSection("MiejscaPomiarowe").ToArray();
            foreach (string val in sectionValues)//odtwarzanie kolumn
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = val;
                column.Visible = Program.OpcjeKolumnGlobalne.ReadStringExactValue("MiejscaPomiarowe", val, "visible", "False") == "True" ? true : false;
                column.Name = val;
                column.HeaderText = Program.lang.ReadString(this.Name, val, val);
                column.Width = int.Parse(Program.OpcjeKolumnGlobalne.ReadStringExactValue("MiejscaPomiarowe", val, "width", "100"));
                dataGridView2.Columns.Add(column);
            }

        }


        /// <summary>
        /// Handles painting for both grids, since the designer wires dataGridView2 to this method
        /// too. DebuggerStepThrough keeps the debugger from stepping into it on every cell paint.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The shared ribbon style may paint the cell completely and set Handled. Only when it
            // does not does the text hint get set, so the default painting draws anti-aliased,
            // grid-fitted text.
            ProgramVisualStyle.CellPaintingRibbon(sender, e);
            if (e.Handled)
                return;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        }

        /// <summary>
        /// Keeps the place grid in step with the current owner by loading places for the owner's
        /// WLAk_1_ID key. Other methods call it by hand after rebinding or moving the current cell,
        /// so the place grid never shows a stale owner.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                dataGridView2.DataSource = Program.BazaData.DajMiejscaPomiarowe(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString());
                
            }
            else
            {
                // With no current owner, for example when the filter matches nothing, the place
                // grid is emptied instead of keeping the previous owner's places.
                dataGridView2.DataSource = null;
            }
        }

        /// <summary>
        /// Reloads owners filtered by the text box. The designer also wires the Find button's Click
        /// here, so clicking it runs the same search again.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            dataGridView1.DataSource = Program.BazaData.DajWlascicieli(textBox1.Text);
            if (dataGridView1.Rows.Count > 0)
                // Mono gives no FirstDisplayedCell; the cell the binding made current stays.
                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell ?? dataGridView1.CurrentCell;
            else
                dataGridView1.CurrentCell = null;
            // Edit and delete for owners are enabled only while an owner row is current; an empty
            // filter result disables both.
            this.ribbonButtonEdytujWlasciciela.Enabled = (dataGridView1.CurrentRow != null);
            this.ribbonButtonUsunWlasciciela.Enabled = (dataGridView1.CurrentRow != null);

            // Called explicitly because rebinding and setting CurrentCell do not always raise
            // SelectionChanged, and the place grid must follow the new owner.
            dataGridView1_SelectionChanged(sender, e);

        }
        /// <summary>
        /// Dodaje właściciela do bazy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DodajWlasciciela(object sender, EventArgs e)//Dodanie to dodania właściela
        {
            // Save handler for a new owner, attached to the pop-up's confirm button by
            // ribbonButtonDodajWlasciciela_Click. It reads every value from the pop-up's fields.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Releases the pressed look that the ribbon click set when it opened the pop-up.
                ribbonButtonDodajWlasciciela.IsPressed = false;
                ribbonButtonDodajWlasciciela.Refresh();
                //Adres,MiastoIKod,Telefon,Fax,Email,WWW,Opis
                if (Program.BazaData.DodajWlasciciel(frmDodajWlascicielaMiejsceokno.nazwa, frmDodajWlascicielaMiejsceokno.shortNazwa, frmDodajWlascicielaMiejsceokno.adres, frmDodajWlascicielaMiejsceokno.miastoIKod, frmDodajWlascicielaMiejsceokno.telefon, frmDodajWlascicielaMiejsceokno.fax, frmDodajWlascicielaMiejsceokno.email, frmDodajWlascicielaMiejsceokno.www, frmDodajWlascicielaMiejsceokno.opis) == true)
                {
                    // Clearing the filter and reloading shows the full list, so the new owner can
                    // be found even if the old filter would have hidden it.
                    textBox1.Text = "";
                    textBox1_TextChanged(sender, e);
                    // Picks the first row whose name and short name both match the saved values.
                    // With duplicate pairs the earliest row wins; if none matches, the current
                    // cell stays where the reload put it.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if ((dataGridView1.Rows[i].Cells["WLA_Nazwa"].Value.ToString()== frmDodajWlascicielaMiejsceokno.nazwa)&& (dataGridView1.Rows[i].Cells["WLA_ShortNazwa"].Value.ToString() == frmDodajWlascicielaMiejsceokno.shortNazwa))
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["WLA_Nazwa"];
                            dataGridView1_SelectionChanged(sender, e);
                            break;
                        }
                    }
                  
                }

                // Runs whether or not the insert succeeded, so the pop-up starts empty on its next
                // use.
                frmDodajWlascicielaMiejsceokno.ResetujPola();
            }
            catch (Exception ex)
            {
                // Logs the full exception text, including the stack trace.
                Logger.WriteError("Problem zdodaniem właścicela:" + ex.ToString());
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Save handler for a new place under the current owner, attached by
        /// ribbonButtonDodajMiejsce_Click. The owner key is read inside the try block, so a failure
        /// there is logged and the cursor is still restored.
        /// </summary>
        private void DodajMiejsce(object sender, EventArgs e)//Dodanie to dodanie miejsca pomiaru
        {
            this.Cursor = Cursors.WaitCursor;
            ribbonButtonDodajMiejsce.IsPressed = false;
            try
            {
                ribbonButtonDodajMiejsce.Refresh();
                if (Program.BazaData.DodajMiejsce(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString(), frmDodajWlascicielaMiejsceokno.nazwa, frmDodajWlascicielaMiejsceokno.shortNazwa, frmDodajWlascicielaMiejsceokno.adres, frmDodajWlascicielaMiejsceokno.miastoIKod, frmDodajWlascicielaMiejsceokno.telefon, frmDodajWlascicielaMiejsceokno.fax, frmDodajWlascicielaMiejsceokno.email, frmDodajWlascicielaMiejsceokno.www, frmDodajWlascicielaMiejsceokno.opis) == true)
                {
                    // Reloads the places of the current owner, then reselects the new place by its
                    // name and short name, first match only.
                    dataGridView1_SelectionChanged(sender, e);
                    for (int i = 0; i < dataGridView2.Rows.Count; i++)
                    {
                        if ((dataGridView2.Rows[i].Cells["MIE_Nazwa"].Value.ToString() == frmDodajWlascicielaMiejsceokno.nazwa) && (dataGridView2.Rows[i].Cells["MIE_ShortNazwa"].Value.ToString() == frmDodajWlascicielaMiejsceokno.shortNazwa))
                        {
                            dataGridView2.CurrentCell = dataGridView2.Rows[i].Cells["MIE_Nazwa"];
                            break;
                        }
                    }
                }
                frmDodajWlascicielaMiejsceokno.ResetujPola();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, not the stack trace.
                Logger.WriteError("Problem z dodaniem danych o miejscu pomoaru do bazy " + ex.Message);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Save handler for an owner edit, attached by ribbonButton1_Click. It uses the pop-up's
        /// ID, which was copied from WLAk_1_ID when the edit began.
        /// </summary>
        private void EdytujWlasciciela(object sender, EventArgs e)//Edytowanie to edytowanie właściela
        {
            this.Cursor = Cursors.WaitCursor;
            ribbonButtonEdytujWlasciciela.IsPressed = false;
            ribbonButtonEdytujWlasciciela.Refresh();
            if (Program.BazaData.EdytujWlasciciela(frmDodajWlascicielaMiejsceokno.ID, frmDodajWlascicielaMiejsceokno.nazwa, frmDodajWlascicielaMiejsceokno.shortNazwa, frmDodajWlascicielaMiejsceokno.adres, frmDodajWlascicielaMiejsceokno.miastoIKod, frmDodajWlascicielaMiejsceokno.telefon, frmDodajWlascicielaMiejsceokno.fax, frmDodajWlascicielaMiejsceokno.email, frmDodajWlascicielaMiejsceokno.www, frmDodajWlascicielaMiejsceokno.opis) == true)
            {
                // After the update the full list is reloaded and the edited owner is found again
                // by its new name and short name.
                textBox1.Text = "";
                textBox1_TextChanged(sender, e);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if ((dataGridView1.Rows[i].Cells["WLA_Nazwa"].Value.ToString() == frmDodajWlascicielaMiejsceokno.nazwa) && (dataGridView1.Rows[i].Cells["WLA_ShortNazwa"].Value.ToString() == frmDodajWlascicielaMiejsceokno.shortNazwa))
                    {
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["WLA_Nazwa"];
                        dataGridView1_SelectionChanged(sender, e);
                        break;
                    }
                }
            }
            frmDodajWlascicielaMiejsceokno.ResetujPola();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Save handler for a place edit, attached by ribbonButtonEdytujMiejsce_Click, using the
        /// MIEk_1_ID key stored in the pop-up's ID.
        /// </summary>
        private void EdytujMiejsce(object sender, EventArgs e)//Edytowanie to edytowanie miejsca pomiaru
        {
            this.Cursor = Cursors.WaitCursor;
            ribbonButtonEdytujMiejsce.IsPressed = false;
            ribbonButtonEdytujMiejsce.Refresh();
            if (Program.BazaData.EdytujMiejsce(frmDodajWlascicielaMiejsceokno.ID, frmDodajWlascicielaMiejsceokno.nazwa, frmDodajWlascicielaMiejsceokno.shortNazwa, frmDodajWlascicielaMiejsceokno.adres, frmDodajWlascicielaMiejsceokno.miastoIKod, frmDodajWlascicielaMiejsceokno.telefon, frmDodajWlascicielaMiejsceokno.fax, frmDodajWlascicielaMiejsceokno.email, frmDodajWlascicielaMiejsceokno.www, frmDodajWlascicielaMiejsceokno.opis) == true)
            {
                // The owner stays current, so only the place grid is reloaded before the edited
                // place is reselected.
                dataGridView1_SelectionChanged(sender, e);
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if ((dataGridView2.Rows[i].Cells["MIE_Nazwa"].Value.ToString() == frmDodajWlascicielaMiejsceokno.nazwa) && (dataGridView2.Rows[i].Cells["MIE_ShortNazwa"].Value.ToString() == frmDodajWlascicielaMiejsceokno.shortNazwa))
                    {
                        dataGridView2.CurrentCell = dataGridView2.Rows[i].Cells["MIE_Nazwa"];
                        break;
                    }
                }
            }
            frmDodajWlascicielaMiejsceokno.ResetujPola();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Kasuje wszystkie eventy.
        /// </summary>
        private void KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj()
        {
            // Removing a delegate that is not attached does nothing, so detaching all four before
            // attaching one ensures the confirm button runs exactly one save action.
            frmDodajWlascicielaMiejsceokno.ribbonButton1.Click -= this.DodajWlasciciela;
            frmDodajWlascicielaMiejsceokno.ribbonButton1.Click -= this.EdytujWlasciciela;
            frmDodajWlascicielaMiejsceokno.ribbonButton1.Click -= this.DodajMiejsce;
            frmDodajWlascicielaMiejsceokno.ribbonButton1.Click -= this.EdytujMiejsce;
        }

        /// <summary>
        /// Dodaje właściciela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbonButtonDodajWlasciciela_Click(object sender, EventArgs e)
        {
            // Keeps the ribbon button pressed while its pop-up is open; the save handler releases
            // it.
            ribbonButtonDodajWlasciciela.IsPressed = true;
            ribbonButtonDodajWlasciciela.Refresh();
            // Any earlier pop-up is disposed so that no old instance keeps a live save handler.
            if (frmDodajWlascicielaMiejsceokno != null)///Usunięcie tego i tworzenie nowej instacji tego
            {
                frmDodajWlascicielaMiejsceokno.Dispose();
                frmDodajWlascicielaMiejsceokno = null;
            }
            frmDodajWlascicielaMiejsceokno = new frmDodajWlascicielaMiejsce();
            // In add mode the pop-up gets no prefilled values and no ID.
            frmDodajWlascicielaMiejsceokno.trybEdit = false;
            KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj();
            frmDodajWlascicielaMiejsceokno.ribbonButton1.Click += this.DodajWlasciciela;

            // Sets the pop-up's confirm button caption, the image taken from the ribbon button,
            // and the title, all from the language file with the key as the fallback.
            frmDodajWlascicielaMiejsceokno.SetButton(Program.lang.ReadString(this.Name, "DodajWlasciciela", "DodajWlasciciela"), ribbonButtonDodajWlasciciela.Image, Program.lang.ReadString(this.Name, "DodajWlascicielaTytul", "DodajWlascicielaTytul"));
            // Shows the pop-up anchored to the ribbon button that opened it.
            frmDodajWlascicielaMiejsceokno.Popup(ribbonButtonDodajWlasciciela, true);
        }

        /// <summary>
        /// Edytuje właściciela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                ribbonButtonEdytujWlasciciela.IsPressed = true;
                ribbonButtonEdytujWlasciciela.Refresh();
                if (frmDodajWlascicielaMiejsceokno != null)///Usunięcie tego i tworzenie nowej instacji tego
                {
                    frmDodajWlascicielaMiejsceokno.Dispose();
                    frmDodajWlascicielaMiejsceokno = null;
                }
                frmDodajWlascicielaMiejsceokno = new frmDodajWlascicielaMiejsce();
                frmDodajWlascicielaMiejsceokno.nazwa = dataGridView1.CurrentRow.Cells["WLA_Nazwa"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.shortNazwa = dataGridView1.CurrentRow.Cells["WLA_ShortNazwa"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.adres = dataGridView1.CurrentRow.Cells["WLA_Adres"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.miastoIKod = dataGridView1.CurrentRow.Cells["WLA_MiastoIKod"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.telefon = dataGridView1.CurrentRow.Cells["WLA_Telefon"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.fax = dataGridView1.CurrentRow.Cells["WLA_FAX"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.email = dataGridView1.CurrentRow.Cells["WLA_Email"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.www = dataGridView1.CurrentRow.Cells["WLA_WWW"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.opis = dataGridView1.CurrentRow.Cells["WLA_Opis"].Value.ToString();

                // The key is carried in the pop-up so the update targets this owner even if the
                // user changes its name.
                frmDodajWlascicielaMiejsceokno.ID = dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.trybEdit = true;
                KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj();
                frmDodajWlascicielaMiejsceokno.ribbonButton1.Click += this.EdytujWlasciciela;

                frmDodajWlascicielaMiejsceokno.SetButton(Program.lang.ReadString(this.Name, "EdytujWlasciciela", "EdytujWlasciciela"), ribbonButtonEdytujWlasciciela.Image, Program.lang.ReadString(this.Name, "EdytujWlascicielaTytul", "EdytujWlascicielaTytul"));
                frmDodajWlascicielaMiejsceokno.Popup(ribbonButtonEdytujWlasciciela, true);
            }

        }

        /// <summary>
        /// Usuwa właściciela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbonButtonUsunWlasciciela_Click(object sender, EventArgs e)
        {
            // Deletes the current owner after a Yes/No confirmation whose message has "%%%"
            // replaced by the owner's name.
            if (dataGridView1.CurrentRow != null)
            {
                string wlaNazwa = dataGridView1.CurrentRow.Cells["WLA_Nazwa"].Value.ToString();
                // The row index is kept so that a nearby row can be selected after the list is
                // reloaded.
                int selectedRow = dataGridView1.CurrentRow.Index;
                if (MessageBox.Show(Program.lang.ReadString(this.Name, "EnterDelete", "???").Replace("%%%", wlaNazwa), Program.lang.ReadString(this.Name, "Usuwanie", "???"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (Program.BazaData.UsunWlasiciela(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString()) == true)
                    {
                        // Clearing the filter reloads the full owner list after the delete.
                        textBox1.Text = "";
                        textBox1_TextChanged(sender, e);
                        // Clamps the index to the new list. For example, with 5 rows, deleting
                        // index 4 leaves 4 rows, and 4 <= 4 gives index 3, the new last row. An
                        // empty list gives -1, and no cell is set.
                        if (dataGridView1.Rows.Count <= selectedRow)
                            selectedRow = dataGridView1.Rows.Count - 1;
                        if (selectedRow >= 0)
                            dataGridView1.CurrentCell = dataGridView1.Rows[selectedRow].Cells["WLA_Nazwa"];
                        dataGridView1_SelectionChanged(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a blank pop-up wired to DodajMiejsce. The new place is attached to whichever owner
        /// is current when the pop-up is confirmed, not when it was opened.
        /// </summary>
        private void ribbonButtonDodajMiejsce_Click(object sender, EventArgs e)
        {
            ribbonButtonDodajMiejsce.IsPressed = true;
            ribbonButtonDodajMiejsce.Refresh();
            if (frmDodajWlascicielaMiejsceokno != null)///Usunięcie tego i tworzenie nowej instacji tego
            {
                frmDodajWlascicielaMiejsceokno.Dispose();
                frmDodajWlascicielaMiejsceokno = null;
            }
            frmDodajWlascicielaMiejsceokno = new frmDodajWlascicielaMiejsce();
            frmDodajWlascicielaMiejsceokno.trybEdit = false;
            KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj();
            frmDodajWlascicielaMiejsceokno.ribbonButton1.Click += this.DodajMiejsce;

            frmDodajWlascicielaMiejsceokno.SetButton(Program.lang.ReadString(this.Name, "DodajMiejsce", "DodajMiejsce"), ribbonButtonDodajMiejsce.Image, Program.lang.ReadString(this.Name, "DodajMiejsceTytul", "DodajMiejsceTytul"));
            frmDodajWlascicielaMiejsceokno.Popup(ribbonButtonDodajMiejsce, true);
        }

        /// <summary>
        /// Deletes the current place after confirmation; it needs both an owner row and a place row
        /// to be current.
        /// </summary>
        private void ribbonButtonUsunMiejsce_Click(object sender, EventArgs e)
        {
            if ((dataGridView1.CurrentRow != null)&&(dataGridView2.CurrentRow != null))
            {
                string miejsceNazwa = dataGridView2.CurrentRow.Cells["MIE_Nazwa"].Value.ToString();
                int selectedRow = dataGridView2.CurrentRow.Index;
                if (MessageBox.Show(Program.lang.ReadString(this.Name, "EnterDeleteMiejsce", "???").Replace("%%%", miejsceNazwa), Program.lang.ReadString(this.Name, "Usuwanie", "???"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (Program.BazaData.UsunMiejsce(dataGridView2.CurrentRow.Cells["MIEk_1_ID"].Value.ToString()) == true)
                    {
                        // Reloads the owner's places, then selects the row at the old index,
                        // clamped the same way as for owners.
                        dataGridView1_SelectionChanged(sender, e);
                        if (dataGridView2.Rows.Count <= selectedRow)
                            selectedRow = dataGridView2.Rows.Count - 1;
                        if (selectedRow >= 0)
                            dataGridView2.CurrentCell = dataGridView2.Rows[selectedRow].Cells["MIE_Nazwa"];
                    }
                }
            }
        }

        /// <summary>
        /// Pre-fills a new pop-up from the current place row and wires EdytujMiejsce; it does
        /// nothing unless both grids have a current row.
        /// </summary>
        private void ribbonButtonEdytujMiejsce_Click(object sender, EventArgs e)
        {
            if ((dataGridView1.CurrentRow != null) && (dataGridView2.CurrentRow != null))
            {
                ribbonButtonEdytujMiejsce.IsPressed = true;
                ribbonButtonEdytujMiejsce.Refresh();

                if (frmDodajWlascicielaMiejsceokno != null)///Usunięcie tego i tworzenie nowej instacji tego
                {
                    frmDodajWlascicielaMiejsceokno.Dispose();
                    frmDodajWlascicielaMiejsceokno = null;
                }
                frmDodajWlascicielaMiejsceokno = new frmDodajWlascicielaMiejsce();
                frmDodajWlascicielaMiejsceokno.nazwa = dataGridView2.CurrentRow.Cells["MIE_Nazwa"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.shortNazwa = dataGridView2.CurrentRow.Cells["MIE_ShortNazwa"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.adres = dataGridView2.CurrentRow.Cells["MIE_Adres"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.miastoIKod = dataGridView2.CurrentRow.Cells["MIE_MiastoIKod"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.telefon = dataGridView2.CurrentRow.Cells["MIE_Telefon"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.fax = dataGridView2.CurrentRow.Cells["MIE_FAX"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.email = dataGridView2.CurrentRow.Cells["MIE_Email"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.www = dataGridView2.CurrentRow.Cells["MIE_WWW"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.opis = dataGridView2.CurrentRow.Cells["MIE_Opis"].Value.ToString();

                frmDodajWlascicielaMiejsceokno.ID = dataGridView2.CurrentRow.Cells["MIEk_1_ID"].Value.ToString();
                frmDodajWlascicielaMiejsceokno.trybEdit = true;
                KasujWszystkieZdarzeniaDlaPrzyciskuWMenuDodaj();
                frmDodajWlascicielaMiejsceokno.ribbonButton1.Click += this.EdytujMiejsce;

                frmDodajWlascicielaMiejsceokno.SetButton(Program.lang.ReadString(this.Name, "EdytujMiejsce", "EdytujMiejsce"), ribbonButtonEdytujMiejsce.Image, Program.lang.ReadString(this.Name, "EdytujMiejsceTytul", "EdytujMiejsceTytul"));
                frmDodajWlascicielaMiejsceokno.Popup(ribbonButtonEdytujMiejsce, true);
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to
        /// WybierzWlascicielaIMiejscePomiarowe, which then reads the current rows.
        /// </summary>
        private void ribbonButtonSelect_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// In selection mode, a double-click on an owner confirms the dialog with that owner and
        /// whichever place is current.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_trybWyboru)
            {
                ribbonButtonSelect_Click(ribbonButtonSelect, new EventArgs()); 
            }
        }

        /// <summary>
        /// In selection mode, a double-click on a place confirms the dialog with the current owner
        /// and that place.
        /// </summary>
        private void dataGridView2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_trybWyboru)
            {
                ribbonButtonSelect_Click(ribbonButtonSelect, new EventArgs());
            }
        }

        private void frmWlascicieleIMiejscaPomiarowe_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves whether the form was maximised, so the next instance opens maximised too.
            Program.defaultSetting.WlascicieleIMiejscaMaximise = (this.WindowState == FormWindowState.Maximized);
        }



    }
}
