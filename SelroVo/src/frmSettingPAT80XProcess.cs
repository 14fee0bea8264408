/*
 * Runs one meter operation at a time behind a modal progress dialog. The operation is one of
 * three: generating a model's default settings into an XML file, reading settings and the clock
 * from a meter on a port, or writing settings and optionally the clock back. Each static entry
 * point replaces the shared SelroVo.fietcher with a new Fetcher, fills the form's fields, calls a
 * Prepare method that sets startAction, and blocks in ShowDialog. The Shown handler then starts
 * the chosen operation. Its event handlers update the progress bar, detach themselves and set
 * DialogResult, which closes the dialog and returns control to the entry point.
 */
using System;
using System.Windows.Forms;
using Telbetor;
using ComponentFactory.Krypton.Toolkit;
using System.IO;
using System.Threading;
using static SelroVo.SelroVo;

namespace SelroVo
{
    public partial class frmSettingPAT80XProcess : KryptonForm
    {
        /// <summary>
        /// Each member's numeric value is cast to Int32 and passed to the Fetcher as the meter ID.
        /// The member name, via ToString, also forms the default file name.
        /// </summary>
        public enum meterModel
        {
            PAT800 = 34,
            PAT805 = 35,
            UNKNOWN = 0
        }
        
        /// <summary>
        /// Set by the entry point before the Prepare method runs, because every label text and
        /// every fetcher call uses it.
        /// </summary>
        private frmSettingPAT80XProcess.meterModel model;
        private string portCom;
        /// <summary>
        /// On a read, this is filled by the clock-read handler. On a write, the caller supplies it,
        /// and when it is null the clock step is skipped.
        /// </summary>
        private TimeSetClass _dateTimePAT80X;

        /// <summary>
        /// silentMode suppresses only success messages, and error boxes still appear.
        /// noShowMessageBox is consulted only by Write_StoreError.
        /// </summary>
        private bool silentMode=false,noShowMessageBox=false;
        /// <summary>
        /// XML path to write or read. When it is null or empty, the Start methods replace it with a
        /// file in the temp folder, and the final value is what GenerateDefaultSetting and
        /// ReadSetting return.
        /// </summary>
        private string newPath; 
        /// <summary>
        /// 1 means generate default, 2 means read, 3 means write. The Prepare methods set it and
        /// the Shown handler dispatches on it; any other value starts nothing and leaves the dialog
        /// open.
        /// </summary>
        private int startAction;

        public frmSettingPAT80XProcess()
        {
            InitializeComponent();

            // Colours are taken from the current global Krypton palette once, when the form is
            // constructed.
            this.BackColor = global::ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.tableLayoutPanel1.BackColor = global::ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            this.Text = napisy.ReadString(Name, Name,Name);
        }

        /// <summary>
        /// Returns the path of the written file when the dialog ends with OK, otherwise null. A
        /// null or empty cutomPath makes StartGenerateDefault pick a temp file.
        /// </summary>
        internal static string GenerateDefaultSetting(meterModel _model, Form owner, bool _silentMode, string cutomPath)
        {
            string path = null;
            // The shared fetcher is recreated so this dialog starts with a Fetcher that has none
            // of its handlers attached yet.
            if (SelroVo.fietcher != null)
                SelroVo.fietcher = null;
            SelroVo.fietcher = new Fetcher();

            using (var frm = new frmSettingPAT80XProcess())
            {
                frm.newPath = cutomPath;
                frm.model = _model;
                frm.silentMode = _silentMode;
                // This must run after model is set, because the label is built from the meter name
                // looked up by model.
                frm.PreparetogenerateDefault();

                // ShowDialog blocks until one of the completion or error handlers sets
                // DialogResult. The work itself starts in the Shown handler, not here.
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    path = frm.newPath;
                else
                    path = null;
            }
            return path;
        }

        private void PreparetogenerateDefault()
        {
            // The %1% placeholder in the text resource is replaced with the meter name the fetcher
            // returns for this model ID.
            labelInfo.Text = napisy.ReadString(this.Name, "generateDefault", "generateDefault").Replace("%1%", SelroVo.fietcher.GetMeterNameFromID((Int32)model));
            labelProgress.Text = "0 %";
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Maximum = 100;
            startAction = 1;
        }

