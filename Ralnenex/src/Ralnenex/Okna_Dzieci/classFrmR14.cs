/*
 * Shows and edits the parameters of report 14 in a grid, on top of the partial-report form base.
 * The constructor builds the layout, restores the header button state from saved settings and
 * translates the controls. It then sets the title from the report name table, falling back to
 * "!!!". Next it opens a Raport14 on the main form's connection and save point, and loads form
 * values, then columns, then data. Zamknij writes changes back only when modified and then
 * releases the report, while FormClosed saves the header button state.
 */
using System;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
  /// <summary>
  /// Formularz parametrów RAP w str. 14
  /// </summary>
  class classFrmR14 : classFrmR3Czesciowy
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label labelUwaga;
    private System.Windows.Forms.Label labelW01;
    private mRibbon.RibbonButton ribbonButtonApplyConst;

    private string nazwa_strony = "Rap_Str14";

    public classFrmR14()
    {
      //wczytanie raportu
      InitializeComponent();
      NaglowekHeight = 122;
      ribbonButton1.IsPressed = Program.defaultSetting.R14_ButtonNaglowek;
      // Runs the header handler once so the state just restored from settings is applied at
      // startup.
      ribbonButton1_Click(null, null);
      //tlumaczenie raportu o ile tlum jest wlaczone
      Program.lang.WczytajAutoDlaKontenera(Controls, true, this.nazwa_strony);
      this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R14), "!!!");
      //wczytanie danych o aktualnym raporcie
      t = new Raport14(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
      modified = false;
      WczytajWartosciDoFormularza();
      dataGridView1.AutoGenerateColumns = false;
      WczytajKolumny(t.NazwaStringRaportu);
      LoadDataTable();
    }
 
    //---------- Wartości stałe -----------------
    protected override DataStorage DajStale() //odczytuje ze standardu raportu obiekt z stałymi wartościami zastępczą dla grupy
    {
      DataStorage s = new DataStorage();
      // Returns a single cell, R00_Evaluate = "1", which the apply button pushes to the whole
      // selected group.
      s.AddCell("R00_Evaluate", "1");
      return s;
    }

    protected override void WczytajWartosciDoFormularza()
    {
      base.WczytajWartosciDoFormularza();
      // Resets the flag after loading, so filling the form does not count as an edit.
      modified = false;
    }

    protected override void ZapiszWartosciZformularza()
    {
      base.ZapiszWartosciZformularza();
    }

    private void classFrmR03_1_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Saves the header toggle so the next constructor can restore it.
      Program.defaultSetting.R14_ButtonNaglowek = this.ribbonButton1.IsPressed;
      Program.defaultSetting.Save();
    }

    public override void Zamknij()
    {
      if (modified)
      {
        // The form values are copied into the report object first and then written to storage.
        ZapiszWartosciZformularza();
        t.ZapiszDane();
      }
      t.Dispose();
      this.Close();
      base.Dispose();
    }

    //---------- Wartości stałe -----------------
    protected override void UstawDaneOgolne(bool enable)
    {
      ribbonButtonApplyConst.Enabled = enable;
    }

    private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
    {
      // With no selected cell there is no group to update.
      if (dataGridView1.CurrentCell == null)
      {
        return;
      }

      // The group key comes from the R00_Grupa cell of the current row, and the selected network
      // type index is passed with it.
      t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(), comboBoxTypSieci.SelectedIndex);

      dataGridView1.Refresh();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR14));
      this.labelUwaga = new System.Windows.Forms.Label();
      this.labelW01 = new System.Windows.Forms.Label();
      this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
      this.ribbonPanel1.SuspendLayout();
      this.ribbonPanel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // comboBoxTypSieci
      // 
      this.comboBoxTypSieci.Location = new System.Drawing.Point(94, 93);
      // 
      // labelTypSieci
      // 
      this.labelTypSieci.Location = new System.Drawing.Point(18, 92);
      // 
      // ribbonButton2
      // 
      this.ribbonButton2.Location = new System.Drawing.Point(195, 90);
      // 
      // ribbonPanel1
      // 
      this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
      this.ribbonPanel1.Size = new System.Drawing.Size(1104, 124);
      this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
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
      // ribbonButtonApplyConst
      // 
      this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
      this.ribbonButtonApplyConst.Enabled = false;
      this.ribbonButtonApplyConst.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
      this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ribbonButtonApplyConst.IsFlat = false;
      this.ribbonButtonApplyConst.IsHover = false;
      this.ribbonButtonApplyConst.IsPressed = false;
      this.ribbonButtonApplyConst.Location = new System.Drawing.Point(617, 89);
      this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
      this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
      this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
      this.ribbonButtonApplyConst.Size = new System.Drawing.Size(103, 29);
      this.ribbonButtonApplyConst.TabIndex = 13;
      this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
      // 
      // classFrmR14
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(823, 560);
      this.Name = "classFrmR14";
      this.Text = "classFrmR02";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.classFrmR03_1_FormClosed);
      this.ribbonPanel1.ResumeLayout(false);
      this.ribbonPanel1.PerformLayout();
      this.ribbonPanel3.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
