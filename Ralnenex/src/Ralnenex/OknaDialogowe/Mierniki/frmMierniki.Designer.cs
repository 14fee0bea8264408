using RalneNex;

namespace RalneNex.OknaDialogowe.Mierniki
{
    partial class frmMierniki
    {
        private mRibbon.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private mRibbon.RibbonButton ribbonButtonSelect;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private mRibbon.RibbonButton ribbonButtonFind;
        private mRibbon.RibbonButton ribbonButtonDodajMiernik;
        private mRibbon.RibbonButton ribbonButtonUsunMiernik;
        private mRibbon.RibbonLine ribbonLine1;
        private System.Windows.Forms.TextBox textBox1;
        private mRibbon.RibbonGroup ribbonGroupMiernik;
        private mRibbon.RibbonButton ribbonButtonEdytujMiernik;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMierniki));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ribbonButtonSelect = new mRibbon.RibbonButton();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.ribbonButtonFind = new mRibbon.RibbonButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ribbonGroupMiernik = new mRibbon.RibbonGroup();
            this.ribbonButtonEdytujMiernik = new mRibbon.RibbonButton();
            this.ribbonButtonDodajMiernik = new mRibbon.RibbonButton();
            this.ribbonButtonUsunMiernik = new mRibbon.RibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.ribbonGroupMiernik.SuspendLayout();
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
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.flowLayoutPanel1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.flowLayoutPanel1.Controls.Add(this.ribbonGroupMiernik);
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
            // ribbonGroupMiernik
            // 
            this.ribbonGroupMiernik.Controls.Add(this.ribbonButtonEdytujMiernik);
            this.ribbonGroupMiernik.Controls.Add(this.ribbonButtonDodajMiernik);
            this.ribbonGroupMiernik.Controls.Add(this.ribbonButtonUsunMiernik);
            this.ribbonGroupMiernik.Location = new System.Drawing.Point(410, 1);
            this.ribbonGroupMiernik.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupMiernik.Name = "ribbonGroupMiernik";
            this.ribbonGroupMiernik.Size = new System.Drawing.Size(182, 80);
            this.ribbonGroupMiernik.TabIndex = 7;
            this.ribbonGroupMiernik.TabStop = false;
            this.ribbonGroupMiernik.Text = "ribbonGroupMiernik";
            // 
            // ribbonButtonEdytujMiernik
            // 
            this.ribbonButtonEdytujMiernik.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ribbonButtonEdytujMiernik.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonEdytujMiernik.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonEdytujMiernik.Image")));
            this.ribbonButtonEdytujMiernik.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonEdytujMiernik.IsFlat = true;
            this.ribbonButtonEdytujMiernik.IsHover = false;
            this.ribbonButtonEdytujMiernik.IsPressed = false;
            this.ribbonButtonEdytujMiernik.Location = new System.Drawing.Point(63, 2);
            this.ribbonButtonEdytujMiernik.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonEdytujMiernik.Name = "ribbonButtonEdytujMiernik";
            this.ribbonButtonEdytujMiernik.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonEdytujMiernik.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonEdytujMiernik.TabIndex = 4;
            this.ribbonButtonEdytujMiernik.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonEdytujMiernik.Click += new System.EventHandler(this.ribbonButtonEdytujOsobe_Click);
            // 
            // ribbonButtonDodajMiernik
            // 
            this.ribbonButtonDodajMiernik.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ribbonButtonDodajMiernik.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonDodajMiernik.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonDodajMiernik.Image")));
            this.ribbonButtonDodajMiernik.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonDodajMiernik.IsFlat = true;
            this.ribbonButtonDodajMiernik.IsHover = false;
            this.ribbonButtonDodajMiernik.IsPressed = false;
            this.ribbonButtonDodajMiernik.Location = new System.Drawing.Point(4, 2);
            this.ribbonButtonDodajMiernik.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonDodajMiernik.Name = "ribbonButtonDodajMiernik";
            this.ribbonButtonDodajMiernik.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonDodajMiernik.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonDodajMiernik.TabIndex = 2;
            this.ribbonButtonDodajMiernik.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonDodajMiernik.Click += new System.EventHandler(this.ribbonButtonDodajOsobe_Click);
            // 
            // ribbonButtonUsunMiernik
            // 
            this.ribbonButtonUsunMiernik.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ribbonButtonUsunMiernik.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonUsunMiernik.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonUsunMiernik.Image")));
            this.ribbonButtonUsunMiernik.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonUsunMiernik.IsFlat = true;
            this.ribbonButtonUsunMiernik.IsHover = false;
            this.ribbonButtonUsunMiernik.IsPressed = false;
            this.ribbonButtonUsunMiernik.Location = new System.Drawing.Point(122, 2);
            this.ribbonButtonUsunMiernik.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonUsunMiernik.Name = "ribbonButtonUsunMiernik";
            this.ribbonButtonUsunMiernik.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonUsunMiernik.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonUsunMiernik.TabIndex = 3;
            this.ribbonButtonUsunMiernik.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonUsunMiernik.Click += new System.EventHandler(this.ribbonButtonUsunOsobe_Click);
            // 
            // frmMierniki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 376);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ribbonPanel1);
            this.MaximizeBox = false;
            this.Name = "frmMierniki";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmMierniki";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ribbonGroupMiernik.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
