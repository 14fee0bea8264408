// Stand-in for the SDS device driver wrapper (FenleZa.FileSystem.SDS.SDS, native calls of the
// meter storage driver). The device is a folder on this machine named by the environment
// variable SDS_DEVICE_DIR: each subfolder is one connected meter, described by its device.txt
// (lines name=, class=, version=, serial=, type=, subtype=), and each folder inside a meter is one
// of its discs. A path starts with the disc name, e.g. "A:/LOG/DATA.TXT" or "A/LOG/DATA.TXT".
// It is compiled into Ralnenex.exe, because it returns FenleZa's DOSStatus.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using FenleZa.FileSystem.DOS;

namespace FenleZa.FileSystem.SDS
{
    public static class SDS
    {
        /// <summary>
        /// Name of the environment variable that points at the device folder.
        /// </summary>
        private const string ZmiennaUrzadzenia = "SDS_DEVICE_DIR";

        /// <summary>
        /// How many times each disc is open: FenleZa opens a disc for each file call and closes it
        /// from a finalizer, so a disc stays open until its last close.
        /// </summary>
        private static readonly Dictionary<string, int> otwarteDyski = new Dictionary<string, int>();
        private static readonly List<string> wpisy = new List<string>();
        private static int nastepnyWpis;

        #region Urządzenia

        public static int getMeterCount()
        {
            return Mierniki().Length;
        }

        /// <summary>
        /// Fills the description of meter number index; false when there is no such meter.
        /// </summary>
        public static bool getMeterDescription(int index, StringBuilder name, StringBuilder deviceClass,
            StringBuilder typeVersionString, StringBuilder serial, out short type, out short subtype,
            out byte discCount, StringBuilder discs)
        {
            type = 0;
            subtype = 0;
            discCount = 0;
            string[] mierniki = Mierniki();
            if (index < 0 || index >= mierniki.Length) return false;

            Dictionary<string, string> opis = new Dictionary<string, string>();
            string plikOpisu = Path.Combine(mierniki[index], "device.txt");
            if (File.Exists(plikOpisu))
            {
                foreach (string linia in File.ReadAllLines(plikOpisu))
                {
                    int i = linia.IndexOf('=');
                    if (i > 0) opis[linia.Substring(0, i).Trim().ToLower()] = linia.Substring(i + 1).Trim();
                }
            }
            name.Append(Wartosc(opis, "name", Path.GetFileName(mierniki[index])));
            deviceClass.Append(Wartosc(opis, "class", ""));
            typeVersionString.Append(Wartosc(opis, "version", ""));
            serial.Append(Wartosc(opis, "serial", ""));
            short.TryParse(Wartosc(opis, "type", "0"), out type);
            short.TryParse(Wartosc(opis, "subtype", "0"), out subtype);

            string[] dyski = Directory.GetDirectories(mierniki[index]);
            Array.Sort(dyski, StringComparer.Ordinal);
            discCount = (byte)dyski.Length;
            for (int i = 0; i < dyski.Length; i++)
            {
                if (i > 0) discs.Append(",");
                discs.Append(Path.GetFileName(dyski[i]));
            }
            return true;
        }

        #endregion

        #region Dyski

        public static bool OpenDisc(string path)
        {
            string dysk = NazwaDysku(path);
            if (KatalogDysku(dysk) == null) return false;
            lock (otwarteDyski)
            {
                int ile;
                otwarteDyski.TryGetValue(dysk, out ile);
                otwarteDyski[dysk] = ile + 1;
            }
            return true;
        }

        public static bool CloseDisc(string path)
        {
            string dysk = NazwaDysku(path);
            lock (otwarteDyski)
            {
                int ile;
                if (!otwarteDyski.TryGetValue(dysk, out ile)) return false;
                if (ile > 1) otwarteDyski[dysk] = ile - 1;
                else otwarteDyski.Remove(dysk);
            }
            return true;
        }

        #endregion

        #region Wpisy

        /// <summary>
        /// With a path: the entry itself for a file, the first entry of a directory. With an empty
        /// path: the next entry of the listing begun last.
        /// </summary>
        public static DOSStatus getEntry(string path, StringBuilder name, out byte type, out byte attribute, out int size)
        {
            type = 0;
            attribute = 0;
            size = 0;
            if (!string.IsNullOrEmpty(path))
            {
                wpisy.Clear();
                nastepnyWpis = 0;
                DOSStatus status;
                string lokalna = SciezkaLokalna(path, out status);
                if (lokalna == null) return status;
                if (File.Exists(lokalna)) wpisy.Add(lokalna);
                else if (Directory.Exists(lokalna))
                {
                    List<string> lista = new List<string>(Directory.GetFileSystemEntries(lokalna));
                    lista.Sort(StringComparer.Ordinal);
                    wpisy.AddRange(lista);
                }
                else return DOSStatus.STATUS_NOTFOUND;
            }
            if (nastepnyWpis >= wpisy.Count) return DOSStatus.STATUS_NOTFOUND;

            string wpis = wpisy[nastepnyWpis++];
            name.Length = 0;
            name.Append(Path.GetFileName(wpis));
            if (Directory.Exists(wpis))
            {
                type = (byte)EntryType.ENTRY_DIRECTORY;
                attribute = (byte)(Permission.PERM_READ | Permission.PERM_WRITE);
            }
            else
            {
                FileInfo info = new FileInfo(wpis);
                type = (byte)EntryType.ENTRY_FILE;
                attribute = (byte)(info.IsReadOnly ? Permission.PERM_READ : Permission.PERM_READ | Permission.PERM_WRITE);
                size = (int)info.Length;
            }
            return DOSStatus.STATUS_OK;
        }

