namespace RalneNex
{
    partial class FrmHarmonogram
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHarmonogram));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labOwner = new System.Windows.Forms.Label();
            this.ribbonGroupData = new mRibbon.RibbonGroup();
            this.chbPeriod = new System.Windows.Forms.CheckBox();
            this.chbGreen = new System.Windows.Forms.CheckBox();
            this.labTo = new System.Windows.Forms.Label();
            this.labFrom = new System.Windows.Forms.Label();
            this.chbRed = new System.Windows.Forms.CheckBox();
            this.chbYello = new System.Windows.Forms.CheckBox();
            this.cmbRange = new System.Windows.Forms.ComboBox();
            this.dateTimePickFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickTo = new System.Windows.Forms.DateTimePicker();
            this.chbDate = new System.Windows.Forms.CheckBox();
            this.btnAll = new mRibbon.RibbonButton();
            this.btnFuture = new mRibbon.RibbonButton();
            this.labProtocol = new System.Windows.Forms.Label();
            this.labPlace = new System.Windows.Forms.Label();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.tbPlace = new System.Windows.Forms.TextBox();
            this.tbOwner = new System.Windows.Forms.TextBox();
            this.dgvHarmonogram = new System.Windows.Forms.DataGridView();
            this.rDComponent = new NGridDrawer.Components.ReportDrawerComponent(this.components);
            this.dgvAnnotatedDrawerComponent = new NGridDrawer.Components.DataGridViewAnnotatedDrawerComponent(this.components);
            this.dgvNativeDrawerComponent = new NGridDrawer.Components.DataGridViewNativeDrawerComponent(this.components);
            this.pDoc = new System.Drawing.Printing.PrintDocument();
            this.dgvDrawerComponent = new NGridDrawer.Components.DataGridViewDrawerComponent(this.components);
            this.pPrevDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.pDialog = new System.Windows.Forms.PrintDialog();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.rBDelHarmonogram = new mRibbon.RibbonButton();
            this.rbnPrint = new mRibbon.RibbonButton();
            this.rbnOk = new mRibbon.RibbonButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ribbonGroupData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHarmonogram)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.labOwner);
            this.splitContainer1.Panel1.Controls.Add(this.ribbonGroupData);
            this.splitContainer1.Panel1.Controls.Add(this.btnAll);
            this.splitContainer1.Panel1.Controls.Add(this.btnFuture);
            this.splitContainer1.Panel1.Controls.Add(this.labProtocol);
            this.splitContainer1.Panel1.Controls.Add(this.labPlace);
            this.splitContainer1.Panel1.Controls.Add(this.cmbProtocol);
            this.splitContainer1.Panel1.Controls.Add(this.tbPlace);
            this.splitContainer1.Panel1.Controls.Add(this.tbOwner);
            this.splitContainer1.Panel1MinSize = 230;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel2.Controls.Add(this.dgvHarmonogram);
            this.splitContainer1.Size = new System.Drawing.Size(730, 503);
            this.splitContainer1.SplitterDistance = 236;
            this.splitContainer1.TabIndex = 1;
            // 
            // labOwner
            // 
            this.labOwner.AutoSize = true;
            this.labOwner.Location = new System.Drawing.Point(8, 67);
            this.labOwner.Name = "labOwner";
            this.labOwner.Size = new System.Drawing.Size(35, 13);
            this.labOwner.TabIndex = 16;
            this.labOwner.Text = "label1";
            // 
            // ribbonGroupData
            // 
            this.ribbonGroupData.Controls.Add(this.chbPeriod);
            this.ribbonGroupData.Controls.Add(this.chbGreen);
            this.ribbonGroupData.Controls.Add(this.labTo);
            this.ribbonGroupData.Controls.Add(this.labFrom);
            this.ribbonGroupData.Controls.Add(this.chbRed);
            this.ribbonGroupData.Controls.Add(this.chbYello);
            this.ribbonGroupData.Controls.Add(this.cmbRange);
            this.ribbonGroupData.Controls.Add(this.dateTimePickFrom);
            this.ribbonGroupData.Controls.Add(this.dateTimePickTo);
            this.ribbonGroupData.Controls.Add(this.chbDate);
            this.ribbonGroupData.Location = new System.Drawing.Point(8, 215);
            this.ribbonGroupData.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupData.Name = "ribbonGroupData";
            this.ribbonGroupData.Size = new System.Drawing.Size(221, 265);
            this.ribbonGroupData.TabIndex = 15;
            this.ribbonGroupData.TabStop = false;
            this.ribbonGroupData.Text = "ribbonGroup1";
            // 
            // chbPeriod
            // 
            this.chbPeriod.AutoSize = true;
            this.chbPeriod.Location = new System.Drawing.Point(10, 106);
            this.chbPeriod.Name = "chbPeriod";
            this.chbPeriod.Size = new System.Drawing.Size(80, 17);
            this.chbPeriod.TabIndex = 23;
            this.chbPeriod.Text = "checkBox1";
            this.chbPeriod.UseVisualStyleBackColor = true;
            this.chbPeriod.CheckStateChanged += new System.EventHandler(this.chbPeriod_CheckStateChanged);
            // 
            // chbGreen
            // 
            this.chbGreen.AutoSize = true;
            this.chbGreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbGreen.Location = new System.Drawing.Point(26, 168);
            this.chbGreen.Name = "chbGreen";
            this.chbGreen.Padding = new System.Windows.Forms.Padding(5);
            this.chbGreen.Size = new System.Drawing.Size(90, 27);
            this.chbGreen.TabIndex = 22;
            this.chbGreen.Text = "checkBox1";
            this.chbGreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbGreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chbGreen.UseVisualStyleBackColor = true;
            this.chbGreen.CheckStateChanged += new System.EventHandler(this.chbGreen_CheckStateChanged);
            // 
            // labTo
            // 
            this.labTo.AutoSize = true;
            this.labTo.Location = new System.Drawing.Point(7, 73);
            this.labTo.Name = "labTo";
            this.labTo.Size = new System.Drawing.Size(35, 13);
            this.labTo.TabIndex = 20;
            this.labTo.Text = "label1";
            // 
            // labFrom
            // 
            this.labFrom.AutoSize = true;
            this.labFrom.Location = new System.Drawing.Point(7, 46);
            this.labFrom.Name = "labFrom";
            this.labFrom.Size = new System.Drawing.Size(35, 13);
            this.labFrom.TabIndex = 19;
            this.labFrom.Text = "label1";
            // 
            // chbRed
            // 
            this.chbRed.AutoSize = true;
            this.chbRed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbRed.Location = new System.Drawing.Point(26, 214);
            this.chbRed.Name = "chbRed";
            this.chbRed.Padding = new System.Windows.Forms.Padding(5);
            this.chbRed.Size = new System.Drawing.Size(90, 27);
            this.chbRed.TabIndex = 18;
            this.chbRed.Text = "checkBox2";
            this.chbRed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbRed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chbRed.UseVisualStyleBackColor = true;
            this.chbRed.CheckStateChanged += new System.EventHandler(this.checkBox2_CheckStateChanged);
            // 
            // chbYello
            // 
            this.chbYello.AutoSize = true;
            this.chbYello.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbYello.Location = new System.Drawing.Point(26, 191);
            this.chbYello.Name = "chbYello";
            this.chbYello.Padding = new System.Windows.Forms.Padding(5);
            this.chbYello.Size = new System.Drawing.Size(90, 27);
            this.chbYello.TabIndex = 17;
            this.chbYello.Text = "checkBox1";
            this.chbYello.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbYello.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chbYello.UseVisualStyleBackColor = true;
            this.chbYello.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
            // 
            // cmbRange
            // 
            this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRange.Enabled = false;
            this.cmbRange.FormattingEnabled = true;
            this.cmbRange.Location = new System.Drawing.Point(45, 129);
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.Size = new System.Drawing.Size(170, 21);
            this.cmbRange.TabIndex = 12;
            this.cmbRange.SelectedIndexChanged += new System.EventHandler(this.cmbRange_SelectedIndexChanged);
            // 
            // dateTimePickFrom
            // 
            this.dateTimePickFrom.Enabled = false;
            this.dateTimePickFrom.Location = new System.Drawing.Point(45, 46);
            this.dateTimePickFrom.Name = "dateTimePickFrom";
            this.dateTimePickFrom.Size = new System.Drawing.Size(170, 20);
            this.dateTimePickFrom.TabIndex = 10;
            this.dateTimePickFrom.ValueChanged += new System.EventHandler(this.dateTimePickFrom_ValueChanged);
            // 
            // dateTimePickTo
            // 
            this.dateTimePickTo.Enabled = false;
            this.dateTimePickTo.Location = new System.Drawing.Point(45, 73);
            this.dateTimePickTo.Name = "dateTimePickTo";
            this.dateTimePickTo.Size = new System.Drawing.Size(170, 20);
            this.dateTimePickTo.TabIndex = 11;
            this.dateTimePickTo.ValueChanged += new System.EventHandler(this.dateTimePickTo_ValueChanged);
            // 
            // chbDate
            // 
            this.chbDate.AutoSize = true;
            this.chbDate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.chbDate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbDate.Location = new System.Drawing.Point(10, 19);
            this.chbDate.Name = "chbDate";
            this.chbDate.Size = new System.Drawing.Size(35, 17);
            this.chbDate.TabIndex = 9;
            this.chbDate.Text = " 1";
            this.chbDate.UseVisualStyleBackColor = true;
            this.chbDate.CheckStateChanged += new System.EventHandler(this.chbDate_CheckStateChanged);
            // 
            // btnAll
            // 
            this.btnAll.BackColor = System.Drawing.Color.Transparent;
            this.btnAll.IsFlat = false;
            this.btnAll.IsHover = false;
            this.btnAll.IsPressed = false;
            this.btnAll.Location = new System.Drawing.Point(126, 10);
            this.btnAll.Margin = new System.Windows.Forms.Padding(1);
            this.btnAll.Name = "btnAll";
            this.btnAll.Padding = new System.Windows.Forms.Padding(2);
            this.btnAll.Size = new System.Drawing.Size(103, 45);
            this.btnAll.TabIndex = 14;
            this.btnAll.Text = "ribbonButton2";
            this.btnAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAll.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // btnFuture
            // 
            this.btnFuture.BackColor = System.Drawing.Color.Transparent;
            this.btnFuture.IsFlat = false;
            this.btnFuture.IsHover = false;
            this.btnFuture.IsPressed = false;
            this.btnFuture.Location = new System.Drawing.Point(5, 10);
            this.btnFuture.Margin = new System.Windows.Forms.Padding(1);
            this.btnFuture.Name = "btnFuture";
            this.btnFuture.Padding = new System.Windows.Forms.Padding(2);
            this.btnFuture.Size = new System.Drawing.Size(103, 45);
            this.btnFuture.TabIndex = 13;
            this.btnFuture.Text = "ribbonButton1";
            this.btnFuture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFuture.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // labProtocol
            // 
            this.labProtocol.AutoSize = true;
            this.labProtocol.Location = new System.Drawing.Point(8, 166);
            this.labProtocol.Name = "labProtocol";
            this.labProtocol.Size = new System.Drawing.Size(35, 13);
            this.labProtocol.TabIndex = 6;
            this.labProtocol.Text = "label3";
            // 
            // labPlace
            // 
            this.labPlace.AutoSize = true;
            this.labPlace.Location = new System.Drawing.Point(8, 115);
            this.labPlace.Name = "labPlace";
            this.labPlace.Size = new System.Drawing.Size(35, 13);
            this.labPlace.TabIndex = 4;
            this.labPlace.Text = "label2";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.FormattingEnabled = true;
            this.cmbProtocol.Location = new System.Drawing.Point(8, 190);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(221, 21);
            this.cmbProtocol.Sorted = true;
            this.cmbProtocol.TabIndex = 7;
            this.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbProtocol_SelectedIndexChanged);
            // 
            // tbPlace
            // 
            this.tbPlace.Location = new System.Drawing.Point(8, 131);
            this.tbPlace.Name = "tbPlace";
            this.tbPlace.Size = new System.Drawing.Size(221, 20);
            this.tbPlace.TabIndex = 5;
            this.tbPlace.TextChanged += new System.EventHandler(this.tbPlace_TextChanged);
            // 
            // tbOwner
            // 
            this.tbOwner.Location = new System.Drawing.Point(8, 86);
            this.tbOwner.Name = "tbOwner";
            this.tbOwner.Size = new System.Drawing.Size(221, 20);
            this.tbOwner.TabIndex = 3;
            this.tbOwner.TextChanged += new System.EventHandler(this.tbOwner_TextChanged);
            // 
            // dgvHarmonogram
            // 
            this.dgvHarmonogram.BackgroundColor = System.Drawing.Color.White;
            this.dgvHarmonogram.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHarmonogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHarmonogram.Location = new System.Drawing.Point(0, 0);
            this.dgvHarmonogram.Name = "dgvHarmonogram";
            this.dgvHarmonogram.Size = new System.Drawing.Size(490, 503);
            this.dgvHarmonogram.TabIndex = 0;
            this.dgvHarmonogram.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvHarmonogram_CellPainting);
            this.dgvHarmonogram.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHarmonogram_CellClick);
            // 
            // rDComponent
            // 
            this.rDComponent.Component = this.dgvAnnotatedDrawerComponent;
            this.rDComponent.Document = this.pDoc;
            this.rDComponent.Footer = null;
            this.rDComponent.GridPadding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.rDComponent.Header = null;
            this.rDComponent.ManagePrinting = true;
            this.rDComponent.Title = null;
            // 
            // dgvAnnotatedDrawerComponent
            // 
            this.dgvAnnotatedDrawerComponent.Component = this.dgvNativeDrawerComponent;
            // 
            // dgvNativeDrawerComponent
            // 
            this.dgvNativeDrawerComponent.Component = null;
            this.dgvNativeDrawerComponent.DataGridView = this.dgvHarmonogram;
            this.dgvNativeDrawerComponent.MustCenterHorizontally = true;
            this.dgvNativeDrawerComponent.MustCenterVertically = false;
            this.dgvNativeDrawerComponent.MustFitColumnsToBounds = true;
            this.dgvNativeDrawerComponent.MustPrintSelectedColumns = false;
            this.dgvNativeDrawerComponent.MustPrintSelectedRows = false;
            this.dgvNativeDrawerComponent.PrintOrder = NGridDrawer.Partitions.PartitionOrder.OrderByColumnFirst;
            // 
            // dgvDrawerComponent
            // 
            this.dgvDrawerComponent.Component = null;
            this.dgvDrawerComponent.DataGridView = null;
            this.dgvDrawerComponent.MustCenterHorizontally = true;
            this.dgvDrawerComponent.MustCenterVertically = false;
            this.dgvDrawerComponent.MustFitColumnsToBounds = true;
            this.dgvDrawerComponent.MustPrintSelectedColumns = false;
            this.dgvDrawerComponent.MustPrintSelectedRows = false;
            this.dgvDrawerComponent.PrintOrder = NGridDrawer.Partitions.PartitionOrder.OrderByColumnFirst;
            // 
            // pPrevDialog
            // 
            this.pPrevDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.pPrevDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.pPrevDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.pPrevDialog.Document = this.pDoc;
            this.pPrevDialog.Enabled = true;
            this.pPrevDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("pPrevDialog.Icon")));
            this.pPrevDialog.Name = "pPrevDialog";
            this.pPrevDialog.ShowIcon = false;
            this.pPrevDialog.Visible = false;
            // 
            // pDialog
            // 
            this.pDialog.Document = this.pDoc;
            this.pDialog.UseEXDialog = true;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.rBDelHarmonogram);
            this.ribbonPanel1.Controls.Add(this.rbnPrint);
            this.ribbonPanel1.Controls.Add(this.rbnOk);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 503);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(730, 69);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // rBDelHarmonogram
            // 
            this.rBDelHarmonogram.BackColor = System.Drawing.Color.Transparent;
            this.rBDelHarmonogram.Dock = System.Windows.Forms.DockStyle.Right;
            this.rBDelHarmonogram.Image = ((System.Drawing.Image)(resources.GetObject("rBDelHarmonogram.Image")));
            this.rBDelHarmonogram.IsFlat = true;
            this.rBDelHarmonogram.IsHover = false;
            this.rBDelHarmonogram.IsPressed = false;
            this.rBDelHarmonogram.Location = new System.Drawing.Point(499, 0);
            this.rBDelHarmonogram.Margin = new System.Windows.Forms.Padding(1);
            this.rBDelHarmonogram.Name = "rBDelHarmonogram";
            this.rBDelHarmonogram.Padding = new System.Windows.Forms.Padding(2);
            this.rBDelHarmonogram.Size = new System.Drawing.Size(77, 69);
            this.rBDelHarmonogram.TabIndex = 2;
            this.rBDelHarmonogram.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rBDelHarmonogram.Click += new System.EventHandler(this.rBDelHarmonogram_Click);
            // 
            // rbnPrint
            // 
            this.rbnPrint.BackColor = System.Drawing.Color.Transparent;
            this.rbnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbnPrint.Image = ((System.Drawing.Image)(resources.GetObject("rbnPrint.Image")));
            this.rbnPrint.IsFlat = true;
            this.rbnPrint.IsHover = false;
            this.rbnPrint.IsPressed = false;
            this.rbnPrint.Location = new System.Drawing.Point(576, 0);
            this.rbnPrint.Margin = new System.Windows.Forms.Padding(1);
            this.rbnPrint.Name = "rbnPrint";
            this.rbnPrint.Padding = new System.Windows.Forms.Padding(2);
            this.rbnPrint.Size = new System.Drawing.Size(77, 69);
            this.rbnPrint.TabIndex = 1;
            this.rbnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbnPrint.Click += new System.EventHandler(this.rbnPrint_Click);
            // 
            // rbnOk
            // 
            this.rbnOk.BackColor = System.Drawing.Color.Transparent;
            this.rbnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbnOk.Image = ((System.Drawing.Image)(resources.GetObject("rbnOk.Image")));
            this.rbnOk.IsFlat = true;
            this.rbnOk.IsHover = false;
            this.rbnOk.IsPressed = false;
            this.rbnOk.Location = new System.Drawing.Point(653, 0);
            this.rbnOk.Margin = new System.Windows.Forms.Padding(1);
            this.rbnOk.Name = "rbnOk";
            this.rbnOk.Padding = new System.Windows.Forms.Padding(2);
            this.rbnOk.Size = new System.Drawing.Size(77, 69);
            this.rbnOk.TabIndex = 0;
            this.rbnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbnOk.Click += new System.EventHandler(this.rbnOk_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Symbol-Exclamation32.png");
            this.imageList1.Images.SetKeyName(1, "Symbol-Check32.png");
            this.imageList1.Images.SetKeyName(2, "Symbol-Error32.png");
            // 
            // FrmHarmonogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(198)))), ((int)(((byte)(207)))));
            this.ClientSize = new System.Drawing.Size(730, 572);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ribbonPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(581, 608);
            this.Name = "FrmHarmonogram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmHarmonogram";
            this.SizeChanged += new System.EventHandler(this.FrmHarmonogram_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ribbonGroupData.ResumeLayout(false);
            this.ribbonGroupData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHarmonogram)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private mRibbon.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DateTimePicker dateTimePickTo;
        private System.Windows.Forms.DateTimePicker dateTimePickFrom;
        private System.Windows.Forms.TextBox tbPlace;
        private System.Windows.Forms.TextBox tbOwner;
        private System.Windows.Forms.DataGridView dgvHarmonogram;
        private System.Windows.Forms.Label labProtocol;
        private System.Windows.Forms.Label labPlace;
        private System.Windows.Forms.CheckBox chbDate;
        private System.Windows.Forms.ComboBox cmbProtocol;
        private System.Windows.Forms.ComboBox cmbRange;
        private mRibbon.RibbonButton rbnPrint;
        private mRibbon.RibbonButton rbnOk;
        private NGridDrawer.Components.ReportDrawerComponent rDComponent;
        private NGridDrawer.Components.DataGridViewDrawerComponent dgvDrawerComponent;
        private System.Drawing.Printing.PrintDocument pDoc;
        private NGridDrawer.Components.DataGridViewAnnotatedDrawerComponent dgvAnnotatedDrawerComponent;
        private NGridDrawer.Components.DataGridViewNativeDrawerComponent dgvNativeDrawerComponent;
        private System.Windows.Forms.PrintDialog pDialog;
        private System.Windows.Forms.PrintPreviewDialog pPrevDialog;
        private mRibbon.RibbonButton rBDelHarmonogram;
        private mRibbon.RibbonButton btnAll;
        private mRibbon.RibbonButton btnFuture;
        private mRibbon.RibbonGroup ribbonGroupData;
        private System.Windows.Forms.Label labOwner;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox chbRed;
        private System.Windows.Forms.CheckBox chbYello;
        private System.Windows.Forms.Label labTo;
        private System.Windows.Forms.Label labFrom;
        private System.Windows.Forms.CheckBox chbGreen;
        private System.Windows.Forms.CheckBox chbPeriod;
    }
}
