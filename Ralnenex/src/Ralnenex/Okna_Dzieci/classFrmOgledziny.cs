/*
 * Edits an inspection report: a grid of inspection rows bound to _Raport.DaneOgledzin, plus an
 * overall evaluation combo and a remarks box kept in _Raport.Dane. Every user edit sets modified
 * and calls PostawSavePoint, which records at most one undo point until postawionoSavePoint is
 * cleared again. Zapisz writes the form values and the report to storage, and does so only when
 * modified is set. Default settings can be loaded from or written to DefaultSettings. The grid
 * columns are built in code, with a hidden ID column used to address rows in _Raport.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using mRibbon;
using RalneNex.Okno_Glowne;
using RalneNex.OknaDialogowe;

#endregion

namespace RalneNex.Okna_Dzieci
{
  internal class classFrmOgledziny : classFormRaport
  {
        #region Pola

        private RaportOgledziny _Raport;
        #endregion

        #region Klasy

        #endregion
        private DefaultSettings  ds;
        /// <summary>
        /// While true, PostawSavePoint does nothing; it is held true during construction and
        /// reloads so that text set in code does not create undo points.
        /// </summary>
        protected bool postawionoSavePoint;

        private System.ComponentModel.IContainer components;
        private Label labelMainEvaluate;
        private ComboBox comboBoxEvaluate;
        private RibbonLine ribbonLine1;
        private Panel panel1;
        private RibbonButton ribbonButton1;
        private TextBox textBoxUwagi;
        private Label labelUwagi;
        public DataGridView dataGridView1;

        public classFrmOgledziny()
    {
            // Set before any control is filled, because filling the combo and text box raises
            // their TextChanged handlers, which call PostawSavePoint.
            postawionoSavePoint = true;
            InitializeComponent();
             Program.lang.WczytajAutoDlaKontenera(Controls, true, "Rap_StrOGLEDZINY");
      _Raport = new RaportOgledziny(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            CustomDataGridView.UstawStyl(dataGridView1);
            BackColor = RibbonColors.ReturnBacgroundGradientColors()[0];
      // With auto-generation off, only the columns built by WczytajKolumny are shown.
      dataGridView1.AutoGenerateColumns = false;
      dataGridView1.DataSource = _Raport.DaneOgledzin;
      comboBoxEvaluate.Items.AddRange(Program.slowniki.DajSlownik("OgledzinyMainEvaluate").ToArray());
      comboBoxEvaluate.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      comboBoxEvaluate.AutoCompleteSource = AutoCompleteSource.ListItems;
            WczytajKolumny();
            WczytajWartosciDoFormularza();
            // Loading values raised TextChanged, which set modified, so it is reset here to mark
            // the freshly opened form as unchanged.
            modified = false;
            postawionoSavePoint = false;
    }

    private void comboBoxEvaluate_TextChanged(object sender, EventArgs e)
    {
      modified = true;
      PostawSavePoint();
    }

    private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      modified = true;
      PostawSavePoint();
      // The report row is found by the hidden ID column, the field by the column's
      // DataPropertyName, and the new value is passed as a string.
      _Raport.EdytujOgledzine(dataGridView1["R00k_1_ID", e.RowIndex].Value.ToString(),
        dataGridView1.Columns[e.ColumnIndex].DataPropertyName,
        dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString());
    }

    [DebuggerStepThrough]
    private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      ProgramVisualStyle.CellPaintingRibbon(sender, e);
      if (e.Handled) return;
      // Paints the current cell normally, then draws a 2-pixel black frame inset by 1 pixel; e.g.
      // bounds (10,5) 100x20 give a frame at (11,6) 98x18.
      if (dataGridView1.CurrentCell != null && dataGridView1.CurrentCell.RowIndex == e.RowIndex &&
          dataGridView1.CurrentCell.ColumnIndex == e.ColumnIndex)
      {
        e.Paint(e.CellBounds, e.PaintParts);
        var r = e.CellBounds;
        r.Width -= 2;
        r.Height -= 2;
        r.X += 1;
        r.Y += 1;
        e.Graphics.DrawRectangle(new Pen(Color.Black, 2), r);
        e.Handled = true;
      }
    }

    private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      // A value typed into an evaluation cell that is not yet in the column's items is added to
      // them and to the "OgledzinyEvaluate" dictionary, so the cell can keep the new text.
      if (dataGridView1.Columns[e.ColumnIndex].GetType() == typeof (DataGridViewComboBoxColumn))
      {
        if (
          !((DataGridViewComboBoxColumn) dataGridView1.Columns[e.ColumnIndex]).Items.Contains(e.FormattedValue))
        {
          // dodajemy nową wartość do comboboxa
          ((DataGridViewComboBoxColumn) dataGridView1.Columns[e.ColumnIndex]).Items.Add(
            e.FormattedValue);
          Program.slowniki.DodajDoSlownika("OgledzinyEvaluate", e.FormattedValue.ToString());
          dataGridView1[e.ColumnIndex, e.RowIndex].Value = e.FormattedValue;
        }
      }
    }


    private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      // jeżeli jest to comboBox editor
      if (e.Control.GetType() == typeof (DataGridViewComboBoxEditingControl))
      {
        var cb = e.Control as ComboBox;
        if (cb == null) return;
        // DropDown style lets the user type free text in the grid's combo editor; CellValidating
        // then adds it to the list.
        cb.DropDownStyle = ComboBoxStyle.DropDown;
      }
    }

    private void ribbonButton1_Click(object sender, EventArgs e)
    {
      var f = new frmSelectFromSlownik();
      // Only a non-empty selection replaces the remarks, and replacing them fires
      // textBoxUwagi_TextChanged.
      string selected = f.SelectItemsFromSlownik("OgledzinyUwagi", true,false);
      if (!string.IsNullOrEmpty(selected)) textBoxUwagi.Text = selected;
      f.Dispose();
    }

    private void textBoxUwagi_TextChanged(object sender, EventArgs e)
    {
      modified = true;
      PostawSavePoint();
    }

    /// <summary>
    /// Replaces the grid data and both fields with the stored defaults. It then rewrites the report
    /// rows from the grid and saves. modified is forced true so that Zapisz does not return early.
    /// </summary>
    public override void WczytajdomyslneUstawienia()
    {
        DefaultSettings c = new DefaultSettings();
       _Raport.WczytajDaneOgledzin();

      _Raport.DaneOgledzin = c.GetOgledziny();

      comboBoxEvaluate.Text = c.GetDane("WynikiOgledziny");
      textBoxUwagi.Text = c.GetDane("UwagiOgledziny");

      dataGridView1.DataSource = _Raport.DaneOgledzin;
      modified = true;
      SaveDataGridView();
      Zapisz();
    }

    /// <summary>
    /// Saves pending changes, then releases the report and lifts the undo block left by
    /// PostawSavePoint before disposing the form.
    /// </summary>
    public override void Zamknij()
    {
      Zapisz();
       _Raport.Dispose();
      Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
      base.Dispose();
    }

    public override void Zapisz()
    {
      if (!modified) return;
      // The undo point is taken before anything is written, and form values go into _Raport.Dane
      // before _Raport.ZapiszDane persists them.
      PostawSavePoint();
      ZapiszWartosciZformularza();
       _Raport.ZapiszDane();
      modified = false;
    }

    public override void RestartujDomyslneUstawienia()
    {
      try
      {
        // The grid is detached before the report reloads its starting data and then rebound. Any
        // exception is only logged.
        dataGridView1.DataSource = null;
         _Raport.ZaladujStartoweDane();
        _Raport.WczytajDaneOgledzin();
        dataGridView1.DataSource = _Raport.DaneOgledzin;
        modified = true;
        SaveDataGridView();
        Zapisz();
      }
      catch (Exception)
      {
        Logger.WriteError("Problem w przeładowani ustawien fabrycznych\n");
      }
    }

    /// <summary>
    /// Saves first, then replaces all stored defaults with the current evaluation, remarks and grid
    /// rows. The cast needs each R00_idLP cell to hold a boxed int.
    /// </summary>
    public override void ZapiszdomyslneUstawienia()
    {
      Zapisz();
      DefaultSettings c = new DefaultSettings();
      c.DelOgledziny();
      c.DelDane("WynikiOgledziny");
      c.DelDane("UwagiOgledziny");
      c.InsertDane("WynikiOgledziny", comboBoxEvaluate.Text);
      c.InsertDane("UwagiOgledziny", textBoxUwagi.Text);
      foreach (DataGridViewRow row in dataGridView1.Rows)
      {
        c.InsertOgledziny((int)(row.Cells["R00_idLP"].Value), row.Cells["R00_Name"].Value.ToString(), row.Cells["R00_Evaluate"].Value.ToString());
      }
      
    }

    #region Prywatne

    private void PostawSavePoint()
    {
      // Unblocks new undo steps, adds one labelled from the "UndoString" language section, and
      // blocks them again.
      if (postawionoSavePoint) return;


      Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
      Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "ChangeOgledziny",
        "ChangeOgledziny"));
      Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
      postawionoSavePoint = true;
    }

    private void WczytajWartosciDoFormularza()
    {
      comboBoxEvaluate.Text = _Raport.Dane.Cell("MainEvaluate");
      textBoxUwagi.Text = _Raport.Dane.Cell("Uwagi");
    }

    private void ZapiszWartosciZformularza()
    {
      _Raport.Dane.AddOrEditCell("MainEvaluate", comboBoxEvaluate.Text);
      _Raport.Dane.AddOrEditCell("Uwagi", textBoxUwagi.Text, 10000);
      // Each save also adds the current values to the dictionaries; "OgledzinyMainEvaluate" fills
      // the combo's items when the form is next constructed.
      Program.slowniki.DodajDoSlownika("OgledzinyMainEvaluate", comboBoxEvaluate.Text);
      Program.slowniki.DodajDoSlownika("OgledzinyUwagi", textBoxUwagi.Text);
        
        
    }

    private void SaveDataGridView()
    {
       // Calls the parameterless UsunOgledzine, then adds one report row per grid row, passing
       // only its name and evaluation.
       _Raport.UsunOgledzine();
      foreach (DataGridViewRow row in dataGridView1.Rows)
      {
         _Raport.DodajOgledzine(row.Cells["R00_Name"].Value.ToString(),
          row.Cells["R00_Evaluate"].Value.ToString());
      }
    }
   
    /// <summary>
    /// Adds an empty inspection row, reloads and rebinds, then puts the current cell back. The
    /// position is clamped to the new grid size; e.g. column 5 in a 4-column grid becomes column 3.
    /// </summary>
    public void Dodaj()
    {
      modified = true;

      PostawSavePoint();
      Point tmp = new Point();
      if (dataGridView1.CurrentCell != null)
        tmp = new Point(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex);
      _Raport.DodajOgledzine(null, null);
      _Raport.WczytajDaneOgledzin();


      dataGridView1.DataSource = _Raport.DaneOgledzin;

      // Point.IsEmpty is also true for (0,0), so when the current cell is the first column of the
      // first row, the selection is not restored.
      if (!tmp.IsEmpty)
      {
        if (dataGridView1.Rows.Count <= tmp.Y) tmp.Y = dataGridView1.Rows.Count - 1;
        if (dataGridView1.Columns.Count <= tmp.X) tmp.X = dataGridView1.Columns.Count - 1;
        dataGridView1.CurrentCell = dataGridView1.Rows[tmp.Y].Cells[tmp.X];
      }
    }
    #endregion
    #region Publiczne

    /// <summary>
    /// Reloads report data and form fields with undo points suppressed, because filling the fields
    /// fires TextChanged. Afterwards the previous flag is restored; when full is true the flag is
    /// cleared so the next edit records a new undo point.
    /// </summary>
    public void ReloadOkno(bool full)
    {
      var tmp1 = postawionoSavePoint;
      postawionoSavePoint = true;
      var tmp = new Point();
      if (dataGridView1.CurrentCell != null)
        tmp = new Point(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex);
       _Raport.ReloadDane();
      dataGridView1.DataSource = _Raport.DaneOgledzin;

      if (!tmp.IsEmpty)
      {
        if (dataGridView1.Rows.Count <= tmp.Y) tmp.Y = dataGridView1.Rows.Count - 1;
        if (dataGridView1.Columns.Count <= tmp.X) tmp.X = dataGridView1.Columns.Count - 1;
        // An empty grid clamps Y to -1, and no cell is selected.
        if (tmp.Y >= 0)
          dataGridView1.CurrentCell = dataGridView1.Rows[tmp.Y].Cells[tmp.X];
      }
      WczytajWartosciDoFormularza();
      postawionoSavePoint = tmp1;
      if (full) postawionoSavePoint = false;
    }

    /// <summary>
    /// Deletes the report row whose hidden ID is in the current row, reloads, and reselects the
    /// same position clamped to the grid. E.g. removing row 4 of 5 selects row 3; removing the only
    /// row leaves no selection.
    /// </summary>
    public void Usun()
    {
      modified = true;

      PostawSavePoint();
      var tmp = new Point();
      if (dataGridView1.CurrentCell != null)
      {
        tmp = new Point(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex);
         _Raport.UsunOgledzine(dataGridView1.CurrentRow.Cells["R00k_1_ID"].Value.ToString());
        _Raport.WczytajDaneOgledzin();
     

        dataGridView1.DataSource = _Raport.DaneOgledzin;

        if (dataGridView1.Rows.Count <= tmp.Y) tmp.Y = dataGridView1.Rows.Count - 1;
        if (dataGridView1.Columns.Count <= tmp.X) tmp.X = dataGridView1.Columns.Count - 1;
        if (tmp.Y >= 0)
          dataGridView1.CurrentCell = dataGridView1.Rows[tmp.Y].Cells[tmp.X];
      }
    }
    /// <summary>
    /// Builds the LP, name and evaluation columns, then inserts the hidden ID column at index 0.
    /// Column names equal their DataPropertyName, which the binding and the name lookups elsewhere
    /// rely on. Needs _Raport to exist, since the evaluation items come from
    /// _Raport.podpowiedziOceny.
    /// </summary>
    public void WczytajKolumny()
    {

        try
        {
            SuspendLayout();
            dataGridView1.SuspendLayout();

            DataGridViewColumn c = null;

            dataGridView1.Columns.Clear();

            c = new DataGridViewTextBoxColumn();
            c.Name = "R00_idLP";
            c.DataPropertyName = c.Name;
            c.HeaderText = Program.lang.ReadString("Rap_StrOGLEDZINY", c.Name, c.Name);
            c.Width = 50;
            dataGridView1.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.Name = "R00_Name";
            c.DataPropertyName = c.Name;
            c.HeaderText = Program.lang.ReadString("Rap_StrOGLEDZINY", c.Name, c.Name);
            c.Width = 500;
            dataGridView1.Columns.Add(c);

            c = new DataGridViewComboBoxColumn();
            c.Name = "R00_Evaluate";
            c.DataPropertyName = c.Name;
            c.HeaderText = Program.lang.ReadString("Rap_StrOGLEDZINY", c.Name, c.Name);
            c.Width = 150;
            ((DataGridViewComboBoxColumn)c).Items.AddRange(_Raport.podpowiedziOceny.ToArray());
            ((DataGridViewComboBoxColumn)c).AutoComplete = true;
            ((DataGridViewComboBoxColumn)c).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            ((DataGridViewComboBoxColumn)c).DisplayStyleForCurrentCellOnly = true;
            ((DataGridViewComboBoxColumn)c).FlatStyle = FlatStyle.Flat;

            dataGridView1.Columns.Add(c);


            c = new DataGridViewTextBoxColumn();
            c.Name = "R00k_1_ID";
            c.DataPropertyName = c.Name;
            c.HeaderText = "ID";
            c.Visible = false;
            dataGridView1.Columns.Insert(0, c);

            dataGridView1.AllowUserToOrderColumns = false;
            dataGridView1.ResumeLayout();
            ResumeLayout();
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy konfigóracji kolumn w ogledzinach:" + ex.Message);
            
        }
    }
    #endregion

    /// <summary>
    /// Logs the column, row and exception message of a grid data error.
    /// </summary>
    private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        Logger.WriteError("Problem z Tabela oględziny\n"
            + "Kolumna: " + e.ColumnIndex + "\n"
            + "Wiersz: " + e.RowIndex + " \n"
            + "MESSAGE:  "+e.Exception.Message);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The grid fills the form above a 164-pixel bottom panel that holds the evaluation combo,
    /// remarks box and picker button. Users cannot add or delete rows directly, so rows change only
    /// through Dodaj and Usun.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmOgledziny));
      this.dataGridView1 = new DataGridView();
      this.labelMainEvaluate = new Label();
      this.comboBoxEvaluate = new ComboBox();
      this.ribbonLine1 = new RibbonLine();
      this.panel1 = new Panel();
      this.ribbonButton1 = new RibbonButton();
      this.textBoxUwagi = new TextBox();
      this.labelUwagi = new Label();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AllowUserToResizeColumns = false;
      this.dataGridView1.AllowUserToResizeRows = false;
      this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
      this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Dock = DockStyle.Fill;
      this.dataGridView1.Location = new Point(0, 0);
      this.dataGridView1.MultiSelect = false;
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.RowHeadersVisible = false;
      this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView1.Size = new Size(851, 498);
      this.dataGridView1.TabIndex = 0;
      this.dataGridView1.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
      this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
      this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
      this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
      this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
      this.labelMainEvaluate.AutoSize = true;
      this.labelMainEvaluate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      this.labelMainEvaluate.Location = new Point(22, 6);
      this.labelMainEvaluate.Name = "labelMainEvaluate";
      this.labelMainEvaluate.Size = new Size(111, 13);
      this.labelMainEvaluate.TabIndex = 1;
      this.labelMainEvaluate.Text = "labelMainEvaluate";
      this.comboBoxEvaluate.FormattingEnabled = true;
      this.comboBoxEvaluate.Location = new Point(315, 3);
      this.comboBoxEvaluate.Name = "comboBoxEvaluate";
      this.comboBoxEvaluate.Size = new Size(121, 21);
      this.comboBoxEvaluate.TabIndex = 2;
      this.comboBoxEvaluate.TextChanged += new EventHandler(this.comboBoxEvaluate_TextChanged);
      this.ribbonLine1.Location = new Point(13, 27);
      this.ribbonLine1.Name = "ribbonLine1";
      this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
      this.ribbonLine1.Size = new Size(393, 10);
      this.ribbonLine1.TabIndex = 3;
      this.ribbonLine1.Text = "ribbonLine1";
      this.panel1.Controls.Add(this.ribbonButton1);
      this.panel1.Controls.Add(this.textBoxUwagi);
      this.panel1.Controls.Add(this.labelUwagi);
      this.panel1.Controls.Add(this.comboBoxEvaluate);
      this.panel1.Controls.Add(this.ribbonLine1);
      this.panel1.Controls.Add(this.labelMainEvaluate);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new Point(0, 498);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(851, 164);
      this.panel1.TabIndex = 4;
      this.ribbonButton1.Image = ((Image)(resources.GetObject("ribbonButton1.Image")));
      this.ribbonButton1.IsFlat = false;
      this.ribbonButton1.IsHover = false;
      this.ribbonButton1.IsPressed = false;
      this.ribbonButton1.Location = new Point(662, 66);
      this.ribbonButton1.Margin = new Padding(1);
      this.ribbonButton1.Name = "ribbonButton1";
      this.ribbonButton1.Padding = new Padding(2);
      this.ribbonButton1.Size = new Size(35, 36);
      this.ribbonButton1.TabIndex = 6;
      this.ribbonButton1.TextAlign = ContentAlignment.MiddleCenter;
      this.ribbonButton1.Click += new EventHandler(this.ribbonButton1_Click);
      this.textBoxUwagi.Location = new Point(21, 66);
      this.textBoxUwagi.Multiline = true;
      this.textBoxUwagi.Name = "textBoxUwagi";
      this.textBoxUwagi.Size = new Size(637, 86);
      this.textBoxUwagi.TabIndex = 5;
      this.textBoxUwagi.TextChanged += new EventHandler(this.textBoxUwagi_TextChanged);
      this.labelUwagi.AutoSize = true;
      this.labelUwagi.Location = new Point(23, 45);
      this.labelUwagi.Name = "labelUwagi";
      this.labelUwagi.Size = new Size(59, 13);
      this.labelUwagi.TabIndex = 4;
      this.labelUwagi.Text = "labelUwagi";
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoScrollMinSize = new Size(786, 488);
      this.ClientSize = new Size(868, 469);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.panel1);
      this.Name = "classFrmOgledziny";
      this.Text = "classFrmOgledziny";
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
