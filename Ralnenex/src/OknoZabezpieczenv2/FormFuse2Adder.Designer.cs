namespace OknoZabezpieczenv2
{
    partial class FormFuse2Adder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFuse2Adder));
            this.ribbonPanel1 = new global::mRibbon.RibbonPanel(this.components);
            this.rbRemove = new global::mRibbon.RibbonButton();
            this.rbAdd = new global::mRibbon.RibbonButton();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.labFuse = new System.Windows.Forms.Label();
            this.ribbonPanel2 = new global::mRibbon.RibbonPanel(this.components);
            this.rbBack = new global::mRibbon.RibbonButton();
            this.rbCancle = new global::mRibbon.RibbonButton();
            this.rbOk = new global::mRibbon.RibbonButton();
            this.ribbonPanel3 = new global::mRibbon.RibbonPanel(this.components);
            this.radioBPrze = new System.Windows.Forms.RadioButton();
            this.radioBRcd = new System.Windows.Forms.RadioButton();
            this.cstTextBox1 = new CSTControls.cstTextBox();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.ribbonPanel2.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.rbRemove);
            this.ribbonPanel1.Controls.Add(this.rbAdd);
            this.ribbonPanel1.Controls.Add(this.dataGridView2);
            this.ribbonPanel1.Controls.Add(this.dataGridView1);
            this.ribbonPanel1.Controls.Add(this.labFuse);
            this.ribbonPanel1.Controls.Add(this.cstTextBox1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(363, 411);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // rbRemove
            // 
            this.rbRemove.BackColor = System.Drawing.Color.Transparent;
            this.rbRemove.Enabled = false;
            this.rbRemove.Image = ((System.Drawing.Image)(resources.GetObject("rbRemove.Image")));
            this.rbRemove.IsFlat = true;
            this.rbRemove.IsHover = false;
            this.rbRemove.IsPressed = false;
            this.rbRemove.Location = new System.Drawing.Point(161, 200);
            this.rbRemove.Margin = new System.Windows.Forms.Padding(1);
            this.rbRemove.Name = "rbRemove";
            this.rbRemove.Padding = new System.Windows.Forms.Padding(2);
            this.rbRemove.Size = new System.Drawing.Size(30, 71);
            this.rbRemove.TabIndex = 5;
            this.rbRemove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbRemove.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // rbAdd
            // 
            this.rbAdd.BackColor = System.Drawing.Color.Transparent;
            this.rbAdd.Enabled = false;
            this.rbAdd.Image = ((System.Drawing.Image)(resources.GetObject("rbAdd.Image")));
            this.rbAdd.IsFlat = true;
            this.rbAdd.IsHover = false;
            this.rbAdd.IsPressed = false;
            this.rbAdd.Location = new System.Drawing.Point(161, 127);
            this.rbAdd.Margin = new System.Windows.Forms.Padding(1);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Padding = new System.Windows.Forms.Padding(2);
            this.rbAdd.Size = new System.Drawing.Size(30, 71);
            this.rbAdd.TabIndex = 4;
            this.rbAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbAdd.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeight = 32;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Location = new System.Drawing.Point(192, 89);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(168, 262);
            this.dataGridView2.TabIndex = 3;
            this.dataGridView2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView2_CellPainting);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeight = 32;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Location = new System.Drawing.Point(3, 89);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(156, 262);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // labFuse
            // 
            this.labFuse.AutoSize = true;
            this.labFuse.BackColor = System.Drawing.Color.Transparent;
            this.labFuse.Location = new System.Drawing.Point(9, 38);
            this.labFuse.Name = "labFuse";
            this.labFuse.Size = new System.Drawing.Size(35, 13);
            this.labFuse.TabIndex = 1;
            this.labFuse.Text = "label1";
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Controls.Add(this.rbBack);
            this.ribbonPanel2.Controls.Add(this.rbCancle);
            this.ribbonPanel2.Controls.Add(this.rbOk);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 355);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Size = new System.Drawing.Size(363, 56);
            this.ribbonPanel2.TabIndex = 1;
            // 
            // rbBack
            // 
            this.rbBack.BackColor = System.Drawing.Color.Transparent;
            this.rbBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbBack.Image = ((System.Drawing.Image)(resources.GetObject("rbBack.Image")));
            this.rbBack.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbBack.IsFlat = true;
            this.rbBack.IsHover = false;
            this.rbBack.IsPressed = false;
            this.rbBack.Location = new System.Drawing.Point(132, 0);
            this.rbBack.Margin = new System.Windows.Forms.Padding(1);
            this.rbBack.Name = "rbBack";
            this.rbBack.Padding = new System.Windows.Forms.Padding(2);
            this.rbBack.Size = new System.Drawing.Size(77, 56);
            this.rbBack.TabIndex = 2;
            this.rbBack.Text = "ribbonButton1";
            this.rbBack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbBack.Click += new System.EventHandler(this.rbBack_Click);
            // 
            // rbCancle
            // 
            this.rbCancle.BackColor = System.Drawing.Color.Transparent;
            this.rbCancle.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbCancle.Image = ((System.Drawing.Image)(resources.GetObject("rbCancle.Image")));
            this.rbCancle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbCancle.IsFlat = true;
            this.rbCancle.IsHover = false;
            this.rbCancle.IsPressed = false;
            this.rbCancle.Location = new System.Drawing.Point(209, 0);
            this.rbCancle.Margin = new System.Windows.Forms.Padding(1);
            this.rbCancle.Name = "rbCancle";
            this.rbCancle.Padding = new System.Windows.Forms.Padding(2);
            this.rbCancle.Size = new System.Drawing.Size(77, 56);
            this.rbCancle.TabIndex = 1;
            this.rbCancle.Text = "ribbonButton4";
            this.rbCancle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbCancle.Click += new System.EventHandler(this.rbCancle_Click);
            // 
            // rbOk
            // 
            this.rbOk.BackColor = System.Drawing.Color.Transparent;
            this.rbOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbOk.Image = ((System.Drawing.Image)(resources.GetObject("rbOk.Image")));
            this.rbOk.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbOk.IsFlat = true;
            this.rbOk.IsHover = false;
            this.rbOk.IsPressed = false;
            this.rbOk.Location = new System.Drawing.Point(286, 0);
            this.rbOk.Margin = new System.Windows.Forms.Padding(1);
            this.rbOk.Name = "rbOk";
            this.rbOk.Padding = new System.Windows.Forms.Padding(2);
            this.rbOk.Size = new System.Drawing.Size(77, 56);
            this.rbOk.TabIndex = 0;
            this.rbOk.Text = "ribbonButton3";
            this.rbOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbOk.Click += new System.EventHandler(this.rbOk_Click);
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Controls.Add(this.radioBPrze);
            this.ribbonPanel3.Controls.Add(this.radioBRcd);
            this.ribbonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPanel3.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Size = new System.Drawing.Size(363, 35);
            this.ribbonPanel3.TabIndex = 2;
            // 
            // radioBPrze
            // 
            this.radioBPrze.AutoSize = true;
            this.radioBPrze.BackColor = System.Drawing.Color.Transparent;
            this.radioBPrze.Checked = true;
            this.radioBPrze.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioBPrze.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioBPrze.Location = new System.Drawing.Point(115, 9);
            this.radioBPrze.Name = "radioBPrze";
            this.radioBPrze.Size = new System.Drawing.Size(100, 20);
            this.radioBPrze.TabIndex = 1;
            this.radioBPrze.TabStop = true;
            this.radioBPrze.Text = "radioButton2";
            this.radioBPrze.UseVisualStyleBackColor = false;
            // 
            // radioBRcd
            // 
            this.radioBRcd.AutoSize = true;
            this.radioBRcd.BackColor = System.Drawing.Color.Transparent;
            this.radioBRcd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioBRcd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioBRcd.Location = new System.Drawing.Point(13, 9);
            this.radioBRcd.Name = "radioBRcd";
            this.radioBRcd.Size = new System.Drawing.Size(100, 20);
            this.radioBRcd.TabIndex = 0;
            this.radioBRcd.Text = "radioButton1";
            this.radioBRcd.UseVisualStyleBackColor = false;
            this.radioBRcd.CheckedChanged += new System.EventHandler(this.radioBRcd_CheckedChanged);
            // 
            // cstTextBox1
            // 
            this.cstTextBox1.BorderColor = System.Drawing.Color.Black;
            this.cstTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cstTextBox1.Location = new System.Drawing.Point(14, 54);
            this.cstTextBox1.MaxLength = 32767;
            this.cstTextBox1.Multiline = true;
            this.cstTextBox1.Name = "cstTextBox1";
            this.cstTextBox1.SelectedText = "";
            this.cstTextBox1.SelectionLength = 0;
            this.cstTextBox1.SelectionStart = 0;
            this.cstTextBox1.Size = new System.Drawing.Size(332, 29);
            this.cstTextBox1.TabIndex = 0;
            this.cstTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cstTextBox1.OnTextChange += new CSTControls.cstTextBox.TextChangedHandler(this.cstTextBox1_OnTextChange);
            // 
            // FormFuse2Adder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 411);
            this.Controls.Add(this.ribbonPanel3);
            this.Controls.Add(this.ribbonPanel2);
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFuse2Adder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormFuse2Adder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFuse2Adder_FormClosing);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel3.ResumeLayout(false);
            this.ribbonPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private mRibbon.RibbonPanel ribbonPanel1;
        private mRibbon.RibbonPanel ribbonPanel2;
        private global::mRibbon.RibbonPanel ribbonPanel3;
        private System.Windows.Forms.RadioButton radioBPrze;
        private System.Windows.Forms.RadioButton radioBRcd;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label labFuse;
        private CSTControls.cstTextBox cstTextBox1;
        private global::mRibbon.RibbonButton rbRemove;
        private global::mRibbon.RibbonButton rbAdd;
        private global::mRibbon.RibbonButton rbCancle;
        private global::mRibbon.RibbonButton rbOk;
        private global::mRibbon.RibbonButton rbBack;


    }
}
