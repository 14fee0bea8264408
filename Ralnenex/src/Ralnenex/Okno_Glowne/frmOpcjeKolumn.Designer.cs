namespace RalneNex.Okno_Glowne
{
    partial class frmOpcjeKolumn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpcjeKolumn));
            this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
            this.ribbonGroup1 = new mRibbon.RibbonGroup();
            this.rbBLoad = new mRibbon.RibbonButton();
            this.rbBSave = new mRibbon.RibbonButton();
            this.ribbonGroup2 = new mRibbon.RibbonGroup();
            this.ribbonButtonOK = new mRibbon.RibbonButton();
            this.ButtonAnuluj = new mRibbon.RibbonButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelRound = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxRound = new System.Windows.Forms.CheckBox();
            this.ribbonButtonMikro = new mRibbon.RibbonButton();
            this.ribbonButtonOhm = new mRibbon.RibbonButton();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.checkBoxPrintLegend = new System.Windows.Forms.CheckBox();
            this.labelSymbolLegenda = new System.Windows.Forms.Label();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.labelLegenda = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labelSymbol = new System.Windows.Forms.Label();
            this.ribbonGroup3 = new mRibbon.RibbonGroup();
            this.ribbonButtonResetNazwa = new mRibbon.RibbonButton();
            this.ribbonButtonzatwierdzNazwe = new mRibbon.RibbonButton();
            this.labelNazwaProtokolu = new System.Windows.Forms.Label();
            this.textBoxNazwa = new System.Windows.Forms.TextBox();
            this.ribbonButtonDelta = new mRibbon.RibbonButton();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonGroup1.SuspendLayout();
            this.ribbonGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.ribbonGroup3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonGroup1);
            this.ribbonPanel1.Controls.Add(this.ribbonGroup2);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(599, 82);
            this.ribbonPanel1.TabIndex = 0;
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonGroup1.Controls.Add(this.rbBLoad);
            this.ribbonGroup1.Controls.Add(this.rbBSave);
            this.ribbonGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonGroup1.Location = new System.Drawing.Point(173, 0);
            this.ribbonGroup1.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroup1.Name = "ribbonGroup1";
            this.ribbonGroup1.Size = new System.Drawing.Size(155, 82);
            this.ribbonGroup1.TabIndex = 4;
            this.ribbonGroup1.TabStop = false;
            this.ribbonGroup1.Text = "ribbonGroup1";
            // 
            // rbBLoad
            // 
            this.rbBLoad.BackColor = System.Drawing.Color.Transparent;
            this.rbBLoad.Image = ((System.Drawing.Image)(resources.GetObject("rbBLoad.Image")));
            this.rbBLoad.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbBLoad.IsFlat = true;
            this.rbBLoad.IsHover = false;
            this.rbBLoad.IsPressed = false;
            this.rbBLoad.Location = new System.Drawing.Point(4, 2);
            this.rbBLoad.Margin = new System.Windows.Forms.Padding(1);
            this.rbBLoad.Name = "rbBLoad";
            this.rbBLoad.Padding = new System.Windows.Forms.Padding(2);
            this.rbBLoad.Size = new System.Drawing.Size(92, 62);
            this.rbBLoad.TabIndex = 2;
            this.rbBLoad.Text = "ribbonButton1";
            this.rbBLoad.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbBLoad.Click += new System.EventHandler(this.rbBLoad_Click);
            // 
            // rbBSave
            // 
            this.rbBSave.BackColor = System.Drawing.Color.Transparent;
            this.rbBSave.Image = ((System.Drawing.Image)(resources.GetObject("rbBSave.Image")));
            this.rbBSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbBSave.IsFlat = true;
            this.rbBSave.IsHover = false;
            this.rbBSave.IsPressed = false;
            this.rbBSave.Location = new System.Drawing.Point(98, 2);
            this.rbBSave.Margin = new System.Windows.Forms.Padding(1);
            this.rbBSave.Name = "rbBSave";
            this.rbBSave.Padding = new System.Windows.Forms.Padding(2);
            this.rbBSave.Size = new System.Drawing.Size(50, 62);
            this.rbBSave.TabIndex = 3;
            this.rbBSave.Text = "ribbonButton2";
            this.rbBSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbBSave.Click += new System.EventHandler(this.rbBSave_Click);
            // 
            // ribbonGroup2
            // 
            this.ribbonGroup2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonGroup2.Controls.Add(this.ribbonButtonOK);
            this.ribbonGroup2.Controls.Add(this.ButtonAnuluj);
            this.ribbonGroup2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonGroup2.Location = new System.Drawing.Point(0, 0);
            this.ribbonGroup2.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonGroup2.Name = "ribbonGroup2";
            this.ribbonGroup2.Size = new System.Drawing.Size(173, 82);
            this.ribbonGroup2.TabIndex = 5;
            this.ribbonGroup2.TabStop = false;
            this.ribbonGroup2.Text = "ribbonGroup2";
            // 
            // ribbonButtonOK
            // 
            this.ribbonButtonOK.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonOK.Image")));
            this.ribbonButtonOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonOK.IsFlat = true;
            this.ribbonButtonOK.IsHover = false;
            this.ribbonButtonOK.IsPressed = false;
            this.ribbonButtonOK.Location = new System.Drawing.Point(4, 2);
            this.ribbonButtonOK.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOK.Name = "ribbonButtonOK";
            this.ribbonButtonOK.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOK.Size = new System.Drawing.Size(106, 62);
            this.ribbonButtonOK.TabIndex = 1;
            this.ribbonButtonOK.Text = "ribbonButtonOK";
            this.ribbonButtonOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonOK.Click += new System.EventHandler(this.ribbonButtonOK_Click);
            // 
            // ButtonAnuluj
            // 
            this.ButtonAnuluj.BackColor = System.Drawing.Color.Transparent;
            this.ButtonAnuluj.Image = ((System.Drawing.Image)(resources.GetObject("ButtonAnuluj.Image")));
            this.ButtonAnuluj.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButtonAnuluj.IsFlat = true;
            this.ButtonAnuluj.IsHover = false;
            this.ButtonAnuluj.IsPressed = false;
            this.ButtonAnuluj.Location = new System.Drawing.Point(112, 2);
            this.ButtonAnuluj.Margin = new System.Windows.Forms.Padding(1);
            this.ButtonAnuluj.Name = "ButtonAnuluj";
            this.ButtonAnuluj.Padding = new System.Windows.Forms.Padding(2);
            this.ButtonAnuluj.Size = new System.Drawing.Size(57, 62);
            this.ButtonAnuluj.TabIndex = 0;
            this.ButtonAnuluj.Text = "ButtonAnuluj";
            this.ButtonAnuluj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ButtonAnuluj.Click += new System.EventHandler(this.ButtonAnuluj_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 143);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(257, 346);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowLeave);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ribbonButtonDelta);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.numericUpDown2);
            this.panel1.Controls.Add(this.labelWidth);
            this.panel1.Controls.Add(this.labelRound);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.checkBoxRound);
            this.panel1.Controls.Add(this.ribbonButtonMikro);
            this.panel1.Controls.Add(this.ribbonButtonOhm);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.labelUnit);
            this.panel1.Controls.Add(this.checkBoxPrintLegend);
            this.panel1.Controls.Add(this.labelSymbolLegenda);
            this.panel1.Controls.Add(this.checkBoxVisible);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.labelLegenda);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.labelSymbol);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(257, 143);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(342, 346);
            this.panel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(233, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(87, 60);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(146, 287);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(82, 20);
            this.numericUpDown2.TabIndex = 16;
            // 
            // labelWidth
            // 
            this.labelWidth.Location = new System.Drawing.Point(10, 287);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(130, 16);
            this.labelWidth.TabIndex = 15;
            this.labelWidth.Text = "labelWidth";
            this.labelWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRound
            // 
            this.labelRound.Location = new System.Drawing.Point(31, 168);
            this.labelRound.Name = "labelRound";
            this.labelRound.Size = new System.Drawing.Size(141, 18);
            this.labelRound.TabIndex = 14;
            this.labelRound.Text = "labelRound";
            this.labelRound.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(178, 169);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(82, 20);
            this.numericUpDown1.TabIndex = 13;
            // 
            // checkBoxRound
            // 
            this.checkBoxRound.AutoSize = true;
            this.checkBoxRound.Location = new System.Drawing.Point(11, 148);
            this.checkBoxRound.Name = "checkBoxRound";
            this.checkBoxRound.Size = new System.Drawing.Size(106, 17);
            this.checkBoxRound.TabIndex = 12;
            this.checkBoxRound.Text = "checkBoxRound";
            this.checkBoxRound.UseVisualStyleBackColor = true;
            this.checkBoxRound.CheckedChanged += new System.EventHandler(this.checkBoxRound_CheckedChanged);
            // 
            // ribbonButtonMikro
            // 
            this.ribbonButtonMikro.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonMikro.CausesValidation = false;
            this.ribbonButtonMikro.IsFlat = false;
            this.ribbonButtonMikro.IsHover = false;
            this.ribbonButtonMikro.IsPressed = false;
            this.ribbonButtonMikro.Location = new System.Drawing.Point(293, 193);
            this.ribbonButtonMikro.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonMikro.Name = "ribbonButtonMikro";
            this.ribbonButtonMikro.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonMikro.Size = new System.Drawing.Size(27, 20);
            this.ribbonButtonMikro.TabIndex = 11;
            this.ribbonButtonMikro.Text = "ribbonButtonMikro";
            this.ribbonButtonMikro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonMikro.Click += new System.EventHandler(this.ribbonButtonMikro_Click);
            // 
            // ribbonButtonOhm
            // 
            this.ribbonButtonOhm.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonOhm.IsFlat = false;
            this.ribbonButtonOhm.IsHover = false;
            this.ribbonButtonOhm.IsPressed = false;
            this.ribbonButtonOhm.Location = new System.Drawing.Point(264, 193);
            this.ribbonButtonOhm.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonOhm.Name = "ribbonButtonOhm";
            this.ribbonButtonOhm.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonOhm.Size = new System.Drawing.Size(27, 20);
            this.ribbonButtonOhm.TabIndex = 10;
            this.ribbonButtonOhm.Text = "ribbonButtonOhm";
            this.ribbonButtonOhm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonOhm.Click += new System.EventHandler(this.ribbonButtonOhm_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(178, 193);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(82, 20);
            this.textBox3.TabIndex = 9;
            // 
            // labelUnit
            // 
            this.labelUnit.Location = new System.Drawing.Point(6, 193);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(166, 20);
            this.labelUnit.TabIndex = 8;
            this.labelUnit.Text = "labelUnit";
            this.labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxPrintLegend
            // 
            this.checkBoxPrintLegend.AutoSize = true;
            this.checkBoxPrintLegend.Location = new System.Drawing.Point(9, 267);
            this.checkBoxPrintLegend.Name = "checkBoxPrintLegend";
            this.checkBoxPrintLegend.Size = new System.Drawing.Size(131, 17);
            this.checkBoxPrintLegend.TabIndex = 7;
            this.checkBoxPrintLegend.Text = "checkBoxPrintLegend";
            this.checkBoxPrintLegend.UseVisualStyleBackColor = true;
            // 
            // labelSymbolLegenda
            // 
            this.labelSymbolLegenda.AutoSize = true;
            this.labelSymbolLegenda.Location = new System.Drawing.Point(8, 65);
            this.labelSymbolLegenda.Name = "labelSymbolLegenda";
            this.labelSymbolLegenda.Size = new System.Drawing.Size(105, 13);
            this.labelSymbolLegenda.TabIndex = 5;
            this.labelSymbolLegenda.Text = "labelSymbolLegenda";
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(9, 6);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(104, 17);
            this.checkBoxVisible.TabIndex = 4;
            this.checkBoxVisible.Text = "checkBoxVisible";
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            this.checkBoxVisible.Click += new System.EventHandler(this.checkBoxVisible_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(9, 241);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(306, 20);
            this.textBox2.TabIndex = 3;
            // 
            // labelLegenda
            // 
            this.labelLegenda.AutoSize = true;
            this.labelLegenda.Location = new System.Drawing.Point(8, 225);
            this.labelLegenda.Name = "labelLegenda";
            this.labelLegenda.Size = new System.Drawing.Size(71, 13);
            this.labelLegenda.TabIndex = 2;
            this.labelLegenda.Text = "labelLegenda";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(11, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(217, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // labelSymbol
            // 
            this.labelSymbol.AutoSize = true;
            this.labelSymbol.Location = new System.Drawing.Point(8, 26);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(63, 13);
            this.labelSymbol.TabIndex = 0;
            this.labelSymbol.Text = "labelSymbol";
            // 
            // ribbonGroup3
            // 
            this.ribbonGroup3.BackColor = System.Drawing.Color.Transparent;
            this.ribbonGroup3.Controls.Add(this.ribbonButtonResetNazwa);
            this.ribbonGroup3.Controls.Add(this.ribbonButtonzatwierdzNazwe);
            this.ribbonGroup3.Controls.Add(this.labelNazwaProtokolu);
            this.ribbonGroup3.Controls.Add(this.textBoxNazwa);
            this.ribbonGroup3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonGroup3.Location = new System.Drawing.Point(0, 82);
            this.ribbonGroup3.Margin = new System.Windows.Forms.Padding(5);
            this.ribbonGroup3.Name = "ribbonGroup3";
            this.ribbonGroup3.Size = new System.Drawing.Size(599, 61);
            this.ribbonGroup3.TabIndex = 6;
            this.ribbonGroup3.TabStop = false;
            this.ribbonGroup3.Text = "ribbonGroup3";
            // 
            // ribbonButtonResetNazwa
            // 
            this.ribbonButtonResetNazwa.Enabled = false;
            this.ribbonButtonResetNazwa.IsFlat = true;
            this.ribbonButtonResetNazwa.IsHover = false;
            this.ribbonButtonResetNazwa.IsPressed = false;
            this.ribbonButtonResetNazwa.Location = new System.Drawing.Point(528, 4);
            this.ribbonButtonResetNazwa.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonResetNazwa.Name = "ribbonButtonResetNazwa";
            this.ribbonButtonResetNazwa.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonResetNazwa.Size = new System.Drawing.Size(67, 35);
            this.ribbonButtonResetNazwa.TabIndex = 3;
            this.ribbonButtonResetNazwa.Text = "ribbonButton1";
            this.ribbonButtonResetNazwa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonResetNazwa.Click += new System.EventHandler(this.ribbonButtonResetNazwa_Click);
            // 
            // ribbonButtonzatwierdzNazwe
            // 
            this.ribbonButtonzatwierdzNazwe.Enabled = false;
            this.ribbonButtonzatwierdzNazwe.IsFlat = true;
            this.ribbonButtonzatwierdzNazwe.IsHover = false;
            this.ribbonButtonzatwierdzNazwe.IsPressed = false;
            this.ribbonButtonzatwierdzNazwe.Location = new System.Drawing.Point(462, 4);
            this.ribbonButtonzatwierdzNazwe.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonzatwierdzNazwe.Name = "ribbonButtonzatwierdzNazwe";
            this.ribbonButtonzatwierdzNazwe.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonzatwierdzNazwe.Size = new System.Drawing.Size(67, 35);
            this.ribbonButtonzatwierdzNazwe.TabIndex = 2;
            this.ribbonButtonzatwierdzNazwe.Text = "ribbonButtonzatwierdzNazwe";
            this.ribbonButtonzatwierdzNazwe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonzatwierdzNazwe.Click += new System.EventHandler(this.ribbonButtonzatwierdzNazwe_Click);
            // 
            // labelNazwaProtokolu
            // 
            this.labelNazwaProtokolu.AutoSize = true;
            this.labelNazwaProtokolu.Location = new System.Drawing.Point(4, 3);
            this.labelNazwaProtokolu.Name = "labelNazwaProtokolu";
            this.labelNazwaProtokolu.Size = new System.Drawing.Size(107, 13);
            this.labelNazwaProtokolu.TabIndex = 1;
            this.labelNazwaProtokolu.Text = "labelNazwaProtokolu";
            // 
            // textBoxNazwa
            // 
            this.textBoxNazwa.Location = new System.Drawing.Point(4, 19);
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.Size = new System.Drawing.Size(454, 20);
            this.textBoxNazwa.TabIndex = 0;
            this.textBoxNazwa.TextChanged += new System.EventHandler(this.textBoxNazwa_TextChanged);
            // 
            // ribbonButtonDelta
            // 
            this.ribbonButtonDelta.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonDelta.IsFlat = false;
            this.ribbonButtonDelta.IsHover = false;
            this.ribbonButtonDelta.IsPressed = false;
            this.ribbonButtonDelta.Location = new System.Drawing.Point(201, 66);
            this.ribbonButtonDelta.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonDelta.Name = "ribbonButtonDelta";
            this.ribbonButtonDelta.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonDelta.Size = new System.Drawing.Size(27, 20);
            this.ribbonButtonDelta.TabIndex = 18;
            this.ribbonButtonDelta.Text = "ribbonButtonDelta";
            this.ribbonButtonDelta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ribbonButtonDelta.Click += new System.EventHandler(this.ribbonButtonDelta_Click);
            // 
            // frmOpcjeKolumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 489);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ribbonGroup3);
            this.Controls.Add(this.ribbonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpcjeKolumn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpcjeKolumn";
            this.Shown += new System.EventHandler(this.frmOpcjeKolumn_Shown);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonGroup1.ResumeLayout(false);
            this.ribbonGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ribbonGroup3.ResumeLayout(false);
            this.ribbonGroup3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private mRibbon.RibbonPanel ribbonPanel1;
        private mRibbon.RibbonButton ButtonAnuluj;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label labelSymbol;
        private System.Windows.Forms.Label labelSymbolLegenda;
        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label labelLegenda;
        private System.Windows.Forms.CheckBox checkBoxPrintLegend;
        private System.Windows.Forms.Label labelUnit;
        private mRibbon.RibbonButton ribbonButtonMikro;
        private mRibbon.RibbonButton ribbonButtonOhm;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.CheckBox checkBoxRound;
        private System.Windows.Forms.Label labelRound;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private mRibbon.RibbonButton ribbonButtonOK;
        private mRibbon.RibbonButton rbBSave;
        private mRibbon.RibbonButton rbBLoad;
        private mRibbon.RibbonGroup ribbonGroup2;
        private mRibbon.RibbonGroup ribbonGroup1;
        private mRibbon.RibbonGroup ribbonGroup3;
        private System.Windows.Forms.Label labelNazwaProtokolu;
        private System.Windows.Forms.TextBox textBoxNazwa;
        private mRibbon.RibbonButton ribbonButtonzatwierdzNazwe;
        private mRibbon.RibbonButton ribbonButtonResetNazwa;
        private mRibbon.RibbonButton ribbonButtonDelta;
    }
}