        /// <summary>
        /// Detaches all three generate handlers first, so further events from the shared fetcher no
        /// longer reach this form. It then reports success unless silent and closes with OK.
        /// </summary>
        private void Default_FetchCompleted()
        {
            SelroVo.fietcher.FetchProgress -= fietcher_FetchProgress;
            SelroVo.fietcher.FetchCompleted -= Default_FetchCompleted;
            SelroVo.fietcher.FetchError -= Default_FetchError;
            if (!silentMode)
            {
                KryptonMessageBox.Show(this, napisy.ReadString(this.Name, "generateDefaultSettingOK", "generateDefaultSettingOK").Replace("%1%", SelroVo.fietcher.GetMeterNameFromID((Int32)model)).Replace("%2%", newPath), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A message is shown only when AnaliseError recognises the code. Unrecognised codes close
        /// the dialog with Cancel without a message.
        /// </summary>
        private void Default_FetchError(Telbetor.ErrorID Error)
        {
            SelroVo.fietcher.FetchProgress -= fietcher_FetchProgress;
            SelroVo.fietcher.FetchCompleted -= Default_FetchCompleted;
            SelroVo.fietcher.FetchError -= Default_FetchError;
            string err = AnaliseError(Error);
            if (!string.IsNullOrEmpty(err))
                KryptonMessageBox.Show(this, err, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Progress goes straight into the bar, whose range Prepare set to 0 to 100. Refresh
        /// repaints the bar and label immediately instead of waiting for the next paint message.
        /// </summary>
        private void fietcher_FetchProgress(int Progress)
        {
            labelProgress.Text = Progress.ToString() + " %";
            progressBar1.Value = Progress;
            progressBar1.Refresh();
            labelProgress.Refresh();
        }

        /// <summary>
        /// Handlers are attached before the fetch call so that no event raised during it is missed.
        /// </summary>
        private void StartGenerateDefault()
        {
            SelroVo.fietcher.FetchProgress += this.fietcher_FetchProgress;
            SelroVo.fietcher.FetchCompleted += this.Default_FetchCompleted;
            SelroVo.fietcher.FetchError += this.Default_FetchError;
            if (string.IsNullOrEmpty(newPath))
            {
                // Example: model PAT800 gives the temp folder path followed by setting.PAT800.xml.
                // GetTempPath ends with a separator, so plain concatenation forms a valid path.
                newPath = Path.GetTempPath() + "setting." + model.ToString() + ".xml";
            }

            SelroVo.fietcher.FetchDefaultSettingsToXmlFile((Int32)model, newPath);
        }

        /// <summary>
        /// Returns the settings file path on OK, otherwise null. dataTime is the meter clock when
        /// the clock was read, and DateTime.Now otherwise, including when the settings stage
        /// already failed.
        /// </summary>
        internal static string ReadSetting(Int32 _model, string _port, Form owner, bool _silentMode, string cutomPath, out DateTime dataTime)
        {
            string path = null;
            if (SelroVo.fietcher != null)
                SelroVo.fietcher = null;
            SelroVo.fietcher = new Fetcher();
            using (var frm = new frmSettingPAT80XProcess())
            {
                frm.newPath = cutomPath;
                frm.model = (meterModel)_model;
                frm.portCom = _port;
                frm.silentMode = _silentMode;
                frm.PrepareToReadData();

                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    path = frm.newPath;
                    _model = (int)frm.model;
                }
                if (frm._dateTimePAT80X != null)
                {
                   dataTime= frm._dateTimePAT80X.ManualDateAndTime;
                }
                else
                {
                    dataTime = DateTime.Now;
                }
            }
           
            return path;
        }

        /// <summary>
        /// Same preparation as for generating defaults, but with the readSetting text and
        /// startAction 2.
        /// </summary>
        private void PrepareToReadData()
        {
            labelInfo.Text = napisy.ReadString(this.Name, "readSetting", "readSetting").Replace("%1%", SelroVo.fietcher.GetMeterNameFromID((Int32)model));
            labelProgress.Text = "0 %";
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Maximum = 100;
            startAction = 2;
        }

        /// <summary>
        /// Reading settings is only the first half of a read. Completion chains into reading the
        /// meter clock, and the dialog stays open until that step finishes.
        /// </summary>
        private void Read_FetchCompleted()
        {
            SelroVo.fietcher.FetchProgress -= Read_FetchProgress;
            SelroVo.fietcher.FetchCompleted -= Read_FetchCompleted;
            SelroVo.fietcher.FetchError -= Read_FetchError;
            StartReadTime();
        }

        private void Read_FetchError(Telbetor.ErrorID Error)
        {
            SelroVo.fietcher.FetchProgress -= Read_FetchProgress;
            SelroVo.fietcher.FetchCompleted -= Read_FetchCompleted;
            SelroVo.fietcher.FetchError -= Read_FetchError;
            string err = AnaliseError(Error);
            KryptonMessageBox.Show(this, err, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.Cancel;
        }

        private void Read_FetchProgress(Int32 Progress)
        {
            labelProgress.Text = Progress.ToString() + " %";
            progressBar1.Value = Progress;
            progressBar1.Refresh();
            labelProgress.Refresh();
        }

        private void EndReadDialog()
        {
            if (!silentMode)
                KryptonMessageBox.Show(this, napisy.ReadString(this.Name, "readDataOK", "readDataOK").Replace("%1%", SelroVo.fietcher.GetMeterNameFromID((Int32)model)).Replace("%2%", newPath), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads the meter's settings over portCom into newPath, using the same temp-file default
        /// as generation when no path was given.
        /// </summary>
        private void StartRead()
        {
            SelroVo.fietcher.FetchProgress += this.Read_FetchProgress;
            SelroVo.fietcher.FetchCompleted += this.Read_FetchCompleted;
            SelroVo.fietcher.FetchError += this.Read_FetchError;
            if (string.IsNullOrEmpty(newPath))
            {
                newPath = Path.GetTempPath() + "setting." + model.ToString() + ".xml";
            }

            SelroVo.fietcher.FetchSettingsToXmlFile((Int32)model, portCom, null, null, newPath);
        }

        /// <summary>
        /// The clock handlers are attached before the request. The bar is forced to 100 % because
        /// the settings stage has finished.
        /// </summary>
        private void StartReadTime()
        {          
            SelroVo.fietcher.ReadRTCTimeCompleted += fietcher_ReadRTCTimeCompleted;
            SelroVo.fietcher.ReadRTCTimeError += fietcher_ReadRTCTimeError;           
            Read_FetchProgress(100);
            SelroVo.fietcher.ReadRTCTime((Int32)model, portCom,null,null);
        }

        private void fietcher_ReadRTCTimeError(ErrorID Error)
        {
            SelroVo.fietcher.ReadRTCTimeCompleted -= fietcher_ReadRTCTimeCompleted;
            SelroVo.fietcher.ReadRTCTimeError -= fietcher_ReadRTCTimeError;         
            string err = AnaliseError(Error);
            KryptonMessageBox.Show(this, err, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Time is seconds from the 1970 epoch, converted by intToTime. useManualSetting is set so
        /// that passing this object back to WriteSetting writes this same time instead of the PC
        /// clock.
        /// </summary>
        private void fietcher_ReadRTCTimeCompleted(Int64 Time)
        {
            SelroVo.fietcher.ReadRTCTimeCompleted -= fietcher_ReadRTCTimeCompleted;
            SelroVo.fietcher.ReadRTCTimeError -= fietcher_ReadRTCTimeError;
            _dateTimePAT80X = new TimeSetClass();
            _dateTimePAT80X.ManualDateAndTime=intToTime(Time);
            _dateTimePAT80X.useManualSetting = true;
            if (!silentMode)
                KryptonMessageBox.Show(this, napisy.ReadString(this.Name, "readDataOK", "readDataOK").Replace("%1%", SelroVo.fietcher.GetMeterNameFromID((Int32)model)).Replace("%2%", newPath), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// Convenience overload that always shows store-error messages.
        /// </summary>
        internal static bool WriteSetting(Int32 _model, string _port, Form owner, bool _silentMode, string path, TimeSetClass dateTimePAT80X)
        {
            return WriteSetting(_model, _port, owner, _silentMode, path, dateTimePAT80X,false);
        }


        /// <summary>
        /// Returns true only when the dialog ends with OK. That means the settings were stored and,
        /// when dateTimePAT80X is not null, the clock was written as well.
        /// </summary>
        internal static bool WriteSetting(Int32 _model, string _port, Form owner, bool _silentMode, string path, TimeSetClass dateTimePAT80X, bool _noShowErrorMessage)
        {
            var ret = false;
            if (SelroVo.fietcher != null)
                SelroVo.fietcher = null;
            SelroVo.fietcher = new Fetcher();
            using (var frm = new frmSettingPAT80XProcess())
            {
                frm.newPath = path;
                frm._dateTimePAT80X = dateTimePAT80X;
                frm.model = (meterModel)_model;
                frm.portCom = _port;
                frm.silentMode = _silentMode;
                frm.noShowMessageBox = _noShowErrorMessage;
                frm.PrepareToWriteData();

                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    ret = true;
                    _model = (int)frm.model;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same preparation as the other modes, with the writeSetting text and startAction 3.
        /// </summary>
        private void PrepareToWriteData()
        {
            labelInfo.Text = napisy.ReadString(this.Name, "writeSetting", "writeSetting").Replace("%1%", SelroVo.fietcher.GetMeterNameFromID((Int32)model));
            labelProgress.Text = "0 %";
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Maximum = 100;
            startAction = 3;
        }

        /// <summary>
        /// Fills the bar and detaches the store handlers. It then chains into the clock write when
        /// a time object was supplied, or finishes directly.
        /// </summary>
        private void Write_StoreCompleted()
        {
            progressBar1.Value = progressBar1.Maximum;
            progressBar1.Refresh();
            SelroVo.fietcher.StoreProgress -= Write_StoreProgress;
            SelroVo.fietcher.StoreCompleted -= Write_StoreCompleted;
            SelroVo.fietcher.StoreError -= Write_StoreError;
            if (_dateTimePAT80X != null)
            {
                StartWriteDateTime();
            }
            else
                EndWrtieDialog();
        }

        /// <summary>
        /// The first message respects silentMode. The second message is shown in every mode.
        /// </summary>
        private void EndWrtieDialog()
        {
            if (!silentMode)
                KryptonMessageBox.Show(this, napisy.ReadString(this.Name, "writeDataOK", "writeDataOK").Replace("%1%", SelroVo.fietcher.GetMeterNameFromID((Int32)model)).Replace("%2%", newPath), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            KryptonMessageBox.Show(this, napisy.ReadString(this.Name, "writeDataOK2", "writeDataOK2").Replace("%1%", SelroVo.fietcher.GetMeterNameFromID((Int32)model)), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// noShowMessageBox only hides the error box. The dialog still closes with Cancel, so
        /// WriteSetting returns false.
        /// </summary>
        private void Write_StoreError(Telbetor.ErrorID Error)
        {
            SelroVo.fietcher.StoreProgress -= Write_StoreProgress;
            SelroVo.fietcher.StoreCompleted -= Write_StoreCompleted;
            SelroVo.fietcher.StoreError -= Write_StoreError;
            if (!noShowMessageBox)
            {
                string err = AnaliseError(Error);
                KryptonMessageBox.Show(this, err, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DialogResult = DialogResult.Cancel;

        }

        private void Write_StoreProgress(Int32 Progress)
        {
            labelProgress.Text = Progress.ToString() + " %";
            progressBar1.Value = Progress;
            progressBar1.Refresh();
            labelProgress.Refresh();
        }

        /// <summary>
        /// Write_StoreError is also attached to FetchError, so an error reported through the fetch
        /// event during the store takes the same Cancel path.
        /// </summary>
        private void StartWrite()
        {
            SelroVo.fietcher.StoreProgress += this.Write_StoreProgress;
            SelroVo.fietcher.StoreCompleted += this.Write_StoreCompleted;
            SelroVo.fietcher.StoreError += this.Write_StoreError;
            SelroVo.fietcher.FetchError += this.Write_StoreError;
            if (string.IsNullOrEmpty(newPath))
            {
                newPath = Path.GetTempPath() + "setting." + model.ToString() + ".xml";
            }

            SelroVo.fietcher.StoreSettingsInMeter((Int32)model, portCom, null, null, newPath);    
        }

        /// <summary>
        /// With useManualSetting the stored manual time is used; otherwise the PC's current local
        /// time is used. Either value is converted by TimeInInt to seconds since 1970.
        /// </summary>
        private void StartWriteDateTime()
        {            
                //sprawdz czy ustawic z komputera czy z recznych ustawien
                SelroVo.fietcher.WriteRTCTimeCompleted += this.fietcher_WriteRTCTimeCompleted;
                SelroVo.fietcher.WriteRTCTimeError += this.fietcher_WriteRTCTimeError;               
                this.Write_StoreProgress(100);
                int newTime = 0;
                if (_dateTimePAT80X.useManualSetting == true)
                    newTime = TimeInInt(_dateTimePAT80X.ManualDateAndTime);
                else
                    newTime = TimeInInt(System.DateTime.Now);
                SelroVo.fietcher.WriteRTCTime((Int32)model, portCom,null,null,newTime);                                 
        }

        /// <summary>
        /// Empties the bar before reporting, then closes with Cancel even though the settings
        /// themselves were already stored.
        /// </summary>
        private void fietcher_WriteRTCTimeError(ErrorID Error)
        {
            SelroVo.fietcher.WriteRTCTimeCompleted -= this.fietcher_WriteRTCTimeCompleted;
            SelroVo.fietcher.WriteRTCTimeError -= this.fietcher_WriteRTCTimeError;
            progressBar1.Value = 0;
            progressBar1.Style = ProgressBarStyle.Continuous;
            string err = AnaliseError(Error);
            KryptonMessageBox.Show(this, err, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.Cancel;
        }

        private void fietcher_WriteRTCTimeCompleted()
        {
            SelroVo.fietcher.WriteRTCTimeCompleted -= this.fietcher_WriteRTCTimeCompleted;
            SelroVo.fietcher.WriteRTCTimeError -= this.fietcher_WriteRTCTimeError;           
            this.EndWrtieDialog();
        }

        /// <summary>
        /// Forces the frame and client area to paint, pumps pending messages and waits 500 ms, so
        /// the dialog is visibly drawn before the long operation begins.
        /// </summary>
        private void frmSettingPAT80XProcess_Shown(object sender, EventArgs e)
        {
            this.PerformNeedPaint(true);
            this.RecalcNonClient();
            this.RedrawNonClient();
            this.Refresh();
            this.Update();
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(500);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            switch (startAction)
            {
                case 1:
                    {
                        StartGenerateDefault();
                        break;
                    }
                case 2:
                    {
                        StartRead();
                        break;
                    }
                case 3:
                    {
                        StartWrite();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps known error codes to the text resources error1 to error4, with three store and
        /// communication codes sharing error3. The numeric code replaces %1% in the text. Any other
        /// code yields null.
        /// </summary>
        private string AnaliseError(Telbetor.ErrorID error)
        {
            string message=null;
            switch (error)
            {
                case ErrorID.connectPHYERROR:
                    message = napisy.ReadString(this.Name, "error1", "error1");
                    break;
                case ErrorID.connectERROR:
                    message = napisy.ReadString(this.Name, "error2", "error2");
                    break;
                case ErrorID.storeMETERINFORECORDFAIL:
                case ErrorID.storeRECORDFAIL:
                case ErrorID.COMMERROR:
                    message = napisy.ReadString(this.Name, "error3", "error3");
                    break;
                case ErrorID.storeSTORECHANGEFAIL:
                    message = napisy.ReadString(this.Name, "error4", "error4");
                    break;
                default:
                    break;
            }
            if (!string.IsNullOrEmpty(message))
            {
                message = message.Replace("%1%", ((int)error).ToString());
            }
           return message;
        }

        /// <summary>
        /// Seconds between data and midnight of the 1970 epoch, without regard to DateTime.Kind;
        /// for example, a time one day after the epoch gives 86400. Convert.ToInt32 rounds
        /// fractional seconds and throws OverflowException once the span leaves the Int32 range,
        /// about 68 years either side of 1970.
        /// </summary>
        private int TimeInInt(DateTime data)
        {
            var date = data - (new DateTime(1970, 1, 1));
            return Convert.ToInt32(date.TotalSeconds);
        }

        /// <summary>
        /// Inverse of TimeInInt: adds the given number of seconds to the epoch, so 86400 gives one
        /// day after it. The result keeps Unspecified kind.
        /// </summary>
        private DateTime intToTime(long value)
        {
            DateTime time = new DateTime(1970, 1, 1);
            time = time.AddSeconds(value);
            return time;
        }
    }
}
