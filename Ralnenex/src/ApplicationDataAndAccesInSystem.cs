using System;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;

/// <summary>
/// Służy do zarządzania plikami i katalogami aplikacji w systemie, plikami wspólnymi dla wszystkich użytkowników i prywatnymi.
/// </summary>
class ApplicationDataAndAccesInSystem
{
  /// <summary>
  /// Funkcja ustawia uprawnienia konkretnemu plikowi w systemie. Nadaje uprawnienia wszystkim użytkownikom w systemie.
  /// </summary>
  /// <param name="plik">Plik dla którego mają być ustawione uprawnienia.</param>
  internal static void SetFileAttributes(string plik)
  {
    if (!File.Exists(plik)) 
      return;
    // Versions below 6 skip access changes.
    if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6) 
      return;

    FileSecurity fS = File.GetAccessControl(plik);
    // Reads explicit rules only, not inherited ones, with identities as NTAccount names.
    AuthorizationRuleCollection authRules = fS.GetAccessRules(false, true, System.Type.GetType("System.Security.Principal.NTAccount"));
    foreach (FileSystemAccessRule authRule in authRules)
    {
      string userName = authRule.IdentityReference.Value.ToString();
      // Grants full control to each account that already has an explicit rule; no new accounts are
      // added.
      fS.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.FullControl, AccessControlType.Allow));
    }
    // The changes take effect only when written back.
    File.SetAccessControl(plik, fS);
  }

  /// <summary>
  /// Funkcja ustawia uprawnienia konkretnemu katalogowi w systemie. Nadaje uprawnienia wszystkim użytkownikom w systemie.
  /// </summary>
  /// <param name="directory">Katalog dla którego mają być ustawione uprawnienia.</param>
  internal static void SetDirectoryAttributes(string directory)
  {
    if (!Directory.Exists(directory)) 
      return;
    if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6) 
      return;

    DirectorySecurity fS = Directory.GetAccessControl(directory);
    AuthorizationRuleCollection authRules = fS.GetAccessRules(false, true, System.Type.GetType("System.Security.Principal.NTAccount"));
    foreach (FileSystemAccessRule authRule in authRules)
    {
      string userName = authRule.IdentityReference.Value.ToString();
      fS.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.FullControl, AccessControlType.Allow));
    }
    Directory.SetAccessControl(directory, fS);
  }
  /// <summary>
  /// Aktualny katalog publiczny z danymi aplikacji
  /// </summary>
  internal static string CurrentPublicDataDirectory
  {
    get
    {
      // Goes one level above CommonAppDataPath and ensures a trailing separator so callers can
      // append names directly.
      string path = Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
      if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) path += Path.DirectorySeparatorChar;
      return path;
    }
  }
  
  
  /// <summary>
  /// Funkcja zwraca publiczny katalog wskazany przez parametr
  /// </summary>
  /// <param name="DirectoryName">Nazwa (ścieżka względna) katalogu</param>
  /// <returns>Nazwa pełna katalogu</returns>
  internal static string CreatePublicDirectory(string DirectoryName)
  {
    string s = null;
    // Returns the full path whether the directory was created or already existed; permissions are
    // not set here.
    if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
    {
      Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
      s = CurrentPublicDataDirectory + DirectoryName;
    }         
    else
    {
      s = CurrentPublicDataDirectory + DirectoryName;
    }
    return s;
  }

  public static void CopyFolderRecursively(string sourceFolder, string destFolder)
  {
    if (!Directory.Exists(destFolder))
      Directory.CreateDirectory(destFolder);
    string[] files = Directory.GetFiles(sourceFolder);
    foreach (string file in files)
    {
      string name = Path.GetFileName(file);
      string dest = Path.Combine(destFolder, name);
      // File.Copy without overwrite throws if the destination file already exists.
      File.Copy(file, dest);
    }
    string[] folders = Directory.GetDirectories(sourceFolder);
    foreach (string folder in folders)
    {
      string name = Path.GetFileName(folder);
      string dest = Path.Combine(destFolder, name);
      CopyFolderRecursively(folder, dest);
    }
  }
  
  /// <summary>
  /// Funkcja służy do  autoaktualizacji plików we ... wspólnych.
  /// </summary>
  /// <param name="sourceFile">Plik źródłowy w katalogu instalacyjnym</param>
  /// <param name="destinationFile">Plik docelowy we ... wspólnych danych aplikacji</param>
  /// <returns></returns>
  internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
  {
    string directory = CurrentPublicDataDirectory;
    // Copies only when the destination is missing, so an existing shared file is never
    // overwritten.
    if (!File.Exists(directory + destinationFile) && File.Exists(sourceFile))
    {
      if (!Directory.Exists(Path.GetDirectoryName(directory + destinationFile)))
      {
        Directory.CreateDirectory(Path.GetDirectoryName(directory + destinationFile));
        // Permissions are set only on a directory created here.
        SetDirectoryAttributes(Path.GetDirectoryName(directory + destinationFile));
      }
      File.Copy(sourceFile, directory + destinationFile);
      SetFileAttributes(directory + destinationFile);
    }
    // Returns the base directory, not the file path.
    return directory;
  }

  /// <summary>
  /// Aktualny katalog z danymi danego uzytkownika
  /// </summary>
  internal static string CurrentUserDataDirectory
  {
    get
    {
      string path = Path.GetFullPath(Application.LocalUserAppDataPath + "\\..\\");
      if (!path.EndsWith("\\")) path += "\\";
      return path;
    }
  }
  
  /// <summary>
  /// Funkcja służy do automatycznego kopiowania pliku z wersji roboczej do danych konkretnego uzytkownika.
  /// </summary>
  /// <param name="sourceFile">Plik źródłowy w katalogu instalacyjnym</param>
  /// <param name="destinationFile">Plik docelowy we ... wspólnych danych aplikacji</param>
  /// <returns></returns>
  internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
  {
    string directory = CurrentUserDataDirectory;
    if (!File.Exists(directory + destinationFile) && File.Exists(sourceFile))
    {
      // The destination's subfolder is not created here, so a missing one makes File.Copy throw.
      File.Copy(sourceFile, directory + destinationFile);
      SetFileAttributes(directory + destinationFile);
    }
    return directory;
  }

  internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
  {
    if (string.IsNullOrEmpty(userDirectory)) return false;
    string dir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
    // The check is a case-sensitive prefix comparison; a folder the system lacks (empty path) restricts nothing.
    if (dir.Length > 0 && userDirectory.StartsWith(dir)) return false;
    dir = Environment.GetFolderPath(Environment.SpecialFolder.System);
    if (dir.Length > 0 && userDirectory.StartsWith(dir)) return false;

    return true;
  }
  
  
}
