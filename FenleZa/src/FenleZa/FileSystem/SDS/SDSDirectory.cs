/*
 * Implements IDirectory on top of the SDS disc calls. Setting RootDirectory, including through the
 * constructor, closes any disc opened before and opens the new one. The finalizer closes the
 * current one. Existence checks and listing go through SDS.getEntry, and creation goes through
 * SDS.createEntry. Failed statuses and swallowed exceptions are reported as false, or as whatever
 * entries were read so far.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FenleZa.FileSystem.SDS
{
    public class SDSDirectory : IDirectory
    {
        public SDSDirectory(string path)
        {
            RootDirectory = path;
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the object, so the disc stays open until
        /// then, at a time the program does not control.
        /// </summary>
        ~SDSDirectory()
        {
            SDS.CloseDisc(m_RootDirectory);
        }
        #region IDirectory Members
        //------ private fields ------
        private string m_RootDirectory = string.Empty;

        public bool CreateDirectory(string path)
        {
            try
            {
                // Only NO_ERROR counts as success; any other status or an exception gives false.
                DOS.DOSStatus status = SDS.createEntry(path);
                if (DOS.DOSStatus.NO_ERROR == status)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public bool Exists(string path)
        {
            StringBuilder fileName = new StringBuilder(16);
            byte fileType = 0;
            byte fileAttribute = 0;
            int fileSize = 0;
            try
            {
                // NO_ERROR means found and STATUS_NOTFOUND means absent; every other status and
                // any exception also give false.
                DOS.DOSStatus status = SDS.getEntry(path, fileName, out fileType, out fileAttribute, out fileSize);
                if (DOS.DOSStatus.NO_ERROR == status)
                {
                    return true;
                }
                else if (DOS.DOSStatus.STATUS_NOTFOUND == status)
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public Entry[] GetFileSystemEntries(string path)
        {
            List<Entry> retValEntries = new List<Entry>();

            DOS.DOSStatus status = DOS.DOSStatus.STATUS_NOTSET;


            // Keeps the original path, because path itself is cleared after the first entry; each
            // returned name is appended to it directly with no separator added.
            string prefix = path;
            do
            {
                try
                {

                    StringBuilder fileName = new StringBuilder(16);
                    byte fileType = 0;
                    byte fileAttribute = 0;
                    int fileSize = 0;
                    // The first call passes the requested path; every later call passes an empty
                    // string.
                    status = SDS.getEntry(path, fileName, out fileType, out fileAttribute, out fileSize);
                    if (DOS.DOSStatus.NO_ERROR == status)
                    {
                        // Entry type and permission are cast straight from the raw fileType and
                        // fileAttribute bytes.
                        retValEntries.Add(new Entry(prefix + fileName, (EntryType)fileType, (Permission)fileAttribute));
                        path = string.Empty;
                    }
                    else
                    {
                        // The first status other than NO_ERROR ends the listing, so the entries
                        // collected up to then are returned.
                        break;
                    }
                }
                catch (Exception)
                {
                }
            } while (DOS.DOSStatus.NO_ERROR == status);

            return retValEntries.ToArray();
        }

        public string RootDirectory
        {
            get
            {
                return m_RootDirectory;
            }
            set
            {
                // The field starts as an empty string, so the first assignment opens a disc
                // without closing one.
                if (m_RootDirectory != string.Empty)
                {
                    SDS.CloseDisc(m_RootDirectory);
                }
                m_RootDirectory = value;
                SDS.OpenDisc(m_RootDirectory);
            }
        }
        #endregion
    }
}
