/*
 * Tests the backup program's Backup class and its Main. Each test gets its own temporary folder,
 * made by the constructor and deleted by Dispose. Backup tests build a small data folder, pack it
 * into a .pe4b zip with MakeBackupFolder, read the entries with SharpZipLib and unpack with
 * LoadFromBackup. The main-window test calls FrmMain's private backup click handler, then finds
 * the child process it started through /proc, reads that process's arguments and kills it. The
 * Main tests run Main on its own STA thread and check that it returns and leaves no form open.
 */
extern alias BelsaRenExe;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Ralnenex.Tests
{
    /// <summary>
    /// The backup program (BelsaRen): packing the data folder and unpacking it back, and the
    /// start-up argument rules of its Main.
    /// </summary>
    public class BackupTests : IDisposable
    {
        private readonly string _katalog;

        public BackupTests()
        {
            // A Guid in "N" form (32 hex digits, no dashes) gives each test instance a folder name
            // no other instance uses.
            _katalog = Path.Combine(Path.GetTempPath(), "BackupTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_katalog);
        }

        public void Dispose()
        {
            // Recursive, so the data folder, the backups and any restored files go with it.
            Directory.Delete(_katalog, true);
        }

        [Fact]
        public void BackupOfTheDataFolderRestoresAChangedFile()
        {
            string dane = Path.Combine(_katalog, "Data");
            // The same file name, hala.dsl4, is used in two subfolders, which shows whether
            // entries keep their folder or get flattened.
            Directory.CreateDirectory(Path.Combine(dane, "Protokoly"));
            Directory.CreateDirectory(Path.Combine(dane, "Archiwum"));
            File.WriteAllText(Path.Combine(dane, "Settings.mdb"), "ustawienia");
            File.WriteAllText(Path.Combine(dane, "Protokoly", "hala.dsl4"), "protokol");
            File.WriteAllText(Path.Combine(dane, "Archiwum", "hala.dsl4"), "archiwum");
            string kopia = Path.Combine(_katalog, "kopia.pe4b");

            var pasek = new VistaStyleProgressBar.ProgressBar();
            var backup = new BelsaRenExe::DraviNex.Backup(dane, ref pasek, 6);

            // The backup file sits beside the data folder, not inside it, so it is not packed into
            // itself.
            Assert.True(backup.MakeBackupFolder(kopia));
            // Entries are stored by their path under the data folder, so same-named files in
            // different subfolders stay apart.
            using (var zip = new ZipFile(kopia))
            {
                Assert.NotNull(zip.GetEntry("Settings.mdb"));
                Assert.NotNull(zip.GetEntry("Protokoly/hala.dsl4"));
                Assert.NotNull(zip.GetEntry("Archiwum/hala.dsl4"));
                Assert.Equal(3, zip.Count);
            }

            // One file is changed and a whole subfolder is removed, so a restore must both
            // overwrite files and recreate folders.
            File.WriteAllText(Path.Combine(dane, "Settings.mdb"), "zmienione");
            Directory.Delete(Path.Combine(dane, "Protokoly"), true);
            Assert.True(backup.LoadFromBackup(kopia));

            Assert.Equal("ustawienia", File.ReadAllText(Path.Combine(dane, "Settings.mdb")));
            Assert.Equal("protokol", File.ReadAllText(Path.Combine(dane, "Protokoly", "hala.dsl4")));
            Assert.Equal("archiwum", File.ReadAllText(Path.Combine(dane, "Archiwum", "hala.dsl4")));
            // No hala.dsl4 may appear in the root, which would happen if subfolder entries were
            // unpacked by bare name.
            Assert.False(File.Exists(Path.Combine(dane, "hala.dsl4")));
            // The progress bar passed by ref to the constructor ends full after the restore.
            Assert.Equal(pasek.MaxValue, pasek.Value);
        }

        [Fact]
        public void AnOldBackupWithFileNamesOnlyRestoresIntoTheDataFolder()
        {
            string dane = Path.Combine(_katalog, "Data");
            Directory.CreateDirectory(dane);
            File.WriteAllText(Path.Combine(dane, "Settings.mdb"), "zmienione");
            string kopia = Path.Combine(_katalog, "stara.pe4b");
            // A hand-made archive in the old layout: bare file names and no folder entries.
            using (var zip = new ZipOutputStream(File.Create(kopia)))
                foreach (string plik in new[] { "Settings.mdb", "hala.dsl4" })
                {
                    zip.PutNextEntry(new ZipEntry(plik));
                    // Each file's content names its entry, so every restored file can be matched
                    // to the entry it came from.
                    byte[] tresc = System.Text.Encoding.ASCII.GetBytes("z kopii " + plik);
                    zip.Write(tresc, 0, tresc.Length);
                }

            var pasek = new VistaStyleProgressBar.ProgressBar();
            Assert.True(new BelsaRenExe::DraviNex.Backup(dane, ref pasek, 6).LoadFromBackup(kopia));

            Assert.Equal("z kopii Settings.mdb", File.ReadAllText(Path.Combine(dane, "Settings.mdb")));
            Assert.Equal("z kopii hala.dsl4", File.ReadAllText(Path.Combine(dane, "hala.dsl4")));

            // A file that is no backup is reported as not loaded.
            string zepsuta = Path.Combine(_katalog, "zepsuta.pe4b");
            File.WriteAllText(zepsuta, "to nie jest kopia");
            Assert.False(new BelsaRenExe::DraviNex.Backup(dane, ref pasek, 6).LoadFromBackup(zepsuta));
        }

        [Fact]
        public void ABackupWithALockedFileReportsFailureAndStillPacksTheOtherFiles()
        {
            string dane = Path.Combine(_katalog, "Data");
            Directory.CreateDirectory(dane);
            File.WriteAllText(Path.Combine(dane, "Settings.mdb"), "ustawienia");
            File.WriteAllText(Path.Combine(dane, "data.mdb"), "slowniki");
            string kopia = Path.Combine(_katalog, "kopia.pe4b");

            var pasek = new VistaStyleProgressBar.ProgressBar();
            var backup = new BelsaRenExe::DraviNex.Backup(dane, ref pasek, 6);

            // The program holding data.mdb open for writing keeps the backup from reading it.
            using (new FileStream(Path.Combine(dane, "data.mdb"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                Assert.False(backup.MakeBackupFolder(kopia));
            // The lock is released by now, yet the archive already holds the file that could be
            // read: one entry, Settings.mdb.
            using (var zip = new ZipFile(kopia))
            {
                Assert.NotNull(zip.GetEntry("Settings.mdb"));
                Assert.Equal(1, zip.Count);
            }
        }

        [Fact]
        public void TheMainWindowsBackupButtonHandsTheBackupProgramTheUsersDataFolder()
        {
            global::ProtokolTests.Przygotuj();
            // Ralnenex_Backup_Form.exe stands beside the tests as beside Ralnenex.exe; the user's
            // data folder is the test's own copy of Data.
            Program.KatalogRoboczy = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            // The handler is private, so it is found by reflection with a null sender; the window
            // is disposed afterwards, while the process it started keeps running until it is
            // killed below.
            using (var test = new global::ProtokolTests.OknoTestowe())
                typeof(RalneNex.FrmMain).GetMethod("ribbonButtonConvertBackup_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(test.Okno, new object[] { null, EventArgs.Empty });

            string[] argumenty = ArgumentyProgramuKopii();
            Assert.NotNull(argumenty);
            // KatalogRoboczyLocalData ends with a separator and the passed argument does not, so
            // one is appended before comparing, e.g. "/tmp/x/Data" + "/" against "/tmp/x/Data/".
            Assert.Equal(Program.KatalogRoboczyLocalData, argumenty[0] + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The arguments of the backup program this process started (its command line after the
        /// exe's path); the program is ended here.
        /// </summary>
        private static string[] ArgumentyProgramuKopii()
        {
            // Kept as a string so it can be compared directly with the parent-PID field of
            // /proc/<pid>/stat.
            string rodzic = Process.GetCurrentProcess().Id.ToString();
            // Up to 100 passes with a 200 ms sleep after each, about 20 s in all, because the
            // child process may not be listed yet.
            for (int proba = 0; proba < 100; proba++, Thread.Sleep(200))
                foreach (string proces in Directory.GetDirectories("/proc"))
                {
                    string stat, linia;
                    try
                    {
                        // A process can end between the listing and the read, and some /proc
                        // folders are not processes; either way the read fails and the entry is
                        // skipped.
                        stat = File.ReadAllText(proces + "/stat");
                        linia = File.ReadAllText(proces + "/cmdline");
                    }
                    catch (Exception) { continue; }
                    // cmdline is NUL-separated and ends with a NUL, which is trimmed so that no
                    // empty last argument appears; the exe is searched by name because a runtime
                    // host may come before it.
                    string[] argumenty = linia.TrimEnd('\0').Split('\0');
                    int exe = Array.FindIndex(argumenty, a => a.EndsWith("Ralnenex_Backup_Form.exe"));
                    // stat reads "pid (comm) state ppid ..."; comm may hold spaces or parentheses,
                    // so parsing starts two characters past the last ')'. For "1234 (mono) S 999
                    // ...", that leaves "S 999 ...", and [1] is "999".
                    if (exe < 0 || stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] != rodzic)
                        continue;
                    // The /proc folder name is the PID.
                    Process.GetProcessById(int.Parse(Path.GetFileName(proces))).Kill();
                    return argumenty.Skip(exe + 1).ToArray();
                }
            // Null when no matching child appears within the polling time.
            return null;
        }

        [Theory]
        [InlineData(null)]
        [InlineData("/nie/ma/takiego/katalogu")]
        public void MainWithoutAnExistingDataFolderReturnsWithoutAWindow(string katalogDanych)
        {
            // Null stands for starting with no arguments; the other case passes a folder that does
            // not exist.
            string[] args = katalogDanych == null ? new string[0] : new[] { katalogDanych };
            // Main is static and non-public; the extern alias is what makes the exe's type
            // reachable from the tests.
            MethodInfo main = typeof(BelsaRenExe::BelsaRen.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Main runs on its own STA thread: had it shown the form, Application.Run would keep
            // the thread from ending.
            var watek = new Thread(() => main.Invoke(null, new object[] { args }));
            // STA is required by Windows Forms.
            watek.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if Main hangs.
            watek.IsBackground = true;
            watek.Start();

            // Join returns false when Main has not returned within 20 s.
            Assert.True(watek.Join(TimeSpan.FromSeconds(20)));
            Assert.Empty(Application.OpenForms);
        }
    }
}
