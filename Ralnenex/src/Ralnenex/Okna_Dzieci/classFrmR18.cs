/*
 * Shows the R18 report page on top of classFrmR3Czesciowy, with Raport18 in t as the data source.
 * The constructor restores the header button state, applies localized labels and the report title,
 * then creates t and loads values, columns and data. On close, the header button state is stored
 * back to the default settings. The apply button hands one constant value to the report for the
 * current row's group and the selected network type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using mRibbon;

namespace RalneNex.Okna_Dzieci
{
	class classFrmR18: classFrmR3Czesciowy
	{
		#region Pola

		private string nazwa_strony = "Rap_Str18";
		#endregion

		private System.ComponentModel.IContainer components;
		private Label labelUwaga;
		private Label labelW01;
		private RibbonButton ribbonButtonApplyConst;

		public classFrmR18()
			: base()
		{
			InitializeComponent();

            NaglowekHeight = 122;

			#region ustawienia poczatkowe
            ribbonButton1.IsPressed = Program.defaultSetting.R18_ButtonNaglowek;
			// Runs the header button handler once for the restored pressed state.
			ribbonButton1_Click(null, null);
			#endregion
			Program.lang.WczytajAutoDlaKontenera(Controls, true, nazwa_strony);
			Text = Program.OpcjeKolumn.ReadString(
				StaleRaportu.SekcjaNazwyRaportow,
				System.Enum.GetName(typeof(EnumRaportow), EnumRaportow.R18),
				"!!!");
			
            // t must exist before WczytajKolumny, which reads t.NazwaStringRaportu.
            t = new Raport18(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
			
           
			modified = false;
			WczytajWartosciDoFormularza();

			dataGridView1.AutoGenerateColumns = false;
			WczytajKolumny(t.NazwaStringRaportu);
      LoadDataTable();
		}


        private void  classFrmR03_1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.defaultSetting.R18_ButtonNaglowek = ribbonButton1.IsPressed;
            Program.defaultSetting.Save();

        }
     

		#region Reimplementacje
        /// <summary>
        /// Returns a new storage each time, holding the single constant for R18_Ra_UVW.
        /// </summary>
        protected override DataStorage DajStale()
        {
            DataStorage stale = new DataStorage();
            stale.AddCell("R18_Ra_UVW", "5 MΩ");
               return stale;
        }
		protected override void  WczytajWartosciDoFormularza()
		{
			base.WczytajWartosciDoFormularza();
			// Clears modified after the base load.
			modified = false;
		}

		protected override void ZapiszWartosciZformularza()
		{
			base.ZapiszWartosciZformularza();
		}
		/// <summary>
		/// Saves form values and report data only when modified, then disposes the report and
		/// closes and disposes the form.
		/// </summary>
		public override void Zamknij()
		{
			if (modified)
			{
				ZapiszWartosciZformularza();
				t.ZapiszDane();
			}
				
			t.Dispose();
			Close();

			base.Dispose();
		}
		#endregion

		protected override void UstawDaneOgolne(bool enable)
		{
			ribbonButtonApplyConst.Enabled = enable;
		}

		private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
		{
			// With no current cell there is no group to update, so nothing happens.
			if (dataGridView1.CurrentCell == null)
				return;
			
			t.AktualizujWarunkiOgolneDlaGropy(
				dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(),
				DajStale(),
				comboBoxTypSieci.SelectedIndex);
			
			dataGridView1.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR18));
			this.labelUwaga = new Label();
			this.labelW01 = new Label();
			this.ribbonButtonApplyConst = new RibbonButton();
			this.ribbonPanel1.SuspendLayout();
			this.ribbonPanel3.SuspendLayout();
			this.SuspendLayout();
			this.comboBoxTypSieci.Location = new Point(88, 93);
			this.labelTypSieci.Location = new Point(12, 92);
			this.ribbonButton2.Location = new Point(189, 90);
			this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
			this.ribbonPanel1.Size = new Size(1104, 122);
			this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
			this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
			this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
			this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
			this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
			this.ribbonPanel3.Size = new Size(1104, 30);
			this.labelTytulNaglowka.Size = new Size(1073, 30);
			this.ribbonButton1.IsPressed = true;
			this.labelUwaga.AutoSize = true;
			this.labelUwaga.BackColor = Color.Transparent;
			this.labelUwaga.Location = new Point(12, 33);
			this.labelUwaga.Name = "labelUwaga";
			this.labelUwaga.Size = new Size(63, 13);
			this.labelUwaga.TabIndex = 2;
			this.labelUwaga.Text = "labelUwaga";
			this.labelW01.AutoSize = true;
			this.labelW01.BackColor = Color.Transparent;
			this.labelW01.Location = new Point(12, 49);
			this.labelW01.Name = "labelW01";
			this.labelW01.Size = new Size(48, 13);
			this.labelW01.TabIndex = 3;
			this.labelW01.Text = "labelP06";
			this.ribbonButtonApplyConst.BackColor = Color.Transparent;
			this.ribbonButtonApplyConst.Enabled = false;
			this.ribbonButtonApplyConst.Image = ((Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
			this.ribbonButtonApplyConst.ImageAlign = ContentAlignment.MiddleLeft;
			this.ribbonButtonApplyConst.IsFlat = false;
			this.ribbonButtonApplyConst.IsHover = false;
			this.ribbonButtonApplyConst.IsPressed = false;
			this.ribbonButtonApplyConst.Location = new Point(617, 89);
			this.ribbonButtonApplyConst.Margin = new Padding(1);
			this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
			this.ribbonButtonApplyConst.Padding = new Padding(2);
			this.ribbonButtonApplyConst.Size = new Size(103, 29);
			this.ribbonButtonApplyConst.TabIndex = 14;
			this.ribbonButtonApplyConst.TextAlign = ContentAlignment.MiddleRight;
			this.ribbonButtonApplyConst.Click += new EventHandler(this.ribbonButtonApplyConst_Click);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(823, 560);
			this.Name = "classFrmR18";
			this.Text = "classFrmR02";
			this.FormClosed += new FormClosedEventHandler(this.classFrmR03_1_FormClosed);
			this.ribbonPanel1.ResumeLayout(false);
			this.ribbonPanel1.PerformLayout();
			this.ribbonPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
