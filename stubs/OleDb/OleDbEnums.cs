// Stand-in for System.Data.OleDb (Microsoft Jet OLE DB provider): OleDbType and OleDbSchemaGuid,
// the values the program (and the schema of columns) uses. The engine behind the stand-in is SQLite (see JetSql.cs).
using System;

namespace System.Data.OleDb
{
    /// <summary>
    /// Typy parametrów OLE DB; wartości jak w System.Data.OleDb (DATA_TYPE w schemacie kolumn).
    /// </summary>
    public enum OleDbType
    {
        Integer = 3,
        Double = 5,
        Date = 7,
        Boolean = 11,
        Binary = 128,
        WChar = 130,
        DBDate = 133,
        DBTime = 134,
        VarChar = 200,
        LongVarChar = 201,
        VarWChar = 202,
        LongVarWChar = 203,
        LongVarBinary = 205
    }

    /// <summary>
    /// Schematy, o które program pyta GetOleDbSchemaTable.
    /// </summary>
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }
}
