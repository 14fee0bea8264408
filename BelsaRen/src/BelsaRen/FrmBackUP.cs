/*
 * Lets the user create or restore a backup of a data folder from a small form. The constructor
 * builds a DraviNex.Backup over the data path, shares the form's progress bar with it, and
 * proposes a timestamped default backup file. The compress button asks for a target file and then
 * calls MakeBackup. The uncompress button calls LoadBackup, which opens a file picker. Each
 * reports its outcome in a message box. The close button sets DialogResult to OK, starts the
 * program at the given path if that file exists, and closes the form.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

#endregion

namespace BelsaRen
{
    public partial class FrmBackUP : Form
    {
        private string _dataPath;
        private string _programPath;
        private string _backupFile = "";
        private DraviNex.Backup _backup;

        public FrmBackUP(string dataPath, string programPath)
        {
            InitializeComponent();
            _dataPath = dataPath;
            _programPath = programPath;
            // The progress bar is passed by reference so the backup object can show its progress
            // on it; what 6 means is decided inside Backup.
            _backup = new DraviNex.Backup(dataPath, ref progressBar1, 6);
            // The default name uses the 12-hour "hh" pattern, so at 14:05 it ends in
            // _02_05_pe4.pe4b. A file chosen in the save dialog replaces it.
            _backupFile = dataPath + "\\" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm") + "_pe4.pe4b";

            var lang = new Lang(Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\lang.xml");

            // Replaces the caption and the placeholder texts set in the designer, looked up under
            // this form's name.
            lang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            LoadBackup();
        }

        private void ribbonButton3_Click(object sender, EventArgs e)
        {
            var sFileDialog = new SaveFileDialog();

            sFileDialog.Filter = "Pliki kopii zapasowych (*.pe4b) | *.pe4b;";
            sFileDialog.InitialDirectory = _dataPath;

            // Cancelling the dialog leaves _backupFile unchanged and makes no backup.
            if (sFileDialog.ShowDialog() == DialogResult.OK)
            {
                _backupFile = sFileDialog.FileName;
                SetSavedFile(_backupFile);
                MakeBackup();
            }
        }

        private void ribbonButton4_Click(object sender, EventArgs e)
        {
            var sFileDialog = new SaveFileDialog();

            sFileDialog.Filter = "Pliki kopii zapasowych (*.pe4b) | *.pe4b;";
            sFileDialog.InitialDirectory = _dataPath;

            if (sFileDialog.ShowDialog() == DialogResult.OK)
            {
                _backupFile = sFileDialog.FileName;
                SetSavedFile(_backupFile);
            }
        }

        private void ribbonButton5_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            ReloadProgram();
        }

        private void ReloadProgram()
        {
            // The form closes even when no program is started, for example when the path is empty
            // or the file is missing.
            if (_programPath != "" && File.Exists(_programPath))
            {
                var startInfo = new ProcessStartInfo(_programPath);
                Process.Start(startInfo);
            }
            Close();
        }

        private void SetSavedFile(string backupFile)
        {
        }

        public void LoadBackup()
        {
            var oFileDialog = new OpenFileDialog();
            // Until a save dialog has replaced _backupFile, this is the data folder, because the
            // default name sits directly in it.
            oFileDialog.InitialDirectory = Path.GetDirectoryName(_backupFile);
            oFileDialog.Filter = "Pliki kopii zapasowych (*.pe4b) | *.pe4b;";

            if (oFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (_backup.LoadFromBackup(oFileDialog.FileName))
                {
                    // The bar is reset only on success, so after a failure it keeps the last
                    // progress shown.
                    progressBar1.Value = 0;
                    progressBar1.Refresh();
                    MessageBox.Show("Kopia zapasowa została załadowana", "Kopia zapasowa", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("Kopia zapasowa NIE została załadowana", "Kopia zapasowa", MessageBoxButtons.OK);
                }
            }
        }

        public void MakeBackup()
        {
            // Writes to _backupFile, which is the timestamped default unless a save dialog
            // replaced it.
            if (_backup.MakeBackupFolder(_backupFile))
            {
                progressBar1.Value = 0;
                progressBar1.Refresh();
                MessageBox.Show("Kopia zapasowa została stworzona", "Kopia zapasowa", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("Kopia zapasowa NIE została stworzona", "Kopia zapasowa", MessageBoxButtons.OK);
            }
        }
    }
}
