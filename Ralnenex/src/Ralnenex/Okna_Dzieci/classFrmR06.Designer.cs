using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    partial class classFrmR06
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label labelUwaga;
        private Label labelW01;
        private Label labelRa;
        private ComboBox comboBoxRa;
        private mRibbon.RibbonButton ribbonButtonApplyConst;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR06));
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelW01 = new System.Windows.Forms.Label();
            this.labelRa = new System.Windows.Forms.Label();
            this.comboBoxRa = new System.Windows.Forms.ComboBox();
            this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.Location = new System.Drawing.Point(262, 95);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Location = new System.Drawing.Point(186, 94);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Location = new System.Drawing.Point(363, 92);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.labelRa);
            this.ribbonPanel1.Controls.Add(this.comboBoxRa);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
            this.ribbonPanel1.Size = new System.Drawing.Size(1104, 122);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxRa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelRa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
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
            // labelRa
            // 
            this.labelRa.AutoSize = true;
            this.labelRa.BackColor = System.Drawing.Color.Transparent;
            this.labelRa.Enabled = false;
            this.labelRa.Location = new System.Drawing.Point(12, 92);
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
            this.comboBoxRa.Location = new System.Drawing.Point(69, 92);
            this.comboBoxRa.Name = "comboBoxRa";
            this.comboBoxRa.Size = new System.Drawing.Size(94, 21);
            this.comboBoxRa.TabIndex = 7;
            // 
            // ribbonButtonApplyConst
            // 
            this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonApplyConst.Enabled = false;
            this.ribbonButtonApplyConst.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
            this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new System.Drawing.Point(617, 90);
            this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonApplyConst.Size = new System.Drawing.Size(103, 29);
            this.ribbonButtonApplyConst.TabIndex = 10;
            this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
            // 
            // classFrmR06
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 594);
            this.Name = "classFrmR06";
            this.Text = "classFrmR06";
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
