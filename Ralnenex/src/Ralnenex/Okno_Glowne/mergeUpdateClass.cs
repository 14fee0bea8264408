/*
 * Merges update files from the working folder's "update" subfolder into the matching files under
 * "Data". Merge runs _Merge on a worker thread and keeps the Windows Forms message loop running
 * until that thread ends. If an update Fuses database exists, it is copied in whole when there is
 * no old database or the old one lacks a "Version" table. Otherwise locked characteristic names,
 * their characteristics, locked fuses and their links are merged row by row into the old database.
 * For ColumnsSetup.xml, only entries missing from the old file are added, and each update file is
 * deleted after its step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace RalneNex.Okno_Glowne
{
    class mergeUpdateClass
    {
        /// <summary>
        /// Both connections are open only inside MergeFuse, and every merge helper depends on that.
        /// Rows are read from connectionNew (the update database) and all writes go through
        /// connectionOld (the Data database).
        /// </summary>
        private OleDbConnection connectionOld;
        private OleDbConnection connectionNew;
        private string lokalizacjaNewFuse;
        private string lokalizacjaOldFuse;
        private string lokalizacjaNewColumnsSetup;
        private string lokalizacjaOldColumnsSetup;

        /// <summary>
        /// Set to true only when at least one update file was found. It is reset to false at the
        /// end of _Merge, also after a logged exception.
        /// </summary>
        public static bool DoMerge = false;

        private void _Merge()
        {
            try //aktualizacja plików danych
            {
                // Both starting values are overwritten, because CheckNewFile assigns both ref
                // parameters before it returns.
                bool newColumnsSetup = true;
                bool newFuse = false;
                if (CheckNewFile(ref newFuse, ref newColumnsSetup))
                {
                    DoMerge = true;
                }
                // The fuse step must finish before its update file is deleted. If it throws, the
                // catch below skips both the deletion and the ColumnsSetup step, so the update
                // files stay in place.
                if (newFuse)
                {
                    MergeFuse();
                    DeleteNewFuses();
                }
                if (newColumnsSetup)
                {
                    DodajNoweWpisyDoColumnsSetup();
                    DeleteNewColumnsSetup();
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("Problem przy aktualizacji bezpieczników:" + e.Message);
            }
            DoMerge = false;
        }

        /// <summary>
        /// Blocks the caller until the merge ends. Calling DoEvents every 100 ms lets the UI keep
        /// painting and handling input in the meantime.
        /// </summary>
        public static void Merge()
        {
            Thread _thread = new Thread(new mergeUpdateClass()._Merge);
            _thread.Start();
            while (_thread.IsAlive)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            _thread = null;
        }

        /// <summary>
        /// Update sources live under "update" and the files they are merged into live under "Data",
        /// both below Program.KatalogRoboczy.
        /// </summary>
        public mergeUpdateClass()
        {
            lokalizacjaNewFuse = Program.KatalogRoboczy + "\\update\\Fuses.mdb";
            lokalizacjaOldFuse = Program.KatalogRoboczy + "\\Data\\Fuses.mdb";
            lokalizacjaNewColumnsSetup = Program.KatalogRoboczy + "\\update\\ColumnsSetup.xml";
            lokalizacjaOldColumnsSetup = Program.KatalogRoboczy + "\\Data\\ColumnsSetup.xml";
        }
        private bool CheckNewFile(ref bool newFuse, ref bool newColumnsSetup)
        {
            newFuse=File.Exists(lokalizacjaNewFuse);
            newColumnsSetup = File.Exists(lokalizacjaNewColumnsSetup);
            // Both File.Exists results are already stored, so the result is true when either
            // update file exists.
            return (newFuse | newColumnsSetup);
        }

        /// <summary>
        /// Looks through the user tables of the old database; item index 2 of a schema row is the
        /// table name. It returns "REWRITE" when no table is named "Version" and "OK" otherwise.
        /// </summary>
        private string SprawdzSpunoscBazyFuse()
        {
            DataTable dataTable1 = this.connectionNew.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            DataTable dataTable2 = this.connectionOld.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

            string tabela = "Version";
            bool istnieje = false;
            for (int i = 0; i < dataTable2.Rows.Count; i++)
            {
                if (dataTable2.Rows[i].ItemArray[2].ToString() == tabela)
                    istnieje = true;
            }
            if ((!istnieje) && (tabela == "Version")) return "REWRITE";
            return "OK";
        }

        /// <summary>
        /// Closes both connections before the copy so the Data file is not held open while it is
        /// overwritten. The copy replaces the old database as a whole, so no row-by-row merge takes
        /// place.
        /// </summary>
        private void NadpiszBaseFuse()
        {
            connectionNew.Close();
            connectionNew = null;
            connectionOld.Close();
            connectionOld = null;
            File.Copy(lokalizacjaNewFuse, lokalizacjaOldFuse, true);
        }

        private bool ScalKolumnyTabeliFuses(string name)
        {
            DataTable dataTable1 = this.connectionOld.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, name, null });
            DataTable dataTable2 = this.connectionNew.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, name, null });
            return true;
        }

        /// <summary>
        /// Turns RCD text back into a bool when it parses as one, so the parameter matches a Yes/No
        /// column. For example, "False" becomes false, while "abc" is passed on as the string
        /// "abc".
        /// </summary>
        private static object WartoscRCD(string RCD)
        {
            bool wartosc;
            if (bool.TryParse(RCD, out wartosc)) return wartosc;
            return RCD;
        }

        /// <summary>
        /// Wraps a DataTable column name in backticks so it can be used as a Jet identifier, for
        /// example "Cha Out" becomes "`Cha Out`". A name that already holds a backtick would end
        /// the quoted name early, so it is rejected.
        /// </summary>
        private static string NazwaKolumny(string nazwa)
        {
            if (nazwa.IndexOf('`') >= 0)
                throw new ArgumentException("Niepoprawna nazwa kolumny: " + nazwa);
            return "`" + nazwa + "`";
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable.Select literal. For
        /// example, O'Neil becomes O''Neil.
        /// </summary>
        private static string TekstFiltru(object wartosc)
        {
            return wartosc.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Inserts a locked Name row, reads its id back by name, RCD and lock flag, and then
        /// inserts one Characteristic row for each row of dane under that id.
        /// </summary>
        private void DodajCharakterystyke(string name, string RCD, DataTable dane)
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = connectionOld;

            command.CommandText = "INSERT INTO `Name` (`Nam_Char`,`Nam_RCD`,`Nam_Lock`) VALUES (?,?,TRUE)";
            // OleDb binds parameters by position, not by name, so the AddWithValue order must
            // match the order of the ? placeholders.
            command.Parameters.AddWithValue("@Nam_Char", name);
            command.Parameters.AddWithValue("@Nam_RCD", WartoscRCD(RCD));
            command.ExecuteNonQuery();

            // The name and RCD parameters from the INSERT are still attached. They fill the two
            // placeholders of this SELECT in the same order.
            command.CommandText = "SELECT `Namk_1_ID` FROM `Name` WHERE `Nam_Char`=? AND `Nam_RCD`=? AND `Nam_Lock`=TRUE";
            string id = null;
            try
            {
                // ExecuteScalar returns null when no row matches, and ToString then throws. The
                // empty catch turns that into a null id, and all characteristic inserts are
                // skipped.
                id = command.ExecuteScalar().ToString();
            }
            catch { } 
            command.Parameters.Clear();
            if (id != null)
            {
                for (int y = 0; y < dane.Rows.Count; y++)
                {
                    command.Parameters.Clear();
                    StringBuilder zapytanie = new StringBuilder("INSERT INTO `Characteristic` (`Nam_ID`,`Cha_In`");

                    for (int x = 0; x < dane.Columns.Count; x++)
                    {
                        string wartosc = dane.Columns[x].ColumnName;
                        // Nam_ID and Cha_In already have the two leading placeholders, and
                        // Chak_1_ID is not copied.
                        if (wartosc != "Chak_1_ID" && wartosc != "Nam_ID" && wartosc != "Cha_In")
                        {
                            zapytanie.Append("," + NazwaKolumny(dane.Columns[x].ColumnName));
                        }
                    }
                    zapytanie.Append(") VALUES (?,?");
                    command.Parameters.AddWithValue("@Nam_ID", id);
                    command.Parameters.AddWithValue("@Cha_In", dane.Rows[y]["Cha_In"]);

                    // Must skip the same columns in the same order as the column-list loop above,
                    // so each value lines up with its column name.
                    for (int x = 0; x < dane.Columns.Count; x++)
                    {
                        string wartosc = dane.Columns[x].ColumnName;
                        if (wartosc != "Chak_1_ID" && wartosc != "Nam_ID" && wartosc != "Cha_In")
                        {
                            // Empty text, including DBNull, whose ToString is "", is written as
                            // the literal NULL instead of a parameter. For example, an empty
                            // Cha_Out adds ",NULL".
                            if (dane.Rows[y][x].ToString().Length > 0)
                            {
                                zapytanie.Append(",?");
                                command.Parameters.AddWithValue("@p" + x, dane.Rows[y][x]);
                            }
                            else
                            {
                                zapytanie.Append(",NULL");
                            }
                        }
                    }
                    zapytanie.Append(")");
                    command.CommandText = zapytanie.ToString();
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Finds the locked Name row with the same name and RCD, or falls back to
        /// DodajCharakterystyke. Otherwise it syncs Characteristic rows keyed by Cha_In in three
        /// passes: delete, insert, then update.
        /// </summary>
        private void AktualizujCharakterystyke(string name, string RCD, DataTable dane)
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = connectionOld;
            command.CommandText = "SELECT `Namk_1_ID` FROM `Name` WHERE `Nam_Char`=? AND `Nam_RCD`=? AND `Nam_Lock`=TRUE";
            command.Parameters.AddWithValue("@Nam_Char", name);
            command.Parameters.AddWithValue("@Nam_RCD", WartoscRCD(RCD));
            string id = null;
            try
            {
                id = command.ExecuteScalar().ToString();
            }
            catch { }
            command.Parameters.Clear();
            if (id != null)
            {
                DataTable daneToUpdate = new DataTable();
                command.CommandText = "SELECT `Cha_In` FROM `Characteristic` WHERE `Nam_ID`=?";
                command.Parameters.AddWithValue("@Nam_ID", id);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                adapter.Fill(daneToUpdate);
                adapter.Dispose();
                command.Parameters.Clear();

                for (int i = 0; i < daneToUpdate.Rows.Count; i++)
                {
                    // Deletes old rows whose Cha_In is absent from dane. For example, old values
                    // {1,2,3} against new values {2,3,4} delete 1.
                    if (dane.Select("`Cha_In`='" + TekstFiltru(daneToUpdate.Rows[i]["Cha_In"]) + "'").Length == 0)
                    {
                        command.CommandText = "DELETE FROM `Characteristic` WHERE `Nam_ID`=? AND `Cha_In`=?";
                        command.Parameters.AddWithValue("@Nam_ID", id);
                        command.Parameters.AddWithValue("@Cha_In", daneToUpdate.Rows[i]["Cha_In"]);
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }

                for (int i = 0; i < dane.Rows.Count; i++)
                {
                    // Inserts bare rows for Cha_In values that exist only in dane, which is 4 in
                    // the example above. This must run before the UPDATE pass so that its WHERE
                    // finds a row for every Cha_In.
                    if (daneToUpdate.Select("`Cha_In`='" + TekstFiltru(dane.Rows[i]["Cha_In"]) + "'").Length == 0)
                    {
                        command.CommandText = "INSERT INTO `Characteristic` (`Nam_ID`,`Cha_In`) VALUES (?, ?)";
                        command.Parameters.AddWithValue("@Nam_ID", id);
                        command.Parameters.AddWithValue("@Cha_In", dane.Rows[i]["Cha_In"]);
                        command.ExecuteNonQuery();
                        command.Parameters.Clear();
                    }
                }

                // Rewrites every non-key column of each row. Its parameters are added after the
                // SET values to match the WHERE placeholders, which come last.
                for (int y = 0; y < dane.Rows.Count; y++)
                {
                    command.Parameters.Clear();
                    StringBuilder zapytanie = new StringBuilder("UPDATE `Characteristic` SET ");
                    for (int x = 0; x < dane.Columns.Count; x++)
                    {
                        string wartosc = dane.Columns[x].ColumnName;
                        if (wartosc != "Chak_1_ID" && wartosc != "Nam_ID" && wartosc != "Cha_In")
                        {
                            if (dane.Rows[y][x].ToString().Length > 0)
                            {
                                zapytanie.Append(NazwaKolumny(dane.Columns[x].ColumnName) + "=?,");
                                command.Parameters.AddWithValue("@p" + x, dane.Rows[y][x]);
                            }
                            else
                            {
                                zapytanie.Append(NazwaKolumny(dane.Columns[x].ColumnName) + "= NULL ,");
                            }
                        }
                    }
                    // Drops the trailing comma left by the last "=?," or "= NULL ," entry.
                    zapytanie.Remove(zapytanie.Length - 1, 1);
                    zapytanie.Append(" WHERE `Nam_ID`=? AND `Cha_In`=?");
                    command.Parameters.AddWithValue("@Nam_ID", id);
                    command.Parameters.AddWithValue("@Cha_In", dane.Rows[y]["Cha_In"]);
                    command.CommandText = zapytanie.ToString();
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();
            }
            else
            {
                DodajCharakterystyke(name, RCD, dane);
            }
        }

        /// <summary>
        /// For each locked Name row in the update database, loads its Characteristic rows and looks
        /// for a locked Name with the same Nam_Char in the old database. It adds a new one or
        /// updates the existing one, and AktualizujCharakterystyke matches again on both name and
        /// RCD. The only return is true, so failures surface only as exceptions.
        /// </summary>
        private bool ScalCharakterystykiBezpiecznikow()
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM `Name` WHERE `NAM_Lock`=TRUE", connectionNew);
            DataTable dataNewName = new DataTable();
            adapter.Fill(dataNewName);
            adapter.Dispose();

            for (int i = 0; i < dataNewName.Rows.Count; i++)
            {
                string id = null;

                DataTable dane = new DataTable();
                OleDbDataAdapter adapterNew = new OleDbDataAdapter("SELECT * FROM `Characteristic` WHERE `Nam_ID`=?", connectionNew);
                adapterNew.SelectCommand.Parameters.AddWithValue("@Nam_ID", dataNewName.Rows[i]["Namk_1_ID"]);
                adapterNew.Fill(dane);
                adapterNew.Dispose();

                OleDbCommand commandOld = new OleDbCommand("SELECT `Namk_1_ID` FROM `Name` WHERE `Nam_Char`=? AND `Nam_Lock`=TRUE", connectionOld);
                commandOld.Parameters.AddWithValue("@Nam_Char", dataNewName.Rows[i]["Nam_Char"].ToString());
                try
                {
                    id = commandOld.ExecuteScalar().ToString();
                }
                catch { }
                if (id == null)
                {
                    DodajCharakterystyke(dataNewName.Rows[i]["Nam_Char"].ToString(), dataNewName.Rows[i]["Nam_RCD"].ToString(), dane);
                }
                else
                {
                    AktualizujCharakterystyke(dataNewName.Rows[i]["Nam_Char"].ToString(), dataNewName.Rows[i]["Nam_RCD"].ToString(), dane);
                }
            }
            return true;
        }

        /// <summary>
        /// Inserts a locked Fuse row and returns its id, looked up by name and lock flag. It
        /// returns null when that lookup fails.
        /// </summary>
        private string DodajFusesa(string nazwa)
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = connectionOld;
            command.CommandText = "INSERT INTO `Fuse` (`Fus_Name`,`Fus_Lock`) VALUES (?,TRUE)";
            command.Parameters.AddWithValue("@Fus_Name", nazwa);
            command.ExecuteNonQuery();

            command.CommandText = "SELECT `Fusk_1_ID` FROM `Fuse` WHERE (`Fus_Name`=?) AND (`Fus_Lock`=TRUE)";
            try
            {
                string id = command.ExecuteScalar().ToString();
                return id;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces every Merge link of the fuse: it deletes them all, then adds one link for each
        /// Nam_Char that resolves to a locked Name in the old database. Names not found there are
        /// skipped, so characteristics must be merged before this runs.
        /// </summary>
        private void AktualizujPowiazania(string fuseID, DataTable nowePowiazania)
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = connectionOld;
            command.CommandText = "DELETE FROM `Merge` WHERE `Fus_ID`=?";
            command.Parameters.AddWithValue("@Fus_ID", fuseID);
            command.ExecuteNonQuery();
            command.Parameters.Clear();

            for (int i = 0; i < nowePowiazania.Rows.Count; i++)
            {
                string id = null;
                command.CommandText = "SELECT `Namk_1_ID` FROM `Name` WHERE `Nam_Char`=? AND `Nam_Lock`=TRUE";
                command.Parameters.AddWithValue("@Nam_Char", nowePowiazania.Rows[i]["Nam_Char"].ToString());
                try
                {
                    id = command.ExecuteScalar().ToString();
                }
                catch { }
                command.Parameters.Clear();
                if (id != null)
                {
                    command.CommandText = "INSERT INTO `Merge` (`Fus_ID`,`Nam_ID`) VALUES (?,?)";
                    command.Parameters.AddWithValue("@Fus_ID", fuseID);
                    command.Parameters.AddWithValue("@Nam_ID", id);
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                }
            }
            command.Dispose();
        }

        /// <summary>
        /// Ids differ between the two databases, so links are carried over by characteristic name.
        /// The names are taken from the update database's Merge/Name join for the new fuse id, then
        /// mapped to old ids in AktualizujPowiazania.
        /// </summary>
        private void ScalBezpieczniki()
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM `Fuse` WHERE `Fus_Lock`=TRUE", connectionNew);
            DataTable dataNewFus = new DataTable();
            adapter.Fill(dataNewFus);
            adapter.Dispose();
            for (int i = 0; i < dataNewFus.Rows.Count; i++)
            {
                string id = null;

                OleDbCommand commandOld = new OleDbCommand("SELECT `Fusk_1_ID` FROM `Fuse` WHERE `Fus_Name`=? AND `Fus_Lock`=TRUE", connectionOld);
                commandOld.Parameters.AddWithValue("@Fus_Name", dataNewFus.Rows[i]["Fus_Name"].ToString());
                try
                {
                    id = commandOld.ExecuteScalar().ToString();
                }
                catch { }

                // Creates the fuse in the old database when no locked fuse with that name exists.
                // If creating it yields no id, the fuse's links are left untouched.
                if (id == null) id = DodajFusesa(dataNewFus.Rows[i]["Fus_Name"].ToString());
                if (id != null)
                {
                    DataTable dane = new DataTable();
                    string commandText = "SELECT Name.Nam_Char FROM Merge,Name WHERE (Merge.Nam_ID=Name.Namk_1_ID) AND (Merge.Fus_ID=?) ";
                    OleDbDataAdapter adapterMergeNew = new OleDbDataAdapter(commandText, connectionNew);
                    adapterMergeNew.SelectCommand.Parameters.AddWithValue("@Fus_ID", dataNewFus.Rows[i]["Fusk_1_ID"]);
                    adapterMergeNew.Fill(dane);
                    adapterMergeNew.Dispose();

                    AktualizujPowiazania(id, dane);
                }
            }
        }

        private void MergeFuse()
        {
            // With no old database there is nothing to merge into, so the update file becomes the
            // Data file as is.
            if (!File.Exists(lokalizacjaOldFuse))
            {
                File.Copy(lokalizacjaNewFuse, lokalizacjaOldFuse, true);
                return;
            }

            connectionOld = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + lokalizacjaOldFuse);
            connectionOld.Open();
            connectionNew = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + lokalizacjaNewFuse);
            connectionNew.Open();
            Thread.Sleep(100);

            string komunikat = SprawdzSpunoscBazyFuse();
            if (komunikat == "REWRITE")
            {
                // NadpiszBaseFuse has already closed the connections and set them to null, so the
                // method must return before the Close calls below.
                NadpiszBaseFuse();
                Thread.Sleep(1000);
                return;
            }
            if (komunikat == "OK")
            {
                // Names and characteristics go first because ScalBezpieczniki links fuses to names
                // that must already exist in the old database.
                ScalCharakterystykiBezpiecznikow();
                Thread.Sleep(100);
                ScalBezpieczniki();
                Thread.Sleep(100);
            }

            connectionNew.Close();
            connectionOld.Close();

            Thread.Sleep(1000);
        }

        private void DeleteNewFuses()
        {
            File.Delete(lokalizacjaNewFuse);
        }

        /// <summary>
        /// Walks each section of the update XML and copies only the key values the old file lacks,
        /// so values already in the old file are kept. Errors are logged here, so _Merge still goes
        /// on to delete the update file.
        /// </summary>
        private void DodajNoweWpisyDoColumnsSetup()
        {
            try
            {
                Napisy NaStare = new Napisy(lokalizacjaOldColumnsSetup, false);
                Napisy NaNowe = new Napisy(lokalizacjaNewColumnsSetup, false);
                List<string> klasy = NaNowe.ReadAllSectionName(null);
                for (int i = 0; i < klasy.Count; i++)
                {
                    string aktualnaSekcja = klasy[i];
                    if (aktualnaSekcja == "#comment") continue;
                    // When a section has a "kolumny" child, its keys are read from that child
                    // instead of from the section itself.
                    if (NaNowe.ExistsSection(aktualnaSekcja + "/kolumny"))
                    {
                        aktualnaSekcja = aktualnaSekcja + "/kolumny";
                    }
                    List<string> kluczeGlowne = NaNowe.ReadAllSectionName(aktualnaSekcja);
                    for (int j = 0; j < kluczeGlowne.Count; j++)
                    {
                        string aktualnyKluczGlowny = kluczeGlowne[j];
                        List<string> kluczePrzyjezne = NaNowe.ReadeNameAllExternValues(aktualnaSekcja, aktualnyKluczGlowny);
                        for (int k = 0; k < kluczePrzyjezne.Count; k++)
                        {
                            string aktualnyKluczePrzyjezny = kluczePrzyjezne[k];
                            // A null default marks a missing value, and only missing values are
                            // written from the update file.
                            if (NaStare.ReadStringExactValue(aktualnaSekcja, aktualnyKluczGlowny, aktualnyKluczePrzyjezny, null) == null)
                            {
                                NaStare.WriteExString(aktualnaSekcja, aktualnyKluczGlowny, aktualnyKluczePrzyjezny, NaNowe.ReadStringExactValue(aktualnaSekcja, aktualnyKluczGlowny, aktualnyKluczePrzyjezny, ""));
                            }
                        }
                    }
                }
                // All additions are written to disk once, after every section has been processed.
                NaStare.Save();
                NaStare = null;
                NaNowe = null;
            }
            catch (Exception e)
            {
                Logger.WriteError("Problem przy scaleniu ColumnsSetup:" + e.Message);
            }
        }

        private void DeleteNewColumnsSetup()
        {
            File.Delete(lokalizacjaNewColumnsSetup);
        }
    }
}
