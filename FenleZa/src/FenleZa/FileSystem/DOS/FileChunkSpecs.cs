/*
 * Pairs a file size with a chunk count in public, writable fields. The constructor only stores
 * both values and checks nothing about how they relate.
 */
using System;

namespace FenleZa.FileSystem.DOS
{
    public class FileChunkSpecs
    {
        #region Fields

        public UInt32 m_FileSize;
        public UInt16 m_ChunksCount;

        #endregion

        #region Constructors

        public FileChunkSpecs(UInt32 fileSize, UInt16 chunksCount)
        {
            m_FileSize = fileSize;
            m_ChunksCount = chunksCount;
        }

        #endregion
    }
}
