using System;
using System.IO;
using System.Windows.Forms;


using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using VistaStyleProgressBar;
using ProgressBar = VistaStyleProgressBar.ProgressBar;
using System.Drawing;

namespace DraviNex
{
	public class Backup
	{
		private string _zipFile;
		private string _dataPath;
		private ProgressBar _progressBar;
        /// <summary>
        /// Passed to SetLevel; the stored value is used unchanged.
        /// </summary>
        private int _commpresionLevel = 0;
		public Backup(string dataPath, ref ProgressBar progressBar, int commpresionLevel)
		{
			_dataPath = dataPath;
			_progressBar = progressBar;
			_commpresionLevel = commpresionLevel;

		}

		public string DataPath
		{
			get
			{
				return _dataPath;
			}
		}

		// Recursively find the size of a folder and all it's sub folders + files
		private long DirSize(DirectoryInfo directoryInfo)
		{
			long size = 0;

			// Add file sizes. 
			FileInfo[] fiArr = directoryInfo.GetFiles();
			foreach (FileInfo file in fiArr)
			{
				// The archive being written may sit inside the data folder, so its size is left
				// out of the total.
				if (!isZipFile(file.FullName))
				{
					size += file.Length;
				}
			}
			// Add subdirectory sizes.
			DirectoryInfo[] diArr = directoryInfo.GetDirectories();
			foreach (DirectoryInfo di in diArr)
			{
				size += DirSize(di);
			}
			return size;
		}

		// Compare zip file name, to filter unwanted comparisons
		private bool isZipFile(string file)
		{
			// Exact string match only; a different spelling of the same path, or older archives,
			// are still counted and packed.
			if (file == _zipFile)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		// Write progress of extract
		private void ShowProgress(object sender, ProgressEventArgs e)
		{
			// Extraction progress is already a percentage, matching the 0 to 100 range set in
			// LoadFromBackup.
			_progressBar.Value = (int)e.PercentComplete;
		}

		// Write out files to zip container
		private bool WriteFileToZip(string file, ZipOutputStream zipStream)
		{
			FileStream inputStream = null;
			try
			{
				inputStream = new FileStream(file, FileMode.Open, FileAccess.Read);
				// The path under the data folder is stored, so restore recreates the subfolders.
				string entryName = ZipEntry.CleanName(file.Substring(_dataPath.Length));
				ZipEntry newEntry = new ZipEntry(entryName);
				newEntry.DateTime = DateTime.Now;
				zipStream.PutNextEntry(newEntry);
				// Create a 4K buffer
				byte[] buffer = new byte[4096];
				int sourceBytes = 1;
				while (sourceBytes > 0)
				{
					sourceBytes = inputStream.Read(buffer, 0, buffer.Length);
					// The final Read returns 0, so the last Write is empty and harmless.
					zipStream.Write(buffer, 0, sourceBytes);
					// Progress counts whole kilobytes per chunk, so each full 4096-byte block adds
					// 4 and partial blocks under 1024 bytes add nothing, keeping Value at or below
					// the kilobyte MaxValue.
					_progressBar.Value += sourceBytes / 1024;
					_progressBar.Refresh();
				}
				inputStream.Close();
				return true;
			}
			catch
			{
				if (inputStream != null) inputStream.Close();
				return false;
			}
		}

		// Load data from zipped file
		public bool LoadFromBackup(string zipFile)
		{
			_zipFile = zipFile;
			// Set progressbar for an extract
			_progressBar.MinValue = 0;
			_progressBar.MaxValue = 100;
			_progressBar.StartColor = Color.LimeGreen;
			_progressBar.EndColor = Color.LimeGreen;
			_progressBar.Refresh();

			FastZipEvents events = new FastZipEvents();
			events.Progress = new ProgressHandler(ShowProgress);
			// FastZip calls the progress handler at most once a second.
			TimeSpan t = TimeSpan.FromSeconds(1);
			events.ProgressInterval = t;
			FastZip fastZip = new FastZip(events);
			fastZip.RestoreAttributesOnExtract = true;
			fastZip.RestoreDateTimeOnExtract = true;
			// An empty filter extracts every entry into the data folder. A file that is not a
			// readable backup is reported as not loaded.
			try
			{
				fastZip.ExtractZip(zipFile, _dataPath, "");
			}
			catch
			{
				return false;
			}
            // The final partial interval may not be reported, so the bar is forced full.
            _progressBar.Value = _progressBar.MaxValue;
            _progressBar.Refresh();

            return true;
		}

		// Create zip file with data
		public bool MakeBackupFolder(string zipFile)
		{
			bool backupState = true;
			_zipFile = zipFile;
			using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipFile)))
			{
				// Must be set before the first entry is written to take effect.
				zipStream.SetLevel(_commpresionLevel);
				_progressBar.Value = 0;
				_progressBar.Refresh();
				// Get files in data folder, and all folders inside data folder
				string[] files = Directory.GetFiles(_dataPath, "*", SearchOption.AllDirectories);
				// Find out folder sizes, to properly set progressbar value
				_progressBar.MaxValue = (int)(DirSize(new DirectoryInfo(_dataPath)) / 1024);


				foreach (string file in files)
				{
					// Filter compress of zip file into itself or to old zipfiles
					if (!isZipFile(file))
					{
						// Write each file to the zip container; a file that cannot be read fails the
						// backup, but the others are still written
						if (!WriteFileToZip(file, zipStream)) backupState = false;
					}
				}
				zipStream.Close();
				_progressBar.Refresh();
			}
			return backupState;
		}
	}
}
