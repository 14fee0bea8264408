// Stand-in for System.Data.OleDb.OleDbTransaction: a SQLite transaction on the connection. Like
// OLE DB, Connection is null once the transaction is committed or rolled back.
using System;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : IDisposable
    {
        private OleDbConnection _connection;

        internal OleDbTransaction(OleDbConnection connection)
        {
            _connection = connection;
        }

        public OleDbConnection Connection
        {
            get { return _connection; }
        }

        public void Commit()
        {
            Zakoncz("COMMIT");
        }

        public void Rollback()
        {
            Zakoncz("ROLLBACK");
        }

        private void Zakoncz(string polecenie)
        {
            if (_connection == null)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            OleDbConnection connection = _connection;
            _connection = null;
            connection.AktywnaTransakcja = null;
            JetSql.Wykonaj(connection.Sqlite, polecenie);
        }

        /// <summary>
        /// Niezakończona transakcja jest wycofywana.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
                Rollback();
        }
    }
}
