namespace EditTytul
{
    partial class EditTytul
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTytul));
            this.labelStyl = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.GlassComboBox = new System.Windows.Forms.ComboBox();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButton2 = new mRibbon.RibbonButton();
            this.chbHarmonogram = new System.Windows.Forms.CheckBox();
            this.checkBoxShowConst = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelTresc = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.checkBoxDataBadania = new System.Windows.Forms.CheckBox();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.GlassButton2 = new mRibbon.RibbonButton();
            this.GlassButton1 = new mRibbon.RibbonButton();
            this.ribbonPanel2 = new mRibbon.RibbonPanel(this.components);
            this.Caption = new System.Windows.Forms.Label();
            this.ribbonButton1 = new mRibbon.RibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStyl
            // 
            this.labelStyl.AutoSize = true;
            this.labelStyl.BackColor = System.Drawing.Color.Transparent;
            this.labelStyl.Location = new System.Drawing.Point(11, 6);
            this.labelStyl.Name = "labelStyl";
            this.labelStyl.Size = new System.Drawing.Size(46, 13);
            this.labelStyl.TabIndex = 14;
            this.labelStyl.Text = "labelStyl";
            this.labelStyl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(379, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 52);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // GlassComboBox
            // 
            this.GlassComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.GlassComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.GlassComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.GlassComboBox.FormattingEnabled = true;
            this.GlassComboBox.Location = new System.Drawing.Point(12, 96);
            this.GlassComboBox.Name = "GlassComboBox";
            this.GlassComboBox.Size = new System.Drawing.Size(405, 21);
            this.GlassComboBox.TabIndex = 12;
            this.GlassComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GlassComboBox_KeyDown);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButton2);
            this.ribbonPanel1.Controls.Add(this.chbHarmonogram);
            this.ribbonPanel1.Controls.Add(this.checkBoxShowConst);
            this.ribbonPanel1.Controls.Add(this.comboBox1);
            this.ribbonPanel1.Controls.Add(this.labelTresc);
            this.ribbonPanel1.Controls.Add(this.dateTimePicker1);
            this.ribbonPanel1.Controls.Add(this.checkBoxDataBadania);
            this.ribbonPanel1.Controls.Add(this.ribbonLine1);
            this.ribbonPanel1.Controls.Add(this.labelStyl);
            this.ribbonPanel1.Controls.Add(this.pictureBox1);
            this.ribbonPanel1.Controls.Add(this.GlassButton2);
            this.ribbonPanel1.Controls.Add(this.GlassComboBox);
            this.ribbonPanel1.Controls.Add(this.GlassButton1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 23);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(451, 228);
            this.ribbonPanel1.TabIndex = 15;
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButton2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.Image")));
            this.ribbonButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButton2.IsFlat = true;
            this.ribbonButton2.IsHover = false;
            this.ribbonButton2.IsPressed = false;
            this.ribbonButton2.Location = new System.Drawing.Point(418, 88);
            this.ribbonButton2.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton2.Size = new System.Drawing.Size(30, 35);
            this.ribbonButton2.TabIndex = 22;
            this.ribbonButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton2.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // chbHarmonogram
            // 
            this.chbHarmonogram.AutoSize = true;
            this.chbHarmonogram.BackColor = System.Drawing.Color.Transparent;
            this.chbHarmonogram.Location = new System.Drawing.Point(221, 147);
            this.chbHarmonogram.Name = "chbHarmonogram";
            this.chbHarmonogram.Size = new System.Drawing.Size(110, 17);
            this.chbHarmonogram.TabIndex = 21;
            this.chbHarmonogram.Text = "chbHarmonogram";
            this.chbHarmonogram.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowConst
            // 
            this.checkBoxShowConst.AutoSize = true;
            this.checkBoxShowConst.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowConst.Location = new System.Drawing.Point(221, 123);
            this.checkBoxShowConst.Name = "checkBoxShowConst";
            this.checkBoxShowConst.Size = new System.Drawing.Size(128, 17);
            this.checkBoxShowConst.TabIndex = 20;
            this.checkBoxShowConst.Text = "checkBoxShowConst";
            this.checkBoxShowConst.UseVisualStyleBackColor = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(15, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(189, 21);
            this.comboBox1.TabIndex = 19;
            // 
            // labelTresc
            // 
            this.labelTresc.AutoSize = true;
            this.labelTresc.BackColor = System.Drawing.Color.Transparent;
            this.labelTresc.Location = new System.Drawing.Point(12, 80);
            this.labelTresc.Name = "labelTresc";
            this.labelTresc.Size = new System.Drawing.Size(56, 13);
            this.labelTresc.TabIndex = 18;
            this.labelTresc.Text = "labelTresc";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(14, 144);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker1.TabIndex = 17;
            // 
            // checkBoxDataBadania
            // 
            this.checkBoxDataBadania.AutoSize = true;
            this.checkBoxDataBadania.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDataBadania.Location = new System.Drawing.Point(14, 123);
            this.checkBoxDataBadania.Name = "checkBoxDataBadania";
            this.checkBoxDataBadania.Size = new System.Drawing.Size(136, 17);
            this.checkBoxDataBadania.TabIndex = 16;
            this.checkBoxDataBadania.Text = "checkBoxDataBadania";
            this.checkBoxDataBadania.UseVisualStyleBackColor = false;
            this.checkBoxDataBadania.CheckedChanged += new System.EventHandler(this.checkBoxDataBadania_CheckedChanged);
            // 
            // ribbonLine1
            // 
            this.ribbonLine1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine1.Location = new System.Drawing.Point(3, 166);
            this.ribbonLine1.Name = "ribbonLine1";
            this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ribbonLine1.Size = new System.Drawing.Size(445, 10);
            this.ribbonLine1.TabIndex = 15;
            this.ribbonLine1.Text = "ribbonLine1";
            // 
            // GlassButton2
            // 
            this.GlassButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GlassButton2.BackColor = System.Drawing.Color.Transparent;
            this.GlassButton2.IsFlat = false;
            this.GlassButton2.IsHover = false;
            this.GlassButton2.IsPressed = false;
            this.GlassButton2.Location = new System.Drawing.Point(340, 180);
            this.GlassButton2.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButton2.Name = "GlassButton2";
            this.GlassButton2.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButton2.Size = new System.Drawing.Size(101, 38);
            this.GlassButton2.TabIndex = 6;
            this.GlassButton2.Text = "GlassButton2";
            this.GlassButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.GlassButton2.Click += new System.EventHandler(this.button2_Click);
            // 
            // GlassButton1
            // 
            this.GlassButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GlassButton1.BackColor = System.Drawing.Color.Transparent;
            this.GlassButton1.IsFlat = false;
            this.GlassButton1.IsHover = false;
            this.GlassButton1.IsPressed = false;
            this.GlassButton1.Location = new System.Drawing.Point(237, 180);
            this.GlassButton1.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButton1.Name = "GlassButton1";
            this.GlassButton1.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButton1.Size = new System.Drawing.Size(101, 38);
            this.GlassButton1.TabIndex = 5;
            this.GlassButton1.Text = "GlassButton1";
            this.GlassButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.GlassButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Controls.Add(this.Caption);
            this.ribbonPanel2.Controls.Add(this.ribbonButton1);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Size = new System.Drawing.Size(451, 23);
            this.ribbonPanel2.TabIndex = 16;
            this.ribbonPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ribbonPanel2_MouseMove);
            this.ribbonPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonPanel2_MouseDown);
            this.ribbonPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ribbonPanel2_MouseUp);
            // 
            // Caption
            // 
            this.Caption.AutoSize = true;
            this.Caption.BackColor = System.Drawing.Color.Transparent;
            this.Caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Caption.Location = new System.Drawing.Point(3, 3);
            this.Caption.Name = "Caption";
            this.Caption.Size = new System.Drawing.Size(50, 13);
            this.Caption.TabIndex = 1;
            this.Caption.Text = "Caption";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(421, 1);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(29, 21);
            this.ribbonButton1.TabIndex = 0;
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // EditTytul
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(451, 251);
            this.Controls.Add(this.ribbonPanel1);
            this.Controls.Add(this.ribbonPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTytul";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.KrookooEditDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelStyl;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.ComboBox GlassComboBox;
        private mRibbon.RibbonPanel ribbonPanel1;
        private mRibbon.RibbonButton GlassButton2;
        private mRibbon.RibbonButton GlassButton1;
        private mRibbon.RibbonPanel ribbonPanel2;
        private mRibbon.RibbonButton ribbonButton1;
        private mRibbon.RibbonLine ribbonLine1;
        private System.Windows.Forms.Label Caption;
        private System.Windows.Forms.Label labelTresc;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        public System.Windows.Forms.CheckBox checkBoxDataBadania;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.CheckBox checkBoxShowConst;
        private System.Windows.Forms.CheckBox chbHarmonogram;
        private mRibbon.RibbonButton ribbonButton2;
    }
}
