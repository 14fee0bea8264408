namespace FenleZa.FileSystem
{
    /// <summary>
    /// Directories abstraction layer.
    /// </summary>
    public interface IDirectory
    {
        /// <summary>
        /// Is used to create a directory.
        /// </summary>
        /// <returns>
        /// True if directory has been created; false, if directory has not been created.
        /// </returns>
        bool CreateDirectory(string path);

        /// <summary>
        /// Is used to check directory existence.
        /// </summary>
        /// <returns>
        /// True if directory exists; false, if directory does not exist.
        /// </returns>
        bool Exists(string path);

        /// <summary>
        /// Lists the entries in the directory at path, with type and permission for each.
        /// </summary>
        Entry[] GetFileSystemEntries(string path);

        /// <summary>
        /// Base directory used by the implementation; the meaning of relative paths depends on it.
        /// </summary>
        string RootDirectory { get; set; }
    }
}
