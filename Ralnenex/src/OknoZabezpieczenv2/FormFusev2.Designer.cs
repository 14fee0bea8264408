namespace OknoZabezpieczenv2
{
	partial class FormFusev2
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFusev2));
			this.ribbonPanel1 = new mRibbon.RibbonPanel(this.components);
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.rbCancle = new mRibbon.RibbonButton();
			this.rbOk = new mRibbon.RibbonButton();
			this.ribbonPanel2 = new mRibbon.RibbonPanel(this.components);
			this.ribbonGroupChar = new mRibbon.RibbonGroup();
			this.rbEditCharacteristic = new mRibbon.RibbonButton();
			this.ribbonGroupFuse = new mRibbon.RibbonGroup();
			this.rbDelFuse = new mRibbon.RibbonButton();
			this.rbEditFuse = new mRibbon.RibbonButton();
			this.rbAddFuse = new mRibbon.RibbonButton();
			this.ribbonGroupTyp = new mRibbon.RibbonGroup();
			this.rdbOthers = new System.Windows.Forms.RadioButton();
			this.rdbRcd = new System.Windows.Forms.RadioButton();
			this.dgvFuse = new System.Windows.Forms.DataGridView();
			this.dgvName = new System.Windows.Forms.DataGridView();
			this.dgvCharacteristic = new System.Windows.Forms.DataGridView();
			this.ribbonPanel3 = new mRibbon.RibbonPanel(this.components);
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.labTa = new System.Windows.Forms.Label();
			this.labTaValue = new System.Windows.Forms.Label();
			this.labIk = new System.Windows.Forms.Label();
			this.labIkVal = new System.Windows.Forms.Label();
			this.labRCDIn = new System.Windows.Forms.Label();
			this.cmbRCDIn = new System.Windows.Forms.ComboBox();
			this.MenuRmbHidden1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ribbonPanel1.SuspendLayout();
			this.ribbonPanel2.SuspendLayout();
			this.ribbonGroupChar.SuspendLayout();
			this.ribbonGroupFuse.SuspendLayout();
			this.ribbonGroupTyp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvFuse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvCharacteristic)).BeginInit();
			this.ribbonPanel3.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ribbonPanel1
			// 
			this.ribbonPanel1.Controls.Add(this.textBox1);
			this.ribbonPanel1.Controls.Add(this.rbCancle);
			this.ribbonPanel1.Controls.Add(this.rbOk);
			this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ribbonPanel1.Flat = false;
			this.ribbonPanel1.FlatBorder = false;
			this.ribbonPanel1.Location = new System.Drawing.Point(0, 520);
			this.ribbonPanel1.Name = "ribbonPanel1";
			this.ribbonPanel1.Size = new System.Drawing.Size(499, 55);
			this.ribbonPanel1.TabIndex = 0;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(4, 7);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(102, 20);
			this.textBox1.TabIndex = 2;
			this.textBox1.Visible = false;
			// 
			// rbCancle
			// 
			this.rbCancle.BackColor = System.Drawing.Color.Transparent;
			this.rbCancle.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbCancle.Image = ((System.Drawing.Image)(resources.GetObject("rbCancle.Image")));
			this.rbCancle.IsFlat = true;
			this.rbCancle.IsHover = false;
			this.rbCancle.IsPressed = false;
			this.rbCancle.Location = new System.Drawing.Point(345, 0);
			this.rbCancle.Margin = new System.Windows.Forms.Padding(1);
			this.rbCancle.Name = "rbCancle";
			this.rbCancle.Padding = new System.Windows.Forms.Padding(2);
			this.rbCancle.Size = new System.Drawing.Size(77, 55);
			this.rbCancle.TabIndex = 1;
			this.rbCancle.Text = "ribbonButton6";
			this.rbCancle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rbCancle.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.rbCancle_PreviewKeyDown);
			this.rbCancle.Click += new System.EventHandler(this.rbCancle_Click);
			// 
			// rbOk
			// 
			this.rbOk.BackColor = System.Drawing.Color.Transparent;
			this.rbOk.Dock = System.Windows.Forms.DockStyle.Right;
			this.rbOk.Image = ((System.Drawing.Image)(resources.GetObject("rbOk.Image")));
			this.rbOk.IsFlat = true;
			this.rbOk.IsHover = false;
			this.rbOk.IsPressed = false;
			this.rbOk.Location = new System.Drawing.Point(422, 0);
			this.rbOk.Margin = new System.Windows.Forms.Padding(1);
			this.rbOk.Name = "rbOk";
			this.rbOk.Padding = new System.Windows.Forms.Padding(2);
			this.rbOk.Size = new System.Drawing.Size(77, 55);
			this.rbOk.TabIndex = 0;
			this.rbOk.Text = "ribbonButton5";
			this.rbOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rbOk.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.rbOk_PreviewKeyDown);
			this.rbOk.Click += new System.EventHandler(this.rbOk_Click);
			// 
			// ribbonPanel2
			// 
			this.ribbonPanel2.Controls.Add(this.ribbonGroupChar);
			this.ribbonPanel2.Controls.Add(this.ribbonGroupFuse);
			this.ribbonPanel2.Controls.Add(this.ribbonGroupTyp);
			this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbonPanel2.Flat = false;
			this.ribbonPanel2.FlatBorder = false;
			this.ribbonPanel2.Location = new System.Drawing.Point(0, 0);
			this.ribbonPanel2.Name = "ribbonPanel2";
			this.ribbonPanel2.Size = new System.Drawing.Size(499, 72);
			this.ribbonPanel2.TabIndex = 1;
			// 
			// ribbonGroupChar
			// 
			this.ribbonGroupChar.BackColor = System.Drawing.Color.Transparent;
			this.ribbonGroupChar.Controls.Add(this.rbEditCharacteristic);
			this.ribbonGroupChar.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonGroupChar.Location = new System.Drawing.Point(396, 0);
			this.ribbonGroupChar.Margin = new System.Windows.Forms.Padding(1);
			this.ribbonGroupChar.Name = "ribbonGroupChar";
			this.ribbonGroupChar.Size = new System.Drawing.Size(106, 72);
			this.ribbonGroupChar.TabIndex = 2;
			this.ribbonGroupChar.TabStop = false;
			this.ribbonGroupChar.Text = "ribbonGroup3";
			// 
			// rbEditCharacteristic
			// 
			this.rbEditCharacteristic.Image = ((System.Drawing.Image)(resources.GetObject("rbEditCharacteristic.Image")));
			this.rbEditCharacteristic.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.rbEditCharacteristic.IsFlat = true;
			this.rbEditCharacteristic.IsHover = false;
			this.rbEditCharacteristic.IsPressed = false;
			this.rbEditCharacteristic.Location = new System.Drawing.Point(5, 3);
			this.rbEditCharacteristic.Margin = new System.Windows.Forms.Padding(1);
			this.rbEditCharacteristic.Name = "rbEditCharacteristic";
			this.rbEditCharacteristic.Padding = new System.Windows.Forms.Padding(2);
			this.rbEditCharacteristic.Size = new System.Drawing.Size(88, 50);
			this.rbEditCharacteristic.TabIndex = 0;
			this.rbEditCharacteristic.Text = "ribbonButton4";
			this.rbEditCharacteristic.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.rbEditCharacteristic.Click += new System.EventHandler(this.rbEditCharacteristic_Click);
			// 
			// ribbonGroupFuse
			// 
			this.ribbonGroupFuse.BackColor = System.Drawing.Color.Transparent;
			this.ribbonGroupFuse.Controls.Add(this.rbDelFuse);
			this.ribbonGroupFuse.Controls.Add(this.rbEditFuse);
			this.ribbonGroupFuse.Controls.Add(this.rbAddFuse);
			this.ribbonGroupFuse.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonGroupFuse.Location = new System.Drawing.Point(106, 0);
			this.ribbonGroupFuse.Margin = new System.Windows.Forms.Padding(1);
			this.ribbonGroupFuse.Name = "ribbonGroupFuse";
			this.ribbonGroupFuse.Size = new System.Drawing.Size(290, 72);
			this.ribbonGroupFuse.TabIndex = 1;
			this.ribbonGroupFuse.TabStop = false;
			this.ribbonGroupFuse.Text = "ribbonGroup2";
			// 
			// rbDelFuse
			// 
			this.rbDelFuse.Image = ((System.Drawing.Image)(resources.GetObject("rbDelFuse.Image")));
			this.rbDelFuse.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.rbDelFuse.IsFlat = true;
			this.rbDelFuse.IsHover = false;
			this.rbDelFuse.IsPressed = false;
			this.rbDelFuse.Location = new System.Drawing.Point(193, 3);
			this.rbDelFuse.Margin = new System.Windows.Forms.Padding(1);
			this.rbDelFuse.Name = "rbDelFuse";
			this.rbDelFuse.Padding = new System.Windows.Forms.Padding(2);
			this.rbDelFuse.Size = new System.Drawing.Size(86, 50);
			this.rbDelFuse.TabIndex = 2;
			this.rbDelFuse.Text = "ribbonButton3";
			this.rbDelFuse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.rbDelFuse.Click += new System.EventHandler(this.rbDelFuse_Click);
			// 
			// rbEditFuse
			// 
			this.rbEditFuse.Image = ((System.Drawing.Image)(resources.GetObject("rbEditFuse.Image")));
			this.rbEditFuse.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.rbEditFuse.IsFlat = true;
			this.rbEditFuse.IsHover = false;
			this.rbEditFuse.IsPressed = false;
			this.rbEditFuse.Location = new System.Drawing.Point(105, 3);
			this.rbEditFuse.Margin = new System.Windows.Forms.Padding(1);
			this.rbEditFuse.Name = "rbEditFuse";
			this.rbEditFuse.Padding = new System.Windows.Forms.Padding(2);
			this.rbEditFuse.Size = new System.Drawing.Size(86, 50);
			this.rbEditFuse.TabIndex = 1;
			this.rbEditFuse.Text = "ribbonButton2";
			this.rbEditFuse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.rbEditFuse.Click += new System.EventHandler(this.rbEditFuse_Click);
			// 
			// rbAddFuse
			// 
			this.rbAddFuse.BackColor = System.Drawing.Color.Transparent;
			this.rbAddFuse.Image = ((System.Drawing.Image)(resources.GetObject("rbAddFuse.Image")));
			this.rbAddFuse.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.rbAddFuse.IsFlat = true;
			this.rbAddFuse.IsHover = false;
			this.rbAddFuse.IsPressed = false;
			this.rbAddFuse.Location = new System.Drawing.Point(4, 3);
			this.rbAddFuse.Margin = new System.Windows.Forms.Padding(1);
			this.rbAddFuse.Name = "rbAddFuse";
			this.rbAddFuse.Padding = new System.Windows.Forms.Padding(2);
			this.rbAddFuse.Size = new System.Drawing.Size(98, 50);
			this.rbAddFuse.TabIndex = 0;
			this.rbAddFuse.Text = "ribbonButton1";
			this.rbAddFuse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.rbAddFuse.Click += new System.EventHandler(this.rbAddFuse_Click);
			// 
			// ribbonGroupTyp
			// 
			this.ribbonGroupTyp.BackColor = System.Drawing.Color.Transparent;
			this.ribbonGroupTyp.Controls.Add(this.rdbOthers);
			this.ribbonGroupTyp.Controls.Add(this.rdbRcd);
			this.ribbonGroupTyp.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonGroupTyp.Location = new System.Drawing.Point(0, 0);
			this.ribbonGroupTyp.Margin = new System.Windows.Forms.Padding(1);
			this.ribbonGroupTyp.Name = "ribbonGroupTyp";
			this.ribbonGroupTyp.Size = new System.Drawing.Size(106, 72);
			this.ribbonGroupTyp.TabIndex = 0;
			this.ribbonGroupTyp.TabStop = false;
			this.ribbonGroupTyp.Text = "ribbonGroup1";
			// 
			// rdbOthers
			// 
			this.rdbOthers.AutoSize = true;
			this.rdbOthers.Location = new System.Drawing.Point(7, 27);
			this.rdbOthers.Name = "rdbOthers";
			this.rdbOthers.Size = new System.Drawing.Size(71, 17);
			this.rdbOthers.TabIndex = 1;
			this.rdbOthers.TabStop = true;
			this.rdbOthers.Text = "rdbOthers";
			this.rdbOthers.UseVisualStyleBackColor = true;
			this.rdbOthers.CheckedChanged += new System.EventHandler(this.rdbOthers_CheckedChanged);
			// 
			// rdbRcd
			// 
			this.rdbRcd.AutoSize = true;
			this.rdbRcd.Location = new System.Drawing.Point(7, 3);
			this.rdbRcd.Name = "rdbRcd";
			this.rdbRcd.Size = new System.Drawing.Size(60, 17);
			this.rdbRcd.TabIndex = 0;
			this.rdbRcd.TabStop = true;
			this.rdbRcd.Text = "rdbRcd";
			this.rdbRcd.UseVisualStyleBackColor = true;
			this.rdbRcd.CheckedChanged += new System.EventHandler(this.rdbRcd_CheckedChanged);
			// 
			// dgvFuse
			// 
			this.dgvFuse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFuse.Dock = System.Windows.Forms.DockStyle.Left;
			this.dgvFuse.Location = new System.Drawing.Point(0, 72);
			this.dgvFuse.Name = "dgvFuse";
			this.dgvFuse.Size = new System.Drawing.Size(235, 408);
			this.dgvFuse.TabIndex = 3;
			this.dgvFuse.Leave += new System.EventHandler(this.dgv_Leave);
			this.dgvFuse.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvFuse_CellPainting);
			this.dgvFuse.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFuse_CellClick);
			this.dgvFuse.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvFuse_DataError);
			this.dgvFuse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFuse_KeyDown);
			this.dgvFuse.SelectionChanged += new System.EventHandler(this.dgvFuse_SelectionChanged);
			// 
			// dgvName
			// 
			this.dgvName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvName.Location = new System.Drawing.Point(235, 72);
			this.dgvName.Name = "dgvName";
			this.dgvName.Size = new System.Drawing.Size(178, 408);
			this.dgvName.TabIndex = 4;
			this.dgvName.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvName_CellPainting);
			this.dgvName.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvName_DataError);
			this.dgvName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvName_KeyDown);
			this.dgvName.SelectionChanged += new System.EventHandler(this.dgvName_SelectionChanged);
			// 
			// dgvCharacteristic
			// 
			this.dgvCharacteristic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCharacteristic.Dock = System.Windows.Forms.DockStyle.Right;
			this.dgvCharacteristic.Location = new System.Drawing.Point(413, 72);
			this.dgvCharacteristic.Name = "dgvCharacteristic";
			this.dgvCharacteristic.Size = new System.Drawing.Size(86, 408);
			this.dgvCharacteristic.TabIndex = 5;
			this.dgvCharacteristic.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvCharacteristic_CellPainting);
			this.dgvCharacteristic.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCharacteristic_DataError);
			this.dgvCharacteristic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCharacteristic_KeyDown);
			this.dgvCharacteristic.SelectionChanged += new System.EventHandler(this.dgvCharacteristic_SelectionChanged);
			this.dgvCharacteristic.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvCharacteristic_KeyUp);
			// 
			// ribbonPanel3
			// 
			this.ribbonPanel3.Controls.Add(this.flowLayoutPanel1);
			this.ribbonPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ribbonPanel3.Flat = false;
			this.ribbonPanel3.FlatBorder = false;
			this.ribbonPanel3.Location = new System.Drawing.Point(0, 480);
			this.ribbonPanel3.Name = "ribbonPanel3";
			this.ribbonPanel3.Padding = new System.Windows.Forms.Padding(4);
			this.ribbonPanel3.Size = new System.Drawing.Size(499, 40);
			this.ribbonPanel3.TabIndex = 2;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this.labTa);
			this.flowLayoutPanel1.Controls.Add(this.labTaValue);
			this.flowLayoutPanel1.Controls.Add(this.labIk);
			this.flowLayoutPanel1.Controls.Add(this.labIkVal);
			this.flowLayoutPanel1.Controls.Add(this.labRCDIn);
			this.flowLayoutPanel1.Controls.Add(this.cmbRCDIn);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 4);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(491, 32);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// labTa
			// 
			this.labTa.AutoSize = true;
			this.labTa.Location = new System.Drawing.Point(8, 8);
			this.labTa.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.labTa.Name = "labTa";
			this.labTa.Size = new System.Drawing.Size(35, 13);
			this.labTa.TabIndex = 0;
			this.labTa.Text = "label1";
			// 
			// labTaValue
			// 
			this.labTaValue.AutoSize = true;
			this.labTaValue.Location = new System.Drawing.Point(49, 8);
			this.labTaValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.labTaValue.Name = "labTaValue";
			this.labTaValue.Size = new System.Drawing.Size(35, 13);
			this.labTaValue.TabIndex = 6;
			this.labTaValue.Text = "label1";
			// 
			// labIk
			// 
			this.labIk.AutoSize = true;
			this.labIk.Location = new System.Drawing.Point(90, 8);
			this.labIk.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.labIk.Name = "labIk";
			this.labIk.Size = new System.Drawing.Size(35, 13);
			this.labIk.TabIndex = 2;
			this.labIk.Text = "label2";
			// 
			// labIkVal
			// 
			this.labIkVal.AutoSize = true;
			this.labIkVal.Location = new System.Drawing.Point(131, 8);
			this.labIkVal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.labIkVal.Name = "labIkVal";
			this.labIkVal.Size = new System.Drawing.Size(35, 13);
			this.labIkVal.TabIndex = 3;
			this.labIkVal.Text = "label3";
			// 
			// labRCDIn
			// 
			this.labRCDIn.AutoSize = true;
			this.labRCDIn.Location = new System.Drawing.Point(172, 8);
			this.labRCDIn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.labRCDIn.Name = "labRCDIn";
			this.labRCDIn.Size = new System.Drawing.Size(35, 13);
			this.labRCDIn.TabIndex = 4;
			this.labRCDIn.Text = "label4";
			// 
			// cmbRCDIn
			// 
			this.cmbRCDIn.FormattingEnabled = true;
			this.cmbRCDIn.Location = new System.Drawing.Point(210, 5);
			this.cmbRCDIn.Margin = new System.Windows.Forms.Padding(0);
			this.cmbRCDIn.Name = "cmbRCDIn";
			this.cmbRCDIn.Size = new System.Drawing.Size(121, 21);
			this.cmbRCDIn.TabIndex = 5;
			this.cmbRCDIn.TextChanged += new System.EventHandler(this.cmbRCDIn_TextChanged);
			// 
			// MenuRmbHidden1
			// 
			this.MenuRmbHidden1.Name = "MenuRmbHidden1";
			this.MenuRmbHidden1.Size = new System.Drawing.Size(32, 19);
			// 
			// FormFusev2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(499, 575);
			this.Controls.Add(this.dgvName);
			this.Controls.Add(this.dgvCharacteristic);
			this.Controls.Add(this.dgvFuse);
			this.Controls.Add(this.ribbonPanel3);
			this.Controls.Add(this.ribbonPanel2);
			this.Controls.Add(this.ribbonPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFusev2";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "wx";
			this.Load += new System.EventHandler(this.FormFusev2_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFusev2_KeyDown);
			this.ribbonPanel1.ResumeLayout(false);
			this.ribbonPanel1.PerformLayout();
			this.ribbonPanel2.ResumeLayout(false);
			this.ribbonGroupChar.ResumeLayout(false);
			this.ribbonGroupFuse.ResumeLayout(false);
			this.ribbonGroupTyp.ResumeLayout(false);
			this.ribbonGroupTyp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvFuse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvCharacteristic)).EndInit();
			this.ribbonPanel3.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		private mRibbon.RibbonPanel ribbonPanel1;
		private mRibbon.RibbonPanel ribbonPanel2;
		private mRibbon.RibbonGroup ribbonGroupChar;
		private mRibbon.RibbonGroup ribbonGroupFuse;
		private mRibbon.RibbonGroup ribbonGroupTyp;
		private mRibbon.RibbonButton rbEditCharacteristic;
		private mRibbon.RibbonButton rbDelFuse;
		private mRibbon.RibbonButton rbEditFuse;
		private mRibbon.RibbonButton rbAddFuse;
		private System.Windows.Forms.RadioButton rdbOthers;
		private System.Windows.Forms.RadioButton rdbRcd;
		private System.Windows.Forms.DataGridView dgvFuse;
		private System.Windows.Forms.DataGridView dgvName;
		private System.Windows.Forms.DataGridView dgvCharacteristic;
		private mRibbon.RibbonButton rbCancle;
		private mRibbon.RibbonButton rbOk;
		private mRibbon.RibbonPanel ribbonPanel3;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label labTa;
		private System.Windows.Forms.Label labIk;
		private System.Windows.Forms.Label labIkVal;
		private System.Windows.Forms.Label labRCDIn;
		private System.Windows.Forms.ComboBox cmbRCDIn;
		private System.Windows.Forms.Label labTaValue;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ToolStripMenuItem MenuRmbHidden1;
	}
}
