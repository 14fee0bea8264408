// Stand-in for System.Data.OleDb.OleDbParameter and OleDbParameterCollection. Jet binds the
// parameters by position, whatever their names; the names only serve the indexers here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        private OleDbType _oleDbType = OleDbType.VarWChar;
        private bool _typUstawiony;

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            // OleDbType then still reads VarWChar whatever the value is, whereas the real class
            // infers it from the value (Integer for an int, for example).
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size)
            : this(name, dataType)
        {
            Size = size;
        }

        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
            : this(name, dataType, size)
        {
            SourceColumn = srcColumn;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public int Size { get; set; }
        public bool IsNullable { get; set; }
        /// <summary>Kolumna DataRow, z której OleDbDataAdapter.Update bierze wartość.</summary>
        public string SourceColumn { get; set; }

        public OleDbType OleDbType
        {
            get { return _oleDbType; }
            set { _oleDbType = value; _typUstawiony = true; }
        }

        /// <summary>
        /// Wartość jak ją zapisałby Jet w kolumnie typu parametru: tekst zamieniony na liczbę w bieżącej
        /// kulturze, DBDate bez godziny, daty jako tekst ISO, Tak/Nie jako 1/0.
        /// </summary>
        internal object WartoscDoSqlite()
        {
            return JetSql.Wartosc(Value, _typUstawiony ? (OleDbType?)_oleDbType : null);
        }
    }

    public sealed class OleDbParameterCollection : IEnumerable
    {
        private readonly List<OleDbParameter> _lista = new List<OleDbParameter>();

        public int Count
        {
            get { return _lista.Count; }
        }

        public OleDbParameter this[int index]
        {
            get { return _lista[index]; }
        }

        public OleDbParameter this[string parameterName]
        {
            get
            {
                foreach (OleDbParameter p in _lista)
                    if (string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                        return p;
                throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + parameterName + "' is not contained by this OleDbParameterCollection.");
            }
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            // A null, or a parameter already held by another collection, is stored as given. The
            // real collection throws ArgumentNullException or ArgumentException in those cases.
            _lista.Add(value);
            return value;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return Add(new OleDbParameter(parameterName, oleDbType));
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size)
        {
            return Add(new OleDbParameter(parameterName, oleDbType, size));
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size, string sourceColumn)
        {
            return Add(new OleDbParameter(parameterName, oleDbType, size, sourceColumn));
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public void Clear()
        {
            _lista.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _lista.GetEnumerator();
        }
    }
}
