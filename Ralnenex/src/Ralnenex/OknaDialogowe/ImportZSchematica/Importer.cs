/*
 * Reads object records from a file through the native schematicImport.dll next to the executable
 * and fills a DataTable with them while a progress window is shown. Native exports are resolved by
 * name on every call and invoked through delegates, and the library handle is loaded on first use.
 * The constructor checks the DLL's version string, that the file exists and that the DLL can open
 * it. Importuj then reads records until the DLL reports no more. Dispose closes the file and frees
 * the library.
 */
using System;
using System.Data;
using System.Windows.Forms;
using mRibbon;
using System.Drawing;
using VistaStyleProgressBar;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;

namespace RalneNex.OknaDialogowe.ImportZSchematica
{
    /// <summary>
    /// The native handle is static, so every instance shares it; Dispose on any one frees it for
    /// all, and the next native call loads it again.
    /// </summary>
    class Importer:IDisposable
    {
        /// <summary>
        /// Makes LoadLibraryEx search the DLL's own directory for the libraries it depends on.
        /// </summary>
        private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;

        // wskaźnik na zaimportowaną bibliotekę 
        static IntPtr myDll = IntPtr.Zero;
        /// <summary>
        /// Compared as a plain string with the GetVersion result; any other value makes the
        /// constructor throw.
        /// </summary>
        private string obslugiwanaWersja = "1.0";

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibraryEx(string dllFilePath, IntPtr hFile, uint dwFlags);
        [DllImport("kernel32.dll")]
        static extern bool FreeLibrary(IntPtr dllPointer);
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr GetProcAddress(IntPtr dllPointer, string functionName);
        
        
        // załaduj bibliotekę 
        private static IntPtr LoadWin32Library(string dllFilePath)
        {
            // A zero handle means the load failed; the path and the Win32 error code go into the
            // exception message.
            IntPtr dllPointer = LoadLibraryEx(dllFilePath, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
            if (dllPointer == IntPtr.Zero)
            {
                int errCode = Marshal.GetLastWin32Error();
                throw new ApplicationException(String.Format("There was an error during dll loading : {0}, error - {1}", dllFilePath, errCode));
            }
            return dllPointer;
        }

        private static void InitializeMyDll()
        {
            // załaduj bibliotekę i pobierz pointer 
            try
            {
                myDll = LoadWin32Library(Path.GetDirectoryName(Application.ExecutablePath) + "\\schematicImport.dll");
            }
            catch (ApplicationException aex)
            {
                System.Windows.Forms.MessageBox.Show(aex.Message,"There was an error during dll loading",MessageBoxButtons.OK,MessageBoxIcon.Error);
                // Application.Exit only asks message loops to close and then returns, so the
                // exception is rethrown to stop the caller.
                Application.Exit();
                throw aex;
            }
        }

        /// <summary>
        /// Each wrapper below follows one pattern: load the library if the handle is zero, resolve
        /// the export by name, wrap the pointer in a delegate and call it. A missing export yields
        /// a zero pointer, which GetDelegateForFunctionPointer rejects with an exception.
        /// </summary>
        private delegate string DllGetVersion();
        /// <summary>
        /// Zwraca obsługiwaną przez dll-kę wersję
        /// </summary>
        /// <returns>Wersja</returns>
        private string GetVersionDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            DllGetVersion _GetVersion = (DllGetVersion)Marshal.GetDelegateForFunctionPointer(GetProcAddress(myDll, "GetVersion"), typeof(DllGetVersion));
            string wynik=_GetVersion();
            return wynik;
        }

        private delegate bool DllOpenFile(string plik);
        /// <summary>
        /// Otwiera plik odczyt danych
        /// </summary>
        /// <param name="plik">Ścieżka do importowanego pliku</param>
        /// <returns></returns>
        private bool OpenFileDLL(string plik)
        {
            if(myDll==IntPtr.Zero)
                InitializeMyDll();
            // A false result means the DLL could not open the file; the constructor turns it into
            // an exception.
            DllOpenFile _OpenFileDLL = (DllOpenFile)Marshal.GetDelegateForFunctionPointer(GetProcAddress(myDll, "ImportujZPliku"), typeof(DllOpenFile));
            bool wynik = _OpenFileDLL(plik);
            return wynik;
        }

        private delegate int DllObjectCount();
        /// <summary>
        /// Zwraca ilość obiektów do zaimportowania
        /// </summary>
        /// <returns></returns>
        private int ObjectCountDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            // The count only sets the progress bar maximum; the read loop ends on ReadNext, not on
            // this number.
            DllObjectCount _ObjectsCountDLL = (DllObjectCount)Marshal.GetDelegateForFunctionPointer(GetProcAddress(myDll, "GetObjectCount"), typeof(DllObjectCount));
            int ilosc = _ObjectsCountDLL();
            return ilosc;
        }

