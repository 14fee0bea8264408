using System;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;

/// <summary>
/// Klasa obsługuje utworzone dane aplikacji i zmienia prawa dostępu do nich i
/// katalogów w których się one znajdują.
/// </summary>
class ApplicationDataAndAccesInSystem
    {
        /// <summary>
        /// Metoda zmienia prawa dostępu do podanego pliku w systemach Vista i Win7.
        /// </summary>
        /// <param name="plik">Plik którego prawa dostępu mają byc zmienione.</param>
        internal static void SetFileAttributes(string plik)
        {
            
            // jeśli plik nie istnieje to wychodzimy
            if (!File.Exists(plik))
            {
                // A missing file leaves nothing to change, and no exception is raised.
                return;

            }

            // jeśli to nie jest Windows Vista lub 7 to wychodzimy
            if (Environment.OSVersion.Version.Major < 6)
            {
                // Major version 6 is Vista, so older systems are left untouched.
                return;
            }

            // Właściwości dostępu do pliku
            FileSecurity fileSecurity = File.GetAccessControl(plik);

            // Odczytaj dziedziczone właściwości dostępu do zadanego pliku
            AuthorizationRuleCollection rules = fileSecurity.GetAccessRules(false, true,
            System.Type.GetType("System.Security.Principal.NTAccount"));

           
      
            // dla każdego użytkownika z reguł nadajemy pełne prawa
            foreach (FileSystemAccessRule rul in rules)
            {

                // imie użytkownika 
                string identity = rul.IdentityReference.Value.ToString();


                // Only inherited rules are read (includeExplicit is false). Every identity that
                // inherits any rule, allow or deny, gets an explicit Allow FullControl. Identities
                // that hold only explicit rules are left as they are. Nothing is applied until
                // SetAccessControl below.
                fileSecurity.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, AccessControlType.Allow));

            }


            // ostateczne zastosowanie nowych właściwości dla pliku
            System.IO.File.SetAccessControl(plik, fileSecurity);
        }

     

        /// <summary>
        /// Metoda zmienia prawa dostępu do podanego katalogu w systemach Vista i Win7.
        /// </summary>
        /// <param name="directory">Katalog którego prawa dostępu mają byc zmienione.</param>
        internal static void SetDirectoryAttributes(string directory)
        {
           
            // jeśli katalog nie istnieje to wychodzimy
            if (!Directory.Exists(directory))
            {
                return;

            }

            // jeśli to nie jest Windows Vista lub 7 to wychodzimy
            if (Environment.OSVersion.Version.Major < 6)
            {
                return;
            }

            // struktura zawierająca właściwości dostępu
            DirectorySecurity directorySecurity = Directory.GetAccessControl(directory);

            // Odczytaj dziedziczone właściwości dostępu do zadanego katalogu
            AuthorizationRuleCollection rules = directorySecurity.GetAccessRules(false, true,
            System.Type.GetType("System.Security.Principal.NTAccount"));



            // dla każdego użytkownika z reguł nadajemy pełne prawa
            foreach (FileSystemAccessRule rul in rules)
            {

                // imie użytkownika
                string identity = rul.IdentityReference.Value.ToString();


                // This is the same grant as for files. This constructor sets no inheritance flags,
                // so the rule covers the directory itself. Files copied into it get their own call
                // to SetFileAttributes.
                directorySecurity.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, AccessControlType.Allow));

            }


            // ostateczne zastosowanie nowych właściwości dla katalogu
            Directory.SetAccessControl(directory, directorySecurity);
        }



    

        /// <summary>
        /// Odczytuje w postaci łańcucha katalog do którego w bieżącym użytkowniku Windows
        /// ma prawa zapisu. W Windows Vista i wyższych jest to katalog podany za ścieżką
        /// C:\Documents and Settings\All Users\Dane aplikacji
        /// </summary>
        internal static string CurrentPublicDataDirectory
        {
            get
            {
               // C:\Documents and Settings\All Users\Dane aplikacji
                string CommonDataPath = Application.CommonAppDataPath;
               
                // CommonAppDataPath ends in a version folder, and WinForms creates it when it is
                // read. Going one level up gives a folder shared by all versions. Example:
                // C:\ProgramData\Maker\App\<version> becomes C:\ProgramData\Maker\App\.
                string pathLocation2 = Path.GetFullPath(CommonDataPath + @"\..\");
                // Callers append relative names by plain concatenation, so the result must end
                // with a separator.
                if (!pathLocation2.EndsWith("\\"))
                    pathLocation2 += "\\";
               

                return pathLocation2;
            }
        }


        /// <summary>
        /// Metoda tworzy katalog podany jako parametr DirectoryName domyślny katalog w którym
        /// użytkownik ma prawa zapisu CurrentPublicDataDirectory. Metoda jest przygotowywana
        /// do wykorzystania przy zapisie właściwego pliku do zapisu na dysk danych WindowManager
        /// z nadaniem właściwości dostępu do pliku z prawami zarządzania wszystkim dla administratora
        /// i użytkownika
        /// </summary>
        internal static string CreatePublicDirectory(string DirectoryName)
        {

            string create = null;
            // DirectoryName is appended without Path.Combine, so it must be relative and have no
            // leading separator. No access rules are changed here. The full path is returned
            // whether or not it already existed.
            if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
            {
                System.IO.Directory.CreateDirectory(
                    CurrentPublicDataDirectory + DirectoryName);
               

                create = CurrentPublicDataDirectory + DirectoryName;
                
            }
            else
            {

                create = CurrentPublicDataDirectory + DirectoryName;

            }

            return create;

        }

        /// <summary>
        /// Tworzy katalog podający jako parametr destFolder wraz ze wszystkimi kopiami 
        /// plików zawartych w katalogu sourceFolder, oraz ze wszystkimi plikami
        /// wszystkich podkatalogów
        /// </summary>
        /// <param name="sourceFolder">Katalog do skopiowania</param>
        /// <param name="destFolder">Katalog który zostanie utworzony wraz z kopiami plików
        /// i wszystkich podkatalogów wraz z kopiami ich plików</param>
        public static void CopyFolderRecursively(string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
            {
                // CreateDirectory also creates any missing parents of destFolder.
                Directory.CreateDirectory(destFolder);
            }

            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string destFile = Path.Combine(destFolder, name);
                // File.Copy does not overwrite. An existing target file throws IOException and
                // stops the copy, and files copied so far stay in place.
                File.Copy(file, destFile);
            }

            string[] folders = Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = Path.GetFileName(folder);
                string destination = Path.Combine(destFolder, name);
                // Subfolders are copied after the files of this level, and the recursion goes as
                // deep as the source tree.
                CopyFolderRecursively(folder, destination);
            }
        }

        /// <summary>
        /// Kopiuje plik z względnej ścieżki do katalogu dostępnego do zapisu dla bieżącego użytkownika.
        /// Metoda zwraca pełną ścieżkę do katalogu publicznego.
        /// </summary>
        /// <param name="sourceFile">Względna ścieżka do skopiowanego pliku</param>
        /// <param name="destinationFile">Względna ścieżka do  pliku skopiowanego w katalogu publicznym</param>
        internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
        {
            

            // The property recomputes the path on every access, so it is read once here. Only the
            // innermost target folder gets SetDirectoryAttributes, and only when this call creates
            // it. Parents created on the way keep their default rules.
            string pathPublic = CurrentPublicDataDirectory;

            //  jeśli jeszcze takiego pliku nie skopiowano 
            if (!File.Exists(pathPublic + destinationFile))
            {
                // jeśli istnieje źródło
                if (File.Exists(sourceFile))
                {

                    // jeśli rzeczywiście taki folder nie istnieje

                    if (System.IO.Directory.Exists(Path.GetDirectoryName(pathPublic + destinationFile)) == false)
                    {
                        // tworzymy folder
                        System.IO.Directory.CreateDirectory(
                        Path.GetDirectoryName(pathPublic + destinationFile));

                        // zmieniamy właściwości dostępu do niego
                        SetDirectoryAttributes(Path.GetDirectoryName(pathPublic + destinationFile));

                  

                    }

                    // kopiujemy plik z folderu docelowego do folderu w którym program ma prawa
                    // zapisu zarówno dla admina jak i dla usera
                    File.Copy(sourceFile, pathPublic + destinationFile);

                    // zmieniamy właściwości dostępu do niego
                    SetFileAttributes(pathPublic + destinationFile);
                    

                }

            }
                // This returns the public root, not the file path, and it does so even when
                // nothing was copied. An existing destination is never replaced, so a changed
                // source file is not picked up.
                return pathPublic;
            
        }


        /// <summary>
        /// Odczytuje w postaci łańcucha katalog do którego w bieżącym użytkowniku w Windows
        /// ma prawa zapisu. W Windows Vista i wyższych jest to katalog podany za ścieżką
        /// C:\Documents and Settings\User\Dane aplikacji\
        /// </summary>
        internal static string CurrentUserDataDirectory
        {
            get
            {
                // C:\Documents and Settings\User\Dane aplikacji\
                string CommonDataPath = Application.LocalUserAppDataPath;
                
                // This is the same one-level-up step as CurrentPublicDataDirectory, starting from
                // the local per-user path, so all versions share the folder for this user.
                string pathLocation2 = Path.GetFullPath(CommonDataPath + @"\..\");
                if (!pathLocation2.EndsWith("\\"))
                    pathLocation2 += "\\";
                

                return pathLocation2;
            }
        }


        /// <summary>
        /// Kopiuje plik z względnej ścieżki do katalogu dostępnego do zapisu dla bieżącego użytkownika.
        /// Metoda zwraca pełną ścieżkę do katalogu użytkownika.
        /// </summary>
        /// <param name="sourceFile">Względna ścieżka do skopiowanego pliku</param>
        /// <param name="destinationFile">Względna ścieżka do  pliku skopiowanego</param>
        internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
        {
            // Unlike CreatePublicDataFile, this creates no folder. The folder part of
            // destinationFile must already exist under the user directory, or File.Copy throws
            // DirectoryNotFoundException.
            string pathCurrentUser = CurrentUserDataDirectory;

            //  jeśli jeszcze takiego pliku nie skopiowano 
            if (!File.Exists(pathCurrentUser + destinationFile))
            {
                // jeśli istnieje źródło
                if (File.Exists(sourceFile))
                {
                   //  kopiujemy plik z folderu docelowego do folderu w którym program ma prawa
                    // zapisu zarówno dla admina jak i dla usera
                    File.Copy(sourceFile, pathCurrentUser + destinationFile);

                    // zmieniamy właściwości dostępu do niego
                    SetFileAttributes(pathCurrentUser + destinationFile);
                    
                }

            }
            // This returns the user root, even when the source is missing and nothing was copied.
            return pathCurrentUser;

        }

        /// <summary>
        /// Spawdza czy dany katalog może być katalogiem do zapisu projektów. Jeżeli jest to katalog
        /// programów lub katalog systemowy Windows to funkcja zwraca false.
        /// </summary>
        /// <param name="userDirectory">Katalog sprawdzany</param>
        /// <returns>False jeśli nie można w nim tworzyć plików projektów</returns>
        internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
        {
            // katalog pusty nie nadaje się do zapisu
            if (string.IsNullOrEmpty(userDirectory))
                return false;

            // pobieramy ścieżkę do wszystkich programów na danym komputerze
            string SpecialPathToCheck = Environment.GetFolderPath(
                Environment.SpecialFolder.ProgramFiles);

            // jeżeli wybrany katalog jest katalogiem z programami to nie nadaje się
            // do zapisu 
            if (userDirectory.StartsWith(SpecialPathToCheck))
                return false;

            // pobieramy ścieżkę do Windows\System32
            SpecialPathToCheck = Environment.GetFolderPath(
                                    Environment.SpecialFolder.System);

            // jeżeli wybrany katalog jest katalogiem systemowym to nie nadaje się
            // do zapisu 
            if (userDirectory.StartsWith(SpecialPathToCheck))
                return false;

            // Anything outside Program Files and System32 is accepted, including paths that do not
            // exist. No write test is made, and both checks are plain string prefix tests on the
            // given text.
            return true;
        }

    }
