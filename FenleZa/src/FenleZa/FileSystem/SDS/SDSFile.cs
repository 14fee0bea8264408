/*
 * Implements IFile with calls to SDS. Each operation calls SDS.OpenDisc(path) first and then one
 * SDS entry call, whose int result is cast to DOSStatus; only STATUS_OK counts as success.
 * Exceptions are caught and returned as false, null, 0 or the default permission, while
 * SetPermission always throws. Exists and GetFileSize find a file by listing its parent directory
 * through repeated getEntry calls, which relies on state kept between those calls. Data passes
 * through unmanaged buffers that are allocated for each call and freed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace FenleZa.FileSystem.SDS
{
    public class SDSFile : IFile
    {
        #region IFile Members

        /// <summary>
        /// Returns true only when OpenDisc succeeds and writeEntry reports STATUS_OK. Any other
        /// status, and any caught exception, falls through to false.
        /// </summary>
        public bool Create(string path, Permission filePermission)
        {
            if (SDS.OpenDisc(path))
            {
                try
                {
                    // Passes a null buffer and a length of 0, so no data is supplied for the new
                    // entry.
                    DOS.DOSStatus Status = (DOS.DOSStatus)SDS.writeEntry(path, IntPtr.Zero, 0);

                    if (Status == DOS.DOSStatus.STATUS_OK)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same OpenDisc-then-call pattern as Create. Any status other than STATUS_OK,
        /// including STATUS_NOTFOUND, and any caught exception give false.
        /// </summary>
        public bool Delete(string path)
        {
            if (SDS.OpenDisc(path))
            {
                try
                {
                    DOS.DOSStatus Status = (DOS.DOSStatus)SDS.removeEntry(path);

                    if (Status == DOS.DOSStatus.STATUS_OK)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Searches the parent directory's listing for the last path segment instead of querying
        /// the path directly. For example, "/a/b.txt" gives FileName "b.txt" and DirPath "/a". A
        /// path with one segment, such as "b.txt", gives an empty DirPath, so the root separator
        /// "/" is listed instead.
        /// </summary>
        public bool Exists(string path)
        {
            if (SDS.OpenDisc(path))
            {
                string FileName = GetFileName(path);
                StringBuilder Name = new StringBuilder(16);
                byte Permission = 0;
                byte Type = 0;
                Int32 Size = 0;

                try
                {
                    string DirPath = GetFilePath(path);
                    // The first call starts the listing at the directory, and its out values
                    // describe the first entry.
                    DOS.DOSStatus Status = (DOS.DOSStatus)SDS.getEntry(DirPath.Length > 0 ? DirPath : DirectoryPathSeparator, Name, out Type, out Permission, out Size);

                    // Each further call passes an empty path, which this loop relies on to return
                    // the next entry of the same listing. The loop stops at a name match or at the
                    // first status that is not OK. The != comparison is ordinal and
                    // case-sensitive.
                    while (Status == DOS.DOSStatus.STATUS_OK && Name.ToString() != FileName)
                    {
                        Status = (DOS.DOSStatus)SDS.getEntry("", Name, out Type, out Permission, out Size);
                    }

                    // STATUS_OK here means the loop stopped on a match. Statuses other than
                    // NOTFOUND and NOTADIRECTORY also reach the final return false, so every
                    // failure reads as not existing.
                    if (Status == DOS.DOSStatus.STATUS_OK)
                    {
                        return true;
                    }
                    else if (DOS.DOSStatus.STATUS_NOTFOUND == Status || DOS.DOSStatus.STATUS_NOTADIRECTORY == Status)
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns PERM_READ when the disc cannot be opened, the lookup fails or an exception is
        /// caught. Unlike Exists, it passes the full path straight to getEntry. The returned byte
        /// is cast without a range check, so a byte of 3 becomes the value PERM_READ | PERM_WRITE.
        /// </summary>
        public Permission GetPermission(string path)
        {
            Permission FilePermission = Permission.PERM_READ;

            if (SDS.OpenDisc(path))
            {
                StringBuilder Name = new StringBuilder(16);
                byte Type = 0;
                byte Perm = 0;
                Int32 Size = 0;

                try
                {
                    DOS.DOSStatus Status = (DOS.DOSStatus)SDS.getEntry(path, Name, out Type, out Perm, out Size);

                    if (Status == DOS.DOSStatus.STATUS_OK)
                    {
                        FilePermission = (Permission)Perm;
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return FilePermission;
        }

        public void SetPermission(string path, Permission filePermission)
        {
            // Always throws, so callers going through IFile must expect an exception here, not a
            // return value.
            throw new Exception("SDS does not support permission setting!");
        }

        /// <summary>
        /// Returns null, not an empty array, both for an empty file and when the size lookup fails,
        /// because GetFileSize reports both cases as 0.
        /// </summary>
        public byte[] ReadAllBytes(string path)
        {
            byte[] FileData = null;
            int FileSize = GetFileSize(path);

            if (FileSize > 0)
            {
                FileData = ReadBytes(path, 0, (uint)FileSize);
            }

            return FileData;
        }

        public byte[] ReadAllBytes(string path, Progress.ProgressCallback progressUpdater)
        {
            // Reads in pieces of at most 10000 bytes and reports progress after each one. For
            // example, a 25000-byte file is read as 10000, 10000 and 5000 bytes at offsets 0,
            // 10000 and 20000. At size 0 the loop is skipped and an empty array is returned,
            // unlike the overload without a callback. progressUpdater is called without a null
            // check.
            int FileSize = GetFileSize(path);
            int BytesRead = 0;
            List<byte> FileData = new List<byte>(FileSize);
            ProgressElement Progress = new ProgressElement(0, FileSize);

            while (BytesRead < FileSize)
            {
                int BytesToRead = (FileSize - BytesRead > 10000) ? 10000 : FileSize - BytesRead;

                byte[] Data = ReadBytes(path, (uint)BytesRead, (uint)BytesToRead);

                // A failed chunk ends the read and null is returned.
                if (Data != null)
                {
                    FileData.AddRange(Data);

                    // Advances by the requested count, which always equals Data.Length, because
                    // ReadBytes returns only arrays of exactly bytesToRead bytes.
                    BytesRead += BytesToRead;

                    Progress.Update(BytesRead);
                    progressUpdater(Progress.CurrentProgress);
                }
                else
                {
                    return null;
                }
            }

            return FileData.ToArray();
        }

        /// <summary>
        /// Reads into a temporary unmanaged buffer, then copies it into a new managed array of
        /// exactly bytesToRead bytes. Returns null when OpenDisc fails, when the status is not
        /// STATUS_OK, or when anything throws, including the allocation. Both uint arguments are
        /// cast to Int32, so they must fit that range.
        /// </summary>
        public byte[] ReadBytes(string path, uint offset, uint bytesToRead)
        {
            byte[] FileData = null;

            if (SDS.OpenDisc(path))
            {
                try
                {
                    IntPtr BufferPointer = Marshal.AllocHGlobal((Int32)bytesToRead);

                    try
                    {
                        DOS.DOSStatus Status = (DOS.DOSStatus)SDS.readEntry(path, BufferPointer, (Int32)offset, (Int32)bytesToRead);

                        if (Status == DOS.DOSStatus.STATUS_OK)
                        {
                            FileData = new byte[bytesToRead];
                            
                            Marshal.Copy(BufferPointer, FileData, 0, (Int32)bytesToRead);
                        }
                    }
                    finally
                    {
                        // Freeing in finally releases the unmanaged buffer whether the read
                        // succeeds, reports an error or Marshal.Copy throws.
                        Marshal.FreeHGlobal(BufferPointer);
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return FileData;
        }

        /// <summary>
        /// Returns false for null or empty data, so this method cannot produce an empty entry;
        /// Create does that. Otherwise the bytes are copied into unmanaged memory and passed to
        /// writeEntry together with their count.
        /// </summary>
        public bool WriteAllBytes(string path, byte[] data)
        {
            if (SDS.OpenDisc(path))
            {
                try
                {
                    if (data == null || data.Length == 0)
                    {
                        return false;
                    }

                    IntPtr BufferPointer = Marshal.AllocHGlobal(data.Length);

                    try
                    {
                        Marshal.Copy(data, 0, BufferPointer, data.Length);

                        DOS.DOSStatus Status = (DOS.DOSStatus)SDS.writeEntry(path, BufferPointer, data.Length);

                        if (Status == DOS.DOSStatus.STATUS_OK)
                        {
                            return true;
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(BufferPointer);
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return false;
        }

        public string DirectoryPathSeparator
        {
            get { return "/"; }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Uses the same parent-directory scan as Exists and returns the Size reported for the
        /// matching entry. Returns 0 when the disc cannot be opened, the entry is missing or an
        /// exception is caught, so callers cannot tell those cases from an empty file.
        /// </summary>
        protected Int32 GetFileSize(string path)
        {
            if (SDS.OpenDisc(path))
            {
                string FileName = GetFileName(path);
                StringBuilder Name = new StringBuilder(16);
                byte Permission = 0;
                byte Type = 0;
                Int32 Size = 0;

                try
                {
                    string DirPath = GetFilePath(path);
                    DOS.DOSStatus Status = (DOS.DOSStatus)SDS.getEntry(DirPath.Length > 0 ? DirPath : DirectoryPathSeparator, Name, out Type, out Permission, out Size);

                    while (Status == DOS.DOSStatus.STATUS_OK && Name.ToString() != FileName)
                    {
                        Status = (DOS.DOSStatus)SDS.getEntry("", Name, out Type, out Permission, out Size);
                    }

                    if (Status == DOS.DOSStatus.STATUS_OK)
                    {
                        return Size;
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return 0;
        }

        /// <summary>
        /// Takes the last non-empty segment between '/' characters. For example, "/a/b/" gives "b",
        /// while "/" and "" give an empty string.
        /// </summary>
        protected string GetFileName(string path)
        {
            string[] TokenizedPath = path.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

            if (TokenizedPath != null && TokenizedPath.Length > 0)
            {
                return TokenizedPath[TokenizedPath.Length - 1];
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Removes the last segment plus the one character before it, treated as the separator. For
        /// example, "/a/b.txt" has 8 characters, 6 are removed, and "/a" is left. A path with one
        /// segment returns empty, so "/b.txt" and "b.txt" both map to the root.
        /// </summary>
        protected string GetFilePath(string path)
        {
            string[] TokenizedPath = path.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            
            if (TokenizedPath != null && TokenizedPath.Length > 1)
            {
                string FileName = TokenizedPath[TokenizedPath.Length - 1];
                string DirPath = path.Remove(path.Length - (FileName.Length + 1));

                return DirPath;
            }
            else
            {
                return String.Empty;
            }
        }

        #endregion
    }
}
