using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

internal static class Logger
{

    private static string _path = null;
    /// <summary>
    /// Overrides the folder used for the log. The value is used as a prefix with the file name
    /// appended directly, so it must end with a path separator.
    /// </summary>
    public static void CHANGELOGPATH(string path)
    {
        _path = path;
    }

    private static string logFilename = "program.log";

    private static string pathToErrorCatalog
    {
        get
        {
            if (!string.IsNullOrEmpty(_path)) return _path;
            // Without an override, the log goes to the parent of the common application data
            // folder, so it sits one level above the folder Windows Forms builds for the product
            // version.
            return Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
        }
    }
    private static string pathToErrorLog
    {
        get
        {
            return pathToErrorCatalog + logFilename;
        }
    }
    public static string PathToLogFile
    {
        get { return pathToErrorCatalog; }
    }

    public static void BreakInDebugMode()
    {
    }
    /// <summary>
    /// Zapisuje swój paramter jako błąd do pliku dziennika.
    /// </summary>
    /// <param name="e"></param>
    public static void LogError(Exception e)
    {
        Logger.WriteError(e.Message);
        if (e.StackTrace != null)
            Logger.LogInfo(e.StackTrace.ToString());
    }
    /// <summary>
    /// Zapisuje swój parametr jako błąd do pliku dziennika.
    /// </summary>
    /// <param name="errorText"></param>
    public static void LogError(string errorText)
    {
        Logger.WriteError(errorText);
    }
    /// <summary>
    /// Zapisuje do loga mess z wyjątkiem i wyświetla je użytkownikowi.
    /// </summary>
    /// <param name="ex"></param>
    public static void LogAndDisplayError(Exception ex)
    {
        Logger.WriteError(ex);
        MessageBox.Show(ex.Message);
    }
    /// <summary>
    /// Zapisuje do loga błąd oraz wyświetla użytkownikowi wiadomość z wyjątku.
    /// </summary>
    /// <param name="ex"></param>
    public static void LogAndDisplayExErrorMessage(Exception ex)
    {
        Logger.WriteError(ex);
        MessageBox.Show(ex.Message);
    }
    /// <summary>
    /// Zapisuje do loga wyjątek oraz wyświetla użytkownikowi jego wiadomość oraz tekst błędu.
    /// </summary>
    /// <param name="ErrorMessageName">Wiadomość do wyświetlenia użytkownikowi.</param>
    /// <param name="ex"></param>
    public static void LogAndDisplayError(String ErrorMessageName, Exception ex)
    {
        Logger.WriteError(ex);
        MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
    }
    /// <summary>
    /// Wyświetla okno z podaną wiadomością.
    /// </summary>
    /// <param name="ErrorMessageName">Wiadomość dla użytkownika.</param>
    public static void ShowErrorWindow(string ErrorMessageName)
    {
        if (String.IsNullOrEmpty(ErrorMessageName)) ErrorMessageName = "Error";
        MessageBox.Show(ErrorMessageName);
    }
    /// <summary>
    /// Metoda czyszcząca log jeżeli ten przekracze określoną w parametrze rozmiar w megabajtach.
    /// </summary>
    /// <param name="maxSizeInMegabytes"></param>
    public static void CleanupLog(int maxSizeInMegabytes)
    {
        try
        {
            if (File.Exists(pathToErrorLog))
            {
                FileInfo fi = new FileInfo(pathToErrorLog);//sprawdzanie rozmiaru pliku
                // The limit is converted to bytes, so 5 gives 5 * 1024 * 1024 = 5242880. A zero or
                // negative limit deletes any non-empty log.
                if (fi.Length > maxSizeInMegabytes * 1024 * 1024)
                {
                    // The whole file is removed rather than truncated, so the earlier history is
                    // lost and the next write starts a new file.
                    File.Delete(pathToErrorLog);
                }
            }
        }
        catch (Exception ex)
        {
            // If the error comes from the delete, writing it goes back into the same log file, and
            // a failure there is reported through a message box.
            Logger.WriteError(ex);
        }
    }
    /// <summary>
    /// Rozpoczyna sesję loga, zapisuje nagłówek informacyjny.
    /// </summary>
    internal static void StartLogSession(string ProgramName, string ProgramVersion)
    {
        WriteLog("\n\n\n=============================================================");
        WriteLog("Application: " + ProgramName);
        WriteLog("Version: " + ProgramVersion);
    }
    /// <summary>
    /// Zapisuje do loga informację.
    /// </summary>
    /// <param name="MessageText"></param>
    internal static void LogInfo(string MessageText)
    {
        WriteLog("INFO: " + MessageText);
    }
    public static void WriteError(Exception ex)
    {
        WriteLog("ERROR: " + ex.Message);
        // The stack trace is written as a separate entry with its own timestamp. A leading line
        // break is added so the trace starts on a new line.
        WriteLog("\r\nDetails: " + ex.StackTrace);
    }
    public static void WriteError(string text)
    {
        WriteLog("ERROR: " + text);
    }
    private static void WriteLog(string text)
    {
        if (pathToErrorLog != null)
        {
            try
            {
                // The writer is opened in append mode for every entry and closed right away, so
                // nothing is buffered between calls. An exception on the write skips the Close
                // call.
                TextWriter tw = new StreamWriter(pathToErrorLog, true);
                tw.WriteLine(DateTime.Now.ToString() + ": " + text);
                tw.Close();
                ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
            }
            catch (Exception ex)
            {
                // A failure to write the log is shown to the user instead of being logged, because
                // logging it would hit the same failing file.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
    }

    public static void LogBinaryData(String prefix, String data)
    {
        FileStream fs = null;

        LogInfo(prefix);
        if (pathToErrorLog != null)
        {
            try
            {
                // OpenOrCreate does not truncate the file. The seek to the end below keeps the
                // existing log intact, and the data is appended.
                fs = new FileStream(pathToErrorLog, FileMode.OpenOrCreate, FileAccess.Write);
                BinaryWriter tw = new BinaryWriter(fs);
                tw.Seek(0, SeekOrigin.End);
                // The bytes come from the system's default ANSI code page, so characters that code
                // page cannot represent are replaced. No timestamp or prefix is written on these
                // lines.
                tw.Write(Encoding.Default.GetBytes(data + Environment.NewLine));
                tw.Close();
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
        // The dump is bracketed by info entries, and the closing one is written even when the dump
        // itself failed.
        LogInfo("End of binary data");
    }
    #region MessageBoxWraper

    public static bool silentMode = false;

    #endregion

}