        private delegate bool DllReadNext();
        /// <summary>
        /// Przejdź do kolejnej danej
        /// </summary>
        /// <returns></returns>
        private bool ReadNextDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            bool wynik;
            // Advances to the next record and returns false once none remain; ReadInfoDLL then
            // returns the current one.
            DllReadNext _ReadNextDLL = (DllReadNext)Marshal.GetDelegateForFunctionPointer(GetProcAddress(myDll, "ReadNext"), typeof(DllReadNext));
            wynik = _ReadNextDLL();
            return wynik;
        }

        private delegate string DllReadInfo();
        /// <summary>
        /// Zwraca informacje o aktualnej danej
        /// </summary>
        /// <returns></returns>
        private string ReadInfoDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            string wynik;
            DllReadInfo _ReadInfoDLL = (DllReadInfo)Marshal.GetDelegateForFunctionPointer(GetProcAddress(myDll, "ReadInfo"), typeof(DllReadInfo));
            wynik = _ReadInfoDLL();
            return wynik;
        }

        private delegate void DllCloseFile();
        /// <summary>
        /// Zamyka bieżący plik
        /// </summary>
        private void CloseFileDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            DllCloseFile _CloseFileDLL = (DllCloseFile)Marshal.GetDelegateForFunctionPointer(GetProcAddress(myDll, "ZamknijPlik"), typeof(DllCloseFile));
            _CloseFileDLL();
        }



        private string _plik = "";
        public Importer(string plik)
        {
            _plik = plik;

            // Checks run in order: version, file presence, then opening. Each failure is logged
            // and raised as ArgumentException, and since opening comes last, a failed constructor
            // never reaches a successful open.
            if (GetVersionDLL() != obslugiwanaWersja)
            {
                Logger.WriteError("Plik 'schematicImport.dll' jest w wersji:" + this.GetVersionDLL() + ",progam obsługuje wersje:" + obslugiwanaWersja);
                throw new ArgumentException("Bad DLL version");
            }

            if (File.Exists(_plik) == false) //nie znaleziono pliku
            {
                Logger.WriteError("Nie znaleziono pliku TelbetorSchematic-a z kórego ma być importowane dane:"+plik);
                throw new ArgumentException("File not exist");
            }

            if (this.OpenFileDLL(_plik) == false)
            {
                Logger.WriteError("Problem z otwarciem pliku schematika:" + plik);
                throw new ArgumentException("File open Error");
            }
        }

        /// <summary>
        /// Replaces the caller's table with a new four-column string table named schematic, with
        /// one row per non-empty record. Errors are not rethrown: they close the window, are logged
        /// and shown in a message box, and the caller keeps whatever the variable held at that
        /// point.
        /// </summary>
        public void Importuj(ref DataTable tabela)
        {
            Form frmImportProgress = null;
            try
            {
                frmImportProgress = new Form();
                frmImportProgress.AutoSize = true;
                frmImportProgress.ControlBox = false;
                frmImportProgress.TopMost = true;


                RibbonPanel importPanel = new RibbonPanel();
                importPanel.Dock = DockStyle.Fill;
                VistaStyleProgressBar.ProgressBar importProgressBar = new VistaStyleProgressBar.ProgressBar();
                importProgressBar.Height = 20;

                Label lbAktywnyPlik = new Label();
                lbAktywnyPlik.Text = Program.lang.ReadString("frmImporterSchematic", "_ImportObjectFromFile", "_ImportObjectFromFile")+"\n"+Path.GetFileName(_plik);
                lbAktywnyPlik.TextAlign = ContentAlignment.MiddleCenter;
                lbAktywnyPlik.BackColor = Color.Transparent;
                lbAktywnyPlik.Height = 30;

                Label lbProgres = new Label();
                lbProgres.Name = "LabelProgres";
                lbProgres.Text = Program.lang.ReadString("frmImporterSchematic", "_Prepare", "_Prepare");
                lbProgres.BackColor = Color.Transparent;
                lbProgres.TextAlign = ContentAlignment.MiddleCenter;
                lbProgres.Height = 30;

                // Children are added in a fixed order (label, progress bar, progress label), so
                // Controls[2] later refers to the progress label.
                importPanel.Controls.Add(lbAktywnyPlik);
                importPanel.Controls[0].Top = 10;
                importPanel.Controls[0].Left = 10;
                importPanel.Controls[0].Width = importPanel.Width - 20;
                importPanel.Controls[0].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                importPanel.Controls.Add(importProgressBar);
                importPanel.Controls[1].Top = importPanel.Controls[0].Bottom + 10;
                importPanel.Controls[1].Left = 10;
                importPanel.Controls[1].Width = importPanel.Width - 20;
                importPanel.Controls[1].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                importPanel.Controls.Add(lbProgres);
                importPanel.Controls[lbProgres.Name].Top = importPanel.Controls[importProgressBar.Name].Bottom + 10;
                importPanel.Controls[lbProgres.Name].Left = 10;
                importPanel.Controls[lbProgres.Name].Width = importPanel.Width - 20;
                importPanel.Controls[lbProgres.Name].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            
                
                frmImportProgress.Controls.Add(importPanel);
                frmImportProgress.Height = 150;
                frmImportProgress.Owner = Program.MainForm.frmDanych;

                frmImportProgress.FormBorderStyle = FormBorderStyle.FixedDialog;

                if (Program.MainForm.frmDanych != null)
                {
                    // Places the window near the bottom-right of frmDanych at left + width − 1.5 ×
                    // window width; an owner at 100 that is 800 px wide and a 300 px window give
                    // 100 + 800 − 450 = 450.
                    frmImportProgress.Location = new Point(Program.MainForm.frmDanych.Location.X + Program.MainForm.frmDanych.Width - 3 * frmImportProgress.Width / 2, Program.MainForm.frmDanych.Location.Y + Program.MainForm.frmDanych.Height - 3 * frmImportProgress.Height / 2);
                    frmImportProgress.StartPosition = FormStartPosition.Manual;
                }
                else
                {
                    frmImportProgress.StartPosition = FormStartPosition.CenterScreen;
                }

                // The import runs on this thread without pumping messages, so Refresh paints the
                // window before the loop blocks; the loop refreshes the panel each step for the
                // same reason.
                frmImportProgress.Show();
                frmImportProgress.Refresh();

                // The table is assigned before reading, so a failure inside the loop leaves the
                // caller with this partly filled table.
                tabela = new DataTable("schematic");
            
                tabela.Columns.Add("LibraryType", System.Type.GetType("System.String"));
                tabela.Columns.Add("Symbol", System.Type.GetType("System.String"));
                tabela.Columns.Add("Name", System.Type.GetType("System.String"));
                tabela.Columns.Add("Value", System.Type.GetType("System.String"));

                importProgressBar.MaxValue = this.ObjectCountDLL();
                string tmpText = Program.lang.ReadString("frmImporterSchematic", "Progres", "Progres");
                int progres = 0;
                DataRow r;
                while (this.ReadNextDLL() == true)
                {
                    r = tabela.NewRow();
                    string wynik=this.ReadInfoDLL();
                    if (wynik != "")
                    {
                        r.ItemArray = wynik.Split('\u0001');
                        tabela.Rows.Add(r);
                    }
                    // Counts every record read, including empty ones that add no row, so the shown
                    // count can exceed the final row count.
                    progres++;
                    importProgressBar.Value = progres;
                    frmImportProgress.Controls[0].Controls[2].Text =tmpText+"\n"+progres.ToString()+"/"+importProgressBar.MaxValue;
                    frmImportProgress.Controls[0].Refresh();
                }
                importProgressBar.Value = importProgressBar.MaxValue;
                frmImportProgress.Controls[0].Controls[2].Text = Program.lang.ReadString("frmImporterSchematic", "EndImport", "EndImport") + tabela.Rows.Count;
                frmImportProgress.Controls[0].Refresh();
                // Keeps the final row count visible for 1.5 s while blocking the thread.
                Thread.Sleep(1500);
                frmImportProgress.Close();
            }
            catch (Exception ex)
            {
                if (frmImportProgress != null)
                    frmImportProgress.Close();
                Logger.WriteError("Błąd przy importowaniu danych z pliku:" + _plik + ".\nMESSAGE:" + ex.Message.ToString() + "\nSource:" + ex.Source.ToString());
                System.Windows.Forms.MessageBox.Show(Program.lang.ReadString("frmImporterSchematic", "ErrorReadFromSchematic", "ErrorReadFromSchematic"));
            }
        }




        
        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // Closing failures are swallowed so the library is still freed; if the handle was
                // already zero, this call first loads the library again.
                this.CloseFileDLL();
            }
            catch { }
            if (myDll != IntPtr.Zero)
            {
                FreeLibrary(myDll);
            }
            // Resetting to zero makes the next native call from any instance reload the library.
            myDll = IntPtr.Zero;
        }

        #endregion
    }
}
