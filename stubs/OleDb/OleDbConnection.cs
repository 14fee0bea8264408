// Stand-in for System.Data.OleDb.OleDbConnection with the Microsoft Jet provider: an .mdb file is
// here a SQLite database, opened through Mono.Data.Sqlite. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private string _connectionString;
        private SqliteConnection _sqlite;
        internal OleDbTransaction AktywnaTransakcja;

        public OleDbConnection(string connectionString)
        {
            _connectionString = connectionString;
        }

        public ConnectionState State
        {
            get { return _sqlite != null ? ConnectionState.Open : ConnectionState.Closed; }
        }

        internal SqliteConnection Sqlite
        {
            get
            {
                if (_sqlite == null)
                    throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
                return _sqlite;
            }
        }

        /// <summary>
        /// Otwiera plik z "Data Source=" (ścieżka z ukośnikami wstecznymi). Brak pliku to błąd jak w Jet;
        /// tylko arkusz Excela ("Extended Properties=Excel ...") powstaje przy otwarciu.
        /// </summary>
        public void Open()
        {
            if (_sqlite != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");

            string plik = null;
            bool excel = false;
            // Only Data Source and Extended Properties are read, and the split on ';' does not
            // respect quoted values. The real class also requires a Provider keyword and throws
            // ArgumentException without one, whereas here Provider and every other keyword are
            // ignored.
            foreach (string czesc in (_connectionString ?? "").Split(';'))
            {
                int rowne = czesc.IndexOf('=');
                if (rowne < 0)
                    continue;
                string klucz = czesc.Substring(0, rowne).Trim();
                string wartosc = czesc.Substring(rowne + 1).Trim().Trim('"');
                if (string.Equals(klucz, "Data Source", StringComparison.OrdinalIgnoreCase))
                    plik = wartosc;
                else if (string.Equals(klucz, "Extended Properties", StringComparison.OrdinalIgnoreCase) && wartosc.StartsWith("Excel", StringComparison.OrdinalIgnoreCase))
                    excel = true;
            }
            if (string.IsNullOrEmpty(plik))
                throw new OleDbException("Could not find installable ISAM.", OleDbException.E_FAIL, null);

            plik = PlikNaDysku(plik.Replace('\\', '/'));
            if (!excel && !File.Exists(plik))
                throw new OleDbException("Could not find file '" + plik + "'.", OleDbException.E_FAIL, null);

            JetSql.Zarejestruj();
            SqliteConnection sqlite = new SqliteConnection("Data Source=" + plik + ";Version=3;Default Timeout=2");
            try
            {
                sqlite.Open();
            }
            catch (Exception ex)
            {
                sqlite.Dispose();
                throw OleDbException.Z(ex);
            }
            _sqlite = sqlite;
        }

        /// <summary>
        /// Nazwa pliku jak na dysku: Jet (Windows) otwiera plik bez względu na wielkość liter, a SQLite
        /// pod inną wielkością liter założyłby nowy, pusty plik.
        /// </summary>
        private static string PlikNaDysku(string plik)
        {
            string katalog = Path.GetDirectoryName(plik);
            if (string.IsNullOrEmpty(katalog) || !Directory.Exists(katalog))
                return plik;
            string nazwa = Path.GetFileName(plik);
            string inna = null;
            foreach (string istniejacy in Directory.GetFiles(katalog))
            {
                string nazwaIstniejacego = Path.GetFileName(istniejacy);
                if (nazwaIstniejacego == nazwa)
                    return plik;
                if (string.Equals(nazwaIstniejacego, nazwa, StringComparison.OrdinalIgnoreCase))
                    inna = Path.Combine(katalog, nazwaIstniejacego);
            }
            return inna ?? plik;
        }

        /// <summary>
        /// Zamknięcie wycofuje niezatwierdzoną transakcję, jak OLE DB.
        /// </summary>
        public void Close()
        {
            if (_sqlite == null)
                return;
            if (AktywnaTransakcja != null)
                AktywnaTransakcja.Rollback();
            _sqlite.Close();
            _sqlite.Dispose();
            _sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Jedna transakcja naraz na połączenie (Jet przez OLE DB nie zna równoległych).
        /// </summary>
        public OleDbTransaction BeginTransaction()
        {
            if (AktywnaTransakcja != null)
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            JetSql.Wykonaj(Sqlite, "BEGIN");
            AktywnaTransakcja = new OleDbTransaction(this);
            return AktywnaTransakcja;
        }

        /// <summary>
        /// Tabele użytkownika (Tables) lub ich kolumny (Columns) w kolejności kolumn OLE DB:
        /// TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, ... Ograniczenia: { katalog, schemat, tabela, typ/kolumna };
        /// nazwy porównywane bez wielkości liter.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            string tabela = restrictions != null && restrictions.Length > 2 ? restrictions[2] as string : null;
            string czwarte = restrictions != null && restrictions.Length > 3 ? restrictions[3] as string : null;

            List<string> tabele = new List<string>();
            using (SqliteCommand komenda = Sqlite.CreateCommand())
            {
                komenda.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%' ORDER BY name";
                using (SqliteDataReader czytnik = komenda.ExecuteReader())
                    while (czytnik.Read())
                    {
                        string nazwa = czytnik.GetString(0);
                        if (tabela == null || string.Equals(nazwa, tabela, StringComparison.OrdinalIgnoreCase))
                            tabele.Add(nazwa);
                    }
            }

            DataTable wynik = new DataTable(schema == OleDbSchemaGuid.Columns ? "Columns" : "Tables");
            wynik.Columns.Add("TABLE_CATALOG", typeof(string));
            wynik.Columns.Add("TABLE_SCHEMA", typeof(string));
            wynik.Columns.Add("TABLE_NAME", typeof(string));

            // Only the Tables and Columns GUIDs are answered and any other GUID throws
            // ArgumentException, whereas the real class supports many more schema rowsets.
            if (schema == OleDbSchemaGuid.Tables)
            {
                wynik.Columns.Add("TABLE_TYPE", typeof(string));
                wynik.Columns.Add("TABLE_GUID", typeof(Guid));
                wynik.Columns.Add("DESCRIPTION", typeof(string));
                wynik.Columns.Add("TABLE_PROPID", typeof(long));
                wynik.Columns.Add("DATE_CREATED", typeof(DateTime));
                wynik.Columns.Add("DATE_MODIFIED", typeof(DateTime));
                // Rows carry only the name and the type TABLE, with null GUID, description and
                // dates. Real Jet also lists SYSTEM TABLE, ACCESS TABLE and VIEW rows, unless the
                // fourth restriction filters them out.
                if (czwarte == null || czwarte == "TABLE")
                    foreach (string nazwa in tabele)
                        wynik.Rows.Add(null, null, nazwa, "TABLE");
            }
            else if (schema == OleDbSchemaGuid.Columns)
            {
                // The column list ends at CHARACTER_MAXIMUM_LENGTH, and GUID, PROPID and
                // COLUMN_FLAGS stay null. The real Columns rowset also has precision, scale, octet
                // length, description and further columns.
                wynik.Columns.Add("COLUMN_NAME", typeof(string));
                wynik.Columns.Add("COLUMN_GUID", typeof(Guid));
                wynik.Columns.Add("COLUMN_PROPID", typeof(long));
                wynik.Columns.Add("ORDINAL_POSITION", typeof(long));
                wynik.Columns.Add("COLUMN_HASDEFAULT", typeof(bool));
                wynik.Columns.Add("COLUMN_DEFAULT", typeof(string));
                wynik.Columns.Add("COLUMN_FLAGS", typeof(long));
                wynik.Columns.Add("IS_NULLABLE", typeof(bool));
                wynik.Columns.Add("DATA_TYPE", typeof(int));
                wynik.Columns.Add("TYPE_GUID", typeof(Guid));
                wynik.Columns.Add("CHARACTER_MAXIMUM_LENGTH", typeof(long));
                foreach (string nazwa in tabele)
                    using (SqliteCommand komenda = Sqlite.CreateCommand())
                    {
                        komenda.CommandText = "PRAGMA table_info(`" + nazwa + "`)";
                        using (SqliteDataReader czytnik = komenda.ExecuteReader())
                            while (czytnik.Read())
                            {
                                string kolumna = Convert.ToString(czytnik["name"]);
                                if (czwarte != null && !string.Equals(kolumna, czwarte, StringComparison.OrdinalIgnoreCase))
                                    continue;
                                string typ = Convert.ToString(czytnik["type"]);
                                object domyslna = czytnik["dflt_value"];
                                wynik.Rows.Add(null, null, nazwa, kolumna, null, null,
                                    Convert.ToInt64(czytnik["cid"]) + 1, !(domyslna is DBNull), domyslna is DBNull ? null : Convert.ToString(domyslna),
                                    null, Convert.ToInt64(czytnik["notnull"]) == 0, (int)JetSql.TypKolumny(typ), null, JetSql.DlugoscKolumny(typ));
                            }
                    }
            }
            else
                throw new ArgumentException("Unsupported schema: " + schema);
            return wynik;
        }
    }
}
