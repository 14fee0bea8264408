// Stand-in for System.Data.OleDb.OleDbCommand on Jet: the Jet SQL is translated to SQLite
// (JetSql.Tlumacz) and run on the connection's SQLite database.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            CommandText = cmdText;
            Connection = connection;
            Transaction = transaction;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        /// <summary>SQLite ma jedną transakcję na połączenie: polecenie jest w niej i bez tego pola.</summary>
        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// Liczba zmienionych wierszy; DDL (CREATE, ALTER, DROP) zwraca 0 jak Jet.
        /// </summary>
        public int ExecuteNonQuery()
        {
            int wynik = 0;
            foreach (SqliteCommand komenda in Przygotuj())
                using (komenda)
                {
                    try
                    {
                        int zmienione = komenda.ExecuteNonQuery();
                        if (!JetSql.CzyDDL(komenda.CommandText))
                            wynik += zmienione;
                    }
                    catch (Exception ex)
                    {
                        throw OleDbException.Z(ex);
                    }
                }
            return wynik;
        }

        /// <summary>
        /// Pierwsza kolumna pierwszego wiersza (liczby całkowite jako Int32) albo null, gdy wierszy brak.
        /// </summary>
        public object ExecuteScalar()
        {
            using (OleDbDataReader czytnik = ExecuteReader())
            {
                if (!czytnik.Read())
                    return null;
                return czytnik[0];
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            List<SqliteCommand> komendy = Przygotuj();
            // Przy kilku poleceniach wyniki daje ostatnie, poprzednie tylko się wykonują.
            for (int i = 0; i < komendy.Count - 1; i++)
                using (komendy[i])
                {
                    try { komendy[i].ExecuteNonQuery(); }
                    catch (Exception ex) { throw OleDbException.Z(ex); }
                }
            SqliteCommand ostatnia = komendy[komendy.Count - 1];
            try
            {
                return new OleDbDataReader(ostatnia, ostatnia.ExecuteReader());
            }
            catch (Exception ex)
            {
                ostatnia.Dispose();
                throw OleDbException.Z(ex);
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Tłumaczy tekst na polecenia SQLite i wiąże parametry po kolejności ich miejsc w tekście.
        /// </summary>
        private List<SqliteCommand> Przygotuj()
        {
            if (Connection == null)
                throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            if (string.IsNullOrEmpty(CommandText))
                throw new InvalidOperationException("ExecuteReader: CommandText property has not been initialized");

            int liczbaParametrow;
            List<string> polecenia = JetSql.Tlumacz(CommandText, out liczbaParametrow);
            if (liczbaParametrow > _parameters.Count)
                throw new OleDbException("No value given for one or more required parameters.", -2147217904, null);

            List<SqliteCommand> wynik = new List<SqliteCommand>();
            foreach (string polecenie in polecenia)
            {
                SqliteCommand komenda = Connection.Sqlite.CreateCommand();
                komenda.CommandText = polecenie;
                for (int i = 0; i < liczbaParametrow; i++)
                    if (polecenie.Contains(JetSql.NazwaParametru(i)))
                        komenda.Parameters.Add(new SqliteParameter(JetSql.NazwaParametru(i), _parameters[i].WartoscDoSqlite()));
                wynik.Add(komenda);
            }
            return wynik;
        }
    }
}
