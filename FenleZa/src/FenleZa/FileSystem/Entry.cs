/*
 * Describes one file-system entry by path, type and permission, all fixed at construction. Only
 * directory entries can record emptiness, so file and free entries always read Empty as false.
 */
using System;

namespace FenleZa.FileSystem
{
    public enum EntryType
    {
        ENTRY_FREE,
        ENTRY_FILE,
        ENTRY_DIRECTORY
    }
    
    public class Entry
    {
        #region Fields

        private String m_Path;
        private EntryType m_Type;
        private Permission m_Permission;
        private bool m_Empty;

        #endregion

        #region Constructors/Destructors

        public Entry(String path, EntryType type, Permission permission)
        {
            m_Path = path;
            m_Type = type;
            m_Permission = permission;
        }

        #endregion

        #region Properties

        public String Path
        {
            get { return m_Path; }
        }

        public EntryType Type
        {
            get { return m_Type; }
        }

        public Permission Permission
        {
            get { return m_Permission; }
        }

        public bool Empty
        {
            get
            {
                return m_Empty;
            }
            set
            {
                // Writes on a non-directory are dropped silently rather than rejected. A new
                // directory entry reads Empty as false until it is set.
                if (m_Type == EntryType.ENTRY_DIRECTORY)
                {
                    m_Empty = value;
                }
            }
        }

        #endregion
    }
}
