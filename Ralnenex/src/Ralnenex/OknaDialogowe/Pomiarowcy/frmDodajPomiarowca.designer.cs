using mRibbon;

namespace RalneNex.OknaDialogowe.Pomiarowcy
{
    partial class frmDodajPomiarowca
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDodajPomiarowca));
            this.labelNazwisko = new System.Windows.Forms.Label();
            this.labelImie = new System.Windows.Forms.Label();
            this.labelNrUprawnien = new System.Windows.Forms.Label();
            this.textBoxNazwisko = new System.Windows.Forms.TextBox();
            this.textBoxImie = new System.Windows.Forms.TextBox();
            this.textBoxNrUprawnien = new System.Windows.Forms.TextBox();
            this.labelStanowisko = new System.Windows.Forms.Label();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButton3 = new mRibbon.RibbonButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ribbonButton2 = new mRibbon.RibbonButton();
            this.comboBoxStanowisko = new System.Windows.Forms.ComboBox();
            this.labelPodpis = new System.Windows.Forms.Label();
            this.textBoxPodpis = new System.Windows.Forms.TextBox();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.labelTytul = new System.Windows.Forms.Label();
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNazwisko
            // 
            this.labelNazwisko.AutoSize = true;
            this.labelNazwisko.BackColor = System.Drawing.Color.Transparent;
            this.labelNazwisko.Location = new System.Drawing.Point(15, 40);
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Size = new System.Drawing.Size(75, 13);
            this.labelNazwisko.TabIndex = 0;
            this.labelNazwisko.Text = "labelNazwisko";
            // 
            // labelImie
            // 
            this.labelImie.AutoSize = true;
            this.labelImie.BackColor = System.Drawing.Color.Transparent;
            this.labelImie.Location = new System.Drawing.Point(15, 79);
            this.labelImie.Name = "labelImie";
            this.labelImie.Size = new System.Drawing.Size(48, 13);
            this.labelImie.TabIndex = 1;
            this.labelImie.Text = "labelImie";
            // 
            // labelNrUprawnien
            // 
            this.labelNrUprawnien.AutoSize = true;
            this.labelNrUprawnien.BackColor = System.Drawing.Color.Transparent;
            this.labelNrUprawnien.Location = new System.Drawing.Point(15, 118);
            this.labelNrUprawnien.Name = "labelNrUprawnien";
            this.labelNrUprawnien.Size = new System.Drawing.Size(91, 13);
            this.labelNrUprawnien.TabIndex = 4;
            this.labelNrUprawnien.Text = "labelNrUprawnien";
            // 
            // textBoxNazwisko
            // 
            this.textBoxNazwisko.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNazwisko.BackColor = System.Drawing.Color.White;
            this.textBoxNazwisko.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNazwisko.Location = new System.Drawing.Point(18, 56);
            this.textBoxNazwisko.Name = "textBoxNazwisko";
            this.textBoxNazwisko.Size = new System.Drawing.Size(326, 20);
            this.textBoxNazwisko.TabIndex = 6;
            this.textBoxNazwisko.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            // 
            // textBoxImie
            // 
            this.textBoxImie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxImie.BackColor = System.Drawing.Color.White;
            this.textBoxImie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxImie.Location = new System.Drawing.Point(18, 95);
            this.textBoxImie.Name = "textBoxImie";
            this.textBoxImie.Size = new System.Drawing.Size(326, 20);
            this.textBoxImie.TabIndex = 7;
            this.textBoxImie.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            // 
            // textBoxNrUprawnien
            // 
            this.textBoxNrUprawnien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNrUprawnien.BackColor = System.Drawing.Color.White;
            this.textBoxNrUprawnien.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNrUprawnien.Location = new System.Drawing.Point(18, 134);
            this.textBoxNrUprawnien.Name = "textBoxNrUprawnien";
            this.textBoxNrUprawnien.Size = new System.Drawing.Size(326, 20);
            this.textBoxNrUprawnien.TabIndex = 8;
            this.textBoxNrUprawnien.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            // 
            // labelStanowisko
            // 
            this.labelStanowisko.AutoSize = true;
            this.labelStanowisko.BackColor = System.Drawing.Color.Transparent;
            this.labelStanowisko.Location = new System.Drawing.Point(15, 157);
            this.labelStanowisko.Name = "labelStanowisko";
            this.labelStanowisko.Size = new System.Drawing.Size(84, 13);
            this.labelStanowisko.TabIndex = 18;
            this.labelStanowisko.Text = "labelStanowisko";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButton3);
            this.ribbonPanel1.Controls.Add(this.pictureBox1);
            this.ribbonPanel1.Controls.Add(this.ribbonButton2);
            this.ribbonPanel1.Controls.Add(this.comboBoxStanowisko);
            this.ribbonPanel1.Controls.Add(this.labelPodpis);
            this.ribbonPanel1.Controls.Add(this.textBoxPodpis);
            this.ribbonPanel1.Controls.Add(this.ribbonLine1);
            this.ribbonPanel1.Controls.Add(this.labelTytul);
            this.ribbonPanel1.Controls.Add(this.ribbonButton1);
            this.ribbonPanel1.Controls.Add(this.labelNazwisko);
            this.ribbonPanel1.Controls.Add(this.labelImie);
            this.ribbonPanel1.Controls.Add(this.labelNrUprawnien);
            this.ribbonPanel1.Controls.Add(this.textBoxNazwisko);
            this.ribbonPanel1.Controls.Add(this.textBoxImie);
            this.ribbonPanel1.Controls.Add(this.textBoxNrUprawnien);
            this.ribbonPanel1.Controls.Add(this.labelStanowisko);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(357, 414);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // ribbonButton3
            // 
            this.ribbonButton3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.Image")));
            this.ribbonButton3.IsFlat = false;
            this.ribbonButton3.IsHover = false;
            this.ribbonButton3.IsPressed = false;
            this.ribbonButton3.Location = new System.Drawing.Point(266, 241);
            this.ribbonButton3.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton3.Name = "ribbonButton3";
            this.ribbonButton3.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton3.Size = new System.Drawing.Size(38, 36);
            this.ribbonButton3.TabIndex = 33;
            this.ribbonButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton3.Click += new System.EventHandler(this.ribbonButton3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(18, 245);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(184, 108);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.Image")));
            this.ribbonButton2.IsFlat = false;
            this.ribbonButton2.IsHover = false;
            this.ribbonButton2.IsPressed = false;
            this.ribbonButton2.Location = new System.Drawing.Point(306, 241);
            this.ribbonButton2.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton2.Size = new System.Drawing.Size(38, 36);
            this.ribbonButton2.TabIndex = 31;
            this.ribbonButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton2.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // comboBoxStanowisko
            // 
            this.comboBoxStanowisko.FormattingEnabled = true;
            this.comboBoxStanowisko.Location = new System.Drawing.Point(18, 176);
            this.comboBoxStanowisko.Name = "comboBoxStanowisko";
            this.comboBoxStanowisko.Size = new System.Drawing.Size(326, 21);
            this.comboBoxStanowisko.TabIndex = 30;
            this.comboBoxStanowisko.SelectedIndexChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            this.comboBoxStanowisko.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxStanowisko_KeyUp);
            // 
            // labelPodpis
            // 
            this.labelPodpis.AutoSize = true;
            this.labelPodpis.BackColor = System.Drawing.Color.Transparent;
            this.labelPodpis.Location = new System.Drawing.Point(15, 201);
            this.labelPodpis.Name = "labelPodpis";
            this.labelPodpis.Size = new System.Drawing.Size(61, 13);
            this.labelPodpis.TabIndex = 29;
            this.labelPodpis.Text = "labelPodpis";
            // 
            // textBoxPodpis
            // 
            this.textBoxPodpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPodpis.BackColor = System.Drawing.Color.White;
            this.textBoxPodpis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPodpis.Location = new System.Drawing.Point(18, 217);
            this.textBoxPodpis.Name = "textBoxPodpis";
            this.textBoxPodpis.Size = new System.Drawing.Size(326, 20);
            this.textBoxPodpis.TabIndex = 11;
            this.textBoxPodpis.TextChanged += new System.EventHandler(this.textBoxPodpis_TextChanged);
            // 
            // ribbonLine1
            // 
            this.ribbonLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonLine1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine1.Location = new System.Drawing.Point(3, 34);
            this.ribbonLine1.Name = "ribbonLine1";
            this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.ribbonLine1.Size = new System.Drawing.Size(347, 5);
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
            this.ribbonButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonButton1.Enabled = false;
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(19, 357);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(325, 47);
            this.ribbonButton1.TabIndex = 15;
            this.ribbonButton1.Text = "ribbonButton1";
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmDodajPomiarowca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 414);
            this.Controls.Add(this.ribbonPanel1);
            this.Name = "frmDodajPomiarowca";
            this.Text = "frmDodajWlascicielaMiejsce";
            this.Deactivate += new System.EventHandler(this.frmDodajPomiarowca_Deactivate);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelNazwisko;
        private System.Windows.Forms.Label labelImie;
        private System.Windows.Forms.Label labelNrUprawnien;
        private System.Windows.Forms.TextBox textBoxNazwisko;
        private System.Windows.Forms.TextBox textBoxImie;
        private System.Windows.Forms.TextBox textBoxNrUprawnien;
        private System.Windows.Forms.Label labelStanowisko;
        private RibbonPanel ribbonPanel1;
        private RibbonLine ribbonLine1;
        private System.Windows.Forms.Label labelTytul;
        private System.Windows.Forms.TextBox textBoxPodpis;
        private System.Windows.Forms.Label labelPodpis;
        public RibbonButton ribbonButton1;
        private System.Windows.Forms.ComboBox comboBoxStanowisko;
        private System.Windows.Forms.PictureBox pictureBox1;
        private RibbonButton ribbonButton2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private RibbonButton ribbonButton3;
    }
}
