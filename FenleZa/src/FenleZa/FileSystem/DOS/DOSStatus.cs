using System;

namespace FenleZa.FileSystem.DOS
{
    /// <summary>
    /// Status codes from the native disc calls; the values line up with the integers those calls
    /// return, so the order must not change.
    /// </summary>
    public enum DOSStatus
    {
        STATUS_OK = 0,			    //!< Status OK
        NO_ERROR = STATUS_OK,       //!< Same as STATUS_OK
        STATUS_BUSY,				//!< DOSFS Busy, again
        STATUS_INVALIDARGUMENT, 	//!< Invalid argument
        STATUS_NOTFOUND,			//!< Entry not found
        STATUS_ALREADYEXISTS,		//!< Entry already exsits
        STATUS_READONLYFS,			//!< Medium is Read-Only
        STATUS_MAXLIMIT,			//!< No more space on media
        STATUS_NOTAFILE,			//!< This entry is not a file
        STATUS_NOTADIRECTORY,		//!< This entry is not a directory
        STATUS_CRCERROR,			//!< CRC Error
        STATUS_INTEGRITYERROR,      //!< Integrity Check Error
        STATUS_NOMEMORY,            //!< Not enough memory to complete request
        STATUS_NOTSET,              //!< Attribute not set
        STATUS_INUSE,               //!< Entry in use
        STATUS_IOERROR,             //!< I/O Error on device
        STATUS_NODISKSPACE,         //!< No enough space in disk
        STATUS_NOTOPEN,             //!< Entry not open
        STATUS_TOOBIG,              //!< Attempt to read more than FILE_CHUNK_SIZE
        STATUS_NOTEMPTY,            //!< Directory is not empty
        STATUS_ACCESSDENIED,        //!< Access denied (bad file permission)
        STATUS_OBJECTREADONLY,      //!< Object is read-only, modification attempt was denied
        /// <summary>
        /// Not a status; it counts the codes above.
        /// </summary>
        STATUS_COUNT
    };
}
