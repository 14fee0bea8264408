using Ascend.Windows.Forms;

using mRibbon;

namespace RalneNex.OknaDialogowe
{
    partial class frmWypelnij
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWypelnij));
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButtonOK = new mRibbon.RibbonButton();
            this.ribbonButtonCancel = new mRibbon.RibbonButton();
            this.FlatPanel1 = new System.Windows.Forms.Panel();
            this.gradientPanel2 = new Ascend.Windows.Forms.GradientPanel();
            this.checkBoxFillAll = new System.Windows.Forms.RadioButton();
            this.checkBoxFillOnlyEmpty = new System.Windows.Forms.RadioButton();
            this.checkBoxFillOnlyFill = new System.Windows.Forms.RadioButton();
            this.gradientCaptionOpcjeWypelnienia = new Ascend.Windows.Forms.GradientCaption();
            this.gradientPanel1 = new Ascend.Windows.Forms.GradientPanel();
            this.gradientCaptionObszarWypelnienia = new Ascend.Windows.Forms.GradientCaption();
            this.radioButtonFillSelect = new System.Windows.Forms.RadioButton();
            this.radioButtonFillFull = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.ribbonPanel3 = new mRibbon.RibbonPanel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkBoxNumerujOdchyl = new System.Windows.Forms.CheckBox();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.labelNumerujWartosc = new System.Windows.Forms.Label();
            this.radioButtonNumeruj = new System.Windows.Forms.RadioButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.ribbonPanel2 = new mRibbon.RibbonPanel(this.components);
            this.ribbonButton1 = new mRibbon.RibbonButton();
            this.textBox1 = new System.Windows.Forms.ComboBox();
            this.labelNazwijTekst = new System.Windows.Forms.Label();
            this.radioButtonNazwij = new System.Windows.Forms.RadioButton();
            this.checkBoxNazwijNumeruj = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.ribbonPanel1.SuspendLayout();
            this.FlatPanel1.SuspendLayout();
            this.gradientPanel2.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ribbonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.ribbonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonButtonOK);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonCancel);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 298);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(472, 69);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // ribbonButtonOK
            // 
            this.ribbonButtonOK.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.ribbonButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOK.Image")));
            this.ribbonButtonOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonOK.IsFlat = true;
            this.ribbonButtonOK.IsHover = false;
            this.ribbonButtonOK.IsPressed = false;
            this.ribbonButtonOK.Location = new System.Drawing.Point(318, 0);
            this.ribbonButtonOK.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOK.Name = "ribbonButtonOK";
            this.ribbonButtonOK.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOK.Size = new System.Drawing.Size(77, 69);
            this.ribbonButtonOK.TabIndex = 1;
            this.ribbonButtonOK.Text = "ribbonButtonOK";
            this.ribbonButtonOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonOK.Click += new System.EventHandler(this.ribbonButtonOK_Click);
            // 
            // ribbonButtonCancel
            // 
            this.ribbonButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ribbonButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCancel.Image")));
            this.ribbonButtonCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonCancel.IsFlat = true;
            this.ribbonButtonCancel.IsHover = false;
            this.ribbonButtonCancel.IsPressed = false;
            this.ribbonButtonCancel.Location = new System.Drawing.Point(395, 0);
            this.ribbonButtonCancel.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonCancel.Name = "ribbonButtonCancel";
            this.ribbonButtonCancel.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonCancel.Size = new System.Drawing.Size(77, 69);
            this.ribbonButtonCancel.TabIndex = 0;
            this.ribbonButtonCancel.Text = "ribbonButtonCancel";
            this.ribbonButtonCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonCancel.Click += new System.EventHandler(this.ribbonButtonCancel_Click);
            // 
            // FlatPanel1
            // 
            this.FlatPanel1.Controls.Add(this.gradientPanel2);
            this.FlatPanel1.Controls.Add(this.gradientPanel1);
            this.FlatPanel1.Controls.Add(this.pictureBox1);
            this.FlatPanel1.Controls.Add(this.label2);
            this.FlatPanel1.Controls.Add(this.labelTitle);
            this.FlatPanel1.Controls.Add(this.ribbonPanel3);
            this.FlatPanel1.Controls.Add(this.ribbonPanel2);
            this.FlatPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlatPanel1.Location = new System.Drawing.Point(0, 0);
            this.FlatPanel1.Name = "FlatPanel1";
            this.FlatPanel1.Size = new System.Drawing.Size(472, 298);
            this.FlatPanel1.TabIndex = 1;
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.AntiAlias = true;
            this.gradientPanel2.Border = new Ascend.Border(1);
            this.gradientPanel2.BorderColor = new Ascend.BorderColor(System.Drawing.Color.Silver);
            this.gradientPanel2.Controls.Add(this.checkBoxFillAll);
            this.gradientPanel2.Controls.Add(this.checkBoxFillOnlyEmpty);
            this.gradientPanel2.Controls.Add(this.checkBoxFillOnlyFill);
            this.gradientPanel2.Controls.Add(this.gradientCaptionOpcjeWypelnienia);
            this.gradientPanel2.CornerRadius = new Ascend.CornerRadius(5);
            this.gradientPanel2.GradientHighColor = System.Drawing.Color.Transparent;
            this.gradientPanel2.GradientLowColor = System.Drawing.Color.Transparent;
            this.gradientPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gradientPanel2.Location = new System.Drawing.Point(239, 212);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.RenderMode = Ascend.Windows.Forms.RenderMode.Horizontal;
            this.gradientPanel2.Size = new System.Drawing.Size(230, 80);
            this.gradientPanel2.TabIndex = 15;
            // 
            // checkBoxFillAll
            // 
            this.checkBoxFillAll.AutoSize = true;
            this.checkBoxFillAll.Checked = true;
            this.checkBoxFillAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxFillAll.Location = new System.Drawing.Point(9, 23);
            this.checkBoxFillAll.Name = "checkBoxFillAll";
            this.checkBoxFillAll.Size = new System.Drawing.Size(111, 17);
            this.checkBoxFillAll.TabIndex = 13;
            this.checkBoxFillAll.TabStop = true;
            this.checkBoxFillAll.Text = "checkBoxFillAll";
            this.checkBoxFillAll.UseVisualStyleBackColor = true;
            // 
            // checkBoxFillOnlyEmpty
            // 
            this.checkBoxFillOnlyEmpty.AutoSize = true;
            this.checkBoxFillOnlyEmpty.Location = new System.Drawing.Point(9, 42);
            this.checkBoxFillOnlyEmpty.Name = "checkBoxFillOnlyEmpty";
            this.checkBoxFillOnlyEmpty.Size = new System.Drawing.Size(135, 17);
            this.checkBoxFillOnlyEmpty.TabIndex = 11;
            this.checkBoxFillOnlyEmpty.Text = "checkBoxFillOnlyEmpty";
            this.checkBoxFillOnlyEmpty.UseVisualStyleBackColor = true;
            // 
            // checkBoxFillOnlyFill
            // 
            this.checkBoxFillOnlyFill.AutoSize = true;
            this.checkBoxFillOnlyFill.Location = new System.Drawing.Point(9, 61);
            this.checkBoxFillOnlyFill.Name = "checkBoxFillOnlyFill";
            this.checkBoxFillOnlyFill.Size = new System.Drawing.Size(118, 17);
            this.checkBoxFillOnlyFill.TabIndex = 12;
            this.checkBoxFillOnlyFill.Text = "checkBoxFillOnlyFill";
            this.checkBoxFillOnlyFill.UseVisualStyleBackColor = true;
            // 
            // gradientCaptionOpcjeWypelnienia
            // 
            this.gradientCaptionOpcjeWypelnienia.AllowDrop = true;
            this.gradientCaptionOpcjeWypelnienia.BorderColor = new Ascend.BorderColor(System.Drawing.Color.Gray);
            this.gradientCaptionOpcjeWypelnienia.CornerRadius = new Ascend.CornerRadius(0, 0, 5, 5);
            this.gradientCaptionOpcjeWypelnienia.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientCaptionOpcjeWypelnienia.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionOpcjeWypelnienia.GradientLowColor = System.Drawing.Color.Silver;
            this.gradientCaptionOpcjeWypelnienia.Location = new System.Drawing.Point(0, 0);
            this.gradientCaptionOpcjeWypelnienia.Name = "gradientCaptionOpcjeWypelnienia";
            this.gradientCaptionOpcjeWypelnienia.RenderMode = Ascend.Windows.Forms.RenderMode.Horizontal;
            this.gradientCaptionOpcjeWypelnienia.Size = new System.Drawing.Size(230, 20);
            this.gradientCaptionOpcjeWypelnienia.TabIndex = 10;
            this.gradientCaptionOpcjeWypelnienia.Text = "gradientCaptionOpcjeWypelnienia";
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.AntiAlias = true;
            this.gradientPanel1.Border = new Ascend.Border(1);
            this.gradientPanel1.BorderColor = new Ascend.BorderColor(System.Drawing.Color.Silver);
            this.gradientPanel1.Controls.Add(this.gradientCaptionObszarWypelnienia);
            this.gradientPanel1.Controls.Add(this.radioButtonFillSelect);
            this.gradientPanel1.Controls.Add(this.radioButtonFillFull);
            this.gradientPanel1.CornerRadius = new Ascend.CornerRadius(5);
            this.gradientPanel1.GradientHighColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.GradientLowColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gradientPanel1.Location = new System.Drawing.Point(3, 212);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.RenderMode = Ascend.Windows.Forms.RenderMode.Horizontal;
            this.gradientPanel1.Size = new System.Drawing.Size(230, 80);
            this.gradientPanel1.TabIndex = 14;
            // 
            // gradientCaptionObszarWypelnienia
            // 
            this.gradientCaptionObszarWypelnienia.BorderColor = new Ascend.BorderColor(System.Drawing.Color.Gray);
            this.gradientCaptionObszarWypelnienia.CornerRadius = new Ascend.CornerRadius(0, 0, 5, 5);
            this.gradientCaptionObszarWypelnienia.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientCaptionObszarWypelnienia.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gradientCaptionObszarWypelnienia.GradientLowColor = System.Drawing.Color.Silver;
            this.gradientCaptionObszarWypelnienia.Location = new System.Drawing.Point(0, 0);
            this.gradientCaptionObszarWypelnienia.Name = "gradientCaptionObszarWypelnienia";
            this.gradientCaptionObszarWypelnienia.RenderMode = Ascend.Windows.Forms.RenderMode.Horizontal;
            this.gradientCaptionObszarWypelnienia.Size = new System.Drawing.Size(230, 20);
            this.gradientCaptionObszarWypelnienia.TabIndex = 10;
            this.gradientCaptionObszarWypelnienia.Text = "gradientCaptionObszarWypelnienia";
            // 
            // radioButtonFillSelect
            // 
            this.radioButtonFillSelect.AutoSize = true;
            this.radioButtonFillSelect.Checked = true;
            this.radioButtonFillSelect.Location = new System.Drawing.Point(8, 26);
            this.radioButtonFillSelect.Name = "radioButtonFillSelect";
            this.radioButtonFillSelect.Size = new System.Drawing.Size(121, 17);
            this.radioButtonFillSelect.TabIndex = 8;
            this.radioButtonFillSelect.TabStop = true;
            this.radioButtonFillSelect.Text = "radioButtonFillSelect";
            this.radioButtonFillSelect.UseVisualStyleBackColor = true;
            // 
            // radioButtonFillFull
            // 
            this.radioButtonFillFull.AutoSize = true;
            this.radioButtonFillFull.Location = new System.Drawing.Point(8, 49);
            this.radioButtonFillFull.Name = "radioButtonFillFull";
            this.radioButtonFillFull.Size = new System.Drawing.Size(107, 17);
            this.radioButtonFillFull.TabIndex = 9;
            this.radioButtonFillFull.TabStop = true;
            this.radioButtonFillFull.Text = "radioButtonFillFull";
            this.radioButtonFillFull.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(55, 46);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(118, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "label2";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(61, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(49, 13);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "labelTitle";
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonPanel3.Controls.Add(this.label1);
            this.ribbonPanel3.Controls.Add(this.comboBox1);
            this.ribbonPanel3.Controls.Add(this.checkBoxNumerujOdchyl);
            this.ribbonPanel3.Controls.Add(this.numericUpDown2);
            this.ribbonPanel3.Controls.Add(this.labelNumerujWartosc);
            this.ribbonPanel3.Controls.Add(this.radioButtonNumeruj);
            this.ribbonPanel3.Controls.Add(this.textBox2);
            this.ribbonPanel3.Location = new System.Drawing.Point(3, 129);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Size = new System.Drawing.Size(469, 77);
            this.ribbonPanel3.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(263, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "+/-";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "%"});
            this.comboBox1.Location = new System.Drawing.Point(376, 43);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(51, 21);
            this.comboBox1.TabIndex = 9;
            // 
            // checkBoxNumerujOdchyl
            // 
            this.checkBoxNumerujOdchyl.AutoSize = true;
            this.checkBoxNumerujOdchyl.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNumerujOdchyl.Location = new System.Drawing.Point(262, 24);
            this.checkBoxNumerujOdchyl.Name = "checkBoxNumerujOdchyl";
            this.checkBoxNumerujOdchyl.Size = new System.Drawing.Size(146, 17);
            this.checkBoxNumerujOdchyl.TabIndex = 7;
            this.checkBoxNumerujOdchyl.Text = "checkBoxNumerujOdchyl";
            this.checkBoxNumerujOdchyl.UseVisualStyleBackColor = false;
            this.checkBoxNumerujOdchyl.CheckedChanged += new System.EventHandler(this.checkBoxNumerujOdchyl_CheckedChanged);
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.DecimalPlaces = 2;
            this.numericUpDown2.Enabled = false;
            this.numericUpDown2.Location = new System.Drawing.Point(290, 44);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown2.TabIndex = 8;
            // 
            // labelNumerujWartosc
            // 
            this.labelNumerujWartosc.AutoSize = true;
            this.labelNumerujWartosc.BackColor = System.Drawing.Color.Transparent;
            this.labelNumerujWartosc.Location = new System.Drawing.Point(10, 28);
            this.labelNumerujWartosc.Name = "labelNumerujWartosc";
            this.labelNumerujWartosc.Size = new System.Drawing.Size(108, 13);
            this.labelNumerujWartosc.TabIndex = 6;
            this.labelNumerujWartosc.Text = "labelNumerujWartosc";
            // 
            // radioButtonNumeruj
            // 
            this.radioButtonNumeruj.AutoSize = true;
            this.radioButtonNumeruj.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonNumeruj.Location = new System.Drawing.Point(3, 3);
            this.radioButtonNumeruj.Name = "radioButtonNumeruj";
            this.radioButtonNumeruj.Size = new System.Drawing.Size(118, 17);
            this.radioButtonNumeruj.TabIndex = 1;
            this.radioButtonNumeruj.TabStop = true;
            this.radioButtonNumeruj.Text = "radioButtonNumeruj";
            this.radioButtonNumeruj.UseVisualStyleBackColor = false;
            this.radioButtonNumeruj.CheckedChanged += new System.EventHandler(this.radioButtonNumeruj_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(13, 44);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(236, 20);
            this.textBox2.TabIndex = 5;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonPanel2.Controls.Add(this.ribbonButton1);
            this.ribbonPanel2.Controls.Add(this.textBox1);
            this.ribbonPanel2.Controls.Add(this.labelNazwijTekst);
            this.ribbonPanel2.Controls.Add(this.radioButtonNazwij);
            this.ribbonPanel2.Controls.Add(this.checkBoxNazwijNumeruj);
            this.ribbonPanel2.Controls.Add(this.numericUpDown1);
            this.ribbonPanel2.Location = new System.Drawing.Point(3, 47);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Size = new System.Drawing.Size(469, 76);
            this.ribbonPanel2.TabIndex = 6;
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ribbonButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonButton1.IsFlat = false;
            this.ribbonButton1.IsHover = false;
            this.ribbonButton1.IsPressed = false;
            this.ribbonButton1.Location = new System.Drawing.Point(253, 38);
            this.ribbonButton1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButton1.Size = new System.Drawing.Size(31, 31);
            this.ribbonButton1.TabIndex = 9;
            this.ribbonButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // textBox1
            // 
            this.textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.textBox1.FormattingEnabled = true;
            this.textBox1.Location = new System.Drawing.Point(13, 44);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(236, 21);
            this.textBox1.TabIndex = 8;
            // 
            // labelNazwijTekst
            // 
            this.labelNazwijTekst.AutoSize = true;
            this.labelNazwijTekst.BackColor = System.Drawing.Color.Transparent;
            this.labelNazwijTekst.Location = new System.Drawing.Point(10, 28);
            this.labelNazwijTekst.Name = "labelNazwijTekst";
            this.labelNazwijTekst.Size = new System.Drawing.Size(87, 13);
            this.labelNazwijTekst.TabIndex = 7;
            this.labelNazwijTekst.Text = "labelNazwijTekst";
            // 
            // radioButtonNazwij
            // 
            this.radioButtonNazwij.AutoSize = true;
            this.radioButtonNazwij.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonNazwij.Checked = true;
            this.radioButtonNazwij.Location = new System.Drawing.Point(3, 3);
            this.radioButtonNazwij.Name = "radioButtonNazwij";
            this.radioButtonNazwij.Size = new System.Drawing.Size(110, 17);
            this.radioButtonNazwij.TabIndex = 0;
            this.radioButtonNazwij.TabStop = true;
            this.radioButtonNazwij.Text = "radioButtonNazwij";
            this.radioButtonNazwij.UseVisualStyleBackColor = false;
            this.radioButtonNazwij.CheckedChanged += new System.EventHandler(this.radioButtonNazwij_CheckedChanged);
            // 
            // checkBoxNazwijNumeruj
            // 
            this.checkBoxNazwijNumeruj.AutoSize = true;
            this.checkBoxNazwijNumeruj.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNazwijNumeruj.Location = new System.Drawing.Point(262, 21);
            this.checkBoxNazwijNumeruj.Name = "checkBoxNazwijNumeruj";
            this.checkBoxNazwijNumeruj.Size = new System.Drawing.Size(144, 17);
            this.checkBoxNazwijNumeruj.TabIndex = 3;
            this.checkBoxNazwijNumeruj.Text = "checkBoxNazwijNumeruj";
            this.checkBoxNazwijNumeruj.UseVisualStyleBackColor = false;
            this.checkBoxNazwijNumeruj.CheckedChanged += new System.EventHandler(this.checkBoxNazwijNumeruj_CheckedChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Location = new System.Drawing.Point(290, 44);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown1.TabIndex = 4;
            // 
            // frmWypelnij
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 367);
            this.Controls.Add(this.FlatPanel1);
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWypelnij";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmWypelnij";
            this.ribbonPanel1.ResumeLayout(false);
            this.FlatPanel1.ResumeLayout(false);
            this.FlatPanel1.PerformLayout();
            this.gradientPanel2.ResumeLayout(false);
            this.gradientPanel2.PerformLayout();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ribbonPanel3.ResumeLayout(false);
            this.ribbonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RibbonPanel ribbonPanel1;
        private System.Windows.Forms.Panel FlatPanel1;
        private System.Windows.Forms.RadioButton radioButtonNumeruj;
        private System.Windows.Forms.RadioButton radioButtonNazwij;
        private RibbonPanel ribbonPanel3;
        private System.Windows.Forms.CheckBox checkBoxNumerujOdchyl;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label labelNumerujWartosc;
        private System.Windows.Forms.TextBox textBox2;
        private RibbonPanel ribbonPanel2;
        private System.Windows.Forms.Label labelNazwijTekst;
        private System.Windows.Forms.CheckBox checkBoxNazwijNumeruj;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private mRibbon.RibbonButton ribbonButtonOK;
        private mRibbon.RibbonButton ribbonButtonCancel;
        private System.Windows.Forms.RadioButton radioButtonFillFull;
        private System.Windows.Forms.RadioButton radioButtonFillSelect;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GradientPanel gradientPanel1;
        private GradientCaption gradientCaptionObszarWypelnienia;
        private GradientPanel gradientPanel2;
        private System.Windows.Forms.RadioButton checkBoxFillAll;
        private System.Windows.Forms.RadioButton checkBoxFillOnlyEmpty;
        private System.Windows.Forms.RadioButton checkBoxFillOnlyFill;
        private GradientCaption gradientCaptionOpcjeWypelnienia;
        private System.Windows.Forms.ComboBox textBox1;
        private RibbonButton ribbonButton1;
    }
}
