/*
 * Gives one Jet .mdb results file, opened over OLE DB, the operations a meter-data window needs.
 * It reads which meters have data from the `_Tester` table, builds a tree of measurement functions
 * for the chosen meter, loads one function's rows into a DataTable, imports rows from another .mdb
 * file, and exports selected grid rows to .xls or .txt. The constructor opens the connection; for
 * TelbetorMeter files it also adjusts a few columns and loads the meter list. PokazMiernik must
 * run before PokazFunkcje and Aktualizuj, because it sets the current meter and its table name,
 * which both of them read. Database commands on the shared connection join whatever transaction
 * the GetTransaction handler returns, and Close must be the last call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;




namespace MeterDataWindow
{
    /// <summary>
    /// Keeps one open connection for the whole life of the object, plus the "current meter" state
    /// (_AktualnyMiernik, _AktywnaTabela, Dane) that the tree, query and export methods share.
    /// </summary>
    class Wyniki
    {

        #region zmienne
        /// <summary>
        /// Localized texts loaded once in the constructor, each with an English fallback; _All is
        /// the caption of the root tree node.
        /// </summary>
        string _All;
        /// <summary>
        /// Shown when the constructor fails to open or prepare the file.
        /// </summary>
        string _OpenFileError;
        /// <summary>
        /// Shown by Aktualizuj when its UPDATE fails.
        /// </summary>
        string _ErrorWriteData;
        
        /// <summary>
        /// Result of the latest PokazFunkcje call. Each call disposes it and puts a new table in
        /// its place, so code that keeps a reference from the DataTable property must read the
        /// property again afterwards; PokazMiernik only clears its rows.
        /// </summary>
        System.Data.DataTable Dane;
        /// <summary>
        /// Table name for the current meter, taken from DajTabeleDoMiernika in PokazMiernik or
        /// PokazMiernikPAT. It stays null until one of those runs, and Aktualizuj and the `Nazwa`
        /// column step of PokazFunkcje splice it straight into SQL.
        /// </summary>
        string _AktywnaTabela;

        /// <summary>
        /// zwraca typ miernika
        /// </summary>
        public TypyMiernikow GetTypMiernika { get { return _AktualnyMiernik; } }
        /// <summary>
        /// Path given to the constructor; used only to build the default names of export files.
        /// </summary>
        private string _plik = "";
        public string Plik { get { return _plik; } }

        /// <summary>
        /// Holds the enum default until PokazMiernik runs. It picks the tree layout, the SQL that
        /// PokazFunkcje gets, and the sheet and file names used by the exports.
        /// </summary>
        TypyMiernikow _AktualnyMiernik;
        /// <summary>
        /// Meters listed in `_Tester` of this file, one entry per row, unknown types left out. It
        /// stays null until ListaTabel runs (the constructor calls it only for TelbetorMeter
        /// files), and the import methods read it directly.
        /// </summary>
        public List<Mierniki> ListaOdczytanychMiernikow;
        public string AktualnyMiernik { get { return _TelbetorMeter.DajStringNazwyMiernika(_AktualnyMiernik); } }
        /// <summary>
        /// Every read calls ListaTabel, so each access queries `_Tester` again and refreshes the
        /// shared list before the names are built. Two rows of the same type give the same name
        /// twice.
        /// </summary>
        public List<string> SpisOdczytanychMiernikow
        {
            get
            {
                ListaTabel();
                List<string> ret = new List<string>();
                if (ListaOdczytanychMiernikow!=null)
                foreach (var z in ListaOdczytanychMiernikow)
                {
                    ret.Add(_TelbetorMeter.DajStringNazwyMiernika(z.miernik));
                }
                return ret;
            }
        }

        /// <summary>
        /// Same refresh as above, with the serial appended: a row with serial 123 becomes
        /// "&lt;name&gt; (SN:123)".
        /// </summary>
        public List<string> SpisOdczytanychMiernikowWithSN
        {
            get
            {
                ListaTabel();
                List<string> ret = new List<string>();
                if (ListaOdczytanychMiernikow != null)
                    foreach (var z in ListaOdczytanychMiernikow)
                    {
                        ret.Add(_TelbetorMeter.DajStringNazwyMiernika(z.miernik) + " (SN:" + z.sn + ")");
                    }
                return ret;
            }
        }

        /// <summary>
        /// Returns the current Dane reference, which PokazFunkcje and
        /// PokazFunkcjeSpecialMIC2510_AutoISO_Wire replace on every call.
        /// </summary>
        public DataTable DataTable { get { return Dane; } }

        /// <summary>
        /// Opened in the constructor and set to null by Close; every query in the class runs on it
        /// except the import's read of the source file.
        /// </summary>
        private OleDbConnection _connection;
        public OleDbConnection Connection { get { return _connection; } }


        /// <summary>
        /// The owner of this object supplies the transaction that commands should join. If several
        /// handlers are attached, the multicast call returns the result of the last one.
        /// </summary>
        public delegate OleDbTransaction OnGettransactionEventDelegate();
        public event OnGettransactionEventDelegate GetTransaction;

        /// <summary>
        /// Parent window for the import progress form, the save dialogs and the message boxes; the
        /// progress form also uses its size and position to place itself.
        /// </summary>
        private Form Owner;

        /// <summary>
        /// Pobiera transakcję dla tej funkcji - jesli nie jest ustawiona to domyślnie jest zwaracane NULL
        /// </summary>
        OleDbTransaction TransactionUndo
        {
            get
            {
                // With no handler the commands get a null Transaction and run on their own. While
                // a local transaction is pending on the connection, OLE DB commands have to carry
                // it, so a handler that has opened one on this connection should return it.
                if (GetTransaction != null)
                    return GetTransaction();
                else
                    return null;
            }
        }

        /// <summary>
        /// Meter type the file was opened for; only TelbetorMeter triggers the column changes and
        /// the meter list load in the constructor.
        /// </summary>
        internal SelroVo.MeterTyp TypMiernika
        {
            get { return _typMiernika; }
        }
        
        SelroVo.MeterTyp _typMiernika;
        #endregion
        #region metody
        /// <summary>
        /// Konstruktoropdczyt miernika
        /// </summary>
        /// <param name="plik">Ścieżka pliku *.mdb do odczytu</param>
        /// <param name="owner">"okno referencyjne"</param>
        public Wyniki(string plik, Form owner, SelroVo.MeterTyp typ)
        {
            // Owner and type are stored before the try block, so they stay set even if opening the
            // file fails.
            Owner = owner;
            _typMiernika = typ;
            try
            {
                // The error texts are read before the connection opens, so the catch below already
                // has its message if the open fails.
                _OpenFileError = OknoDanych.napisy.ReadString("OknoDanych", "_OpenFileError", "Error open file");
                _All = OknoDanych.napisy.ReadString("OknoDanych", "_All", "---");
                _ErrorWriteData = OknoDanych.napisy.ReadString("OknoDanych", "_ErrorWriteData", "Error in write data");
                // Jet 4.0 provider string with the path appended as given; a path containing ';'
                // would split the connection string.
                _connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + plik);
                // The path is stored before Open, so Plik and the export file names still have it
                // if Open throws.
                _plik = plik;
                _connection.Open();
                // The column changes run before ListaTabel. Files opened for any other type skip
                // both, which leaves ListaOdczytanychMiernikow null until a Spis property or
                // ListaTabel is used.
                if (TypMiernika == SelroVo.MeterTyp.TelbetorMeter)
                {
                    UpdateFileStructure();

                    ListaTabel();
                }
            }
            catch
            {
                // Any failure only shows a message. The object is still created, possibly with an
                // unopened connection, and the caller gets no sign of it.
                MessageBox.Show(_OpenFileError);
            }
        }

        /// <summary>
        /// zamknięcie pliku
        /// </summary>
        public void Close()
        {
            // After Close the field is null, so a second Close or any later database call throws
            // NullReferenceException.
            _connection.Close();
            _connection.Dispose();
            _connection = null;
        }

        /// <summary>
        /// Runs five independent schema steps, each in its own transaction. A step that fails, for
        /// example because its new column already exists or its table is missing, is rolled back
        /// and the next step still runs, so calling this on every open leaves files that are
        /// already up to date unchanged. BeginTransaction sits outside the try blocks, so a failure
        /// there goes up to the constructor's catch.
        /// </summary>
        void UpdateFileStructure()
        {
            OleDbTransaction transaction = null;
            transaction = _connection.BeginTransaction();
            try
            {
                // Renames a column of `MPI520` in three statements: add the new TEXT(15) column,
                // copy the old values into it, drop the old column.
                var c_zmiana = new OleDbCommand("ALTER TABLE `MPI520` ADD COLUMN `RCD_TA05XIDNDCMINUS` TEXT(15)", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                c_zmiana = new OleDbCommand("UPDATE `MPI520` SET `RCD_TA05XIDNDCMINUS` = `RCD_TA05XIDNDCMINU`", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                c_zmiana = new OleDbCommand("ALTER TABLE `MPI520` DROP COLUMN `RCD_TA05XIDNDCMINU`", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                // Commit comes only after all three statements succeed, so a partial rename never
                // becomes permanent.
                transaction.Commit();
            }
            catch
            {
                // This is also the path taken on files that already have `RCD_TA05XIDNDCMINUS`,
                // because the ADD COLUMN fails there; the rollback keeps the old column and its
                // data as they were.
                transaction.Rollback();
            }
            transaction.Dispose();
            // A fresh transaction per step, so a failure in `MPI51X` (for example a file without
            // that table) does not undo the `MPI520` step that was just committed.
            transaction = _connection.BeginTransaction();
            try
            {
                // Same three-statement rename, applied to `MPI51X`.
                var c_zmiana = new OleDbCommand("ALTER TABLE `MPI51X` ADD COLUMN `RCD_TA05XIDNDCMINUS` TEXT(15)",_connection,transaction);
                c_zmiana.ExecuteNonQuery();
                c_zmiana = new OleDbCommand("UPDATE `MPI51X` SET `RCD_TA05XIDNDCMINUS` = `RCD_TA05XIDNDCMINU`", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                c_zmiana = new OleDbCommand("ALTER TABLE `MPI51X` DROP COLUMN `RCD_TA05XIDNDCMINU`", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
            }
            transaction.Dispose();
            transaction = _connection.BeginTransaction();
            try
            {
                // Same pattern for `ZLL_UL` in `MPI520`, with the new column as TEXT(255).
                var c_zmiana = new OleDbCommand("ALTER TABLE `MPI520` ADD COLUMN `ZLL_ULL` TEXT(255)", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                c_zmiana = new OleDbCommand("UPDATE `MPI520` SET `ZLL_ULL` = `ZLL_UL`", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                c_zmiana = new OleDbCommand("ALTER TABLE `MPI520` DROP COLUMN `ZLL_UL`", _connection, transaction);
                c_zmiana.ExecuteNonQuery();

                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
            }
            transaction.Dispose();

            // Earlier transaction is disposed above before this one starts; only one is active at
            // a time on the connection.
            transaction = _connection.BeginTransaction();
            try
            {
                // Adds eight TEXT(255) time-stamp columns to `MPI520` in a single ALTER TABLE. If
                // the statement fails, for example because the columns exist already, it is rolled
                // back as a whole.
                var c_zmiana = new OleDbCommand("ALTER TABLE `MPI520` ADD COLUMN `ZLNLL_MEASUREMENT_TIME_STAMP` TEXT(255),`ZLPE_MEASUREMENT_TIME_STAMP` TEXT(255),`ZLPERCD_MEASUREMENT_TIME_STAMP` TEXT(255),`RE_MEASUREMENT_TIME_STAMP` TEXT(255),`RCD_MEASUREMENT_TIME_STAMP` TEXT(255),`RISO_MEASUREMENT_TIME_STAMP` TEXT(255),`RCONT_MEASUREMENT_TIME_STAMP` TEXT(255),`AUTOISO_MEASUREMENT_TIME_STAMP` TEXT(255)", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
            }
            transaction.Dispose();

            transaction = _connection.BeginTransaction();
            try
            {
                // The same time-stamp columns for `MPI525_level1`, seven of them, with no AUTOISO
                // column.
                var c_zmiana = new OleDbCommand("ALTER TABLE `MPI525_level1` ADD COLUMN `ZLNLL_MEASUREMENT_TIME_STAMP` TEXT(255),`ZLPE_MEASUREMENT_TIME_STAMP` TEXT(255),`ZLPERCD_MEASUREMENT_TIME_STAMP` TEXT(255),`RE_MEASUREMENT_TIME_STAMP` TEXT(255),`RCD_MEASUREMENT_TIME_STAMP` TEXT(255),`RISO_MEASUREMENT_TIME_STAMP` TEXT(255),`RCONT_MEASUREMENT_TIME_STAMP` TEXT(255)", _connection, transaction);
                c_zmiana.ExecuteNonQuery();
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
            }
            transaction.Dispose();
        }

        public void DodajDane()
        {


        }


        public void NadpiszDane()
        {
           
        }

        public void WstawDane(DataGridViewRow wiersz)
        {


        }

        /// <summary>
        /// Aktualizuj informację o źródle danych
        /// </summary>
        public void Aktualizuj(string ID, string wartosc)
        {
            // Writes the user's label into the `Nazwa` column of the current meter's table for one
            // row; _AktywnaTabela must have been set by PokazMiernik first.
            try
            {

                // OLE DB binds parameters by position, not by name, so the two Add calls below
                // must stay in the same order as the placeholders in the text: name first, then
                // ID.
                OleDbCommand command = new OleDbCommand(" UPDATE " + _AktywnaTabela + " SET [Nazwa] = [@Nazwa] WHERE [ID] =  [@ID]", _connection);
                command.Parameters.Add("@Nazwa", OleDbType.VarChar, 50).Value = wartosc;
                // ID arrives as a string but is bound as Integer; a non-numeric value fails when
                // the command executes and ends in the catch below.
                command.Parameters.Add("@ID", OleDbType.Integer, 10).Value = ID;
                // Joins the caller's transaction, so the change can be committed or rolled back
                // with the rest of the caller's work.
                command.Transaction = TransactionUndo;
                command.ExecuteNonQuery();
            }
            catch
            {
                // Every failure ends here with a message only; the caller is not told whether the
                // row changed.
                MessageBox.Show(_ErrorWriteData);
            }
        }

        /// <summary>
        /// pobierz liste tabel - funkcji jakie dany miernik potrafi wyssać
        /// </summary>
        public List<Mierniki> ListaTabel()
        {
            // Reader is declared outside the try so the catch can close it.
            OleDbDataReader dr=null;
            try
            {
                
                // The existing list is cleared and refilled rather than replaced, so code holding
                // the same instance sees the refreshed contents.
                if (ListaOdczytanychMiernikow == null) ListaOdczytanychMiernikow = new List<Mierniki>();
                ListaOdczytanychMiernikow.Clear();
                // `_Tester` has one row per meter stored in the file.
                OleDbCommand command = new OleDbCommand("SELECT * FROM _Tester", _connection);
                command.Transaction = TransactionUndo;
                dr = command.ExecuteReader();
                while (dr.Read())
                {
                    // Both `Tester` and `Serial` are read; a `_Tester` table without a `Serial`
                    // column throws here and the method returns null.
                    var mier = new Mierniki(_TelbetorMeter.DajTypMiernika(dr["Tester"].ToString()),dr["Serial"].ToString());
                    // Tester names that DajTypMiernika does not recognise map to EMPTY and are
                    // skipped.
                    if (mier.miernik != TypyMiernikow.EMPTY)
                    {
                        ListaOdczytanychMiernikow.Add(mier);
                    }
                }
                dr.Close();
                dr.Dispose();
                dr = null;
                // Returns the field itself, not a copy, so changes by the caller affect the shared
                // list.
                return ListaOdczytanychMiernikow;
            }
            catch{
                // On failure the result is null, but the field keeps the rows read before the
                // error, since it was cleared at the start.
                if( dr!=null)dr.Close();
                return null;
            }
        }

        /// <summary>
        /// True only when `LOGGERMPI51X` exists and has at least one row; any database error, such
        /// as a missing table, counts as false.
        /// </summary>
        private bool LoggerDataIsPresset()
        {
            try
            {
                int count = 0;
                OleDbCommand command = new OleDbCommand("SELECT COUNT(*) FROM `LOGGERMPI51X`",_connection);
                command.Transaction = TransactionUndo;
                // The scalar is turned into text and parsed, so null or a value that does not
                // parse as int both count as zero rows.
                Object x = command.ExecuteScalar();
                if (x != null)
                {
                    if (!int.TryParse(x.ToString(), out count)) count = 0;
                }
                return count > 0;
            }
            catch { return false; }
            
        }



        /// <summary>
        /// Adds a LOGGER branch with six leaf nodes (U, I, P, Q, S, cos φ), but only for MPI508 and
        /// MPI510_MPI511 files whose logger table has rows. The branch is added to the collection
        /// passed in, so it ends up next to the root node, not under it.
        /// </summary>
        private void StworzDrzewoFunkcjiLoggeraMPI51X(TreeNodeCollection Nodes)
        {
            if (_AktualnyMiernik == TypyMiernikow.MPI508 || _AktualnyMiernik == TypyMiernikow.MPI510_MPI511)
            {
                if (LoggerDataIsPresset())
                {
                    TreeNode logger = Nodes.Add("_MPI51X_Logger", "LOGGER", 0);
                    logger.Nodes.Add("_MPI51X_Logger_U", "U", 2);
                    logger.Nodes.Add("_MPI51X_Logger_I", "I", 2);
                    logger.Nodes.Add("_MPI51X_Logger_P", "P", 2);
                    logger.Nodes.Add("_MPI51X_Logger_Q", "Q", 2);
                    logger.Nodes.Add("_MPI51X_Logger_S", "S", 2);
                    logger.Nodes.Add("_MPI51X_Logger_cosFi", "cos φ", 2);
                }
            }
        }

        /// <summary>
        /// Wypełnia drzewo funkcjami i podfunkcjami z alokacjami węzłów
        /// </summary>
        /// <param name="Nodes"></param>
        public void StworzDrzewoFunkcji(TreeNodeCollection Nodes)
        {
            try
            {
                // The collection is cleared first, so each call rebuilds the tree from scratch for
                // the current meter.
                Nodes.Clear();
                // Each Add call takes a key, a caption and an image index; in this method index 0
                // marks the root, 1 a group and 2 a leaf.
                TreeNode node = Nodes.Add("ALL", _All, 0);
                // For MPI525 the root caption is the enum name instead of the localized text.
                if (_AktualnyMiernik == TypyMiernikow.MPI525)
                {
                    node.Text = TypyMiernikow.MPI525.ToString();
                }

                // A meter type with no case here, such as PAT80X set by PokazMiernikPAT, ends with
                // the root node alone.
                switch (_AktualnyMiernik)
                {
                    case TypyMiernikow.MPI510_MPI511:
                    // MPI508 shares the MPI510_MPI511 layout and keys.
                    case TypyMiernikow.MPI508:
                        TreeNode ZPh = node.Nodes.Add("_MPI510_Z_Z", "Z", 1);
                        ZPh.Nodes.Add("_MPI510_Z_LNL", "Z L-N, Z-LL", 2);
                        ZPh.Nodes.Add("_MPI510_Z_LPE", "Z L-PE", 2);
                        ZPh.Nodes.Add("_MPI510_ZLPERCD", "Z L-PE [RCD]", 2);
                        node.Nodes.Add("MPI510_Re", "Re", 2);
                        node.Nodes.Add("MPI510_RCD", "RCD", 2);
                        // Riso group with eleven conductor-pair leaves.
                        TreeNode Riso = node.Nodes.Add("MPI510_Riso", "Riso", 1);
                        Riso.Nodes.Add("MPI510_Riso1", "Riso L-L (Riso)", 2);
                        Riso.Nodes.Add("MPI510_RisoNPE", "Riso N-PE", 2);
                        Riso.Nodes.Add("MPI510_RisoL1N", "Riso L1-N", 2);
                        Riso.Nodes.Add("MPI510_RisoL2N", "Riso L2-N", 2);
                        Riso.Nodes.Add("MPI510_RisoL3N", "Riso L3-N", 2);
                        Riso.Nodes.Add("MPI510_RisoL1L2", "Riso L1-L2", 2);
                        Riso.Nodes.Add("MPI510_RisoL3L1", "Riso L3-L1", 2);
                        Riso.Nodes.Add("MPI510_RisoL2L3", "Riso L2-L3", 2);
                        Riso.Nodes.Add("MPI510_RisoL1PE", "Riso L1-PE", 2);
                        Riso.Nodes.Add("MPI510_RisoL2PE", "Riso L2-PE", 2);
                        Riso.Nodes.Add("MPI510_RisoL3PE", "Riso L3-PE", 2);
                        node.Nodes.Add("MPI510_R200", "R +/- 200mA", 2);
                        // Called with Nodes, not node, which is why the logger branch becomes a
                        // sibling of the root.
                        StworzDrzewoFunkcjiLoggeraMPI51X(Nodes);
                        break;
                    case TypyMiernikow.MPI505:
                        // MPI505 reuses the Z group shape of MPI510 under its own keys.
                        TreeNode ZPh505 = node.Nodes.Add("_MPI505_Z_Z", "Z", 1);
                        ZPh505.Nodes.Add("_MPI505_Z_LNL", "Z L-N, Z-LL", 2);
                        ZPh505.Nodes.Add("_MPI505_Z_LPE", "Z L-PE", 2);
                        ZPh505.Nodes.Add("_MPI505_ZLPERCD", "Z L-PE [RCD]", 2);
                        node.Nodes.Add("_MPI505_Rcont", "Rcont", 2);
                        node.Nodes.Add("_MPI505_RCD", "RCD", 2);
                        node.Nodes.Add("_MPI505_Riso1", "Riso L-L (Riso)", 2);
                        break;
                    case TypyMiernikow.MPI520:
                        node.Nodes.Add("_MPI520_Z_LNL", "Z L-N, Z-LL", 2);
                        node.Nodes.Add("_MPI520_Z_LPE", "Z L-PE", 2);
                        node.Nodes.Add("_MPI520_ZLPERCD", "Z L-PE [RCD]", 2);
                        node.Nodes.Add("MPI520_Re", "Re", 2);
                        node.Nodes.Add("MPI520_RCD", "RCD", 2);
                        node.Nodes.Add("MPI520_RisoLL", "Riso L-L (Riso)", 2);
                        node.Nodes.Add("MPI520_RisoAutoISO", "Riso AUTO-ISO", 2);
                        node.Nodes.Add("MPI520_R200", "R +/- 200mA", 2);
                        break;
                    // MPI525 has the same flat leaf list as MPI520 under its own keys.
                    case TypyMiernikow.MPI525:
                        node.Nodes.Add("_MPI525_Z_LNL", "Z L-N, Z-LL", 2);
                        node.Nodes.Add("_MPI525_Z_LPE", "Z L-PE", 2);
                        node.Nodes.Add("_MPI525_ZLPERCD", "Z L-PE [RCD]", 2);
                        node.Nodes.Add("MPI525_Re", "Re", 2);
                        node.Nodes.Add("MPI525_RCD", "RCD", 2);
                        node.Nodes.Add("MPI525_RisoLL", "Riso L-L (Riso)", 2);
                        node.Nodes.Add("MPI520_RisoAutoISO", "Riso AUTO-ISO", 2);
                        node.Nodes.Add("MPI525_R200", "R +/- 200mA", 2);
                        break;
                    case TypyMiernikow.MPI502:
                        TreeNode MP_ZPh = node.Nodes.Add("_MPI502_Z_Z", "Z", 1);
                        MP_ZPh.Nodes.Add("_MPI502_Z_LNL", "Z L-N, Z-LL", 2);
                        MP_ZPh.Nodes.Add("_MPI502_Z_LPE", "Z L-PE", 2);
                        MP_ZPh.Nodes.Add("_MPI502_ZLPERCD", "Z L-PE [RCD]", 2);
                        node.Nodes.Add("_MPI502_Rcont", "Rcont", 2);
                        node.Nodes.Add("_MPI502_RCD", "RCD", 2);
                        break;
                    case TypyMiernikow.MZC304:
                        TreeNode Z_ZPh = node.Nodes.Add("_MZC304_Z_Z", "Z", 1);
                        Z_ZPh.Nodes.Add("_MZC304_Z_LNL", "Z L-N, Z-LL", 2);
                        Z_ZPh.Nodes.Add("_MZC304_Z_LPE", "Z L-PE", 2);
                        Z_ZPh.Nodes.Add("_MZC304_ZLPERCD", "Z L-PE [RCD]", 2);
                        node.Nodes.Add("_MZC304_Rcont", "Rcont", 2);
                        break;
                    case TypyMiernikow.MZC305:
                    // MZC305 and MZC306 share one layout.
                    case TypyMiernikow.MZC306:
                        node.Nodes.Add("_MZC305_306_Z_LL", "Z L-L", 2);
                        node.Nodes.Add("_MZC305_306_Z_LN", "Z L-N", 2);
                        node.Nodes.Add("_MZC305_306_ZLPE", "Z L-PE", 2);
                        node.Nodes.Add("_MZC305_306_ZLPERCD", "Z L-PE [RCD]", 2);
                        break;
                    case TypyMiernikow.MRP200:
                        node.Nodes.Add("_MRP200_F_RsIk", "Rs/Ik", 2);
                        node.Nodes.Add("_MRP200_F_IaRe", "Ia/Ra", 2);
                        node.Nodes.Add("_MRP200_ta_Ub", "ta/Ub", 2);
                        break;
                    case TypyMiernikow.MRP201:
                        node.Nodes.Add("_MRP201_ta_Ub", "ta/Ub", 2);
                        node.Nodes.Add("_MRP201_IaRe", "Ia/Ra", 2);
                        node.Nodes.Add("_MRP201_Auto", "Auto", 2);
                        break;
                    case TypyMiernikow.MZC303E:
                        node.Nodes.Add("MZC303E_Z", "Z", 2);
                        node.Nodes.Add("MZC303E_ZRCD", "Z (RCD)", 2);
                        break;
                    case TypyMiernikow.MZC310S:
                        node.Nodes.Add("MZC310S_Z2P", "Z/2P", 2);
                        node.Nodes.Add("MZC310S_Z4P", "Z/4P", 2);
                        break;


                    case TypyMiernikow.MIC5000:
                        node.Nodes.Add("MIC5000_250", "Riso (250V)", 2);
                        node.Nodes.Add("MIC5000_500", "Riso (500V)", 2);
                        node.Nodes.Add("MIC5000_1000", "Riso (1000V)", 2);
                        node.Nodes.Add("MIC5000_2500", "Riso (2500V)", 2);
                        node.Nodes.Add("MIC5000_5000", "Riso (5000V)", 2);
                        break;
                    case TypyMiernikow.MMR600_MMR610:
                        node.Nodes.Add("MMR600_01mA", "R (0,1mA)", 2);
                        node.Nodes.Add("MMR600_1mA", "R (1mA)", 2);
                        node.Nodes.Add("MMR600_10mA", "R (10mA)", 2);
                        node.Nodes.Add("MMR600_01A", "R (0,1A)", 2);
                        node.Nodes.Add("MMR600_1A", "R (1A)", 2);
                        node.Nodes.Add("MMR600_10A", "R (10A)", 2);
                        break;
                    case TypyMiernikow.MIC1000:
                        node.Nodes.Add(" MIC1000_R", "R", 2);
                        node.Nodes.Add("MIC1000_RisoIL", "Riso/IL", 2);
                        break;
                    case TypyMiernikow.MIC2500:
                        node.Nodes.Add(" MIC2500_R", "R", 2);
                        node.Nodes.Add("MIC2500_RisoIL", "Riso/IL", 2);
                        break;
                    case TypyMiernikow.MIE500:
                        node.Nodes.Add("Mie_REtA", "Re/ta", 2);
                        node.Nodes.Add("Mie_REtA05", "Re/tA 0,5xIdn", 2);
                        node.Nodes.Add("Mie_REtA1", "Re/ta 1xIdn", 2);
                        node.Nodes.Add("Mie_REtA2", "Re/ta 2xIdn", 2);
                        node.Nodes.Add("Mie_REtA5", "Re/ta 5xIdn", 2);
                        node.Nodes.Add("Mie_UBIA", "Ub/Ia", 2);
                        node.Nodes.Add(" Mie_ZsIk", "Zs/Ik", 2);
                        break;
                    case TypyMiernikow.MRP120:
                        node.Nodes.Add("MRP120_Reta", "Re/ta", 2);
                        node.Nodes.Add("MRP120_UbIA", "Ub/Ia", 2);
                        break;
                    // Four MRU types share one layout and keys.
                    case TypyMiernikow.MRU101:
                    case TypyMiernikow.MRU103:
                    case TypyMiernikow.MRU105:
                    case TypyMiernikow.MRU106:
                        node.Nodes.Add("MRU101_Re2", "R 2P", 2);
                        node.Nodes.Add("MRU101_Re3_Re3C", "R 3P/3P Clamp", 2);
                        node.Nodes.Add("MRU101_Re4", "R 4P", 2);
                        node.Nodes.Add("MRU101_Ro", "Ro", 2);
                        break;
                    case TypyMiernikow.MRU200:
                    // MRU200 and MRU120 share one layout.
                    case TypyMiernikow.MRU120:
                        node.Nodes.Add("MRU200_R2P", "R 2P", 2);
                        node.Nodes.Add("MRU200_R3P", "R 3P", 2);
                        node.Nodes.Add("MRU200_R3PC", "R 3P Clamp", 2);
                        node.Nodes.Add("MRU200_R4P", "R 4P", 2);
                        node.Nodes.Add("MRU200_4PU", "R 4PU", 2);
                        node.Nodes.Add("MRU200_2C", "R 2C", 2);
                        node.Nodes.Add("MRU200_Ro", "R Ro", 2);
                        break;
                    case TypyMiernikow.MRU21:
                        node.Nodes.Add("MRU21_Rcount", "Rcont", 2);
                        node.Nodes.Add("MRU21_R2P", "R 2P", 2);
                        node.Nodes.Add("MRU21_R3P", "R 3P", 2);
                        break;
                    case TypyMiernikow.MIC30:
                        node.Nodes.Add("_MIC30_RISO", "RISO", 2);
                        node.Nodes.Add("_MIC30_AutoISO", "Auto ISO", 2);
                        node.Nodes.Add("_MIC30_RCONT", "Rcont", 2);
                        break;
                    case TypyMiernikow.MIC2510:
                        node.Nodes.Add("MIC2510_RISO", "Riso", 2);
                        node.Nodes.Add("MIC2510_RISO_Char", "Riso char", 2);
                        // AutoISO Wire group with ten leaves, matching the ten `_level5_` tables
                        // that PokazFunkcjeSpecialMIC2510_AutoISO_Wire merges.
                        TreeNode AuutoRISO_Wire = node.Nodes.Add("MIC2510_AutoRISO_Wire", "AutoISO Wire", 1);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L1L2", "AutoISO L1L2", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L1L3", "AutoISO L1L3", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L2L3", "AutoISO L2L3", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L1N", "AutoISO L1LN", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L2N", "AutoISO L2LN", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L3N", "AutoISO L3LN", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L1PE", "AutoISO L1PE", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L2PE", "AutoISO L2PE", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_L3PE", "AutoISO L3PE", 2);
                        AuutoRISO_Wire.Nodes.Add("MIC2510_AutoRISO_NPE", "AutoISO NPE", 2);
                        node.Nodes.Add("MIC2510_AutoRISO_Cable", "AutoISO Cable", 2);
                        node.Nodes.Add("MIC2510_RCONT", "Rcont", 2);
                        node.Nodes.Add("MIC2510_TEMP", "Temp", 2);
                        // Types with no case leave only the root built above.
                        break;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Pokaż miernik
        /// </summary>
        /// <returns></returns>
        public bool PokazMiernik(string Miernik, TreeNodeCollection Nodes)
        {
            try
            {
                // Old result rows are cleared before the meter changes.
                if(Dane!=null)
                Dane.Clear();

                // Maps the meter name to its enum value with the same lookup ListaTabel uses.
                _AktualnyMiernik = _TelbetorMeter.DajTypMiernika(Miernik);

                // Nowy and EMPTY are rejected, but _AktualnyMiernik has already been overwritten
                // with them, while _AktywnaTabela still names the previous meter's table.
                if (_AktualnyMiernik == TypyMiernikow.Nowy || _AktualnyMiernik == TypyMiernikow.EMPTY) return false;

                // The table name that Aktualizuj and the `Nazwa` step of PokazFunkcje will use.
                _AktywnaTabela = _TelbetorMeter.DajTabeleDoMiernika(_AktualnyMiernik);
                StworzDrzewoFunkcji(Nodes);
                // The root node is always added, so this is true whenever tree building did not
                // throw.
                return Nodes.Count > 0;
            }
            catch
            {
                return false;
            }

            
        }

        /// <summary>
        /// Fukcja pokazuje dodatkowo dane z pliku PAT tylko wtedy kiedy task się zakończy pozytywnie będzie TreeView wypełniony
        /// </summary>
        /// <param name="Nodes"></param>
        /// <returns></returns>
        public bool PokazMiernikPAT(TreeNodeCollection Nodes)
        {
            try
            {
                // Clears the old rows the same way PokazMiernik does, then sets the meter type
                // directly instead of looking it up by name.
                if (Dane != null)
                    Dane.Clear();

                // The type is fixed here, so the Nowy/EMPTY check below can never return.
                _AktualnyMiernik = TypyMiernikow.PAT80X;

                if (_AktualnyMiernik == TypyMiernikow.Nowy || _AktualnyMiernik == TypyMiernikow.EMPTY) return false;

                // With no PAT80X case in the tree switch, the tree gets the root node only and the
                // method returns true.
                _AktywnaTabela = _TelbetorMeter.DajTabeleDoMiernika(_AktualnyMiernik);
                StworzDrzewoFunkcji(Nodes);
                return Nodes.Count > 0;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Metoda wypełania DataGridView kolejnymi wierszami ze wskazanej tablicy wyłuskanymi po określonej funkcji
        /// </summary>
        public void PokazFunkcje(string funkcja,string dodatkoweKolumny)
        {
            try
            {

                // Gets the SELECT text for the current meter and function. Null or empty text
                // leaves Dane as a new, empty table.
                string CmdString = _TelbetorMeter.DajKomendeDoFunkcjiMiernika(_AktualnyMiernik, funkcja);
                if (Dane != null)
                {
                    // The old table is disposed and a new one is always created, so the DataTable
                    // property returns a different object after each call.
                    Dane.Dispose();
                    Dane = null;
                }
                if (Dane == null)
                    Dane = new DataTable();
                if (!string.IsNullOrEmpty(CmdString))
                {
                   
                    // With no ORDER BY in the text, trailing semicolons are removed and a numeric
                    // sort is added: "SELECT * FROM `T`;" becomes "SELECT * FROM `T` ORDER BY
                    // INT(`Bank`),INT(`Komorka`)". Text containing "ORDER BY NO" takes the other
                    // branch, which removes the marker so the query runs unsorted.
                    if (CmdString.Length > 0 && CmdString.IndexOf("ORDER BY") == -1)
                        CmdString = CmdString.TrimEnd(';') + " ORDER BY INT(`Bank`),INT(`Komorka`)"; 
                    else if (CmdString.IndexOf("ORDER BY NO") > -1)
                        CmdString = CmdString.Replace("ORDER BY NO", null);
                    //wstawienie nowego pola do tabeli
                    if (dodatkoweKolumny != null && dodatkoweKolumny.Replace(" ", null) != "")
                    {
                        // Runs only when dodatkoweKolumny has something other than spaces. The
                        // active table first gets a `Nazwa` column, because the extra columns are
                        // expected to include it.
                        try
                        {
                            // Uses _AktywnaTabela, so PokazMiernik must have run for this meter.
                            OleDbCommand com = new OleDbCommand("ALTER TABLE `" + _AktywnaTabela + "` ADD `Nazwa` VARCHAR(255)", _connection);
                            com.Transaction = TransactionUndo;
                            com.ExecuteNonQuery();
                            com.Dispose();
                        }
                            
                        catch (OleDbException ex)
                        {
                            //wyjątek "`Nazwa`: Nazwa pola jest juz zawarta w kolekcji" - tea stosowny wyjątek jest zignorowany jest to wyjątek nie krytyczny
                            if (ex.ErrorCode != -2147217887)
                            {
                                // Any other OLE DB error is logged and reported, and the method
                                // returns, leaving Dane as an empty table. Errors of other types
                                // go to the outer catch.
                                Logger.WriteError("Błąd przy poszezaniu tabeli wyniko o pole `Nazwa`.\nMESSAGE:" + ex.Message.ToString() + "\nErrorCode:" + ex.ErrorCode.ToString());
                                MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
                                return;
                            }
                        }
                        // The extra columns go in one character after "`Bank`,`Komorka`" (16
                        // characters). For "SELECT `ID`,`Bank`,`Komorka`,`X` FROM T" the match is
                        // at 11, the insert lands at 28, just after the comma, giving
                        // "…`Komorka`,<extra>,`X` FROM T". The text therefore has to continue with
                        // a comma there; a match at position 0 or no match adds nothing.
                        string searchThis = "`Bank`,`Komorka`";
                        int index = CmdString.IndexOf(searchThis);
                        if (index > 0)
                            CmdString = CmdString.Insert(index+searchThis.Length+1, dodatkoweKolumny + ",");
                    }
                    
                    // The query runs in the caller's transaction, so rows written earlier in that
                    // transaction are visible here.
                    OleDbCommand strSqlGetData = new OleDbCommand(CmdString, _connection);
                    strSqlGetData.Transaction = TransactionUndo;
                    OleDbDataAdapter dsrAll = new OleDbDataAdapter(strSqlGetData);
                    dsrAll.Fill(Dane);
                    dsrAll.Dispose();
                    strSqlGetData.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any other failure is logged with its source and reported; Dane may be empty or
                // partly filled.
                Logger.WriteError("Błąd przy wypełnianiu tabeli danymi.\nMESSAGE:" + ex.Message.ToString() + "\nSource:" + ex.Source.ToString());
                MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
            }
        }


        /// <summary>
        /// Metoda wypełania DataGridView kolejnymi wierszami ze wskazanej tablicy wyłuskanymi po określonej funkcji
        /// </summary>
        public void PokazFunkcjeSpecialMIC2510_AutoISO_Wire(string funkcja, string dodatkoweKolumny)
        {
            try
            {

                // The old table is disposed and replaced, as in PokazFunkcje.
                if (Dane != null)
                {
                    Dane.Dispose();
                    Dane = null;
                }
                if (Dane == null)
                    Dane = new DataTable();

                // Bank and Komorka form the primary key, so rows from the ten source tables with
                // the same Bank/Komorka pair are merged into one row.
                Dane.Columns.Add(new DataColumn("ID", typeof(int)));
                Dane.Columns.Add(new DataColumn("Bank", typeof(int)));
                Dane.Columns.Add(new DataColumn("Komorka", typeof(int)));
                Dane.PrimaryKey = new DataColumn[] { Dane.Columns[1], Dane.Columns[2] };

                // Reads the ten `_level5_1` … `_level5_10` tables in turn, each sorted by Bank and
                // Komorka.
                for (int i = 1; i <= 10; i++)
                {
                    string CmdString = "SELECT * FROM `" + TabeleMiernikow.MIC2510 + "_level5_" + i.ToString() + "` ORDER BY INT(`Bank`),INT(`Komorka`)";
                    DataTable xDane = new DataTable();
                    OleDbCommand strSqlGetData = new OleDbCommand(CmdString, _connection);
                    strSqlGetData.Transaction = TransactionUndo;
                    OleDbDataAdapter dsrAll = new OleDbDataAdapter(strSqlGetData);
                    dsrAll.Fill(xDane);
                    dsrAll.Dispose();
                    strSqlGetData.Dispose();
                    for (int c = 0; c < xDane.Rows.Count; c++)
                    {
                        var bank = xDane.Rows[c]["Bank"];
                        var kom = xDane.Rows[c]["Komorka"];
                        // Looks up the merged row for this Bank/Komorka pair, if an earlier table
                        // already created one.
                        DataRow zXX = Dane.Rows.Find(new object[] { bank, kom });
                        if (zXX == null)
                        {

                            // A new row gets the placeholder key 0/0 so it can be added; the copy
                            // loop below then overwrites it with the source key, for example 3/7.
                            // If a row keyed 0/0 already exists, the Add throws a constraint error
                            // and the outer catch stops the merge.
                            zXX = Dane.NewRow();
                            zXX["Bank"] = 0;
                            zXX["Komorka"] = 0;
                            Dane.Rows.Add(zXX);
                        }
                        for (int z = 0; z < xDane.Columns.Count; z++)
                        {
                            // Columns are created the first time they are seen, untyped, so they
                            // hold strings. A column name found in several tables, such as ID,
                            // keeps the value from the last table read.
                            if (!Dane.Columns.Contains(xDane.Columns[z].ColumnName)) Dane.Columns.Add(new DataColumn(xDane.Columns[z].ColumnName));
                            zXX[xDane.Columns[z].ColumnName] = xDane.Rows[c][xDane.Columns[z].ColumnName];
                        }
                    }
                }
                // Bank and Komorka are int columns, so the view sorts numerically (2 before 10).
                Dane.DefaultView.Sort = "Bank, Komorka";
            }
            catch (Exception ex)
            {
                Logger.WriteError("Błąd przy wypełnianiu tabeli danymi.\nMESSAGE:" + ex.Message.ToString() + "\nSource:" + ex.Source.ToString());
                MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
            }
        }
        /// <summary>
        /// Importuj dane z pliku MDB - bierze dane z tablicy `_Tester` i kopiuje je do stosownej tabeli. Kolumna Miernik musi biż jednoznacznie odczytana
        /// </summary>
        /// <param name="plikMDB"></param>
        public void ZaimportujDaneZpliku_old(string plikMDB, string opis_pliku)
        {
            // A null path becomes an empty string, which File.Exists rejects, so the method
            // returns without any message.
            string path = "";
            if (plikMDB != null) path = plikMDB;
            if (!File.Exists(path)) return;
            // Builds a modeless progress window in code. The panel's children are, in order, the
            // caption label, the progress bar and the progress label; the copy loop writes to
            // Controls[0].Controls[2], so this add order must stay.
            Form loadForm = new Form();
            loadForm.AutoSize = true;
            loadForm.ControlBox = false;
            loadForm.TopMost = false;
            loadForm.ShowIcon = false;
            loadForm.ShowInTaskbar = false;
            mRibbon.RibbonPanel innerControl = new mRibbon.RibbonPanel();
            innerControl.Dock = DockStyle.Fill;
            innerControl.Name = "ribbonPanel1";
            //elementy wewnątrz kontrolki

            VistaStyleProgressBar.ProgressBar pb = new VistaStyleProgressBar.ProgressBar();
            pb.Height = 20;
            pb.Animate = false;


            Label label = new Label();
            label.Text = OknoDanych.napisy.ReadString("OknoDanych", "_ImportDataFromFile", "_ImportDataFromFile");
            if (opis_pliku != null)
            {
                // The caption shows the given description, or the file name when none is passed.
                label.Text = label.Text + "\n" + opis_pliku;

            }
            else
            {
                label.Text = label.Text + "\n" + Path.GetFileName(path);
            }
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.BackColor = System.Drawing.Color.Transparent;
            label.Height = 30;
            
            Label LabelProgres = new Label();


            LabelProgres.Name = "LabelProgres";

            LabelProgres.Text = OknoDanych.napisy.ReadString("OknoDanych", "_Prepare", "_Prepare");
            LabelProgres.BackColor = System.Drawing.Color.Transparent;
            LabelProgres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LabelProgres.Height = 30;

            innerControl.Controls.Add(label);
            innerControl.Controls[0].Top = 10;
            innerControl.Controls[0].Left = 10;
            innerControl.Controls[0].Width = innerControl.Width - 20;
            innerControl.Controls[0].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            innerControl.Controls.Add(pb);
            innerControl.Controls[1].Top = innerControl.Controls[0].Bottom + 10;
            innerControl.Controls[1].Left = 10;
            innerControl.Controls[1].Width = innerControl.Width - 20;
            innerControl.Controls[1].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            innerControl.Controls.Add(LabelProgres);
            innerControl.Controls[LabelProgres.Name].Top = innerControl.Controls[pb.Name].Bottom + 10;
            innerControl.Controls[LabelProgres.Name].Left = 10;
            innerControl.Controls[LabelProgres.Name].Width = innerControl.Width - 20;
            innerControl.Controls[LabelProgres.Name].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            
            loadForm.Controls.Add(innerControl);
            loadForm.Height =  150;

            loadForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            if (Owner != null)
            {
                loadForm.Location = new System.Drawing.Point((Owner.Width - Owner.Location.X) / 2 - loadForm.Width / 2, (Owner.Height - Owner.Location.Y) / 2 - loadForm.Height / 2);
                loadForm.StartPosition = FormStartPosition.Manual;
            }
            else
            {
                loadForm.StartPosition = FormStartPosition.CenterScreen;
            }
            // Shown modeless, and the import runs on the calling thread, so the explicit Refresh
            // calls are what repaint the window while work goes on.
            loadForm.Show(Owner);
            loadForm.Refresh();
            //koniec tworzenia kontrolki
            OleDbDataReader dr = null;
            OleDbConnection mdbConnection = null;
            try
            {
                // A second connection, to the source file; nothing on it joins the caller's
                // transaction.
                mdbConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path);
                mdbConnection.Open();
                OleDbCommand command = new OleDbCommand("SELECT * FROM `_Tester`", mdbConnection);
                dr = command.ExecuteReader();
                List<TypyMiernikow> dostepneMierniki = new List<TypyMiernikow>();
                while (dr.Read())
                {
                    // This version collects only meter types, not serials, and includes
                    // unrecognised names as EMPTY.
                    dostepneMierniki.Add(_TelbetorMeter.DajTypMiernika(dr["Tester"].ToString()));
                }
                dr.Close();
                dr.Dispose();
                dr = null;
                command.Dispose();
                
                // List.Remove drops only the first EMPTY entry.
                dostepneMierniki.Remove(TypyMiernikow.EMPTY);

                //specjalna obsługa loggera - jeżeli tamten miernik wybrany to logger jest importowany od mpi51x
                if (dostepneMierniki.Contains(TypyMiernikow.MPI510_MPI511) || dostepneMierniki.Contains(TypyMiernikow.MPI508))
                {
                    // One logger entry is added if either MPI51X-family type is present, so its
                    // table is imported as well.
                    dostepneMierniki.Add(TypyMiernikow.MPI51X_Logger);
                }

                foreach (var miernik in dostepneMierniki)
                {
                    OleDbDataAdapter da = new OleDbDataAdapter ();
                    OleDbCommand command2 = null;
                    //checki z logowaniem itp...
                    if ((miernik != TypyMiernikow.MPI51X_Logger && ListaOdczytanychMiernikow.IndexOf(new Mierniki(miernik,"")) < 0)
                                                || (miernik == TypyMiernikow.MPI51X_Logger && !ListaOdczytanychMiernikow.Contains(new Mierniki(TypyMiernikow.MPI510_MPI511,"")) && !ListaOdczytanychMiernikow.Contains(new Mierniki(TypyMiernikow.MPI508, ""))))
                    {
                        // Registers the meter in this file's `_Tester` with a fixed company value,
                        // without a serial.
                        command2 = new OleDbCommand("INSERT INTO `_Tester` (`Company`,`Tester`) VALUES ('TELBETOR',@Tester)", _connection);
                        command2.Parameters.Add("@Tester", OleDbType.LongVarChar).Value = _TelbetorMeter.DajStringNazwyMiernika(miernik);
                        command2.Transaction = TransactionUndo;
                        command2.ExecuteNonQuery();
                    }

                    //dodanie nowej kolumny do tablicy... - *.mdb
                    try
                    {
                        // Both tables get the `Nazwa` column, the source here and the target
                        // below. LoadDataRow later copies values by column position, so the source
                        // and target tables need the same columns in the same order.
                        OleDbCommand com = new OleDbCommand("ALTER TABLE `" + _TelbetorMeter.DajTabeleDoMiernika(miernik) + "` ADD `Nazwa` VARCHAR(255)", mdbConnection);

                        com.ExecuteNonQuery();
                        com.Dispose();
                    }
                    catch (OleDbException ex)
                    {
                        //wyjątek "`Nazwa`: Nazwa pola jest juz zawarta w kolekcji" - tea stosowny wyjątek jest zignorowany jest to wyjątek nie krytyczny
                        if (ex.ErrorCode != -2147217887)
                        {
                            Logger.WriteError("Błąd przy poszezaniu tabeli wyniko o pole `Nazwa`.\nMESSAGE:" + ex.Message.ToString() + "\nErrorCode:" + ex.ErrorCode.ToString());
                            MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
                            // An unexpected schema error stops the whole import and closes the
                            // progress window; tables copied so far stay copied.
                            loadForm.Close();
                            loadForm.Dispose();
                            return;
                        }
                    }

                    //dodanie nowej kolumny do tablicy... - w *.mdb
                    try
                    {
                        OleDbCommand com = new OleDbCommand("ALTER TABLE `" + _TelbetorMeter.DajTabeleDoMiernika(miernik) + "` ADD `Nazwa` VARCHAR(255)", _connection);
                        com.Transaction = TransactionUndo;
                        com.ExecuteNonQuery();
                        com.Dispose();
                    }

                    catch (OleDbException ex)
                    {
                        //wyjątek "`Nazwa`: Nazwa pola jest juz zawarta w kolekcji" - tea stosowny wyjątek jest zignorowany jest to wyjątek nie krytyczny
                        if (ex.ErrorCode != -2147217887)
                        {
                            Logger.WriteError("Błąd przy poszezaniu tabeli wyniko o pole `Nazwa`.\nMESSAGE:" + ex.Message.ToString() + "\nErrorCode:" + ex.ErrorCode.ToString());
                            MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
                            loadForm.Close();
                            loadForm.Dispose();
                            return;
                        }
                    }


                    // The same SELECT runs against both files: the source rows go into a local
                    // Dane, which hides the class field, and the target rows go into DaneTo.
                    string CmdString = "SELECT * FROM `" + _TelbetorMeter.DajTabeleDoMiernika(miernik) + "`";
                    System.Data.DataTable Dane = new DataTable();
                    command2 = new OleDbCommand(CmdString, mdbConnection);
                    da.SelectCommand = command2;
                    da.Fill(Dane);

                    Dane.TableName = _TelbetorMeter.DajTabeleDoMiernika(miernik);

                    System.Data.DataTable DaneTo = new DataTable();
                    command2 = new OleDbCommand(CmdString, _connection);
                    command2.Transaction = TransactionUndo;
                    da.SelectCommand = command2;
                    // Fill is not asked for key information, so DaneTo has no primary key and
                    // LoadDataRow below adds every source row as a new row instead of matching
                    // existing ones.
                    da.Fill(DaneTo);
                    DaneTo.TableName = _TelbetorMeter.DajTabeleDoMiernika(miernik);

                    //liczenie postępu w DataGrid...
                    pb.Value = 0;
                    // Progress runs from zero up to the number of source rows in this table.
                    pb.MaxValue = Dane.Rows.Count;
                    loadForm.Controls["ribbonPanel1"].Refresh();
                    string addText = OknoDanych.napisy.ReadString("OknoDanych", "_Meter", "_Meter") + ": " + _TelbetorMeter.DajStringNazwyMiernika(miernik) + "\n";

                    DaneTo.BeginLoadData();
                    for (int i = 0; i < Dane.Rows.Count; i++)
                    {
                        pb.Value = i + 1;
                        loadForm.Controls[0].Controls[2].Text = addText + (i + 1).ToString() + "/" + Dane.Rows.Count.ToString();
                        loadForm.Controls[0].Refresh();
                        // acceptChanges is false, so each loaded row stays in the Added state and
                        // Update writes it out.
                        DaneTo.LoadDataRow(Dane.Rows[i].ItemArray, false);
                    }
                    DaneTo.EndLoadData();
                    // The command builder derives its INSERT from the adapter's current
                    // SelectCommand, which now points at the target connection.
                    OleDbCommandBuilder commandBilderSql = new OleDbCommandBuilder(da);

                    // The number of rows written to the target, which the progress label then
                    // shows.
                    int intAffectedRecords = da.Update(DaneTo);
                    loadForm.Controls["ribbonPanel1"].Controls[2].Text = addText + OknoDanych.napisy.ReadString("OknoDanych", "_ReadRows", "_ReadRows") + " " + intAffectedRecords;
                    loadForm.Controls["ribbonPanel1"].Refresh();
                    // Pauses 1.5 s per table so the final count can be read, which adds 1.5 s to
                    // the import for each meter.
                    System.Threading.Thread.Sleep(1500);
                    da.Dispose();
                    DaneTo.Dispose();
                    Dane.Dispose();
                    commandBilderSql.Dispose();
                }
                // The source connection is closed only on success; the catch below closes it on
                // failure.
                mdbConnection.Close();
            }
            catch (Exception ex)
            {
                {
                    // Cleanup on failure: the reader may still be open if reading `_Tester` threw.
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                        dr = null;
                    }
                    if (mdbConnection != null)
                    {
                        mdbConnection.Close();
                        mdbConnection = null;
                    }
                    Logger.WriteError("Błąd przy importowaniu danych z pliku:"+path+".\nMESSAGE:" + ex.Message.ToString() + "\nSource:" + ex.Source.ToString());
                    MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
                }
            }
            // The progress window is closed on both the success and the error path.
            loadForm.Close();
            return ;
        }

        /// <summary>
        /// Nowa wersja importu danych z pliku MDB
        /// </summary>
        /// <param name="plikMDB"></param>
        public void ZaimportujDaneZpliku(string plikMDB, string opis_pliku)
        {
            string path = "";
            if (plikMDB != null) path = plikMDB;
            // A missing or null path ends the import at once, as in the older version.
            if (!File.Exists(path)) return;
            // The same progress window as ZaimportujDaneZpliku_old, with the same child order that
            // the copy loop relies on.
            Form loadForm = new Form();
            loadForm.AutoSize = true;
            loadForm.ControlBox = false;
            loadForm.TopMost = false;
            loadForm.ShowIcon = false;
            loadForm.ShowInTaskbar = false;
            mRibbon.RibbonPanel innerControl = new mRibbon.RibbonPanel();
            innerControl.Dock = DockStyle.Fill;
            innerControl.Name = "ribbonPanel1";
            //elementy wewnątrz kontrolki

            VistaStyleProgressBar.ProgressBar pb = new VistaStyleProgressBar.ProgressBar();
            pb.Height = 20;
            pb.Animate = false;


            Label label = new Label();
            label.Text = OknoDanych.napisy.ReadString("OknoDanych", "_ImportDataFromFile", "_ImportDataFromFile");
            if (opis_pliku != null)
            {
                label.Text = label.Text + "\n" + opis_pliku;

            }
            else
            {
                label.Text = label.Text + "\n" + Path.GetFileName(path);
            }
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.BackColor = System.Drawing.Color.Transparent;
            label.Height = 30;
            
            Label LabelProgres = new Label();


            LabelProgres.Name = "LabelProgres";

            LabelProgres.Text = OknoDanych.napisy.ReadString("OknoDanych", "_Prepare", "_Prepare");
            LabelProgres.BackColor = System.Drawing.Color.Transparent;
            LabelProgres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LabelProgres.Height = 30;

            innerControl.Controls.Add(label);
            innerControl.Controls[0].Top = 10;
            innerControl.Controls[0].Left = 10;
            innerControl.Controls[0].Width = innerControl.Width - 20;
            innerControl.Controls[0].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            innerControl.Controls.Add(pb);
            innerControl.Controls[1].Top = innerControl.Controls[0].Bottom + 10;
            innerControl.Controls[1].Left = 10;
            innerControl.Controls[1].Width = innerControl.Width - 20;
            innerControl.Controls[1].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            innerControl.Controls.Add(LabelProgres);
            innerControl.Controls[LabelProgres.Name].Top = innerControl.Controls[pb.Name].Bottom + 10;
            innerControl.Controls[LabelProgres.Name].Left = 10;
            innerControl.Controls[LabelProgres.Name].Width = innerControl.Width - 20;
            innerControl.Controls[LabelProgres.Name].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            
            loadForm.Controls.Add(innerControl);
            loadForm.Height =  150;

            loadForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            if (Owner != null)
            {
                loadForm.Location = new System.Drawing.Point((Owner.Width - Owner.Location.X) / 2 - loadForm.Width / 2, (Owner.Height - Owner.Location.Y) / 2 - loadForm.Height / 2);
                loadForm.StartPosition = FormStartPosition.Manual;
            }
            else
            {
                loadForm.StartPosition = FormStartPosition.CenterScreen;
            }
            // Modeless again; the copy loop's Refresh calls keep it painted.
            loadForm.Show(Owner);
            loadForm.Refresh();
            //koniec tworzenia kontrolki
            OleDbDataReader dr = null;
            OleDbConnection mdbConnection = null;
            try
            {
                // Source file connection, separate from _connection and outside any caller
                // transaction.
                mdbConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path);
                mdbConnection.Open();
                OleDbCommand command = new OleDbCommand("SELECT * FROM `_Tester`", mdbConnection);
                dr = command.ExecuteReader();
                List<Mierniki> dostepneMierniki = new List<Mierniki>();
                while (dr.Read())
                {
                    // Unlike the older version, each row keeps its serial and unrecognised types
                    // are skipped row by row, so no EMPTY entry remains.
                    var mier = new Mierniki(_TelbetorMeter.DajTypMiernika(dr["Tester"].ToString()), dr["Serial"].ToString());
                    if (mier.miernik != TypyMiernikow.EMPTY)
                    {
                        dostepneMierniki.Add(mier);
                    }
                }
                dr.Close();
                dr.Dispose();
                dr = null;
                command.Dispose();

                //specjalna obsługa loggera - jeżeli tamten miernik wybrany to logger jest importowany od mpi51x
                for (int i=0;i<dostepneMierniki.Count;i++)
                {

                    // Plik z loggerem w _Tester (zapisany przez ten program) ma go już na liście.
                    if ((dostepneMierniki[i].miernik == TypyMiernikow.MPI510_MPI511 || dostepneMierniki[i].miernik == TypyMiernikow.MPI508)
                        && !dostepneMierniki.Contains(new Mierniki(TypyMiernikow.MPI51X_Logger, "")))
                    {
                        // The logger entry takes the serial of the first MPI510_MPI511 or MPI508
                        // row found; the break ensures only one is added. The Contains test
                        // matches by type, so a logger already listed in the source is not added
                        // again.
                        dostepneMierniki.Add(new Mierniki(TypyMiernikow.MPI51X_Logger,dostepneMierniki[i].sn));
                        break;
                    }
                }

                //Dodanie brakujących mierników do bazy danych
                for (int i = 0; i < dostepneMierniki.Count; i++)
                {
                    // Contains matches by type only. If the target already has MPI520 with serial
                    // 1, a source MPI520 with serial 2 gets no new `_Tester` row.
                    if(ListaOdczytanychMiernikow.Contains(dostepneMierniki[i]))
						continue;
					//checki z logowaniem itp...
					if ((dostepneMierniki[i].miernik != TypyMiernikow.MPI51X_Logger && !ListaOdczytanychMiernikow.Contains(dostepneMierniki[i]))
												|| (dostepneMierniki[i].miernik == TypyMiernikow.MPI51X_Logger && !ListaOdczytanychMiernikow.Contains(new Mierniki(TypyMiernikow.MPI510_MPI511,"")) && !ListaOdczytanychMiernikow.Contains(new Mierniki(TypyMiernikow.MPI508, ""))))
					{
                        // Tester and Serial are bound by position, in the same order as the VALUES
                        // list, so they must be added in that order.
                        OleDbCommand command2 = new OleDbCommand("INSERT INTO `_Tester` (`Company`,`Tester`,`Serial`) VALUES ('TELBETOR',@Tester,@Serial)", _connection) { Parameters = { { "@Tester", OleDbType.LongVarChar } } };
                        command2.Parameters["@Tester"].Value = _TelbetorMeter.DajStringNazwyMiernika(dostepneMierniki[i].miernik);
                        command2.Parameters.Add("@Serial", OleDbType.LongVarChar);
                        command2.Parameters["@Serial"].Value = dostepneMierniki[i].sn;
                        command2.Transaction = TransactionUndo;
                        command2.ExecuteNonQuery();
					}
				}
                //Pobranie nazw tabel mierników do których dodawać będziemy dane - może być ich do 4x więcej bo tabele dzielone na podtabele
                List<string> tabeleMiernikowDoRozwazenia = new List<string>();
                // One table per meter, plus subtables: MPI525 adds one more, and MIC2510 adds
                // three level tables and ten level5 tables, so one MIC2510 gives 14 tables. Two
                // source rows of the same type add the same names twice, and that table is then
                // copied twice.
                for (int i = 0; i < dostepneMierniki.Count; i++)
                {
                    tabeleMiernikowDoRozwazenia.Add(_TelbetorMeter.DajTabeleDoMiernika(dostepneMierniki[i].miernik));
                    //odpektowanie podtabel
                    if (dostepneMierniki[i].miernik == TypyMiernikow.MPI525) tabeleMiernikowDoRozwazenia.Add("MPI525_level2");
                    else if (dostepneMierniki[i].miernik == TypyMiernikow.MIC2510)
                    {
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level2");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level3");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level4");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_1");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_2");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_3");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_4");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_5");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_6");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_7");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_8");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_9");
                        tabeleMiernikowDoRozwazenia.Add("MIC2510_level5_10");
                    }
                }
                //przejście per tabela mierników...
                for (int i = 0; i < tabeleMiernikowDoRozwazenia.Count; i++)
                {
                    // The steps for each table match the older version's per-meter loop: add
                    // `Nazwa` on both sides, read both, load the source rows into the target copy,
                    // write it back.
                    string tabela = tabeleMiernikowDoRozwazenia[i]; 
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    OleDbCommand command2 = null;
                    //dodanie nowej kolumny do tablicy... - *.mdb
                    try
                    {
                        OleDbCommand com = new OleDbCommand("ALTER TABLE `" + tabela + "` ADD `Nazwa` VARCHAR(255)", mdbConnection);
                        com.ExecuteNonQuery();
                        com.Dispose();
                    }
                    catch (OleDbException ex)
                    {
                        //wyjątek "`Nazwa`: Nazwa pola jest juz zawarta w kolekcji" - tea stosowny wyjątek jest zignorowany jest to wyjątek nie krytyczny
                        if (ex.ErrorCode != -2147217887)
                        {
                            Logger.WriteError("Błąd przy poszezaniu tabeli wyniko o pole `Nazwa`.\nMESSAGE:" + ex.Message.ToString() + "\nErrorCode:" + ex.ErrorCode.ToString());
                            MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
                            loadForm.Close();
                            loadForm.Dispose();
                            // An unexpected schema error stops the import; tables already copied
                            // stay in the target file.
                            return;
                        }
                    }
                    //dodanie nowej kolumny do tablicy... - w *.mdb
                    try
                    {
                        OleDbCommand com = new OleDbCommand("ALTER TABLE `" + tabela + "` ADD `Nazwa` VARCHAR(255)", _connection);
                        com.Transaction = TransactionUndo;
                        com.ExecuteNonQuery();
                        com.Dispose();
                    }

                    catch (OleDbException ex)
                    {
                        //wyjątek "`Nazwa`: Nazwa pola jest juz zawarta w kolekcji" - tea stosowny wyjątek jest zignorowany jest to wyjątek nie krytyczny
                        if (ex.ErrorCode != -2147217887)
                        {
                            Logger.WriteError("Błąd przy poszezaniu tabeli wyniko o pole `Nazwa`.\nMESSAGE:" + ex.Message.ToString() + "\nErrorCode:" + ex.ErrorCode.ToString());
                            MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
                            loadForm.Close();
                            loadForm.Dispose();
                            return;
                        }
                    }
                    string CmdString = "SELECT * FROM `" + tabela + "`";
                    System.Data.DataTable Dane = new DataTable();                  
                    command2 = new OleDbCommand(CmdString, mdbConnection);
                    da.SelectCommand = command2;                    
                    da.Fill(Dane);
                    Dane.TableName = tabela;
                    System.Data.DataTable DaneTo = new DataTable();
                    command2 = new OleDbCommand(CmdString, _connection);
                    command2.Transaction = TransactionUndo;
                    da.SelectCommand = command2;
                    // DaneTo is filled without key information, so every source row below is added
                    // as a new row.
                    da.Fill(DaneTo);
                    DaneTo.TableName = tabela;

                    //liczenie postępu w DataGrid...
                    pb.Value = 0;
                    pb.MaxValue = Dane.Rows.Count;
                    loadForm.Controls["ribbonPanel1"].Refresh();
                    // The progress text names the table rather than the meter, since one meter can
                    // have several tables.
                    string addText = OknoDanych.napisy.ReadString("OknoDanych", "_Meter", "_Meter") + ": " + tabela;

                    DaneTo.BeginLoadData();
                    for (int j = 0; j < Dane.Rows.Count; j++)
                    {
                        pb.Value = j + 1;
                        loadForm.Controls[0].Controls[2].Text = addText + "\n" + (j + 1).ToString() + "/" + Dane.Rows.Count.ToString();
                        loadForm.Controls[0].Refresh();
                        // Values are copied by column position into rows marked Added.
                        DaneTo.LoadDataRow(Dane.Rows[j].ItemArray, false);
                    }
                    DaneTo.EndLoadData();
                    OleDbCommandBuilder commandBilderSql = new OleDbCommandBuilder(da);
                    // The builder's INSERT targets the connection of the last SelectCommand, so
                    // the rows go to this file.
                    int intAffectedRecords = da.Update(DaneTo);
                    loadForm.Controls["ribbonPanel1"].Controls[2].Text = addText + "\n" + OknoDanych.napisy.ReadString("OknoDanych", "_ReadRows", "_ReadRows") + " " + intAffectedRecords;
                    loadForm.Controls["ribbonPanel1"].Refresh();
                    // Pauses 1.5 s per table, for example 21 s for a file with one MIC2510 (14
                    // tables) and one MPI525 (2 tables) plus a few other meters.
                    System.Threading.Thread.Sleep(1500);
                    da.Dispose();
                    DaneTo.Dispose();
                    Dane.Dispose();
                    commandBilderSql.Dispose();
                }
                mdbConnection.Close();
            }
            catch (Exception ex)
            {
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                        dr = null;
                    }
                    if (mdbConnection != null)
                    {
                        mdbConnection.Close();
                        mdbConnection = null;
                    }
                    Logger.WriteError("Błąd przy importowaniu danych z pliku:"+path+".\nMESSAGE:" + ex.Message.ToString() + "\nSource:" + ex.Source.ToString());
                    MessageBox.Show(OknoDanych.napisy.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
                }
            }
            // The progress window is closed whether the import finished or failed.
            loadForm.Close();
            return ;
        }



        /// <summary>
        /// Exportuj dane do pliku EXCELL *.xls
        /// </summary>
        /// <param name="_dataGridView"></param>
        /// <returns></returns>
        public bool ExportToExcell(ref System.Windows.Forms.DataGridView _dataGridView)
        {
            OleDbConnection connection = null;
            try
            {
                // The suggested name is the .mdb name plus the meter enum name: "results.mdb" with
                // MPI520 gives "results_MPI520.xls".
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.DefaultExt = "*.xls";
                sfd.FileName = Path.GetFileNameWithoutExtension(_plik) + "_" + _AktualnyMiernik.ToString() + ".xls";
                sfd.Filter = "Excel file (*.xls)|*.xls";
                if (sfd.ShowDialog(Owner) == DialogResult.OK)
                {
                    // An existing file is deleted; messages are pumped and the method waits 0.5 s,
                    // and if the file is still there the export stops with an error.
                    if (File.Exists(sfd.FileName)) File.Delete(sfd.FileName);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);
                    if (File.Exists(sfd.FileName)) throw new Exception("I can`t owerride file `" + sfd.FileName + "`");
                    // Jet writes Excel 8.0 (.xls) through this connection; HDR=YES makes the first
                    // row of the sheet hold the column names.
                    connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sfd.FileName + ";Extended Properties=\"Excel 8.0;HDR=YES;\"");
                    connection.Open();
                    // The sheet takes the name of the current meter enum.
                    StringBuilder command = new StringBuilder("CREATE TABLE [" + _AktualnyMiernik + "] (");
                    List<string> ListaKolumn = new List<string>();
                    for (int i = 0; i < _dataGridView.Columns.Count; i++)
                    {
                        if (i > 0) command.Append(",");
                        // Line breaks in headers become spaces, and square brackets become
                        // parentheses because brackets delimit names in the SQL. Repeated headers
                        // get trailing spaces until they are unique: "U", "U" becomes "U", "U ".
                        string HeaderText = _dataGridView.Columns[i].HeaderText.Replace("\n", " ").Replace("[","(").Replace("]",")");
                        while (ListaKolumn.Contains(HeaderText))
                        {
                            HeaderText += " ";
                        }
                        // Every column is declared with the same text type, so numbers are written
                        // as text.
                        command.Append("[" + HeaderText + "]  string");
                        ListaKolumn.Add(HeaderText);
                    }
                    command.Append(")");
                    new OleDbCommand(command.ToString(), connection).ExecuteNonQuery();
                    // Only selected grid rows are written, in grid order and with every column in
                    // grid order.
                    for (int i = 0; i < _dataGridView.Rows.Count; i++)
                    {
                        if (_dataGridView.Rows[i].Selected)
                        {
                            command = new StringBuilder("INSERT INTO [" + _AktualnyMiernik + "] values(");
                            OleDbCommand insertCommand = new OleDbCommand();
                            insertCommand.Connection = connection;
                            for (int j = 0; j < _dataGridView.Columns.Count; j++)
                            {
                                if (j > 0) command.Append(",");
                                // Placeholders are positional "?", so the parameter names do not
                                // matter. Brackets are stripped from values; a cell whose Value is
                                // null throws and ends in the catch.
                                command.Append("?");
                                insertCommand.Parameters.AddWithValue("@p" + j.ToString(), _dataGridView.Rows[i].Cells[j].Value.ToString().Replace("\n", "\n").Replace("[", "").Replace("]", ""));
                            }
                            command.Append(")");
                            insertCommand.CommandText = command.ToString();
                            insertCommand.ExecuteNonQuery();
                        }
                    }
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                    MessageBox.Show(Owner, OknoDanych.napisy.ReadString("Other", "exportToOK", "exportToOK").Replace("%%%filepath%%%", Path.GetFileName(sfd.FileName)), Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Also returns true when the user cancels the dialog.
                return true;
            }
            catch (Exception ex)
            {
                // The error is shown and logged, the connection is closed below, and the result is
                // false; rows already inserted stay in the file.
                MessageBox.Show(Owner, OknoDanych.napisy.ReadString("Other", "exportToNoOK", "exportToNoOK") + ex.Message, Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteError(ex.Message);
            }
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            return false;
        }

        /// <summary>
        /// Exportuj dane do pliku TXT *.txt
        /// </summary>
        /// <param name="_dataGridView"></param>
        /// <returns></returns>
        public bool ExportToTXT(ref System.Windows.Forms.DataGridView _dataGridView)
        {
            //kopia tabeli w pliku txt
            StreamWriter srw = null;
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                // The suggested name follows the same pattern as the Excel export, with .txt.
                sfd.DefaultExt = "*.txt";
                sfd.FileName = Path.GetFileNameWithoutExtension(_plik) + "_" + _AktualnyMiernik.ToString() + ".txt";
                sfd.Filter = "TXT file (*.txt)|*.txt";
                if (sfd.ShowDialog(Owner) == DialogResult.OK)
                {
                    // Same delete, wait and re-check step as the Excel export.
                    if (File.Exists(sfd.FileName)) File.Delete(sfd.FileName);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);
                    if (File.Exists(sfd.FileName)) throw new Exception("I can`t owerride file `" + sfd.FileName + "`");
                    // UTF-8 text, replacing any file of that name, one tab-separated line per row
                    // with a header line first.
                    srw = new StreamWriter(sfd.FileName, false, Encoding.UTF8);
                    StringBuilder lineToInsert = new StringBuilder("");
                    for (int i = 0; i < _dataGridView.Columns.Count; i++)
                    {
                        if (i > 0) lineToInsert.Append("\t");
                        // Line breaks in headers become spaces so each header stays on one line.
                        lineToInsert.Append(_dataGridView.Columns[i].HeaderText.Replace("\n", " "));
                    }
                    srw.WriteLine(lineToInsert);
                    for (int i = 0; i < _dataGridView.Rows.Count; i++)
                    {
                        // Only selected rows are written, in grid order.
                        if (_dataGridView.Rows[i].Selected)
                        {
                            lineToInsert = new StringBuilder("");
                            for (int j = 0; j < _dataGridView.Columns.Count; j++)
                            {
                                if (j > 0) lineToInsert.Append("\t");
                                // Line breaks in cell values are removed, but tabs are not, so a
                                // tab inside a cell shifts the columns after it; a null Value
                                // throws and ends in the catch.
                                lineToInsert.Append(_dataGridView.Rows[i].Cells[j].Value.ToString().Replace("\n", ""));
                            }
                            srw.WriteLine(lineToInsert);
                        }
                    }

                    srw.Close();
                    srw.Dispose();
                    srw = null;
                    MessageBox.Show(Owner, OknoDanych.napisy.ReadString("Other", "exportToOK", "exportToOK").Replace("%%%filepath%%%", Path.GetFileName(sfd.FileName)), Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Also true when the dialog is cancelled.
                return true;
            }
            catch (Exception ex)
            {
                // On error the writer is closed below and the result is false; the file may hold
                // the lines written before the failure.
                MessageBox.Show(Owner, OknoDanych.napisy.ReadString("Other", "exportToNoOK", "exportToNoOK") + ex.Message, Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteError(ex.Message);
            }
            if (srw != null)
            {
                srw.Close();
                srw.Dispose();
                srw = null;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// One meter entry from `_Tester`: its type and serial as text. Equality looks at the type
        /// only, which is what the List Contains and IndexOf calls in this class rely on.
        /// </summary>
        public class Mierniki : IEquatable<object>
        {
            public TypyMiernikow miernik;
            public string sn;
            public Mierniki(TypyMiernikow _miernik,string _sn)
            {
                miernik = _miernik;
                sn = _sn;
            }

            /// <summary>
            /// Compares by type alone, with the serial ignored: MPI520 with serial "1" equals
            /// MPI520 with serial "2", and also equals the bare value TypyMiernikow.MPI520. Any
            /// other object gives false.
            /// </summary>
            public override bool Equals(object other)
            {
                if (other is TypyMiernikow)
                {
                    if (this.miernik == (TypyMiernikow)other)
                        return true;
                    else return false;
                }
                else if (other is Mierniki)
                {
                    if (this.miernik == ((Mierniki)other).miernik)
                        return true;
                    else return false;
                }
                else return false;
            }
        }
    }
}
