namespace RalneNex.OknaDialogowe.Mierniki
{
    partial class frmDodajMiernik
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelProducent = new System.Windows.Forms.Label();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelSN = new System.Windows.Forms.Label();
            this.textBoxProducent = new System.Windows.Forms.TextBox();
            this.textBoxNazwa = new System.Windows.Forms.TextBox();
            this.textBoxSN = new System.Windows.Forms.TextBox();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.labelTytul = new System.Windows.Forms.Label();
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.labelPIN = new System.Windows.Forms.Label();
            this.textBoxPIN = new System.Windows.Forms.TextBox();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelProducent
            // 
            this.labelProducent.AutoSize = true;
            this.labelProducent.BackColor = System.Drawing.Color.Transparent;
            this.labelProducent.Location = new System.Drawing.Point(15, 40);
            this.labelProducent.Name = "labelProducent";
            this.labelProducent.Size = new System.Drawing.Size(78, 13);
            this.labelProducent.TabIndex = 0;
            this.labelProducent.Text = "labelProducent";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.BackColor = System.Drawing.Color.Transparent;
            this.labelNazwa.Location = new System.Drawing.Point(15, 79);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(62, 13);
            this.labelNazwa.TabIndex = 1;
            this.labelNazwa.Text = "labelNazwa";
            // 
            // labelSN
            // 
            this.labelSN.AutoSize = true;
            this.labelSN.BackColor = System.Drawing.Color.Transparent;
            this.labelSN.Location = new System.Drawing.Point(15, 118);
            this.labelSN.Name = "labelSN";
            this.labelSN.Size = new System.Drawing.Size(44, 13);
            this.labelSN.TabIndex = 4;
            this.labelSN.Text = "labelSN";
            // 
            // textBoxProducent
            // 
            this.textBoxProducent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxProducent.BackColor = System.Drawing.Color.White;
            this.textBoxProducent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProducent.Location = new System.Drawing.Point(18, 56);
            this.textBoxProducent.Name = "textBoxProducent";
            this.textBoxProducent.Size = new System.Drawing.Size(364, 20);
            this.textBoxProducent.TabIndex = 6;
            this.textBoxProducent.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            this.textBoxProducent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxProducent_KeyUp);
            // 
            // textBoxNazwa
            // 
            this.textBoxNazwa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxNazwa.BackColor = System.Drawing.Color.White;
            this.textBoxNazwa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNazwa.Location = new System.Drawing.Point(18, 95);
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.Size = new System.Drawing.Size(364, 20);
            this.textBoxNazwa.TabIndex = 7;
            this.textBoxNazwa.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            // 
            // textBoxSN
            // 
            this.textBoxSN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxSN.BackColor = System.Drawing.Color.White;
            this.textBoxSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSN.Location = new System.Drawing.Point(18, 134);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.Size = new System.Drawing.Size(364, 20);
            this.textBoxSN.TabIndex = 8;
            this.textBoxSN.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.labelPIN);
            this.ribbonPanel1.Controls.Add(this.textBoxPIN);
            this.ribbonPanel1.Controls.Add(this.ribbonLine1);
            this.ribbonPanel1.Controls.Add(this.labelTytul);
            this.ribbonPanel1.Controls.Add(this.ribbonButton1);
            this.ribbonPanel1.Controls.Add(this.labelProducent);
            this.ribbonPanel1.Controls.Add(this.labelNazwa);
            this.ribbonPanel1.Controls.Add(this.labelSN);
            this.ribbonPanel1.Controls.Add(this.textBoxProducent);
            this.ribbonPanel1.Controls.Add(this.textBoxNazwa);
            this.ribbonPanel1.Controls.Add(this.textBoxSN);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(395, 252);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // ribbonLine1
            // 
            this.ribbonLine1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ribbonLine1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine1.Location = new System.Drawing.Point(3, 34);
            this.ribbonLine1.Name = "ribbonLine1";
            this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ribbonLine1.Size = new System.Drawing.Size(385, 5);
            this.ribbonLine1.TabIndex = 22;
            this.ribbonLine1.Text = "ribbonLine1";
            // 
            // labelTytul
            // 
            this.labelTytul.AutoSize = true;
            this.labelTytul.BackColor = System.Drawing.Color.Transparent;
            this.labelTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTytul.Location = new System.Drawing.Point(3, 11);
            this.labelTytul.Name = "labelTytul";
            this.labelTytul.Size = new System.Drawing.Size(85, 20);
            this.labelTytul.TabIndex = 21;
            this.labelTytul.Text = "labelTytul";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ribbonButton1.Enabled = false;
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(19, 195);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(363, 47);
            this.ribbonButton1.TabIndex = 15;
            this.ribbonButton1.Text = "ribbonButton1";
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // labelPIN
            // 
            this.labelPIN.AutoSize = true;
            this.labelPIN.BackColor = System.Drawing.Color.Transparent;
            this.labelPIN.Location = new System.Drawing.Point(15, 157);
            this.labelPIN.Name = "labelPIN";
            this.labelPIN.Size = new System.Drawing.Size(47, 13);
            this.labelPIN.TabIndex = 23;
            this.labelPIN.Text = "labelPIN";
            // 
            // textBoxPIN
            // 
            this.textBoxPIN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxPIN.BackColor = System.Drawing.Color.White;
            this.textBoxPIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPIN.Location = new System.Drawing.Point(18, 173);
            this.textBoxPIN.MaxLength = 3;
            this.textBoxPIN.Name = "textBoxPIN";
            this.textBoxPIN.PasswordChar = '●';
            this.textBoxPIN.Size = new System.Drawing.Size(79, 20);
            this.textBoxPIN.TabIndex = 24;
            this.textBoxPIN.UseSystemPasswordChar = true;
            // 
            // frmDodajMiernik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 252);
            this.Controls.Add(this.ribbonPanel1);
            this.Name = "frmDodajMiernik";
            this.Text = "frmDodajMiernik";
            this.Deactivate += new System.EventHandler(this.frmDodajPomiarowca_Deactivate);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelProducent;
        private System.Windows.Forms.Label labelNazwa;
        private System.Windows.Forms.Label labelSN;
        private System.Windows.Forms.TextBox textBoxProducent;
        private System.Windows.Forms.TextBox textBoxNazwa;
        private System.Windows.Forms.TextBox textBoxSN;
        private mRibbon.RibbonPanel ribbonPanel1;
        private mRibbon.RibbonLine ribbonLine1;
        private System.Windows.Forms.Label labelTytul;
        public mRibbon.RibbonButton ribbonButton1;
        private System.Windows.Forms.Label labelPIN;
        private System.Windows.Forms.TextBox textBoxPIN;
    }
}
