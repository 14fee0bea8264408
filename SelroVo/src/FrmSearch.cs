/*
 * A search panel that finds measuring meters on serial ports and lists them, then starts analysis,
 * a read or a settings transfer for the meter the user picks. ButtonSearch_Click rebuilds the port
 * list, switches the panel into its searching state, subscribes to the shared fetcher's events and
 * calls AutodetectMeter. The SearchingPort, AutodetectionCompleted and AutodetectionError handlers
 * unsubscribe and rebuild tableMeters from the allowed model lists, or show an error, and bind the
 * grid. A click on a button cell copies that row into the static SelroVo selection fields, which
 * the later analysis, read and settings calls read back. Owner.settingPAT80X_Mode decides which
 * button columns exist and whether a search or a settings write starts by itself on load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using Telbetor;
using System.Drawing;
using System.ComponentModel;

namespace SelroVo
{
    /// <summary>
    /// Panel szukania miierników
    /// </summary>
    class FrmSearch : UserControl
    {
        /// <summary>
        /// Tablica znalezionych urządzeń
        /// </summary>
        private DataTable tableMeters = null;

        /// <summary>
        /// Referencja na właściciela
        /// </summary>
        private MainForm Owner;

        /// <summary>
        /// Czy aktualnie szukam miernika
        /// </summary>
        private bool _stanSzukam = false;

        /// <summary>
        /// Obrazek animacji
        /// </summary>
        Image image;

        /// <summary>
        /// Numer obecnego kadru
        /// </summary>
        private int klatka = 0;

        /// <summary>
        /// Szerokość kadru
        /// </summary>
        private int frameSize = 40;

        /// <summary>
        /// Panel tymczasowy
        /// </summary>
        private FrmPanelConnect panel;

        /// <summary>
        /// Czy przerwać analizu
        /// </summary>
        private bool _breakAnalise;

        /// <summary>
        /// Czy robić analizę pamięci
        /// </summary>
        private bool _analiseMemory;

        /// <summary>
        /// Czy robić analizę loggera
        /// </summary>
        private bool _analiseLogger;

        /// <summary>
        /// Lista typów Mierników obługiwanych przez StonelFetcher
        /// </summary>
        private MeterModel[] dozwolonePAT = {MeterModel.PAT_RCD_Option,
                                               MeterModel.PAT_IMP2
                                             };

        /// <summary>
        /// Lista typów Mierników obługiwanych przez StonelFetcher
        /// </summary>
        private MeterModel[] dozwolonePE = {MeterModel.MRU,
                                              MeterModel.MRU_2,
                                              MeterModel.MRU2,
                                              MeterModel.MRU200,
                                              MeterModel.MRU200_2,
                                              MeterModel.MRU200_3,
                                              MeterModel.MRU200_4,
                                              MeterModel.MRU200_5,
                                              MeterModel.MRU200_6,
                                              MeterModel.MRU200E,
                                              MeterModel.MRU210,
                                              MeterModel.MRU2xx,
                                              MeterModel.MRU2xx_plus,
                                              MeterModel.MRU300,
                                              MeterModel.MRP200,
                                              MeterModel.MRP200_POL,
                                              MeterModel.MRP200_2,
                                              MeterModel.MRP200_3,
                                              MeterModel.MRP200_4,
                                              MeterModel.MRP200_5,
                                              MeterModel.MRP200_6,
                                              MeterModel.MRP210,
                                              MeterModel.MRP220,
                                              MeterModel.MRP2xx,
                                              MeterModel.MRP2xx_plus,
                                              MeterModel.MPI,
                                              MeterModel.MPI525,
                                              MeterModel.MIC_2,
                                              MeterModel.MRE,
                                              MeterModel.MRE_New,
                                              MeterModel.MIE_2,
                                              MeterModel.EurotestMI3100,
                                              MeterModel.MP_95,
                                              MeterModel.EurotestMI3122
                                            };

        /// <summary>
        /// Lista typów obsługiwanych miernków ukrytych
        /// </summary>
        private MeterModel[] listaUkrytych = {MeterModel.MRU200RS485,
                                                MeterModel.FuMingMI3121,
                                                MeterModel.MRP400,
                                                MeterModel.PAT_IMP2_Multi,
                                              MeterModel.MRD,
                                              MeterModel.Eurtest93xS,
                                              MeterModel.EurotestMCM
                                             };

        /// <summary>
        /// Creates only the designer controls. The overload below chains to this one, so every
        /// control exists before Owner and the palette colours are applied.
        /// </summary>
        public FrmSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_owner"></param>
        public FrmSearch(MainForm _owner)
            : this()
        {
            // FrmSearch_Load and most handlers read Owner fields such as settingPAT80X_Mode and
            // typMiernika, so the panel has to be built through this overload before it is shown.
            Owner = _owner;
            // Both table layout panels take the client background colour of the current Krypton
            // palette, so they blend with the themed panels behind them.
            tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClientLayoutPalette, PaletteState.Normal);
            tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClientLayoutPalette, PaletteState.Normal);
        }

        /// <summary>
        /// Metoda wypełnia listę portów COM
        /// </summary>
        private void FillCOMPortList()
        {
            // Port polling is stopped while the list is rebuilt. It is switched back on only in
            // the no-port branch, so timerSearchCom (1000 ms) keeps calling this method until at
            // least one port appears, and then stops.
            timerSearchCom.Enabled = false;
            // Items.Clear drops the selection, so the selected item is kept here and matched back
            // by its text once the new list is built.
            Object zachowanieKlikniety = comboBoxCOM.SelectedItem;
            comboBoxCOM.Items.Clear();
            comboBoxCOM.Items.AddRange(SerialPort.GetPortNames());

            // With no port at all, the search button and both pickers are disabled and the stop
            // icon is shown. No Auto entry is inserted, so the combo stays empty.
            if (comboBoxCOM.Items.Count == 0)
            {
                labelStan.Text = SelroVo.napisy.ReadString(Name, "NoFoundCOM", "No found COM port!");
                pictureBox1.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png"));
                ButtonSearch.Enabled = false;
                comboBoxCOM.Enabled = false;
                comboBoxMeter.Enabled = false;
                timerSearchCom.Enabled = true;
            }
            else
            {
                // Auto is put at index 0. ButtonSearch_Click treats index 0 as "any port" and any
                // higher index as a real port name.
                comboBoxCOM.Items.Insert(0, SelroVo.napisy.ReadString(Name, "Auto", "Auto"));
                labelStan.Text = SelroVo.napisy.ReadString(Name, "labelStan", "labelStan");
                pictureBox1.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.lupa.png"));
                ButtonSearch.Enabled = true;
                comboBoxCOM.Enabled = true;
                comboBoxMeter.Enabled = true;
                if (zachowanieKlikniety != null)
                {
                    // Example: with COM3 selected before and a new list of [Auto, COM1, COM3],
                    // IndexOf returns 2. A previously selected Auto matches the reinserted Auto
                    // text. A port that has vanished gives -1, which is handled next.
                    comboBoxCOM.SelectedIndex = comboBoxCOM.Items.IndexOf(zachowanieKlikniety.ToString());
                }
                // An unmatched or missing earlier selection falls back to index 0, which is Auto.
                if (comboBoxCOM.SelectedIndex == -1)
                {
                    comboBoxCOM.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Załadowanie panelu 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSearch_Load(object sender, EventArgs e)
        {
            // Texts of the child controls are loaded from the language resources under this
            // control's Name. The header's long description is read under the header name plus
            // "Extend".
            SelroVo.napisy.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            labelHeader.Values.Description = SelroVo.napisy.ReadString(this.Name, labelHeader.Name + "Extend", "");

            // Columns are defined by hand, and each DataPropertyName matches a column name in the
            // DataTable built in fietcher_AutodetectionCompleted. With AutoGenerateColumns off,
            // binding that table adds no second copy of these columns.
            dayaGridView.AutoGenerateColumns = false;
            dayaGridView.Columns.Clear();

            // This column is added first, so it has index 0. dayaGridView_CellPainting relies on
            // that index to draw the meter picture and name in place of the raw numeric ID.
            DataGridViewColumn kolumnaNumer = new DataGridViewTextBoxColumn
            {
                Name = "MeterModel",
                DataPropertyName = "MeterModel",
                HeaderText = SelroVo.napisy.ReadString("TableFounMeter", "MeterModel", "MeterModel"),
                Width = 100,
                FillWeight = 50,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };

            // The fill weights of 50, 25 and 25 split the free width 2:1:1 between model, port and
            // serial number. The PIN column below keeps a fixed width of 80.
            dayaGridView.Columns.Add(kolumnaNumer);

            kolumnaNumer = new DataGridViewTextBoxColumn
            {
                Name = "PortCOM",
                DataPropertyName = "PortCOM",
                HeaderText = SelroVo.napisy.ReadString("TableFounMeter", "PortCOM", "PortCOM"),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                Width = 50,
                FillWeight = 25
            };

            dayaGridView.Columns.Add(kolumnaNumer);

            kolumnaNumer = new DataGridViewTextBoxColumn
            {
                Name = "SerialNumber",
                DataPropertyName = "SerialNumber",
                HeaderText = SelroVo.napisy.ReadString("TableFounMeter", "SerialNumber", "SerialNumber"),
                Width = 50,
                FillWeight = 25,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };

            dayaGridView.Columns.Add(kolumnaNumer);

            kolumnaNumer = new DataGridViewTextBoxColumn
            {
                Name = "PIN",
                DataPropertyName = "PIN",
                HeaderText = SelroVo.napisy.ReadString("TableFounMeter", "PIN", "PIN"),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = 80
            };

            dayaGridView.Columns.Add(kolumnaNumer);

            // Mode 1 adds a settings-download button column and mode 2 a settings-upload button
            // column. Any other value adds the ANALISE and READ columns. dayaGridView_CellClick
            // and AutomatyzacjePoZnalezieniuMiernikow find these columns by their Name strings, so
            // the names must stay in step.
            if (Owner.settingPAT80X_Mode == 1)
            {
                KryptonDataGridViewButtonColumn kolumnaButton = new KryptonDataGridViewButtonColumn
                {
                    Name = "DOWNLOADSetting",
                    DataPropertyName = "DOWNLOADSetting",
                    HeaderText = SelroVo.napisy.ReadString("TableFounMeter", "DOWNLOADSetting", "DOWNLOADSetting"),
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None
                };
                // With UseColumnTextForButtonValue set, every row's button shows the column's
                // Text, which here is the localised header, and not the bound cell value.
                kolumnaButton.Text = kolumnaButton.HeaderText;
                kolumnaButton.UseColumnTextForButtonValue = true;
                kolumnaButton.ButtonStyle = ButtonStyle.Standalone;
                kolumnaButton.Resizable = DataGridViewTriState.False;
                // AllCells sizing makes the button column just wide enough for its button text and
                // header. Resizable is off, so the user cannot change that width.
                kolumnaButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dayaGridView.Columns.Add(kolumnaButton);
            }
            else if (Owner.settingPAT80X_Mode == 2)
            {
                // The upload column is built like the download one. Only its Name and texts
                // differ, and those select the UPLOADSetting branch on click.
                KryptonDataGridViewButtonColumn kolumnaButton = new KryptonDataGridViewButtonColumn
                {
                    Name = "UPLOADSetting",
                    DataPropertyName = "UPLOADSetting",
                    HeaderText = SelroVo.napisy.ReadString("TableFounMeter", "UPLOADSetting", "UPLOADSetting"),
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None
                };
                kolumnaButton.Text = kolumnaButton.HeaderText;
                kolumnaButton.UseColumnTextForButtonValue = true;
                kolumnaButton.ButtonStyle = ButtonStyle.Standalone;
                kolumnaButton.Resizable = DataGridViewTriState.False;
                kolumnaButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dayaGridView.Columns.Add(kolumnaButton);
            }
            else
            {
                // ANALISE starts a connection test followed by analysis of the meter's last
                // written memory cells. See TestujPolaczenieIAnalizuj and dayaGridView_CellClick.
                KryptonDataGridViewButtonColumn kolumnaButton = new KryptonDataGridViewButtonColumn
                {
                    Name = "ANALISE",
                    DataPropertyName = kolumnaNumer.Name,
                    HeaderText = SelroVo.napisy.ReadString("TableFounMeter", "ANALISE", "ANALISE"),
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None
                };
                kolumnaButton.Text = kolumnaButton.HeaderText;
                kolumnaButton.UseColumnTextForButtonValue = true;
                kolumnaButton.ButtonStyle = ButtonStyle.Standalone;
                kolumnaButton.Resizable = DataGridViewTriState.False;
                kolumnaButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dayaGridView.Columns.Add(kolumnaButton);

                kolumnaButton = new KryptonDataGridViewButtonColumn
                {
                    Name = "READ",
                    DataPropertyName = kolumnaNumer.Name,
                    HeaderText = SelroVo.napisy.ReadString("TableFounMeter", "READ", "READ"),
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None
                };
                // The READ column shows the AutoREAD text on its buttons while the header keeps
                // the READ text.
                kolumnaButton.Text = SelroVo.napisy.ReadString("TableFounMeter", "AutoREAD", "AutoREAD");
                kolumnaButton.UseColumnTextForButtonValue = true;
                kolumnaButton.ButtonStyle = ButtonStyle.Standalone;
                kolumnaButton.Resizable = DataGridViewTriState.False;
                kolumnaButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dayaGridView.Columns.Add(kolumnaButton);
            }

            // Header height is recalculated after all columns exist, so localised header texts of
            // any length fit.
            dayaGridView.AutoResizeColumnHeadersHeight();

            // On load there is no earlier selection. When any port exists, index 0 is the Auto
            // entry inserted by FillCOMPortList.
            FillCOMPortList();
            if (comboBoxCOM.Items.Count > 0) comboBoxCOM.SelectedIndex = 0;

            comboBoxMeter.Items.Clear();
            // The allowed lists are sorted by enum value before use. Elektro and PAT are tested as
            // separate bits of Owner.typMiernika, so either list, both lists or neither may be
            // offered.
            Array.Sort(dozwolonePE);
            if ((Owner.typMiernika & FiltrMiernikow.Elektro) > 0)
            {
                for (int i = 0; i < dozwolonePE.Length; i++)
                {
                    comboBoxMeter.Items.Add(dozwolonePE[i].ToString());
                }
            }
            if ((Owner.typMiernika & FiltrMiernikow.PAT) > 0)
            {
                Array.Sort(dozwolonePAT);
                for (int i = 0; i < dozwolonePAT.Length; i++)
                {
                    comboBoxMeter.Items.Add(dozwolonePAT[i].ToString());
                }
            }
            // Setting Sorted to true sorts the names already added alphabetically. Setting it back
            // to false keeps that order but lets the Insert below place Auto at index 0 instead of
            // sorting it among the models.
            comboBoxMeter.Sorted = true;
            comboBoxMeter.Sorted = false;
            comboBoxMeter.Items.Insert(0, SelroVo.napisy.ReadString(Name, "Auto", "Auto"));
            // Index 0 (Auto) makes ButtonSearch_Click pass model 0 to AutodetectMeter.
            comboBoxMeter.SelectedIndex = 0;

            // In mode 1 the search starts as soon as the panel loads. Refresh paints the panel
            // first, so the user sees the filled form before the searching state is shown.
            if (Owner.settingPAT80X_Mode == 1)
            {
                Refresh();
                ButtonSearch_Click(null, null);
            }
            else if (Owner.settingPAT80X_Mode == 2)
            {
                Refresh();
                // In mode 2 a connection address stored by an earlier download is tried first. On
                // success the owner closes with OK. With no stored address, or when the write
                // returns false, a normal search runs so the user can pick the meter.
                bool ok = false;
                if (Owner.metrerConnectionAdres != null)
                    ok = frmSettingPAT80XProcess.WriteSetting(Owner.metrerConnectionAdres.MeterID, Owner.metrerConnectionAdres.Port,
                        FindForm(), true, Owner.xmlSettingPAT80XPath, Owner.dateTimePAT80X, true);
                if (ok)
                {
                    Owner.DialogResult = DialogResult.OK;
                }
                else
                {
                    ButtonSearch_Click(null, null);
                }
            }

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing only sets the owner's dialog result. The owner decides what Cancel means.
            Owner.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Metoda włącza lub wyłącza szukanie miernika
        /// </summary>
        /// <param name="stan">True - true, False - false</param>
        private void StanSzukam(bool stan)
        {
            // _stanSzukam is what turns the next ButtonSearch click into a cancel request. The
            // pickers are disabled so the port and model cannot change while the fetcher is
            // working.
            _stanSzukam = stan;
            labelCOM.Enabled = !stan;
            labelMeter.Enabled = !stan;
            comboBoxCOM.Enabled = !stan;
            comboBoxMeter.Enabled = !stan;

            if (stan)
            {
                // While searching, the status picture runs the frame animation and the search
                // button turns into a Break button with the stop icon. The grid is disabled until
                // a result arrives.
                StartAnimation();
                ButtonSearch.Values.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png"));
                ButtonSearch.Text = SelroVo.napisy.ReadString(Name, "Break", "Break");
                labelStan.Text = SelroVo.napisy.ReadString(Name, "Search", "Search");
                dayaGridView.Enabled = false;
            }
            else
            {
                // Stopping the timer freezes the last animation frame. Every caller then sets its
                // own status icon and decides whether the grid is enabled, because this branch
                // does neither.
                timer1.Enabled = false;
                ButtonSearch.Values.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.lupa.png"));
                ButtonSearch.Text = SelroVo.napisy.ReadString(Name, "ButtonSearch", "ButtonSearch");
            }
        }

        /// <summary>
        /// Rozpoczęcie szukania miernika
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSearch_Click(object sender, EventArgs e)
        {
            // A second click while searching only asks the fetcher to cancel. The panel state is
            // restored later by whichever fetcher event arrives, and the CANCEL case in
            // fietcher_AutodetectionError shows the user-break text.
            if (_stanSzukam)
            {
                SelroVo.fietcher.CancelBackgroundWork();
                return;
            }

            // Ports are re-read before each search. When none is left, FillCOMPortList has already
            // shown the no-port message, so the method returns without entering the searching
            // state.
            FillCOMPortList();
            if (comboBoxCOM.Items.Count == 0) return;
            StanSzukam(true);

            // 0 means any model. Otherwise the displayed enum name is parsed back to its numeric
            // value, for example "MRU200" to (int)MeterModel.MRU200.
            int wybranyMiernik = 0;
            if (comboBoxMeter.SelectedIndex > 0)
            {
                wybranyMiernik = (Int32)Enum.Parse(typeof(MeterModel), comboBoxMeter.SelectedItem.ToString());
            }
            // Index 0 is the Auto entry, so the literal "Auto" is passed instead of the localised
            // text shown in the combo.
            string com = "Auto";
            if (comboBoxCOM.SelectedIndex > 0) com = comboBoxCOM.SelectedItem.ToString();

            // The grid is unbound before the old table is disposed, so it never draws from a
            // disposed table while the new search runs.
            dayaGridView.DataSource = null;
            if (tableMeters != null)
            {
                tableMeters.Dispose();
                tableMeters = null;
            }

            // Handlers are attached just before AutodetectMeter, so events raised from inside that
            // call already reach this panel. Each result handler detaches them again.
            PodepnijZdarzeniaDofietchera();
            SelroVo.fietcher.AutodetectMeter(wybranyMiernik, com);

        }


        /// <summary>
        /// Metoda zajmująca się podpięciem zdarzeń
        /// </summary>
        private void PodepnijZdarzeniaDofietchera()
        {
            // The three handlers are attached on every search and detached in
            // OdepnijZdarzeniaZFietchera, which keeps one set of subscriptions per search.
            SelroVo.fietcher.AutodetectionCompleted += new AutodetectionCompletedEventHandler(fietcher_AutodetectionCompleted);
            SelroVo.fietcher.AutodetectionError += new FetcherErrorEventHandler(fietcher_AutodetectionError);
            SelroVo.fietcher.SearchingPort += new SearchingPortEventHandler(fietcher_SearchingPort);
        }
        /// <summary>
        /// Metoda rozpinająca wszystkie zdarzenia tego formularza
        /// </summary>
        private void OdepnijZdarzeniaZFietchera()
        {
            // Removing through a new delegate works because delegates to the same method on the
            // same instance compare as equal.
            SelroVo.fietcher.AutodetectionError -= new FetcherErrorEventHandler(fietcher_AutodetectionError);
            SelroVo.fietcher.AutodetectionCompleted -= new AutodetectionCompletedEventHandler(fietcher_AutodetectionCompleted);
            SelroVo.fietcher.SearchingPort -= new SearchingPortEventHandler(fietcher_SearchingPort);
        }

        /// <summary>
        /// Po napotkaniu błędu
        /// </summary>
        /// <param name="Error"></param>
        private void fietcher_AutodetectionError(ErrorID Error)
        {
            // Handlers are detached first, so no further event from this search reaches the panel.
            // The panel then leaves the searching state and keeps the grid disabled.
            OdepnijZdarzeniaZFietchera();
            StanSzukam(false);
            dayaGridView.Enabled = false;

            // When the ports have disappeared, FillCOMPortList has already shown the no-port
            // message, so the error text below is skipped. For an error value not listed in the
            // switch, the label keeps the default labelStan text set by FillCOMPortList.
            FillCOMPortList();
            if (comboBoxCOM.Items.Count == 0) return;

            switch (Error)
            {
                case ErrorID.CANCEL:
                    labelStan.Text = SelroVo.napisy.ReadString(Name, "UserBreak", "UserBreak");
                    pictureBox1.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png"));
                    break;
                case ErrorID.COMPORT_NOT_RESPOND:
                case ErrorID.METER_DONT_RESPOND:
                    labelStan.Text = SelroVo.napisy.ReadString(Name, "FietherError", "FietherError");
                    pictureBox1.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png"));
                    break;
                // Converter and model-mismatch errors are logged. They also disable the whole
                // upper layout, which holds the pickers and the search button, so no new search
                // can start from this panel.
                case ErrorID.RS_CONVERTER_WRONG:
                case ErrorID.METER_MISMATCH:
                    labelStan.Text = SelroVo.napisy.ReadString(Name, "FietherCriticalError", "FietherCriticalError");
                    pictureBox1.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png"));
                    Logger.WriteError("TELBETOR_READER: search meter error - " + Error.ToString());
                    tableLayoutPanel1.Enabled = false;
                    break;
                // The info icon, not the stop icon, marks "nothing found" as an outcome rather
                // than a failure. The completion handler also ends here when every detected ID is
                // filtered out.
                case ErrorID.NO_METER_FOUND:
                    labelStan.Text = SelroVo.napisy.ReadString(Name, "NoFoundMeter", "NoFoundMeter");
                    pictureBox1.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.info.png"));
                    break;
            }
        }

        /// <summary>
        /// Metoda wywoływana kiedy znalezione zostaną urządzenia
        /// </summary>
        /// <param name="IDs">Numery ID</param>
        /// <param name="portNames">Porty</param>
        /// <param name="serialNumbers">Serial numbers</param>
        private void fietcher_AutodetectionCompleted(int[] IDs, string[] portNames, string[] serialNumbers)
        {
            // Handlers are detached and the searching state ends before the grid is rebuilt.
            // SuspendLayout batches the layout work done during the rebuild.
            OdepnijZdarzeniaZFietchera();
            StanSzukam(false);
            dayaGridView.SuspendLayout();

            if (tableMeters != null)
            {
                tableMeters.Dispose();
                tableMeters = null;
            }

            // These column names must match the DataPropertyName values of the grid columns built
            // in FrmSearch_Load.
            tableMeters = new DataTable();
            tableMeters.Columns.Add("MeterModel");
            tableMeters.Columns.Add("PortCOM");
            tableMeters.Columns.Add("SerialNumber");
            tableMeters.Columns.Add("PIN");

            // IDs, portNames and serialNumbers are read as parallel arrays, and element i of each
            // describes one detected meter.
            for (int i = 0; i < IDs.Length; i++)
            {
                DataRow newRow = tableMeters.NewRow();

                bool dodac = false;

                // A meter is kept only when its ID is a defined MeterModel and is either in the
                // allowed list of an enabled filter bit or in listaUkrytych. The hidden list is
                // checked without any filter bit, so for example a detected MRD is listed even
                // when typMiernika has neither bit set.
                if (Enum.IsDefined(typeof(MeterModel), IDs[i]))
                {
                    if ((Owner.typMiernika & FiltrMiernikow.Elektro) > 0 && Array.IndexOf(dozwolonePE, (MeterModel)IDs[i]) > -1) dodac = true;
                    if ((Owner.typMiernika & FiltrMiernikow.PAT) > 0 && Array.IndexOf(dozwolonePAT, (MeterModel)IDs[i]) > -1) dodac = true;

                    if (Array.IndexOf(listaUkrytych, (MeterModel)IDs[i]) > -1) dodac = true;
                }
                if (!dodac) continue;

                newRow["MeterModel"] = IDs[i].ToString();
                newRow["PortCOM"] = portNames[i].ToString();
                newRow["SerialNumber"] = serialNumbers[i].ToString();

                // A meter that reports a serial number gets the " (OR-1)" suffix on its port, and
                // its PIN is looked up through the GetPIN delegate when one is set. Without that
                // delegate the PIN cell stays DBNull, which reads as an empty string later.
                if (serialNumbers[i].Length > 0)
                {
                    newRow["PortCOM"] += " (OR-1)";
                    if (SelroVo.GetPIN != null)
                    {
                        newRow["PIN"] = SelroVo.GetPIN(serialNumbers[i]);
                    }
                }
                else
                {
                    // Meters without a serial number get an empty PIN. ZatrzasnijWybranyMiernik
                    // then skips the PIN prompt for them.
                    newRow["PIN"] = "";
                }

                tableMeters.Rows.Add(newRow);
            }

            // When filtering leaves no row, the table is dropped and the error handler shows the
            // not-found message, so both outcomes share one display path.
            if (tableMeters.Rows.Count == 0)
            {
                tableMeters.Dispose();
                tableMeters = null;
                fietcher_AutodetectionError(ErrorID.NO_METER_FOUND);
                return;
            }

            // The table is bound only after every row is added, and ResumeLayout pairs with the
            // SuspendLayout at the start of the method.
            dayaGridView.DataSource = tableMeters;
            dayaGridView.ResumeLayout();

            labelStan.Text = SelroVo.napisy.ReadString(Name, "FoundSucces", "FoundSucces");
            dayaGridView.Enabled = true;
            pictureBox1.Image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.succes.png"));

            // Refresh paints the result before any automation runs, because automation may open
            // dialogs or close the owner.
            Refresh();
            AutomatyzacjePoZnalezieniuMiernikow();
        }

        /// <summary>
        /// Metoda wywoływana podczas poszukiwania miernika na jakimś porcie
        /// </summary>
        /// <param name="SerialPortName">Nazwa portu</param>
        private void fietcher_SearchingPort(string SerialPortName)
        {
            // The label is rebuilt from the localised Search text on every event, so it shows only
            // the port currently being probed.
            labelStan.Text = SelroVo.napisy.ReadString(Name, "Search", "Search") + " " + SerialPortName;
        }

        /// <summary>
        /// Metoda zajmuje się automatycznym uruchomieniem jeśli znalezione zostanie jedno urządzenie
        /// </summary>
        private void AutomatyzacjePoZnalezieniuMiernikow()
        {
            // In the settings modes, a single listed meter is handled without a click. The
            // matching button cell of row 0 is passed to dayaGridView_CellClick as if the user had
            // pressed it. With two or more rows the user must choose.
            if (Owner.settingPAT80X_Mode == 1)
            {
                if (dayaGridView.Rows.Count == 1)
                {
                    if (dayaGridView.Columns.Contains("DOWNLOADSetting"))
                    {
                        int index = dayaGridView.Columns["DOWNLOADSetting"].Index;
                        dayaGridView_CellClick(null, new DataGridViewCellEventArgs(index, 0));
                    }
                }
            }
            else if (Owner.settingPAT80X_Mode == 2)
            {
                if (dayaGridView.Rows.Count == 1)
                {
                    if (dayaGridView.Columns.Contains("UPLOADSetting"))
                    {
                        int index = dayaGridView.Columns["UPLOADSetting"].Index;
                        dayaGridView_CellClick(null, new DataGridViewCellEventArgs(index, 0));
                    }
                }
            }
        }

        /// <summary>
        /// Metoda rozpoczyna animację
        /// </summary>
        private void StartAnimation()
        {
            // The timer is stopped while the drawing target is replaced. A blank 32x32 bitmap is
            // the canvas, and wait.png is read as a horizontal strip of frames, each one image
            // height plus one pixel wide.
            timer1.Enabled = false;
            pictureBox1.Visible = true;
            pictureBox1.Image = new Bitmap(32, 32);
            image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".LangXML.wait.png"));
            frameSize = image.Height + 1;
            // The status label is centred vertically on the picture box while the animation runs.
            labelStan.Top = pictureBox1.Top + (pictureBox1.Height - labelStan.Height) / 2;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Zajmuje się rysowaniem animacji
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Every tick (50 ms) the canvas is cleared and frame klatka is copied from the strip
            // into the canvas's whole visible area, which scales the frame to fit.
            Graphics g = Graphics.FromImage(pictureBox1.Image);
            g.Clear(Color.Transparent);

            Rectangle r = new Rectangle();
            r.Y = 0;
            r.Height = image.Height;
            // Example: a strip 31 pixels high gives frameSize 32, so frame 3 starts at X = 96.
            r.X = klatka * frameSize;
            r.Width = frameSize;
            g.DrawImage(image, g.VisibleClipBounds, r, GraphicsUnit.Pixel);
            g.Flush();
            g.Dispose();

            // Drawing into the Image object does not repaint the control by itself, so Invalidate
            // is needed to show the new frame.
            pictureBox1.Invalidate();

            klatka++;
            // The frame count uses integer division, so a partial frame at the end of the strip is
            // never shown. Example: width 256 and frameSize 32 give frames 0 to 7.
            if (klatka >= image.Width / frameSize) klatka = 0;
        }

        /// <summary>
        /// Rysowanie pod spodem napisu, że nie ma żadnych urządzeń
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dayaGridView_Paint(object sender, PaintEventArgs e)
        {
            // An empty grid gets a placeholder text drawn 10 pixels below the column headers,
            // using the colour of labelCOM.
            if (dayaGridView.Rows.Count == 0)
            {
                e.Graphics.DrawString(SelroVo.napisy.ReadString(Name, "NoElements", "NoElements"), labelCOM.Font, new SolidBrush(labelCOM.StateCommon.GetContentShortTextColor2(PaletteState.Normal)), new PointF(10, dayaGridView.ColumnHeadersHeight + 10));
            }
        }

        /// <summary>
        /// Zajmuje się rysowanie kolumny gdzie jest zdjęcie oraz typ urządzenia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dayaGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only data cells of the model column, index 0, are drawn here. A value that is not an
            // integer falls through to default painting.
            if (e.ColumnIndex == 0 && e.RowIndex > -1)
            {
                int typMiernika = -1;
                if (!int.TryParse(e.Value.ToString(), out typMiernika)) return;
                string templateName = ((MeterModel)typMiernika).ToString();
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // The picture is looked up as a manifest resource named after the enum name, with
                // the NULL picture as a fallback. When neither exists, only the model name is
                // drawn.
                Stream stream = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".MeterImage." + templateName + ".png");
                if (stream == null) stream = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".MeterImage.NULL.png");
                if (stream == null)
                {
                    e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) > 0);
                    e.Graphics.DrawString(((MeterModel)typMiernika).ToString(), e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), new PointF(10, e.CellBounds.Y));
                    e.Handled = true;
                    return;
                }

                Image img = Image.FromStream(stream);
                // The row height is set from the picture during painting, so each row grows to its
                // picture height plus 4 pixels.
                dayaGridView.Rows[e.RowIndex].Height = img.Height + 4;

                Rectangle pozImg = new Rectangle();
                pozImg.X = 10;
                pozImg.Y = e.CellBounds.Y;
                pozImg.Width = img.Width;
                pozImg.Height = img.Height;

                e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) > 0);
                e.Graphics.DrawImage(img, pozImg);

                PointF p = new PointF();
                p.X = pozImg.Right + 2;
                // The name is centred vertically against the picture. Example: a 36-pixel picture
                // and 13-pixel text give an offset of 11.5 pixels below the cell top.
                p.Y = e.CellBounds.Y + (pozImg.Height - e.Graphics.MeasureString(templateName, e.CellStyle.Font).Height) / 2;
                e.Graphics.DrawString(templateName, e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), p);
                e.Graphics.Flush();
                e.Handled = true;
            }
            else if (e.RowIndex > -1 && dayaGridView.Columns[e.ColumnIndex].Name == "PIN")
            {
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) > 0);
                string pin = e.Value.ToString();
                if (pin.Length > 0)
                {
                    StringFormat f = new StringFormat();
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString("●●●", e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), e.CellBounds, f);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Metoda ustawia wybrane urządzenie na podaną pozycję w miejscu gdzie szukane było przez Fetcher pozycja RowIndex
        /// </summary>
        /// <param name="rowIndex">Index miesca gdzie szukane było urządzenie</param>
        /// <returns>True - udało się, False - nie udało się</returns>
        private bool ZatrzasnijWybranyMiernik(int rowIndex)
        {
            // The grid row index is used directly as the index into tableMeters.Rows. Any
            // exception, for example row -1 from a header click, is logged and gives false, as do
            // a non-numeric model and a cancelled PIN prompt.
            try
            {
                // A row with a serial number needs a PIN. The stored PIN is used when present, and
                // otherwise FrmSetPIN asks for one. A null pin means the prompt was cancelled.
                if (tableMeters.Rows[rowIndex]["SerialNumber"].ToString().Length > 0)
                {
                    int pTyp = -1;
                    string pin = null;
                    if (int.TryParse(tableMeters.Rows[rowIndex]["MeterModel"].ToString(), out pTyp) == false) return false;
                    if (tableMeters.Rows[rowIndex]["PIN"].ToString().Length == 0)
                    {
                        FrmSetPIN frmSetPIN = new FrmSetPIN();
                        if (frmSetPIN.ShowDialog(this) == DialogResult.OK)
                        {
                            pin = frmSetPIN.PIN;
                        }
                        else
                        {
                            pin = null;
                        }
                        frmSetPIN.Dispose();
                    }
                    else
                    {
                        pin = tableMeters.Rows[rowIndex]["PIN"].ToString();
                    }

                    if (pin == null) return false;

                    SelroVo.SelectedMeterID = (MeterModel)pTyp;
                    // The suffix added at detection is removed, for example "COM4 (OR-1)" becomes
                    // "COM4", so the selection holds a plain port name.
                    SelroVo.SelectedCOM = tableMeters.Rows[rowIndex]["PortCOM"].ToString().Replace(" (OR-1)", null);
                    SelroVo.SelectedSN = tableMeters.Rows[rowIndex]["SerialNumber"].ToString();
                    SelroVo.SelectedPIN = pin;

                    return true;
                }
                else
                {
                    // Without a serial number the row is selected with empty serial number and PIN
                    // strings, never null ones.
                    int pTyp = -1;
                    if (int.TryParse(tableMeters.Rows[rowIndex]["MeterModel"].ToString(), out pTyp) == false) return false;
                    SelroVo.SelectedMeterID = (MeterModel)pTyp;
                    SelroVo.SelectedCOM = tableMeters.Rows[rowIndex]["PortCOM"].ToString();
                    SelroVo.SelectedSN = "";
                    SelroVo.SelectedPIN = "";
                    return true;
                }
            }
            catch (Exception ee)
            {
                Logger.WriteError("TELBETOR_READER: error set selected meter - " + ee.Message);
                return false;
            }
        }

        /// <summary>
        /// Metoda wywoływana podczas działań bezpośrenich na wybranym mierniku
        /// </summary>
        /// <param name="AnaliseMemory">True - wykonać analizę pamięci, False - nie wykonywać analizy</param>
        /// <param name="AnaliseLogger">True - wykonać analizę loggera, False - nie wykonywać analizy</param>
        private void TestujPolaczenieIAnalizuj(bool AnaliseMemory, bool AnaliseLogger)
        {
            // Nothing is sent to the meter yet. The panel is disabled, the requested stages are
            // stored, and a connect panel is placed on the owner, centred on this control's size
            // and brought to the front. The work starts when that panel raises Send.
            this.Enabled = false;
            _analiseMemory = AnaliseMemory;
            _analiseLogger = AnaliseLogger;
            panel = new FrmPanelConnect(Owner);
            panel.Send += new FrmPanelConnect.SendEvent(panel_Send);
            panel.Break += new FrmPanelConnect.BrakEvent(panel_Break);
            Owner.Controls.Add(panel);
            panel.Top = (this.Height - panel.Height) / 2;
            panel.Left = (this.Width - panel.Width) / 2;
            Owner.Controls.SetChildIndex(panel, 0);
        }

        private void panel_Break()
        {
            // Break only sets a flag. The running fetcher request continues, and the completion
            // handler checks the flag to skip the empty-meter message and the next stage.
            _breakAnalise = true;
        }

        /// <summary>
        /// Następuje po naciśnięciu buttona w panelu testującym połączenie
        /// </summary>
        private void panel_Send()
        {
            // The break flag is cleared on every Send. The memory request is made first when it is
            // requested, and the logger request follows it from the completion handler.
            _breakAnalise = false;
            PodepnijZdarzeniaAnalizujace();
            panel.InfoText = SelroVo.napisy.ReadString(Name, "AnaliseMeter", "AnaliseMeter");
            if (_analiseMemory)
            {
                SelroVo.fietcher.GetLastWrittenCells((int)SelroVo.SelectedMeterID, SelroVo.SelectedCOM, SelroVo.SelectedSN, SelroVo.SelectedPIN, SelroVo.StorageType.Memory);
            }
            else if (_analiseLogger)
            {
                SelroVo.fietcher.GetLastWrittenCells((int)SelroVo.SelectedMeterID, SelroVo.SelectedCOM, SelroVo.SelectedSN, SelroVo.SelectedPIN, SelroVo.StorageType.Logger);
            }
        }

        /// <summary>
        /// Metoda podpina zdarzena analizy
        /// </summary>
        private void PodepnijZdarzeniaAnalizujace()
        {
            SelroVo.fietcher.GetLastWrittenCellsCompleted += new GetLastWrittenCellsCompletedEventHandler(fietcher_GetLastWrittenCellsCompleted);
            SelroVo.fietcher.GetLastWrittenCellsError += new FetcherErrorEventHandler(fietcher_GetLastWrittenCellsError);
        }

        /// <summary>
        /// Metoda jest wywoływana po wystąpieniu błędu
        /// </summary>
        /// <param name="Error">Identyfikator błędu</param>
        private void fietcher_GetLastWrittenCellsError(ErrorID Error)
        {
            // Handlers are detached first. A cancel shows nothing, and every error path re-enables
            // this panel and disposes the connect panel.
            OdepnijZdarzeniaAnalizujace();
            string zapytanie;
            switch (Error)
            {
                case ErrorID.METER_DONT_RESPOND:
                case ErrorID.NO_METER_FOUND:
                    zapytanie = SelroVo.napisy.ReadString(Name, "MeterNotRespond", "MeterNotRespond");
                    // A PIN of exactly three characters adds an extra hint to the not-responding
                    // message.
                    if (SelroVo.SelectedPIN.Length == 3)
                    {
                        zapytanie += SelroVo.napisy.ReadString(Name, "MeterNotRespond_PIN", "MeterNotRespond_PIN");
                    }

                    FrmMessageBox.ShowMesage(Owner, Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png")), SelroVo.SelectedMeterID.ToString(), zapytanie);
                    break;
                case ErrorID.CANCEL:
                    break;
                default:
                    Logger.WriteError("SONE_READER: test connection error - " + Error.ToString());
                    zapytanie = SelroVo.napisy.ReadString(Name, "FietherError", "FietherError");
                    FrmMessageBox.ShowMesage(Owner, Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png")), SelroVo.SelectedMeterID.ToString(), zapytanie);
                    break;
            }

            this.Enabled = true;
            panel.Hide();
            panel.Dispose();
            panel = null;
        }

        /// <summary>
        /// Metoda jest wywoływana po tym gdy miernik poprawnie wykona zadaną operację
        /// </summary>
        /// <param name="LastWrittenCells">Wynikowa tablica danych</param>
        private void fietcher_GetLastWrittenCellsCompleted(int[] LastWrittenCells)
        {
            // The meter counts as empty when no element is above zero, and an empty array also
            // counts as empty.
            bool isMeterEmpty = true;
            for (int i = 0; i < LastWrittenCells.Length; i++)
            {
                if (LastWrittenCells[i] > 0)
                {
                    isMeterEmpty = false;
                    break;
                }
            }

            // The analysis runs in two stages. After the memory result, if the logger is also
            // requested, the logger request is made and the method returns with the handlers still
            // attached. Its result re-enters here with _analiseMemory already false.
            if (_analiseMemory)
            {
                SelroVo.SelectedMeterLastWrittenCells = LastWrittenCells;
                _analiseMemory = false;
                if (_analiseLogger)
                {
                    SelroVo.fietcher.GetLastWrittenCells((int)SelroVo.SelectedMeterID, SelroVo.SelectedCOM, SelroVo.SelectedSN, SelroVo.SelectedPIN, SelroVo.StorageType.Logger);
                    return;
                }
            }

            if (_analiseLogger)
            {
                // Only the first element of the logger result is kept, and any value above 10000
                // is stored as 0.
                SelroVo.LastWrittenLoggerCell = LastWrittenCells[0];
                if (SelroVo.LastWrittenLoggerCell > 10000) SelroVo.LastWrittenLoggerCell = 0;
                _analiseMemory = false;
            }

            // Cleanup runs once the last stage has finished. It re-enables the panel and disposes
            // the connect panel.
            OdepnijZdarzeniaAnalizujace();
            this.Enabled = true;
            panel.Hide();
            panel.Dispose();
            panel = null;

            // After a break the panel is already back to normal, and no message or next stage
            // follows.
            if (_breakAnalise) return;

            // The empty-meter stop applies only when no logger stage was requested. With the
            // logger flag set, the flow goes straight to the owner's next stage.
            if (isMeterEmpty && !_analiseLogger)
            {
                OdepnijZdarzeniaAnalizujace();
                FrmMessageBox.ShowMesage(Owner, Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png")), SelroVo.SelectedMeterID.ToString(), SelroVo.napisy.ReadString(Name, "MeterIsEmpty", "MeterIsEmpty"));
                return;
            }

            // Hands the selection, now holding the memory and logger results, to the owner's read
            // configuration step.
            Owner.EtapKonfigoracjiOdczytu();
        }

        /// <summary>
        /// Odpinanie zdarzeń
        /// </summary>
        private void OdepnijZdarzeniaAnalizujace()
        {
            SelroVo.fietcher.GetLastWrittenCellsCompleted -= new GetLastWrittenCellsCompletedEventHandler(fietcher_GetLastWrittenCellsCompleted);
            SelroVo.fietcher.GetLastWrittenCellsError -= new FetcherErrorEventHandler(fietcher_GetLastWrittenCellsError);
        }

        /// <summary>
        /// Metoda informuje o rozpoczęciu automatycznego odczytu wszytskich komórek
        /// </summary>
        private void StartOdczyt()
        {
            // Three parallel lists are built, one entry per bank, each covering cells 1 to the
            // meter's cell count. A negative start bank becomes 0 and a count below 1 becomes 1.
            // Example: start 2, count 3 and 500 cells give banks [2,3,4], starts [1,1,1] and ends
            // [500,500,500].
            List<int> banki = new List<int>();
            List<int> poc = new List<int>();
            List<int> kon = new List<int>();
            int slot = SelroVo.fietcher.GetMeterBankStartNumber((int)SelroVo.SelectedMeterID);
            if (slot < 0) slot = 0;
            int bankiCnt = SelroVo.fietcher.GetMeterBankCount((int)SelroVo.SelectedMeterID);
            if (bankiCnt < 1) bankiCnt = 1;
            int iloscKomorekPerBank = SelroVo.fietcher.GetMeterCellCount((int)SelroVo.SelectedMeterID);
            for (int i = slot; banki.Count < bankiCnt; i++)
            {
                banki.Add(i);
                poc.Add(1);
                kon.Add(iloscKomorekPerBank);
            }
            Owner.EtapOdczytuDanych(true, banki, poc, kon, false, 1, 10000);
            return;
        }

        /// <summary>
        /// Actions are chosen by column Name, so clicks on the data columns do nothing. Every
        /// branch first copies the clicked row into the SelroVo selection fields.
        /// </summary>
        private void dayaGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dayaGridView.Columns[e.ColumnIndex].Name == "ANALISE")
            {
                if (ZatrzasnijWybranyMiernik(e.RowIndex) == false) return;
                bool TBAnalyse = false;
                // Only MRU200, MRU200_2 and MRU200_3 also get the logger analysis stage after the
                // memory stage.
                if (SelroVo.SelectedMeterID == MeterModel.MRU200 || SelroVo.SelectedMeterID == MeterModel.MRU200_2 || SelroVo.SelectedMeterID == MeterModel.MRU200_3) TBAnalyse = true;
                TestujPolaczenieIAnalizuj(true, TBAnalyse);
                return;
            }

            if (dayaGridView.Columns[e.ColumnIndex].Name == "READ")
            {
                if (ZatrzasnijWybranyMiernik(e.RowIndex) == false) return;
                StartOdczyt();
                return;
            }

            if (dayaGridView.Columns[e.ColumnIndex].Name == "DOWNLOADSetting")
            {
                // A fresh TimeSetClass is created before the read, because ReadSetting writes
                // ManualDateAndTime into it through the out argument.
                Owner.dateTimePAT80X = new SelroVo.TimeSetClass();

                if (ZatrzasnijWybranyMiernik(e.RowIndex) == false) return;
                string fileName = frmSettingPAT80XProcess.ReadSetting((int)SelroVo.SelectedMeterID, SelroVo.SelectedCOM, FindForm(), true, null, out Owner.dateTimePAT80X.ManualDateAndTime);
                // A non-empty file name means the download worked. The path and the meter's
                // address are kept on the owner, which mode 2 uses later on load, and the owner
                // closes with OK.
                if (!string.IsNullOrEmpty(fileName))
                {
                    Owner.xmlSettingPAT80XPath = fileName;
                    Owner.metrerConnectionAdres = new SelroVo.MeterConnectionAdres((int)SelroVo.SelectedMeterID, SelroVo.SelectedCOM, SelroVo.SelectedPIN, SelroVo.SelectedSN);
                    Owner.DialogResult = DialogResult.OK;
                    return;
                }

                // On failure the stored path is cleared and the grid is unbound, so the user must
                // search again before retrying.
                Owner.xmlSettingPAT80XPath = null;
                dayaGridView.DataSource = null;
                return;
            }

            if (dayaGridView.Columns[e.ColumnIndex].Name == "UPLOADSetting")
            {
                if (ZatrzasnijWybranyMiernik(e.RowIndex) == false) return;

                // Writes the settings file kept on the owner to the selected meter. Success closes
                // the owner with OK, and failure unbinds the grid.
                if (frmSettingPAT80XProcess.WriteSetting((int)SelroVo.SelectedMeterID, SelroVo.SelectedCOM, FindForm(), true, Owner.xmlSettingPAT80XPath, Owner.dateTimePAT80X))
                {
                    Owner.DialogResult = DialogResult.OK;
                    return;
                }

                dayaGridView.DataSource = null;
                return;
            }
        }

        /// <summary>
        /// Runs only while FillCOMPortList has found no port, and stops once one appears.
        /// </summary>
        private void timerSearchCom_Tick(object sender, EventArgs e)
        {
            FillCOMPortList();
        }

        /// <summary>
        /// The port list is re-read on each drop-down, so ports plugged in after load show up
        /// without a new search.
        /// </summary>
        private void comboBoxCOM_DropDown(object sender, EventArgs e)
        {
            FillCOMPortList();
        }

        /// <summary>
        /// Variable required by the Windows Forms Designer.
        /// </summary>
        private IContainer components = null;

        private KryptonPanel kryptonPanel1;
        private KryptonHeader labelHeader;
        private KryptonLabel labelMeter;
        private KryptonLabel labelCOM;
        /// <summary>
        /// The grid's CellPainting, CellClick and Paint handlers are wired in InitializeComponent.
        /// The grid starts disabled until a search finds meters.
        /// </summary>
        private KryptonDataGridView dayaGridView;
        private KryptonPanel kryptonPanel2;
        private KryptonButton buttonClose;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonButton ButtonSearch;
        private KryptonComboBox comboBoxMeter;
        private KryptonComboBox comboBoxCOM;
        private KryptonLabel labelStan;
        private PictureBox pictureBox1;
        /// <summary>
        /// timer1 drives the search animation, and timerSearchCom drives port polling. Both are
        /// created with components, so Dispose disposes them too.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timerSearchCom;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes both timers, because InitializeComponent creates
            // them with that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a header, a two-column table with the port and model pickers, status
        /// area and search button, the results grid filling the rest, and a bottom strip with the
        /// close button. Both timers start disabled, and Load is wired to FrmSearch_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearch));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.dayaGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelCOM = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelMeter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxMeter = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxCOM = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelStan = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerSearchCom = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayaGridView)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCOM)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.dayaGridView);
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Controls.Add(this.labelHeader);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(513, 375);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // dayaGridView
            // 
            this.dayaGridView.AllowUserToAddRows = false;
            this.dayaGridView.AllowUserToDeleteRows = false;
            this.dayaGridView.AllowUserToResizeColumns = false;
            this.dayaGridView.AllowUserToResizeRows = false;
            this.dayaGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dayaGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dayaGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dayaGridView.Enabled = false;
            this.dayaGridView.Location = new System.Drawing.Point(3, 290);
            this.dayaGridView.MultiSelect = false;
            this.dayaGridView.Name = "dayaGridView";
            this.dayaGridView.ReadOnly = true;
            this.dayaGridView.RowHeadersVisible = false;
            this.dayaGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dayaGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dayaGridView.RowTemplate.Height = 40;
            this.dayaGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dayaGridView.Size = new System.Drawing.Size(507, 82);
            this.dayaGridView.StateCommon.Background.Image = ((System.Drawing.Image)(resources.GetObject("dayaGridView.StateCommon.Background.Image")));
            this.dayaGridView.StateCommon.Background.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.dayaGridView.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1;
            this.dayaGridView.TabIndex = 7;
            this.dayaGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dayaGridView_CellPainting);
            this.dayaGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dayaGridView_CellClick);
            this.dayaGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.dayaGridView_Paint);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.32742F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.67258F));
            this.tableLayoutPanel1.Controls.Add(this.ButtonSearch, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelCOM, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelMeter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxMeter, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCOM, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 130);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(507, 160);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // ButtonSearch
            // 
            this.ButtonSearch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ButtonSearch.Location = new System.Drawing.Point(336, 86);
            this.ButtonSearch.Name = "ButtonSearch";
            this.ButtonSearch.Size = new System.Drawing.Size(168, 47);
            this.ButtonSearch.TabIndex = 9;
            this.ButtonSearch.Values.Image = ((System.Drawing.Image)(resources.GetObject("ButtonSearch.Values.Image")));
            this.ButtonSearch.Values.Text = "ButtonSearch";
            this.ButtonSearch.Click += new System.EventHandler(this.ButtonSearch_Click);
            // 
            // labelCOM
            // 
            this.labelCOM.AutoSize = false;
            this.labelCOM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCOM.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelCOM.Location = new System.Drawing.Point(3, 3);
            this.labelCOM.Name = "labelCOM";
            this.labelCOM.Size = new System.Drawing.Size(310, 26);
            this.labelCOM.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.labelCOM.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.labelCOM.TabIndex = 4;
            this.labelCOM.Values.Text = "labelCOM";
            // 
            // labelMeter
            // 
            this.labelMeter.AutoSize = false;
            this.labelMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMeter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelMeter.Location = new System.Drawing.Point(319, 3);
            this.labelMeter.Name = "labelMeter";
            this.labelMeter.Size = new System.Drawing.Size(185, 26);
            this.labelMeter.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.labelMeter.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.labelMeter.TabIndex = 5;
            this.labelMeter.Values.Text = "labelMeter";
            // 
            // comboBoxMeter
            // 
            this.comboBoxMeter.AlwaysActive = false;
            this.comboBoxMeter.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBoxMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMeter.DropDownWidth = 168;
            this.comboBoxMeter.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.comboBoxMeter.Location = new System.Drawing.Point(336, 35);
            this.comboBoxMeter.Name = "comboBoxMeter";
            this.comboBoxMeter.Size = new System.Drawing.Size(168, 21);
            this.comboBoxMeter.TabIndex = 11;
            // 
            // comboBoxCOM
            // 
            this.comboBoxCOM.AlwaysActive = false;
            this.comboBoxCOM.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBoxCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCOM.DropDownWidth = 121;
            this.comboBoxCOM.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.comboBoxCOM.Location = new System.Drawing.Point(192, 35);
            this.comboBoxCOM.Name = "comboBoxCOM";
            this.comboBoxCOM.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCOM.TabIndex = 12;
            this.comboBoxCOM.DropDown += new System.EventHandler(this.comboBoxCOM_DropDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelStan);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 94);
            this.panel1.TabIndex = 13;
            // 
            // labelStan
            // 
            this.labelStan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStan.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelStan.Location = new System.Drawing.Point(32, 0);
            this.labelStan.Margin = new System.Windows.Forms.Padding(0);
            this.labelStan.Name = "labelStan";
            this.labelStan.Size = new System.Drawing.Size(278, 94);
            this.labelStan.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.labelStan.StateCommon.Padding = new System.Windows.Forms.Padding(0);
            this.labelStan.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.labelStan.StateCommon.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelStan.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelStan.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelStan.StateDisabled.Padding = new System.Windows.Forms.Padding(0);
            this.labelStan.StateDisabled.ShortText.Color1 = System.Drawing.Color.White;
            this.labelStan.StateDisabled.ShortText.Color2 = System.Drawing.Color.White;
            this.labelStan.TabIndex = 11;
            this.labelStan.Values.Text = "labelStan";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 94);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = false;
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Location = new System.Drawing.Point(3, 3);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(507, 127);
            this.labelHeader.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelHeader.StateCommon.Content.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.labelHeader.StateCommon.Content.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.labelHeader.StateCommon.Content.LongText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.WordEllipsis;
            this.labelHeader.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelHeader.TabIndex = 3;
            this.labelHeader.Values.Description = "configInfo";
            this.labelHeader.Values.Heading = "labelHeader";
            this.labelHeader.Values.Image = ((System.Drawing.Image)(resources.GetObject("labelHeader.Values.Image")));
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.tableLayoutPanel2);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 375);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.kryptonPanel2.Size = new System.Drawing.Size(513, 51);
            this.kryptonPanel2.TabIndex = 6;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.buttonClose, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(513, 51);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.Location = new System.Drawing.Point(477, 7);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(36, 36);
            this.buttonClose.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Values.Image")));
            this.buttonClose.Values.Text = "";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerSearchCom
            // 
            this.timerSearchCom.Interval = 1000;
            this.timerSearchCom.Tick += new System.EventHandler(this.timerSearchCom_Tick);
            // 
            // FrmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.kryptonPanel2);
            this.DoubleBuffered = true;
            this.Name = "FrmSearch";
            this.Size = new System.Drawing.Size(513, 426);
            this.Load += new System.EventHandler(this.FrmSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayaGridView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCOM)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
