namespace RalneNex.OknaDialogowe.Pomiarowcy
{
    partial class frmPomiarowcy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPomiarowcy));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ribbonButtonSelect = new mRibbon.RibbonButton();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.ribbonButtonFind = new mRibbon.RibbonButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ribbonGroupWlasciciel = new mRibbon.RibbonGroup();
            this.ribbonButtonEdytujOsobe = new mRibbon.RibbonButton();
            this.ribbonButtonDodajOsobe = new mRibbon.RibbonButton();
            this.ribbonButtonUsunOsobe = new mRibbon.RibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.ribbonGroupWlasciciel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 82);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(849, 294);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.flowLayoutPanel1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPanel1.Flat = false;
            this.ribbonPanel1.FlatBorder = false;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(849, 82);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.ribbonButtonSelect);
            this.flowLayoutPanel1.Controls.Add(this.ribbonLine1);
            this.flowLayoutPanel1.Controls.Add(this.ribbonButtonFind);
            this.flowLayoutPanel1.Controls.Add(this.textBox1);
            this.flowLayoutPanel1.Controls.Add(this.ribbonGroupWlasciciel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(849, 82);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // ribbonButtonSelect
            // 
            this.ribbonButtonSelect.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonSelect.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonSelect.Image")));
            this.ribbonButtonSelect.IsFlat = true;
            this.ribbonButtonSelect.IsHover = false;
            this.ribbonButtonSelect.IsPressed = false;
            this.ribbonButtonSelect.Location = new System.Drawing.Point(1, 1);
            this.ribbonButtonSelect.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonSelect.Name = "ribbonButtonSelect";
            this.ribbonButtonSelect.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonSelect.Size = new System.Drawing.Size(83, 77);
            this.ribbonButtonSelect.TabIndex = 0;
            this.ribbonButtonSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonSelect.Click += new System.EventHandler(this.ribbonButtonSelect_Click);
            // 
            // ribbonLine1
            // 
            this.ribbonLine1.Location = new System.Drawing.Point(88, 3);
            this.ribbonLine1.Name = "ribbonLine1";
            this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ribbonLine1.Size = new System.Drawing.Size(10, 73);
            this.ribbonLine1.TabIndex = 5;
            this.ribbonLine1.Text = "ribbonLine1";
            // 
            // ribbonButtonFind
            // 
            this.ribbonButtonFind.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonFind.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonFind.Image")));
            this.ribbonButtonFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonFind.IsFlat = false;
            this.ribbonButtonFind.IsHover = false;
            this.ribbonButtonFind.IsPressed = false;
            this.ribbonButtonFind.Location = new System.Drawing.Point(102, 1);
            this.ribbonButtonFind.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonFind.Name = "ribbonButtonFind";
            this.ribbonButtonFind.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonFind.Size = new System.Drawing.Size(200, 77);
            this.ribbonButtonFind.TabIndex = 1;
            this.ribbonButtonFind.Text = "ribbonButtonFind";
            this.ribbonButtonFind.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonFind.Click += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(306, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 6;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // ribbonGroupWlasciciel
            // 
            this.ribbonGroupWlasciciel.Controls.Add(this.ribbonButtonEdytujOsobe);
            this.ribbonGroupWlasciciel.Controls.Add(this.ribbonButtonDodajOsobe);
            this.ribbonGroupWlasciciel.Controls.Add(this.ribbonButtonUsunOsobe);
            this.ribbonGroupWlasciciel.Location = new System.Drawing.Point(410, 1);
            this.ribbonGroupWlasciciel.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupWlasciciel.Name = "ribbonGroupWlasciciel";
            this.ribbonGroupWlasciciel.Size = new System.Drawing.Size(182, 80);
            this.ribbonGroupWlasciciel.TabIndex = 7;
            this.ribbonGroupWlasciciel.TabStop = false;
            this.ribbonGroupWlasciciel.Text = "ribbonGroupWlasciciel";
            // 
            // ribbonButtonEdytujOsobe
            // 
            this.ribbonButtonEdytujOsobe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonEdytujOsobe.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonEdytujOsobe.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonEdytujOsobe.Image")));
            this.ribbonButtonEdytujOsobe.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonEdytujOsobe.IsFlat = true;
            this.ribbonButtonEdytujOsobe.IsHover = false;
            this.ribbonButtonEdytujOsobe.IsPressed = false;
            this.ribbonButtonEdytujOsobe.Location = new System.Drawing.Point(63, 2);
            this.ribbonButtonEdytujOsobe.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonEdytujOsobe.Name = "ribbonButtonEdytujOsobe";
            this.ribbonButtonEdytujOsobe.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonEdytujOsobe.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonEdytujOsobe.TabIndex = 4;
            this.ribbonButtonEdytujOsobe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonEdytujOsobe.Click += new System.EventHandler(this.ribbonButtonEdytujOsobe_Click);
            // 
            // ribbonButtonDodajOsobe
            // 
            this.ribbonButtonDodajOsobe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonDodajOsobe.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonDodajOsobe.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonDodajOsobe.Image")));
            this.ribbonButtonDodajOsobe.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonDodajOsobe.IsFlat = true;
            this.ribbonButtonDodajOsobe.IsHover = false;
            this.ribbonButtonDodajOsobe.IsPressed = false;
            this.ribbonButtonDodajOsobe.Location = new System.Drawing.Point(4, 2);
            this.ribbonButtonDodajOsobe.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonDodajOsobe.Name = "ribbonButtonDodajOsobe";
            this.ribbonButtonDodajOsobe.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonDodajOsobe.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonDodajOsobe.TabIndex = 2;
            this.ribbonButtonDodajOsobe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonDodajOsobe.Click += new System.EventHandler(this.ribbonButtonDodajOsobe_Click);
            // 
            // ribbonButtonUsunOsobe
            // 
            this.ribbonButtonUsunOsobe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonUsunOsobe.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonUsunOsobe.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonUsunOsobe.Image")));
            this.ribbonButtonUsunOsobe.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonUsunOsobe.IsFlat = true;
            this.ribbonButtonUsunOsobe.IsHover = false;
            this.ribbonButtonUsunOsobe.IsPressed = false;
            this.ribbonButtonUsunOsobe.Location = new System.Drawing.Point(122, 2);
            this.ribbonButtonUsunOsobe.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonUsunOsobe.Name = "ribbonButtonUsunOsobe";
            this.ribbonButtonUsunOsobe.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonUsunOsobe.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonUsunOsobe.TabIndex = 3;
            this.ribbonButtonUsunOsobe.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonUsunOsobe.Click += new System.EventHandler(this.ribbonButtonUsunOsobe_Click);
            // 
            // frmPomiarowcy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 376);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ribbonPanel1);
            this.MinimizeBox = false;
            this.Name = "frmPomiarowcy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPomiarowcy";
            this.Shown += new System.EventHandler(this.frmPomiarowcy_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPomiarowcy_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ribbonGroupWlasciciel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private mRibbon.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private mRibbon.RibbonButton ribbonButtonSelect;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private mRibbon.RibbonButton ribbonButtonFind;
        private mRibbon.RibbonButton ribbonButtonDodajOsobe;
        private mRibbon.RibbonButton ribbonButtonUsunOsobe;
        private mRibbon.RibbonLine ribbonLine1;
        private System.Windows.Forms.TextBox textBox1;
        private mRibbon.RibbonGroup ribbonGroupWlasciciel;
        private mRibbon.RibbonButton ribbonButtonEdytujOsobe;
    }
}
