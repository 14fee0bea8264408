using System.Drawing;

namespace RalneNex
{
    partial class frmMainMenu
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
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainMenu));
            this.ribbonButtonHelp = new mRibbon.RibbonButton();
            this.ribbonButtonSetup = new mRibbon.RibbonButton();
            this.GlassButtonAbout = new mRibbon.RibbonButton();
            this.GlassButtonAktualizacja = new mRibbon.RibbonButton();
            this.GlassButtonRejestracja = new mRibbon.RibbonButton();
            this.ribbonLine2 = new mRibbon.RibbonLine();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.GlassButtonZamknij = new mRibbon.RibbonButton();
            this.GlassButtonOpen = new mRibbon.RibbonButton();
            this.GlassButtonNew = new mRibbon.RibbonButton();
            this.gradientPanel1 = new Ascend.Windows.Forms.GradientPanel();
            this.ribbonButtonZamknijProgram = new mRibbon.RibbonButton();
            this.gradientPanel2 = new Ascend.Windows.Forms.GradientPanel();
            this.ribbonButtonSaveAs = new mRibbon.RibbonButton();
            this.gradientPanel1.SuspendLayout();
            this.gradientPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonButtonHelp
            // 
            this.ribbonButtonHelp.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonHelp.Image")));
            this.ribbonButtonHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonHelp.IsFlat = true;
            this.ribbonButtonHelp.IsHover = false;
            this.ribbonButtonHelp.IsPressed = false;
            this.ribbonButtonHelp.Location = new System.Drawing.Point(1, 246);
            this.ribbonButtonHelp.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonHelp.Name = "ribbonButtonHelp";
            this.ribbonButtonHelp.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonHelp.Size = new System.Drawing.Size(270, 33);
            this.ribbonButtonHelp.TabIndex = 12;
            this.ribbonButtonHelp.Text = "ribbonButtonHelp";
            this.ribbonButtonHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonHelp.Click += new System.EventHandler(this.ribbonButtonHelp_Click);
            // 
            // ribbonButtonSetup
            // 
            this.ribbonButtonSetup.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonButtonSetup.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonSetup.Image")));
            this.ribbonButtonSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonSetup.IsFlat = true;
            this.ribbonButtonSetup.IsHover = false;
            this.ribbonButtonSetup.IsPressed = false;
            this.ribbonButtonSetup.Location = new System.Drawing.Point(1, 322);
            this.ribbonButtonSetup.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonSetup.Name = "ribbonButtonSetup";
            this.ribbonButtonSetup.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonSetup.Size = new System.Drawing.Size(270, 31);
            this.ribbonButtonSetup.TabIndex = 11;
            this.ribbonButtonSetup.Text = "ribbonButtonSetup";
            this.ribbonButtonSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonSetup.Click += new System.EventHandler(this.ribbonButtonSetup_Click);
            // 
            // GlassButtonAbout
            // 
            this.GlassButtonAbout.BackColor = System.Drawing.Color.Transparent;
            this.GlassButtonAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.GlassButtonAbout.Image = ((System.Drawing.Image)(resources.GetObject("GlassButtonAbout.Image")));
            this.GlassButtonAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GlassButtonAbout.IsFlat = true;
            this.GlassButtonAbout.IsHover = false;
            this.GlassButtonAbout.IsPressed = false;
            this.GlassButtonAbout.Location = new System.Drawing.Point(1, 213);
            this.GlassButtonAbout.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButtonAbout.Name = "GlassButtonAbout";
            this.GlassButtonAbout.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButtonAbout.Size = new System.Drawing.Size(270, 33);
            this.GlassButtonAbout.TabIndex = 9;
            this.GlassButtonAbout.Text = "GlassButtonAbout";
            this.GlassButtonAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.GlassButtonAbout.Click += new System.EventHandler(this.GlassButtonAbout_Click);
            // 
            // GlassButtonAktualizacja
            // 
            this.GlassButtonAktualizacja.BackColor = System.Drawing.Color.Transparent;
            this.GlassButtonAktualizacja.Dock = System.Windows.Forms.DockStyle.Top;
            this.GlassButtonAktualizacja.Image = ((System.Drawing.Image)(resources.GetObject("GlassButtonAktualizacja.Image")));
            this.GlassButtonAktualizacja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GlassButtonAktualizacja.IsFlat = true;
            this.GlassButtonAktualizacja.IsHover = false;
            this.GlassButtonAktualizacja.IsPressed = false;
            this.GlassButtonAktualizacja.Location = new System.Drawing.Point(1, 180);
            this.GlassButtonAktualizacja.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButtonAktualizacja.Name = "GlassButtonAktualizacja";
            this.GlassButtonAktualizacja.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButtonAktualizacja.Size = new System.Drawing.Size(270, 33);
            this.GlassButtonAktualizacja.TabIndex = 8;
            this.GlassButtonAktualizacja.Text = "GlassButtonAktualizacja";
            this.GlassButtonAktualizacja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.GlassButtonAktualizacja.Click += new System.EventHandler(this.GlassButtonAktualizacja_Click);
            // 
            // GlassButtonRejestracja
            // 
            this.GlassButtonRejestracja.BackColor = System.Drawing.Color.Transparent;
            this.GlassButtonRejestracja.Dock = System.Windows.Forms.DockStyle.Top;
            this.GlassButtonRejestracja.Image = ((System.Drawing.Image)(resources.GetObject("GlassButtonRejestracja.Image")));
            this.GlassButtonRejestracja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GlassButtonRejestracja.IsFlat = true;
            this.GlassButtonRejestracja.IsHover = false;
            this.GlassButtonRejestracja.IsPressed = false;
            this.GlassButtonRejestracja.Location = new System.Drawing.Point(1, 279);
            this.GlassButtonRejestracja.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButtonRejestracja.Name = "GlassButtonRejestracja";
            this.GlassButtonRejestracja.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButtonRejestracja.Size = new System.Drawing.Size(270, 33);
            this.GlassButtonRejestracja.TabIndex = 7;
            this.GlassButtonRejestracja.Text = "GlassButtonRejestracja";
            this.GlassButtonRejestracja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.GlassButtonRejestracja.Click += new System.EventHandler(this.GlassButtonRejestracja_Click);
            // 
            // ribbonLine2
            // 
            this.ribbonLine2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonLine2.Location = new System.Drawing.Point(1, 170);
            this.ribbonLine2.Name = "ribbonLine2";
            this.ribbonLine2.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ribbonLine2.Size = new System.Drawing.Size(270, 10);
            this.ribbonLine2.TabIndex = 6;
            this.ribbonLine2.Text = "ribbonLine2";
            // 
            // ribbonLine1
            // 
            this.ribbonLine1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonLine1.Location = new System.Drawing.Point(1, 312);
            this.ribbonLine1.Name = "ribbonLine1";
            this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ribbonLine1.Size = new System.Drawing.Size(270, 10);
            this.ribbonLine1.TabIndex = 5;
            this.ribbonLine1.Text = "ribbonLine1";
            // 
            // GlassButtonZamknij
            // 
            this.GlassButtonZamknij.BackColor = System.Drawing.Color.Transparent;
            this.GlassButtonZamknij.Dock = System.Windows.Forms.DockStyle.Top;
            this.GlassButtonZamknij.Image = ((System.Drawing.Image)(resources.GetObject("GlassButtonZamknij.Image")));
            this.GlassButtonZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GlassButtonZamknij.IsFlat = true;
            this.GlassButtonZamknij.IsHover = false;
            this.GlassButtonZamknij.IsPressed = false;
            this.GlassButtonZamknij.Location = new System.Drawing.Point(1, 136);
            this.GlassButtonZamknij.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButtonZamknij.Name = "GlassButtonZamknij";
            this.GlassButtonZamknij.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButtonZamknij.Size = new System.Drawing.Size(270, 34);
            this.GlassButtonZamknij.TabIndex = 4;
            this.GlassButtonZamknij.Text = "GlassButtonZamknij";
            this.GlassButtonZamknij.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.GlassButtonZamknij.Click += new System.EventHandler(this.GlassButtonZamknij_Click);
            // 
            // GlassButtonOpen
            // 
            this.GlassButtonOpen.BackColor = System.Drawing.Color.Transparent;
            this.GlassButtonOpen.Dock = System.Windows.Forms.DockStyle.Top;
            this.GlassButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("GlassButtonOpen.Image")));
            this.GlassButtonOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GlassButtonOpen.IsFlat = true;
            this.GlassButtonOpen.IsHover = false;
            this.GlassButtonOpen.IsPressed = false;
            this.GlassButtonOpen.Location = new System.Drawing.Point(1, 54);
            this.GlassButtonOpen.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButtonOpen.Name = "GlassButtonOpen";
            this.GlassButtonOpen.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButtonOpen.Size = new System.Drawing.Size(270, 48);
            this.GlassButtonOpen.TabIndex = 3;
            this.GlassButtonOpen.Text = "GlassButtonOpen";
            this.GlassButtonOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GlassButtonNew
            // 
            this.GlassButtonNew.BackColor = System.Drawing.Color.Transparent;
            this.GlassButtonNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.GlassButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("GlassButtonNew.Image")));
            this.GlassButtonNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GlassButtonNew.IsFlat = true;
            this.GlassButtonNew.IsHover = false;
            this.GlassButtonNew.IsPressed = false;
            this.GlassButtonNew.Location = new System.Drawing.Point(1, 5);
            this.GlassButtonNew.Margin = new System.Windows.Forms.Padding(1);
            this.GlassButtonNew.Name = "GlassButtonNew";
            this.GlassButtonNew.Padding = new System.Windows.Forms.Padding(2);
            this.GlassButtonNew.Size = new System.Drawing.Size(270, 49);
            this.GlassButtonNew.TabIndex = 2;
            this.GlassButtonNew.Text = "GlassButtonNew";
            this.GlassButtonNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.AntiAlias = true;
            this.gradientPanel1.Controls.Add(this.ribbonButtonZamknijProgram);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gradientPanel1.GradientHighColor = System.Drawing.Color.Gray;
            this.gradientPanel1.GradientLowColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.gradientPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gradientPanel1.Location = new System.Drawing.Point(2, 412);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.RenderMode = Ascend.Windows.Forms.RenderMode.Professional;
            this.gradientPanel1.Size = new System.Drawing.Size(272, 26);
            this.gradientPanel1.TabIndex = 13;
            // 
            // ribbonButtonZamknijProgram
            // 
            this.ribbonButtonZamknijProgram.IsFlat = false;
            this.ribbonButtonZamknijProgram.IsHover = false;
            this.ribbonButtonZamknijProgram.IsPressed = false;
            this.ribbonButtonZamknijProgram.Location = new System.Drawing.Point(148, 2);
            this.ribbonButtonZamknijProgram.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonZamknijProgram.Name = "ribbonButtonZamknijProgram";
            this.ribbonButtonZamknijProgram.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonZamknijProgram.Size = new System.Drawing.Size(122, 22);
            this.ribbonButtonZamknijProgram.TabIndex = 0;
            this.ribbonButtonZamknijProgram.Text = "ribbonButtonZamknijProgram";
            this.ribbonButtonZamknijProgram.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonZamknijProgram.Click += new System.EventHandler(this.ribbonButtonZamknijProgram_Click);
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.Border = new Ascend.Border(1);
            this.gradientPanel2.BorderColor = new Ascend.BorderColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0))))));
            this.gradientPanel2.Controls.Add(this.ribbonButtonSetup);
            this.gradientPanel2.Controls.Add(this.ribbonLine1);
            this.gradientPanel2.Controls.Add(this.GlassButtonRejestracja);
            this.gradientPanel2.Controls.Add(this.ribbonButtonHelp);
            this.gradientPanel2.Controls.Add(this.GlassButtonAbout);
            this.gradientPanel2.Controls.Add(this.GlassButtonAktualizacja);
            this.gradientPanel2.Controls.Add(this.ribbonLine2);
            this.gradientPanel2.Controls.Add(this.GlassButtonZamknij);
            this.gradientPanel2.Controls.Add(this.ribbonButtonSaveAs);
            this.gradientPanel2.Controls.Add(this.GlassButtonOpen);
            this.gradientPanel2.Controls.Add(this.GlassButtonNew);
            this.gradientPanel2.CornerRadius = new Ascend.CornerRadius(5);
            this.gradientPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel2.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientPanel2.GradientLowColor = System.Drawing.Color.White;
            this.gradientPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.gradientPanel2.Location = new System.Drawing.Point(2, 2);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.Padding = new System.Windows.Forms.Padding(1, 5, 1, 0);
            this.gradientPanel2.Size = new System.Drawing.Size(272, 410);
            this.gradientPanel2.TabIndex = 14;
            // 
            // ribbonButtonSaveAs
            // 
            this.ribbonButtonSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonSaveAs.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonButtonSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonSaveAs.Image")));
            this.ribbonButtonSaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonSaveAs.IsFlat = true;
            this.ribbonButtonSaveAs.IsHover = false;
            this.ribbonButtonSaveAs.IsPressed = false;
            this.ribbonButtonSaveAs.Location = new System.Drawing.Point(1, 102);
            this.ribbonButtonSaveAs.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonSaveAs.Name = "ribbonButtonSaveAs";
            this.ribbonButtonSaveAs.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonSaveAs.Size = new System.Drawing.Size(270, 34);
            this.ribbonButtonSaveAs.TabIndex = 13;
            this.ribbonButtonSaveAs.Text = "ribbonButtonSaveAs";
            this.ribbonButtonSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(276, 438);
            this.Controls.Add(this.gradientPanel2);
            this.Controls.Add(this.gradientPanel1);
            this.Name = "frmMainMenu";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.Text = "frmMainMenu";
            this.Shown += new System.EventHandler(this.frmMainMenu_Shown);
            this.Activated += new System.EventHandler(this.frmMainMenu_Activated);
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public mRibbon.RibbonButton GlassButtonOpen;
        public mRibbon.RibbonButton GlassButtonNew;
        public mRibbon.RibbonButton GlassButtonZamknij;
        private mRibbon.RibbonLine ribbonLine2;
        private mRibbon.RibbonLine ribbonLine1;
        public mRibbon.RibbonButton GlassButtonAbout;
        public mRibbon.RibbonButton GlassButtonAktualizacja;
        public mRibbon.RibbonButton GlassButtonRejestracja;
        private mRibbon.RibbonButton ribbonButtonSetup;
        public mRibbon.RibbonButton ribbonButtonHelp;
        private Ascend.Windows.Forms.GradientPanel gradientPanel1;
        private mRibbon.RibbonButton ribbonButtonZamknijProgram;
        private Ascend.Windows.Forms.GradientPanel gradientPanel2;
        public mRibbon.RibbonButton ribbonButtonSaveAs;
    }
}
