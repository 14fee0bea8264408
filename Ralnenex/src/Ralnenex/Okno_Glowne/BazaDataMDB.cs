/*
 * Gives the rest of the program access to one Access data.mdb file through the Jet OLE DB
 * provider. The tables it reads and writes are Wlasciciele, MiejscaPomiarowe, Osoby, MIERNIKI,
 * Items, Typ, Grupa, GrupaItemsRelation, Izolacja, Kg, Raport and Harmonogram. The constructor
 * opens a single connection, runs a schema upgrade on it, and every method then shares that
 * connection until Dispose closes it. If the file is missing, the connection stays null; only some
 * read methods check for this before use. Results come back as DataTables, string lists, scalar
 * strings or bools, and many methods log exceptions through Logger and return false, null or ""
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace RalneNex.Okno_Glowne
{
    /// <summary>
    /// Owns the shared OleDbConnection and releases it in Dispose, so callers should create one
    /// instance per data folder and dispose it when finished. All SQL is built here. Values bind by
    /// position, because the OLE DB provider ignores parameter names, so in every method the order
    /// of Parameters.Add calls must match the order in which the placeholders appear in the SQL
    /// text.
    /// </summary>
    public class BazaDataMDB : IDisposable
    {
        /// <summary>
        /// Null when the constructor found no data.mdb. Otherwise it is opened in the constructor
        /// and stays open until Dispose. Every command in the class is created against this one
        /// connection.
        /// </summary>
        private OleDbConnection _connection;
        /// <summary>
        /// Jet provider prefix of the connection string; the constructor appends the data file path
        /// after the equals sign.
        /// </summary>
        private string _ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        /// <summary>
        /// katalog is the folder that holds the database. A missing file is not an error: the
        /// object is still built, just without a connection.
        /// </summary>
        public BazaDataMDB(string katalog)
        {
            // Path used only for the existence check, formed by appending the file name directly
            // to katalog.
            string dataMDbpath = katalog + "data.mdb";

            // Returning early leaves _connection null. Methods that test it then return null or
            // "", and the others fail inside their own try blocks or throw to the caller.
            if (!File.Exists(dataMDbpath))
                return;

            // The connection string path inserts a backslash between katalog and the file name,
            // unlike the existence check above.
            _connection = new OleDbConnection(_ConnectionString + katalog + "\\data.mdb");

            // The connection opens once here and is reused by every later call. An open failure
            // (for example a locked or damaged file) propagates out of the constructor.
            _connection.Open();

            // The upgrade has to run after Open, because it executes commands on the live
            // connection. Callers therefore always see the upgraded schema.
            UpdateVersion();
        }

        /// <summary>
        /// Modyfikuje strukture bazy danych do najnowszej wersji
        /// </summary>
        private void UpdateVersion()
        {
            // Stays 0 when the Version table is missing, has no 'Version' row, or holds a value
            // that does not parse as an integer. Any of these cases triggers the upgrade below.
            int ver = 0;

            
            try
            {

                // Throws when the Version table does not exist. The empty catch turns that case
                // into ver == 0.
                OleDbCommand _command = new OleDbCommand("SELECT `VER_Value` FROM `Version` WHERE `VER_Key`='Version'", _connection);

                Object wynik = _command.ExecuteScalar();

                // ExecuteScalar returns null when no row matches; a present row's text is parsed
                // and a non-numeric value leaves ver at 0.
                if (wynik != null)
                {
                    int.TryParse(wynik.ToString(), out ver);
                }

                _command.Dispose();
            }
            catch ///Ignoruj bledy
            {
            }

            // Example: on a first run the Version table is missing, the SELECT throws, and ver is
            // 0, so the upgrade runs. On later runs it reads '1' and skips it. If the table exists
            // but lacks the row, CREATE TABLE throws and the catch leaves the schema as it is.
            if (ver == 0)
            {
                try
                {
                    // Each step runs only if the previous one reports 0 affected rows, which is
                    // what the DDL statements are expected to return. The version row is inserted
                    // last, so an interrupted chain is attempted again on the next start.
                    OleDbCommand _command = new OleDbCommand("CREATE TABLE `Version` (`VERk_1_ID` AUTOINCREMENT PRIMARY KEY,`VER_Key` VARCHAR(255),`VER_Value` VARCHAR(255))", _connection);
                    if (_command.ExecuteNonQuery() == 0)
                    {
                        //Dodaj kolumnę MIE_PIN do tabeli Mierniki
                        _command.CommandText = "ALTER TABLE `MIERNIKI` ADD `MIE_PIN` VARCHAR(255)";
                        // Rows of MIERNIKI that exist before this column is added hold NULL in
                        // MIE_PIN. GetPinToMeter turns that into an empty string.
                        if (_command.ExecuteNonQuery() == 0)
                        {
                            _command.CommandText = "INSERT INTO `Version` (`VER_Key`,`VER_Value`) VALUES ('Version','1')";
                            // A successful insert marks the database as version 1, so this whole
                            // block is skipped from then on. There is no transaction, so a failure
                            // here keeps the table and column already created.
                            if (_command.ExecuteNonQuery() == 1)
                            {
                                ver = 1;

                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Generic lookup: returns the kolumna value of the row whose keyName column equals
        /// keyValue. AddItemsToGrupa uses it to turn group and item names into ids.
        /// </summary>
        public string GetId(string tabela, string kolumna, string keyName, string keyValue)
        {
            string id = "";

            // Table, column and key names are pasted into the SQL text unquoted, so they must be
            // plain identifiers. Only keyValue travels as a parameter.
            OleDbCommand _command = new OleDbCommand("SELECT " + kolumna + " FROM " + tabela + " WHERE " + keyName + " = @keyValue;", _connection);
            // A null keyValue becomes "" so the parameter always has a value. A row is then found
            // only if the key column holds an empty string.
            _command.Parameters.Add("@keyValue", OleDbType.VarChar).Value = keyValue ?? "";
            OleDbDataReader _dataReader = _command.ExecuteReader();

            // Every row is read and each one overwrites id, so with duplicate keys the last row
            // returned wins. No rows leaves "".
            while (_dataReader.Read())
            {
                // A NULL in the column becomes "" through DBNull.ToString.
                id = _dataReader[kolumna].ToString();
            }

            // There is no try block here, so an exception from the query propagates to the caller
            // and the reader is not closed on that path.
            _dataReader.Close();
            _dataReader.Dispose();

            return id;
        }

        /// <summary>
        /// Pobiera id wlasciciela z bazy danych
        /// </summary>
        /// <param name="nazwa">nazwa wlasciciela</param>
        /// <param name="sNazwa">skrocona nazwa wlasciciela</param>
        /// <param name="adres">adres wlasciciela</param>
        /// <returns>id wlasciciela</returns>
        public string DajWlascicielId(string nazwa, string sNazwa, string adres)
        {
            // Without a connection, the method returns "", the same value as "not found", so
            // callers cannot tell the two apart.
            if (_connection == null) return "";
            
            try
            {
                string empty = "";
                OleDbCommand _command = new OleDbCommand(" SELECT `WLAk_1_ID` FROM `Wlasciciele` WHERE WLA_Nazwa=@WLA_Nazwa AND WLA_ShortNazwa=@WLA_ShortNazwa AND WLA_Adres=@WLA_Adres", _connection);
                // Null arguments are sent as "", so a null field only matches rows that store an
                // empty string, not rows that store NULL.
                _command.Parameters.Add("@WLA_Nazwa", OleDbType.VarChar).Value = nazwa ?? "";
                _command.Parameters.Add("@WLA_ShortNazwa", OleDbType.VarChar).Value = sNazwa ?? "";
                _command.Parameters.Add("@WLA_Adres", OleDbType.VarChar).Value = adres ?? "";
                OleDbDataReader _dataReader = _command.ExecuteReader();
                // Only the first row is read; any further matches are ignored.
                if (_dataReader.Read())
                {
                    empty = _dataReader["WLAk_1_ID"].ToString();
                }
                _dataReader.Close();
                _dataReader.Dispose();
                
                return empty;
            }
            catch (Exception ex) 
            {
                Logger.WriteError(":\n" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Pobiera dane z bazy
        /// </summary>
        /// <param name="filtr">filtr</param>
        /// <returns>zwraca wyniki z bazy</returns>
        public DataTable DajWlascicieli(string filtr)
        {
            // Returns null both without a connection and on failure, while an empty DataTable
            // means the query ran and matched nothing.
            if (_connection == null) return null;

            try
            {
                DataTable tempTable = new DataTable();
                string commande = "SELECT * FROM `Wlasciciele`";
		
                // A null or empty filtr leaves the WHERE clause off, so every row of Wlasciciele
                // is returned.
                if (filtr != null && filtr.Length > 0)
                {
                    commande += " WHERE `WLA_Nazwa` LIKE @filtr1 OR `WLA_ShortNazwa` LIKE @filtr2";
                }

                OleDbCommand _command = new OleDbCommand(commande, _connection);
                if (filtr != null && filtr.Length > 0)
                {
                    // The filter is wrapped in % on both sides, so it matches anywhere in the
                    // name. For example, filtr "abc" becomes "%abc%". The same text is added twice
                    // because each LIKE placeholder needs its own positional value.
                    _command.Parameters.Add("@filtr1", OleDbType.VarChar).Value = "%" + filtr + "%";
                    _command.Parameters.Add("@filtr2", OleDbType.VarChar).Value = "%" + filtr + "%";
                }

                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(_command);
                
                // Fill opens the connection itself if it is closed. Here it is already open, so
                // the adapter runs on the shared connection and leaves it open.
                _dataAdapter.Fill(tempTable);
                return tempTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Wlascicieli.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Pobiera miejsca pomiarowe z bazy
        /// </summary>
        /// <param name="idWlasciciela">filter wlasciciela po id</param>
        /// <returns>zwraca wyniki z bazy</returns>
        public DataTable DajMiejscaPomiarowe(string idWlasciciela)
        {
            // Same null-or-table contract as DajWlascicieli: null means no connection or an error,
            // and an empty table means no rows matched.
            if (_connection == null) return null;

            try
            {
                DataTable tempTable = new DataTable();
                string commande = "SELECT * FROM `MiejscaPomiarowe`";

                // An empty id returns every row of MiejscaPomiarowe, not the rows of no owner.
                if (idWlasciciela != null && idWlasciciela.Length > 0)
                {
                    commande +=" WHERE `WLA_ID`=@WLA_ID";
                }

                OleDbCommand _command = new OleDbCommand(commande, _connection);
                if (idWlasciciela != null && idWlasciciela.Length > 0)
                {
                    // The string id is bound as an Integer. A non-numeric value fails when the
                    // command runs, is logged, and makes the method return null.
                    _command.Parameters.Add("@WLA_ID", OleDbType.Integer).Value = idWlasciciela;
                }

                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(_command);

                _dataAdapter.Fill(tempTable);
                return tempTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Miejsc Pomiarowych.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Dodaje wlasciciela do bazy
        /// </summary>
        /// <param name="nazwa">nazwa wlasciciela</param>
        /// <param name="shortNazwa">skrocona nazwa wlasciciela</param>
        /// <param name="adres">adres wlasciciela</param>
        /// <param name="miastoIKod">miasto i kod wlasciciela</param>
        /// <param name="telefon">telefon wlasciciela</param>
        /// <param name="FAX">fax wlasciciela</param>
        /// <param name="Email">mail wlasciciela</param>
        /// <param name="WWW">s. internetowa wlasciciela</param>
        /// <param name="opis"> opis wlascicela</param>
        /// <returns>zwraca czy dodano wlasciciela</returns>
        public bool DodajWlasciciel(string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX,
                                    string Email, string WWW, string opis)
        {
            // Inserts one Wlasciciele row. Unlike the methods that coalesce with ?? "", the
            // arguments are passed through as given. Each parameter is declared with a size of
            // 255.
            try
            {
                // The nine values bind in the order the Add calls below are made, and that order
                // matches the column list. Reordering either side would shift values into the
                // wrong columns.
                OleDbCommand _command = new OleDbCommand("INSERT  INTO `Wlasciciele` (`WLA_Nazwa`,`WLA_ShortNazwa`,`WLA_Adres`,`WLA_MiastoIKod`,`WLA_Telefon`,`WLA_FAX`,`WLA_Email`,`WLA_WWW`,`WLA_Opis`) VALUES (`@WLA_Nazwa`,`@WLA_ShortNazwa`,`@WLA_Adres`,`@WLA_MiastoIKod`,`@WLA_Telefon`,`@WLA_FAX`,`@WLA_Email`,`@WLA_WWW`,`@WLA_Opis`)", _connection);
                _command.Parameters.Add("@WLA_Nazwa", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Nazwa"].Value = nazwa;
                _command.Parameters.Add("@WLA_ShortNazwa", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_ShortNazwa"].Value = shortNazwa;
                _command.Parameters.Add("@WLA_Adres", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Adres"].Value = adres;
                _command.Parameters.Add("@WLA_MiastoIKod", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_MiastoIKod"].Value = miastoIKod;
                _command.Parameters.Add("@WLA_Telefon", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Telefon"].Value = telefon;
                _command.Parameters.Add("@WLA_FAX", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_FAX"].Value = FAX;
                _command.Parameters.Add("@WLA_Email", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Email"].Value = Email;
                _command.Parameters.Add("@WLA_WWW", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_WWW"].Value = WWW;
                _command.Parameters.Add("@WLA_Opis", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Opis"].Value = opis;

                // The number of affected rows is not checked. Any run that does not throw counts
                // as success.
                _command.ExecuteNonQuery(); /// wykony zapytanie

                return true; /// zwroc poprawne zakonczenie 
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem firmy w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }
        
        /// <summary>
        /// Ediutuje dane wlasciciela w bazie
        /// </summary>
        /// <param name="nazwa">nazwa wlasciciela</param>
        /// <param name="shortNazwa">skrocona nazwa wlasciciela</param>
        /// <param name="adres">adres wlasciciela</param>
        /// <param name="miastoIKod">miasto i kod wlasciciela</param>
        /// <param name="telefon">telefon wlasciciela</param>
        /// <param name="FAX">fax wlasciciela</param>
        /// <param name="Email">mail wlasciciela</param>
        /// <param name="WWW">s. internetowa wlasciciela</param>
        /// <param name="opis"> opis wlascicela</param>
        /// <returns>zwraca czy zmieniono wlasciciela</returns>
        public bool EdytujWlasciciela(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        {
            // Rewrites all nine fields of one owner, so callers must pass current values for the
            // fields they do not mean to change.
            try
            {
                OleDbCommand _command = new OleDbCommand("UPDATE `Wlasciciele` SET `WLA_Nazwa`=`@WLA_Nazwa`,`WLA_ShortNazwa`=`@WLA_ShortNazwa`,`WLA_Adres`=`@WLA_Adres`,`WLA_MiastoIKod`=`@WLA_MiastoIKod`,`WLA_Telefon`=`@WLA_Telefon`,`WLA_FAX`=`@WLA_FAX`,`WLA_Email`=`@WLA_Email`,`WLA_WWW`=`@WLA_WWW`,`WLA_Opis`=`@WLA_Opis` WHERE `WLAk_1_ID`=@WLAk_1_ID", _connection);

                _command.Parameters.Add("@WLA_Nazwa", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Nazwa"].Value = nazwa;
                _command.Parameters.Add("@WLA_ShortNazwa", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_ShortNazwa"].Value = shortNazwa;
                _command.Parameters.Add("@WLA_Adres", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Adres"].Value = adres;
                _command.Parameters.Add("@WLA_MiastoIKod", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_MiastoIKod"].Value = miastoIKod;
                _command.Parameters.Add("@WLA_Telefon", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Telefon"].Value = telefon;
                _command.Parameters.Add("@WLA_FAX", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_FAX"].Value = FAX;
                _command.Parameters.Add("@WLA_Email", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Email"].Value = Email;
                _command.Parameters.Add("@WLA_WWW", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_WWW"].Value = WWW;
                _command.Parameters.Add("@WLA_Opis", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_Opis"].Value = opis;
                // The key parameter is added last because its placeholder is last in the SQL text,
                // after the nine SET values. If no row has this id, nothing is updated and the
                // method still returns true.
                _command.Parameters.Add("@WLAk_1_ID", OleDbType.Integer).Value = id;

                _command.ExecuteNonQuery(); 

                return true; 
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja właściciela w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                
                return false;
            }
        }
        
        /// <summary>
        /// Usuwa wlascisiela z bazy
        /// </summary>
        /// <param name="id">id wlasciciela do usuniecia</param>
        /// <returns>zwraca czy wlasciel zostal usunienty z bazy</returns>
        public bool UsunWlasiciela(string id)
        {
            // Removes the owner and then the MiejscaPomiarowe rows that point to it, in two
            // separate statements.
            try
            {
                OleDbCommand _command = new OleDbCommand("DELETE FROM `Wlasciciele` WHERE `WLAk_1_ID`=@ID", _connection);
                // This one parameter serves both statements. Changing CommandText keeps the
                // Parameters collection, so the same positional value fills the WLA_ID placeholder
                // of the second DELETE.
                _command.Parameters.Add("@ID", OleDbType.Integer).Value = id;
                _command.ExecuteNonQuery();

                // The two deletes are not in a transaction. If the second one fails, the owner is
                // already gone while its places remain, and the method returns false.
                _command.CommandText = "DELETE FROM `MiejscaPomiarowe` WHERE `WLA_ID`=@ID";
                _command.ExecuteNonQuery();
                
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        #region Miejsca Pomiarowe

        /// <summary>
        /// Inserts one MiejscaPomiarowe row linked to its owner through WLA_ID. The ten values bind
        /// in the same order as the column list.
        /// </summary>
        public bool DodajMiejsce(string WLA_ID, string nazwa, string shortNazwa, string adres, string miastoIKod,
                                    string telefon, string FAX, string Email, string WWW, string opis)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("INSERT  INTO `MiejscaPomiarowe` (`WLA_ID`,`MIE_Nazwa`,`MIE_ShortNazwa`,`MIE_Adres`,`MIE_MiastoIKod`,`MIE_Telefon`,`MIE_FAX`,`MIE_Email`,`MIE_WWW`,`MIE_Opis`) VALUES (@WLA_ID,@MIE_Nazwa,@MIE_ShortNazwa,@MIE_Adres,@MIE_MiastoIKod,@MIE_Telefon,@MIE_FAX,@MIE_Email,@MIE_WWW,@MIE_Opis)", _connection);
                // The owner id is sent as VarChar here, while DajMiejscaPomiarowe and
                // UsunWlasiciela bind WLA_ID as an Integer; the provider converts the text when
                // the row is stored.
                _command.Parameters.Add("@WLA_ID", OleDbType.VarChar, 255);
                _command.Parameters["@WLA_ID"].Value = WLA_ID;
                _command.Parameters.Add("@MIE_Nazwa", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Nazwa"].Value = nazwa;
                _command.Parameters.Add("@MIE_ShortNazwa", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_ShortNazwa"].Value = shortNazwa;
                _command.Parameters.Add("@MIE_Adres", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Adres"].Value = adres;
                _command.Parameters.Add("@MIE_MiastoIKod", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_MiastoIKod"].Value = miastoIKod;
                _command.Parameters.Add("@MIE_Telefon", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Telefon"].Value = telefon;
                _command.Parameters.Add("@MIE_FAX", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_FAX"].Value = FAX;
                _command.Parameters.Add("@MIE_Email", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Email"].Value = Email;
                _command.Parameters.Add("@MIE_WWW", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_WWW"].Value = WWW;
                _command.Parameters.Add("@MIE_Opis", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Opis"].Value = opis;

                // Affected rows are not checked, so true only means no exception occurred.
                _command.ExecuteNonQuery(); /// wykony zapytanie

                return true; /// zwroc poprawne zakonczenie 
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }
        
        /// <summary>
        /// Ediutuje dane miejsce pomiarowe w bazie
        /// </summary>
        /// <param name="nazwa">nazwa miejsca</param>
        /// <param name="shortNazwa">skrocona nazwa miejsca</param>
        /// <param name="adres">adres miejsca</param>
        /// <param name="miastoIKod">miasto i kod miejsca</param>
        /// <param name="telefon">telefon miejsca</param>
        /// <param name="FAX">fax miejsca</param>
        /// <param name="Email">mail miejsca</param>
        /// <param name="WWW">s. internetowa miejsca</param>
        /// <param name="opis"> opis miejsca</param>
        /// <returns>zwraca czy zmieniono miejsce</returns>
        public bool EdytujMiejsce(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        {
            // Rewrites all nine descriptive fields of one place. The owner link WLA_ID is not part
            // of the SET list, so a place cannot be moved to another owner through this method.
            try
            {
                OleDbCommand _command = new OleDbCommand("UPDATE `MiejscaPomiarowe` SET `MIE_Nazwa`=`@MIE_Nazwa`,`MIE_ShortNazwa`=`@MIE_ShortNazwa`,`MIE_Adres`=`@MIE_Adres`,`MIE_MiastoIKod`=`@MIE_MiastoIKod`,`MIE_Telefon`=`@MIE_Telefon`,`MIE_FAX`=`@MIE_FAX`,`MIE_Email`=`@MIE_Email`,`MIE_WWW`=`@MIE_WWW`,`MIE_Opis`=`@MIE_Opis` WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);

                _command.Parameters.Add("@MIE_Nazwa", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Nazwa"].Value = nazwa;
                _command.Parameters.Add("@MIE_ShortNazwa", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_ShortNazwa"].Value = shortNazwa;
                _command.Parameters.Add("@MIE_Adres", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Adres"].Value = adres;
                _command.Parameters.Add("@MIE_MiastoIKod", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_MiastoIKod"].Value = miastoIKod;
                _command.Parameters.Add("@MIE_Telefon", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Telefon"].Value = telefon;
                _command.Parameters.Add("@MIE_FAX", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_FAX"].Value = FAX;
                _command.Parameters.Add("@MIE_Email", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Email"].Value = Email;
                _command.Parameters.Add("@MIE_WWW", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_WWW"].Value = WWW;
                _command.Parameters.Add("@MIE_Opis", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Opis"].Value = opis;
                // Bound last because the WHERE placeholder follows the nine SET placeholders.
                _command.Parameters.Add("@MIEk_1_ID", OleDbType.Integer).Value = id;

                _command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                
                return false;
            }
            
        }
        
        /// <summary>
        /// Usuwa miejsce pomiarowe z bazy
        /// </summary>
        /// <param name="id">id miejsce pomiarowego do usuniecia</param>
        /// <returns>zwraca czy miejsce pomiarowe zostal usunienty z bazy</returns>
        public bool UsunMiejsce(string id)
        {
            // Deletes a single place by its key and returns true whether or not a row matched.
            try
            {
                OleDbCommand _command = new OleDbCommand("DELETE FROM `MiejscaPomiarowe` WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                _command.Parameters.Add("@MIEk_1_ID", OleDbType.Integer).Value = id;
                _command.ExecuteNonQuery();
                
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miejsca pomiarowego z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Returns Osoby rows. A non-empty filtr matches anywhere in the surname, first name,
        /// licence number or position, and null means no connection or an error.
        /// </summary>
        public DataTable DajOsoby(string filtr)
        {
            if (_connection == null) return null;

            try
            {
                DataTable tempTable = new DataTable();
                string commande = "SELECT * FROM `Osoby`";

                if (filtr != null && filtr.Length > 0)
                {
                    commande += " WHERE ((`OSO_Nazwisko` LIKE @filtr1) OR (`OSO_Imie` LIKE @filtr2) OR (`OSO_NrUprawnien` LIKE @filtr3) OR (`OSO_Stanowisko` LIKE @filtr4))";
                }

                OleDbCommand _command = new OleDbCommand(commande, _connection);
                if (filtr != null && filtr.Length > 0)
                {
                    // Produces @filtr1 to @filtr4, all set to "%filtr%", one for each LIKE in the
                    // WHERE clause, because positional binding needs one value per placeholder.
                    for (int i = 1; i <= 4; i++)
                        _command.Parameters.Add("@filtr" + i, OleDbType.VarChar).Value = "%" + filtr + "%";
                }

                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(_command);
                _dataAdapter.Fill(tempTable);
                
                return tempTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Osoby.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                
                return null;
            }
        }

        /// <summary>
        /// Inserts a person together with an optional signature image held as raw bytes.
        /// </summary>
        public bool DodajOsobe(string nazwisko, string imie, string nrUprawnien, string stanowisko, byte[] podpis)
        {
            try
            {
                // Values bind by position, so the five Add calls below fill the five VALUES slots
                // in order, whatever names appear in the SQL text.
                OleDbCommand _command = new OleDbCommand("INSERT  INTO `Osoby` (`OSO_Nazwisko`,`OSO_Imie`,`OSO_NrUprawnien`,`OSO_Stanowisko`,`OSO_Podpis`) VALUES (`@OSO_Nazwisko`,`@OSO_Imie`,`@OSO_Uprawnienia`,`@OSO_NrUprawnien`,`@OSO_Podpis`)", _connection);

                _command.Parameters.Add("@OSO_Nazwisko", OleDbType.VarChar, 255);
                _command.Parameters["@OSO_Nazwisko"].Value = nazwisko;
                _command.Parameters.Add("@OSO_Imie", OleDbType.VarChar, 255);
                _command.Parameters["@OSO_Imie"].Value = imie;
                _command.Parameters.Add("@OSO_NrUprawnien", OleDbType.VarChar, 255);
                _command.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;
                _command.Parameters.Add("@OSO_Stanowisko", OleDbType.VarChar, 255);
                _command.Parameters["@OSO_Stanowisko"].Value = stanowisko;
                
                // Without a signature, an empty VarChar is sent in place of binary data. With one,
                // the byte array is sent as Binary.
                if (podpis == null)
                {
                    _command.Parameters.Add("@OSO_Podpis", OleDbType.VarChar);
                    _command.Parameters["@OSO_Podpis"].Value = "";
                }
                else
                {
                    _command.Parameters.Add("@OSO_Podpis", OleDbType.Binary);
                    _command.Parameters["@OSO_Podpis"].Value = podpis;
                }
                
                _command.ExecuteNonQuery();
                
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem osoby:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Rewrites all five fields of one person. A null podpis replaces any stored signature with
        /// an empty value, so callers that want to keep the image must pass its bytes again.
        /// </summary>
        public bool EdytujOsobe(string id, string nazwisko, string imie, string nrUprawnien, string stanowisko, byte[] podpis)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("UPDATE `OSOBY` SET `OSO_Nazwisko`=`@OSO_Nazwisko`,`OSO_Imie`=`@OSO_Imie`,`OSO_NrUprawnien`=`@OSO_NrUprawnien`,`OSO_Stanowisko`=`@OSO_Stanowisko`,`OSO_Podpis`=`@OSO_Podpis` WHERE `OSOk_1_ID`=@OSOk_1_ID", _connection);

                _command.Parameters.Add("@OSO_Nazwisko", OleDbType.VarChar, 255);
                _command.Parameters["@OSO_Nazwisko"].Value = nazwisko;
                _command.Parameters.Add("@OSO_Imie", OleDbType.VarChar, 255);
                _command.Parameters["@OSO_Imie"].Value = imie;
                _command.Parameters.Add("@OSO_NrUprawnien", OleDbType.VarChar, 255);
                _command.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;
                _command.Parameters.Add("@OSO_Stanowisko", OleDbType.VarChar, 255);
                _command.Parameters["@OSO_Stanowisko"].Value = stanowisko;
                if (podpis == null)
                {
                    _command.Parameters.Add("@OSO_Podpis", OleDbType.VarChar);
                    _command.Parameters["@OSO_Podpis"].Value = "";
                }
                else
                {
                    _command.Parameters.Add("@OSO_Podpis", OleDbType.Binary);
                    _command.Parameters["@OSO_Podpis"].Value = podpis;
                }
                // The key is added after the five SET values to match its position in the WHERE
                // clause.
                _command.Parameters.Add("@OSOk_1_ID", OleDbType.Integer).Value = id;

                _command.ExecuteNonQuery();
                
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja osoby w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                
                return false;
            }
        }

        /// <summary>
        /// Deletes one person by key and returns true whether or not a row matched.
        /// </summary>
        public bool UsunOsobe(string id)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("DELETE FROM `OSOBY` WHERE `OSOk_1_ID`=@OSOk_1_ID", _connection);
                _command.Parameters.Add("@OSOk_1_ID", OleDbType.Integer).Value = id;
                _command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem osoby z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                
                return false;
            }
        }

        /// <summary>
        /// Returns every MIERNIKI row without filtering, or null when there is no connection or the
        /// read fails.
        /// </summary>
        public DataTable DajMierniki()
        {
            if (_connection == null)
                return null;

            try
            {
                DataTable tempTable = new DataTable();
                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(new OleDbCommand("SELECT * FROM `MIERNIKI`", _connection));
                _dataAdapter.Fill(tempTable);

                return tempTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Mierniki.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);

                return null;
            }
        }

        /// <summary>
        /// Filtered variant: text is matched anywhere in the producer, name or serial number. A
        /// null or empty text gives the same result as the parameterless overload.
        /// </summary>
        public DataTable DajMierniki(string text)
        {
            if (_connection == null) return null;

            try
            {
                DataTable tempTable = new DataTable();

                string commande = "SELECT * FROM `MIERNIKI`";
                string filter = "";

                if (text!=null && text.Length>0)
                {
                    filter += "((`MIE_Producent` LIKE @text1) OR (`MIE_Nazwa` LIKE @text2) OR (`MIE_SN` LIKE @text3))";
                }
              
                // filter is non-empty only when text was supplied, so the same test decides both
                // the WHERE clause and the parameters, keeping placeholders and values in step.
                if (filter.Length > 0)
                {
                    commande += " WHERE " + filter;
                }

                OleDbCommand _command = new OleDbCommand(commande, _connection);
                if (filter.Length > 0)
                {
                    // Produces @text1 to @text3 with the value "%text%" each. For example, text
                    // "12" matches serial "A123" and name "X12".
                    for (int i = 1; i <= 3; i++)
                        _command.Parameters.Add("@text" + i, OleDbType.VarChar).Value = "%" + text + "%";
                }

                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(_command);
                _dataAdapter.Fill(tempTable);

                return tempTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Miernik.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);

                return null;
            }
        }

        /// <summary>
        /// Inserts a meter, including the MIE_PIN column that the constructor's upgrade adds, so it
        /// relies on that upgrade having succeeded.
        /// </summary>
        public bool DodajMiernik(string producent, string nazwa, string SN, string PIN)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("INSERT  INTO `MIERNIKI` (`MIE_Producent`,`MIE_Nazwa`,`MIE_SN`,`MIE_PIN`) VALUES (`@MIE_Producent`,`@MIE_Nazwa`,`@MIE_SN`,`@MIE_PIN`)", _connection);
                _command.Parameters.Add("@MIE_Producent", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Producent"].Value = producent;
                _command.Parameters.Add("@MIE_Nazwa", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Nazwa"].Value = nazwa;
                _command.Parameters.Add("@MIE_SN", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_SN"].Value = SN;
                _command.Parameters.Add("@MIE_PIN", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_PIN"].Value = PIN;

                _command.ExecuteNonQuery(); /// wykony zapytanie

                return true; /// zwroc poprawne zakonczenie 
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem miernika do bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Rewrites producer, name, serial and PIN of one meter. The ID is bound last to match the
        /// WHERE placeholder.
        /// </summary>
        public bool EdytujMiernik(string ID, string producent, string nazwa, string SN, string PIN)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("UPDATE `MIERNIKI` SET `MIE_Producent`=`@MIE_Producent`,`MIE_Nazwa`=`@MIE_Nazwa`,`MIE_SN`=`@MIE_SN`,`MIE_PIN`=`@MIE_PIN` WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                _command.Parameters.Add("@MIE_Producent", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Producent"].Value = producent;
                _command.Parameters.Add("@MIE_Nazwa", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_Nazwa"].Value = nazwa;
                _command.Parameters.Add("@MIE_SN", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_SN"].Value = SN;
                _command.Parameters.Add("@MIE_PIN", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_PIN"].Value = PIN;
                _command.Parameters.Add("@MIEk_1_ID", OleDbType.Integer);
                _command.Parameters["@MIEk_1_ID"].Value = ID;

                _command.ExecuteNonQuery();

                return true; 
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja mierika w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);

                return false;
            }
        }

        /// <summary>
        /// Deletes one meter by key and returns true whether or not a row matched.
        /// </summary>
        public bool UsunMiernik(string id)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("DELETE FROM `MIERNIKI` WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                _command.Parameters.Add("@MIEk_1_ID", OleDbType.Integer);
                _command.Parameters["@MIEk_1_ID"].Value = id;
                _command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miernika z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Looks a meter's PIN up by serial number. It returns "" when no meter matches and when
        /// the query fails, and the failure is not logged.
        /// </summary>
        public string GetPinToMeter(string SN)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("SELECT `MIE_PIN` FROM `MIERNIKI` WHERE `MIE_SN`=@MIE_SN", _connection);

                _command.Parameters.Add("@MIE_SN", OleDbType.VarChar, 255);
                _command.Parameters["@MIE_SN"].Value = SN;

                // With several meters sharing a serial, only the first row's PIN is returned. A
                // NULL PIN comes back as DBNull, which turns into "".
                object wynik = _command.ExecuteScalar();

                if (wynik != null)
                {
                    return wynik.ToString();
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Returns Items rows filtered by a set of type names and a name fragment, optionally
        /// sorted. It never returns null: on failure the error is logged and the table is returned
        /// as filled so far.
        /// </summary>
        public DataTable PokazPunktyPomiaroweTyp(List<string> ListaTyp, string subNazwa, string orderColumn, SortOrder metodaSortowania)
        {
            string query = "SELECT * FROM `Items`";
            string condition = "";
            List<string> parametry = new List<string>();
            DataTable tempTable = new DataTable();
            
            try
            {
                // Type entries are joined with OR. Each non-empty entry takes the next @p index,
                // while an empty entry adds a fixed test and consumes no index, so the numbering
                // stays aligned with the parametry list.
                if (ListaTyp != null && ListaTyp.Count > 0)
                {
                    foreach (string typ in ListaTyp)
                    {
                        if (condition.Length > 0)
                            condition += " OR ";
                        
                        if (typ.Length==0)
                        {
                            // Used for an empty entry in ListaTyp. It inlines a comparison against
                            // an empty string literal in place of a parameter.
                            condition += "(not(`ITE_Typ` <> \"\" ))";
                        }
                        else
                        {
                            condition += "(`ITE_Typ` = @p" + parametry.Count + ")";
                            parametry.Add(typ);
                        }
                        
                    }
                }
                
                if (subNazwa != null && subNazwa.Length > 0)
                {
                    // The type conditions are bracketed before AND is appended, so the OR list is
                    // not split by operator precedence. Example: types {"A","","B"} and subNazwa
                    // "x" give ((ITE_Typ = @p0) OR (not(...)) OR (ITE_Typ = @p1)) AND (ITE_Nazwa
                    // LIKE @p2), with parametry {"A","B","%x%"}.
                    if (condition.Length > 0) condition = "(" + condition + ") AND ";
                    condition += "(`ITE_Nazwa` LIKE @p" + parametry.Count + ")";
                    parametry.Add("%" + subNazwa + "%");
                }

                if (condition.Length > 0)
                {
                    query += " WHERE " + condition;
                }
                
                if (orderColumn != null)
                {
                    // A column name cannot be a parameter, so it is pasted into the SQL. Stripping
                    // backticks before wrapping it in them keeps the name inside one quoted
                    // identifier. A null orderColumn means no ORDER BY.
                    query += " ORDER BY `" + orderColumn.Replace("`", "") + "`";
                    if (metodaSortowania == SortOrder.Descending)
                        query += " DESC";
                }

                OleDbCommand _command = new OleDbCommand(query, _connection);
                // Parameters are added in list order, @p0 first. That is the order their
                // placeholders were written into the condition, as positional binding requires.
                for (int i = 0; i < parametry.Count; i++)
                    _command.Parameters.Add("@p" + i, OleDbType.VarChar).Value = parametry[i];
                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter();

                _dataAdapter.SelectCommand = _command;

                _dataAdapter.Fill(tempTable);
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex.Source + ":\n" + ex.Message.ToString());
            }

            return tempTable;
        }

        /// <summary>
        /// Same filtering scheme as PokazPunktyPomiaroweTyp, but over the three-way join of
        /// GrupaItemsRelation, Grupa and Items, and without sorting. An item appears once for each
        /// group it belongs to.
        /// </summary>
        public DataTable PokazPunktyPomiaroweGrupa(List<string> ListGrupa, string subNazwa)
        {
            // The parentheses around the first join are required by Jet when more than two tables
            // are joined in one FROM clause.
            string query = "SELECT * FROM (GrupaItemsRelation INNER JOIN Grupa ON GrupaItemsRelation.GRU_ID = Grupa.GRUk_1_ID)  INNER JOIN Items ON GrupaItemsRelation.ITE_ID = Items.ITEk_1_ID ";
            string condition = "";
            List<string> parametry = new List<string>();
            DataTable tempTable = new DataTable();
            
            try
            {
                if (ListGrupa != null && ListGrupa.Count > 0)
                {
                    foreach (string typ in ListGrupa)
                    {
                        if (condition.Length > 0)
                            condition += " OR ";

                        if (typ.Length == 0)
                        {
                            // An empty group name adds a NULL test on ITE_Grupa and no parameter.
                            // Because of the inner joins, only items that have a relation row can
                            // match.
                            condition += "(`ITE_Grupa` IS NULL)";
                        }
                        else
                        {
                            // Group names are matched with LIKE, but no wildcards are added, so a
                            // name matches exactly unless the caller includes % itself.
                            condition += "(`GRU_Nazwa` like @p" + parametry.Count + ")";
                            parametry.Add(typ);
                        }
                    }
                }

                if (subNazwa != null && subNazwa.Length > 0)
                {
                    if (condition.Length > 0) condition = "(" + condition + ") AND ";
                    condition += "(`ITE_Nazwa` LIKE @p" + parametry.Count + ")";
                    parametry.Add("%" + subNazwa + "%");
                }

                if (condition.Length > 0)
                {
                    query += " WHERE " + condition;
                }

                OleDbCommand _command = new OleDbCommand(query, _connection);
                for (int i = 0; i < parametry.Count; i++)
                    _command.Parameters.Add("@p" + i, OleDbType.VarChar).Value = parametry[i];
                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter();

                _dataAdapter.SelectCommand = _command;

                _dataAdapter.Fill(tempTable);
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex.Source + ":\n" + ex.Message.ToString());
            }
            return tempTable;
        }

        /// <summary>
        /// Stores a new name and type for one Items row and first makes sure the type exists in the
        /// Typ table. A null Typ throws inside the try, so it is logged and false is returned.
        /// </summary>
        public bool AktualizujPunktPomiarowy(string ID_punktu, string Nazwa_Punktu, string Typ)
        {
            try
            {
                /// Dodawanie typu jezeli go nie ma
                if (Typ.Length > 0)
                {
                    OleDbCommand _command = new OleDbCommand("SELECT COUNT(*) FROM Typ WHERE `TYP_Nazwa`=@TYP_Nazwa", _connection);
                    _command.Parameters.Add("@TYP_Nazwa", OleDbType.VarChar, 255);
                    _command.Parameters["@TYP_Nazwa"].Value = Typ;
                    
                    // COUNT(*) comes back from Jet as an Int32, which the cast relies on. A zero
                    // count means the type is missing and is inserted before the item is updated.
                    object wynik = _command.ExecuteScalar();
                    if (wynik == null || (int)wynik < 1)
                    {
                        OleDbCommand _Drugiecommand = new OleDbCommand("INSERT  INTO `Typ` (`TYP_Nazwa`) VALUES (`@TYP_Nazwa`)", _connection);
                        _Drugiecommand.Parameters.Add("@TYP_Nazwa", OleDbType.VarChar, 255);
                        _Drugiecommand.Parameters["@TYP_Nazwa"].Value = Typ;
                        
                        _Drugiecommand.ExecuteNonQuery();
                    }

                }
                // The update runs even when Typ is empty. In that case it clears the item's type
                // to "" without touching the Typ table.
                OleDbCommand _commandAktualizuj = new OleDbCommand("UPDATE `Items` SET `ITE_Nazwa`=@ITE_Nazwa,`ITE_Typ`=@ITE_Typ WHERE `ITEk_1_ID`=@ITEk_1_ID", _connection);
                _commandAktualizuj.Parameters.Add("@ITE_Nazwa", OleDbType.VarChar, 255);
                _commandAktualizuj.Parameters["@ITE_Nazwa"].Value = Nazwa_Punktu;
                _commandAktualizuj.Parameters.Add("@ITE_Typ", OleDbType.VarChar, 255);
                _commandAktualizuj.Parameters["@ITE_Typ"].Value = Typ;
                _commandAktualizuj.Parameters.Add("@ITEk_1_ID", OleDbType.Integer);
                _commandAktualizuj.Parameters["@ITEk_1_ID"].Value = ID_punktu;
                
                _commandAktualizuj.ExecuteNonQuery();
                
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z aktualizacją punktu w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Inserts an item with a type and a name, null arguments becoming "". It returns true only
        /// when a row was actually added.
        /// </summary>
        public bool DodajPunktPomiarowy(string punkt, string typ)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("INSERT INTO `Items` (`ITE_Typ`,`ITE_Nazwa`) VALUES (@ITE_Typ,@ITE_Nazwa)", _connection);
                _command.Parameters.Add("@ITE_Typ", OleDbType.VarChar, 255).Value = typ ?? "";
                _command.Parameters.Add("@ITE_Nazwa", OleDbType.VarChar, 255).Value = punkt ?? "";

                if (_command.ExecuteNonQuery() > 0)
                    return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodawnaiem punktow pomiarowych:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Tests by exact name whether at least one Items row exists. Errors are logged and
        /// reported as false, the same as "absent".
        /// </summary>
        public bool ExistPunktPomiarowy(string nazwaPunktu)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand(" SELECT COUNT(`ITE_Nazwa`) FROM `Items` WHERE `ITE_Nazwa`=@ITE_Nazwa ", _connection);
                _command.Parameters.Add("@ITE_Nazwa", OleDbType.VarChar, 255).Value = nazwaPunktu ?? "";
                Object wynik = _command.ExecuteScalar();
                if (wynik != null && ((int)wynik) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problme ze sprawdzeniem czy punkt pomiarowy jest w Db:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// There is no try block, so a bad id or a database error propagates to the caller.
        /// </summary>
        public void UsunPunktPomiarowy(string id)
        {
            OleDbCommand _command = new OleDbCommand("DELETE FROM `Items` WHERE `ITEk_1_ID`=@ITEk_1_ID", _connection);
            _command.Parameters.Add("@ITEk_1_ID", OleDbType.Integer).Value = id;
            _command.ExecuteNonQuery();
            _command.Dispose();
        }

        /// <summary>
        /// Removes several items in one statement. An empty array returns before touching the
        /// database.
        /// </summary>
        public void UsunPunktyPomiarowy(string[] ids)
        {
            if (ids.Length == 0) return;
            string str = "DELETE FROM `Items` WHERE ";
            string conditions = "";
            // Builds one OR term per id, each with its own numbered placeholder. For example,
            // three ids give ( ITEk_1_ID=@id0) OR ( ITEk_1_ID=@id1) OR ( ITEk_1_ID=@id2).
            for (int i = 0; i < ids.Length; i++)
            {
                if (conditions.Length > 0)
                    conditions += " OR ";
                conditions += "( `ITEk_1_ID`=@id" + i + ")";
            }

            OleDbCommand _command = new OleDbCommand(str + conditions, _connection);
            // Values are added in the same index order as the placeholders, so ids[i] binds to
            // @idi. Very long arrays yield a correspondingly long WHERE clause.
            for (int i = 0; i < ids.Length; i++)
                _command.Parameters.Add("@id" + i, OleDbType.Integer).Value = ids[i];
            _command.ExecuteNonQuery();
            _command.Dispose();
        }

        /// <summary>
        /// Aktualizouje listę Typ punktow pomiarowych
        /// </summary>
        /// <param name="nowaLista">referencja na listę w której znajdzie sie zawartość tabeli Typ</param>
        public void AktualizujListeTypPunktowPomiarowych(ref List<string> nowaLista)
        {
            // Clears the list first, so on return it holds only the current contents of the Typ
            // table, in the order rows are read. Empty names are skipped, and an exception
            // propagates after the clear, leaving the list empty.
            nowaLista.Clear();

            OleDbCommand _command = new OleDbCommand("SELECT * FROM Typ", _connection);
            OleDbDataReader _dataReader = _command.ExecuteReader();

            while (_dataReader.Read())
            {
                string typ = _dataReader["TYP_Nazwa"].ToString();
                if (typ.Length > 0)
                    nowaLista.Add(typ);
            }
            _command.Dispose();
            _dataReader.Close();_dataReader.Dispose();_dataReader = null;
            return;
        }

        /// <summary>
        /// Usuwa typ punktu pomiarowego
        /// </summary>
        /// <param name="nazwa">nazwa typu</param>
        public void UsunTypPomiarowaOpis(string nazwa)
        {
            /// Usuwanie typu z tabeli Typ
            OleDbCommand _typCommand = new OleDbCommand(" DELETE FROM `Typ` WHERE `TYP_Nazwa` = @TYP_Nazwa", _connection);
            // Deletes the type itself; items using it are handled by the next statement.
            _typCommand.Parameters.Add("@TYP_Nazwa", OleDbType.VarChar, 255).Value = nazwa ?? "";
            _typCommand.ExecuteNonQuery();
            /// Usuwa typ z Items
            OleDbCommand _command = new OleDbCommand(" UPDATE `Items`  SET `ITE_Typ` = null WHERE `ITE_Typ` = @ITE_Typ", _connection);
            _command.Parameters.Add("@ITE_Typ", OleDbType.VarChar, 255).Value = nazwa ?? "";
            _command.ExecuteNonQuery();
            _command.Dispose();
        }

        /// <summary>
        /// Usuwa typ punktu pomiarowego
        /// </summary>
        /// <param name="nazwa">nazwa typu</param>
        public void UsunTypPomiarowa(string nazwa)
        {
            /// Usuwanie typu z tabeli Typ
            OleDbCommand _typCommand = new OleDbCommand(" DELETE FROM `Typ` WHERE `TYP_Nazwa` = @TYP_Nazwa", _connection);
            // Same first step as UsunTypPomiarowaOpis: removes the Typ row.
            _typCommand.Parameters.Add("@TYP_Nazwa", OleDbType.VarChar, 255).Value = nazwa ?? "";
            _typCommand.ExecuteNonQuery();
            /// Usuwa typ z Items
            OleDbCommand _command = new OleDbCommand(" DELETE FROM `Items` WHERE `ITE_Typ` = @ITE_Typ", _connection);
            _command.Parameters.Add("@ITE_Typ", OleDbType.VarChar, 255).Value = nazwa ?? "";
            _command.ExecuteNonQuery();
            _command.Dispose();
        }

        /// <summary>
        /// Inserts a type name without checking for duplicates, unlike AktualizujPunktPomiarowy. It
        /// returns true only when a row was added.
        /// </summary>
        public bool AddTyp(string typName)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("INSERT INTO Typ(TYP_Nazwa) VALUES(@TYP_Nazwa);", _connection);
                // Bound as VarWChar with no size, while the other Typ statements use VarChar with
                // a size of 255.
                _command.Parameters.Add("@TYP_Nazwa", OleDbType.VarWChar);
                _command.Parameters["@TYP_Nazwa"].Value = typName;
                int result = _command.ExecuteNonQuery();
                _command.Dispose();

                if (result > 0) return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem Typ:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Renames a group and sets its header flag. GRU_AddHeader is taken as object so the caller
        /// can pass a boxed bool or a DBNull.
        /// </summary>
        public bool AktualizujGrupe(string GRUk_1_ID, string GRU_Nazwa, object GRU_AddHeader)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("UPDATE Grupa SET GRU_Nazwa=@GRU_Nazwa, GRU_AddHeader=@GRU_AddHeader WHERE GRUk_1_ID=@GRUk_1_ID", _connection);
                // These parameter names lack the @ prefix. Binding still works because only the
                // order of addition matters.
                _command.Parameters.Add("GRU_Nazwa", OleDbType.VarChar, 255);
                _command.Parameters["GRU_Nazwa"].Value = GRU_Nazwa;
                _command.Parameters.Add("GRU_AddHeader", OleDbType.Boolean);
                _command.Parameters["GRU_AddHeader"].Value = GRU_AddHeader;
                _command.Parameters.Add("GRUk_1_ID", OleDbType.Integer);
                _command.Parameters["GRUk_1_ID"].Value = GRUk_1_ID;

                _command.ExecuteNonQuery();
                return true;
            }
            catch (OleDbException ex)
            {
                Logger.WriteError("Problem z aktualizacją grupy w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Tells whether a relation row links this group and item, by counting rows with the
        /// reader. It returns false on any error, which looks the same as "not linked".
        /// </summary>
        public bool ExistGrupaInItem(string GRU_ID, string ITE_ID)
        {
            OleDbDataReader _dataReader = null;
            try
            {
                OleDbCommand _command = new OleDbCommand("SELECT * FROM GrupaItemsRelation where GRU_ID = @GRU_ID AND ITE_ID=@ITE_ID", _connection);
                _command.Parameters.Add("@GRU_ID", OleDbType.Integer).Value = GRU_ID;
                _command.Parameters.Add("@ITE_ID", OleDbType.Integer).Value = ITE_ID;
                _dataReader = _command.ExecuteReader();
                int i = 0;
                while (_dataReader.Read()) i++;

                _dataReader.Close();
                _dataReader.Dispose();

                if (i > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                if (_dataReader != null) _dataReader.Close();
                return false;
            }
        }

        /// <summary>
        /// Tells whether any group has exactly this name, null being treated as "". It returns
        /// false on error.
        /// </summary>
        public bool ExistGrupa(string grupaName)
        {
            OleDbDataReader _dataReader = null;
            try
            {
                OleDbCommand _command = new OleDbCommand("SELECT * FROM Grupa where GRU_Nazwa = @GRU_Nazwa", _connection);
                _command.Parameters.Add("@GRU_Nazwa", OleDbType.VarChar, 255).Value = grupaName ?? "";
                _dataReader = _command.ExecuteReader();
                int i = 0;
                while (_dataReader.Read()) i++;

                _dataReader.Close();
                _dataReader.Dispose();

                if (i > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                if (_dataReader != null) _dataReader.Close();
                return false;
            }
        }

        /// <summary>
        /// Inserts a group-item link without checking for an existing one; AddItemsToGrupa does
        /// that check first. It returns the affected row count, or 0 on failure.
        /// </summary>
        public int DodajGrupeZItem(object GRU_ID, object ITE_ID)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("INSERT INTO GrupaItemsRelation(GRU_ID,ITE_ID) VALUES (@GRU_ID,@ITE_ID)", _connection);
                _command.Parameters.Add("@GRU_ID", OleDbType.Integer).Value = GRU_ID;
                _command.Parameters.Add("@ITE_ID", OleDbType.Integer).Value = ITE_ID;
                return _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego do grupt:\n" + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Adds items to a group by name, creating the group and any missing items on the way, and
        /// skipping links that already exist.
        /// </summary>
        public void AddItemsToGrupa(string gruName, List<string> items)
        {
            try
            {
                // Order matters: the group must exist before GetId can return its id, and a new
                // group starts with the header flag off.
                if (!ExistGrupa(gruName))
                    DodajGrupe(gruName, false);
                // If names are duplicated, GetId returns the id of the last matching row, so
                // duplicate group or item names lead to links on that row.
                string grupaID = GetId("Grupa", "GRUk_1_ID", "GRU_Nazwa", gruName);

                if (items != null)
                    foreach (string item in items)
                    {
                        // Empty entries are skipped; a null entry still passes this test and is
                        // handled as a name by the calls below.
                        if (item != "")
                        {
                            // A missing item is created with an empty type before its id is looked
                            // up.
                            if (!ExistPunktPomiarowy(item))
                                DodajPunktPomiarowy(item, "");
                            string itemID = GetId("Items", "ITEk_1_ID", "ITE_Nazwa", item);
                            if (!ExistGrupaInItem(grupaID, itemID))
                                DodajGrupeZItem(grupaID, itemID);
                        }
                    }
            }
            catch (Exception ex)
            {
                // A single catch covers the whole loop. The first exception, for example from
                // GetId, stops processing of the remaining items, while links already made stay in
                // place.
                Logger.WriteError("Problem z dodawaniem punktow pomiarowych do grupy:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts a group without checking whether the name is taken; AddItemsToGrupa calls
        /// ExistGrupa first.
        /// </summary>
        public bool DodajGrupe(string GRU_Nazwa, bool GRU_AddHeader)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("INSERT INTO Grupa(GRU_Nazwa, GRU_AddHeader) VALUES (@GRU_Nazwa,@GRU_AddHeader)", _connection);
                _command.Parameters.Add("@GRU_Nazwa", OleDbType.VarChar, 255).Value = GRU_Nazwa ?? "";
                _command.Parameters.Add("@GRU_AddHeader", OleDbType.Boolean).Value = GRU_AddHeader;
                if (_command.ExecuteNonQuery() > 0) return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problemm z dodaniem grupy:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Deletes a single relation row by its own key GIRk_1_ID, not by group or item id. There
        /// is no try block, so errors propagate.
        /// </summary>
        public bool UsunGrupaZItem(string key)
        {
            OleDbCommand _command = new OleDbCommand("DELETE FROM GrupaItemsRelation WHERE GIRk_1_ID = @GIRk_1_ID", _connection);
            _command.Parameters.Add("@GIRk_1_ID", OleDbType.Integer).Value = key;
            if (_command.ExecuteNonQuery() > 0) return true;
            return false; 
        }

        /// <summary>
        /// Returns Grupa rows whose name starts with likeGrupa, or all rows when it is "". A null
        /// likeGrupa also takes the filtered path, and null + "%" yields "%", which matches every
        /// non-NULL name.
        /// </summary>
        public DataTable GetGrupa(string likeGrupa)
        {
            DataTable table = new DataTable();
            string query = "SELECT * FROM GRUPA ";
            string condition = "";
            if (likeGrupa != "") condition = " WHERE  GRU_Nazwa like @GRU_Nazwa";
            OleDbCommand _command = new OleDbCommand(query + condition, _connection);
            if (likeGrupa != "") _command.Parameters.Add("@GRU_Nazwa", OleDbType.VarChar).Value = likeGrupa + "%";
            OleDbDataAdapter _dataAdapater = new OleDbDataAdapter();
            _dataAdapater.SelectCommand = _command;
            _dataAdapater.Fill(table);
            return table;
        }

        /// <summary>
        /// Fills the list with every non-empty group name, clearing it first. An exception
        /// propagates and leaves the list empty.
        /// </summary>
        public void AktualizujListeGrupaPunktowPomiarowych(ref List<string> nowaLista)
        {
            nowaLista.Clear();

            OleDbCommand _command = new OleDbCommand("SELECT * FROM Grupa", _connection);
            OleDbDataReader _dataReader = _command.ExecuteReader();

            while (_dataReader.Read())
            {
                string GRU_Nazwa = _dataReader["GRU_Nazwa"].ToString();
                if (GRU_Nazwa.Length > 0)
                    nowaLista.Add(GRU_Nazwa);
            }
            _command.Dispose();
            _dataReader.Close();
            _dataReader.Dispose();
            _dataReader = null;
        }

        /// <summary>
        /// The id is an int, so concatenating it into the SQL produces only a number. It returns
        /// true only when a group row was deleted.
        /// </summary>
        public bool UsunGrupa(int id)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("DELETE FROM Grupa WHERE GRUk_1_ID = " + id, _connection);
                if (_command.ExecuteNonQuery() > 0)
                    return true;
                _command.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usuwaniem grupy:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Looks up the ITE_ID values linked to the group and deletes those Items rows one by one.
        /// It removes items from the Items table itself, not just their links.
        /// </summary>
        public void UsunPunktZGrupa(object grupaID)
        {
            List<string> result = PomiaryInGrupa(grupaID, "ITE_ID");
            foreach( string item  in result)
            {
                UsunPunktPomiarowy(item);
            }

        }

        /// <summary>
        /// Returns the requested column for every item linked to the group, one string per relation
        /// row, or null on failure after logging.
        /// </summary>
        public List<string> PomiaryInGrupa(object grupa_ID, string zwracanaKolumna)
        {
            OleDbDataReader _dataReader = null;
            try
            {
                // zwracanaKolumna is pasted into the SELECT list and also used to index the
                // reader, so it must be a plain column name that appears in the result under that
                // same name, such as ITE_ID.
                OleDbCommand _command = new OleDbCommand("SELECT " + zwracanaKolumna + " FROM (GrupaItemsRelation INNER JOIN Grupa ON  GrupaItemsRelation.GRU_ID = Grupa.GRUk_1_ID) INNER JOIN Items ON GrupaItemsRelation.ITE_ID = Items.ITEk_1_ID  WHERE GRU_ID =@GRU_ID", _connection);
                _command.Parameters.Add("@GRU_ID", OleDbType.Integer).Value = grupa_ID;
                List<string> result = new List<string>();
                _dataReader = _command.ExecuteReader();
                while (_dataReader.Read()) result.Add(_dataReader[zwracanaKolumna].ToString());
                _dataReader.Close();
                _dataReader.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                if (_dataReader != null) _dataReader.Close();
                Logger.WriteError("Pobieranie nr identyfikacyjnych pomiaru:\n" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// With forComboBox, each row comes back as IZOk_1_ID plus one text column, combobox, built
        /// from the name and value. Otherwise every Izolacja column is returned. It returns null on
        /// failure.
        /// </summary>
        public DataTable GetIzolacja(bool forComboBox)
        {
            string query;
            if (forComboBox)
            {
                /// Pobieranie do ComboBoxa
                query = "SELECT IZOk_1_ID, `IZO_Nazwa` + ' - ' + cstr(`IZO_Wartosc` ) AS combobox FROM Izolacja ";
            }
            else
            {
                query = "SELECT * FROM Izolacja ";
            }

            try
            {
                DataTable temp = new DataTable("Izolacja");
                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(new OleDbCommand(query, _connection));
                _dataAdapter.Fill(temp);
                return temp;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem Izolacji:\n" + ex.Message);
                return null;
            }
        }

        public List<List<string>> GetIzolacja()
        {
            string query = "SELECT * FROM Izolacja ";

            try
            {
                DataTable temp = new DataTable("Izolacja");

                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(new OleDbCommand(query, _connection));
                _dataAdapter.Fill(temp);

                return null;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem Izolacji:\n" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the parameter rows of one Izolacja entry joined with the entry itself, either as
        /// full rows or as a single text column for a combo box.
        /// </summary>
        public DataTable GetParametryIzolacji(string IZOk_1_ID, bool forComboBox)
        {
            string query;
            if (forComboBox)
            { /// Pobieranie do ComboBoxa
                // Builds text of the form "T - Xt" from IPA_T and IPA_Xt. For example, values 20
                // and 1 give "20 - 1".
                query = "SELECT  cstr(IPA_T) + ' - ' + cstr(IPA_Xt) as parametry  FROM Izolacja inner join IzolacjaParametr ON Izolacja.IZOk_1_ID = IzolacjaParametr.IPA_Izolacja WHERE Izolacja.IZOk_1_ID =@IZOk_1_ID";
            }
            else
            {
                query = "SELECT * FROM Izolacja inner join IzolacjaParametr ON Izolacja.IZOk_1_ID = IzolacjaParametr.IPA_Izolacja WHERE Izolacja.IZOk_1_ID =@IZOk_1_ID";
                
            }

            try
            {
                DataTable temp = new DataTable("IzolacjaParametr");
                OleDbCommand _command = new OleDbCommand(query, _connection);
                // The id arrives as a string and is bound as an Integer. A non-numeric id fails at
                // execution, is logged, and returns null.
                _command.Parameters.Add("@IZOk_1_ID", OleDbType.Integer).Value = IZOk_1_ID;
                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(_command);
                _dataAdapter.Fill(temp);
                return temp;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem parametrow Izolacji:\n" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Closes and releases the shared connection. Every data method depends on it, so none of
        /// them may be called afterwards.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
            }
        }

        #region Method of Kg

        /// <summary>
        /// Returns the whole Kg table. There is no try block and no null check, so a missing
        /// connection or a query error reaches the caller.
        /// </summary>
        internal DataTable KgDajTabele()
        {
            DataTable temp = new DataTable("Kg");

            OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(new OleDbCommand("SELECT * FROM `Kg`", _connection));
            _dataAdapter.Fill(temp);

            return temp;
        }

        /// <summary>
        /// Adds a KG_Opis column for display. For example, KG_Value 2 and KG_Name "abc" give "2 -
        /// abc". It returns null on failure, after logging.
        /// </summary>
        internal DataTable KgDajDoComboboxaTabele()
        {
            DataTable temp = new DataTable("Kg");

            try
            {
                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(
                    new OleDbCommand("SELECT `KGk_1_ID`,`KG_Value`,`KG_Name`,(cstr(`KG_Value`) + ' - ' + `KG_Name`) AS KG_Opis FROM `Kg`",_connection));
                _dataAdapter.Fill(temp);
                
                _dataAdapter.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wczytaniem danych KG z data.mdb:" + ex.Message);
                return null;
            }
            return temp;
        }

        /// <summary>
        /// Deletes one Kg row by key; errors are logged and otherwise ignored, so the caller gets
        /// no result.
        /// </summary>
        internal void KgUsun(string ID)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand("DELETE FROM `Kg` WHERE `KGk_1_ID`=@KGk_1_ID", _connection);
                _command.Parameters.Add("@KGk_1_ID", OleDbType.Integer).Value = ID;
                _command.ExecuteNonQuery();
                _command.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem KG z data.mbd:" + ex.Message);
            }
        }

        internal void KgDodaj(string wartosc, string opis)
        {
            try
            {
                // The placeholders bind by position, @Value to KG_Value and @Name to KG_Name,
                // matching the order of the Add calls.
                OleDbCommand _command = new OleDbCommand("INSERT INTO `Kg` (`KG_Value`,`KG_Name`) VALUES (@Value,`@Name`)", _connection);
                _command.Parameters.Add("@Value", OleDbType.VarChar, 255);
                _command.Parameters["@Value"].Value = wartosc;
                _command.Parameters.Add("@Name", OleDbType.VarChar, 255);
                _command.Parameters["@Name"].Value = opis;
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodanie KG w data.mdb:" + ex.Message);
            }
        }

        /// <summary>
        /// Updates only the fields passed as non-null, leaving the others unchanged in the row.
        /// </summary>
        internal void KgEdytuj(string ID, string value, string opis)
        {
            try
            {
                string  query = "";

                // Builds the SET list from the non-null arguments. For example, value "5" with
                // opis null gives UPDATE Kg SET KG_Value=@Value WHERE KGk_1_ID=@KGk_1_ID, and both
                // null means no statement is run.
                if (value != null)
                {
                    query = "`KG_Value`=@Value";
                }
                
                if( opis != null)
                {
                    if (query.Length > 0)
                        query += ",";

                    query += "`KG_Name`=@Name";
                }

                if (query.Length > 0)
                {
                    query = "UPDATE `Kg` SET " + query + " WHERE `KGk_1_ID`=@KGk_1_ID";
                    OleDbCommand _command = new OleDbCommand(query, _connection);
                    // Parameters are added under the same conditions and in the same order as
                    // their placeholders, with the key last, so positional binding lines up in
                    // every combination.
                    if (value != null)
                        _command.Parameters.Add("@Value", OleDbType.VarChar, 255).Value = value;
                    if (opis != null)
                        _command.Parameters.Add("@Name", OleDbType.VarChar, 255).Value = opis;
                    _command.Parameters.Add("@KGk_1_ID", OleDbType.Integer).Value = ID;
                    _command.ExecuteNonQuery();
                    _command.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycją Kg w R10:" + ex.Message);
                
            }
        }

        /// <summary>
        /// Returns the numeric value of one Kg row, or 0 when the row is missing (ExecuteScalar
        /// gives null and ToString throws), on any error, or when the text does not parse.
        /// </summary>
        internal double KGDajValue(string ID)
        {
            double result = 0;
            try
            {
                OleDbCommand _command = new OleDbCommand("SELECT `KG_Value` FROM `Kg` WHERE `KGk_1_ID`=@KGk_1_ID", _connection);
                _command.Parameters.Add("@KGk_1_ID", OleDbType.Integer).Value = ID;
                // double.TryParse uses the current culture, so the stored text must use that
                // culture's decimal separator to parse.
                double.TryParse(_command.ExecuteScalar().ToString(),out result);
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        /// <summary>
        /// Returns the name of one Kg row, or "" when the row is missing or the query fails.
        /// </summary>
        internal string KGDajName(string ID)
        {
            string name="";
            try
            {
                OleDbCommand _command = new OleDbCommand("SELECT `KG_Name` FROM `Kg` WHERE `KGk_1_ID`=@KGk_1_ID", _connection);
                _command.Parameters.Add("@KGk_1_ID", OleDbType.Integer).Value = ID;
                name = _command.ExecuteScalar().ToString();
                return name;
            }
            catch (Exception)
            {
                return name;
            }
        }
        #endregion

        #region Method of Harmonogram 

       /// <summary>
       /// Returns Harmonogram rows sorted by date, optionally limited to a date range and filtered
       /// by description, place and owner. It returns null without a connection or on failure.
       /// </summary>
       public DataTable GetHarmnogram(DateTime? dateTimeFrom, DateTime? dateTimeTo, 
                                                            object protocolName, string place, string owner)
        {
            if (_connection == null) return null;

            bool IsSetTime = false;
            bool IsSetProtocol = false;
            bool IsSetPlace = false;

            try
            {
                DataTable tempTable = new DataTable();

                string commande = " select * from `Harmonogram` ";
                string filter = "";

                // place and owner are compared only with "", so a null value also counts as set
                // and produces the pattern "%%" further down.
                if ( (dateTimeFrom.HasValue && dateTimeTo.HasValue) || (protocolName != null && protocolName.ToString()!="") || place!="" || owner !="")
                    filter += " WHERE ";

                // The range is applied only when both ends are given, and both bounds are
                // inclusive.
                if (dateTimeFrom.HasValue && dateTimeTo.HasValue)
                {
                    /// sprawdznnie czy sa ustawione jakies filtry
                    filter += " HAR_Date >=  @dateTimeFrom  AND HAR_Date <=  @dateTimeTo ";
                    IsSetTime = true;
                }

                if (protocolName != null && protocolName.ToString()!="")
                {
                    /// sprawdzanie poprzednich wartosci filter i ustawienie AND
                    if (IsSetTime) filter += " AND ";
                    
                    /// sprawdzanie czy jest wpisany protokol
                    filter += " RAP_Desc = @protocolName ";

                    IsSetProtocol = true;
                }

                // Each clause adds AND only when an earlier clause was written, so the WHERE never
                // starts with AND. For example, dates plus place give WHERE HAR_Date >=
                // @dateTimeFrom AND HAR_Date <= @dateTimeTo AND MIE_Name LIKE @place.
                if(place != "")
                {
                    /// sprawdzanie poprzednich wartosci filter i ustawienie AND
                    if (IsSetTime || IsSetProtocol)
                            filter += " AND ";
                    /// szukaj miejsce
                    filter += " MIE_Name  LIKE @place ";
                    IsSetPlace = true;
                }

                if(owner != "")
                {
                      /// sprawdzanie poprzednich wartosci filter i ustawienie AND
                    if (IsSetTime || IsSetProtocol || IsSetPlace)
                            filter += " AND ";
                    /// szukaj wlasciciela
                    filter += " WLA_Name  LIKE @owner ";
                
                }
                
                string commandeTwo = " ORDER BY `HAR_Date` ";

                OleDbCommand _command = new OleDbCommand( commande + filter + commandeTwo, _connection);
                // Values are added in the same order the clauses were written: dates, description,
                // place, owner. That keeps positional binding correct whichever filters are
                // present.
                if (IsSetTime)
                {
                    _command.Parameters.Add("@dateTimeFrom", OleDbType.DBDate);
                    _command.Parameters["@dateTimeFrom"].Value = dateTimeFrom;
                    
                    _command.Parameters.Add("@dateTimeTo", OleDbType.DBDate);
                    _command.Parameters["@dateTimeTo"].Value = dateTimeTo;
                }
                if (IsSetProtocol)
                    _command.Parameters.Add("@protocolName", OleDbType.VarChar).Value = protocolName.ToString();
                if (IsSetPlace)
                    _command.Parameters.Add("@place", OleDbType.VarChar).Value = "%" + place + "%";
                if (owner != "")
                    _command.Parameters.Add("@owner", OleDbType.VarChar).Value = "%" + owner + "%";

                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(_command);
                _dataAdapter.Fill(tempTable);

                return tempTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Harmonogramow.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);

                return null;
            }
        }

       /// <summary>
       /// Same filter building as GetHarmnogram, but the date part selects rows outside the range
       /// instead of inside it.
       /// </summary>
       public DataTable GetHarmnogramWithout(DateTime? dateTimeFrom, DateTime? dateTimeTo,
                                                            object protocolName, string place, string owner)
        {
            if (_connection == null) return null;

            bool IsSetTime = false;
            bool IsSetProtocol = false;
            bool IsSetPlace = false;

            try
            {
                DataTable tempTable = new DataTable();

                string commande = " select * from `Harmonogram` ";
                string filter = "";

                if ( (dateTimeFrom.HasValue && dateTimeTo.HasValue) || (protocolName != null && protocolName.ToString()!="") || place!="" || owner !="")
                    filter += " WHERE ";

                if (dateTimeFrom.HasValue && dateTimeTo.HasValue)
                {
                    /// sprawdznnie czy sa ustawione jakies filtry
                    filter += " (HAR_Date <=  @dateTimeFrom  OR HAR_Date >=  @dateTimeTo) ";
                    IsSetTime = true;
                }

                if (protocolName != null && protocolName.ToString()!="")
                {
                    /// sprawdzanie poprzednich wartosci filter i ustawienie AND
                    if (IsSetTime) filter += " AND ";
                    
                    /// sprawdzanie czy jest wpisany protokol
                    filter += " RAP_Desc = @protocolName ";

                    IsSetProtocol = true;
                }

                if(place != "")
                {
                    /// sprawdzanie poprzednich wartosci filter i ustawienie AND
                    if (IsSetTime || IsSetProtocol)
                            filter += " AND ";
                    /// szukaj miejsce
                    filter += " MIE_Name  LIKE @place ";
                    IsSetPlace = true;
                }

                if(owner != "")
                {
                      /// sprawdzanie poprzednich wartosci filter i ustawienie AND
                    if (IsSetTime || IsSetProtocol || IsSetPlace)
                            filter += " AND ";
                    /// szukaj wlasciciela
                    filter += " WLA_Name  LIKE @owner ";
                
                }
                
                string commandeTwo = " ORDER BY `HAR_Date` ";

                OleDbCommand _command = new OleDbCommand( commande + filter + commandeTwo, _connection);
                // Parameter order mirrors the clauses, exactly as in GetHarmnogram.
                if (IsSetTime)
                {
                    _command.Parameters.Add("@dateTimeFrom", OleDbType.DBDate);
                    _command.Parameters["@dateTimeFrom"].Value = dateTimeFrom;
                    
                    _command.Parameters.Add("@dateTimeTo", OleDbType.DBDate);
                    _command.Parameters["@dateTimeTo"].Value = dateTimeTo;
                }
                if (IsSetProtocol)
                    _command.Parameters.Add("@protocolName", OleDbType.VarChar).Value = protocolName.ToString();
                if (IsSetPlace)
                    _command.Parameters.Add("@place", OleDbType.VarChar).Value = "%" + place + "%";
                if (owner != "")
                    _command.Parameters.Add("@owner", OleDbType.VarChar).Value = "%" + owner + "%";

                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(_command);
                _dataAdapter.Fill(tempTable);

                return tempTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Harmonogramow.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);

                return null;
            }
        }

        /// <summary>
        /// Returns every Harmonogram row dated at or after the current local time, earliest first,
        /// or null on failure.
        /// </summary>
        public DataTable GetHarmonogramFutur()
        {
            DataTable result = new DataTable();
            try
            {
                OleDbCommand _command = new OleDbCommand(" select * from `Harmonogram`  WHERE  `HAR_Date` >=  @dateTimeNow  ORDER BY `HAR_Date` ", _connection);
                _command.Parameters.Add("@dateTimeNow", OleDbType.DBDate);
                _command.Parameters["@dateTimeNow"].Value = DateTime.Now;

                OleDbDataAdapter _dataAdapter = new OleDbDataAdapter(_command);
                _dataAdapter.Fill(result);
                return result;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z zwracaniem harmonogramu na najblizszy termin:\n" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Tests whether a row matches all five fields exactly, null strings being treated as "".
        /// Errors are logged and reported as false.
        /// </summary>
        public bool IsHarmonogramInDB(DateTime dateTime, string HAR_Group, string WLA_Name, string MIE_Name, string RAP_Name)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand(" select count(*) from `Harmonogram`   WHERE  HAR_Group=@HAR_Group AND WLA_Name=@WLA_Name AND  MIE_Name=@MIE_Name AND  RAP_Name=@RAP_Name AND `HAR_Date` = @dateTime  ", _connection);
                _command.Parameters.Add("@HAR_Group", OleDbType.VarChar).Value = HAR_Group ?? "";
                _command.Parameters.Add("@WLA_Name", OleDbType.VarChar).Value = WLA_Name ?? "";
                _command.Parameters.Add("@MIE_Name", OleDbType.VarChar).Value = MIE_Name ?? "";
                _command.Parameters.Add("@RAP_Name", OleDbType.VarChar).Value = RAP_Name ?? "";
                _command.Parameters.Add("@dateTime", OleDbType.DBDate);
                _command.Parameters["@dateTime"].Value = dateTime;

                // The cast relies on COUNT(*) coming back as an Int32.
                if ((int)_command.ExecuteScalar() > 0)
                    return true;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z sprawdzeniem czy istnieje wpis w bazie danych:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Prefers the key when the entry carries one, otherwise falls back to matching date,
        /// group, owner, place and report name. A null entry gives false.
        /// </summary>
        public bool IsHarmonogramInDB(Harmonogram.Harmonogram harmonogram)
        {
            bool result = false;
            if (harmonogram != null)
            {
                if (harmonogram.harmonogram_id != null && harmonogram.harmonogram_id != "")
                {
                    result = IsHarmonogramInDB(harmonogram.harmonogram_id);
                }
                else
                {
                    result = IsHarmonogramInDB(harmonogram.Date, harmonogram.Group, harmonogram.OwnerName, harmonogram.PlaceName, harmonogram.RaportName);
                }
            }

            return result;
        }

        /// <summary>
        /// Tests by key alone. A non-numeric id fails at execution, is logged, and gives false.
        /// </summary>
        public bool IsHarmonogramInDB(string harmonogram_id)
        {
            try
            {
                OleDbCommand _command = new OleDbCommand(" select count(*) from `Harmonogram`   WHERE  HARk_1_ID=@HARk_1_ID ", _connection);
                _command.Parameters.Add("@HARk_1_ID", OleDbType.Integer).Value = harmonogram_id;
                
                if ((int)_command.ExecuteScalar() > 0)
                    return true;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z sprawdzeniem czy istnieje wpis w bazie danych:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Finds the key of the row matching seven fields of the entry, returning "" when none or
        /// several are absent and on error. With duplicates, the first row's key is returned.
        /// </summary>
        public string GetHarmonogramId(Harmonogram.Harmonogram harmonogra)
        {
            string result = "";
            try
            {
                OleDbCommand _command = new OleDbCommand(" SELECT `HARk_1_ID` FROM `HARMONOGRAM` WHERE  HAR_Group=@HAR_Group  AND RAP_Name=@RAP_Name  AND WLA_Name=@WLA_Name  AND MIE_Name=@MIE_Name  AND HAR_File=@HAR_File  AND HAR_Date=@HAR_Date  AND RAP_Desc=@RAP_Desc ", _connection);
                _command.Parameters.Add("@HAR_Group", OleDbType.VarChar).Value = harmonogra.Group;
                _command.Parameters.Add("@RAP_Name", OleDbType.VarChar).Value = harmonogra.RaportName;
                _command.Parameters.Add("@WLA_Name", OleDbType.VarChar).Value = harmonogra.OwnerName;
                _command.Parameters.Add("@MIE_Name", OleDbType.VarChar).Value = harmonogra.PlaceName;
                _command.Parameters.Add("@HAR_File", OleDbType.VarChar).Value = harmonogra.FilePath;
                _command.Parameters.Add("@HAR_Date", OleDbType.DBDate).Value = harmonogra.Date;
                _command.Parameters.Add("@RAP_Desc", OleDbType.VarChar).Value = harmonogra.RaportDescription;
                object resultado = _command.ExecuteScalar();
                if( resultado != null)
                {
                    result = resultado.ToString();
                    return result;
                }
                return "";
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z pobraniem id harmonogramu:\n" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Convenience overload with an empty group and no warnings.
        /// </summary>
        public bool AddHarmonogram(DateTime   dateTime, string owner_name, string   place_name, string   raport_name, string raport_description, string filePath)
        {
            return AddHarmonogram(dateTime, owner_name, place_name, raport_name, raport_description, filePath, "", "");
        }

        /// <summary>
        /// Convenience overload with no warnings.
        /// </summary>
        public bool AddHarmonogram(DateTime dateTime, string owner_name, string place_name, string raport_name, string raport_description, string filePath, string group)
        {
            return AddHarmonogram(dateTime, owner_name, place_name, raport_name, raport_description, filePath, group, "");
        }

        /// <summary>
        /// Forwards every field of the entry, including its group and warnings, to the full
        /// overload.
        /// </summary>
        public bool AddHarmonogram(RalneNex.Harmonogram.Harmonogram harmonogram )
        {
            return AddHarmonogram(harmonogram.Date, harmonogram.OwnerName,
                                                harmonogram.PlaceName, harmonogram.RaportName,
                                                harmonogram.RaportDescription, harmonogram.FilePath,
                                                harmonogram.Group, harmonogram.Warning);
        }

        /// <summary>
        /// Builds the column list and the VALUES list in parallel so that they always stay the same
        /// length and order.
        /// </summary>
        public bool AddHarmonogram(
            DateTime   dateTime,
            string     owner_name,
            string     place_name,
            string     raport_name,
            string     raport_description,
            string     filePath,
            string     group,
            string     warnings
            )
        {
            try
            {
                string commande = "INSERT INTO `Harmonogram`(";
                string commandeTwo = " VALUES( " ;
			
				commande += "`HAR_Date`,";
                commandeTwo += "@dateTime ,";
			
                commande += " `WLA_Name`, ";
                commandeTwo += " @owner_name, ";
			
                commande += " `MIE_Name`, ";
                commandeTwo += " @place_name, ";

                commande += " `RAP_Name`, ";
                commandeTwo += " @raport_name, ";

                // An empty filePath makes the method return false without touching the database. A
                // null filePath passes this test and is stored as "".
                if (filePath != "")
                {
                    commande += " `HAR_File` ";
                    commandeTwo += " @filePath ";
                }
                else
                    return false;

                commande += " ,`HAR_Group` ";
                commandeTwo += " ,@group ";

                commande += " ,`RAP_Desc` ";
                commandeTwo += " ,@raport_description ";

                // HAR_Warnings is written only when warnings is not "", so an entry without
                // warnings leaves that column at its default. A null warnings value passes the
                // test and is stored as "".
                if (warnings != "")
                {
                    commande += " ,`HAR_Warnings` ";
                    commandeTwo += " ,@warnings ";
                }
			
                commande += ") ";
                commandeTwo += ") ";

                
                // The resulting statement has the form INSERT INTO Harmonogram(HAR_Date, WLA_Name,
                // MIE_Name, RAP_Name, HAR_File ,HAR_Group ,RAP_Desc [,HAR_Warnings]) with
                // placeholders in the same order.
                OleDbCommand _command = new OleDbCommand(commande + commandeTwo, _connection);
                // The parameters are added in the same order as the columns above, the optional
                // warnings value last.
                _command.Parameters.Add("@dateTime", OleDbType.DBDate);
                _command.Parameters["@dateTime"].Value = dateTime;
                _command.Parameters.Add("@owner_name", OleDbType.VarChar).Value = owner_name ?? "";
                _command.Parameters.Add("@place_name", OleDbType.VarChar).Value = place_name ?? "";
                _command.Parameters.Add("@raport_name", OleDbType.VarChar).Value = raport_name ?? "";
                _command.Parameters.Add("@filePath", OleDbType.VarChar).Value = filePath ?? "";
                _command.Parameters.Add("@group", OleDbType.VarChar).Value = group ?? "";
                _command.Parameters.Add("@raport_description", OleDbType.VarChar).Value = raport_description ?? "";
                if (warnings != "")
                    _command.Parameters.Add("@warnings", OleDbType.VarChar).Value = warnings ?? "";

                // True only when a row was inserted; errors are logged and return false.
                if (_command.ExecuteNonQuery() > 0)
                    return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodawaniem harmonogramu do bazy:\n" + ex.Message);
            }
            return false;
        }
        
        /// <summary>
        /// Deletes every row matching all five fields. It returns true when at least one row was
        /// removed, and null strings are passed through rather than coalesced.
        /// </summary>
        public bool DelHarmonogram(DateTime dateTime, string HAR_Group, string WLA_Name, string MIE_Name, string  RAP_Name)
        {
            try
            {
                string commande = " DELETE FROM `Harmonogram` WHERE HAR_Date=@dateTime AND HAR_Group=@HAR_Group  AND  WLA_Name=@WLA_Name AND MIE_Name = @MIE_Name AND RAP_Name=@RAP_Name";

                OleDbCommand _command = new OleDbCommand(commande, _connection);
                _command.Parameters.Add("@dateTime", OleDbType.DBDate);
                _command.Parameters["@dateTime"].Value = dateTime;
                _command.Parameters.Add("@HAR_Group", OleDbType.VarChar);
                _command.Parameters["@HAR_Group"].Value = HAR_Group;
                _command.Parameters.Add("@WLA_Name", OleDbType.VarChar);
                _command.Parameters["@WLA_Name"].Value = WLA_Name;
                _command.Parameters.Add("@MIE_Name", OleDbType.VarChar);
                _command.Parameters["@MIE_Name"].Value = MIE_Name;
                _command.Parameters.Add("@RAP_Name", OleDbType.VarChar);
                _command.Parameters["@RAP_Name"].Value = RAP_Name;

                if( _command.ExecuteNonQuery() > 0 )
                    return true;
            }
            catch( Exception ex)
            {
                Logger.WriteError("Problem z usuwaniem harmonogramu z bazy danych:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Deletes by key and returns true when a row was removed.
        /// </summary>
        public bool DelHarmonogram(string harmonogram_id)
        {
            try
            {
                string commande = "DELETE FROM `Harmonogram` WHERE HARk_1_ID=@HARk_1_ID  ";

                OleDbCommand _command = new OleDbCommand(commande, _connection);
                _command.Parameters.Add("@HARk_1_ID", OleDbType.Integer);
                _command.Parameters["@HARk_1_ID"].Value = harmonogram_id;

                if( _command.ExecuteNonQuery() > 0 )
                    return true;
            }
            catch( Exception ex)
            {
                Logger.WriteError("Problem z usuwaniem harmonogramu z bazy danych:\n" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Prefers deletion by key when the entry has one, otherwise matches on the five fields
        /// like the string overload.
        /// </summary>
        public bool DelHarmonogram(Harmonogram.Harmonogram harmonogram)
        {
            bool result;
            if (harmonogram.harmonogram_id != null && harmonogram.harmonogram_id != "")
            {
                result = DelHarmonogram(harmonogram.harmonogram_id);
            }
            else
            {
                result = DelHarmonogram(harmonogram.Date, harmonogram.Group, harmonogram.OwnerName, harmonogram.PlaceName, harmonogram.RaportName);
            }
            return result;
        }

        /// <summary>
        /// Updates the row by key when the entry has a key that exists in the database. Otherwise
        /// the entry is inserted, and it is returned whether or not the insert succeeded.
        /// </summary>
        public Harmonogram.Harmonogram EditHarmonogram(Harmonogram.Harmonogram harmonogram)
        {
            if (harmonogram != null)
            {
                // The existence check is a separate query, so an entry whose key no longer exists
                // is added as a new row instead.
                if (harmonogram.harmonogram_id != null && harmonogram.harmonogram_id != "" && IsHarmonogramInDB(harmonogram.harmonogram_id))
                {
                    try
                    {
                        // Every column is rewritten, including HAR_Warnings, so the entry must
                        // carry all current values.
                        string commande = " UPDATE Harmonogram SET " +
                                                        "  HAR_Group=@HAR_Group"+
                                                        ",  RAP_Name=@RAP_Name"+
                                                        ",  WLA_Name=@WLA_Name"+
                                                        ",  MIE_Name=@MIE_Name"+
                                                        ",  HAR_File=@HAR_File"+
                                                        ",  HAR_Date=@HAR_Date"+
                                                        ",  HAR_Warnings=@HAR_Warnings"+
                                                        ",  RAP_Desc=@RAP_Desc ";

                        if( harmonogram.harmonogram_id != null  && harmonogram.harmonogram_id !="" )
                        {
                            commande += " WHERE HARk_1_ID=@HARk_1_ID";
                        }

                        OleDbCommand _command = new OleDbCommand(commande, _connection);
                        _command.Parameters.Add("@HAR_Group", OleDbType.VarChar).Value = harmonogram.Group;
                        _command.Parameters.Add("@RAP_Name", OleDbType.VarChar).Value = harmonogram.RaportName;
                        _command.Parameters.Add("@WLA_Name", OleDbType.VarChar).Value = harmonogram.OwnerName;
                        _command.Parameters.Add("@MIE_Name", OleDbType.VarChar).Value = harmonogram.PlaceName;
                        _command.Parameters.Add("@HAR_File", OleDbType.VarChar).Value = harmonogram.FilePath;
                        _command.Parameters.Add("@HAR_Date", OleDbType.DBDate).Value = harmonogram.Date;
                        _command.Parameters.Add("@HAR_Warnings", OleDbType.VarChar).Value = harmonogram.Warning;
                        _command.Parameters.Add("@RAP_Desc", OleDbType.VarChar).Value = harmonogram.RaportDescription; 
                        if( harmonogram.harmonogram_id != null  && harmonogram.harmonogram_id !="" )
                            _command.Parameters.Add("@HARk_1_ID", OleDbType.Integer).Value = harmonogram.harmonogram_id;
                        /// wykonywanie zapytania
                        if (_command.ExecuteNonQuery() > 0)
                            return harmonogram;
                        else
                            return null;
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError(":\n" + ex.Message);
                        return null;
                    }
                }
                else
                    AddHarmonogram(harmonogram);
            }
            // Reached after the insert path or when harmonogram is null, so a null input comes
            // back as null.
            return harmonogram; 
        }

        /// <summary>
        /// Pobiera zawartość tabeli z nazwami raportow w tablicy string
        /// </summary>
        /// <returns>zwraca liste string obiektow</returns>
        public List<string> GetRaportName()
        {
            List<string> result = new List<string>();
            try
            {
                // Reads report names in the order the engine returns them, with no sorting or
                // de-duplication.
                OleDbCommand _command = new OleDbCommand("SELECT RAP_Nazwa FROM Raport", _connection);
                OleDbDataReader _dataReader = _command.ExecuteReader();
                while (_dataReader.Read())
                {
                    result.Add(_dataReader["RAP_Nazwa"].ToString());
                }
                _dataReader.Close();
                _dataReader.Dispose();

                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteError(":\n" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Pobiera zawartość tabeli z opisami raportow w tablicy string
        /// </summary>
        /// <returns>zwraca liste string obiektow</returns>
        public List<string> GetRaportDescriptionList()
        {
            List<string> result = new List<string>();

            try
            {
                // DISTINCT gives each description once, taken from Harmonogram rows rather than
                // from a report table. A NULL description is added as "".
                OleDbCommand _command = new OleDbCommand("SELECT DISTINCT  Rap_Desc FROM Harmonogram", _connection);
                OleDbDataReader _dataReader = _command.ExecuteReader();
                while (_dataReader.Read())
                {
                    result.Add(_dataReader["Rap_Desc"].ToString());
                }
                _dataReader.Close();
                _dataReader.Dispose();

                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteError(":\n" + ex.Message);
                return null;
            }
        }
        #endregion
    }
}
