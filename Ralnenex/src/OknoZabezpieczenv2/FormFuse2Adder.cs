/*
 * Dialog that creates or edits a fuse entry and the list of names assigned to it, all inside one
 * database transaction on the BazaFusesMDBv2 object. The constructor loads the fuse name when an
 * id is given, builds the columns of both grids and fills them. It then applies language and
 * style, opens the transaction and fixes the RCD choice. The add arrow first saves a new fuse from
 * the typed name while the left grid is still empty, then merges the name selected in the right
 * grid into it; the remove arrow unmerges the left grid's selection. Ok commits, while Back,
 * Cancel and closing roll back and reload the grids.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mRibbon;


namespace OknoZabezpieczenv2
{
    public partial class FormFuse2Adder : Form
    {
        /// <summary>
        /// Fuse id as text: null or empty in add mode until AddFuse stores the id returned by
        /// SaveFuse, and parsed to int by LoadDataGridView.
        /// </summary>
        private string _selectedFuse;
        /// <summary>
        /// Filter passed to GetName and GetNames; after SetRadioButtons it follows
        /// radioBRcd.Checked.
        /// </summary>
        private bool _rcd;
        /// <summary>
        /// True when the constructor received a non-empty id; it only decides whether the first
        /// load also fills the left grid.
        /// </summary>
        private bool _editMode;
        private BazaFusesMDBv2 _bazaFuse;
        /// <summary>
        /// Name loaded from the database in edit mode or typed into the text box; AddFuse saves a
        /// new fuse only when it is non-empty.
        /// </summary>
        private string _selectedFuseName = "";

        /// <summary>
        /// Order matters: GetFuse and MakeEditMode read the id before any grid load, and
        /// MakeDataGridViews adds named columns and turns off AutoGenerateColumns before the first
        /// DataSource is set. The transaction starts only after these initial reads.
        /// SetRadioButtons runs last; if it checks radioBRcd, the CheckedChanged handler reloads
        /// the right grid with the RCD filter.
        /// </summary>
        public FormFuse2Adder(string selectedFuseId, BazaFusesMDBv2 baza, bool rcd)
        {
            InitializeComponent();
            _selectedFuse = selectedFuseId;
            _bazaFuse = baza;
            _rcd = rcd;
            this.GetFuse(_selectedFuse);
            this.MakeEditMode(selectedFuseId);
            this.MakeDataGridViews();
            this.LoadDataGridView(_editMode);
            this.SetStyleAndLang();
            _bazaFuse.BeginTransaction();
            this.SetRadioButtons();
        }

        #region PUBLICZNE EVENTY

        /// <summary>
        /// Add and remove are enabled only while the text box holds a name, and AddFuse checks the
        /// name again before saving.
        /// </summary>
        private void cstTextBox1_OnTextChange(object cstTextBox, EventArgs e)
        {
            if (cstTextBox1.Text != "")
            {
                _selectedFuseName = cstTextBox1.Text;
                EnableButtons(true);
            }
            else
            {
                _selectedFuseName = "";
                EnableButtons(false);
            }
        }

        /// <summary>
        /// DebuggerStepThrough keeps the debugger from stepping into this per-cell call; painting
        /// is delegated to ProgramVisualStyle.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) => ProgramVisualStyle.CellPaintingRibbon(sender, e);

        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) => ProgramVisualStyle.CellPaintingRibbon(sender, e);


        /// <summary>
        /// Runs on every close, so when the form is shown as a dialog this rollback also follows
        /// Ok's commit and Cancel's own rollback.
        /// </summary>
        private void FormFuse2Adder_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.RollbackTransaction();
        }

        /// <summary>
        /// Unchecking radioBRcd also fires this and leaves _rcd false; only the right grid is
        /// reloaded, so the left grid keeps rows loaded with the previous filter.
        /// </summary>
        private void radioBRcd_CheckedChanged(object sender, EventArgs e)
        {
            _rcd = radioBRcd.Checked;
            this.LoadDataGridView(false);
        }

        /// <summary>
        /// Undoes all changes since the transaction began but leaves the form open, reloading both
        /// grids and re-enabling the name box and both radio buttons.
        /// </summary>
        private void rbBack_Click(object sender, EventArgs e)
        {
            RollbackTransaction();
        }

        private void rbCancle_Click(object sender, EventArgs e)
        {
            RollbackTransaction();
            this.DialogResult = DialogResult.Cancel;
        }


        private void rbOk_Click(object sender, EventArgs e)
        {
            this.CommitTransaction();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Needs a row selected in the right grid; AddFuse must run before AddName so that a new
        /// fuse has an id to merge the name into.
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            if (dataGridView2.SelectedRows.Count == 0)
                return;
            this.AddFuse();
            this.AddName();
        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            this.RemoveName();
        }

        #endregion PUBLICZNE EVENTY
        #region METODY PRYWATNE
        /// <summary>
        /// Creates the fuse only when the left grid is empty and the text box is still enabled;
        /// SetCstTextBox locks the box when a name was loaded in edit mode. After saving, the name
        /// and the RCD choice are locked so the saved fuse keeps them until EnableControls(true)
        /// runs.
        /// </summary>
        private void AddFuse()
        {
            if (dataGridView1.Rows.Count == 0)
            {
                if (cstTextBox1.Enabled && _selectedFuseName != "")
                {
                    _selectedFuse = _bazaFuse.SaveFuse(_selectedFuseName);
                    this.EnableControls(false);
                }
            }
        }

        /// <summary>
        /// Skips a name whose id already appears in the left grid, e.g. selecting id 7 when the
        /// left grid shows 7 does nothing; otherwise the merge is written and both grids are
        /// reloaded from the database.
        /// </summary>
        private void AddName()
        {
            object nameid = dataGridView2.SelectedRows[0].Cells["Namk_1_ID"].Value;
            if (!this.ConstainsNameIn(nameid))
            {
                _bazaFuse.AddMerge(_selectedFuse, nameid.ToString());
                this.LoadDataGridView(true);
            }
        }

        private void CommitTransaction() => _bazaFuse.CommitTransaction();
       

        /// <summary>
        /// Linear scan that compares ids as strings, so an int 7 and the text "7" match; rows whose
        /// id cell is null are skipped.
        /// </summary>
        private bool ConstainsNameIn(object NameToAdded)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                if (row.Cells["Namk_1_ID"].Value != null && row.Cells["Namk_1_ID"].Value.ToString() == NameToAdded.ToString())
                    return true;
            }
            return false;
        }

        private void EnableButtons(bool p)
        {
            rbAdd.Enabled = p;
            rbRemove.Enabled = p;
        }

        private void EnableControls(bool enable)
        {
            cstTextBox1.Enabled = enable;
            radioBPrze.Enabled = enable;
            radioBRcd.Enabled = enable;
        }

        /// <summary>
        /// Skips the lookup for a null or empty id, as in add mode; otherwise the stored name fills
        /// and locks the text box.
        /// </summary>
        private void GetFuse(string text)
        {
            if (text != null && text != "")
            {
                this._selectedFuseName = _bazaFuse.GetFuse(text);
                this.SetCstTextBox();
            }
        }

        /// <summary>
        /// With fuse true, the id is parsed as int; a null or non-numeric id makes TryParse leave
        /// 0, so the left grid is loaded with GetName(0, _rcd). With false, the left grid keeps its
        /// current source.
        /// </summary>
        private void LoadDataGridView(bool fuse)
        {
            if (fuse)
            {
                int fuseval;
                int.TryParse(this._selectedFuse, out fuseval);
                dataGridView1.DataSource = _bazaFuse.GetName(fuseval, _rcd);
                dataGridView2.DataSource = _bazaFuse.GetNames(_rcd);
            }
            else
            {
                dataGridView2.DataSource = _bazaFuse.GetNames(_rcd);
            }

        }

        private void MakeArrarRibbonButton(RibbonButton rb)
        {
            rb.IsFlat = true;
            rb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rb.Visible = true;
            rb.Font = new System.Drawing.Font(rb.Font, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// AutoGenerateColumns is turned off after the columns are added but before any DataSource
        /// is set, so only the columns from MakeDataGridViews appear. Single full-row selection is
        /// what SelectedRows[0] in AddName and RemoveName reads.
        /// </summary>
        private void MakeDataGridView(DataGridView dgv)
        {
            dgv.AllowDrop = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.MultiSelect = false;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.ColumnHeadersVisible = true;
            FormFusev2.MakeDataGridViewColumnStyle(dgv);


        }

        /// <summary>
        /// Both grids hold a hidden Namk_1_ID column that AddName, ConstainsNameIn and RemoveName
        /// look up by name, so these names and DataPropertyNames must match the fields returned by
        /// GetName and GetNames. Header texts come from the language file with a marked fallback.
        /// Any failure is only logged, which can leave the grids partly built.
        /// </summary>
        private void MakeDataGridViews()
        {
            try
            {
                DataGridViewImageColumn column_lock = new DataGridViewImageColumn();
                column_lock.Name = "Nam_Lock";
                column_lock.ReadOnly = true;
                column_lock.Visible = false;
                column_lock.Image = null;
                dataGridView1.Columns.Add(column_lock);

                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Nam_Char";
                column.Name = "Nam_Char";
                column.HeaderText = Program.lang.ReadString(this.Name, "lWybrane", "!!!lWybrane");
                column.ReadOnly = true;
                column.Visible = true;
                column.Width = 80;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView1.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Namk_1_ID";
                column.Name = "Namk_1_ID";
                column.ReadOnly = true;
                column.Visible = false;
                column.Width = 80;
                dataGridView1.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Nam_Char";
                column.Name = "Nam_Char";
                column.HeaderText = Program.lang.ReadString(this.Name, "lWszystkie", "!!!lWszystkie");
                column.ReadOnly = true;
                column.Visible = true;
                column.Width = 80;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView2.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Nam_RCD";
                column.Name = "Nam_RCD";
                column.ReadOnly = true;
                column.Visible = false;
                column.Width = 80;
                dataGridView2.Columns.Add(column);



                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Namk_1_ID";
                column.Name = "Namk_1_ID";
                column.ReadOnly = true;
                column.Visible = false;
                column.Width = 80;
                dataGridView2.Columns.Add(column);

                this.MakeDataGridView(this.dataGridView1);
                this.MakeDataGridView(this.dataGridView2);
            }
            catch (Exception e)
            {
                Logger.WriteError("Problem z tworzeniem datagrida:\n"+e.Message);
            }
        }

        private void MakeDefaultRibbonButton(RibbonButton rb)
        {
            rb.IsFlat = true;
            rb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            rb.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            rb.Visible = true;
        }

        private void MakeEditMode(string text)
        {
            if (text != null && text.Length > 0)
                _editMode = true;
            else
            {
                _editMode = false;
            }
        }

        private void MakeRibbonButtons()
        {
            this.MakeArrarRibbonButton(this.rbAdd);
            this.MakeDefaultRibbonButton(this.rbBack);
            this.MakeDefaultRibbonButton(this.rbCancle);
            this.MakeDefaultRibbonButton(this.rbOk);
            this.MakeArrarRibbonButton(this.rbRemove);

        }

        /// <summary>
        /// When the left grid has rows, the selected assignment is removed and both grids reload.
        /// When it is empty, the name box and radio buttons are unlocked again, so the next add
        /// saves a new fuse from the current name.
        /// </summary>
        private void RemoveName()
        {
            if (dataGridView1.Rows.Count > 0)
            {
                object nameid = dataGridView1.SelectedRows[0].Cells["Namk_1_ID"].Value;
                if (nameid == null)
                    return;
                _bazaFuse.RemoveMerge(_selectedFuse, nameid.ToString());
                this.LoadDataGridView(true);
            }
            else
                this.EnableControls(true);
        }

        /// <summary>
        /// Shared by Back, Cancel and FormClosing: after the rollback both grids reload, and the
        /// name box and type buttons are unlocked, also in edit mode.
        /// </summary>
        private void RollbackTransaction()
        {
            _bazaFuse.RollBackTransaction();
            this.LoadDataGridView(true);
            this.EnableControls(true);
        }

        private void SetCstTextBox()
        {
            if (_selectedFuseName != null && _selectedFuseName != "")
            {
                this.cstTextBox1.Text = _selectedFuseName;
                cstTextBox1.Enabled = false;
            }
        }

        private void SetIcon()
        {
           this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath.ToString());
        }

        /// <summary>
        /// Only the checked radio button stays enabled, so the type chosen by the caller cannot be
        /// switched. Checking radioBRcd here unchecks radioBPrze, which the designer checks by
        /// default.
        /// </summary>
        private void SetRadioButtons()
        {
            radioBRcd.Checked = _rcd;
            radioBRcd.Enabled = radioBRcd.Checked;
            radioBPrze.Enabled = radioBPrze.Checked;
        }

        /// <summary>
        /// Language texts are read for all controls under the form's name before the window style,
        /// button layout and icon are applied.
        /// </summary>
        private void SetStyleAndLang()
        {
            Program.lang.WczytajAutoDlaKontenera(this.Controls,true, this.Name);
            ProgramVisualStyle.SetStyleWindows(this);
            MakeRibbonButtons();
            SetIcon();
           



        }
        #endregion METODY PRYWATNE



    }

}
