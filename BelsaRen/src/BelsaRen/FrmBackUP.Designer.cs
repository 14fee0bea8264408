namespace BelsaRen
{
    partial class FrmBackUP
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

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBackUP));
            this.progressBar1 = new VistaStyleProgressBar.ProgressBar();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButtonCompress = new mRibbon.RibbonButton();
            this.ribbonButtonUncompress = new mRibbon.RibbonButton();
            this.ribbonPanel2 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButtonClose = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 122);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Padding = new System.Windows.Forms.Padding(2);
            this.progressBar1.Size = new System.Drawing.Size(365, 17);
            this.progressBar1.TabIndex = 0;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButtonCompress);
            this.ribbonPanel1.Controls.Add(this.progressBar1);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonUncompress);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(365, 139);
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonButtonCompress
            // 
            this.ribbonButtonCompress.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonCompress.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCompress.Image")));
            this.ribbonButtonCompress.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonCompress.IsFlat = false;
            this.ribbonButtonCompress.IsHover = false;
            this.ribbonButtonCompress.IsPressed = false;
            this.ribbonButtonCompress.Location = new System.Drawing.Point(32, 19);
            this.ribbonButtonCompress.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonCompress.Name = "ribbonButtonCompress";
            this.ribbonButtonCompress.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonCompress.Size = new System.Drawing.Size(125, 88);
            this.ribbonButtonCompress.TabIndex = 4;
            this.ribbonButtonCompress.Text = "ribbonButtonCompress";
            this.ribbonButtonCompress.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonCompress.Click += new System.EventHandler(this.ribbonButton3_Click);
            // 
            // ribbonButtonUncompress
            // 
            this.ribbonButtonUncompress.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonUncompress.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonUncompress.Image")));
            this.ribbonButtonUncompress.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonUncompress.IsFlat = false;
            this.ribbonButtonUncompress.IsHover = false;
            this.ribbonButtonUncompress.IsPressed = false;
            this.ribbonButtonUncompress.Location = new System.Drawing.Point(199, 19);
            this.ribbonButtonUncompress.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonUncompress.Name = "ribbonButtonUncompress";
            this.ribbonButtonUncompress.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonUncompress.Size = new System.Drawing.Size(125, 88);
            this.ribbonButtonUncompress.TabIndex = 2;
            this.ribbonButtonUncompress.Text = "ribbonButtonUncompress";
            this.ribbonButtonUncompress.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonUncompress.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Controls.Add(this.ribbonButtonClose);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 139);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonPanel2.Size = new System.Drawing.Size(365, 41);
            this.ribbonPanel2.TabIndex = 2;
            // 
            // ribbonButtonClose
            // 
            this.ribbonButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ribbonButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonClose.Image")));
            this.ribbonButtonClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonClose.IsFlat = false;
            this.ribbonButtonClose.IsHover = false;
            this.ribbonButtonClose.IsPressed = false;
            this.ribbonButtonClose.Location = new System.Drawing.Point(260, 2);
            this.ribbonButtonClose.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonClose.Name = "ribbonButtonClose";
            this.ribbonButtonClose.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonClose.Size = new System.Drawing.Size(103, 37);
            this.ribbonButtonClose.TabIndex = 3;
            this.ribbonButtonClose.Text = "ribbonButtonClose";
            this.ribbonButtonClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonClose.Click += new System.EventHandler(this.ribbonButton5_Click);
            // 
            // FrmBackUP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 180);
            this.Controls.Add(this.ribbonPanel1);
            this.Controls.Add(this.ribbonPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBackUP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBackUP";
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private VistaStyleProgressBar.ProgressBar progressBar1;
        private mRibbon.RibbonPanel ribbonPanel1;
        private mRibbon.RibbonButton ribbonButtonUncompress;
        private mRibbon.RibbonButton ribbonButtonCompress;
        private mRibbon.RibbonPanel ribbonPanel2;
        private mRibbon.RibbonButton ribbonButtonClose;
    }
}
