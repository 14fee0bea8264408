namespace RalneNex.Okna_Dzieci
{
    partial class classFrmR10
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelUwaga;
        private System.Windows.Forms.Label labelW01;
        private System.Windows.Forms.Label labelKg;
        private System.Windows.Forms.ComboBox comboBoxKg;
        private System.Windows.Forms.Label labelRa;
        private System.Windows.Forms.ComboBox comboBoxRa;
        private mRibbon.RibbonButton ribbonButtonApplyConst;
        private mRibbon.RibbonButton ribbonButton_1;
        private mRibbon.RibbonButton ribbonButton_2;
        private mRibbon.RibbonButton ribbonButton_3;


        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">ustawione na <c>true</c>, jeżeli zarządzane zasoby powinny zostać zlikwidowane; w przeciwnym wypadku ustawione na <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR10));
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelW01 = new System.Windows.Forms.Label();
            this.labelKg = new System.Windows.Forms.Label();
            this.comboBoxKg = new System.Windows.Forms.ComboBox();
            this.labelRa = new System.Windows.Forms.Label();
            this.comboBoxRa = new System.Windows.Forms.ComboBox();
            this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
            this.ribbonButton_1 = new mRibbon.RibbonButton();
            this.ribbonButton_3 = new mRibbon.RibbonButton();
            this.ribbonButton_2 = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.Location = new System.Drawing.Point(537, 94);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Location = new System.Drawing.Point(478, 94);
            this.labelTypSieci.Size = new System.Drawing.Size(53, 23);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Location = new System.Drawing.Point(606, 117);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButton_2);
            this.ribbonPanel1.Controls.Add(this.ribbonButton_3);
            this.ribbonPanel1.Controls.Add(this.ribbonButton_1);
            this.ribbonPanel1.Controls.Add(this.labelKg);
            this.ribbonPanel1.Controls.Add(this.comboBoxKg);
            this.ribbonPanel1.Controls.Add(this.labelRa);
            this.ribbonPanel1.Controls.Add(this.comboBoxRa);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
            this.ribbonPanel1.Size = new System.Drawing.Size(1104, 147);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxRa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelRa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxKg, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelKg, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton_1, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton_3, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton_2, 0);
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Size = new System.Drawing.Size(1104, 30);
            // 
            // labelTytulNaglowka
            // 
            this.labelTytulNaglowka.Size = new System.Drawing.Size(1073, 30);
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.IsPressed = true;
            // 
            // labelUwaga
            // 
            this.labelUwaga.AutoSize = true;
            this.labelUwaga.BackColor = System.Drawing.Color.Transparent;
            this.labelUwaga.Location = new System.Drawing.Point(12, 33);
            this.labelUwaga.Name = "labelUwaga";
            this.labelUwaga.Size = new System.Drawing.Size(63, 13);
            this.labelUwaga.TabIndex = 2;
            this.labelUwaga.Text = "labelUwaga";
            // 
            // labelW01
            // 
            this.labelW01.AutoSize = true;
            this.labelW01.BackColor = System.Drawing.Color.Transparent;
            this.labelW01.Location = new System.Drawing.Point(12, 49);
            this.labelW01.Name = "labelW01";
            this.labelW01.Size = new System.Drawing.Size(48, 13);
            this.labelW01.TabIndex = 3;
            this.labelW01.Text = "labelP06";
            // 
            // labelKg
            // 
            this.labelKg.AutoSize = true;
            this.labelKg.BackColor = System.Drawing.Color.Transparent;
            this.labelKg.Enabled = false;
            this.labelKg.Location = new System.Drawing.Point(8, 91);
            this.labelKg.Name = "labelKg";
            this.labelKg.Padding = new System.Windows.Forms.Padding(4);
            this.labelKg.Size = new System.Drawing.Size(50, 21);
            this.labelKg.TabIndex = 4;
            this.labelKg.Text = "labelKg";
            this.labelKg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxKg
            // 
            this.comboBoxKg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKg.Enabled = false;
            this.comboBoxKg.FormattingEnabled = true;
            this.comboBoxKg.Location = new System.Drawing.Point(65, 94);
            this.comboBoxKg.Name = "comboBoxKg";
            this.comboBoxKg.Size = new System.Drawing.Size(236, 21);
            this.comboBoxKg.TabIndex = 5;
            // 
            // labelRa
            // 
            this.labelRa.AutoSize = true;
            this.labelRa.BackColor = System.Drawing.Color.Transparent;
            this.labelRa.Enabled = false;
            this.labelRa.Location = new System.Drawing.Point(307, 94);
            this.labelRa.Name = "labelRa";
            this.labelRa.Padding = new System.Windows.Forms.Padding(4);
            this.labelRa.Size = new System.Drawing.Size(51, 21);
            this.labelRa.TabIndex = 6;
            this.labelRa.Text = "labelRa";
            this.labelRa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxRa
            // 
            this.comboBoxRa.Enabled = false;
            this.comboBoxRa.FormattingEnabled = true;
            this.comboBoxRa.Location = new System.Drawing.Point(364, 94);
            this.comboBoxRa.Name = "comboBoxRa";
            this.comboBoxRa.Size = new System.Drawing.Size(94, 21);
            this.comboBoxRa.TabIndex = 7;
            // 
            // ribbonButtonApplyConst
            // 
            this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonApplyConst.Enabled = false;
            this.ribbonButtonApplyConst.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
            this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new System.Drawing.Point(638, 90);
            this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonApplyConst.Size = new System.Drawing.Size(82, 55);
            this.ribbonButtonApplyConst.TabIndex = 10;
            this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
            // 
            // ribbonButton_1
            // 
            this.ribbonButton_1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButton_1.Enabled = false;
            this.ribbonButton_1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_1.Image")));
            this.ribbonButton_1.IsFlat = false;
            this.ribbonButton_1.IsHover = false;
            this.ribbonButton_1.IsPressed = false;
            this.ribbonButton_1.Location = new System.Drawing.Point(64, 116);
            this.ribbonButton_1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton_1.Name = "ribbonButton_1";
            this.ribbonButton_1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton_1.Size = new System.Drawing.Size(26, 23);
            this.ribbonButton_1.TabIndex = 11;
            this.ribbonButton_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton_1.Click += new System.EventHandler(this.ribbonButton2_Click);
            // 
            // ribbonButton_3
            // 
            this.ribbonButton_3.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButton_3.Enabled = false;
            this.ribbonButton_3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_3.Image")));
            this.ribbonButton_3.IsFlat = false;
            this.ribbonButton_3.IsHover = false;
            this.ribbonButton_3.IsPressed = false;
            this.ribbonButton_3.Location = new System.Drawing.Point(92, 116);
            this.ribbonButton_3.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton_3.Name = "ribbonButton_3";
            this.ribbonButton_3.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton_3.Size = new System.Drawing.Size(26, 23);
            this.ribbonButton_3.TabIndex = 12;
            this.ribbonButton_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton_3.Click += new System.EventHandler(this.ribbonButton3_Click);
            // 
            // ribbonButton_2
            // 
            this.ribbonButton_2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButton_2.Enabled = false;
            this.ribbonButton_2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_2.Image")));
            this.ribbonButton_2.IsFlat = false;
            this.ribbonButton_2.IsHover = false;
            this.ribbonButton_2.IsPressed = false;
            this.ribbonButton_2.Location = new System.Drawing.Point(120, 116);
            this.ribbonButton_2.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton_2.Name = "ribbonButton_2";
            this.ribbonButton_2.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton_2.Size = new System.Drawing.Size(26, 23);
            this.ribbonButton_2.TabIndex = 13;
            this.ribbonButton_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton_2.Click += new System.EventHandler(this.ribbonButton4_Click);
            // 
            // classFrmR10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 594);
            this.Name = "classFrmR10";
            this.Text = "classFrmR02";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.classFrmR03_1_FormClosing);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
