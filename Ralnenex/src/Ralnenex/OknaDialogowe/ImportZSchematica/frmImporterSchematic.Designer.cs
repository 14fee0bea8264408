namespace RalneNex.OknaDialogowe.ImportZSchematica
{
    partial class frmImporterSchematic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImporterSchematic));
            this.ribbonControl1 = new mRibbon.RibbonControl();
            this.tabPageMain = new mRibbon.RibbonTab();
            this.ribbonButtonOtworz = new mRibbon.RibbonButton();
            this.ribbonButtonCloseFile = new mRibbon.RibbonButton();
            this.tabPageImport = new mRibbon.RibbonTab();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelValueDestination2 = new System.Windows.Forms.Label();
            this.labelProtokolName = new System.Windows.Forms.Label();
            this.labelValueDestination1 = new System.Windows.Forms.Label();
            this.ribbonButtonDodajPomiar = new mRibbon.RibbonButton();
            this.ribbonButtonWstawPomiar = new mRibbon.RibbonButton();
            this.ribbonButtonAktualizujPomiar = new mRibbon.RibbonButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ribbonControl1.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.tabPageImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Controls.Add(this.tabPageMain);
            this.ribbonControl1.Controls.Add(this.tabPageImport);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.FirstTabImage = null;
            this.ribbonControl1.IsZwiniete = false;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.SelectedIndex = 0;
            this.ribbonControl1.Size = new System.Drawing.Size(522, 100);
            this.ribbonControl1.TabIndex = 0;
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.ribbonButtonOtworz);
            this.tabPageMain.Controls.Add(this.ribbonButtonCloseFile);
            this.tabPageMain.Location = new System.Drawing.Point(4, 25);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMain.Size = new System.Drawing.Size(514, 71);
            this.tabPageMain.TabIndex = 0;
            this.tabPageMain.Text = "Menu";
            this.tabPageMain.UseVisualStyleBackColor = true;
            // 
            // ribbonButtonOtworz
            // 
            this.ribbonButtonOtworz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonOtworz.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonOtworz.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOtworz.Image")));
            this.ribbonButtonOtworz.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonOtworz.IsFlat = true;
            this.ribbonButtonOtworz.IsHover = false;
            this.ribbonButtonOtworz.IsPressed = false;
            this.ribbonButtonOtworz.Location = new System.Drawing.Point(4, 4);
            this.ribbonButtonOtworz.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOtworz.Name = "ribbonButtonOtworz";
            this.ribbonButtonOtworz.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOtworz.Size = new System.Drawing.Size(118, 63);
            this.ribbonButtonOtworz.TabIndex = 5;
            this.ribbonButtonOtworz.Text = "ribbonButtonOtworz";
            this.ribbonButtonOtworz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonOtworz.Click += new System.EventHandler(this.ribbonButtonOtworz_Click);
            // 
            // ribbonButtonCloseFile
            // 
            this.ribbonButtonCloseFile.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonCloseFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.ribbonButtonCloseFile.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCloseFile.Image")));
            this.ribbonButtonCloseFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonCloseFile.IsFlat = true;
            this.ribbonButtonCloseFile.IsHover = false;
            this.ribbonButtonCloseFile.IsPressed = false;
            this.ribbonButtonCloseFile.Location = new System.Drawing.Point(389, 3);
            this.ribbonButtonCloseFile.Margin = new System.Windows.Forms.Padding(3);
            this.ribbonButtonCloseFile.Name = "ribbonButtonCloseFile";
            this.ribbonButtonCloseFile.Padding = new System.Windows.Forms.Padding(4);
            this.ribbonButtonCloseFile.Size = new System.Drawing.Size(122, 65);
            this.ribbonButtonCloseFile.TabIndex = 4;
            this.ribbonButtonCloseFile.Text = "ribbonButtonCloseFile";
            this.ribbonButtonCloseFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonCloseFile.Click += new System.EventHandler(this.ribbonButtonCloseFile_Click);
            // 
            // tabPageImport
            // 
            this.tabPageImport.Controls.Add(this.comboBox1);
            this.tabPageImport.Controls.Add(this.labelValueDestination2);
            this.tabPageImport.Controls.Add(this.labelProtokolName);
            this.tabPageImport.Controls.Add(this.labelValueDestination1);
            this.tabPageImport.Controls.Add(this.ribbonButtonDodajPomiar);
            this.tabPageImport.Controls.Add(this.ribbonButtonWstawPomiar);
            this.tabPageImport.Controls.Add(this.ribbonButtonAktualizujPomiar);
            this.tabPageImport.Location = new System.Drawing.Point(4, 25);
            this.tabPageImport.Name = "tabPageImport";
            this.tabPageImport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImport.Size = new System.Drawing.Size(514, 71);
            this.tabPageImport.TabIndex = 1;
            this.tabPageImport.Text = "tabPageImport";
            this.tabPageImport.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox1.DropDownHeight = 200;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.ItemHeight = 20;
            this.comboBox1.Location = new System.Drawing.Point(370, 41);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(136, 26);
            this.comboBox1.TabIndex = 11;
            this.comboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox1_DrawItem);
            // 
            // labelValueDestination2
            // 
            this.labelValueDestination2.AutoSize = true;
            this.labelValueDestination2.Location = new System.Drawing.Point(249, 49);
            this.labelValueDestination2.Name = "labelValueDestination2";
            this.labelValueDestination2.Size = new System.Drawing.Size(115, 13);
            this.labelValueDestination2.TabIndex = 13;
            this.labelValueDestination2.Text = "labelValueDestination2";
            // 
            // labelProtokolName
            // 
            this.labelProtokolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelProtokolName.Location = new System.Drawing.Point(251, 17);
            this.labelProtokolName.Name = "labelProtokolName";
            this.labelProtokolName.Size = new System.Drawing.Size(255, 32);
            this.labelProtokolName.TabIndex = 12;
            this.labelProtokolName.Text = "labelProtokolName";
            // 
            // labelValueDestination1
            // 
            this.labelValueDestination1.AutoSize = true;
            this.labelValueDestination1.Location = new System.Drawing.Point(249, 3);
            this.labelValueDestination1.Name = "labelValueDestination1";
            this.labelValueDestination1.Size = new System.Drawing.Size(115, 13);
            this.labelValueDestination1.TabIndex = 10;
            this.labelValueDestination1.Text = "labelValueDestination1";
            // 
            // ribbonButtonDodajPomiar
            // 
            this.ribbonButtonDodajPomiar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonDodajPomiar.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonDodajPomiar.Enabled = false;
            this.ribbonButtonDodajPomiar.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonDodajPomiar.Image")));
            this.ribbonButtonDodajPomiar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonDodajPomiar.IsFlat = true;
            this.ribbonButtonDodajPomiar.IsHover = false;
            this.ribbonButtonDodajPomiar.IsPressed = false;
            this.ribbonButtonDodajPomiar.Location = new System.Drawing.Point(4, 3);
            this.ribbonButtonDodajPomiar.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonDodajPomiar.Name = "ribbonButtonDodajPomiar";
            this.ribbonButtonDodajPomiar.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonDodajPomiar.Size = new System.Drawing.Size(79, 65);
            this.ribbonButtonDodajPomiar.TabIndex = 7;
            this.ribbonButtonDodajPomiar.Text = "ribbonButtonDodajPomiar";
            this.ribbonButtonDodajPomiar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonDodajPomiar.Click += new System.EventHandler(this.ribbonButtonDodajPomiar_Click);
            // 
            // ribbonButtonWstawPomiar
            // 
            this.ribbonButtonWstawPomiar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonWstawPomiar.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonWstawPomiar.Enabled = false;
            this.ribbonButtonWstawPomiar.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonWstawPomiar.Image")));
            this.ribbonButtonWstawPomiar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonWstawPomiar.IsFlat = true;
            this.ribbonButtonWstawPomiar.IsHover = false;
            this.ribbonButtonWstawPomiar.IsPressed = false;
            this.ribbonButtonWstawPomiar.Location = new System.Drawing.Point(85, 3);
            this.ribbonButtonWstawPomiar.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonWstawPomiar.Name = "ribbonButtonWstawPomiar";
            this.ribbonButtonWstawPomiar.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonWstawPomiar.Size = new System.Drawing.Size(79, 65);
            this.ribbonButtonWstawPomiar.TabIndex = 8;
            this.ribbonButtonWstawPomiar.Text = "ribbonButtonWstawPomiar";
            this.ribbonButtonWstawPomiar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonWstawPomiar.Click += new System.EventHandler(this.ribbonButtonWstawPomiar_Click);
            // 
            // ribbonButtonAktualizujPomiar
            // 
            this.ribbonButtonAktualizujPomiar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonAktualizujPomiar.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonAktualizujPomiar.Enabled = false;
            this.ribbonButtonAktualizujPomiar.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonAktualizujPomiar.Image")));
            this.ribbonButtonAktualizujPomiar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonAktualizujPomiar.IsFlat = true;
            this.ribbonButtonAktualizujPomiar.IsHover = false;
            this.ribbonButtonAktualizujPomiar.IsPressed = false;
            this.ribbonButtonAktualizujPomiar.Location = new System.Drawing.Point(166, 3);
            this.ribbonButtonAktualizujPomiar.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonAktualizujPomiar.Name = "ribbonButtonAktualizujPomiar";
            this.ribbonButtonAktualizujPomiar.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonAktualizujPomiar.Size = new System.Drawing.Size(79, 65);
            this.ribbonButtonAktualizujPomiar.TabIndex = 9;
            this.ribbonButtonAktualizujPomiar.Text = "ribbonButtonAktualizujPomiar";
            this.ribbonButtonAktualizujPomiar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonAktualizujPomiar.Click += new System.EventHandler(this.ribbonButtonAktualizujPomiar_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeight = 32;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 100);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(522, 339);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Down");
            this.imageList1.Images.SetKeyName(1, "Up");
            // 
            // frmImporterSchematic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 439);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ribbonControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(440, 371);
            this.Name = "frmImporterSchematic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmImporterSchematic";
            this.Load += new System.EventHandler(this.frmImporterSchematic_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImporterSchematic_FormClosing);
            this.ribbonControl1.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageImport.ResumeLayout(false);
            this.tabPageImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private mRibbon.RibbonControl ribbonControl1;
        private mRibbon.RibbonTab tabPageMain;
        private mRibbon.RibbonTab tabPageImport;
        private System.Windows.Forms.DataGridView dataGridView1;
        private mRibbon.RibbonButton ribbonButtonOtworz;
        private mRibbon.RibbonButton ribbonButtonCloseFile;
        private mRibbon.RibbonButton ribbonButtonDodajPomiar;
        private mRibbon.RibbonButton ribbonButtonWstawPomiar;
        private mRibbon.RibbonButton ribbonButtonAktualizujPomiar;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label labelValueDestination1;
        private System.Windows.Forms.Label labelValueDestination2;
        private System.Windows.Forms.Label labelProtokolName;
        private System.Windows.Forms.ImageList imageList1;
    }
}
