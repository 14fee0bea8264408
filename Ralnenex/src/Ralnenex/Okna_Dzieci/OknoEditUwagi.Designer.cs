using mRibbon;
namespace RalneNex.Okna_Dzieci
{
    partial class OknoEditUwagi
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoEditUwagi));
            this.CaptionInstrukcja = new System.Windows.Forms.Label();
            this.textBoxUwagi = new System.Windows.Forms.TextBox();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rBClose = new mRibbon.RibbonButton();
            this.rBErase = new mRibbon.RibbonButton();
            this.rBAdd = new mRibbon.RibbonButton();
            this.checkBoxEvaluate = new System.Windows.Forms.CheckBox();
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
            this.textBoxUwagi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUwagi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxUwagi.Location = new System.Drawing.Point(3, 53);
            this.textBoxUwagi.Multiline = true;
            this.textBoxUwagi.Name = "textBoxUwagi";
            this.textBoxUwagi.Size = new System.Drawing.Size(446, 158);
            this.textBoxUwagi.TabIndex = 1;
            this.textBoxUwagi.Text = "aaaaa bbb\r\njj";
            this.textBoxUwagi.TextChanged += new System.EventHandler(this.textBoxUwagi_TextChanged);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.checkBoxEvaluate);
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
            this.ribbonPanel1.Size = new System.Drawing.Size(453, 301);
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(246, 234);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(52, 62);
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
            this.rBClose.Location = new System.Drawing.Point(371, 234);
            this.rBClose.Margin = new System.Windows.Forms.Padding(1);
            this.rBClose.Name = "rBClose";
            this.rBClose.Padding = new System.Windows.Forms.Padding(2);
            this.rBClose.Size = new System.Drawing.Size(78, 62);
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
            this.rBErase.Location = new System.Drawing.Point(128, 234);
            this.rBErase.Margin = new System.Windows.Forms.Padding(1);
            this.rBErase.Name = "rBErase";
            this.rBErase.Padding = new System.Windows.Forms.Padding(2);
            this.rBErase.Size = new System.Drawing.Size(116, 62);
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
            this.rBAdd.Location = new System.Drawing.Point(10, 234);
            this.rBAdd.Margin = new System.Windows.Forms.Padding(1);
            this.rBAdd.Name = "rBAdd";
            this.rBAdd.Padding = new System.Windows.Forms.Padding(2);
            this.rBAdd.Size = new System.Drawing.Size(116, 62);
            this.rBAdd.TabIndex = 10;
            this.rBAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBAdd.Click += new System.EventHandler(this.toolStripAdd_Click);
            // 
            // checkBoxEvaluate
            // 
            this.checkBoxEvaluate.AutoSize = true;
            this.checkBoxEvaluate.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEvaluate.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.checkBoxEvaluate.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.checkBoxEvaluate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkBoxEvaluate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.checkBoxEvaluate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxEvaluate.Location = new System.Drawing.Point(6, 214);
            this.checkBoxEvaluate.Name = "checkBoxEvaluate";
            this.checkBoxEvaluate.Size = new System.Drawing.Size(113, 17);
            this.checkBoxEvaluate.TabIndex = 15;
            this.checkBoxEvaluate.Text = "checkBoxEvaluate";
            this.checkBoxEvaluate.UseVisualStyleBackColor = false;
            this.checkBoxEvaluate.Click += new System.EventHandler(this.checkBoxEvaluate_Click);
            // 
            // OknoEditUwagi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 301);
            this.ControlBox = false;
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "OknoEditUwagi";
            this.ShowInTaskbar = false;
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

        #endregion
        private System.Windows.Forms.Label CaptionInstrukcja;
        public System.Windows.Forms.TextBox textBoxUwagi;
        private RibbonPanel ribbonPanel1;
        private RibbonButton rBClose;
        private RibbonButton rBErase;
        private RibbonButton rBAdd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private RibbonButton ribbonButton1;
        private System.Windows.Forms.CheckBox checkBoxEvaluate;
    }
}
