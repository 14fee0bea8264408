/*
 * Wraps one Access/Jet settings database under the program's working directory, whose connection
 * is opened once in the constructor and held until Dispose. Most methods build a new command on
 * that shared connection and run one query against one table (Dane, Mierniki, Ogledziny, Osoby or
 * ZALACZNIK). Any exception they hit is written to the log and turned into a fallback result:
 * false, null or an empty string. Delete and insert methods report whether rows were affected,
 * while readers return a DataTable or a single value. Before reading or clearing attachments, the
 * code checks for the ZALACZNIK table and creates it if it is absent.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;


namespace RalneNex.Okno_Glowne
{
    /// <summary>
    /// Implements IDisposable because the connection stays open across calls, so callers should
    /// dispose the instance (for example with a using block) when done.
    /// </summary>
    public  class DefaultSettings : IDisposable 
    {
        /// <summary>
        /// Holds only the command built by the most recent call; each method replaces it and
        /// nothing reuses it between calls.
        /// </summary>
        private OleDbCommand _cmd;
        /// <summary>
        /// Stays null when the settings file is missing, and is left non-null but unopened when
        /// Open throws.
        /// </summary>
        public OleDbConnection _conn;
        /// <summary>
        /// Jet 4.0 provider prefix; the constructor appends the full database path to it.
        /// </summary>
        private string _connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        public DefaultSettings()
        {
             // Joined to the working directory by plain concatenation, and the same string is used
             // both for the existence check and as the Data Source.
             string f = "\\Data\\Settings.mdb";

            // With no file the constructor returns early and _conn stays null, so every later
            // query fails inside its own try block and returns that method's fallback value.
            if (!File.Exists(Program.KatalogRoboczy +f))
                return;

            try
            {
                _conn = new OleDbConnection(_connString + Program.KatalogRoboczy +f);
                _conn.Open();
            }
            catch (Exception ex)
            {
                // The error is only logged, not rethrown, so a failed open still yields a
                // usable-looking object.
                Logger.WriteError("Problwem z otwarciem polaczenia do bazy default:\n" + ex.Message);
            }
        }



        public bool DelDane(string name)
        {
            try
            {
                // Jet OLE DB uses positional ? placeholders; the parameter name given below is not
                // matched against the SQL.
                string CommandText = " DELETE  FROM `Dane` WHERE DAN_Name=?";
                _cmd = new OleDbCommand(CommandText, _conn);
                // A null name is replaced with an empty string, so it matches rows whose DAN_Name
                // is an empty string rather than rows where it is NULL.
                _cmd.Parameters.AddWithValue("@DAN_Name", name ?? "");
                // Returns true only if at least one row was removed; deleting a name that has no
                // row gives false, the same result as a failure.
                if (_cmd.ExecuteNonQuery() > 0) return true;
                else return false;
            }
            catch (Exception ex)
            {
                Logger.WriteError(":\n" + ex.Message);
                return false;
            }
        }

        public bool DelMierniki(string source)
        {
            try
            {

                string CommandText = " DELETE FROM `Mierniki` WHERE `MIE_Source`=?";
                _cmd = new OleDbCommand(CommandText, _conn);
                _cmd.Parameters.AddWithValue("@MIE_Source", source ?? "");
                if (_cmd.ExecuteNonQuery() > 0) return true;
                else return false;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usuwaniem miernikow w db settings:\n" + ex.Message);
                return false;
            }
        }
        public bool DelOgledziny()
        {
            try
            {
                // There is no WHERE clause, so every row in Ogledziny is removed.
                string CommandText = " DELETE FROM `Ogledziny` ";
                _cmd = new OleDbCommand(CommandText, _conn);
                // An already empty table yields false even though the statement succeeded.
                if (_cmd.ExecuteNonQuery() > 0) return true;
                else return false;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problemy z usuwaniem goledzin z domyslnych wartosci:\n" + ex.Message);
                return false;
            }
        }
        public bool DelOsoby(string source)
        {
            try
            {
                string CommandText = " DELETE FROM `Osoby`  WHERE `OSO_Source`=?";

                _cmd = new OleDbCommand(CommandText, _conn);
                // Null becomes an empty string here, unlike GetOsoby, where a null source returns
                // all rows.
                _cmd.Parameters.AddWithValue("@OSO_Source", source ?? "");
                if (_cmd.ExecuteNonQuery() > 0) return true;
                else return false;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usuwaniem dany wg. zrodla:\n" + ex.Message);
                return false;
            }
        }

        public string GetDane(string nazwa)
        {
            // Initialised before the try so that both the no-row case and the error path return an
            // empty string.
            string value = "";
            try
            {
                string CommandText = " SELECT DAN_Value FROM `Dane` WHERE DAN_Name=?";

                _cmd = new OleDbCommand(CommandText, _conn);
                _cmd.Parameters.AddWithValue("@DAN_Name", nazwa ?? "");
                using (OleDbDataReader allData = _cmd.ExecuteReader())
                {
                    // Each row overwrites value, so with two rows for one name the one read last
                    // is returned; a NULL DAN_Value becomes an empty string through
                    // DBNull.ToString.
                    while (allData.Read())
                        value = allData[0].ToString();
                }

                return value;
            }
            catch (Exception ex)
            {
                Logger.WriteError(":\n" + ex.Message);
                return value;
            }
        }
        public DataTable GetMierniki(string source)
        {
            try
            {
                DataTable dt = new DataTable("Mierniki");
                string CommandText = " SELECT * FROM `Mierniki` WHERE `MIE_Source`=?";

                _cmd = new OleDbCommand(CommandText, _conn);
                _cmd.Parameters.AddWithValue("@MIE_Source", source ?? "");
                // Fill leaves an already open connection open, so the shared connection remains
                // usable afterwards.
                OleDbDataAdapter da = new OleDbDataAdapter(_cmd);
                da.Fill(dt);
                return dt;

            }
            catch (Exception ex)
            {
                Logger.WriteError(":\n" + ex.Message);
                // Returns null on failure, whereas no matching rows gives an empty table, so
                // callers must check for both.
                return null;
            }
        }

        public DataTable GetOgledziny()
        {
            try
            {
                DataTable dt = new DataTable("Ogledziny");
                string CommandText = " SELECT * FROM `Ogledziny` ";

                _cmd = new OleDbCommand(CommandText, _conn);
                OleDbDataAdapter da = new OleDbDataAdapter(_cmd);
                da.Fill(dt);
                return dt;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem tabeli ogledzin:\n" + ex.Message);
                return null;
            }
        }
        public DataTable GetOsoby(string source)
        {
            try
            {
                DataTable dt = new DataTable("Osoby");
                string CommandText = " SELECT * FROM `Osoby` ";
                // A null or empty source leaves the query unfiltered and returns every person; any
                // other value adds a WHERE on OSO_Source.
                bool bySource = source != null && source != "";
                if (bySource)
                    CommandText += " WHERE OSO_Source=? ";

                _cmd = new OleDbCommand(CommandText, _conn);
                if (bySource)
                    _cmd.Parameters.AddWithValue("@OSO_Source", source);
                OleDbDataAdapter da = new OleDbDataAdapter(_cmd);
                da.Fill(dt);

                return dt;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem danych Osoby w DB Settings:\n" + ex.Message);
                return null;
            }
        }

        public bool InsertDane(string name, string value)
        {
            try
            {
                // Nothing checks for an existing name, so repeated inserts for one name add rows;
                // GetDane then returns whichever is read last, and DelDane removes all of them.
                string CommandText = " INSERT INTO `Dane`(DAN_Name, DAN_Value) VALUES(?,?)";
                _cmd = new OleDbCommand(CommandText, _conn);
                _cmd.Parameters.AddWithValue("@DAN_Name", name ?? "");
                _cmd.Parameters.AddWithValue("@DAN_Value", value ?? "");
                if (_cmd.ExecuteNonQuery() > 0) return true;
                else return false;
            }
            catch (Exception ex)
            {
                Logger.WriteError(":\n" + ex.Message);
                return false;
            }
        }

        public bool InsertMierniki(string source, string producent, string nazwa, string SN)
        {
            try
            {
                string CommandText = "INSERT  INTO `MIERNIKI` (`MIE_Source`,`MIE_Producent`,`MIE_Nazwa`,`MIE_SN`) VALUES (`@MIE_Source`,`@MIE_Producent`,`@MIE_Nazwa`,`@MIE_SN`)";
                _cmd = new OleDbCommand(CommandText, _conn);
                // Each value is sent as VarChar with a declared size of 255.
                _cmd.Parameters.Add("@MIE_Source", OleDbType.VarChar, 255);
                _cmd.Parameters["@MIE_Source"].Value = source;
                _cmd.Parameters.Add("@MIE_Producent", OleDbType.VarChar, 255);
                _cmd.Parameters["@MIE_Producent"].Value = producent;
                _cmd.Parameters.Add("@MIE_Nazwa", OleDbType.VarChar, 255);
                _cmd.Parameters["@MIE_Nazwa"].Value = nazwa;
                _cmd.Parameters.Add("@MIE_SN", OleDbType.VarChar, 255);
                _cmd.Parameters["@MIE_SN"].Value = SN;
                // True when at least one row was inserted.
                if (_cmd.ExecuteNonQuery() > 0) return true;
                else return false;
            }
            catch (Exception ex)
            {
                // The log entry includes ex.Source as well as the message, to identify which layer
                // raised the error.
                Logger.WriteError("Problem z dodaniem miernika do bazy Settings:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        public bool InsertOgledziny(int R00_idLP, string R00_Name, string R00_Evaluate)
        {
            try
            {
                // OLE DB binds parameters by position, so the Add calls below must follow the
                // column order R00_idLP, R00_Name, R00_Evaluate.
                string CommandText = " INSERT INTO Ogledziny(R00_idLP,R00_Name,R00_Evaluate) VALUES(@R00_idLP,@R00_Name,@R00_Evaluate)";
                _cmd = new OleDbCommand(CommandText, _conn);

                // R00_idLP is bound as an integer; the two text columns have no declared size.
                _cmd.Parameters.Add("@R00_idLP", OleDbType.Integer).Value = R00_idLP;
                _cmd.Parameters.Add("@R00_Name", OleDbType.VarChar).Value = R00_Name;
                _cmd.Parameters.Add("@R00_Evaluate", OleDbType.VarChar).Value = R00_Evaluate;

                if (_cmd.ExecuteNonQuery() > 0) return true;
                else return false;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wpisem do ogledzin:\n" + ex.Message);
                return false;
            }
        }

        public bool InsertOsoby(string source, string imie, string nazwisko, string nrUprawnien, string stanowisko, byte[] podpis)
        {
            try
            {
                
                string CommandText = "INSERT  INTO `Osoby` (`OSO_Source`,`OSO_Nazwisko`,`OSO_Imie`,`OSO_NrUprawnien`,`OSO_Stanowisko`,`OSO_Podpis`) VALUES (`@OSO_Source`,`@OSO_Nazwisko`,`@OSO_Imie`,`@OSO_Uprawnienia`,`@OSO_NrUprawnien`,`@OSO_Podpis`)";
                _cmd = new OleDbCommand(CommandText, _conn);

                // Parameters are added in the same order as the column list, which is what
                // positional binding relies on.
                _cmd.Parameters.Add("@OSO_Source", OleDbType.VarChar, 255);
                _cmd.Parameters["@OSO_Source"].Value = source;

                _cmd.Parameters.Add("@OSO_Nazwisko", OleDbType.VarChar, 255);
                _cmd.Parameters["@OSO_Nazwisko"].Value = nazwisko;

                _cmd.Parameters.Add("@OSO_Imie", OleDbType.VarChar, 255);
                _cmd.Parameters["@OSO_Imie"].Value = imie;

                _cmd.Parameters.Add("@OSO_NrUprawnien", OleDbType.VarChar, 255);
                _cmd.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;

                _cmd.Parameters.Add("@OSO_Stanowisko", OleDbType.VarChar, 255);
                _cmd.Parameters["@OSO_Stanowisko"].Value = stanowisko;

                // A null signature is stored as an empty VarChar value instead of a binary one; a
                // non-null byte array is bound as Binary.
                if (podpis == null) {
                    _cmd.Parameters.Add("@OSO_Podpis", OleDbType.VarChar);
                    _cmd.Parameters["@OSO_Podpis"].Value = "";
                }
                else
                {
                    _cmd.Parameters.Add("@OSO_Podpis", OleDbType.Binary);
                    _cmd.Parameters["@OSO_Podpis"].Value = podpis;
                }

                // The affected-row count is ignored, so the method returns true whenever the
                // statement does not throw.
                _cmd.ExecuteNonQuery();
                return true;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem osoby w Settings:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }





    
      internal  bool MakeZalacznik()
        {

            try
            {
                // ZALk_1_ID is an auto-incremented key, and ZAL_Page cannot be null and defaults
                // to 1 when an insert omits it.
                string CommandText = "CREATE TABLE  `ZALACZNIK`(ZALk_1_ID AUTOINCREMENT PRIMARY KEY ,   ZAL_Name VARCHAR(255), ZAL_Page int NOT NULL DEFAULT 1);";
                _cmd = new OleDbCommand(CommandText, _conn);
                // Returns true only if ExecuteNonQuery reports a positive count; callers here
                // ignore this result.
                if (_cmd.ExecuteNonQuery() > 0) return true;
                else return false;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z utworzeniem tabeli ZALACZNIK:\n" + ex.Message);
                return false;
            }

        }
      internal  bool DelZalaczniks()
      {
          try
          {
              // If creation fails, the DELETE below throws and the catch returns false.
              if (!ExistTable("ZALACZNIK"))
              { MakeZalacznik(); }


              // Clears every attachment row; an empty table returns false just as an error does.
              string CommandText = " DELETE FROM `ZALACZNIK` ";
              _cmd = new OleDbCommand(CommandText, _conn);
              if (_cmd.ExecuteNonQuery() > 0) return true;
              else return false;
          }
          catch (Exception ex)
          {
              Logger.WriteError("Problem z usunieciem zalaczników:\n" + ex.Message);
              return false;
          }
      }

       internal bool ExistTable(string tableName)
        {

            try
            {
                // The restriction array is catalog, schema, table name and table type; "TABLE"
                // limits the match to user tables, so views and system tables with that name are
                // not counted.
                DataTable splashTable = _conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, tableName, "TABLE" });
                if (splashTable != null && splashTable.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problemy ze sprawdzeniem czy tabela: " + tableName + " istnieje w bazie danych:\n" + ex.Message);
                // Any error reads as "table missing", which leads GetZalaczniks and DelZalaczniks
                // to attempt a CREATE TABLE.
                return false;
            }
        
        }
       internal DataTable GetZalaczniks()
       {

           try
           {

               // The table name is a fixed constant, so concatenating it into the SELECT below
               // adds no outside input.
               string tableName = "ZALACZNIK";
               if (!ExistTable(tableName))
               { MakeZalacznik(); }



               DataTable dt = new DataTable(tableName);
               string CommandText = " SELECT * FROM `" + tableName + "` ";

               _cmd = new OleDbCommand(CommandText, _conn);
               OleDbDataAdapter da = new OleDbDataAdapter(_cmd);
               da.Fill(dt);
               // Gives rows added to the returned table in memory a page of 1, matching the column
               // default in the database.
               if (dt != null && dt.Columns.Contains("ZAL_Page"))
                   dt.Columns["ZAL_Page"].DefaultValue = 1;

               return dt;

           }
           catch (Exception ex)
           {
               Logger.WriteError("Problem z pobraniem zalaczników:\n" + ex.Message);
               return null;
           }
       
       }

       /// <summary>
       /// Does not check that ZALACZNIK exists; if it has never been created, the insert throws and
       /// false is returned.
       /// </summary>
       internal bool AddZalacznik(string name,int page)
       {
           try
           {
               string CommandText = " INSERT INTO `ZALACZNIK`(ZAL_Name, ZAL_Page) VALUES(?,?);";
               _cmd = new OleDbCommand(CommandText, _conn);
               _cmd.Parameters.AddWithValue("@ZAL_Name", name ?? "");
               // The page number is bound as an int in second position, matching ZAL_Page in the
               // column list.
               _cmd.Parameters.AddWithValue("@ZAL_Page", page);
               if (_cmd.ExecuteNonQuery() > 0) return true;
               else return false;
           }
           catch (Exception ex)
           {
               Logger.WriteError("Problem z dodaniem danych i zalącznikach do bazy daych:\n" + ex.Message);
               return false;
           }
       }
       public void Dispose()
        {
            // The null check covers the case where the constructor returned early because the file
            // was missing.
            if (_conn != null)
            {
                // The connection is closed before it is disposed.
                _conn.Close();
                _conn.Dispose();
            }
            
        }

    }




}
