/*
 * Reads and edits a fuse catalogue kept in an OLE DB database with four linked tables. Fuse holds
 * device names, Name holds characteristic names with an RCD flag, Merge links fuses to names, and
 * Characteristic holds one multiplier row per In value, keyed by Nam_ID. One connection, opened in
 * the constructor, serves every call, and each query is a new OleDbCommand. Usually that command
 * is stored in the shared _Command field, where AddTransactionToCommand enlists it in _Transaction
 * while one is active. Edits that belong together go between BeginTransaction and
 * CommitTransaction or RollBackTransaction, and LoadFuse chains several lookups to fill a Fusev2.
 * Most failures are caught, logged and turned into false, an empty string, "0", "-" or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Data.OleDb;


namespace OknoZabezpieczenv2
{
    /// <summary>
    /// Wraps one open connection plus an optional transaction, and exposes lookups, inserts,
    /// updates and deletes over the Fuse, Name, Merge and Characteristic tables.
    /// </summary>
    public class BazaFusesMDBv2
    {
        /// <summary>
        /// RCD flag given to the constructor.
        /// </summary>
        bool _rcd;
        /// <summary>
        /// Command built by the latest call. It is replaced on every query, and
        /// AddTransactionToCommand acts on whatever it holds at that moment.
        /// </summary>
        OleDbCommand _Command;
        OleDbConnection _Connection;  
        /// <summary>
        /// Provider prefix; the constructor appends the database path to it as Data Source.
        /// </summary>
        string _providerString = "Provider=Microsoft.Jet.OLEDB.4.0;";
        /// <summary>
        /// Transaction started by BeginTransaction. After Commit or Rollback its Connection
        /// property becomes null, and the checks in this class read that as no active transaction.
        /// </summary>
        OleDbTransaction _Transaction;



        /// <param name="plikBazy"> path folderu z tabelami</param>
        /// <param name="RCD"> sterowanie czy RCD </param>
        public BazaFusesMDBv2(string plikBazy, bool RCD)
        {
            _rcd = RCD;
            // The connection is opened here and stays open for all later queries. Nothing in the
            // constructor catches a failure to open, so a bad path makes it throw.
            _Connection = new OleDbConnection(_providerString + "Data Source = " + plikBazy);
            _Connection.Open();
        }

        /// <summary>
        /// Seeds default characteristic rows for an RCD name. The id must belong to a Name row
        /// whose RCD flag is true; otherwise nothing is inserted and false is returned.
        /// </summary>
        private bool AddCharacteristicsForRcd(string NamId)
        {
            if (IsRcd(NamId, true)){
                List<string> charIns = new List<string>
                {
                    "0,01",
                    "0,03",
                    "0,3",
                    "0,5",
                    "1",
                    "3"
                };
                // Each of these six In strings becomes one Characteristic row with every
                // multiplier column left empty.
                return AddCharacteristicsForRcd(NamId, charIns);
            }
            return false;
        }

        private bool AddCharacteristicsForRcd(string NamId, IList<string> CharIns)
        {
            // dodwaanmiae paramteru In  tylko dla RCD
            //aby mozna bylo wyliczyc wykres czasu zadzałania dla RCD
            bool ret = false;
            // A null list gives false. Otherwise the result is true, because it reports only that
            // a list was given; the outcome of each insert does not change it.
            if (CharIns != null)
            {
                foreach (string s in CharIns) {
                    // Passing empty strings makes AddCharacteristic leave those columns out of the
                    // INSERT, so only Nam_ID and Cha_In are written.
                    AddCharacteristic(NamId, s, "", "", "", "", "", "");
                }
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Must run after _Command is assigned, because it sets the transaction on whatever command
        /// the field holds. With no transaction, or one already committed or rolled back, the
        /// command runs on its own.
        /// </summary>
        private void AddTransactionToCommand()
        {
            if (_Transaction != null && _Transaction.Connection != null && _Command != null)
            {
                _Command.Transaction = _Transaction;
            }
        }

        //usuwanie porpzez polecenie sql 
        private bool Del(string SqlString, params object[] values)
        {
            // Runs a DELETE and reports whether at least one row was removed. A statement that
            // matches nothing returns false just as a failed one does, but only the failure is
            // logged.
            try
            {
                _Command = new OleDbCommand(SqlString, _Connection);
                foreach (object value in values)
                {
                    // OLE DB binds parameters by position, so the values must be given in the
                    // order of the ? placeholders in SqlString.
                    _Command.Parameters.AddWithValue("?", value);
                }
                AddTransactionToCommand();
                if (_Command.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problemy z usuwaniem\nSQL STRING:" + SqlString + "\nMESSAGE:\n" + Ex.Message);
                return false;
            }

        }

      


        /// PUBLIC/ INTERNAL
        public bool AllowEdit(string tableName, int id, string columnName, string returnColumn)
        {
            // Reads one Boolean column from the row whose key column equals id and returns that
            // value as it is. A missing row (null scalar) or any error gives false. Table and
            // column names are pasted into the text in backticks, and id is written in as a
            // number.
            try
            {
                bool allow = false;
                string Sql = " SELECT `" + returnColumn + "` FROM `" + tableName + "` WHERE   `" + columnName + "`=" + id;
                _Command = new OleDbCommand(Sql, _Connection);
                AddTransactionToCommand();

                var ExecRet = _Command.ExecuteScalar();
                // The cast expects a Boolean column; a value of any other type throws and ends in
                // the catch.
                if (ExecRet != null && (bool)ExecRet)
                {
                    allow = true;
                }
                return allow;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z pobraniem LOCK w wabeli " + tableName + " w kolumnie " + columnName + " :\n" + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the stored Fus_Lock value of this fuse, or false when no row has the id.
        /// </summary>
        public bool AllowEditFuse(int fuseId)
        {
            return AllowEdit("Fuse", fuseId, "Fusk_1_ID", "Fus_Lock");
        }

        /// <summary>
        /// Returns the stored Nam_Lock value of this name, or false when no row has the id.
        /// </summary>
        public bool AllowEditName(int nameId)
        {
            return AllowEdit("Name", nameId, "Namk_1_ID", "Nam_Lock");
        }

        /// <summary>
        /// Returns Fus_Name for a fuse id given as text. Text that is not a number parses to 0, and
        /// an id with no matching row yields an empty string.
        /// </summary>
        public string GetFuse(string id)
        {
            try
            {
                int fuseId = 0;
                int.TryParse(id, out fuseId);
                string Sql = " SELECT Fus_Name FROM `Fuse` WHERE Fusk_1_ID="+fuseId;
                _Command = new OleDbCommand(Sql, _Connection);
                object name = _Command.ExecuteScalar();
                if (name != null)
                {
                    return name.ToString();
                }
                return "";
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z pobraniem nazwy zabezpiecznie :\n" + Ex.Message);
                return "";
            }
        }

        //zwraca jsk id bezpiecznika 
        public string GetFuseId(string fuseName)
        {
            try
            {
                // The name is matched through a parameter, with null sent as an empty string. If
                // several fuses share the name, ExecuteScalar returns the id from the first row.
                string Sql = " SELECT Fusk_1_ID FROM `Fuse` WHERE Fus_Name=@Fus_Name";
                OleDbCommand com; 
                com = new OleDbCommand(Sql, _Connection);
                com.Parameters.AddWithValue("@Fus_Name", fuseName ?? "");
                // The transaction is set directly here, because this command is a local variable
                // and not _Command.
                if (_Transaction != null)
                {
                    com.Transaction = _Transaction;
                }
                object id = com.ExecuteScalar();
                if (id != null)
                {
                    return id.ToString();
                }
                return "";
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z pobraniem nazwy zabezpiecznie :\n" + Ex.Message);
                return "";
            }
        }
        // wyświetlenie fuse w oknie KONNFIG dla edycji bezpiecznikow
        public DataTable GetFuses(bool rcd)
        {
            try
            {
                // Lists each fuse linked through Merge to at least one Name with the given RCD
                // flag, so a fuse with no links is absent. DISTINCT on id and name drops the
                // repeats the three-table join produces when one fuse links to several names.
                // Results are ordered by fuse name.
                DataTable dt = new DataTable("Fuse");
                String Sql = "";
                if (rcd)
                {
                    Sql = "SELECT DISTINCT Fusk_1_ID,Fus_Name FROM Fuse,merge,name WHERE fus_ID=fusk_1_ID AND Nam_ID=Namk_1_ID AND Nam_rcd=true";
                }
                else
                {
                    Sql = "SELECT DISTINCT Fusk_1_ID,Fus_Name FROM Fuse,merge,name WHERE fus_ID=fusk_1_ID AND Nam_ID=Namk_1_ID AND Nam_rcd=false";
                }
                Sql += " ORDER BY Fuse.Fus_Name";

                _Command = new OleDbCommand(Sql, _Connection);

                OleDbDataAdapter da = new OleDbDataAdapter(_Command);
                // Called after the adapter is built. This still works because the adapter holds
                // the same command object that _Command points to.
                AddTransactionToCommand();

                da.Fill(dt);
                return dt;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z pobraniem fuse z fuseMDB:\n"+Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Uses the opposite default to AllowEdit. The result is false only when the column holds
        /// false; a missing row (null scalar) counts as true, and an error counts as false.
        /// </summary>
        public bool GetLock(int id, string tableName, string whereColumnName, string resultColumnName)
        {
            try
            {
                
                string Sql = " SELECT "+resultColumnName+" FROM `"+tableName+"` WHERE "+whereColumnName+"="+id+ ";";
                _Command = new OleDbCommand(Sql, _Connection);
                AddTransactionToCommand();
                object toRet = _Command.ExecuteScalar();
                if (toRet != null && (bool)toRet == false)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception Ex)
            {
                Logger.WriteError(":\n" + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the suggested Ia text. Both sIn and sTa must parse as numbers in the current
        /// culture, or the result is empty, and for RCD sIn comes back unchanged. Otherwise the
        /// matching Name row gives an id, Raport turns the time into the suffix of a Cha_ column,
        /// and Ia is In times the multiplier stored there. Example: In 16, suffix 400 and a stored
        /// 5 read Cha_400 and return 80.
        /// </summary>
        public string GetFusesIa(string charakteristic, bool rcd, string sIn, string sTa)
        {

            double inn = 0, ta = 0;
            if (!double.TryParse(sIn, out inn) || !double.TryParse(sTa, out ta)) return "";
            // zwraca jaka wartosc ma byc wpisana do pola ZALECONY Ia we FUSE_FORM
            if (rcd)
            {
                return sIn;
            }
            // na podstawie nazwy oraz In pobieramy mnoznik
            var com = new OleDbCommand("SELECT `Namk_1_ID` FROM `Name` WHERE `Nam_Char`=@Nam_Char AND `Nam_RCD`=@Nam_RCD", _Connection);
            com.Parameters.AddWithValue("@Nam_Char", charakteristic ?? "");
            com.Parameters.Add("@Nam_RCD", OleDbType.Boolean);
            com.Parameters["@Nam_RCD"].Value = rcd;
            var executeResult = com.ExecuteScalar();
            // No matching name yields an empty string, unlike the "-" returned when the multiplier
            // cannot be found.
            if (executeResult == null) return "";
            string nameId = executeResult.ToString();
            const string unit = "0";
            string strCharName;
            // The time is passed in seconds with an s suffix and asked for in ms. The out value
            // becomes the column name suffix, and a false result goes straight to "-".
            if (Raport.DajWartoscWJednosceSpecjalnej(ta.ToString() + "s", "ms", unit, out strCharName))
            {
                try
                {
                    com.Parameters.Clear();
                    // nameId comes from the previous query and is written into the text, while In
                    // is bound as a Double parameter.
                    com.CommandText = ("SELECT `Cha_" + strCharName + "` FROM `Characteristic` WHERE `Nam_ID`=" + nameId + " AND `Cha_In`=@Cha_In");
                    com.Parameters.Add("@Cha_In", OleDbType.Double);
                    com.Parameters["@Cha_In"].Value = inn;
                    executeResult = com.ExecuteScalar();
                    double mnoznik;
                    if (executeResult != null && double.TryParse(executeResult.ToString(), out mnoznik))
                    {
                        // Example: inn 10 and mnoznik 5 give "50". The product is not rounded
                        // here, unlike in LoadFuse.
                        double dOut = inn * mnoznik;
                        return dOut.ToString();
                    }
                }
                catch
                {
                    // brak danych
                }
            }
            // Reached when the time conversion fails, when no row or a non-numeric cell is found,
            // or when the query throws.
            return "-";
        }

        /// <summary>
        /// Reads Fus_Lock through GetLock, so a fuse id with no row counts as locked.
        /// </summary>
        public bool GetLockFuse(int fuseId)
        {
           return GetLock( fuseId, "Fuse", "Fusk_1_ID", "Fus_Lock");
        }

        /// <summary>
        /// Reads Nam_Lock through GetLock, so a name id with no row counts as locked.
        /// </summary>
        public bool GetLockName(int nameId)
        {
            return GetLock(nameId, "Name", "Namk_1_ID", "Nam_Lock");
        }

        /// <summary>
        /// Returns the names linked to the fuse called fuse_name that have the given RCD flag,
        /// ordered by Nam_Char. A null or empty fuse_name drops the fuse filter, so every linked
        /// name of that flag is returned, once per fuse it is linked to.
        /// </summary>
        public DataTable GetName(string fuse_name, bool rcd)
        {
            // zwraca Name dla okreslonego bezpiecznika
            try
            {
                DataTable dt = new DataTable("Name");

                // rcd.ToString() yields True or False, which the query text uses as a Boolean
                // literal.
                String Sql = " SELECT " +
                                        " Name.Nam_Char, " +
                                        " Name.Nam_RCD, " +
                                        " Name.Namk_1_ID " +
                                " FROM (Fuse INNER JOIN Merge ON Fuse.Fusk_1_ID=Merge.Fus_ID)  " +
                                        " INNER JOIN Name ON Name.Namk_1_ID=Merge.Nam_ID " +
                                " WHERE Name.Nam_RCD=" + rcd.ToString();
                if (fuse_name != null && fuse_name != "")
                {
                    Sql += " AND Fuse.Fus_Name=@Fus_Name ";
                }
                
                Sql += " ORDER BY  Name.Nam_Char";

                _Command = new OleDbCommand(Sql, _Connection);
                // The parameter is added under the same test as its placeholder, which keeps
                // placeholders and parameters in step.
                if (fuse_name != null && fuse_name != "")
                {
                    _Command.Parameters.AddWithValue("@Fus_Name", fuse_name);
                }
                OleDbDataAdapter da = new OleDbDataAdapter(_Command);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem typow bezpiecznika:\n" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs the same join keyed by fuse id instead of fuse name, and also returns Nam_Lock.
        /// </summary>
        public DataTable GetName(int fuse_id, bool rcd)
        {
            // zwraca Name dla okreslonego bezpiecznika

            try
            {
                DataTable dt = new DataTable("Name");
                //Pobiera nazwy pasujące
                String Sql = " SELECT " +
                                        " Name.Nam_Char, " +
                                        " Name.Nam_RCD, " +
                                        " Name.Namk_1_ID, " +
                                        " Name.Nam_Lock " +
                                " FROM (Fuse INNER JOIN Merge ON Fuse.Fusk_1_ID=Merge.Fus_ID)  " +
                                        " INNER JOIN Name ON Name.Namk_1_ID=Merge.Nam_ID " +
                                " WHERE Name.Nam_RCD=" + rcd.ToString();
                // The fuse id is written into the text as a number, so this query needs no
                // parameters.
                Sql += " AND Fuse.Fusk_1_ID=" + fuse_id+" ";

                Sql += " ORDER BY  Name.Nam_Char";

                _Command = new OleDbCommand(Sql, _Connection);
                OleDbDataAdapter da = new OleDbDataAdapter(_Command);
                AddTransactionToCommand();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem typow bezpiecznika:\n" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns all columns of the Name rows whose Namk_1_ID equals nameId.
        /// </summary>
        public DataTable GetName(int nameId)
        {
            // zwraca Name dla okreslonego bezpiecznika

            try
            {
                DataTable dt = new DataTable("Name");
                //Pobiera nazwy pasujące
                String Sql = " SELECT * FROM Name WHERE NAMk_1_ID=" + nameId+" ORDER BY  Name.Nam_Char" ;


                _Command = new OleDbCommand(Sql, _Connection);
                OleDbDataAdapter da = new OleDbDataAdapter(_Command);
                AddTransactionToCommand();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem typow bezpiecznika:\n" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Returns every name with the given RCD flag, whether or not a fuse links to it.
        /// </summary>
        public DataTable GetNames(bool rcd)
        {
            // jeżeli fuseId lub NameId == null dodaj cały wszstkie wartosci nie przsunując filtru fuse name
            try
            {
                DataTable dt = new DataTable("Name");

                String Sql = " SELECT " +
                                        " Name.Nam_Char, " +
                                        " Name.Nam_RCD, " +
                                        " Name.Namk_1_ID " +
                                " FROM Name " +
                                " WHERE Name.Nam_RCD=" + rcd.ToString();

                Sql += " ORDER BY  Name.Nam_Char";

                _Command = new OleDbCommand(Sql, _Connection);
                OleDbDataAdapter da = new OleDbDataAdapter(_Command);
                AddTransactionToCommand();

                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem typow bezpiecznika:\n" + ex.Message);
                return null;
            }
        }

        // zwraca całą Fuse + ewentualnie nazwe i charak
        public Fusev2 LoadFuse(Fusev2 fusePar)
        {
            // Works on a copy made from fusePar, and that copy is returned in every case. Nothing
            // is read from the database unless both Name and Typ are filled in.
            Fusev2 fuse = new Fusev2(fusePar);

            if (fuse != null && fuse.Name != null && fuse.Name != "" && fuse.Typ != null && fuse.Typ != "")
            {
                bool rcd = fuse.RCD;
                // A missing or "-" Ta becomes "0,5" before Ta1000 is read to choose the
                // Characteristic column.
                if (fuse.Ta == null || fuse.Ta == "-") fuse.Ta = "0,5";            //do pobrania Ia + obcięcie 

                // This is the column later read by GetCharacteristicMultipler; for example, a
                // Ta1000 of "500" would give Cha_500.
                string columnChar = ("Cha_" + fuse.Ta1000);

                // The query joins Fuse, Merge, Name and Characteristic and filters by RCD flag,
                // fuse name and characteristic text. For non-RCD fuses with a real In it also
                // filters by Cha_In. Rows are ordered by name and then Cha_In, so without an In
                // filter the first row holds the smallest In.
                try
                {
                    //wykonujemy polecenie sql'ow
                    string Sql = "SELECT DISTINCT * FROM Fuse,merge,name, Characteristic WHERE fus_ID=fusk_1_ID  " +
                                "AND merge.Nam_ID=name.Namk_1_ID  AND Characteristic.Nam_ID=name.Namk_1_ID " +
                                "AND name.Nam_rcd=" + rcd.ToString() + " ";

                    if (fuse.Name != null && fuse.Name != "")
                    {
                        Sql += " AND Fuse.Fus_Name=@Fus_Name ";
                    }

                    if (fuse.Typ != null && fuse.Typ != "")
                    {
                        Sql += " AND name.Nam_Char=@Nam_Char ";
                    }
                    // RCD fuses are not filtered by In, because their In is taken from Idn rather
                    // than from a Characteristic row.
                    if (fuse.In != null && fuse.In != "-" && fuse.In != "0" && !rcd)
                    {
                        Sql += " AND Characteristic.Cha_In=@Cha_In ";
                    }

                    Sql += " ORDER BY Fuse.Fus_Name,Characteristic.Cha_In";

                    _Command = new OleDbCommand(Sql, _Connection);
                    if (fuse.Name != null && fuse.Name != "")
                    {
                        _Command.Parameters.AddWithValue("@Fus_Name", fuse.Name);
                    }
                    if (fuse.Typ != null && fuse.Typ != "")
                    {
                        _Command.Parameters.AddWithValue("@Nam_Char", fuse.Typ);
                    }
                    if (fuse.In != null && fuse.In != "-" && fuse.In != "0" && !rcd)
                    {
                        // Each parameter is added under the same test as its placeholder and in
                        // the same order, because OLE DB matches them by position.
                        _Command.Parameters.Add("@Cha_In", OleDbType.Double).Value = fuse.In;
                    }
                    OleDbDataReader oleReader = _Command.ExecuteReader();

                    float inn;

                    // Only the first row is used. With no row, the ids, name, In and flags keep
                    // the values copied from fusePar.
                    if (oleReader.Read())
                    {
                        int id = -1;
                        bool locker = false;

                        // A value that does not parse leaves id at 0, because TryParse sets its
                        // out argument to 0 on failure.
                        int.TryParse(oleReader["Fusk_1_ID"].ToString(), out id);
                        fuse.DB_FuseId = id;

                        id = -1;
                        int.TryParse(oleReader["Namk_1_ID"].ToString(), out id);
                        fuse.DB_NameId = id;

                        fuse.Name = (oleReader["Fus_Name"].ToString());

                        if (rcd == false)
                        {
                            fuse.In = oleReader["Cha_In"].ToString();
                        }
                        else
                        {
                            // For RCD, In is taken from Idn.
                            fuse.In = fuse.Idn;
                        }

                        fuse.Typ = oleReader["Nam_Char"].ToString();

                        // Boolean columns print as True or False, which bool.TryParse reads; a
                        // failed parse sets locker to false.
                        bool.TryParse(oleReader["Fus_Lock"].ToString(), out locker);
                        fuse.LockFuse = locker;

                        bool.TryParse(oleReader["Nam_RCD"].ToString(), out locker);
                        // RCD is overwritten from the row, so the steps below follow the stored
                        // flag.
                        fuse.RCD = locker;

                        bool.TryParse(oleReader["Nam_Lock"].ToString(), out locker);
                        fuse.LockName = locker;
                    }

                    //jeżeli RCD wpiosujemy do Ia wartosic IDn
                    if (fuse.RCD == true)
                    {
                        // For RCD, Ia is simply Idn.
                        fuse.Ia = fuse.Idn;
                    }
                    else
                    {
                        // For non-RCD, Ia is In times the multiplier in the chosen column for this
                        // In and characteristic, rounded to two places. Example: In "16" with a
                        // multiplier of 5 gives 80. A missing multiplier comes back as "0", the
                        // product is 0, and Ia becomes "-".
                        float multiplier = 0;
                        float.TryParse(GetCharacteristicMultipler(columnChar, fuse.In, fuse.Typ), out multiplier);
                        double result;
                        double.TryParse(fuse.In, out result);

                        double nresult = result * multiplier;
                        nresult = Math.Round(nresult, 2);

                        if (nresult > 0)
                        {
                            fuse.Ia = nresult.ToString();
                        }
                        else
                        {
                            fuse.Ia = "-";
                        }
                    }

                    //doadwanie licenz dla rcd  gdy rcd
                    if (fuse.RCD == true   && Program.jezyk=="RU") 
                    {
                        // Filled only for RCD fuses when Program.jezyk is "RU": selective devices
                        // get the range text and others get "0,3". Every other case gets "-".
                        if(fuse.Selective) fuse.T2idn_min = "0,13 < Tп ≤ 0,5";
                        else fuse.T2idn_min= "0,3";
                    }
                    else
                    {
                        fuse.T2idn_min = "-";
                    }

                    // Writes the range of In stored for this name as min-max; for example, 6 and
                    // 63 give "6-63". RCD fuses, and fuses whose name id is below 0, get "-".
                    if (fuse.DB_NameId > -1 && !fuse.RCD)
                    {
                        // The minimum and the maximum are fetched by two separate queries.
                        int min = GetMaxMin(fuse.DB_NameId.ToString(), false);
                        int max = GetMaxMin(fuse.DB_NameId.ToString(), true);
                        fuse.RangeIn = (min) + "-" + max;

                    }
                    else
                    {
                        fuse.RangeIn = "-";
                    }


                    // Idn is parsed in the current culture, and a failed parse leaves inn at 0,
                    // which gives an Ido of "<0".
                    float.TryParse(fuse.Idn, out inn);

                    if (fuse.Typ != null)
                    {
                        if (fuse.RCD == true)
                        { 
                            // The type text is normalised first, so "[A]" and "A/s" both count as
                            // type A. Example: an Idn of 30 gives "<10.5" for type A (0.35 × 30)
                            // and "<15" for any other type (0.5 × 30), printed in the current
                            // culture.
                            if (TypString(fuse.Typ) == "A")
                            {
                                fuse.Ido = "<" + (Math.Round(0.35 * inn, 2)).ToString();
                            }
                            else
                            {
                                fuse.Ido ="<" + (Math.Round(0.5 * inn, 2)).ToString();
                            }
                        }
                        else
                        {
                            fuse.Ido = "-";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged, and the partly filled copy is still returned.
                    Logger.WriteError("Problem z pobraniem fuse z fuseMDB:\n" + ex.Message);
                }
            }
            return fuse;
        }

        /// <summary>
        /// Removes square brackets and a /s or /S suffix, then upper-cases the rest; for example,
        /// "[ac]/S" becomes "AC".
        /// </summary>
        private string TypString(string p)
        {
            p = p.Replace("[", "");
            p = p.Replace("]", "");
            p = p.Replace("/s", "");
            p = p.Replace("/S", "");
            return p.ToUpper();
        }

        /// <summary>
        /// Returns the smallest or largest Cha_IN for a name id. When no rows match, the aggregate
        /// returns DBNull, which prints as an empty string and falls through to 0. Only
        /// whole-number text parses as int; anything else also gives 0.
        /// </summary>
        private int GetMaxMin(string nameId, bool getMax)
        {
            try
            {
                string op = "MIN";
                if (getMax)
                {
                    op = "MAX";
                }

                //pobranie mnozonika z odpowiedniej komorki w tablicy
                string s = ("SELECT " + op + "(Cha_IN) FROM Characteristic where NAM_id=" + nameId + ";");

                // nameId is written into the query text.
                _Command = new OleDbCommand(s, _Connection);
                object r = _Command.ExecuteScalar();
                if (r != null && r.ToString() != "")
                {
                    int toRet;
                    int.TryParse(r.ToString(), out toRet);
                    return toRet;
                }
            }
            catch (Exception Ex)
            {
                Logger.WriteError("problem z wybraniem wartosci MIN/MAX z In w charakterystyce:\n" + Ex.Message);
            }
            return 0;
        }

        /// ADD 
        /// 
        
       internal bool AddCharacteristic(string Nam_ID, string Cha_In, string Cha_100, string Cha_200, string Cha_400, string Cha_500, string Cha_1000, string Cha_5000)
        {
            // Inserts one Characteristic row holding only the non-empty arguments. Nam_ID and
            // Cha_In must both be non-empty, or nothing is written and false is returned. Example:
            // Nam_ID "5", Cha_In "10" and Cha_100 "3" build INSERT INTO Characteristic( `Nam_ID`,
            // `Cha_In`, `Cha_100` ) VALUES( ? , ? , ? ) with three parameters in that order.
            try
            {
                if (Nam_ID != "" && Cha_In != "")
                {
                    string c = " INSERT INTO Characteristic(";
                    string w = " VALUES(";
                    List<string> values = new List<string>();
                    if (Nam_ID != "")
                    {
                        c = c + " `Nam_ID`, ";
                        w = w + " ? , ";
                        values.Add(Nam_ID);
                    }
                    if (Cha_In != "")
                    {
                        c = c + " `Cha_In`, ";
                        w = w + " ? , ";
                        values.Add(Cha_In);
                    }
                    if (Cha_100 != "")
                    {
                        c = c + " `Cha_100`, ";
                        w = w + " ? , ";
                        values.Add(Cha_100);
                    }
                    if (Cha_200 != "")
                    {
                        c = c + " `Cha_200`, ";
                        w = w + " ? , ";
                        values.Add(Cha_200);
                    }
                    if (Cha_400 != "")
                    {
                        c = c + " `Cha_400`, ";
                        w = w + " ? , ";
                        values.Add(Cha_400);
                    }
                    if (Cha_500 != "")
                    {
                        c = c + " `Cha_500`, ";
                        w = w + " ? , ";
                        values.Add(Cha_500);
                    }
                    if (Cha_1000 != "")
                    {
                        c = c + " `Cha_1000`, ";
                        w = w + " ? , ";
                        values.Add(Cha_1000);
                    }

                    if (Cha_5000 != "")
                    {
                        c = c + " `Cha_5000`, ";
                        w = w + " ? , ";
                        values.Add(Cha_5000);
                    }
                    
                    // Each column and placeholder ends in a comma and a space, so cutting the last
                    // two characters removes the trailing separator before the closing brackets.
                    // Nam_ID and Cha_In are always present at this point, so something remains.
                    c = c.Remove(c.Length - 2);
                    w = w.Remove(w.Length - 2);
                    c += " ) ";
                    w += " ) ";
                    _Command = new OleDbCommand(c + w, _Connection);
                    foreach (string value in values)
                    {
                        // Values are added in the order their columns were appended, which matches
                        // the positional ? placeholders.
                        _Command.Parameters.AddWithValue("?", (object)value ?? DBNull.Value);
                    }
                    
                    AddTransactionToCommand();
                    if (_Command.ExecuteNonQuery() > 0)
                    {
                        return true;
                    }

                  
                }
               
                return false;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z dodawaniem charakterystyki do bazy danych:\n" + Ex.Message);
                return false;
            }   
        }

       /// <summary>
       /// Adds a fuse with the given name and Fus_Lock set to false, storing a null name as an
       /// empty string. No check for an existing fuse of the same name is made here.
       /// </summary>
       internal bool AddFuse(string fuseName)
       {
           try
           {
               string Sql = "INSERT INTO Fuse(Fus_Name,Fus_Lock) VALUES(@Fus_Name,False);";
               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.AddWithValue("@Fus_Name", fuseName ?? "");
               // The transaction is set directly here, without going through
               // AddTransactionToCommand.
               if (_Transaction != null)
               {
                   _Command.Transaction = _Transaction;
               }
               if (_Command.ExecuteNonQuery() > 0)
               {
                   return true;
               }
               return false;
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z dodaniem  bezpiecznika:\n" + Ex.Message);
               return false;
           }
       }



       /// <summary>
       /// Links a fuse id to a name id in Merge. Both ids arrive as text and are bound as Integer
       /// parameters, and nothing here prevents a duplicate link.
       /// </summary>
       internal bool AddMerge(string fuseId, string nameId)
       {
           try
           {
              
               string Sql = "INSERT INTO Merge(Fus_ID,Nam_ID) VALUES(@Fus_ID,@Nam_ID);";
               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.Add("@Fus_ID", OleDbType.Integer).Value = fuseId;
               _Command.Parameters.Add("@Nam_ID", OleDbType.Integer).Value = nameId;
               if (_Transaction != null)
               {
                   _Command.Transaction = _Transaction;
               }
               if (_Command.ExecuteNonQuery() > 0)
               {
                   return true;
               }
               return false;
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z dodaniem relacji bezpiecznika z nawa:\n" + Ex.Message);
               return false;
           }
       }

       /// <summary>
       /// Inserts a Name row with Nam_Lock false and the given RCD flag. The flag is written into
       /// the text as True or False, and the name is passed as a parameter.
       /// </summary>
       internal bool AddName(string name, bool rcd)
       {
           try
           {

               String Sql = " INSERT INTO Name(Nam_Char,Nam_Lock,Nam_RCD) VALUES(@Nam_Char,false," + rcd.ToString() + ")";

               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.AddWithValue("@Nam_Char", name ?? "");
               AddTransactionToCommand();
               if (_Command.ExecuteNonQuery() > 0)
               {
                   return true;
               }
               return false;
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z dodawaniem characterystyk:\n" + Ex.Message);
               return false;
           }
       }

       /// <summary>
       /// Adds the name, reads back its id and, for RCD names only, seeds the default In rows. The
       /// result is true only when those rows were seeded, so a non-RCD name returns false even
       /// when its insert succeeded. An empty id from GetNameId skips the seeding.
       /// </summary>
       internal bool AddNameWithValues(string name, bool rcd)
       {
           bool result = false;
           AddName(name, rcd);
           string nameId = GetNameId(name, rcd);
           // & evaluates both operands; with bool operands its result is the same as that of &&.
           if (nameId != "" & rcd)
           {
               result = AddCharacteristicsForRcd(nameId);
           }
           return result;
       }


       /// <summary>
       /// Starts a transaction only when none is active; one that was committed or rolled back
       /// counts as inactive because its Connection is null. A second call while a transaction is
       /// open keeps using the first one.
       /// </summary>
       internal void BeginTransaction()
       {
           if (_Transaction == null || _Transaction.Connection == null)
           {
               if (_Connection != null)
               {
                   _Transaction = _Connection.BeginTransaction();
               }

           }
       }
       /// <summary>
       /// Writes a Characteristic DataTable back through a data adapter: rows in Added state run
       /// the INSERT and rows in Modified state run the UPDATE. Each parameter is tied to a source
       /// column, so dt must contain Nam_ID, Cha_In, the six Cha_ multiplier columns and, for
       /// updates, Chak_1_ID.
       /// </summary>
       internal void CommitCharacteristic(DataTable dt)
       {
           try
           {
               // The adapter is built on this SELECT, while the insert and update commands set
               // below do the writing.
               string Sql = " SELECT * FROM `Characteristic` ";
               _Command = new OleDbCommand(Sql, _Connection);
               AddTransactionToCommand();
               OleDbDataAdapter oleDa = new OleDbDataAdapter(_Command);

               Sql = "INSERT INTO Characteristic(Nam_ID,Cha_In,Cha_100,Cha_200,Cha_400,Cha_500,Cha_1000,Cha_5000 ) " +
                          " VALUES(@pName,@pIn, @p100,@p200,@p400,@p500,@p1000,@p5000)";
               _Command = new OleDbCommand(Sql,_Connection);
                // Parameters are positional and follow the column order of the INSERT text, each
                // sent as VarChar of size 10.
                _Command.Parameters.Add("@pName",OleDbType.VarChar,10,"Nam_ID");
                _Command.Parameters.Add("@pIn",OleDbType.VarChar,10,"Cha_In");
               
                _Command.Parameters.Add("@p100",OleDbType.VarChar,10,"Cha_100");
                _Command.Parameters.Add("@p200",OleDbType.VarChar,10,"Cha_200");
                _Command.Parameters.Add("@p400",OleDbType.VarChar,10,"Cha_400");
                _Command.Parameters.Add("@p500",OleDbType.VarChar,10,"Cha_500");
                _Command.Parameters.Add("@p1000",OleDbType.VarChar,10,"Cha_1000");
                _Command.Parameters.Add("@p5000",OleDbType.VarChar,10,"Cha_5000");
               AddTransactionToCommand();
               
               oleDa.InsertCommand = _Command;

               Sql = "UPDATE Characteristic SET Nam_ID=@pName,Cha_In=@pIn,Cha_100=@p100,Cha_200=@p200,Cha_400=@p400,Cha_500=@p500,Cha_1000=@p1000,Cha_5000=@p5000 " +
                          " WHERE Chak_1_ID=@pId";
               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.Add("@pName",OleDbType.VarChar, 10,"Nam_ID");
               _Command.Parameters.Add("@pIn", OleDbType.VarChar, 10, "Cha_In");

               _Command.Parameters.Add("@p100", OleDbType.VarChar, 10, "Cha_100");
               _Command.Parameters.Add("@p200", OleDbType.VarChar, 10, "Cha_200");
               _Command.Parameters.Add("@p400", OleDbType.VarChar, 10, "Cha_400");
               _Command.Parameters.Add("@p500", OleDbType.VarChar, 10, "Cha_500");
               _Command.Parameters.Add("@p1000", OleDbType.VarChar, 10, "Cha_1000");
               _Command.Parameters.Add("@p5000", OleDbType.VarChar, 10, "Cha_5000");
               // @pId is added last because its placeholder comes last, in the WHERE clause.
               _Command.Parameters.Add("@pId", OleDbType.Integer, 10, "Chak_1_ID");

               AddTransactionToCommand();

               oleDa.UpdateCommand = _Command;

               // An error in any row ends in the catch and is only logged; the caller gets no
               // result back.
               oleDa.Update(dt);

           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z zatwierdzaniem tabeli characterystyk:\n"+Ex.Message);
           }
       }
       /// <summary>
       /// Commits only an active transaction. Afterwards its Connection is null, so the next
       /// BeginTransaction starts a new one.
       /// </summary>
       internal void CommitTransaction()
       {
           if (_Transaction != null && _Transaction.Connection != null)
           {
               _Transaction.Commit();
           }
           
       }

       //Del
       /// TABLE:       tableName 
       // COLUMENT     whereColumnName = '? 
       /// coulement  whereword
       /// 
       ///  DEL `@tableName` DELETE FROM @tableName WHERE @whereColumnName  =@whereWord;

       internal bool Del(string tableName, string whereColumn, string whereWord)
       {
           // Table and column names go into the text in backticks, and the value is bound to the
           // single ? placeholder, with null sent as an empty string.
           string Sql = " DELETE FROM `" + tableName + "` WHERE `" + whereColumn + "`  =?";
           return Del(Sql, whereWord ?? "");
       }

       internal bool Del(string tableName, string whereColumn, int whereWord)
       {
           // In the integer overload the value is written into the text, so no parameters are
           // passed.
           string Sql = " DELETE FROM `" + tableName + "` WHERE `" + whereColumn + "`  =" + whereWord + "";
           return Del(Sql);
       }
       /// <summary>
       /// Updates the Name table rather than Characteristic: it sets Nam_Char and Nam_RCD on the
       /// row with this id and reports whether a row changed.
       /// </summary>
       internal bool EditCharacterisctic(string name, bool rcd, int id)
       {
           // bool RCD może być rozwinięta na cześci wyliczanie mnożników
           try
           {
               string Sql = " UPDATE NAME SET `Nam_Char`=@Nam_Char, `Nam_RCD`=" + rcd.ToString() + " WHERE Namk_1_ID=" + id;
               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.AddWithValue("@Nam_Char", name ?? "");
               AddTransactionToCommand();
               if (_Command.ExecuteNonQuery() > 0)
               {
                   return true;
               }
               return false;
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z edycja charakterystyki:\n" + Ex.Message);
               return false;
           }
       }

       /// <summary>
       /// Updates the multiplier columns of the Characteristic row found by Nam_ID and Cha_In,
       /// touching only the columns passed as non-empty; with all six empty, nothing runs and false
       /// is returned. Example: cha100 "3" and cha500 "7" give SET `Cha_100`=?, `Cha_500`=? with
       /// parameters 3, 7, Nam_ID and Cha_In, in that order.
       /// </summary>
       internal bool EditCharacteristic(string Nam_ID, string Cha_In, string cha100, string cha200, string cha400, string cha500, string cha1000, string cha5000)
       {
           try
           {
               // aktualizacja istniejecych charakterystyk
               if (cha100 != "" || cha200 != "" || cha400 != "" || cha500 != "" || cha1000 != "" || cha5000 != "")
               {
                   string Sql = " UPDATE Characteristic SET  ";
                   List<string> values = new List<string>();
                   if (cha100 != "")
                   {
                       Sql = Sql + " `Cha_100`=?,";
                       values.Add(cha100);
                   }
                   if (cha200 != "")
                   {
                       Sql = Sql + " `Cha_200`=?,";
                       values.Add(cha200);
                   }
                   if (cha400 != "")
                   {
                       Sql = Sql + " `Cha_400`=?,";
                       values.Add(cha400);
                   }
                   if (cha500 != "")
                   {
                       Sql = Sql + " `Cha_500`=?,";
                       values.Add(cha500);
                   }
                   if (cha1000 != "")
                   {
                       Sql = Sql + " `Cha_1000`=?,";
                       values.Add(cha1000);
                   }
                   if (cha5000 != "")
                   {
                       Sql = Sql + " `Cha_5000`=?,";
                       values.Add(cha5000);
                   }
                   // Removes the comma after the last assignment.
                   Sql = Sql.Remove(Sql.Length - 1);
                   Sql = Sql + " WHERE `Nam_ID`=@Nam_ID AND `Cha_In`=@Cha_In";
                   OleDbCommand com = new OleDbCommand(Sql, _Connection);

                   foreach (string value in values)
                   {
                       com.Parameters.AddWithValue("?", (object)value ?? DBNull.Value);
                   }
                   // These named parameters are still matched by position, so they must be added
                   // after the SET values to line up with the WHERE placeholders.
                   com.Parameters.Add("@Nam_ID", OleDbType.Integer).Value = Nam_ID;
                   com.Parameters.Add("@Cha_In", OleDbType.Double).Value = Cha_In;
                   // The command is stored in _Command so that AddTransactionToCommand can enlist
                   // it.
                   _Command = com;
                   AddTransactionToCommand();
                   if (com.ExecuteNonQuery() > 0)
                   {
                       return true;
                   }
                   
               }
               
               return false;
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z edycją charakterystyk w bazie danych:\n" + Ex.Message);
               return false;
           }
       }

        /// <summary>
        /// Returns true when a Name row with this exact text and RCD flag exists. The parameter
        /// _rcd hides the field of the same name inside this method.
        /// </summary>
        internal bool ExistName(string p , bool _rcd)
        {
            //sterowanie czy nazwa istnieje w bazie
            try
            {
                string Sql = " SELECT Nam_Char FROM Name WHERE Nam_Char = @Nam_Char AND Nam_RCD="+_rcd.ToString()+";";
                _Command = new OleDbCommand(Sql, _Connection);
                _Command.Parameters.AddWithValue("@Nam_Char", p ?? "");
                AddTransactionToCommand();
                if (_Command.ExecuteScalar() != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z sprawdzaniem czy istnieje nazwa characterystyki:\n" + Ex.Message);
                return false;
            }
        }

       /// <summary>
       /// Returns the Characteristic rows for one name id, ordered by In; the id text is bound as
       /// an Integer parameter.
       /// </summary>
       internal DataTable GetCharacteristic(string nameId)
       {
           //pobiera charakterystyki dla okreslonnego Namka_1_ID
           try
           {
               DataTable dt = new DataTable("Char");
               //Pobiera nazwy pasujące
               string Sql = " SELECT Characteristic.* FROM `Characteristic` " +
                                   " INNER JOIN Name " +
                                   " ON Characteristic.Nam_ID=Name.Namk_1_ID " +
                                   " WHERE Name.Namk_1_ID=@nameId ORDER BY Characteristic.Cha_In";

               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.Add("@nameId", OleDbType.Integer).Value = nameId;
               OleDbDataAdapter da = new OleDbDataAdapter(_Command);
               AddTransactionToCommand();
               da.Fill(dt);
               return dt;
           }
           catch (Exception Ex)
           {
               Logger.WriteError(":\n" + Ex.Message);
               return null;
           }
       }

        /// <summary>
        /// Returns the Characteristic rows of every name with the given RCD flag, limited to names
        /// with that text when fuse_typ is filled in, ordered by In.
        /// </summary>
        internal DataTable GetCharacteristic(string fuse_typ, bool rcd)
        {
            // pobiera charakterystyki dla wybranej nazwy oraz RCD
            try
            {
                DataTable dt = new DataTable("Characteristic");
                //Pobiera nazwy pasujące
                string Sql = " SELECT Characteristic.* FROM Characteristic INNER JOIN Name ON Name.Namk_1_ID=Characteristic.Nam_ID WHERE Name.Nam_RCD=" + rcd.ToString();
                if (fuse_typ != null && fuse_typ != "")
                {
                    Sql += " AND Name.Nam_Char=@Nam_Char ";
                }
             
                Sql += " ORDER BY Characteristic.Cha_In";

                _Command = new OleDbCommand(Sql, _Connection);
                if (fuse_typ != null && fuse_typ != "")
                {
                    _Command.Parameters.AddWithValue("@Nam_Char", fuse_typ);
                }
                OleDbDataAdapter da = new OleDbDataAdapter(_Command);
                da.Fill(dt);
                return dt;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z pobraniem charakterystyk:\n"+Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Maps each name id, as text, to its Nam_Char. Rows with an empty value are skipped, and
        /// the first row seen for an id wins. On error, the entries read so far are returned.
        /// </summary>
        internal Dictionary<string,string> GetCharacteristic()
        {
            Dictionary<string ,string >toRet = new Dictionary<string, string>();
            try
            {
                //Pobiera nazwy char
                string Sql = " SELECT  Nam_Char, Namk_1_ID FROM  Name ORDER BY Nam_Char ;";
                _Command = new OleDbCommand(Sql, _Connection); 
                AddTransactionToCommand();
                OleDbDataReader or = _Command.ExecuteReader();

                while (or.Read())
                {
                    string nameChar = or[0].ToString();
                    string namId = or[1].ToString();

                    if (nameChar != "" && namId != "" && !toRet.ContainsKey(namId))
                    {
                        toRet.Add(namId, nameChar);
                    }

                }
                or.Close(); or.Dispose();
                return toRet;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z pobraniem listy characterystyk:\n" + Ex.Message);
                return toRet;
            }
        }

       /// <summary>
       /// Reads the cell of the given column for one In and characteristic text, with no RCD
       /// filter. A null or empty cell, no row, or an error all return "0", which LoadFuse turns
       /// into a zero product and an Ia of "-".
       /// </summary>
       internal string GetCharacteristicMultipler(string colummnName, string InValue, string fuseTyp)
       {
           try
           {
              // pobiera mnoznik pod wskazaną komorkę np cha1000 oraz nazwe nb a'
               string Sql = " SELECT " + colummnName + " FROM Characteristic INNER JOIN Name ON Name.Namk_1_ID=Characteristic.Nam_ID  WHERE cha_In=@cha_In and Nam_char=@Nam_char";
               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.Add("@cha_In", OleDbType.Double);
               // In arrives as text and is bound as a Double parameter.
               _Command.Parameters["@cha_In"].Value = InValue;
               _Command.Parameters.Add("@Nam_char", OleDbType.VarWChar);
               _Command.Parameters["@Nam_char"].Value = fuseTyp;
               AddTransactionToCommand();
               //pobranie mnozonika z odpowiedniej komorki w tablicy
               object o = _Command.ExecuteScalar();
               if (o == null || o.ToString() == "")
               {
                   return "0";
               }

               return o.ToString();
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z pobraniem mnoznika charakterystyki\n. Return default value = 0 \n" + Ex.Message);
               return "0";
           }
       }

       /// <summary>
       /// Returns the names of fuses linked to at least one Name, in database order. DISTINCT works
       /// on id and name together, so two fuses with the same name both appear.
       /// </summary>
       internal List<string> GetFuses()
       {
           //pobiera listę fuse
           List<string> toRet = new List<string>();
           try
           {
               string Sql = "SELECT DISTINCT Fusk_1_ID,Fus_Name FROM Fuse,merge,name WHERE fus_ID=fusk_1_ID AND Nam_ID=Namk_1_ID";
               _Command = new OleDbCommand(Sql, _Connection);
               AddTransactionToCommand();
               OleDbDataReader oleDr = _Command.ExecuteReader();
               while (oleDr.Read())
               {
                   toRet.Add(oleDr["Fus_Name"].ToString());
               }
               oleDr.Close(); oleDr.Dispose();
           }
           catch (Exception Ex)
           {
               Logger.WriteError(":\n" + Ex.Message);
           }
           return toRet;
       }

       /// <summary>
       /// Looks among non-RCD names first and then among RCD names. When both exist the non-RCD id
       /// is returned, and an empty string means neither was found.
       /// </summary>
       internal string GetNameId(string name)
       {
           // zwraca id dla znalezionej nazwy 
           string toRet = "";
           toRet = GetNameId(name, false);
           if (toRet != "") return toRet;
           toRet = GetNameId(name, true);

           return toRet;
       }

       /// <summary>
       /// Returns the id of the first matching name as text. With no match the scalar is null, the
       /// ToString call throws, and the catch logs it and returns an empty string, which callers
       /// test for.
       /// </summary>
       internal string GetNameId(string name, bool rcd)
       {
           try
           {
               // zwraca id dla znalezionej nazwy
               string Sql = " SELECT Namk_1_ID FROM `Name` WHERE Nam_Char=@Nam_Char AND Nam_RCD="+rcd.ToString();
               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.AddWithValue("@Nam_Char", name ?? "");
               AddTransactionToCommand();

               return _Command.ExecuteScalar().ToString();
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z pobraniem ID nazwy charakterystyki:\n" + Ex.Message);
               return "";
           }
       }

       /// <summary>
       /// Reads Nam_RCD for the name with this id; no row gives false.
       /// </summary>
       internal bool GetRcdFromName(string nameId)
       {
           try
           {
               // zwraca true / false czy jest to rcd czy nie w zaleznosci od name
               bool result = false;
               string Sql = " SELECT * FROM Name WHERE Name.Namk_1_ID=@nameId ";
               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.Add("@nameId", OleDbType.Integer);
               _Command.Parameters["@nameId"].Value = nameId;
               AddTransactionToCommand();
               OleDbDataReader oldmDr = _Command.ExecuteReader();

               if (oldmDr.Read())
               {
                   object temp = oldmDr["Nam_RCD"];
                   // A DBNull value fails the cast and ends in the catch, which also returns
                   // false.
                   if (temp != null && (bool)temp)
                   {
                       result = true;
                   }
               }
               oldmDr.Close(); oldmDr.Dispose();

               return result;
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z okresleniem czy jest to RCD:\n" + Ex.Message);
               return false;
           }
       }

        /// <summary>
        /// Decimal commas become points and the text is parsed with the invariant culture, so
        /// "0,03" and "0.03" both give 0.03. Text that cannot be parsed returns false without
        /// running a query.
        /// </summary>
        internal bool IsCharacteristicInDb(string Nam_ID, string Cha_In)
        {
           //sterowanie czy charakterystyka jest ju zdodana
            try
            {
                Cha_In = Cha_In.Replace(',', '.');
                double chaIn;
                if (!double.TryParse(Cha_In, NumberStyles.Float, CultureInfo.InvariantCulture, out chaIn))
                {
                    return false;
                }
                
                // Counts the rows with this name id and In; any count above zero means the row is
                // present.
                string Sql = " SELECT COUNT(CHAk_1_ID) FROM `Characteristic` WHERE `Nam_ID`=@Nam_ID AND `Cha_In`=@Cha_In";
                OleDbCommand com = new OleDbCommand(Sql, _Connection);
                com.Parameters.Add("@Nam_ID", OleDbType.Integer).Value = Nam_ID;
                com.Parameters.Add("@Cha_In", OleDbType.Double).Value = chaIn;
                int ret = Convert.ToInt32(com.ExecuteScalar());
                if (ret > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Sprawdza czy charakterystyka jest w bazie:\n"+Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Counts the Merge links between a characteristic text and a fuse name, returning true
        /// when there is at least one.
        /// </summary>
        internal bool IsMergeInDb(string name_char, string fuse_name)
        {
            //sterowanie czy istniej charakterysytki dla fuse i typu
            try
            {
                string Sql = " SELECT COUNT(`Merge`.`Merk_1_ID`) FROM ((Merge " +
                                        " INNER JOIN  Name ON Name.Namk_1_ID = Merge.Nam_ID) " +
                                        " INNER JOIN Fuse ON Merge.Fus_ID=Fuse.Fusk_1_ID) " +
                                        " WHERE Name.Nam_Char=@Nam_Char AND Fuse.Fus_Name=@Fus_Name";
                OleDbCommand com = new OleDbCommand(Sql, _Connection);
                com.Parameters.AddWithValue("@Nam_Char", name_char ?? "");
                com.Parameters.AddWithValue("@Fus_Name", fuse_name ?? "");
                // The count is turned into text and then converted back to an int.
                int ret = Convert.ToInt32(com.ExecuteScalar().ToString());
                if (ret>0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z sprawdzaniem w tablicy Merge:\n" + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true when the Name row with id p has the given RCD flag; p is bound as an
        /// Integer parameter.
        /// </summary>
        internal bool IsRcd(string p,bool _rcd)
        {
            //tkoi Char  czy jest to RCD czy nie
            try
            {
                string Sql = " SELECT Nam_Char FROM Name WHERE Namk_1_ID = @Namk_1_ID AND Nam_RCD="+_rcd.ToString()+";";
                _Command = new OleDbCommand(Sql, _Connection);
                _Command.Parameters.Add("@Namk_1_ID", OleDbType.Integer).Value = p;
                AddTransactionToCommand();
                if (_Command.ExecuteScalar() != null)
                {
                    return true;
                }

                return false;
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z sprawdzaniem czy istnieje nazwa characterystyki:\n" + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns Nam_Char of every Name row in database order, duplicates included; on error,
        /// what was read so far.
        /// </summary>
        internal string[] ListaZabezpieczen()
        {
            List<string> temp = new List<string>();
            try
            {
                // pobiera wszystkie taktyki 
                String Sql = " SELECT * FROM `NAME` ";
                _Command = new OleDbCommand(Sql, _Connection);
                
                OleDbDataReader dr = _Command.ExecuteReader();
                while (dr.Read())
                {
                    temp.Add(dr["Nam_Char"].ToString());
                }
                dr.Close(); dr.Dispose();
            }
            catch (Exception Ex)
            {
                Logger.WriteError("Problem z pobraniem zabespieczen:\n"+Ex.Message);
            }
            return temp.ToArray();
        }

       /// <summary>
       /// Deletes the Merge link between these two ids, returning false when no link matched or on
       /// error.
       /// </summary>
       internal bool RemoveMerge(string fuseId, string nameId)
       {
           try
           {
               string Sql = " DELETE FROM `Merge` WHERE Fus_ID=@Fus_ID AND  Nam_ID=@Nam_ID;";
               _Command = new OleDbCommand(Sql, _Connection);
               _Command.Parameters.Add("@Fus_ID", OleDbType.Integer).Value = fuseId;
               _Command.Parameters.Add("@Nam_ID", OleDbType.Integer).Value = nameId;
               AddTransactionToCommand();
               if (_Command.ExecuteNonQuery() > 0)
               {
                   return true;
               }

               return false;
           }
           catch (Exception Ex)
           {
               Logger.WriteError("Problem z usunięciem powiązani bezpiecznikow z nazwa:\n" + Ex.Message);
               return false;
           }
       }

       /// <summary>
       /// Rolls back an active transaction and returns true, or returns false when there is none to
       /// roll back.
       /// </summary>
       internal bool RollBackTransaction()
       {
           if (_Transaction != null && _Transaction.Connection != null)
           {
               _Transaction.Rollback();
               return true;
           }
           return false;

       }

       /// <summary>
       /// Adds a fuse and looks up its id by name. An empty string means the insert failed or the
       /// lookup found nothing; with several fuses of that name, the id from the first row found is
       /// returned.
       /// </summary>
       internal string SaveFuse(string fuseName)
       {
           //dodaje pojedynczy bezpiecznik i zwraca jego ID
           string ID = "";
           bool result = AddFuse(fuseName);
           if(result)
           {
               ID = GetFuseId(fuseName);
           }

           return ID;
       }
    }
}
