using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace  EuroSkaner
{
    /// <summary>
    /// Klasa odpoewdzialna za logowanie informação, które wystepuja w programie
    /// </summary>
    static class Logger
    {
        /// <summary>
        /// Przypinamy plik do katalogu;
        /// </summary>
        private static string logFilename = "program.log";

        private static string _path = null;

        public static void CHANGELOGPATH(string path)
        {
            _path = path;
        }
        private static string pathToErrorCatalog
        {
            get {
                if (!String.IsNullOrEmpty(_path)) return _path;
                
                return Path.GetFullPath(System.Windows.Forms.Application.CommonAppDataPath + "\\..\\"); 
            }
        }
        private static String pathToErrorLog
        {
            get
            {
                return pathToErrorCatalog + logFilename;
            }
        }

        public static String PathToLogFile { get { return pathToErrorCatalog; } }
        public static bool silentMode = false;

        public static void BreakInDebugMode()
        {
#if DEBUG
            if (!silentMode) System.Diagnostics.Debugger.Break();
#endif
        }

        /// <summary>
        /// Metoda позволяет записать <paramref name="e">Exception</paramref> в файл, когда этот метод
        /// позволяет определить файл таким образом, что это можно не показывать ошибку
        /// </summary>
        public static void LogError(Exception e)
        {
            WriteError(e.Message);
            if (e.StackTrace != null) LogInfo(e.StackTrace.ToString());
        }

        /// <summary>
        /// Metoda позволяет отобразить <paramref name="errorText"/> в файл
        /// </summary>
        /// <param name="errorText"></param>
        public static void LogError(string errorText)
        {
            WriteError(errorText);
        }

        /// <summary>
        /// Метод, который позволяет написать ошибку в файле, а также отображает ее в окне MessageBox.Show
        /// </summary>
        /// <param name="ex">Исключение</param>
        public static void LogAndDisplayError (Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ex.Message);
        }

        public static void LogAndDisplayExErrorMessage(Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ex.Message);
        }

        /// <summary>
        /// Метод, который позволяет написать ошибку в файле, и отображает ее в окне MessageBox.Show
        /// </summary>
        /// <param name="ErrorMessageName">Имя ошибки</param>
        /// <param name="ex">Исключение</param>
        public static void LogAndDisplayError(string ErrorMessageName, Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
        }

        public static void ShowErrorWindow(string ErrorMessageName)
        {
            if (String.IsNullOrEmpty(ErrorMessageName))
                ErrorMessageName = "Error";
            MessageBox.Show(ErrorMessageName);
        }

        public static void CleanupLog(int maxSizeInMegabytes)
        {
            // Log's maximum size should be constant. However, if it exceeds some big value, 
            // it should be deleted
            try
            {
               
                if (File.Exists(pathToErrorLog) && new FileInfo(pathToErrorLog).Length > maxSizeInMegabytes * 1048576)
                {
                    File.Delete(pathToErrorLog);
                }
            }
            catch (Exception ex)
            {
                WriteError(ex);
            }
        }

        internal static void StartLogSession (String ProgramName, String ProgramVersion)
        {
            WriteLog("\n\n\n=============================================================");
            WriteLog("Application: " + ProgramName);
            WriteLog("Version: " + ProgramVersion);
        }

        internal static void LogInfo(String MessageText)
        {
            WriteLog("INFO: " + MessageText);
        }

        public static void WriteError(Exception ex)
        {
            WriteLog("ERROR: " + ex.Message);
            WriteLog("\r\nDetails: " + ex.StackTrace);
        }

        public static void WriteError(String text)
        {
            WriteLog("ERROR: " + text);
        }

        private static void WriteLog(String text)
        {
            if (pathToErrorLog != null)
            {
                try
                {
                    StreamWriter outfile;
                    outfile = new StreamWriter(pathToErrorLog, true);
                    outfile.WriteLine(DateTime.Now.ToString() + ": " + text);
                    outfile.Close();
                    ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Метод, который позвольяет записать двоичные данные в файл, и снабдить его меткой
        /// </summary>
        /// <param name="prefix"> Именение инцидента/триггер</param>
        /// <param name="data">Записывать данные в файл</param>
        public static void LogBinaryData(String prefix, String data)
        {
            FileStream fs = null;
            LogInfo(prefix);
            if (pathToErrorLog != null)
            {
                try
                {
                    fs = new FileStream(pathToErrorLog,
                        FileMode.OpenOrCreate, FileAccess.Write);
                    BinaryWriter outfile = new BinaryWriter(fs);
                    outfile.Seek(0, SeekOrigin.End);
                    outfile.Write(Encoding.Default.GetBytes(data + Environment.NewLine));
                    outfile.Close();
                    fs.Close();
                    fs.Dispose();
                    ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                    if (fs != null)
                    {
                        fs.Dispose();
                    }
                }
            }
            LogInfo("End of binary data");
        }
    }
}
