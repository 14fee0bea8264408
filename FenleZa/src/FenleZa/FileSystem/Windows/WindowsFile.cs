/*
 * Implements IFile on System.IO. Every method catches its exceptions and reports failure as false,
 * null, or a read-only permission. Permissions map onto the ReadOnly attribute alone. The chunked
 * ReadAllBytes reads 10000 bytes at a time through ReadBytes, reopening the file each time. It
 * reports percent progress through a ProgressElement that has no updater of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace FenleZa.FileSystem.Windows
{
    public class WindowsFile : IFile
    {
        #region IFile Members

        public bool Create(string path, Permission filePermission)
        {
            bool result = false;
            FileStream stream = null;
            try
            {
                // The stream stays open while permissions are set, and it is closed in the finally
                // block on every path. Because SetPermission swallows its own errors, the result
                // is true once the file itself was created.
                stream = File.Create(path);
                SetPermission(path, filePermission);
                result = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return result;
        }

        public bool Delete(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        public bool Exists(string path)
        {
            return File.Exists(path);
        }

        public Permission GetPermission(string path)
        {
            // If the attributes cannot be read, the result is PERM_READ alone.
            Permission permission = Permission.PERM_READ;
            try
            {
                if ((File.GetAttributes(path) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                {
                    permission |= Permission.PERM_WRITE;
                }
            }
            catch (Exception)
            {
            }
            return permission;
        }

        public void SetPermission(string path, Permission filePermission)
        {
            try
            {
                // Sets read-only when write is not granted; granting write clears an existing
                // read-only attribute.
                if ((filePermission & Permission.PERM_WRITE) == 0)
                {
                    // Assigns ReadOnly as the whole attribute set, so the file's other attributes
                    // are not kept on this branch.
                    File.SetAttributes(path, FileAttributes.ReadOnly);
                }
                else
                {
                    File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                }
            }
            catch (Exception)
            {
            }
        }

        public byte[] ReadAllBytes(string path)
        {
            try
            {
                // A missing file gives null rather than an exception.
                if (File.Exists(path))
                {
                    return File.ReadAllBytes(path);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public byte[] ReadAllBytes(string path, Progress.ProgressCallback progressUpdater)
        {
            try
            {
                // Sizes over int.MaxValue overflow.
                int fileSize = (int)new FileInfo(path).Length;
                int bytesRead = 0;
                // An empty file makes the start and end both 0, so the ProgressElement constructor
                // throws ArgumentException; the catch turns that into a null result.
                ProgressElement progressElement = new ProgressElement(0, fileSize);
                List<byte> data = new List<byte>(fileSize);
                while (bytesRead < fileSize)
                {
                    // Reads at most 10000 bytes per pass, e.g. a 25000-byte file is read as 10000,
                    // 10000 and 5000.
                    int chunkSize = fileSize - bytesRead > 10000 ? 10000 : fileSize - bytesRead;
                    byte[] chunk = ReadBytes(path, (uint)bytesRead, (uint)chunkSize);
                    // A failed chunk abandons the whole read, and the bytes gathered so far are
                    // discarded.
                    if (chunk == null)
                    {
                        return null;
                    }
                    data.AddRange(chunk);
                    bytesRead += chunkSize;
                    // For a 25000-byte file, the first chunk gives (10000 - 0 + 1) * 100 / 25000 =
                    // 40 percent.
                    progressElement.Update(bytesRead);
                    // The callback's return value is ignored, so it cannot stop the read. A null
                    // callback throws here, and the catch turns that into null.
                    progressUpdater(progressElement.CurrentProgress);
                }
                return data.ToArray();
            }
            catch (Exception)
            {
            }
            return null;
        }

        public byte[] ReadBytes(string path, uint Seek, uint BytesToRead)
        {
            byte[] buffer = null;
            FileStream stream = null;
            try
            {
                stream = File.OpenRead(path);
                stream.Seek(Seek, SeekOrigin.Begin);
                // Bytes left from the seek position cap the buffer size, so a request past the end
                // returns a shorter array.
                uint bytesLeft = (uint)stream.Length - (uint)stream.Position;
                buffer = new byte[bytesLeft < BytesToRead ? bytesLeft : BytesToRead];
                stream.Read(buffer, 0, buffer.Length);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            // If the open or seek throws before the buffer is allocated, the result is null.
            return buffer;
        }

        public bool WriteAllBytes(string path, byte[] data)
        {
            try
            {
                // Null or empty data is refused without touching the file, so this method cannot
                // write an empty file.
                if (data == null || data.Length == 0)
                {
                    return false;
                }
                File.WriteAllBytes(path, data);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public string DirectoryPathSeparator
        {
            get
            {
                // Wraps the platform separator character in a one-character string.
                return new string(Path.DirectorySeparatorChar, 1);
            }
        }
        #endregion
    }
}
