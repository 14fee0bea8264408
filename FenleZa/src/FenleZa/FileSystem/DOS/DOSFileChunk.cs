/*
 * Holds one numbered piece of file data as a read-only pair. The byte array is stored and returned
 * as the same reference, so changes made through Data change the caller's array too.
 */
using System;

namespace FenleZa.FileSystem.DOS
{
    public class DOSFileChunk
    {
        #region Constants

        public const Int32 SIZE_OF_CHUNK = 132;

        #endregion

        #region Fields
        
        private UInt16 m_ChunkNumber;
        private Byte[] m_Data;

        #endregion

        #region Constructors

        public DOSFileChunk(UInt16 chunkNumber, Byte[] data)
        {
            m_ChunkNumber = chunkNumber;
            m_Data = data;
        }

        #endregion

        #region Properties

        public UInt16 ChunkNumber
        {
            get { return m_ChunkNumber;  }
        }

        public Byte[] Data
        {
            get { return m_Data; }
        }
        #endregion
    }
}
