/*
 * Drives a meter data read inside a user control. The full constructor stores the memory banks and
 * cell ranges and the logger range to fetch, then starts the memory fetch, or the logger fetch if
 * memory isn't requested. Each fetch subscribes to the shared fetcher's progress, error and
 * completion events and writes into one temp XML file. It unsubscribes when the fetch completes or
 * fails. On completion the XML is parsed into the database file, and a still-pending logger read
 * starts next, so memory comes first. The _readMemory and _readLogger flags are cleared as each
 * fetch starts and decide whether the page closes after parsing; fetch errors, parse failures and
 * a user cancel return the owner to its search stage.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;
using VistaStyleProgressBar;

namespace SelroVo
{
    internal class FrmRead : UserControl
    {
        #region Private
        /// <summary>
        /// Set by BreakRead; silences progress updates and tells the error handler that an
        /// ERR_BREAK came from the user.
        /// </summary>
        private bool _end = false;
        private bool _readMemory = false; // odczyt pamieci
        /// <summary>
        /// Bank numbers and the two cell-bound lists, converted to three separate arrays for the
        /// memory fetch.
        /// </summary>
        private List<int> _banki;
        private List<int> _cellOd;
        private List<int> _cellDo;
        private bool _readLogger = false; // odczyt logera
        /// <summary>
        /// Stays null when only the parameterless constructor runs, which is why buttonClose_Click
        /// checks it.
        /// </summary>
        private MainForm Owner;
        /// <summary>
        /// Text prefix for labelProgress, reloaded for fetch and for parse progress.
        /// </summary>
        private string progresText = "";
        /// <summary>
        /// Single temp XML target shared by the memory fetch, the logger fetch and the parser.
        /// </summary>
        private string plikXML = "";
        /// <summary>
        /// Horizontal strip of animation frames drawn by timer1_Tick.
        /// </summary>
        private Image image = null;
        private int _cellLoggerOd = -1;
        private int _cellLoggerDo = -1;
        
        /// <summary>
        /// Width of one frame in the strip; overwritten in StartAnimation before the timer runs.
        /// </summary>
        private int frameSize = 40;
        /// <summary>
        /// Index of the frame drawn on the next tick; not reset between animations.
        /// </summary>
        private int klatka = 0;
        /// <summary>
        /// Denominator for ProgressParseSetValue's percentage; -1 until ProgressParseSetMaxValue
        /// sets it.
        /// </summary>
        private int maxValueAnalise = -1;
        private const string readdll = "xmlread.dll";

        //--------------------------------------

        /// <summary> Delegat dla progresu fetchowania</summary>
        /// <param name="Progress">procent</param>
        private delegate void FetcherProgressDelegate(int Progress);
        #endregion
        //-------------------------------------
        #region Constructor
        /// <summary>Nie korzystac nigdy z tego konstruktora</summary>
        public FrmRead()
        {
            // Creates the designer controls; the full constructor chains here so they exist before
            // localized texts are loaded into them.
            InitializeComponent();
        }


        /// <summary>Uzywac zawsze tylko tego konstruktora</summary>
        /// <param name="cellLoggerOd">Cela od loggera (0-10k)</param>
        /// <param name="cellLoggerDo">Cela do loggera(0-10k)</param>
        public FrmRead(MainForm owner,bool readMemory,List<int> banki,List<int> cellOd,List<int> cellDo,bool readLogger,int cellLoggerOd,int cellLoggerDo)
            : this()
        {
            Owner = owner;

            // Needs the controls created by this() to fill them with localized texts.
            SelroVo.napisy.WczytajAutoDlaKontenera(Controls, false, Name);
            labelHeader.Values.Description = SelroVo.napisy.ReadString(Name, "labelHeaderExtend", "labelHeaderExtend");

            _readMemory = readMemory;
            _banki = banki;
            _cellOd = cellOd;
            _cellDo = cellDo;

            // Logger reading is kept only for these three meter models; any other model drops it
            // regardless of readLogger.
            if (SelroVo.SelectedMeterID == Telbetor.MeterModel.OTHER ||
                SelroVo.SelectedMeterID == Telbetor.MeterModel.C736_TH ||
                SelroVo.SelectedMeterID == Telbetor.MeterModel.C592) _readLogger = readLogger;

            else _readLogger = false;

            _cellLoggerOd = cellLoggerOd;
            _cellLoggerDo = cellLoggerDo;

            // Path.GetTempPath ends with a directory separator, so plain concatenation yields a
            // full file path.
            plikXML = Path.GetTempPath() + "telbetorReader.xml";
            // usowamy bazę zanim z niej skorzystamy
            if (File.Exists(SelroVo._mdbFile) && SelroVo._createNewFileIfExists) File.Delete(SelroVo._mdbFile);
            // The read starts straight from the constructor; the handler isn't attached to any
            // event in InitializeComponent.
            FrmRead_Shown(null, null);
        }
        #endregion
        /// <summary>Start odczytu z pamiect</summary>
        #region Private method
        private void StartOdczytMemory()
        {
            if (!_readMemory) return; // nie odczytywac pamiecni
            // wczytujemy bitmape miernika
            Stream stream = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".MeterImage." + SelroVo.SelectedMeterID.ToString() + ".png");
            if (stream == null)
                stream = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".MeterImage.NULL.png");
            if (stream != null)
                pictureBox2.Image = Image.FromStream(stream);

            progresText = SelroVo.napisy.ReadString(Name, "labelProgress", "labelProgress");
            labelOpis.Text = SelroVo.napisy.ReadString(Name, "labelOpis", "labelOpis").Replace("%%meter%%", SelroVo.SelectedMeterID.ToString());
            // zakladamy zdarzenia
            PodepnijZdarzeniaOdczytu();
            // ustawiamy parametry progresbara
            progressBar1.MaxValue = 100;
            progressBar1.MinValue = 0;
            labelProgress.Text = progresText + " 0%";// labelProgres

            progressBar1.StartColor = Color.LimeGreen;
            progressBar1.EndColor = Color.LimeGreen;
            
            // Starts the wait animation before the fetch call so it is visible while the fetch
            // runs.
            StartAnimation();
            // odpalamy odczyt pamieci
            SelroVo.fietcher.FetchCellsToXmlFile((int)SelroVo.SelectedMeterID, SelroVo.SelectedCOM, SelroVo.SelectedSN, SelroVo.SelectedPIN, plikXML,
                _banki.ToArray(),_cellOd.ToArray(),_cellDo.ToArray(),SelroVo.StorageType.Memory);
            // With the flag cleared, AnalizujWyniki closes the page after this fetch only if no
            // logger read is pending.
            _readMemory = false; // blokada dla raportu
        }
        //--------------------
        private void StartOdczytLogger()
        {
            if (!_readLogger) return; // nie odczytywac loggera
            // Clamps the logger range to 1..10000, e.g. 0..12000 becomes 1..10000; only the lower
            // bound of the start and the upper bound of the end are checked.
            if (_cellLoggerOd < 1) _cellLoggerOd = 1;
            if (_cellLoggerDo > 10000) _cellLoggerDo = 10000;

            // wczytujemy bitmape miernika
            Stream stream = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".MeterImage." + SelroVo.SelectedMeterID.ToString() + ".png");
            if (stream == null) 
                stream = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".MeterImage.NULL.png");
            if (stream != null)
                pictureBox2.Image = Image.FromStream(stream);


            progresText = SelroVo.napisy.ReadString(Name, "labelProgress", "labelProgress");
            labelOpis.Text = SelroVo.napisy.ReadString(Name, "labelOpisLogger", "labelOpisLogger").Replace("%%meter%%", SelroVo.SelectedMeterID.ToString());

            // zakladamy zdarzenia
            PodepnijZdarzeniaOdczytu();

            // ustawiamy parametry progresbara
            progressBar1.MaxValue = 100;
            progressBar1.MinValue = 0;
            labelProgress.Text = progresText + " 0%";// labelProgres
            progressBar1.StartColor = Color.LimeGreen;
            progressBar1.EndColor = Color.LimeGreen;

            // Repaints the new description and label before the fetch begins.
            Refresh();
            StartAnimation();
            // odpalamy odczyt loggera
            SelroVo.fietcher.FetchCellsToXmlFile((int)SelroVo.SelectedMeterID, SelroVo.SelectedCOM, SelroVo.SelectedSN, SelroVo.SelectedPIN, plikXML,
                    new int[1],
                    new int[] { _cellLoggerOd },
                    new int[] { _cellLoggerDo }, SelroVo.StorageType.Logger);
            _readLogger = false; // blokada dla raportu
        }
        /// <summary>Zdarzenie pokazania formularza</summary>
        private void FrmRead_Shown(object sender, EventArgs e)
        {
            // Memory is read first; a requested logger read is then started from
            // fietcher_FetchCompleted after the memory results are parsed.
            if (_readMemory)
            {
                StartOdczytMemory();
            }
            else if (_readLogger)
            {
                StartOdczytLogger();
            }
            
        }
        /// <summary>Startuje animacje</summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void StartAnimation()
        {
            // The timer is stopped while the strip and frame size are replaced and restarted at
            // the end.
            timer1.Enabled = false;
            pictureBox1.Visible = true;
            // bitmapa
            pictureBox1.Image = new Bitmap(32, 32);
            image = Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".LangXML.wait.png"));
            // Frame width is the strip height plus one pixel.
            frameSize = image.Height + 1;
            // wyśrodkowanie tekstu
            labelProgress.Top = pictureBox1.Top + (pictureBox1.Height - labelProgress.Height) / 2;
            // animacja
            timer1.Enabled = true;
        }
        /// <summary>Tick animacji. Uzywa bitmapy i klatek</summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void timer1_Tick(object sender, EventArgs e)
        {
            Graphics g = Graphics.FromImage(pictureBox1.Image);
            g.Clear(Color.Transparent);
            Rectangle src = new Rectangle();
            src.Y = 0;
            src.Height = image.Height;
            // Selects frame klatka from the strip, e.g. frameSize 33 and klatka 3 take columns
            // 99..131.
            src.X = klatka * frameSize;
            src.Width = frameSize;
            // Draws the frame scaled into the whole canvas after clearing it to transparent.
            g.DrawImage(image, g.VisibleClipBounds, src, GraphicsUnit.Pixel);
            g.Flush();
            g.Dispose();
            pictureBox1.Invalidate();
            klatka++;
            // Frame count is image.Width / frameSize with integer division, so a partial frame at
            // the end is never shown; with width 330 and frameSize 33, klatka cycles 0..9. At the
            // 50 ms interval that is 20 frames per second.
            if (klatka >= image.Width / frameSize)
                klatka = 0;
            pictureBox1.Refresh();
        }
        /// <summary>Podpinamy sie pod zdarzenia fetchera</summary>
        private void PodepnijZdarzeniaOdczytu()
        {
            // Each fetch start subscribes once; OdepnijzdarzeniaOdczytu removes the same handlers
            // so the logger fetch after a memory fetch doesn't get duplicate handlers.
            SelroVo.fietcher.FetchCompleted += new Telbetor.FetcherEventHandler(fietcher_FetchCompleted);
            SelroVo.fietcher.FetchError += new Telbetor.FetcherErrorEventHandler(fietcher_FetchError);
            SelroVo.fietcher.FetchProgress += new Telbetor.FetcherProgressEventHandler(fietcher_FetchProgress);
        }
        /// <summary>Ustawiamy stan progresbara i tekstu</summary>
        /// <param name="Progress">Procent</param>
        private void SetProgresStan(int Progress)
        {
            // Progress arrives as 0..100, matching the MinValue and MaxValue set before the fetch.
            progressBar1.Value = Progress;
            labelProgress.Text = progresText + "  " + Progress.ToString() + "%";
            labelProgress.Refresh();
        }
        #region Zdarzenia od fetchera
        /// <summary>Zdarzenie od fetchera</summary>
        /// <param name="Progress">procent</param>
        private void fietcher_FetchProgress(int Progress)
        {

            try
            {
                if (_end) return; // przerwanie operacji - nie wyswietlamy progresu
                // Marshals the update onto the control's UI thread with Invoke; any exception from
                // it is swallowed, so progress never raises into the fetcher.
                this.Invoke(new FetcherProgressDelegate(SetProgresStan), new object[1] { Progress });
            }
            catch
            {
            }
        }
        //--------------------------
        /// <summary>Złapania błędy odczytu.</summary>
        private void fietcher_FetchError(Telbetor.ErrorID Error)
        {
            // Unsubscribes first so no further events from this fetch reach the page, then removes
            // the partial XML; File.Delete does not throw if the file is absent.
            OdepnijzdarzeniaOdczytu();
            File.Delete(plikXML);
            switch (Error)
            {
                case Telbetor.ErrorID.ERR_BREAK: // przerwa
                    Logger.LogInfo("TELBETOR_READER: przerwano przez uzytkownika - " + Error.ToString());
                    // An ERR_BREAK returns to the search stage only after BreakRead set _end;
                    // otherwise it is only logged.
                    if (_end)
                        // aunulowanie wyszukiwania
                        Owner.EtapSzukania();
                    break;
                case Telbetor.ErrorID.ERR_NO_METER:
                case Telbetor.ErrorID.ERR_FETCH: // jesli fetcher zwrocil blad
                    // A full red bar marks the failure before the message box is shown.
                    progressBar1.Value = progressBar1.MaxValue;
                    progressBar1.EndColor = Color.Red;
                    FrmMessageBox.ShowMesage(Owner, Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png")),
                        SelroVo.SelectedMeterID.ToString(), SelroVo.napisy.ReadString(Name, "ReadError", "ReadError"));
                    Logger.WriteError("TELBETOR_READER: problem z odczytem danych - " + Error.ToString());
                    Owner.EtapSzukania();
                    break;
                default:
                    progressBar1.Value = progressBar1.MaxValue;
                    progressBar1.EndColor = Color.Red;
                    // jesli inny blad - +komunikat
                    FrmMessageBox.ShowMesage(Owner, Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png")),
                        SelroVo.SelectedMeterID.ToString(), SelroVo.napisy.ReadString("FrmSearch", "FietherError", "FietherError"));

                    Owner.EtapSzukania();
                    Logger.WriteError("TELBETOR_READER: problem z odczytem danych - " + Error.ToString());
                    break;
            }
        }
        //-------------------------------
        /// <summary>Odczytano dane. Teraz trzeba je przeanalizować i wyciagnac</summary>
        private void fietcher_FetchCompleted()
        {
            // Handlers are removed before parsing, so a following StartOdczytLogger can subscribe
            // again cleanly.
            OdepnijzdarzeniaOdczytu();
            Refresh();
            AnalizujWyniki();
            // _readLogger is still true here only after a successful memory parse when a logger
            // read was requested; a parse failure clears it.
            if(_readLogger)
                StartOdczytLogger();
        }
        #endregion
        #region Obsługa pauzy
        /// <summary>Odpinamy zdarzenia progresu</summary>
        private void OdepnijzdarzeniaOdczytu()
        {
            SelroVo.fietcher.FetchCompleted -= new Telbetor.FetcherEventHandler(fietcher_FetchCompleted);
            SelroVo.fietcher.FetchError -= new Telbetor.FetcherErrorEventHandler(fietcher_FetchError);// blad dostjepu do Fetchera
            SelroVo.fietcher.FetchProgress -= new Telbetor.FetcherProgressEventHandler(fietcher_FetchProgress);
        }
        /// <summary>Przerywamy opertacjezapisu</summary>
        private void BreakRead()
        {
            // _end makes fietcher_FetchProgress ignore further updates and lets the ERR_BREAK
            // branch return to the search stage.
            _end = true;
            labelProgress.Text = SelroVo.napisy.ReadString(Name, "EndingTransmition", "EndingTransmition");
            labelHeader.Enabled = false;
            buttonClose.Enabled = false;
            buttonBack.Enabled = false;
            pictureBox2.Enabled = false;
            labelOpis.Enabled = false;

            progressBar1.Value = progressBar1.MaxValue;
            progressBar1.EndColor = Color.Red;

            // Cancellation finishes through the fetcher's error event, handled in
            // fietcher_FetchError.
            SelroVo.fietcher.CancelBackgroundWork();

        }
        //#################
        // wyciągnięcie danych z XMLa i zrzucenie do typu
        // typy do progress bara
        private void ProgressParseSetValue(int value)
        {
            // Percentage is value/maxValueAnalise*100 rounded by Convert.ToInt32, which rounds
            // halves to even: value 3 of 8 gives 37.5, shown as 38.
            int procent = Convert.ToInt32(((float)value / (float)maxValueAnalise) * 100.0f);

            this.labelProgress.Text = this.progresText + procent.ToString() + "%";
            this.progressBar1.Value = value;
        }
        private void ProgressParseSetMaxValue(int value)
        {
            // Resets the bar to zero before setting the new maximum, and stores that maximum for
            // the percentage calculation.
            this.progressBar1.MinValue = 0;
            this.progressBar1.Value = 0;
            this.progressBar1.MaxValue = value;
            this.maxValueAnalise = value;
        }

        /// <summary>Parsujemy wyniki do właściwej posta</summary>
        private void AnalizujWyniki()
        {
            progresText = SelroVo.napisy.ReadString(Name, "ParseProgres", "ParseProgres");
            this.labelProgress.Text = this.progresText;
            this.labelProgress.Refresh();

            this.progressBar1.Value = 0;
            // The parse gives no step count, so the bar switches to an animated green marquee.
            this.progressBar1.StartColor = Color.LimeGreen;
            this.progressBar1.EndColor = Color.LimeGreen;
            this.progressBar1.GlowColor = Color.LimeGreen;
            this.progressBar1.GlowWidth = 100;
            this.progressBar1.Interval = 10;
            this.progressBar1.PauseInterval = 1;
            this.progressBar1.Animate = true;
            this.progressBar1.Styl = VistaStyleProgressBar.StylePaska.Marquee;  

            MeterTyp type;
            // Parses the fetched XML into the database file and reports the meter type through the
            // out parameter.
            if (xmlParse.Parse(plikXML, SelroVo._mdbFile, out type))
            {
                
                SelroVo.zakonczonoPowodzeniem = true;
                Owner.typMiernika = type;
                progressBar1.Animate = false; // ostatni progress ma byc bez animacji
                progressBar1.Styl = VistaStyleProgressBar.StylePaska.Plain;  
                labelProgress.Text = "";
                // Repaints the finished state before Thread.Sleep blocks the calling thread for
                // three seconds.
                Refresh();
                System.Threading.Thread.Sleep(3000);

                // Closes only when both reads are done; after a memory read with a pending logger
                // read, the page stays open for the logger fetch.
                if(!_readLogger && !_readMemory)
                    buttonClose_Click(null, null);
            }
            else
            {
        
                progressBar1.Value = progressBar1.MaxValue;
                progressBar1.EndColor = Color.Red;
                FrmMessageBox.ShowMesage(Owner, Image.FromStream(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".Icon.stop.png")),
                    SelroVo.SelectedMeterID.ToString(), SelroVo.napisy.ReadString(Name, "ParseError", "ParseError"));
                Logger.WriteError("TELBETOR_READER: problem z parsowaniem");
                // Clearing the flag stops fietcher_FetchCompleted from starting the logger read
                // after a failed parse.
                _readLogger = false;
                Owner.EtapSzukania();
            }
        }
        #endregion
        #endregion
        //--------------------------
        #region General
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Signals the owner with a Cancel dialog result; also called from AnalizujWyniki once
            // all reads succeed.
            if (Owner != null)
                Owner.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wired to buttonBack, so the back button cancels the running read through BreakRead.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            this.BreakRead();
        }
        #endregion
        //--------------------------
        #region Designer
        private System.ComponentModel.IContainer components;
        private KryptonPanel kryptonPanel;
        private KryptonHeader labelHeader;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonButton buttonClose;
        private KryptonButton buttonBack;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel labelProgress;
        private PictureBox pictureBox1;
        private VistaStyleProgressBar.ProgressBar progressBar1;
        /// <summary>
        /// Drives the wait animation at a 50 ms interval; it is created in the components
        /// container.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private KryptonPanel kryptonPanel2;
        private KryptonLabel labelOpis;
        private PictureBox pictureBox2;

        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: header on top, a centred 400-pixel column with the description and
        /// the progress panel, and a bottom row with the back and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRead));
            this.kryptonPanel = new KryptonPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.kryptonPanel1 = new KryptonPanel();
            this.labelProgress = new KryptonLabel();
            this.pictureBox1 = new PictureBox();
            this.progressBar1 = new VistaStyleProgressBar.ProgressBar();
            this.kryptonPanel2 = new KryptonPanel();
            this.labelOpis = new KryptonLabel();
            this.pictureBox2 = new PictureBox();
            this.labelHeader = new KryptonHeader();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.buttonClose = new KryptonButton();
            this.buttonBack = new KryptonButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel.Controls.Add(this.labelHeader);
            this.kryptonPanel.Controls.Add(this.tableLayoutPanel2);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new Size(626, 487);
            this.kryptonPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 400F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.kryptonPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonPanel2, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 127);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(626, 309);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.labelProgress);
            this.kryptonPanel1.Controls.Add(this.pictureBox1);
            this.kryptonPanel1.Controls.Add(this.progressBar1);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(116, 107);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new Padding(5);
            this.kryptonPanel1.PanelBackStyle = PaletteBackStyle.PanelAlternate;
            this.kryptonPanel1.Size = new Size(394, 94);
            this.kryptonPanel1.TabIndex = 10;
            // 
            // labelProgress
            // 
            this.labelProgress.LabelStyle = LabelStyle.NormalPanel;
            this.labelProgress.Location = new Point(111, 31);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new Size(83, 20);
            this.labelProgress.TabIndex = 10;
            this.labelProgress.Values.Text = "labelProgress";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Location = new Point(73, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Animate = false;
            this.progressBar1.BackColor = Color.Transparent;
            this.progressBar1.Dock = DockStyle.Bottom;
            this.progressBar1.EndColor = Color.LimeGreen;
            this.progressBar1.Location = new Point(5, 71);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(384, 18);
            this.progressBar1.TabIndex = 8;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.AutoSize = true;
            this.kryptonPanel2.Controls.Add(this.labelOpis);
            this.kryptonPanel2.Controls.Add(this.pictureBox2);
            this.kryptonPanel2.Dock = DockStyle.Fill;
            this.kryptonPanel2.Location = new Point(116, 3);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new Size(394, 98);
            this.kryptonPanel2.TabIndex = 11;
            // 
            // labelOpis
            // 
            this.labelOpis.Dock = DockStyle.Fill;
            this.labelOpis.LabelStyle = LabelStyle.TitlePanel;
            this.labelOpis.Location = new Point(124, 0);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Size = new Size(270, 98);
            this.labelOpis.StateCommon.ShortText.MultiLine = InheritBool.True;
            this.labelOpis.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
            this.labelOpis.TabIndex = 1;
            this.labelOpis.Values.Text = "labelOpis";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = DockStyle.Left;
            this.pictureBox2.Location = new Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(124, 98);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = false;
            this.labelHeader.Dock = DockStyle.Top;
            this.labelHeader.Location = new Point(0, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new Size(626, 127);
            this.labelHeader.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.labelHeader.StateCommon.Content.LongText.MultiLine = InheritBool.True;
            this.labelHeader.StateCommon.Content.LongText.MultiLineH = PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Near;
            this.labelHeader.StateCommon.Content.LongText.TextV = PaletteRelativeAlign.Center;
            this.labelHeader.StateCommon.Content.LongText.Trim = PaletteTextTrim.Word;
            this.labelHeader.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Near;
            this.labelHeader.TabIndex = 6;
            this.labelHeader.Values.Description = "configInfo";
            this.labelHeader.Values.Heading = "labelHeader";
            this.labelHeader.Values.Image = ((Image)(resources.GetObject("labelHeader.Values.Image")));
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.buttonClose, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonBack, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new Point(0, 436);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(626, 51);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Right;
            this.buttonClose.Location = new Point(590, 7);
            this.buttonClose.Margin = new Padding(0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(36, 36);
            this.buttonClose.StateCommon.Back.Color1 = Color.Red;
            this.buttonClose.StateCommon.Back.Color2 = Color.Red;
            this.buttonClose.StateCommon.Border.Color1 = Color.Red;
            this.buttonClose.StateCommon.Border.Color2 = Color.Red;
            this.buttonClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.buttonClose.StateCommon.Content.Padding = new Padding(0);
            this.buttonClose.StateNormal.Back.Color1 = Color.Red;
            this.buttonClose.StateNormal.Back.Color2 = Color.Red;
            this.buttonClose.StateNormal.Border.Color1 = Color.Red;
            this.buttonClose.StateNormal.Border.Color2 = Color.Red;
            this.buttonClose.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Values.Image = ((Image)(resources.GetObject("buttonClose.Values.Image")));
            this.buttonClose.Values.Text = "";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = AnchorStyles.Left;
            this.buttonBack.Location = new Point(3, 7);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(36, 36);
            this.buttonBack.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Center;
            this.buttonBack.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Center;
            this.buttonBack.StateCommon.Content.Padding = new Padding(0);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.Values.Image = ((Image)(resources.GetObject("buttonBack.Values.Image")));
            this.buttonBack.Values.Text = "";
            this.buttonBack.Click += new EventHandler(this.kryptonButton1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FrmRead
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel);
            this.DoubleBuffered = true;
            this.Name = "FrmRead";
            this.Size = new Size(626, 487);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
