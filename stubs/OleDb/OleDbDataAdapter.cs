// Stand-in for System.Data.OleDb.OleDbDataAdapter and OleDbCommandBuilder: Fill reads the select
// into a DataTable; Update sends added, changed and deleted rows through InsertCommand,
// UpdateCommand and DeleteCommand, taking parameter values from their SourceColumn. A command
// builder makes the INSERT for the table of the select when the adapter has none.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        internal OleDbCommandBuilder Builder;

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand InsertCommand { get; set; }
        public OleDbCommand UpdateCommand { get; set; }
        public OleDbCommand DeleteCommand { get; set; }

        /// <summary>
        /// Dopisuje wiersze wyniku do tabeli; brakujące kolumny dodaje (powtórzona nazwa dostaje numer,
        /// np. Nam_ID1). Wiersze są niezmienione (AcceptChanges). Zwraca liczbę wierszy.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            int liczba = 0;
            using (OleDbDataReader czytnik = SelectCommand.ExecuteReader())
            {
                bool jest = czytnik.Read();
                DataColumn[] kolumny = new DataColumn[czytnik.FieldCount];
                for (int i = 0; i < czytnik.FieldCount; i++)
                {
                    string nazwa = czytnik.GetName(i);
                    DataColumn kolumna = dataTable.Columns.Contains(nazwa) ? dataTable.Columns[nazwa] : null;
                    if (kolumna != null && Array.IndexOf(kolumny, kolumna) >= 0)
                    {
                        int n = 1;
                        while (dataTable.Columns.Contains(nazwa + n))
                            n++;
                        nazwa = nazwa + n;
                        kolumna = null;
                    }
                    if (kolumna == null)
                        kolumna = dataTable.Columns.Add(nazwa, czytnik.GetFieldType(i));
                    kolumny[i] = kolumna;
                }

                dataTable.BeginLoadData();
                while (jest)
                {
                    // Each result row is added as a new row. When the table has a primary key, the
                    // real adapter instead refreshes the existing row with the same key.
                    DataRow wiersz = dataTable.NewRow();
                    for (int i = 0; i < kolumny.Length; i++)
                        wiersz[kolumny[i]] = czytnik.GetValue(i);
                    dataTable.Rows.Add(wiersz);
                    wiersz.AcceptChanges();
                    liczba++;
                    jest = czytnik.Read();
                }
                dataTable.EndLoadData();
            }
            return liczba;
        }

        /// <summary>
        /// Zapisuje zmiany tabeli wiersz po wierszu; zwraca liczbę zmienionych wierszy w bazie.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            int wynik = 0;
            foreach (DataRow wiersz in new List<DataRow>(dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted)))
            {
                OleDbCommand komenda;
                DataRowVersion wersja = DataRowVersion.Current;
                // Only an INSERT can come from the command builder. The real builder also
                // generates UPDATE and DELETE commands when the select has a key.
                if (wiersz.RowState == DataRowState.Added)
                    komenda = InsertCommand ?? (Builder != null ? Builder.GetInsertCommand() : null);
                else if (wiersz.RowState == DataRowState.Modified)
                    komenda = UpdateCommand;
                else
                {
                    komenda = DeleteCommand;
                    wersja = DataRowVersion.Original;
                }
                if (komenda == null)
                    throw new InvalidOperationException("Update requires a valid " + (wiersz.RowState == DataRowState.Added ? "InsertCommand" : wiersz.RowState == DataRowState.Modified ? "UpdateCommand" : "DeleteCommand") + " when passed DataRow collection with " + wiersz.RowState + " rows.");

                foreach (OleDbParameter parametr in komenda.Parameters)
                    if (!string.IsNullOrEmpty(parametr.SourceColumn))
                        parametr.Value = wiersz[parametr.SourceColumn, wersja];
                // A result of 0 rows is simply summed. For an update or delete that affects no
                // rows, the real adapter throws DBConcurrencyException.
                wynik += komenda.ExecuteNonQuery();
                wiersz.AcceptChanges();
            }
            return wynik;
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbCommandBuilder : IDisposable
    {
        private readonly OleDbDataAdapter _adapter;
        private OleDbCommand _insert;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            _adapter = adapter;
            adapter.Builder = this;
        }

        /// <summary>
        /// INSERT do tabeli z "SELECT ... FROM tabela", ze wszystkimi jej kolumnami poza autonumerem.
        /// </summary>
        public OleDbCommand GetInsertCommand()
        {
            if (_insert != null)
                return _insert;
            OleDbCommand select = _adapter.SelectCommand;
            Match tabela = Regex.Match(select.CommandText, @"\bFROM\s+[`\[]?([^`\]\s;,]+)", RegexOptions.IgnoreCase);
            if (!tabela.Success)
                throw new InvalidOperationException("Dynamic SQL generation is not supported against multiple base tables.");

            StringBuilder kolumny = new StringBuilder();
            StringBuilder wartosci = new StringBuilder();
            OleDbCommand insert = new OleDbCommand(null, select.Connection, select.Transaction);
            // Every column of the table except autonumbers goes into the INSERT, whereas the real
            // builder uses only the columns returned by the select.
            DataTable schemat = select.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tabela.Groups[1].Value, null });
            foreach (DataRow kolumna in schemat.Rows)
            {
                string nazwa = (string)kolumna["COLUMN_NAME"];
                if (JetSql.CzyAutonumer(select.Connection, tabela.Groups[1].Value, nazwa))
                    continue;
                kolumny.Append(kolumny.Length > 0 ? "," : "").Append("`" + nazwa + "`");
                wartosci.Append(wartosci.Length > 0 ? "," : "").Append("?");
                insert.Parameters.Add(new OleDbParameter("p" + insert.Parameters.Count, (OleDbType)(int)kolumna["DATA_TYPE"], 0, nazwa));
            }
            insert.CommandText = "INSERT INTO `" + tabela.Groups[1].Value + "` (" + kolumny + ") VALUES (" + wartosci + ")";
            _insert = insert;
            return insert;
        }

        public void Dispose()
        {
            if (_adapter.Builder == this)
                _adapter.Builder = null;
        }
    }
}
