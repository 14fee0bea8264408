using System;

namespace FenleZa.FileSystem
{
    /// <summary>
    /// Values are bit flags; the SDS store casts its raw byte straight to this type.
    /// </summary>
    public enum Permission
    {
        PERM_READ = 0x01,
        PERM_WRITE = 0x02
    }

    /// <summary>
    /// File system interface.
    /// </summary>
    public interface IFile
    {
        /// <summary>
        /// Is used to create a file.
        /// </summary>
        /// <param name="path">
        /// Absolute path to a file.
        /// </param>
        /// <param name="filePermission">
        /// Access rights.</param>
        /// <returns>
        /// true if file has been created; false, if file has not created.
        /// </returns>
        bool Create(string path, Permission filePermission);

        /// <summary>
        /// Returns false when the entry could not be removed.
        /// </summary>
        bool Delete(string path);

        bool Exists(string path);

        Permission GetPermission(string path);

        /// <summary>
        /// Implementations may throw instead of applying the permission.
        /// </summary>
        void SetPermission(string path, Permission filePermission);

        /// <summary>
        /// Directories path separator
        /// </summary>
        String DirectoryPathSeparator { get; }

        /// <summary>
        /// Reads all bytes from a file.
        /// </summary>
        /// <param name="path">
        /// Absolute path to a file.
        /// </param>
        /// <returns>
        /// Bytes that have been read.
        /// </returns>
        byte[] ReadAllBytes(string path);

        /// <summary>
        /// progressUpdater is called after each chunk that was read.
        /// </summary>
        byte[] ReadAllBytes(string path, FenleZa.Progress.ProgressCallback progressUpdater);

        /// <summary>
        /// Reads bytes chunk from a file.
        /// </summary>
        /// <param name="path">
        /// Absolute path to a file.
        /// </param>
        /// <param name="Seek">
        /// File seek position.
        /// </param>
        /// <param name="BytesToRead">
        /// Number of bytes that have to be read.
        /// </param>
        /// <returns>
        /// Bytes that have been read.
        /// </returns>
        byte[] ReadBytes(string path, uint Seek, uint BytesToRead);

        /// <summary>
        /// Writes bytes chunk to a file.
        /// </summary>
        bool WriteAllBytes(string path, byte[] data);
    }
}
