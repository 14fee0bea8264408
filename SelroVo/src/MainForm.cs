/*
 * Hosts the modal dialog as a window whose content is one docked panel at a time, swapped by the
 * Etap* methods: search first, then read configuration, then reading. Panels get this form in
 * their constructors, and SelroVo sets and reads its public fields around ShowDialog to pass the
 * meter type, the PAT-800/805 mode, the XML path, the clock setting and the connection parameters
 * in and out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Telbetor;


namespace SelroVo
{
    partial class MainForm : KryptonForm
    {
        /// <summary>
        /// The value is ORed flags; SelroVo.ShowDialog copies this field back into its ref
        /// parameter after the form closes.
        /// </summary>
        internal MeterTyp typMiernika = MeterTyp.PE | MeterTyp.PAT;
        public FrmPanelConnect panelConnection = null;

        /// <summary>
        /// SelroVo.ReadSettingPAT80X passes 1, WriteSettingPAT80X passes 2, and SelroVo.ShowDialog
        /// uses a constructor without a mode, leaving 0.
        /// </summary>
        internal int settingPAT80X_Mode = 0;                             //1-Pobranie ustawień z PAT-800 lub PAT-805,2-Zapis ustawień do PAT-800 lub PAT-805.
        /// <summary>
        /// ReadSettingPAT80X takes its results only when this is non-empty after the dialog closes,
        /// and WriteSettingPAT80X reports success only if it still equals the path it put here.
        /// </summary>
        internal string xmlSettingPAT80XPath = null;                     //Ścieżka do pliku XML z nastawami do zapisu na miernik.
        internal SelroVo.TimeSetClass dateTimePAT80X = null;                     //Do jakiego czasu mam ustawić kalendarz miernika (tylko dla miernika PAT-800).
        internal SelroVo.MeterConnectionAdres metrerConnectionAdres = null;      //Kopia używanych parametrów do komunikacji.

        //********************************************************************
        //** Konstruktory.
        //********************************************************************
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each overload chains to this() so InitializeComponent runs before the fields are
        /// overwritten.
        /// </summary>
        public MainForm(MeterTyp _typMiernika)
            : this()
        {
            typMiernika = _typMiernika;
        }

        public MainForm(MeterTyp _typMiernika, int _settingPAT80X_Mode)
            : this()
        {
            typMiernika = _typMiernika;
            settingPAT80X_Mode = _settingPAT80X_Mode;
        }

        //********************************************************************

        internal void ZamknijOkno()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                Control todel = Controls[i];
                Controls.Remove(todel);
                todel.Dispose();
                todel = null;
            }
        }

        /// <summary>
        /// Painting is suspended while the current panels are removed and disposed and the new
        /// panel is docked, then resumed; MainForm_Load calls this, so the search panel is the
        /// first stage shown.
        /// </summary>
        internal void EtapSzukania()
        {
            SuspendPaint();
            Cursor = Cursors.WaitCursor;
            ZamknijOkno();
            FrmSearch a = new FrmSearch(this);
            a.Dock = DockStyle.Fill;
            Controls.Add(a);
            ResumePaint();
            Cursor = Cursors.Default;
        }

        internal void EtapKonfigoracjiOdczytu()
        {
            SuspendPaint();
            Cursor = Cursors.WaitCursor;
            ZamknijOkno();
            // The last-written cell numbers come from SelroVo's static fields, so they must be
            // filled before this stage is entered.
            FrmConfigReadMeter a = new FrmConfigReadMeter(this, SelroVo.SelectedMeterLastWrittenCells, SelroVo.LastWrittenLoggerCell);
            a.Dock = DockStyle.Fill;
            Controls.Add(a);
            ResumePaint();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// All arguments go unchanged to FrmRead; an exception while building the stage is logged
        /// with a READER prefix instead of being thrown to the caller.
        /// </summary>
        internal void EtapOdczytuDanych(bool readMemory, List<int> banki, List<int> cellOd, List<int> cellDo, bool readLogger, int loggerCellOd, int loggerCellDo)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                SuspendPaint();
                Cursor = Cursors.WaitCursor;
                ZamknijOkno();
                FrmRead a = new FrmRead(this, readMemory, banki,cellOd,cellDo,readLogger,loggerCellOd,loggerCellDo);
                a.Dock = DockStyle.Fill;
                Controls.Add(a);
                ResumePaint();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.WriteError("READER:Ogólnie odczyt:" + ex.Message);
            }
            Cursor = Cursors.Default;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The form's background is taken from the current Krypton palette so it matches the
            // themed panels.
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            EtapSzukania();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // After the form is first shown, the Krypton paint and non-client area are
            // recalculated and the window is redrawn at once.
            PerformNeedPaint(true);
            RecalcNonClient();
            RecalcNonClient();
            Update();
            Refresh();
        }
    }
}
