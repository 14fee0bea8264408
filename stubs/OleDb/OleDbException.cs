// Stand-in for System.Data.OleDb.OleDbException: an error of the Jet engine. Here it wraps the
// SQLite error and carries the HRESULT Jet gives for the same failure.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        /// <summary>DB_E_ERRORSOCCURRED: Jet's code e.g. for a column that already exists.</summary>
        internal const int DB_E_ERRORSOCCURRED = -2147217887;
        /// <summary>E_FAIL: every other error.</summary>
        internal const int E_FAIL = -2147467259;

        internal OleDbException(string message, int errorCode, Exception inner)
            : base(message, inner)
        {
            HResult = errorCode;
        }

        public override int ErrorCode
        {
            get { return HResult; }
        }

        /// <summary>
        /// Zamienia błąd SQLite na wyjątek z kodem, jaki dałby Jet.
        /// </summary>
        internal static OleDbException Z(Exception ex)
        {
            OleDbException oledb = ex as OleDbException;
            if (oledb != null)
                return oledb;
            string message = ex.Message;
            int kod = message.IndexOf("duplicate column name", StringComparison.OrdinalIgnoreCase) >= 0 ? DB_E_ERRORSOCCURRED : E_FAIL;
            return new OleDbException(message, kod, ex);
        }
    }
}
