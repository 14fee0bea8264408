// Stand-in for System.Data.OleDb.OleDbDataReader over a SQLite reader. Jet has no 64-bit integers,
// so integer values come back as Int32; Yes/No columns come back as Boolean.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        private SqliteCommand _komenda;
        private SqliteDataReader _czytnik;
        private bool _jestWiersz;

        internal OleDbDataReader(SqliteCommand komenda, SqliteDataReader czytnik)
        {
            _komenda = komenda;
            _czytnik = czytnik;
        }

        public int FieldCount
        {
            get { return _czytnik.FieldCount; }
        }

        public bool HasRows
        {
            get { return _czytnik.HasRows; }
        }

        public bool Read()
        {
            _jestWiersz = _czytnik.Read();
            return _jestWiersz;
        }

        public string GetName(int ordinal)
        {
            return _czytnik.GetName(ordinal);
        }

        /// <summary>
        /// Indeks kolumny po nazwie; najpierw dokładnie, potem bez wielkości liter.
        /// </summary>
        public int GetOrdinal(string name)
        {
            for (int i = 0; i < _czytnik.FieldCount; i++)
                if (_czytnik.GetName(i) == name)
                    return i;
            for (int i = 0; i < _czytnik.FieldCount; i++)
                if (string.Equals(_czytnik.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public object GetValue(int ordinal)
        {
            if (_czytnik.IsDBNull(ordinal))
                return DBNull.Value;
            return JetSql.WartoscJet(_czytnik.GetValue(ordinal));
        }

        /// <summary>
        /// Typ kolumny wyniku: z deklaracji kolumny, a dla wyrażeń z wartości bieżącego wiersza.
        /// </summary>
        public Type GetFieldType(int ordinal)
        {
            Type typ = _czytnik.GetFieldType(ordinal);
            // If there is no current row, or the value is null, an untyped expression column stays
            // Object. The real reader takes the type from provider metadata, independent of the
            // rows.
            if ((typ == typeof(object) || string.IsNullOrEmpty(_czytnik.GetDataTypeName(ordinal))) && _jestWiersz && !_czytnik.IsDBNull(ordinal))
                typ = _czytnik.GetValue(ordinal).GetType();
            if (typ == typeof(long) || typ == typeof(short) || typ == typeof(byte))
                return typeof(int);
            return typ;
        }

        public void Close()
        {
            if (_czytnik == null)
                return;
            _czytnik.Close();
            _czytnik.Dispose();
            _czytnik = null;
            _komenda.Dispose();
            _komenda = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
