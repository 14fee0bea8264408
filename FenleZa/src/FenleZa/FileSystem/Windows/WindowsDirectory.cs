/*
 * Implements IDirectory on System.IO. Creation reports any exception as false, and existence is
 * passed straight to Directory.Exists. Listing maps each entry's attributes to an entry type and a
 * permission and returns bare names. RootDirectory is only stored and returned; none of the other
 * methods read it.
 */
using System;
using System.IO;

namespace FenleZa.FileSystem.Windows
{
    public class WindowsDirectory : IDirectory
    {
        private string m_RootDirectory;
        #region IDirectory Members

        public bool CreateDirectory(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        public bool Exists(string path)
        {
            return Directory.Exists(path);
        }

        public Entry[] GetFileSystemEntries(string path)
        {
            // A missing directory and an empty one both give null, not an empty array.
            if (Directory.Exists(path))
            {
                string[] entries = Directory.GetFileSystemEntries(path);
                if (entries.Length > 0)
                {
                    Entry[] newEntries = new Entry[entries.Length];
                    int i = 0;
                    foreach (string entry in entries)
                    {
                        EntryType entryType = EntryType.ENTRY_FILE;
                        Permission entryPermission = Permission.PERM_READ;

                        // DirectoryInfo is built for files as well; its Attributes property
                        // reports the real attributes of whichever kind of entry the path names.
                        DirectoryInfo info = new DirectoryInfo(entry);
                        if ((info.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                        {
                            entryType = EntryType.ENTRY_DIRECTORY;
                        }

                        // PERM_READ is always set; PERM_WRITE is added unless the entry has the
                        // ReadOnly attribute.
                        if ((info.Attributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                        {
                            entryPermission |= Permission.PERM_WRITE;
                        }

                        // Only the final name part is kept, e.g. "C:\\data\\log.txt" gives
                        // "log.txt".
                        string entryName = Path.GetFileName(entry);

                        newEntries[i++] = new Entry(entryName, entryType, entryPermission);

                    }
                    return newEntries;
                }
            }
            return null;
        }

        public string RootDirectory
        {
            get
            {
                return m_RootDirectory;
            }
            set
            {
                m_RootDirectory = value;
            }
        }
        #endregion
    }
}