        /// <summary>
        /// Creates a directory.
        /// </summary>
        public static DOSStatus createEntry(string path)
        {
            DOSStatus status;
            string lokalna = SciezkaLokalna(path, out status);
            if (lokalna == null) return status;
            if (File.Exists(lokalna) || Directory.Exists(lokalna)) return DOSStatus.STATUS_ALREADYEXISTS;
            if (!Directory.Exists(Path.GetDirectoryName(lokalna))) return DOSStatus.STATUS_NOTFOUND;
            Directory.CreateDirectory(lokalna);
            return DOSStatus.STATUS_OK;
        }

        /// <summary>
        /// Writes count bytes from buffer as the whole content of a file, creating it if needed.
        /// </summary>
        public static DOSStatus writeEntry(string path, IntPtr buffer, int count)
        {
            DOSStatus status;
            string lokalna = SciezkaLokalna(path, out status);
            if (lokalna == null) return status;
            if (Directory.Exists(lokalna)) return DOSStatus.STATUS_NOTAFILE;
            if (!Directory.Exists(Path.GetDirectoryName(lokalna))) return DOSStatus.STATUS_NOTFOUND;
            if (File.Exists(lokalna) && new FileInfo(lokalna).IsReadOnly) return DOSStatus.STATUS_ACCESSDENIED;
            byte[] dane = new byte[count];
            if (count > 0) Marshal.Copy(buffer, dane, 0, count);
            File.WriteAllBytes(lokalna, dane);
            return DOSStatus.STATUS_OK;
        }

        /// <summary>
        /// Reads count bytes of a file from offset into buffer.
        /// </summary>
        public static DOSStatus readEntry(string path, IntPtr buffer, int offset, int count)
        {
            DOSStatus status;
            string lokalna = SciezkaLokalna(path, out status);
            if (lokalna == null) return status;
            if (Directory.Exists(lokalna)) return DOSStatus.STATUS_NOTAFILE;
            if (!File.Exists(lokalna)) return DOSStatus.STATUS_NOTFOUND;
            byte[] dane = File.ReadAllBytes(lokalna);
            if (offset < 0 || count < 0 || offset + count > dane.Length) return DOSStatus.STATUS_INVALIDARGUMENT;
            Marshal.Copy(dane, offset, buffer, count);
            return DOSStatus.STATUS_OK;
        }

        /// <summary>
        /// Removes a file or an empty directory.
        /// </summary>
        public static DOSStatus removeEntry(string path)
        {
            DOSStatus status;
            string lokalna = SciezkaLokalna(path, out status);
            if (lokalna == null) return status;
            if (File.Exists(lokalna))
            {
                if (new FileInfo(lokalna).IsReadOnly) return DOSStatus.STATUS_ACCESSDENIED;
                File.Delete(lokalna);
                return DOSStatus.STATUS_OK;
            }
            if (!Directory.Exists(lokalna)) return DOSStatus.STATUS_NOTFOUND;
            if (Directory.GetFileSystemEntries(lokalna).Length > 0) return DOSStatus.STATUS_NOTEMPTY;
            Directory.Delete(lokalna);
            return DOSStatus.STATUS_OK;
        }

        #endregion

        #region Folder urządzenia

        private static string[] Mierniki()
        {
            string katalog = Environment.GetEnvironmentVariable(ZmiennaUrzadzenia);
            if (string.IsNullOrEmpty(katalog) || !Directory.Exists(katalog)) return new string[0];
            string[] mierniki = Directory.GetDirectories(katalog);
            Array.Sort(mierniki, StringComparer.Ordinal);
            return mierniki;
        }

        private static string Wartosc(Dictionary<string, string> opis, string klucz, string domyslna)
        {
            string v;
            return opis.TryGetValue(klucz, out v) ? v : domyslna;
        }

        /// <summary>
        /// The disc is the first segment of the path, without a trailing ':'.
        /// </summary>
        private static string NazwaDysku(string path)
        {
            string[] czesci = (path ?? "").Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return czesci.Length == 0 ? "" : czesci[0].TrimEnd(':');
        }

        private static string KatalogDysku(string dysk)
        {
            if (dysk.Length == 0) return null;
            foreach (string miernik in Mierniki())
            {
                string katalog = Path.Combine(miernik, dysk);
                if (Directory.Exists(katalog)) return katalog;
            }
            return null;
        }

        /// <summary>
        /// Local path of an entry on an open disc; null with the status when the disc is not open.
        /// </summary>
        private static string SciezkaLokalna(string path, out DOSStatus status)
        {
            status = DOSStatus.STATUS_OK;
            string dysk = NazwaDysku(path);
            string katalog = KatalogDysku(dysk);
            bool otwarty;
            lock (otwarteDyski) otwarty = otwarteDyski.ContainsKey(dysk);
            if (katalog == null || !otwarty)
            {
                status = DOSStatus.STATUS_NOTOPEN;
                return null;
            }
            string[] czesci = path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < czesci.Length; i++) katalog = Path.Combine(katalog, czesci[i]);
            return katalog;
        }

        #endregion
    }
}
