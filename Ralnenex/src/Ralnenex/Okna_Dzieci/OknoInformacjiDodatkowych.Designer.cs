namespace RalneNex.Okna_Dzieci
{
    partial class OknoInformacjiDodatkowych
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoInformacjiDodatkowych));
            this.CaptionInstrukcja = new System.Windows.Forms.Label();
            this.textBoxUwagi = new System.Windows.Forms.TextBox();
            this.ribbonPanel1 = new System.Windows.Forms.Panel();
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rBClose = new mRibbon.RibbonButton();
            this.rBErase = new mRibbon.RibbonButton();
            this.rBAdd = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // CaptionInstrukcja
            // 
            this.CaptionInstrukcja.BackColor = System.Drawing.Color.Transparent;
            this.CaptionInstrukcja.Location = new System.Drawing.Point(11, 9);
            this.CaptionInstrukcja.Name = "CaptionInstrukcja";
            this.CaptionInstrukcja.Size = new System.Drawing.Size(347, 45);
            this.CaptionInstrukcja.TabIndex = 9;
            this.CaptionInstrukcja.Text = "label1";
            // 
            // textBoxUwagi
            // 
            this.textBoxUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUwagi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUwagi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxUwagi.Location = new System.Drawing.Point(3, 53);
            this.textBoxUwagi.Multiline = true;
            this.textBoxUwagi.Name = "textBoxUwagi";
            this.textBoxUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxUwagi.Size = new System.Drawing.Size(446, 158);
            this.textBoxUwagi.TabIndex = 1;
            this.textBoxUwagi.Text = "aaaaa bbb\r\njj";
            this.textBoxUwagi.TextChanged += new System.EventHandler(this.textBoxUwagi_TextChanged);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButton1);
            this.ribbonPanel1.Controls.Add(this.pictureBox1);
            this.ribbonPanel1.Controls.Add(this.rBClose);
            this.ribbonPanel1.Controls.Add(this.rBErase);
            this.ribbonPanel1.Controls.Add(this.rBAdd);
            this.ribbonPanel1.Controls.Add(this.textBoxUwagi);
            this.ribbonPanel1.Controls.Add(this.CaptionInstrukcja);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(453, 266);
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(241, 213);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(62, 52);
            this.ribbonButton1.TabIndex = 14;
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(399, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 46);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // rBClose
            // 
            this.rBClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rBClose.Image = ((System.Drawing.Image)(resources.GetObject("rBClose.Image")));
            this.rBClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBClose.IsFlat = false;
            this.rBClose.IsHover = false;
            this.rBClose.IsPressed = false;
            this.rBClose.Location = new System.Drawing.Point(393, 212);
            this.rBClose.Margin = new System.Windows.Forms.Padding(1);
            this.rBClose.Name = "rBClose";
            this.rBClose.Padding = new System.Windows.Forms.Padding(2);
            this.rBClose.Size = new System.Drawing.Size(56, 52);
            this.rBClose.TabIndex = 12;
            this.rBClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // rBErase
            // 
            this.rBErase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rBErase.Image = ((System.Drawing.Image)(resources.GetObject("rBErase.Image")));
            this.rBErase.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBErase.IsFlat = false;
            this.rBErase.IsHover = false;
            this.rBErase.IsPressed = false;
            this.rBErase.Location = new System.Drawing.Point(123, 213);
            this.rBErase.Margin = new System.Windows.Forms.Padding(1);
            this.rBErase.Name = "rBErase";
            this.rBErase.Padding = new System.Windows.Forms.Padding(2);
            this.rBErase.Size = new System.Drawing.Size(116, 52);
            this.rBErase.TabIndex = 11;
            this.rBErase.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBErase.Click += new System.EventHandler(this.toolStripErase_Click);
            // 
            // rBAdd
            // 
            this.rBAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rBAdd.Enabled = false;
            this.rBAdd.Image = ((System.Drawing.Image)(resources.GetObject("rBAdd.Image")));
            this.rBAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBAdd.IsFlat = false;
            this.rBAdd.IsHover = false;
            this.rBAdd.IsPressed = false;
            this.rBAdd.Location = new System.Drawing.Point(5, 213);
            this.rBAdd.Margin = new System.Windows.Forms.Padding(1);
            this.rBAdd.Name = "rBAdd";
            this.rBAdd.Padding = new System.Windows.Forms.Padding(2);
            this.rBAdd.Size = new System.Drawing.Size(116, 52);
            this.rBAdd.TabIndex = 10;
            this.rBAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBAdd.Click += new System.EventHandler(this.toolStripAdd_Click);
            // 
            // OknoInformacjiDodatkowych
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 266);
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OknoInformacjiDodatkowych";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.frmEditUwagi_Shown);
            this.Activated += new System.EventHandler(this.frmEditUwagi_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OknoEditUwagi_FormClosed);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TextBox textBoxUwagi;
        private System.Windows.Forms.Label CaptionInstrukcja;
        private System.Windows.Forms.Panel ribbonPanel1;
        private mRibbon.RibbonButton rBClose;
        private mRibbon.RibbonButton rBErase;
        private mRibbon.RibbonButton rBAdd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private mRibbon.RibbonButton ribbonButton1;
    }
}
