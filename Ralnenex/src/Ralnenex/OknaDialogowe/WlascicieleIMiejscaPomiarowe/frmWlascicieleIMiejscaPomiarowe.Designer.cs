using System.Drawing;

namespace RalneNex.OknaDialogowe.WlascicieleIMiejscaPomiarowe
{
    partial class frmWlascicieleIMiejscaPomiarowe
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWlascicieleIMiejscaPomiarowe));
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ribbonButtonSelect = new mRibbon.RibbonButton();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.ribbonButtonFind = new mRibbon.RibbonButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ribbonGroupWlasciciel = new mRibbon.RibbonGroup();
            this.ribbonButtonEdytujWlasciciela = new mRibbon.RibbonButton();
            this.ribbonButtonDodajWlasciciela = new mRibbon.RibbonButton();
            this.ribbonButtonUsunWlasciciela = new mRibbon.RibbonButton();
            this.ribbonGroupMiejsce = new mRibbon.RibbonGroup();
            this.ribbonButtonEdytujMiejsce = new mRibbon.RibbonButton();
            this.ribbonButtonDodajMiejsce = new mRibbon.RibbonButton();
            this.ribbonButtonUsunMiejsce = new mRibbon.RibbonButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.ribbonPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.ribbonGroupWlasciciel.SuspendLayout();
            this.ribbonGroupMiejsce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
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
            this.flowLayoutPanel1.Controls.Add(this.ribbonGroupMiejsce);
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
            this.ribbonGroupWlasciciel.Controls.Add(this.ribbonButtonEdytujWlasciciela);
            this.ribbonGroupWlasciciel.Controls.Add(this.ribbonButtonDodajWlasciciela);
            this.ribbonGroupWlasciciel.Controls.Add(this.ribbonButtonUsunWlasciciela);
            this.ribbonGroupWlasciciel.Location = new System.Drawing.Point(410, 1);
            this.ribbonGroupWlasciciel.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupWlasciciel.Name = "ribbonGroupWlasciciel";
            this.ribbonGroupWlasciciel.Size = new System.Drawing.Size(182, 80);
            this.ribbonGroupWlasciciel.TabIndex = 7;
            this.ribbonGroupWlasciciel.TabStop = false;
            this.ribbonGroupWlasciciel.Text = "ribbonGroupWlasciciel";
            // 
            // ribbonButtonEdytujWlasciciela
            // 
            this.ribbonButtonEdytujWlasciciela.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonEdytujWlasciciela.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonEdytujWlasciciela.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonEdytujWlasciciela.Image")));
            this.ribbonButtonEdytujWlasciciela.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonEdytujWlasciciela.IsFlat = true;
            this.ribbonButtonEdytujWlasciciela.IsHover = false;
            this.ribbonButtonEdytujWlasciciela.IsPressed = false;
            this.ribbonButtonEdytujWlasciciela.Location = new System.Drawing.Point(63, 2);
            this.ribbonButtonEdytujWlasciciela.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonEdytujWlasciciela.Name = "ribbonButtonEdytujWlasciciela";
            this.ribbonButtonEdytujWlasciciela.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonEdytujWlasciciela.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonEdytujWlasciciela.TabIndex = 4;
            this.ribbonButtonEdytujWlasciciela.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonEdytujWlasciciela.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // ribbonButtonDodajWlasciciela
            // 
            this.ribbonButtonDodajWlasciciela.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonDodajWlasciciela.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonDodajWlasciciela.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonDodajWlasciciela.Image")));
            this.ribbonButtonDodajWlasciciela.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonDodajWlasciciela.IsFlat = true;
            this.ribbonButtonDodajWlasciciela.IsHover = false;
            this.ribbonButtonDodajWlasciciela.IsPressed = false;
            this.ribbonButtonDodajWlasciciela.Location = new System.Drawing.Point(4, 2);
            this.ribbonButtonDodajWlasciciela.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonDodajWlasciciela.Name = "ribbonButtonDodajWlasciciela";
            this.ribbonButtonDodajWlasciciela.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonDodajWlasciciela.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonDodajWlasciciela.TabIndex = 2;
            this.ribbonButtonDodajWlasciciela.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonDodajWlasciciela.Click += new System.EventHandler(this.ribbonButtonDodajWlasciciela_Click);
            // 
            // ribbonButtonUsunWlasciciela
            // 
            this.ribbonButtonUsunWlasciciela.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonUsunWlasciciela.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonUsunWlasciciela.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonUsunWlasciciela.Image")));
            this.ribbonButtonUsunWlasciciela.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonUsunWlasciciela.IsFlat = true;
            this.ribbonButtonUsunWlasciciela.IsHover = false;
            this.ribbonButtonUsunWlasciciela.IsPressed = false;
            this.ribbonButtonUsunWlasciciela.Location = new System.Drawing.Point(122, 2);
            this.ribbonButtonUsunWlasciciela.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonUsunWlasciciela.Name = "ribbonButtonUsunWlasciciela";
            this.ribbonButtonUsunWlasciciela.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonUsunWlasciciela.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonUsunWlasciciela.TabIndex = 3;
            this.ribbonButtonUsunWlasciciela.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonUsunWlasciciela.Click += new System.EventHandler(this.ribbonButtonUsunWlasciciela_Click);
            // 
            // ribbonGroupMiejsce
            // 
            this.ribbonGroupMiejsce.Controls.Add(this.ribbonButtonEdytujMiejsce);
            this.ribbonGroupMiejsce.Controls.Add(this.ribbonButtonDodajMiejsce);
            this.ribbonGroupMiejsce.Controls.Add(this.ribbonButtonUsunMiejsce);
            this.ribbonGroupMiejsce.Location = new System.Drawing.Point(594, 1);
            this.ribbonGroupMiejsce.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroupMiejsce.Name = "ribbonGroupMiejsce";
            this.ribbonGroupMiejsce.Size = new System.Drawing.Size(182, 80);
            this.ribbonGroupMiejsce.TabIndex = 8;
            this.ribbonGroupMiejsce.TabStop = false;
            this.ribbonGroupMiejsce.Text = "ribbonGroup1";
            // 
            // ribbonButtonEdytujMiejsce
            // 
            this.ribbonButtonEdytujMiejsce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonEdytujMiejsce.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonEdytujMiejsce.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonEdytujMiejsce.Image")));
            this.ribbonButtonEdytujMiejsce.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonEdytujMiejsce.IsFlat = true;
            this.ribbonButtonEdytujMiejsce.IsHover = false;
            this.ribbonButtonEdytujMiejsce.IsPressed = false;
            this.ribbonButtonEdytujMiejsce.Location = new System.Drawing.Point(63, 2);
            this.ribbonButtonEdytujMiejsce.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonEdytujMiejsce.Name = "ribbonButtonEdytujMiejsce";
            this.ribbonButtonEdytujMiejsce.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonEdytujMiejsce.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonEdytujMiejsce.TabIndex = 4;
            this.ribbonButtonEdytujMiejsce.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonEdytujMiejsce.Click += new System.EventHandler(this.ribbonButtonEdytujMiejsce_Click);
            // 
            // ribbonButtonDodajMiejsce
            // 
            this.ribbonButtonDodajMiejsce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonDodajMiejsce.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonDodajMiejsce.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonDodajMiejsce.Image")));
            this.ribbonButtonDodajMiejsce.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonDodajMiejsce.IsFlat = true;
            this.ribbonButtonDodajMiejsce.IsHover = false;
            this.ribbonButtonDodajMiejsce.IsPressed = false;
            this.ribbonButtonDodajMiejsce.Location = new System.Drawing.Point(4, 2);
            this.ribbonButtonDodajMiejsce.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonDodajMiejsce.Name = "ribbonButtonDodajMiejsce";
            this.ribbonButtonDodajMiejsce.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonDodajMiejsce.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonDodajMiejsce.TabIndex = 2;
            this.ribbonButtonDodajMiejsce.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonDodajMiejsce.Click += new System.EventHandler(this.ribbonButtonDodajMiejsce_Click);
            // 
            // ribbonButtonUsunMiejsce
            // 
            this.ribbonButtonUsunMiejsce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButtonUsunMiejsce.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonUsunMiejsce.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonUsunMiejsce.Image")));
            this.ribbonButtonUsunMiejsce.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonUsunMiejsce.IsFlat = true;
            this.ribbonButtonUsunMiejsce.IsHover = false;
            this.ribbonButtonUsunMiejsce.IsPressed = false;
            this.ribbonButtonUsunMiejsce.Location = new System.Drawing.Point(122, 2);
            this.ribbonButtonUsunMiejsce.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonUsunMiejsce.Name = "ribbonButtonUsunMiejsce";
            this.ribbonButtonUsunMiejsce.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonUsunMiejsce.Size = new System.Drawing.Size(57, 60);
            this.ribbonButtonUsunMiejsce.TabIndex = 3;
            this.ribbonButtonUsunMiejsce.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonUsunMiejsce.Click += new System.EventHandler(this.ribbonButtonUsunMiejsce_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(849, 197);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 82);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView2);
            this.splitContainer1.Size = new System.Drawing.Size(849, 294);
            this.splitContainer1.SplitterDistance = 197;
            this.splitContainer1.TabIndex = 2;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(0, 0);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(849, 93);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView2.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseDoubleClick);
            // 
            // frmWlascicieleIMiejscaPomiarowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 376);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ribbonPanel1);
            this.Name = "frmWlascicieleIMiejscaPomiarowe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmObiektyPomiarowe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWlascicieleIMiejscaPomiarowe_FormClosing);
            this.ribbonPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ribbonGroupWlasciciel.ResumeLayout(false);
            this.ribbonGroupMiejsce.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private mRibbon.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private mRibbon.RibbonButton ribbonButtonSelect;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private mRibbon.RibbonButton ribbonButtonFind;
        private mRibbon.RibbonButton ribbonButtonDodajWlasciciela;
        private mRibbon.RibbonButton ribbonButtonUsunWlasciciela;
        private mRibbon.RibbonLine ribbonLine1;
        private System.Windows.Forms.TextBox textBox1;
        private mRibbon.RibbonGroup ribbonGroupWlasciciel;
        private mRibbon.RibbonButton ribbonButtonEdytujWlasciciela;
        private mRibbon.RibbonGroup ribbonGroupMiejsce;
        private mRibbon.RibbonButton ribbonButtonEdytujMiejsce;
        private mRibbon.RibbonButton ribbonButtonDodajMiejsce;
        private mRibbon.RibbonButton ribbonButtonUsunMiejsce;



    }
}
