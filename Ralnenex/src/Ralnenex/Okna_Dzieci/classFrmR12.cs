/*
 * Shows the parameter page for report 12 and lets the user set constant values for a group of
 * rows. The constructor builds the controls and restores the saved header toggle. It then
 * translates the page and opens a Raport12 on the main form's connection. Next it fills the
 * constant combos from the shared dictionaries, loads the stored values and binds the grid.
 * UstawDaneOgolne enables the combos and mirrors the current row into them. DajStale validates and
 * collects the combos, and the apply button sends that set to the current row's group. Zamknij
 * writes back only when modified is set.
 */
using System;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
  /// <summary>
  /// Formularz parametrów RAP w str. 12
  /// </summary>
  class classFrmR12 : classFrmR3Czesciowy
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label labelUwaga;
    private System.Windows.Forms.Label labelW01;
    private System.Windows.Forms.Label labelRRpa;
    private System.Windows.Forms.ComboBox comboBoxRRpa;
    private mRibbon.RibbonButton ribbonButtonApplyConst;
    private System.Windows.Forms.Label labelROa;
    private System.Windows.Forms.ComboBox comboBoxROa;
    private System.Windows.Forms.Label labelKlasa;
    private System.Windows.Forms.ComboBox comboBoxKlasa;
    private System.Windows.Forms.Label labelRPEa;
    private System.Windows.Forms.ComboBox comboBoxRPEa;
    private System.Windows.Forms.Label labelRpOa;
    private System.Windows.Forms.ComboBox comboBoxRpOa;

    /// <summary>
    /// Page key passed to the translation loader, so every control on this form is looked up under
    /// this one section.
    /// </summary>
    private string nazwa_strony = "Rap_Str12";

    /// <summary>
    /// InitializeComponent must run first, since every later step touches the controls it creates.
    /// </summary>
    public classFrmR12()
    {
      //wczytanie raportu
      InitializeComponent();
      // Same value as the ribbonPanel1 height set in InitializeComponent (155); change both
      // together.
      NaglowekHeight = 155;
      // Overrides the IsPressed = true set in InitializeComponent with the value saved when the
      // form last closed.
      ribbonButton1.IsPressed = Program.defaultSetting.R12_ButtonNaglowek;
      // Replays the click with null arguments so the restored header state takes effect during
      // construction.
      ribbonButton1_Click(null, null);
      //tlumaczenie raportu o ile tlum jest wlaczone
      Program.lang.WczytajAutoDlaKontenera(Controls, true, this.nazwa_strony);
      // "!!!" becomes the title when the report name is missing from the column options.
      this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R12), "!!!");
      //wczytanie danych o aktualnym raporcie
      t = new Raport12(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
      modified = false;
      // The combo lists are filled ahead of WczytajWartosciDoFormularza because each loader sets
      // SelectedIndex to 0, which would overwrite any value placed in the combo earlier.
      WczytajROa();
      WczytajRPEa();
      WczytajRpOa();
      WczytajRRpa();
      WczytajKlasa();
      WczytajWartosciDoFormularza();
      // Set before WczytajKolumny and LoadDataTable so binding the data does not add a column for
      // every table field; only the configured columns appear.
      dataGridView1.AutoGenerateColumns = false;
      WczytajKolumny(t.NazwaStringRaportu);
      LoadDataTable();
    }
    /// <summary>
    /// The four numeric loaders share this pattern: suggestions come from the items list, and "2"
    /// is the fallback. For example, an empty "ROa" dictionary leaves the list as ["2"] with "2"
    /// selected.
    /// </summary>
    private void WczytajROa()
    {
      comboBoxROa.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboBoxROa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      // The values offered here include those DajStale added through DodajDoSlownika when a
      // previous constant set passed validation.
      comboBoxROa.Items.AddRange(Program.slowniki.DajSlownik("ROa").ToArray());

      // The fallback keeps the list non-empty; setting SelectedIndex to 0 on an empty list throws
      // ArgumentOutOfRangeException.
      if (comboBoxROa.Items.Count == 0)
      {
        comboBoxROa.Items.Add("2");
      }

      comboBoxROa.SelectedIndex = 0;
    }

    private void WczytajRpOa()
    {
      comboBoxRpOa.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboBoxRpOa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      comboBoxRpOa.Items.AddRange(Program.slowniki.DajSlownik("RpOa").ToArray());

      if (comboBoxRpOa.Items.Count == 0)
      {
        comboBoxRpOa.Items.Add("2");
      }

      comboBoxRpOa.SelectedIndex = 0;
    }

    private void WczytajRRpa()
    {
      comboBoxRRpa.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboBoxRRpa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      comboBoxRRpa.Items.AddRange(Program.slowniki.DajSlownik("RRpa").ToArray());

      if (comboBoxRRpa.Items.Count == 0)
      {
        comboBoxRRpa.Items.Add("2");
      }

      comboBoxRRpa.SelectedIndex = 0;
    }

    private void WczytajRPEa()
    {
      comboBoxRPEa.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboBoxRPEa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      comboBoxRPEa.Items.AddRange(Program.slowniki.DajSlownik("RPEa").ToArray());

      if (comboBoxRPEa.Items.Count == 0)
      {
        comboBoxRPEa.Items.Add("2");
      }

      comboBoxRPEa.SelectedIndex = 0;
    }

    private void WczytajKlasa()
    {
      comboBoxKlasa.AutoCompleteSource = AutoCompleteSource.ListItems;
      comboBoxKlasa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      // Fixed list, not read from the dictionaries and never stored back to them.
      comboBoxKlasa.Items.Add("I");
      comboBoxKlasa.Items.Add("II");
      comboBoxKlasa.Items.Add("III");


      comboBoxKlasa.SelectedIndex = 0;
    }

    //---------- Wartości stałe -----------------
    protected override void UstawDaneOgolne(bool enable)
    {
      // One flag switches all five combos and the apply button together, so the constants can't be
      // edited while applying is disabled.
      comboBoxRRpa.Enabled = enable;
      comboBoxROa.Enabled = enable;
      comboBoxRPEa.Enabled = enable;
      comboBoxRpOa.Enabled = enable;
      comboBoxKlasa.Enabled = enable;
      ribbonButtonApplyConst.Enabled = enable;


      // With a row selected, the combos show that row's stored constants and replace whatever was
      // typed.
      if (dataGridView1.CurrentRow != null)
      {
        comboBoxRRpa.Text = dataGridView1.CurrentRow.Cells["R12_RRpa"].Value.ToString();
        comboBoxROa.Text = dataGridView1.CurrentRow.Cells["R12_ROa"].Value.ToString();
        comboBoxRPEa.Text = dataGridView1.CurrentRow.Cells["R12_RPEa"].Value.ToString();
        comboBoxRpOa.Text = dataGridView1.CurrentRow.Cells["R12_RpOa"].Value.ToString();
        comboBoxKlasa.Text = dataGridView1.CurrentRow.Cells["R12_Klasa"].Value.ToString();
      }
    }

    /// <summary>
    /// Fields are checked in the fixed order RRpa, ROa, RPEa, RpOa, and the first failure stops the
    /// method. For example, RRpa "1,5" with ROa "abc" shows the tooltip on ROa and returns null.
    /// The cell keys match the grid columns that UstawDaneOgolne reads back.
    /// </summary>
    protected override DataStorage DajStale() //odczytuje ze standardu raportu obiekt z stałymi wartościami zastępczą dla grupy
    {
      DataStorage s = new DataStorage();
      // The parsed number is discarded; the raw text is stored, so "0,5" goes into the cell as
      // "0,5".
      float d;

      // Parsing follows the current culture, so "0,5" passes only where the comma is the decimal
      // separator.
      if (!float.TryParse(comboBoxRRpa.Text, out d))
      {
        // The dummy Show and Hide come before the timed Show, which keeps the error text up for
        // 3000 ms.
        toolTip1.Show("aaa", comboBoxRRpa);
        toolTip1.Hide(comboBoxRRpa);
        toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxRRpa, 3000);
        return null;
      }
      s.AddCell("R12_RRpa", comboBoxRRpa.Text);
      // A value is remembered for reuse as soon as it passes. If a later field fails and null is
      // returned, the earlier entries stay in the dictionaries.
      Program.slowniki.DodajDoSlownika("RRpa", comboBoxRRpa.Text);

      if (!float.TryParse(comboBoxROa.Text, out d))
      {
        toolTip1.Show("aaa", comboBoxROa);
        toolTip1.Hide(comboBoxROa);
        toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxROa, 3000);
        return null;
      }
      s.AddCell("R12_ROa", comboBoxROa.Text);
      Program.slowniki.DodajDoSlownika("ROa", comboBoxROa.Text);

      if (!float.TryParse(comboBoxRPEa.Text, out d))
      {
        toolTip1.Show("aaa", comboBoxRPEa);
        toolTip1.Hide(comboBoxRPEa);
        toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxRPEa, 3000);
        return null;
      }
      s.AddCell("R12_RPEa", comboBoxRPEa.Text);
      Program.slowniki.DodajDoSlownika("RPEa", comboBoxRPEa.Text);

      if (!float.TryParse(comboBoxRpOa.Text, out d))
      {
        toolTip1.Show("aaa", comboBoxRpOa);
        toolTip1.Hide(comboBoxRpOa);
        toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxRpOa, 3000);
        return null;
      }
      s.AddCell("R12_RpOa", comboBoxRpOa.Text);
      Program.slowniki.DodajDoSlownika("RpOa", comboBoxRpOa.Text);

      // Class needs no check because the DropDownList only offers I, II or III.
      s.AddCell("R12_Klasa", comboBoxKlasa.Text);
      // Reached only when all four numeric fields parsed.
      return s;
    }

    protected override void WczytajWartosciDoFormularza()
    {
      // The base load is followed by clearing modified, so a freshly loaded form counts as
      // unchanged and Zamknij skips saving.
      base.WczytajWartosciDoFormularza();
      modified = false;
    }

    protected override void ZapiszWartosciZformularza()
    {
      // Adds nothing to the base behaviour; Zamknij calls it before t.ZapiszDane so the form's
      // values reach t first.
      base.ZapiszWartosciZformularza();
    }

    /// <summary>
    /// Wired to FormClosed in InitializeComponent; Save makes the toggle survive to the next
    /// constructor call.
    /// </summary>
    private void classFrmR03_1_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Stores the header toggle that the constructor reads back.
      Program.defaultSetting.R12_ButtonNaglowek = this.ribbonButton1.IsPressed;
      Program.defaultSetting.Save();
    }

    /// <summary>
    /// Tests run in turn: '7' passes the digit test at once, while 'x' fails all three and is
    /// marked handled, so it never reaches the text. Under a culture whose currency separator is
    /// ",", a "." is blocked.
    /// </summary>
    private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      // A key is blocked only when it is not a digit, not Backspace and not the culture's currency
      // decimal separator, so a minus sign is rejected. Pasted text is not filtered, which is why
      // DajStale parses again.
      if (!char.IsDigit(e.KeyChar))
        if (e.KeyChar != Convert.ToChar(System.Windows.Forms.Keys.Back)) // klawisz Backspace umożliwia korekte bledu
          if (e.KeyChar.ToString() != System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator) // separator czesci ulamkowej
            e.Handled = true; // najpierw blokujemy ewentualny niepoprawny znak

    }
    public override void Zamknij()
    {
      // Data is written only if something changed; t is disposed either way before the form
      // closes.
      if (modified)
      {
        // Must come before t.ZapiszDane, otherwise t would save values not yet copied from the
        // form.
        ZapiszWartosciZformularza();
        t.ZapiszDane();
      }
      // Disposed even when nothing was saved, so the report object never outlives the form.
      t.Dispose();
      this.Close();
      base.Dispose();
    }

    private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
    {
      // With no cell selected there is no group to apply the constants to.
      if (dataGridView1.CurrentCell == null)
      {
        return;
      }

      // The constants go to the whole group of the current row, together with the selected network
      // type index.
      t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(), comboBoxTypSieci.SelectedIndex);

      // Redraws the grid so the group's rows show the constants just written by t.
      dataGridView1.Refresh();
    }

    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit dispose, not from a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the constant labels and combos and places them in ribbonPanel1. It also moves the
    /// inherited network-type combo, its label and ribbonButton2 to new positions. Each
    /// SetChildIndex(…, 0) brings a control to the front, so the last call, for labelKlasa, leaves
    /// it topmost. comboBoxKlasa uses DropDownList, so its text can only be one of its items.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR12));
      this.labelUwaga = new System.Windows.Forms.Label();
      this.labelW01 = new System.Windows.Forms.Label();
      this.labelRRpa = new System.Windows.Forms.Label();
      this.comboBoxRRpa = new System.Windows.Forms.ComboBox();
      this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
      this.labelROa = new System.Windows.Forms.Label();
      this.comboBoxROa = new System.Windows.Forms.ComboBox();
      this.labelRpOa = new System.Windows.Forms.Label();
      this.comboBoxRpOa = new System.Windows.Forms.ComboBox();
      this.labelRPEa = new System.Windows.Forms.Label();
      this.comboBoxRPEa = new System.Windows.Forms.ComboBox();
      this.labelKlasa = new System.Windows.Forms.Label();
      this.comboBoxKlasa = new System.Windows.Forms.ComboBox();
      this.ribbonPanel1.SuspendLayout();
      this.ribbonPanel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // comboBoxTypSieci
      // 
      this.comboBoxTypSieci.Location = new System.Drawing.Point(543, 94);
      this.comboBoxTypSieci.Size = new System.Drawing.Size(98, 21);
      // 
      // labelTypSieci
      // 
      this.labelTypSieci.Location = new System.Drawing.Point(480, 92);
      this.labelTypSieci.Size = new System.Drawing.Size(58, 23);
      // 
      // ribbonButton2
      // 
      this.ribbonButton2.Location = new System.Drawing.Point(612, 122);
      this.ribbonButton2.Size = new System.Drawing.Size(29, 26);
      // 
      // ribbonPanel1
      // 
      this.ribbonPanel1.Controls.Add(this.labelKlasa);
      this.ribbonPanel1.Controls.Add(this.comboBoxKlasa);
      this.ribbonPanel1.Controls.Add(this.labelRPEa);
      this.ribbonPanel1.Controls.Add(this.comboBoxRPEa);
      this.ribbonPanel1.Controls.Add(this.labelRpOa);
      this.ribbonPanel1.Controls.Add(this.comboBoxRpOa);
      this.ribbonPanel1.Controls.Add(this.labelROa);
      this.ribbonPanel1.Controls.Add(this.comboBoxROa);
      this.ribbonPanel1.Controls.Add(this.labelRRpa);
      this.ribbonPanel1.Controls.Add(this.comboBoxRRpa);
      this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
      this.ribbonPanel1.Size = new System.Drawing.Size(1104, 155);
      this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxRRpa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.labelRRpa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxROa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.labelROa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxRpOa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.labelRpOa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxRPEa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.labelRPEa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxKlasa, 0);
      this.ribbonPanel1.Controls.SetChildIndex(this.labelKlasa, 0);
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
      // labelRRpa
      // 
      this.labelRRpa.AutoSize = true;
      this.labelRRpa.BackColor = System.Drawing.Color.Transparent;
      this.labelRRpa.Location = new System.Drawing.Point(169, 92);
      this.labelRRpa.Name = "labelRRpa";
      this.labelRRpa.Padding = new System.Windows.Forms.Padding(4);
      this.labelRRpa.Size = new System.Drawing.Size(65, 21);
      this.labelRRpa.TabIndex = 6;
      this.labelRRpa.Text = "labelRRpa";
      this.labelRRpa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboBoxRRpa
      // 
      this.comboBoxRRpa.FormattingEnabled = true;
      this.comboBoxRRpa.Location = new System.Drawing.Point(253, 93);
      this.comboBoxRRpa.Name = "comboBoxRRpa";
      this.comboBoxRRpa.Size = new System.Drawing.Size(70, 21);
      this.comboBoxRRpa.TabIndex = 7;
      // 
      // ribbonButtonApplyConst
      // 
      this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
      this.ribbonButtonApplyConst.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
      this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.ribbonButtonApplyConst.IsFlat = false;
      this.ribbonButtonApplyConst.IsHover = false;
      this.ribbonButtonApplyConst.IsPressed = false;
      this.ribbonButtonApplyConst.Location = new System.Drawing.Point(644, 92);
      this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
      this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
      this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
      this.ribbonButtonApplyConst.Size = new System.Drawing.Size(76, 55);
      this.ribbonButtonApplyConst.TabIndex = 10;
      this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
      // 
      // labelROa
      // 
      this.labelROa.AutoSize = true;
      this.labelROa.BackColor = System.Drawing.Color.Transparent;
      this.labelROa.Location = new System.Drawing.Point(12, 92);
      this.labelROa.Name = "labelROa";
      this.labelROa.Padding = new System.Windows.Forms.Padding(4);
      this.labelROa.Size = new System.Drawing.Size(59, 21);
      this.labelROa.TabIndex = 11;
      this.labelROa.Text = "labelROa";
      this.labelROa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboBoxROa
      // 
      // Pola stałych zaczynają się za swoimi etykietami (AutoSize, leżą przed polami): etykieta
      // nachodząca na pole zasłaniała jego pierwsze znaki, więc wartości "5" czy klasy "I" nie było widać.
      this.comboBoxROa.FormattingEnabled = true;
      this.comboBoxROa.Location = new System.Drawing.Point(95, 93);
      this.comboBoxROa.Name = "comboBoxROa";
      this.comboBoxROa.Size = new System.Drawing.Size(70, 21);
      this.comboBoxROa.TabIndex = 12;
      // 
      // labelRpOa
      // 
      this.labelRpOa.AutoSize = true;
      this.labelRpOa.BackColor = System.Drawing.Color.Transparent;
      this.labelRpOa.Location = new System.Drawing.Point(12, 122);
      this.labelRpOa.Name = "labelRpOa";
      this.labelRpOa.Padding = new System.Windows.Forms.Padding(4);
      this.labelRpOa.Size = new System.Drawing.Size(65, 21);
      this.labelRpOa.TabIndex = 13;
      this.labelRpOa.Text = "labelRpOa";
      this.labelRpOa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboBoxRpOa
      // 
      this.comboBoxRpOa.FormattingEnabled = true;
      this.comboBoxRpOa.Location = new System.Drawing.Point(95, 123);
      this.comboBoxRpOa.Name = "comboBoxRpOa";
      this.comboBoxRpOa.Size = new System.Drawing.Size(70, 21);
      this.comboBoxRpOa.TabIndex = 14;
      // 
      // labelRPEa
      // 
      this.labelRPEa.AutoSize = true;
      this.labelRPEa.BackColor = System.Drawing.Color.Transparent;
      this.labelRPEa.Location = new System.Drawing.Point(169, 123);
      this.labelRPEa.Name = "labelRPEa";
      this.labelRPEa.Padding = new System.Windows.Forms.Padding(4);
      this.labelRPEa.Size = new System.Drawing.Size(65, 21);
      this.labelRPEa.TabIndex = 15;
      this.labelRPEa.Text = "labelRPEa";
      this.labelRPEa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboBoxRPEa
      // 
      this.comboBoxRPEa.FormattingEnabled = true;
      this.comboBoxRPEa.Location = new System.Drawing.Point(253, 123);
      this.comboBoxRPEa.Name = "comboBoxRPEa";
      this.comboBoxRPEa.Size = new System.Drawing.Size(70, 21);
      this.comboBoxRPEa.TabIndex = 16;
      // 
      // labelKlasa
      // 
      this.labelKlasa.AutoSize = true;
      this.labelKlasa.BackColor = System.Drawing.Color.Transparent;
      this.labelKlasa.Location = new System.Drawing.Point(328, 92);
      this.labelKlasa.Name = "labelKlasa";
      this.labelKlasa.Padding = new System.Windows.Forms.Padding(4);
      this.labelKlasa.Size = new System.Drawing.Size(63, 21);
      this.labelKlasa.TabIndex = 17;
      this.labelKlasa.Text = "labelKlasa";
      this.labelKlasa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboBoxKlasa
      // 
      this.comboBoxKlasa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxKlasa.FormattingEnabled = true;
      this.comboBoxKlasa.Location = new System.Drawing.Point(430, 92);
      this.comboBoxKlasa.Name = "comboBoxKlasa";
      this.comboBoxKlasa.Size = new System.Drawing.Size(44, 21);
      this.comboBoxKlasa.TabIndex = 18;
      // 
      // classFrmR12
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(823, 611);
      this.Name = "classFrmR12";
      this.Text = "classFrmR12";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.classFrmR03_1_FormClosed);
      this.ribbonPanel1.ResumeLayout(false);
      this.ribbonPanel1.PerformLayout();
      this.ribbonPanel3.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
