/*
 * A report window for R04, built on classFrmR3Czesciowy, with a header ribbon of editable combo
 * boxes (Un, Uo, Ul, Ra, Ta, Uiso) and a view selector above dataGridView1. The constructor lays
 * out the controls and restores the header button state. It then translates the controls, creates
 * a Raport4 on the main protocol's connection, fills each combo with presets and the saved
 * default, builds the view list, and loads columns and data. UstawDaneOgolne copies the current
 * row's values into the combos, and the apply button validates them through DajStale and pushes
 * them to that row's group. On closing, the combo texts become the new defaults, and Zamknij saves
 * the report data if it was modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ascend.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Drawing;

namespace RalneNex.Okna_Dzieci
{
    class classFrmR04 : classFrmR3Czesciowy
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container only on an explicit dispose (disposing true) and when it
        /// exists, then lets the base form release its own resources.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(classFrmR04));
            this.labelUwaga = new System.Windows.Forms.Label();
            this.labelW01 = new System.Windows.Forms.Label();
            this.labelUn = new System.Windows.Forms.Label();
            this.comboBoxUn = new System.Windows.Forms.ComboBox();
            this.labelUl = new System.Windows.Forms.Label();
            this.comboBoxUl = new System.Windows.Forms.ComboBox();
            this.labelta = new System.Windows.Forms.Label();
            this.comboBoxTa = new System.Windows.Forms.ComboBox();
            this.ribbonButtonApplyConst = new mRibbon.RibbonButton();
            this.labelRa = new System.Windows.Forms.Label();
            this.comboBoxRa = new System.Windows.Forms.ComboBox();
            this.labelUo = new System.Windows.Forms.Label();
            this.comboBoxUo = new System.Windows.Forms.ComboBox();
            this.comboBoxWidok = new System.Windows.Forms.ComboBox();
            this.labelWidok = new System.Windows.Forms.Label();
            this.labelUiso = new System.Windows.Forms.Label();
            this.comboBoxUiso = new System.Windows.Forms.ComboBox();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTypSieci
            // 
            this.comboBoxTypSieci.Location = new System.Drawing.Point(534, 91);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Location = new System.Drawing.Point(479, 95);
            this.labelTypSieci.Size = new System.Drawing.Size(49, 23);
            // 
            // ribbonButton2
            // 
            this.ribbonButton2.Location = new System.Drawing.Point(603, 116);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.labelUiso);
            this.ribbonPanel1.Controls.Add(this.comboBoxUiso);
            this.ribbonPanel1.Controls.Add(this.labelWidok);
            this.ribbonPanel1.Controls.Add(this.comboBoxWidok);
            this.ribbonPanel1.Controls.Add(this.labelUo);
            this.ribbonPanel1.Controls.Add(this.comboBoxUo);
            this.ribbonPanel1.Controls.Add(this.labelRa);
            this.ribbonPanel1.Controls.Add(this.comboBoxRa);
            this.ribbonPanel1.Controls.Add(this.labelUn);
            this.ribbonPanel1.Controls.Add(this.comboBoxUn);
            this.ribbonPanel1.Controls.Add(this.labelUl);
            this.ribbonPanel1.Controls.Add(this.comboBoxUl);
            this.ribbonPanel1.Controls.Add(this.labelta);
            this.ribbonPanel1.Controls.Add(this.comboBoxTa);
            this.ribbonPanel1.Controls.Add(this.ribbonButtonApplyConst);
            this.ribbonPanel1.Size = new System.Drawing.Size(1104, 167);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButton2, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTypSieci, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonButtonApplyConst, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxTa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelta, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxUl, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelUl, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.ribbonPanel3, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxUn, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelUn, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxRa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelRa, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxUo, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelUo, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxWidok, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelWidok, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.comboBoxUiso, 0);
            this.ribbonPanel1.Controls.SetChildIndex(this.labelUiso, 0);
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
            // labelUn
            // 
            this.labelUn.AutoSize = true;
            this.labelUn.BackColor = System.Drawing.Color.Transparent;
            this.labelUn.Location = new System.Drawing.Point(8, 88);
            this.labelUn.Name = "labelUn";
            this.labelUn.Padding = new System.Windows.Forms.Padding(4);
            this.labelUn.Size = new System.Drawing.Size(51, 21);
            this.labelUn.TabIndex = 4;
            this.labelUn.Text = "labelUn";
            this.labelUn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUn
            // 
            this.comboBoxUn.FormattingEnabled = true;
            this.comboBoxUn.Location = new System.Drawing.Point(65, 91);
            this.comboBoxUn.Name = "comboBoxUn";
            this.comboBoxUn.Size = new System.Drawing.Size(94, 21);
            this.comboBoxUn.TabIndex = 5;
            // 
            // labelUl
            // 
            this.labelUl.AutoSize = true;
            this.labelUl.BackColor = System.Drawing.Color.Transparent;
            this.labelUl.Location = new System.Drawing.Point(314, 90);
            this.labelUl.Name = "labelUl";
            this.labelUl.Padding = new System.Windows.Forms.Padding(4);
            this.labelUl.Size = new System.Drawing.Size(47, 21);
            this.labelUl.TabIndex = 6;
            this.labelUl.Text = "labelUl";
            this.labelUl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUl
            // 
            this.comboBoxUl.FormattingEnabled = true;
            this.comboBoxUl.Location = new System.Drawing.Point(367, 91);
            this.comboBoxUl.Name = "comboBoxUl";
            this.comboBoxUl.Size = new System.Drawing.Size(94, 21);
            this.comboBoxUl.TabIndex = 7;
            // 
            // labelta
            // 
            this.labelta.AutoSize = true;
            this.labelta.BackColor = System.Drawing.Color.Transparent;
            this.labelta.Location = new System.Drawing.Point(315, 115);
            this.labelta.Name = "labelta";
            this.labelta.Padding = new System.Windows.Forms.Padding(4);
            this.labelta.Size = new System.Drawing.Size(46, 21);
            this.labelta.TabIndex = 8;
            this.labelta.Text = "labelta";
            this.labelta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxTa
            // 
            this.comboBoxTa.FormattingEnabled = true;
            this.comboBoxTa.Location = new System.Drawing.Point(367, 116);
            this.comboBoxTa.Name = "comboBoxTa";
            this.comboBoxTa.Size = new System.Drawing.Size(94, 21);
            this.comboBoxTa.TabIndex = 9;
            // 
            // ribbonButtonApplyConst
            // 
            this.ribbonButtonApplyConst.BackColor = System.Drawing.Color.Transparent;
            this.ribbonButtonApplyConst.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonApplyConst.Image")));
            this.ribbonButtonApplyConst.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ribbonButtonApplyConst.IsFlat = false;
            this.ribbonButtonApplyConst.IsHover = false;
            this.ribbonButtonApplyConst.IsPressed = false;
            this.ribbonButtonApplyConst.Location = new System.Drawing.Point(635, 90);
            this.ribbonButtonApplyConst.Margin = new System.Windows.Forms.Padding(1);
            this.ribbonButtonApplyConst.Name = "ribbonButtonApplyConst";
            this.ribbonButtonApplyConst.Padding = new System.Windows.Forms.Padding(2);
            this.ribbonButtonApplyConst.Size = new System.Drawing.Size(87, 55);
            this.ribbonButtonApplyConst.TabIndex = 10;
            this.ribbonButtonApplyConst.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonButtonApplyConst.Click += new System.EventHandler(this.ribbonButtonApplyConst_Click);
            // 
            // labelRa
            // 
            this.labelRa.AutoSize = true;
            this.labelRa.BackColor = System.Drawing.Color.Transparent;
            this.labelRa.Location = new System.Drawing.Point(8, 115);
            this.labelRa.Name = "labelRa";
            this.labelRa.Padding = new System.Windows.Forms.Padding(4);
            this.labelRa.Size = new System.Drawing.Size(51, 21);
            this.labelRa.TabIndex = 11;
            this.labelRa.Text = "labelRa";
            this.labelRa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxRa
            // 
            this.comboBoxRa.FormattingEnabled = true;
            this.comboBoxRa.Location = new System.Drawing.Point(65, 116);
            this.comboBoxRa.Name = "comboBoxRa";
            this.comboBoxRa.Size = new System.Drawing.Size(94, 21);
            this.comboBoxRa.TabIndex = 12;
            // 
            // labelUo
            // 
            this.labelUo.AutoSize = true;
            this.labelUo.BackColor = System.Drawing.Color.Transparent;
            this.labelUo.Location = new System.Drawing.Point(165, 90);
            this.labelUo.Name = "labelUo";
            this.labelUo.Padding = new System.Windows.Forms.Padding(4);
            this.labelUo.Size = new System.Drawing.Size(51, 21);
            this.labelUo.TabIndex = 13;
            this.labelUo.Text = "labelUo";
            this.labelUo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUo
            // 
            this.comboBoxUo.FormattingEnabled = true;
            this.comboBoxUo.Location = new System.Drawing.Point(217, 91);
            this.comboBoxUo.Name = "comboBoxUo";
            this.comboBoxUo.Size = new System.Drawing.Size(94, 21);
            this.comboBoxUo.TabIndex = 14;
            // 
            // comboBoxWidok
            // 
            this.comboBoxWidok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWidok.FormattingEnabled = true;
            this.comboBoxWidok.Location = new System.Drawing.Point(78, 143);
            this.comboBoxWidok.Name = "comboBoxWidok";
            this.comboBoxWidok.Size = new System.Drawing.Size(233, 21);
            this.comboBoxWidok.TabIndex = 15;
            this.comboBoxWidok.SelectedValueChanged += new System.EventHandler(this.comboBoxWidok_SelectedValueChanged);
            // 
            // labelWidok
            // 
            this.labelWidok.AutoSize = true;
            this.labelWidok.Location = new System.Drawing.Point(12, 146);
            this.labelWidok.Name = "labelWidok";
            this.labelWidok.Size = new System.Drawing.Size(60, 13);
            this.labelWidok.TabIndex = 16;
            this.labelWidok.Text = "labelWidok";
            // 
            // labelUiso
            // 
            this.labelUiso.AutoSize = true;
            this.labelUiso.BackColor = System.Drawing.Color.Transparent;
            this.labelUiso.Location = new System.Drawing.Point(165, 115);
            this.labelUiso.Name = "labelUiso";
            this.labelUiso.Padding = new System.Windows.Forms.Padding(4);
            this.labelUiso.Size = new System.Drawing.Size(58, 21);
            this.labelUiso.TabIndex = 17;
            this.labelUiso.Text = "labelUiso";
            this.labelUiso.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxUiso
            // 
            this.comboBoxUiso.FormattingEnabled = true;
            this.comboBoxUiso.Location = new System.Drawing.Point(217, 116);
            this.comboBoxUiso.Name = "comboBoxUiso";
            this.comboBoxUiso.Size = new System.Drawing.Size(94, 21);
            this.comboBoxUiso.TabIndex = 18;
            // 
            // classFrmR04
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 611);
            this.Name = "classFrmR04";
            this.Text = "classFrmR04";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.classFrmR03_1_FormClosing);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel1.PerformLayout();
            this.ribbonPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Header controls created in InitializeComponent and placed on ribbonPanel1; each combo
        /// box sits next to the label of the same suffix.
        /// </summary>
        private Label labelUwaga;
        private Label labelW01;
        private Label labelUn;
        private ComboBox comboBoxUn;
        private Label labelUl;
        private ComboBox comboBoxUl;
        private Label labelta;
        private ComboBox comboBoxTa;
        private mRibbon.RibbonButton ribbonButtonApplyConst;
        private Label labelRa;
        private ComboBox comboBoxRa;
        private Label labelUo;
        private ComboBox comboBoxUo;
        private Label labelWidok;
        private ComboBox comboBoxWidok;
        private Label labelUiso;
        private ComboBox comboBoxUiso;
        /// <summary>
        /// Section name passed to Program.lang so the controls' captions are looked up under this
        /// page's entries.
        /// </summary>
        private string nazwa_strony = "Rap_Str4";

        public classFrmR04()
            : base()
        {
            InitializeComponent();
            // Matches the 167-pixel height given to ribbonPanel1 in InitializeComponent.
            NaglowekHeight = 167;

            //wczytanie ustawień domyślnie
            this.ribbonButton1.IsPressed = Program.defaultSetting.R04_ButtonNaglowek;
            // Calls the click handler directly, with null sender and args, so the restored
            // IsPressed state is applied the same way a user click would apply it.
            this.ribbonButton1_Click(null, null);

            //tłumaczenie kontrolek
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, nazwa_strony);

            // The window title is read from the report-names section under the key "R04" (the enum
            // member's name); "!!!" is shown if that entry is missing.
            this.Text = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, Enum.GetName(typeof(EnumRaportow), EnumRaportow.R04), "!!!");
            // t must exist before WczytajWidok and WczytajKolumny run, because both read
            // t.NazwaStringRaportu.
            t = new Raport4(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
            // Clears the flag after setup so that the initial loading is not treated as a user
            // edit.
            modified = false;
            //ComboBox n
            WczytajUn();
            //ComboBox o
            WczytajUo();
            //ComboBox l
            WczytajUl();
            //ComboBox Ra
            WczytajRa();
            //ComboBox Ta
            WczytajTa();
            //ComboBox Uiso
            WczytajUiso();

            WczytajWidok();

            WczytajWartosciDoFormularza();

            // Keeps the grid from adding columns on its own, so only the columns set up by
            // WczytajKolumny are shown.
            dataGridView1.AutoGenerateColumns = false;

            // Starts with the default view, the bare report name, which matches row 0 that
            // WczytajWidok inserts.
            this.WczytajKolumny(this.t.NazwaStringRaportu);
            this.LoadDataTable();
        }

        /// <summary>
        /// Presets are only suggestions: SuggestAppend completes from the list, but any text may be
        /// typed, and the saved default is shown even if it is not among the presets.
        /// </summary>
        private void WczytajUn()
        {
            comboBoxUn.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxUn.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUn.Items.Add((220).ToString());
            comboBoxUn.Items.Add((230).ToString());
            comboBoxUn.Items.Add((380).ToString());
            comboBoxUn.Items.Add((400).ToString());
            comboBoxUn.Text = Program.defaultSetting.UnDefault.ToString();

        }

        private void WczytajUiso()
        {
            comboBoxUiso.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxUiso.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // Unlike the other combos, the Uiso presets come from the "R00_Uiso" dictionary rather
            // than fixed numbers.
            comboBoxUiso.Items.AddRange(Program.slowniki.DajSlownik("R00_Uiso").ToArray());
            comboBoxUiso.Text = Program.defaultSetting.UisoDefault.ToString();
        }

        private void WczytajUo()
        {
            comboBoxUo.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxUo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUo.Items.Add((220).ToString());
            comboBoxUo.Items.Add((230).ToString());
            comboBoxUo.Items.Add((380).ToString());
            comboBoxUo.Items.Add((400).ToString());
            comboBoxUo.Text = Program.defaultSetting.UoDefault.ToString();
        }

        private void WczytajUl()
        {
            comboBoxUl.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxUl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUl.Items.Add((25).ToString());
            comboBoxUl.Items.Add((50).ToString());
            comboBoxUl.Text = Program.defaultSetting.UlDefault.ToString();
        }

        private void WczytajRa()
        {
            comboBoxRa.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxRa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // ToString uses the current culture, so 0.25 may appear as "0,25"; DajStale's
            // float.TryParse uses the same culture, so the preset parses back.
            comboBoxRa.Items.Add((0.25).ToString());
            comboBoxRa.Items.Add((0.5).ToString());
            comboBoxRa.Items.Add((1).ToString());
            comboBoxRa.Text = Program.defaultSetting.RaDefault.ToString();
        }

        private void WczytajTa()
        {
            comboBoxTa.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBoxTa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxTa.Items.Add((100).ToString());
            comboBoxTa.Items.Add((200).ToString());
            comboBoxTa.Items.Add((400).ToString());
            comboBoxTa.Items.Add((500).ToString());
            comboBoxTa.Items.Add((1000).ToString());
            comboBoxTa.Items.Add((2000).ToString());
            comboBoxTa.Items.Add((5000).ToString());
            comboBoxTa.Text = Program.defaultSetting.TaDefault.ToString();
        }

        private void WczytajWidok()
        {
            // The handler is detached while the list is rebuilt, so that resetting DataSource does
            // not reload the grid with a half-built table; it is reattached at the end, so the
            // initial selection triggers no reload.
            this.comboBoxWidok.SelectedValueChanged -= new System.EventHandler(this.comboBoxWidok_SelectedValueChanged);
            // DataSource must be cleared before Items.Clear, because the item list cannot be
            // modified while the combo is bound.
            comboBoxWidok.DataSource = null;
            comboBoxWidok.Items.Clear();
            DataTable nazwySlownikow = new DataTable();
            nazwySlownikow.Columns.Add("Sekcja", typeof(String));
            nazwySlownikow.Columns.Add("Opis", typeof(String));

            List<string> sekcje = Program.OpcjeKolumn.ReadAllSectionName(null);
            DataRow row = null;
            for (int i = 0; i < sekcje.Count; i++)
            {
                // Only saved views of this report qualify: with a report name "X", a section "X_a"
                // matches, but "Xa" and "X" itself do not.
                if (sekcje[i].StartsWith(t.NazwaStringRaportu+"_"))
                {
                    row = nazwySlownikow.NewRow();
                    row["Sekcja"] = sekcje[i];
                    row["Opis"] = Program.OpcjeKolumn.ReadStringExactValue(sekcje[i], "kolumny", "widokName", "");
                    nazwySlownikow.Rows.Add(row);
                }
            }

            row = nazwySlownikow.NewRow();
            row["Sekcja"] = t.NazwaStringRaportu;
            row["Opis"] = Program.lang.ReadString("Other", "_WidokWydruku","_WidokWydruku");
            // Inserted at index 0 so the built-in print view is always the first entry; its value
            // is the report name without a suffix.
            nazwySlownikow.Rows.InsertAt(row,0);

            comboBoxWidok.DataSource = nazwySlownikow;
            comboBoxWidok.DisplayMember = "Opis";
            comboBoxWidok.ValueMember = "Sekcja";
            this.comboBoxWidok.SelectedValueChanged += new System.EventHandler(this.comboBoxWidok_SelectedValueChanged);
        }

        /// <summary>
        /// Enables or disables the six combos and the apply button together, then, if a row is
        /// current, shows that row's values in them.
        /// </summary>
        protected override void UstawDaneOgolne(bool enable)
        {
            comboBoxUn.Enabled = enable;
            comboBoxUo.Enabled = enable;
            comboBoxUl.Enabled = enable;
            comboBoxTa.Enabled = enable;
            comboBoxRa.Enabled = enable;
            comboBoxUiso.Enabled = enable;
            ribbonButtonApplyConst.Enabled = enable;

            if (dataGridView1.CurrentRow != null)
            {
                // Joins the cell value with its column's unit, then converts the result into the
                // same unit (V, MΩ or ms) that DajStale appends, so values round-trip between the
                // grid and the combos.
                string wartosc = dataGridView1.CurrentRow.Cells["R04_Un"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R04_Un");
                Raport.DajWartoscWJednosceSpecjalnej(wartosc, "V", "-1", out wartosc);
                comboBoxUn.Text = wartosc;

                wartosc = dataGridView1.CurrentRow.Cells["R04_Uo"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R04_Uo");
                Raport.DajWartoscWJednosceSpecjalnej(wartosc, "V", "-1", out wartosc);
                comboBoxUo.Text = wartosc;

                wartosc = dataGridView1.CurrentRow.Cells["R04_Ul"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R04_Ul");
                Raport.DajWartoscWJednosceSpecjalnej(wartosc, "V", "-1", out wartosc);
                comboBoxUl.Text = wartosc;

                wartosc = dataGridView1.CurrentRow.Cells["R04_Ra"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R04_Ra");
                Raport.DajWartoscWJednosceSpecjalnej(wartosc, "MΩ", "-1", out wartosc);
                comboBoxRa.Text = wartosc;

                wartosc = dataGridView1.CurrentRow.Cells["R04_Ta"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R04_Ta");
                Raport.DajWartoscWJednosceSpecjalnej(wartosc, "ms", "-1", out wartosc);
                comboBoxTa.Text = wartosc;

                wartosc = dataGridView1.CurrentRow.Cells["R04_Uiso"].Value.ToString() + " " + t.JednostkiKolumn.Cell("R04_Uiso");
                Raport.DajWartoscWJednosceSpecjalnej(wartosc, "V", "-1", out wartosc);
                comboBoxUiso.Text = wartosc;
            }
        }

        /// <summary>
        /// Checks the combos in a fixed order (Ta, Ul, Uiso, Un, Uo, Ra). At the first one whose
        /// text is not a float in the current culture, it shows an error tooltip for 3 seconds on
        /// that combo and returns null, with no partial result.
        /// </summary>
        protected override DataStorage DajStale()
        {
            float f_check;

            DataStorage _dane = new DataStorage();
            if (!float.TryParse(comboBoxTa.Text, out f_check))
            {
                toolTip1.Show("aaa", comboBoxTa); //хак чтобы тултипс нормально показывал при не первом вызове
                toolTip1.Hide(comboBoxTa);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxTa, 3000);
                return null;
            }
            // Stores the typed text unchanged plus a unit, for example Ta "200" becomes "200 ms".
            _dane.AddCell("R04_Ta", comboBoxTa.Text + " ms");

            if (!float.TryParse(comboBoxUl.Text, out f_check))
            {
                toolTip1.Show("aaa", comboBoxUl); //хак чтобы тултипс нормально показывал при не первом вызове
                toolTip1.Hide(comboBoxUl);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUl, 3000);
                return null;
            }
            _dane.AddCell("R04_Ul", comboBoxUl.Text + " V");
            if (!float.TryParse(comboBoxUiso.Text, out f_check))
            {
                toolTip1.Show("aaa", comboBoxUiso); //хак чтобы тултипс нормально показывал при не первом вызове
                toolTip1.Hide(comboBoxUiso);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUiso, 3000);
                return null;
            }
            _dane.AddCell("R04_Uiso", comboBoxUiso.Text + " V");

            if (!float.TryParse(comboBoxUn.Text, out f_check))
            {
                toolTip1.Show("aaa", comboBoxUn); //хак чтобы тултипс нормально показывал при не первом вызове
                toolTip1.Hide(comboBoxUn);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUn, 3000);
                return null;
            }
            _dane.AddCell("R04_Un", comboBoxUn.Text + " V");

            if (!float.TryParse(comboBoxUo.Text, out f_check))
            {
                toolTip1.Show("aaa", comboBoxUo); //хак чтобы тултипс нормально показывал при не первом вызове
                toolTip1.Hide(comboBoxUo);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxUo, 3000);
                return null;
            }
            _dane.AddCell("R04_Uo", comboBoxUo.Text + " V");

            if (!float.TryParse(comboBoxRa.Text, out f_check))
            {
                toolTip1.Show("aaa", comboBoxRa); //хак чтобы тултипс нормально показывал при не первом вызове
                toolTip1.Hide(comboBoxRa);
                toolTip1.Show(Program.lang.ReadString("Other", "_ErrorValue", "_ErrorValue"), comboBoxRa, 3000);
                return null;
            }
            _dane.AddCell("R04_Ra", comboBoxRa.Text + " MΩ");

            // These two setup cells are added as fixed strings, whatever the combos hold.
            _dane.AddCell("R04_FuseSetup", "2");
            _dane.AddCell("R04_RCDSetup", "3");
            return _dane;
        }

        /// <summary>
        /// Clears modified after the base reload, so that filling the form does not mark it as
        /// changed.
        /// </summary>
        protected override void WczytajWartosciDoFormularza()
        {
            base.WczytajWartosciDoFormularza();
            modified = false;
        }

        protected override void ZapiszWartosciZformularza()
        {
            base.ZapiszWartosciZformularza();
        }
        
        private void classFrmR03_1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Przy FormClosing, nie FormClosed: pod Mono okno MDI jest zwalniane przed FormClosed
            // i puste pola nadpisywały wartości domyślne (Rdop/Ra pusta w następnym oknie).
            Program.defaultSetting.R04_ButtonNaglowek = this.ribbonButton1.IsPressed;

            int intTest;
            // Un, Uo, Ul and Ta are stored only if they parse as integers; for example "200.5" in
            // Ta leaves the previous default in place.
            if (int.TryParse(comboBoxUn.Text, out intTest))
            {
                Program.defaultSetting.UnDefault = intTest;
            }
            if (int.TryParse(comboBoxUo.Text, out intTest))
            {
                Program.defaultSetting.UoDefault = intTest;
            }
            if (int.TryParse(comboBoxUl.Text, out intTest))
            {
                Program.defaultSetting.UlDefault = intTest;
            }
            if (int.TryParse(comboBoxTa.Text, out intTest))
            {
                Program.defaultSetting.TaDefault = intTest; 
            }
            // Ra and Uiso are stored as raw text without a parse check, since their defaults hold
            // strings.
            Program.defaultSetting.RaDefault = comboBoxRa.Text;
            Program.defaultSetting.UisoDefault = comboBoxUiso.Text;
            // Persists the updated defaults, so the next window of this kind starts with these
            // values.
            Program.defaultSetting.Save();
        }
        
        /// <summary>
        /// Lets through only digits, Backspace and the culture's currency decimal separator; every
        /// other key is marked handled so it is not entered.
        /// </summary>
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsDigit(e.KeyChar) && (e.KeyChar != Convert.ToChar(Keys.Back))) && (e.KeyChar.ToString() != NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator))
            {
                e.Handled = true;
            }
        }

        public override void Zamknij()
        {
            // Data is written back only when modified is set; t is still open at this point,
            // because the save must happen before it is disposed.
            if (modified)
            {
                ZapiszWartosciZformularza();
                t.ZapiszDane();
            }
  
            t.Dispose();
            this.Close();
            base.Dispose();
        }

        private void ribbonButtonApplyConst_Click(object sender, EventArgs e)
        {
            // Without a current cell there is no row to take the group from, so nothing is
            // applied.
            if (dataGridView1.CurrentCell == null) return;
            Cursor = Cursors.WaitCursor;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Applies the header values to every row of the current row's R00_Grupa group,
                // along with the selected network-type index; DajStale returns null when a value
                // fails validation.
                t.AktualizujWarunkiOgolneDlaGropy(dataGridView1.CurrentRow.Cells["R00_Grupa"].Value.ToString(), DajStale(), this.comboBoxTypSieci.SelectedIndex);
            }
            catch
            {
                Logger.WriteError("Problem jakiś globalny w  aktualizacji stałych");
            }
            dataGridView1.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void comboBoxWidok_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected value is a section name, either the bare report name or a saved
            // "name_suffix" view, and the columns and data are reloaded for it.
            this.WczytajKolumny(this.comboBoxWidok.SelectedValue.ToString());
            this.LoadDataTable();
        }


    }
}
