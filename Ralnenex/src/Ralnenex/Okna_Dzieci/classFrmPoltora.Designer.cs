using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    partial class classFrmPoltora
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        protected System.ComponentModel.IContainer components = null;

        protected mRibbon.RibbonPanel ribbonPanel1;
        protected mRibbon.RibbonPanel ribbonPanel3;
        protected Label labelTytulNaglowka;
        protected mRibbon.RibbonButton ribbonButton1;
        protected mRibbon.RibbonButton ribbonButton2;
        protected Label labelTypSieci;
        protected CheckBox labHarmDataKolejnegoBadania;
        protected DateTimePicker dateTimePicker1;
        protected ToolTip toolTip1;
        protected Timer timer1;

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonPanel3 = new mRibbon.RibbonPanel(this.components);
            this.labelTytulNaglowka = new System.Windows.Forms.Label();
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.ribbonButton2 = new mRibbon.RibbonButton();
            this.labelTypSieci = new System.Windows.Forms.Label();
            this.labHarmDataKolejnegoBadania = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonPanel3);
            this.ribbonPanel1.Controls.Add(this.labelTypSieci);
            this.ribbonPanel1.Controls.Add(this.ribbonButton2);
            this.ribbonPanel1.Controls.Add(this.labHarmDataKolejnegoBadania);
            this.ribbonPanel1.Controls.Add(this.dateTimePicker1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(1104, 150);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Controls.Add(this.labelTytulNaglowka);
            this.ribbonPanel3.Controls.Add(this.ribbonButton1);
            this.ribbonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPanel3.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Size = new System.Drawing.Size(1104, 30);
            this.ribbonPanel3.TabIndex = 0;
            // 
            // labelTytulNaglowka
            // 
            this.labelTytulNaglowka.BackColor = System.Drawing.Color.Transparent;
            this.labelTytulNaglowka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTytulNaglowka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelTytulNaglowka.Location = new System.Drawing.Point(0, 0);
            this.labelTytulNaglowka.Name = "labelTytulNaglowka";
            this.labelTytulNaglowka.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.labelTytulNaglowka.Size = new System.Drawing.Size(1073, 30);
            this.labelTytulNaglowka.TabIndex = 0;
            this.labelTytulNaglowka.Text = "labelTytulNaglowka";
            this.labelTytulNaglowka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = true;
            this.ribbonButton1.Location = new System.Drawing.Point(1074, 0);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(30, 30);
            this.ribbonButton1.TabIndex = 1;
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.BackColor = System.Drawing.Color.Transparent;
            this.labelTypSieci.Location = new System.Drawing.Point(459, 93);
            this.labelTypSieci.Name = "labelTypSieci";
            this.labelTypSieci.Size = new System.Drawing.Size(60, 23);
            this.labelTypSieci.TabIndex = 4;
            this.labelTypSieci.Text = "labelTypSieci";
            this.labelTypSieci.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButton2.IsFlat = false;
            this.ribbonButton2.IsHover = false;
            this.ribbonButton2.IsPressed = false;
            this.ribbonButton2.Location = new System.Drawing.Point(585, 118);
            this.ribbonButton2.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton2.Name = "ribbonButton2";
            this.ribbonButton2.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton2.Size = new System.Drawing.Size(29, 26);
            this.ribbonButton2.TabIndex = 6;
            this.ribbonButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labHarmDataKolejnegoBadania
            // 
            this.labHarmDataKolejnegoBadania.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labHarmDataKolejnegoBadania.AutoSize = true;
            this.labHarmDataKolejnegoBadania.BackColor = System.Drawing.Color.Transparent;
            this.labHarmDataKolejnegoBadania.Location = new System.Drawing.Point(900, 36);
            this.labHarmDataKolejnegoBadania.Name = "labHarmDataKolejnegoBadania";
            this.labHarmDataKolejnegoBadania.Size = new System.Drawing.Size(190, 17);
            this.labHarmDataKolejnegoBadania.TabIndex = 2;
            this.labHarmDataKolejnegoBadania.Text = "labHarmDataKolejnegoBadania";
            this.labHarmDataKolejnegoBadania.UseVisualStyleBackColor = false;
            this.labHarmDataKolejnegoBadania.CheckedChanged += new System.EventHandler(this.labHarmDataKolejnegoBadaniaZmiana);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(900, 58);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 20);
            this.dateTimePicker1.TabIndex = 3;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1Zmiana);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            // 
            // classFrmPoltora
            // 
            // Bez AutoScaleMode: skaluje dopiero okno raportu (R01…R18); Mono skaluje przy każdym
            // InitializeComponent, więc kontrolki tej klasy (data kolejnego badania) były skalowane kilka razy.
            this.ClientSize = new System.Drawing.Size(1104, 645);
            this.Controls.Add(this.ribbonPanel1);
            this.KeyPreview = true;
            this.Name = "classFrmPoltora";
            this.Text = "classFrmPoltora";
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
