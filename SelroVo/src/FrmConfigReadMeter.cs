/*
 * Builds a user control that lets the user choose which cell ranges of the selected meter's memory
 * banks, and of its logger, are to be read, then passes that choice to the owning MainForm. The
 * second constructor loads the texts from SelroVo.napisy. It then calls ZrubKonfigoracje to create
 * one panel of controls for each bank that has cells, plus an optional logger panel, and
 * WczytajInfoOmierniku to show the meter description and picture. Bank panels and their controls
 * are found later only through names ending in the bank number, so the builder, the range handlers
 * and buttonRead_Click must share that naming scheme. Reading hands the collected bank numbers and
 * ranges to Owner.EtapOdczytuDanych; the other buttons call Owner.EtapSzukania or set the owner's
 * DialogResult to Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;
using Telbetor;

namespace SelroVo {
    /// <summary>
    /// Hosted by MainForm, which it reaches through Owner; all meter data comes from the static
    /// SelroVo state for SelroVo.SelectedMeterID.
    /// </summary>
    class FrmConfigReadMeter : UserControl {
        #region -- Pola Prywatne --
        /// <summary>
        /// First bank number of the selected meter. It is added to an array index to give the bank
        /// number shown and used in control names, e.g. with 1 the bank at index 0 becomes Panel_1,
        /// NumericOd_1 and NumericDo_1.
        /// </summary>
        private int offestBankow;
        /// <summary>
        /// Set only by the second constructor; the button handlers all go through it, so the
        /// parameterless constructor alone leaves them without a target.
        /// </summary>
        private MainForm Owner;
        #endregion

        #region -- Kontrolki --
        private System.ComponentModel.IContainer components = null;
        private KryptonPanel kryptonPanel;
        private KryptonHeader labelHeader;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonButton buttonClose;
        private KryptonButton buttonRead;
        private KryptonButton kryptonButton1;
        private KryptonLabel kryptonLabelInfo;
        private TableLayoutPanel tableLayout;
        private KryptonPanel kryptonPanel1;
        private PictureBox pictureBox1;
        private KryptonPanel PanelLogger;
        private KryptonPanel PanelCheckBoxReadMemory;
        private KryptonCheckBox CheckBoxMemoryRead;
        private KryptonPanel kryptonPanel2;
        #endregion

        #region -- Konstruktory --
        /// <summary>
        /// Konstruktor okna - nie u¿ywaæ !
        /// </summary>
        public FrmConfigReadMeter() {
            InitializeComponent();
            return;
        } //constr.

        /// <summary>
        /// Konstruktor okna.
        /// </summary>
        public FrmConfigReadMeter(MainForm owner, int[] listaOstatnichKomorek, int ostatniaKomorkaLoggera)
            : this() {
            Owner = owner;
            // ZrubKonfigoracje sets tableLayout back to transparent later, so only
            // tableLayoutPanel2 keeps this palette colour.
            tableLayout.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCommon, PaletteState.Normal);
            this.tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCommon, PaletteState.Normal);

            // Fills the texts of the designer controls from SelroVo.napisy keyed by this control's
            // Name; the header description comes separately from key labelHeaderExtend with an
            // empty default.
            SelroVo.napisy.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            this.labelHeader.Values.Description = SelroVo.napisy.ReadString(this.Name, this.labelHeader.Name + "Extend", "");

            // Builds the bank and logger panels first; WczytajInfoOmierniku touches only the info
            // label and picture, not these panels.
            ZrubKonfigoracje(listaOstatnichKomorek,ostatniaKomorkaLoggera);
            WczytajInfoOmierniku();

        }

        /// <summary>
        /// Composes kryptonLabelInfo from text info1, the meter name, a count line chosen by the
        /// memory type and text info2. A meter with bank memory gets %%bankCount%% and
        /// %%cellCount%% replaced, one without banks only %%cellCount%%, and any other type adds no
        /// count line. info2 is appended with no line break of its own.
        /// </summary>
        private void WczytajInfoOmierniku() {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append(SelroVo.napisy.ReadString(this.Name,"info1",@"info1") + SelroVo.fietcher.GetMeterNameFromID((int)SelroVo.SelectedMeterID));
            switch (SelroVo.fietcher.GetMeterMemoryType((int)SelroVo.SelectedMeterID)) {
                case MemoryType.MemoryWithBank:
                    b.Append("\n" + SelroVo.napisy.ReadString(this.Name,"BankAndCellCount",@"BankAndCellCount").Replace("%%bankCount%%",SelroVo.fietcher.GetMeterBankCount((int)SelroVo.SelectedMeterID).ToString()).Replace("%%cellCount%%",SelroVo.fietcher.GetMeterCellCount((int)SelroVo.SelectedMeterID).ToString()));
                    break;

                case MemoryType.MemoryWithoutBank:
                    b.Append("\n" + SelroVo.napisy.ReadString(this.Name,"OnlyCellCount",@"OnlyCellCount").Replace("%%cellCount%%",SelroVo.fietcher.GetMeterCellCount((int)SelroVo.SelectedMeterID).ToString()));
                    break;

            }
            b.Append(SelroVo.napisy.ReadString(this.Name,"info2",@"info2"));
            kryptonLabelInfo.Text = b.ToString();
            //image
            System.IO.Stream s = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + @".MeterImage." + SelroVo.SelectedMeterID.ToString() + @".png");
            if (s == null) s = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + @".MeterImage.NULL.png");
            if (s != null) {
                pictureBox1.Image = Image.FromStream(s);
                s.Dispose();
                s = null;
            }
            return;
        }

        /// <summary>
        /// Metoda buduje interface na podstawie przekazanego odwoania.
        /// </summary>
        /// <param name="listaOstatnichKomorek">tablica.</param>
        private void ZrubKonfigoracje(int[] listaOstatnichKomorek, int ostatniaKomorkaLoggera) {
            // listaOstatnichKomorek holds the last used cell of each bank by array index; only
            // entries above zero get a panel, so empty banks are left out entirely. Each panel
            // holds a bank checkbox, a separator, From and To spinners limited to 1..last cell and
            // a hint naming the last cell.
            offestBankow = SelroVo.fietcher.GetMeterBankStartNumber((int)SelroVo.SelectedMeterID);

            tableLayout.BackColor = System.Drawing.Color.Transparent;

            int rowCount = 0;

            // The memory checkbox is shown only when a logger exists, yet it is always set
            // checked, so without a logger the bank selection is always read.
            this.PanelCheckBoxReadMemory.Visible = (ostatniaKomorkaLoggera > 0);
            this.CheckBoxMemoryRead.Checked = true;

            for (int i = 0; i < listaOstatnichKomorek.Length; i++) {
                // Example: offset 1 and [0, 300] skip index 0 and build one panel, Panel_2, with
                // NumericOd_2 and NumericDo_2 both limited to 1..300.
                if (listaOstatnichKomorek[i] > 0) {
                    Panel p = new Panel();
                    p.Name = "Panel_" + (i + offestBankow).ToString();

                    KryptonCheckBox labelTitle = new KryptonCheckBox();
                    labelTitle.Name = "LabelBank_" + (i + offestBankow).ToString();
                    labelTitle.Text = SelroVo.napisy.ReadString(this.Name, "Bank", "Bank!") + " " + (i + offestBankow).ToString();
                    labelTitle.LabelStyle = LabelStyle.NormalPanel;
                    labelTitle.Checked = true;
                    labelTitle.Top = 10;
                    labelTitle.Left = 10;
                    // Toggling the bank checkbox enables or disables the rest of this panel
                    // through labelTitle_CheckedChanged.
                    labelTitle.CheckedChanged += new EventHandler(labelTitle_CheckedChanged);
                    p.Controls.Add(labelTitle);

                    KryptonBorderEdge line = new KryptonBorderEdge();
                    // Unlike the other names this uses the raw index; labelTitle_CheckedChanged
                    // tests only the Linia_ prefix, so the suffix does not matter there.
                    line.Name = "Linia_" + i.ToString();
                    line.Size = new System.Drawing.Size(200, 1);
                    line.StateCommon.Color1 = System.Drawing.Color.Orange;
                    line.Top = 10 + labelTitle.Height;
                    line.Left = 10;
                    p.Controls.Add(line);

                    KryptonLabel labelFrom = new KryptonLabel();
                    labelFrom.Name = "LabelOd_" + (i + offestBankow).ToString();
                    labelFrom.Text = SelroVo.napisy.ReadString(this.Name, "ReadFromCell", "ReadFromCell");
                    labelFrom.LabelStyle = LabelStyle.NormalPanel;
                    labelFrom.Top = line.Top + 20;
                    labelFrom.Left = 10;
                    labelFrom.Width = 50;
                    p.Controls.Add(labelFrom);

                    KryptonNumericUpDown numericFrom = new KryptonNumericUpDown();
                    numericFrom.InputControlStyle = InputControlStyle.Ribbon;
                    numericFrom.UpDownButtonStyle = ButtonStyle.Standalone;
                    numericFrom.Name = "NumericOd_" + (i + offestBankow).ToString();
                    // From starts at 1, and ValueChanged is attached only afterwards, so the
                    // handler does not run during setup.
                    numericFrom.Value = 1;
                    numericFrom.Minimum = 1;
                    numericFrom.Maximum = listaOstatnichKomorek[i];
                    numericFrom.Top = line.Top + 20;
                    // Keeps From at or below To by raising To's Minimum as From grows;
                    // numericDo_ValueChanged does the reverse on From's Maximum.
                    numericFrom.ValueChanged += new EventHandler(numericOd_ValueChanged);
                    numericFrom.Left = labelFrom.Left + labelFrom.Width;
                    numericFrom.Width = 50;
                    p.Controls.Add(numericFrom);

                    KryptonLabel labelTo = new KryptonLabel();
                    labelTo.Name = "LabelDo_" + (i + offestBankow).ToString();
                    labelTo.Text = SelroVo.napisy.ReadString(this.Name, "ReadToCell", "ReadToCell");
                    labelTo.LabelStyle = LabelStyle.NormalPanel;
                    labelTo.Top = line.Top + 20;
                    labelTo.Left = numericFrom.Left + numericFrom.Width;
                    p.Controls.Add(labelTo);

                    KryptonNumericUpDown numericTo = new KryptonNumericUpDown();
                    numericTo.InputControlStyle = InputControlStyle.Ribbon;
                    numericTo.UpDownButtonStyle = ButtonStyle.Standalone;
                    numericTo.Name = "NumericDo_" + (i + offestBankow).ToString();
                    // To starts at the last cell, so by default the whole used range 1..last is
                    // selected; Maximum is set before Value because Value must lie within
                    // Minimum..Maximum.
                    numericTo.Minimum = numericFrom.Value;
                    numericTo.Maximum = listaOstatnichKomorek[i];
                    numericTo.Value = listaOstatnichKomorek[i];
                    numericTo.Top = line.Top + 20;
                    numericTo.Left = labelTo.Left + labelTo.Width;
                    numericTo.Width = 50;
                    numericTo.ValueChanged += new EventHandler(numericDo_ValueChanged);
                    p.Controls.Add(numericTo);

                    KryptonLabel hint = new KryptonLabel();
                    hint.Name = "labelLastCell_" + (i + offestBankow).ToString();
                    hint.Text = SelroVo.napisy.ReadString(this.Name, "labelLastCell", "labelLastCell").Replace("%%number%%", listaOstatnichKomorek[i].ToString());
                    hint.LabelStyle = LabelStyle.NormalPanel;
                    hint.Top = labelFrom.Top + labelFrom.Height + 5;
                    hint.Left = 20;
                    p.Controls.Add(hint);

                    p.BackColor = System.Drawing.Color.Transparent;
                    p.Dock = DockStyle.Fill;
                    p.Width = 100;

                    // The designer leaves tableLayout with one row and one RowStyle, so the first
                    // panel reuses row 0 and each later panel adds a row and an AutoSize style,
                    // e.g. the second panel raises RowCount to 2 and goes into row 1.
                    rowCount++;
                    if (tableLayout.RowCount != rowCount)
                        tableLayout.RowCount += 1;
                    tableLayout.Controls.Add(p, 0, tableLayout.RowCount - 1);
                    if (tableLayout.RowStyles.Count != rowCount)
                        tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                } //if
            } //for

            // Builds the logger panel with the same layout but fixed names (LabelLogger,
            // NumericOdLogger, NumericDoLogger), which buttonRead_Click looks up directly.
            if (ostatniaKomorkaLoggera > 0) {
                KryptonCheckBox labelLogger = new KryptonCheckBox();
                labelLogger.Name = "LabelLogger";
                labelLogger.Text = SelroVo.napisy.ReadString(this.Name, "Logger", "Logger");
                labelLogger.LabelStyle = LabelStyle.NormalPanel;
                labelLogger.Checked = true;
                labelLogger.Top = 10;
                labelLogger.Left = 10;
                labelLogger.CheckedChanged += new EventHandler(labelLoggerTitle_CheckedChanged);
                this.PanelLogger.Controls.Add(labelLogger);

                KryptonBorderEdge lineLogger = new KryptonBorderEdge();
                lineLogger.Name = "LiniaLogger";
                lineLogger.Size = new System.Drawing.Size(200, 1);
                lineLogger.StateCommon.Color1 = System.Drawing.Color.Orange;
                lineLogger.Top = 10 + labelLogger.Height;
                lineLogger.Left = 10;
                this.PanelLogger.Controls.Add(lineLogger);

                KryptonLabel labelFromLogger = new KryptonLabel();
                labelFromLogger.Name = "LabelOdLogger";
                labelFromLogger.Text = SelroVo.napisy.ReadString(this.Name, "ReadFromCell", "ReadFromCell");
                labelFromLogger.LabelStyle = LabelStyle.NormalPanel;
                labelFromLogger.Top = lineLogger.Top + 20;
                labelFromLogger.Left = 10;
                labelFromLogger.Width = 50;
                this.PanelLogger.Controls.Add(labelFromLogger);

                KryptonNumericUpDown numericFromLogger = new KryptonNumericUpDown();
                numericFromLogger.InputControlStyle = InputControlStyle.Ribbon;
                numericFromLogger.UpDownButtonStyle = ButtonStyle.Standalone;
                numericFromLogger.Name = "NumericOdLogger";
                numericFromLogger.Value = 1;
                numericFromLogger.Minimum = 1;
                numericFromLogger.Maximum = ostatniaKomorkaLoggera;
                numericFromLogger.Top = lineLogger.Top + 20;
                numericFromLogger.ValueChanged += new EventHandler(numericOd_ValueChanged);
                numericFromLogger.Left = labelFromLogger.Left + labelFromLogger.Width;
                numericFromLogger.Width = 50;
                this.PanelLogger.Controls.Add(numericFromLogger);

                KryptonLabel labelToLogger = new KryptonLabel();
                labelToLogger.Name = "LabelDoLogger";
                labelToLogger.Text = SelroVo.napisy.ReadString(this.Name, "ReadToCell", "ReadToCell");
                labelToLogger.LabelStyle = LabelStyle.NormalPanel;
                labelToLogger.Top = lineLogger.Top + 20;
                labelToLogger.Left = numericFromLogger.Left + numericFromLogger.Width;
                this.PanelLogger.Controls.Add(labelToLogger);

                KryptonNumericUpDown numericToLogger = new KryptonNumericUpDown();
                numericToLogger.InputControlStyle = InputControlStyle.Ribbon;
                numericToLogger.UpDownButtonStyle = ButtonStyle.Standalone;
                numericToLogger.Name = "NumericDoLogger";
                numericToLogger.Minimum = numericFromLogger.Value;
                numericToLogger.Maximum = ostatniaKomorkaLoggera;
                numericToLogger.Value = ostatniaKomorkaLoggera;
                numericToLogger.Top = lineLogger.Top + 20;
                numericToLogger.Left = labelToLogger.Left + labelToLogger.Width;
                numericToLogger.Width = 50;
                numericToLogger.ValueChanged += new EventHandler(numericDo_ValueChanged);
                // The shared range handlers do nothing for the logger, because the name
                // PanelLogger does not parse as a bank number, so this delegate links the logger's
                // From to To's Minimum directly.
                numericFromLogger.ValueChanged += delegate { numericToLogger.Minimum = numericFromLogger.Value; };
                this.PanelLogger.Controls.Add(numericToLogger);

                KryptonLabel hintLogger = new KryptonLabel();
                hintLogger.Name = "labelLastCellLogger";
                hintLogger.Text = SelroVo.napisy.ReadString(this.Name, "labelLastCell", "labelLastCell").Replace("%%number%%", ostatniaKomorkaLoggera.ToString());
                hintLogger.LabelStyle = LabelStyle.NormalPanel;
                hintLogger.Top = labelFromLogger.Top + labelFromLogger.Height + 5;
                hintLogger.Left = 20;
                this.PanelLogger.Controls.Add(hintLogger);
                // Fits PanelLogger to the bottom of the hint label plus a 3-pixel margin.
                this.PanelLogger.Height = hintLogger.Top + hintLogger.Height + 3;
            }
            else {
                // Without a logger the panel also stays empty; buttonRead_Click relies on its
                // control count being zero to skip the logger.
                this.PanelLogger.Visible = false;
            }
            return;
        }

        /// <summary>
        /// Metoda korygujaca poprawnoc ustawienia przedzialow pomiarowych komorek.
        /// </summary>
        /// <param name="sender">wywolujacy Krypton.KryptonNumericUpDown</param>
        private void numericOd_ValueChanged(object sender, EventArgs e) {
            // The bank number is recovered from the parent panel's name, e.g. Panel_3 gives 3 and
            // the partner NumericDo_3; a parent whose name does not parse is ignored.
            if (sender.GetType() == typeof(KryptonNumericUpDown)) {
                KryptonNumericUpDown knum = (KryptonNumericUpDown)sender;
                Control senderControl = knum.Parent;
                if (senderControl is Panel) {
                    int number = -1;
                    if (int.TryParse(senderControl.Name.Replace(@"Panel_", null), out number)) {
                        KryptonNumericUpDown knumTo = (KryptonNumericUpDown)senderControl.Controls[@"NumericDo_" + number.ToString()];
                        if (knum != null) knumTo.Minimum = knum.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Metoda korygujaca poprawnoc ustawienia przedzialow pomiarowych komorek.
        /// </summary>
        /// <param name="sender">wywolujacy Krypton.KryptonNumericUpDown</param>
        private void numericDo_ValueChanged(object sender, EventArgs e) {
            if (sender.GetType() == typeof(KryptonNumericUpDown)) {
                KryptonNumericUpDown knum = (KryptonNumericUpDown)sender;
                Control senderControl = knum.Parent; //sender jest KryptonNumericUpDown a jego Parent to zawsze Panel
                if (senderControl is Panel) {
                    int number = -1;
                    if (int.TryParse(senderControl.Name.Replace(@"Panel_", null), out number)) {
                        KryptonNumericUpDown knumTo = (KryptonNumericUpDown)senderControl.Controls[@"NumericOd_" + number.ToString()];
                        // Caps From at the current To value, e.g. lowering To to 200 limits From
                        // to 1..200.
                        if (knumTo != null) knumTo.Maximum = knum.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables every control in the bank panel except the bank checkbox and
        /// separator; the spinner values are kept, and buttonRead_Click skips an unchecked bank by
        /// its checkbox alone.
        /// </summary>
        private void labelTitle_CheckedChanged(object sender, EventArgs e) {
            if (sender is Control) {
                if (((Control)sender).Parent.GetType() == typeof(Panel)) {
                    for (int i = 0; i < ((Control)sender).Parent.Controls.Count; i++) {
                        Control c = ((Control)sender).Parent.Controls[i];
                        if ((!c.Name.StartsWith(@"LabelBank_")) && (!c.Name.StartsWith(@"Linia_"))) c.Enabled = ((KryptonCheckBox)sender).Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Same toggle for the logger panel, matched by the exact KryptonPanel parent type and the
        /// LabelLogger and LiniaLogger name prefixes.
        /// </summary>
        private void labelLoggerTitle_CheckedChanged(object sender, EventArgs e) {
            if (sender is Control) {
                if (((Control)sender).Parent.GetType() == typeof(KryptonPanel)) {
                    for (int i = 0; i < ((Control)sender).Parent.Controls.Count; i++) {
                        Control c = ((Control)sender).Parent.Controls[i];
                        if ((!c.Name.StartsWith(@"LabelLogger")) && (!c.Name.StartsWith(@"LiniaLogger"))) c.Enabled = ((KryptonCheckBox)sender).Checked;
                    }
                }
            }
        }
        #endregion

        #region -- Zdarzenia Kontrolki --
        /// <summary>
        /// Metoda obsuguje zdarzenie zamkniecia okna (zwraca DialogResult.Cancel).
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e) {
            // Sets the owner's DialogResult to Cancel; no selection is collected.
            Owner.DialogResult = DialogResult.Cancel;
            return;
        } //met.

        private void kryptonButton1_Click(object sender, EventArgs e) {
            // Passes control to the owner's EtapSzukania step without collecting any selection.
            Owner.EtapSzukania();
        }

        /// <summary>
        /// Metoda przygotowuje dane i przechodzi do nastepnego etapu (odczyt danych).
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e) {
            #region Przygotowanie zmiannych komorek
            // Three parallel lists: entry k of each holds the bank number, first cell and last
            // cell of the k-th selected bank, in table row order.
            List<int> listaNumerowBankow = new List<int>();
            List<int> listaKomorekOd = new List<int>();
            List<int> listaKomorekDo = new List<int>();

            // -1 marks that no logger range was chosen; real values start at 1 because of the
            // spinners' Minimum.
            int komorkaOd = -1;
            int komorkaDo = -1;

            bool czyCzytacPamiecGlowna = false;
            bool czyCzytacPamiecLoggera = false;
            #endregion

            int offsetBankow = SelroVo.fietcher.GetMeterBankStartNumber((int)SelroVo.SelectedMeterID);
            int iloscBankow = SelroVo.fietcher.GetMeterBankCount((int)SelroVo.SelectedMeterID);
            int iloscKomorek = SelroVo.fietcher.GetMeterCellCount((int)SelroVo.SelectedMeterID);

            // With the memory checkbox cleared the bank panels are ignored whatever their own
            // checkboxes show.
            if (CheckBoxMemoryRead.Checked) {
                for (int i = 0; i < tableLayout.RowCount; i++) {
                    Panel p = (Panel)tableLayout.GetControlFromPosition(0, i);
                    // Empty rows are skipped, e.g. row 0 when no bank had any cells.
                    if (p == null) continue;
                    int number = -1;
                    if (int.TryParse(p.Name.Replace(@"Panel_", null), out number)) {
                        KryptonCheckBox c = (KryptonCheckBox)p.Controls[@"LabelBank_" + number.ToString()];
                        if (c.Checked) {
                            Control cOd = p.Controls[@"NumericOd_" + number.ToString()];
                            Control cDo = p.Controls[@"NumericDo_" + number.ToString()];
                            // Bank numbers come from the panel names and include the offset, so
                            // they are not array indexes, e.g. Panel_2 adds 2.
                            listaNumerowBankow.Add(number);
                            listaKomorekOd.Add(Convert.ToInt32(((KryptonNumericUpDown)cOd).Value));
                            listaKomorekDo.Add(Convert.ToInt32(((KryptonNumericUpDown)cDo).Value));
                        }
                    }
                }
            }
            //Logger
            if ((this.PanelLogger.Controls.Count > 0) && ((KryptonCheckBox)this.PanelLogger.Controls[@"LabelLogger"]).Checked) {
                // Reached only when the logger panel was built and its checkbox is checked; a zero
                // control count means no logger panel, and the named lookups are skipped.
                komorkaOd = Convert.ToInt32(((KryptonNumericUpDown)this.PanelLogger.Controls[@"NumericOdLogger"]).Value);
                komorkaDo = Convert.ToInt32(((KryptonNumericUpDown)this.PanelLogger.Controls[@"NumericDoLogger"]).Value);
            }
            // Main memory is read when at least one bank was collected, the logger when both its
            // values replaced the -1 marker.
            czyCzytacPamiecGlowna = (listaKomorekDo.Count > 0 ) && (listaKomorekOd.Count > 0) ;
            czyCzytacPamiecLoggera = (komorkaOd > -1) && (komorkaDo > - 1);
            
            if ((czyCzytacPamiecLoggera) || (czyCzytacPamiecGlowna)) {
                // The owner receives both flags and all ranges even when only one part is read,
                // with empty lists or -1 values for the unused part.
                this.Owner.EtapOdczytuDanych(
                    czyCzytacPamiecGlowna,
                    listaNumerowBankow,
                    listaKomorekOd,
                    listaKomorekDo,
                    czyCzytacPamiecLoggera,
                    komorkaOd,
                    komorkaDo
                );

            } //if
            else {
                // With neither part selected, an info message captioned with the meter ID text is
                // shown and nothing is passed to the owner.
                FrmMessageBox.ShowMesage(this.Owner, Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + @".Icon.info.png")), SelroVo.SelectedMeterID.ToString(), SelroVo.napisy.ReadString(this.Name,"SelectedIsEmpty",@"SelectedIsEmpty"));
            } //else

            return;
        } //met.



        private void tableLayout_Paint(object sender, PaintEventArgs e) {

        }

        private void CheckBoxMemoryRead_CheckedChanged(object sender, EventArgs e) {
            // Disables every bank panel at once; the bank checkboxes keep their state for when
            // reading is switched on again.
            tableLayout.Enabled = this.CheckBoxMemoryRead.Checked;
        }
        #endregion

        #region -- Projektant --
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: header on top, a three-column button row at the bottom (50 %, 150 px,
        /// 50 %), and on the right kryptonPanel1 holding the memory checkbox and bank table above
        /// the logger panel; the picture and info label sit at fixed positions on the left.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfigReadMeter));
            this.kryptonPanel = new KryptonPanel();
            this.pictureBox1 = new PictureBox();
            this.kryptonPanel1 = new KryptonPanel();
            this.kryptonPanel2 = new KryptonPanel();
            this.tableLayout = new TableLayoutPanel();
            this.PanelCheckBoxReadMemory = new KryptonPanel();
            this.CheckBoxMemoryRead = new KryptonCheckBox();
            this.PanelLogger = new KryptonPanel();
            this.kryptonLabelInfo = new KryptonLabel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.buttonClose = new KryptonButton();
            this.buttonRead = new KryptonButton();
            this.kryptonButton1 = new KryptonButton();
            this.labelHeader = new KryptonHeader();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCheckBoxReadMemory)).BeginInit();
            this.PanelCheckBoxReadMemory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelLogger)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.pictureBox1);
            this.kryptonPanel.Controls.Add(this.kryptonPanel1);
            this.kryptonPanel.Controls.Add(this.kryptonLabelInfo);
            this.kryptonPanel.Controls.Add(this.tableLayoutPanel2);
            this.kryptonPanel.Controls.Add(this.labelHeader);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(560, 491);
            this.kryptonPanel.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(12, 133);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 87);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonPanel2);
            this.kryptonPanel1.Controls.Add(this.PanelLogger);
            this.kryptonPanel1.Dock = DockStyle.Right;
            this.kryptonPanel1.Location = new System.Drawing.Point(225, 127);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new Padding(5);
            this.kryptonPanel1.Size = new System.Drawing.Size(335, 313);
            this.kryptonPanel1.TabIndex = 9;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.tableLayout);
            this.kryptonPanel2.Controls.Add(this.PanelCheckBoxReadMemory);
            this.kryptonPanel2.Dock = DockStyle.Fill;
            this.kryptonPanel2.Location = new System.Drawing.Point(5, 5);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Padding = new Padding(4);
            this.kryptonPanel2.Size = new System.Drawing.Size(325, 253);
            this.kryptonPanel2.TabIndex = 11;
            // 
            // tableLayout
            // 
            this.tableLayout.AutoScroll = true;
            this.tableLayout.ColumnCount = 1;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle());
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.Location = new System.Drawing.Point(4, 30);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.RowCount = 1;
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.Size = new System.Drawing.Size(317, 219);
            this.tableLayout.TabIndex = 8;
            this.tableLayout.Paint += new PaintEventHandler(this.tableLayout_Paint);
            // 
            // PanelCheckBoxReadMemory
            // 
            this.PanelCheckBoxReadMemory.AutoSize = true;
            this.PanelCheckBoxReadMemory.Controls.Add(this.CheckBoxMemoryRead);
            this.PanelCheckBoxReadMemory.Dock = DockStyle.Top;
            this.PanelCheckBoxReadMemory.Location = new System.Drawing.Point(4, 4);
            this.PanelCheckBoxReadMemory.Name = "PanelCheckBoxReadMemory";
            this.PanelCheckBoxReadMemory.Size = new System.Drawing.Size(317, 26);
            this.PanelCheckBoxReadMemory.TabIndex = 10;
            // 
            // CheckBoxMemoryRead
            // 
            this.CheckBoxMemoryRead.LabelStyle = LabelStyle.NormalPanel;
            this.CheckBoxMemoryRead.Location = new System.Drawing.Point(3, 3);
            this.CheckBoxMemoryRead.Name = "CheckBoxMemoryRead";
            this.CheckBoxMemoryRead.Size = new System.Drawing.Size(150, 20);
            this.CheckBoxMemoryRead.TabIndex = 0;
            this.CheckBoxMemoryRead.Values.Text = "CheckBoxMemoryRead";
            this.CheckBoxMemoryRead.CheckedChanged += new EventHandler(this.CheckBoxMemoryRead_CheckedChanged);
            // 
            // PanelLogger
            // 
            this.PanelLogger.Dock = DockStyle.Bottom;
            this.PanelLogger.Location = new System.Drawing.Point(5, 258);
            this.PanelLogger.MinimumSize = new System.Drawing.Size(100, 50);
            this.PanelLogger.Name = "PanelLogger";
            this.PanelLogger.Size = new System.Drawing.Size(325, 50);
            this.PanelLogger.TabIndex = 9;
            // 
            // kryptonLabelInfo
            // 
            this.kryptonLabelInfo.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabelInfo.Location = new System.Drawing.Point(12, 226);
            this.kryptonLabelInfo.Name = "kryptonLabelInfo";
            this.kryptonLabelInfo.Size = new System.Drawing.Size(103, 20);
            this.kryptonLabelInfo.TabIndex = 7;
            this.kryptonLabelInfo.Values.Text = "kryptonLabelInfo";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.buttonClose, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonRead, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonButton1, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 440);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(560, 51);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Right;
            this.buttonClose.Location = new System.Drawing.Point(524, 7);
            this.buttonClose.Margin = new Padding(0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(36, 36);
            this.buttonClose.StateCommon.Back.Color1 = System.Drawing.Color.Red;
            this.buttonClose.StateCommon.Back.Color2 = System.Drawing.Color.Red;
            this.buttonClose.StateCommon.Border.Color1 = System.Drawing.Color.Red;
            this.buttonClose.StateCommon.Border.Color2 = System.Drawing.Color.Red;
            this.buttonClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.TopBottomLeftRight;
            this.buttonClose.StateCommon.Content.Padding = new Padding(0);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Values.Image")));
            this.buttonClose.Values.Text = "";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Anchor = AnchorStyles.None;
            this.buttonRead.Location = new System.Drawing.Point(213, 6);
            this.buttonRead.Margin = new Padding(0);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(133, 38);
            this.buttonRead.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Far;
            this.buttonRead.StateCommon.Content.Padding = new Padding(0);
            this.buttonRead.TabIndex = 1;
            this.buttonRead.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonRead.Values.Image")));
            this.buttonRead.Values.Text = "buttonRead";
            this.buttonRead.Click += new EventHandler(this.buttonRead_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Anchor = AnchorStyles.Left;
            this.kryptonButton1.Location = new System.Drawing.Point(3, 7);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(36, 36);
            this.kryptonButton1.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Center;
            this.kryptonButton1.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Center;
            this.kryptonButton1.StateCommon.Content.Padding = new Padding(0);
            this.kryptonButton1.TabIndex = 2;
            this.kryptonButton1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton1.Values.Image")));
            this.kryptonButton1.Values.Text = "";
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = false;
            this.labelHeader.Dock = DockStyle.Top;
            this.labelHeader.Location = new System.Drawing.Point(0, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(560, 127);
            this.labelHeader.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelHeader.StateCommon.Content.LongText.MultiLine = InheritBool.True;
            this.labelHeader.StateCommon.Content.LongText.MultiLineH = PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.TextV = PaletteRelativeAlign.Center;
            this.labelHeader.StateCommon.Content.LongText.Trim = PaletteTextTrim.EllipsisCharacter;
            this.labelHeader.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Near;
            this.labelHeader.TabIndex = 4;
            this.labelHeader.Values.Description = "configInfo";
            this.labelHeader.Values.Heading = "labelHeader";
            this.labelHeader.Values.Image = ((System.Drawing.Image)(resources.GetObject("labelHeader.Values.Image")));
            // 
            // FrmConfigReadMeter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel);
            this.DoubleBuffered = true;
            this.Name = "FrmConfigReadMeter";
            this.Size = new System.Drawing.Size(560, 491);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCheckBoxReadMemory)).EndInit();
            this.PanelCheckBoxReadMemory.ResumeLayout(false);
            this.PanelCheckBoxReadMemory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelLogger)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    } //class
} //ns.
