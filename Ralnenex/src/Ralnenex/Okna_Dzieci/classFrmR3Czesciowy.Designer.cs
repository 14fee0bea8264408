using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    partial class classFrmR3Czesciowy
    {
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemCopyRow;
        private ToolStripMenuItem toolStripToolStripMenuCopyFullGroup;
        private ToolStripMenuItem toolStripMenuItemCopyOnlyData;
        private ToolStripMenuItem tToolStripMenuCopyColumn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemPast;
        private ToolStripMenuItem toolStripMenuItemInsert;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripDeleteGroup;

        public classFrmR3Czesciowy()
        {
            InitializeComponent();
            ProgramVisualStyle.SetStyleGlassStripMenu(contextMenuStrip1);
            Program.lang.WczytajAutoDlaMenuPodrecznego(contextMenuStrip1, "classFrmR3Czesciowy");
            comboBoxTypSieci.Items.AddRange(TypyObwodow);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new RalneNex.Okna_Dzieci.CustomDataGridView();
            this.comboBoxTypSieci = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCopyRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripToolStripMenuCopyFullGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopyOnlyData = new System.Windows.Forms.ToolStripMenuItem();
            this.tToolStripMenuCopyColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemPast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.comboBoxTypSieci);
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypSieci.Enabled = false;
            this.comboBoxTypSieci.FormattingEnabled = true;
            this.comboBoxTypSieci.Location = new System.Drawing.Point(516, 94);
            this.comboBoxTypSieci.Name = "comboBoxTypSieci";
            this.comboBoxTypSieci.Size = new System.Drawing.Size(98, 21);
            this.comboBoxTypSieci.TabIndex = 5;
            this.comboBoxTypSieci.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTypSieci_SelectionChangeCommitted);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Click += new System.EventHandler(this.ribbonButtonInformacjeDodatkowe_Click);
            // 
            // labHarmDataKolejnegoBadania
            // 
            this.labHarmDataKolejnegoBadania.CheckedChanged += new System.EventHandler(this.labHarmDataKolejnegoBadania_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 150);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1104, 495);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick_1);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dataGridView1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValuePushed);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopyRow,
            this.toolStripToolStripMenuCopyFullGroup,
            this.toolStripMenuItemCopyOnlyData,
            this.tToolStripMenuCopyColumn,
            this.toolStripSeparator1,
            this.toolStripMenuItemPast,
            this.toolStripMenuItemInsert,
            this.toolStripSeparator2,
            this.toolStripDeleteGroup});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(220, 170);
            // 
            // toolStripMenuItemCopyRow
            // 
            this.toolStripMenuItemCopyRow.Name = "toolStripMenuItemCopyRow";
            this.toolStripMenuItemCopyRow.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItemCopyRow.Text = "toolStripMenuItemCopyRow";
            this.toolStripMenuItemCopyRow.Click += new System.EventHandler(this.toolStripMenuItemCopyRow_Click);
            // 
            // toolStripToolStripMenuCopyFullGroup
            // 
            this.toolStripToolStripMenuCopyFullGroup.Name = "toolStripToolStripMenuCopyFullGroup";
            this.toolStripToolStripMenuCopyFullGroup.Size = new System.Drawing.Size(219, 22);
            this.toolStripToolStripMenuCopyFullGroup.Text = "toolStripToolStripMenuCopyFullGroup";
            this.toolStripToolStripMenuCopyFullGroup.Click += new System.EventHandler(this.toolStripToolStripMenuCopyFullGroup_Click);
            // 
            // toolStripMenuItemCopyOnlyData
            // 
            this.toolStripMenuItemCopyOnlyData.Name = "toolStripMenuItemCopyOnlyData";
            this.toolStripMenuItemCopyOnlyData.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItemCopyOnlyData.Text = "toolStripMenuItemCopyOnlyData";
            this.toolStripMenuItemCopyOnlyData.Click += new System.EventHandler(this.toolStripMenuItemCopyOnlyData_Click);
            // 
            // tToolStripMenuCopyColumn
            // 
            this.tToolStripMenuCopyColumn.Name = "tToolStripMenuCopyColumn";
            this.tToolStripMenuCopyColumn.Size = new System.Drawing.Size(219, 22);
            this.tToolStripMenuCopyColumn.Text = "tToolStripMenuCopyColumn";
            this.tToolStripMenuCopyColumn.Click += new System.EventHandler(this.tToolStripMenuCopyColumn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
            // 
            // toolStripMenuItemPast
            // 
            this.toolStripMenuItemPast.Name = "toolStripMenuItemPast";
            this.toolStripMenuItemPast.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItemPast.Text = "toolStripMenuItemPast";
            this.toolStripMenuItemPast.Click += new System.EventHandler(this.toolStripMenuItemPast_Click);
            // 
            // toolStripMenuItemInsert
            // 
            this.toolStripMenuItemInsert.Name = "toolStripMenuItemInsert";
            this.toolStripMenuItemInsert.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItemInsert.Text = "toolStripMenuItemInsert";
            this.toolStripMenuItemInsert.Click += new System.EventHandler(this.toolStripMenuItemInsert_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
            // 
            // toolStripDeleteGroup
            // 
            this.toolStripDeleteGroup.Name = "toolStripDeleteGroup";
            this.toolStripDeleteGroup.Size = new System.Drawing.Size(219, 22);
            this.toolStripDeleteGroup.Text = "toolStripDeleteGroup";
            this.toolStripDeleteGroup.Click += new System.EventHandler(this.toolStripDeleteGroup_Click);
            // 
            // classFrmR3Czesciowy
            // 
            // Skalowanie czcionką zostaje oknu raportu, jak w classFrmPoltora (pod Mono każdy poziom
            // skalowałby od nowa pole daty kolejnego badania w nagłówku).
            this.ClientSize = new System.Drawing.Size(1104, 645);
            this.Controls.Add(this.dataGridView1);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Name = "classFrmR3Czesciowy";
            this.Text = "classFrmR3Czesciowy";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.classFrmR3Czesciowy_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
