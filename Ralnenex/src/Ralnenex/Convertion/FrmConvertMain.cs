/*
 * Copies data from an older program's Access databases and files under <path>\Data into the
 * current application's data store and fuse store. StartConvert runs four steps in turn. The first
 * reads schedule entries from schedule.mdb. The second reads people, owners, places and meters
 * from data.mdb. The third reads fuses, characteristics and fuse-to-characteristic links from
 * FusesNew.mdb. The last copies Tbx*.rtfa note files under new report names. Each database step
 * opens its file through the shared _oldFileConnection field, and the row-reading helpers it calls
 * query through that open connection. Old numeric ids are not carried over: rows are matched in
 * the new stores by names or by Name, Sname and Adress, and the new ids are looked up from those.
 */
using System;
using System.Collections.Generic;
using Nini.Config;
using System.Data.OleDb;
using RalneNex.Harmonogram;
using System.IO;

namespace RalneNex.Convertion
{
    /// <summary>
    /// Holds the state of one conversion run. The constructor sets the paths and store references.
    /// ConvertFuses fills the two name lists, and each database step reassigns the connection
    /// field.
    /// </summary>
    public class FrmConvertMain
    {
        /// <summary>
        /// Słownik z nr raportu z pe3, i z pe4
        /// </summary>
        private static Dictionary<string, EnumRaportow> reportNumberConverter;

        /// <summary>
        /// Characteristic names already in the fuse store, appended by MakeListCharakterystyk
        /// before the old file is read. AddOrEditCharakterystyke adds a name to the store only when
        /// it is missing here.
        /// </summary>
        List<string> listaCharakterystyk = new List<string>();
        /// <summary>
        /// Fuse names taken from bazaFuses.GetFuses() by MakeListaZabespieczen.
        /// AddOrEditBezpiecznik checks each old fuse name against this list.
        /// </summary>
        List<string> listaBezpiecznik = new List<string>();
        /// <summary>
        /// Each step appends the full .mdb path directly after Data Source=, e.g. pathData +
        /// \schedule.mdb.
        /// </summary>
        private string _ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        private string path;
        private string pathData;
        private Okno_Glowne.BazaDataMDB bazaData;
        private OknoZabezpieczenv2.BazaFusesMDBv2 bazaFuses;
        /// <summary>
        /// Every row-reading helper uses this field, and it is open only while ConvertHarmonogram,
        /// ConvertFromData or ConvertFuses runs. Each of those three replaces it with a new
        /// connection to its own file.
        /// </summary>
        private OleDbConnection _oldFileConnection;

        public FrmConvertMain(string _path)
        {
            path = _path;
            // All old databases, lang.ini and the Tbx note files are read from this subfolder;
            // e.g. a path of C:\Old gives C:\Old\Data.
            pathData = path + @"\Data";
            bazaData = Program.BazaData;
            bazaFuses = Program.BazaFuses2;
            // The dictionary is static, so each new instance rebuilds it and the public getter
            // returns the latest copy. Before any instance exists the getter returns null.
            MakeReportNumberConverter();
        }

        /// <summary>
        /// Słownik z nr raportu z pe3, i z pe4
        /// </summary>
        public static Dictionary<string, EnumRaportow> ReportNumberConverter
        {
            get { return FrmConvertMain.reportNumberConverter; }
        }

        /// <summary>
        /// Startuje wszystkie konwersje
        /// </summary>
        /// <returns></returns>
        public bool StartConvert()
        {
            // The order matters because each step reuses the single _oldFileConnection field.
            // Every database step opens its own .mdb file and closes it in its finally block. The schedule
            // and fuse steps log their own failures and go on. An exception escaping from the
            // data.mdb step propagates out of this method, so ConvertFuses is not reached.
            ConvertHarmonogram();
            ConvertFromData();
            ConvertFuses();
            ConvertExtraInformations();

            // True is returned whenever no exception escapes. The schedule step's false result and
            // the errors that other steps log are not reflected here.
            return true;
        }

        /// <summary>
        /// Dodaje nową charakterystyke do bazy danych PE4
        /// </summary>
        /// <param name="Nam_ID"></param> nr w bazie PE3 
        /// <param name="newId"></param> nr w bazie PE4
        private void AddOrEditCharacteristic(string Nam_ID, string newId)
        {
            string Cha_In;
            string A01;
            string A02;
            string A04;
            string A05;
            string B001;
            string B005;

            long namId;
            // Nam_ID is the text of the old Namk_1_ID column. If it is not a whole number, the
            // method returns without touching the fuse store.
            if (!long.TryParse(Nam_ID, out namId))
            {
                return;
            }

            // The backquotes keep Jet from reading the commas in column names such as 0,1 as
            // separators. One old name id can have several rows, one for each Cha_In value.
            OleDbCommand OdbCom = new OleDbCommand(" SELECT `Cha_In`, `0,1`, `0,2`, `0,4`, `0,5`, `1`, `5`  FROM  `Characteristic`  WHERE Nam_ID=?", _oldFileConnection);
            // OLE DB binds ? markers by position, so the parameter name has no effect. Passing the
            // parsed long keeps the comparison numeric.
            OdbCom.Parameters.AddWithValue("?", namId);
            OleDbDataReader myReader = OdbCom.ExecuteReader();
            while (myReader.Read())
            {

                // Every value is read as text, and a database null becomes an empty string through
                // DBNull.ToString().
                Cha_In = myReader["Cha_In"].ToString();
                A01 = myReader["0,1"].ToString();
                A02 = myReader["0,2"].ToString();
                A04 = myReader["0,4"].ToString();
                A05 = myReader["0,5"].ToString();
                B001 = myReader["1"].ToString();
                B005 = myReader["5"].ToString();


                // The new name id together with Cha_In identifies a characteristic. Running the
                // conversion again therefore overwrites the values instead of adding a second
                // copy.
                if (bazaFuses.IsCharacteristicInDb(newId, Cha_In))
                {
                    bazaFuses.EditCharacteristic(newId, Cha_In, A01, A02, A04, A05, B001, B005);
                }
                else
                {
                    bazaFuses.AddCharacteristic(newId, Cha_In, A01, A02, A04, A05, B001, B005);
                }
            }
            myReader.Close();
            myReader.Dispose();
        }

        /// <summary>
        /// dodaje nowa charakterystyke do bazy PE4
        /// </summary>
        /// <param name="nameId"></param> id w bazie PE3
        /// <param name="name"></param> nazwa 
        /// <param name="rcd"></param>
        private void AddOrEditCharakterystyke(string nameId, string name, bool rcd)
        {
            //sprawdza czy dany pomiar jest na liscie pomiarow , jesli nie to go dodaje z nawą z PE3 
            if (!listaCharakterystyk.Contains(name))
            {
                // The store entry is keyed by both the name and the rcd flag, and the same pair is
                // used for the lookup just below.
                bazaFuses.AddName(name, rcd);
            }

            //sprawdza id nazwy z PE4
            string newNameId = bazaFuses.GetNameId(name, rcd);

            // The old id chooses which Characteristic rows to read, and the new id is where their
            // values are written.
            AddOrEditCharacteristic(nameId, newNameId);
        }

        /// <summary>
        /// Dodaje powiązanie między charakterystyką danu pomiaru, a bezpiecznikiem do bazy PE4
        /// </summary>
        /// <param name="name_char"></param> nazwa pomiaru
        /// <param name="fuse_name"></param> nazwa bezpiecznika 
        private void AddOrEditMerge(string name_char, string fuse_name)
        {
            //sprawdza, czy łączenie pomiar/bezpiecznki jest istnieje w bazie PE4, jeśli nie to dodaje 
            if (!bazaFuses.IsMergeInDb(name_char, fuse_name))
            {
                // Both ids are found by name in the new store. The fuse and the characteristic
                // name must already exist there, which is why the link region of ConvertFuses runs
                // after the fuse and name regions.
                bazaFuses.AddMerge(bazaFuses.GetFuseId(fuse_name), bazaFuses.GetNameId(name_char));
            }
        }

        /// <summary>
        /// Kopiuje informacje dodatkowe z PE3 na PE4
        /// </summary>
        private void ConvertExtraInformations()
        {
            try
            {
                // Only files whose names start with Tbx and end in .rtfa are listed. A missing
                // Data folder makes Directory.GetFiles throw, and the catch below logs it.
                string[] listaDodatkowychInformacji = Directory.GetFiles(pathData, "Tbx*.rtfa");
                string pathPE4 = Program.KatalogRoboczy;

                if (listaDodatkowychInformacji.Length > 0)
                {
                    foreach (string informacja in listaDodatkowychInformacji)
                    {
                        // For example, Tbx10.rtfa gives the key Tbx10, which maps to R01, so the
                        // file is copied to <KatalogRoboczy>\Data\R01.rtf. Keys are compared
                        // case-sensitively, and file names not in the dictionary are skipped.
                        string nrReport = Path.GetFileNameWithoutExtension(informacja);
                        if (reportNumberConverter.ContainsKey(nrReport))
                        {
                            string nrReportPE4 = reportNumberConverter[nrReport].ToString();
                            // Overwrite is true, so a rerun replaces earlier copies. The first
                            // copy that fails skips the remaining files through the catch.
                            File.Copy(informacja, pathPE4 + @"\Data\" + nrReportPE4 + ".rtf", true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z przslaniem informacji dodtakowych z pe3 na pe4:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Konveruje bazę data.mdb
        /// </summary>
        private void ConvertFromData()
        {
            try
            {
                _oldFileConnection = new OleDbConnection(_ConnectionString + pathData + @"\data.mdb");
                _oldFileConnection.Open();

                // Owners must be written before places, because ConvertMiejsce finds each place's
                // owner in the new store by the Name, Sname and Adress that ConvertWlasciciele
                // wrote. ConvertOsoby and ConvertMierniki log their own errors. ConvertWlasciciele
                // and ConvertMiejsce have no catch, so their exceptions pass through the finally
                // block and out of StartConvert.
                ConvertOsoby();
                ConvertWlasciciele();
                ConvertMiejsce();
                ConvertMierniki();
            }
            finally
            {
                // The finally block closes the connection even when a helper throws, before the
                // exception leaves the method.
                _oldFileConnection.Close();
                _oldFileConnection.Dispose();
            }
        }

        /// <summary>
        /// Konwertuje bazę FusesNew.mdb
        /// </summary>
        private void ConvertFuses()
        {
            // Both lists are filled from the new store before the old file is opened. The
            // additions of fuses and names below are decided against these lists.
            MakeListaZabespieczen();
            MakeListCharakterystyk();

            try
            {
                _oldFileConnection = new OleDbConnection(_ConnectionString + pathData + @"\FusesNew.mdb");
                _oldFileConnection.Open();

                #region Bezpieczniki
                // Fuses are only added, never edited. Fuses with a name that is already known are
                // left as they are.
                string szukajBezpiecznikow = " SELECT Fus_Name FROM `Fuse` ";
                OleDbDataReader myReader;
                string nazwaBezpiecznika = "";

                OleDbCommand OdbCom = new OleDbCommand(szukajBezpiecznikow, _oldFileConnection);
                myReader = OdbCom.ExecuteReader();

                while (myReader.Read())
                {
                    nazwaBezpiecznika = myReader["Fus_Name"].ToString();
                    AddOrEditBezpiecznik(nazwaBezpiecznika);
                }
                #endregion

                #region Charakterystyki
                // Namk_1_ID is the old key that Characteristic.Nam_ID and Merge.Nam_ID point to,
                // and it is passed on as the old id.
                string szukajCharakterystyk = " SELECT * FROM `Name` ";
                string nameId = null;
                string nameCharakterystyk = null;
                bool rcd = false;

                OdbCom = new OleDbCommand(szukajCharakterystyk, _oldFileConnection);
                myReader = OdbCom.ExecuteReader();

                while (myReader.Read())
                {
                    nameId = myReader["Namk_1_ID"].ToString();
                    nameCharakterystyk = myReader["Nam_Char"].ToString();
                    // TryParse accepts True or False in any letter case. For any other text it
                    // sets rcd to false, so a flag never carries over from the previous row.
                    bool.TryParse(myReader["Nam_RCD"].ToString(), out rcd);
                    AddOrEditCharakterystyke(nameId, nameCharakterystyk, rcd);
                }
                myReader.Close();
                myReader.Dispose();
                #endregion

                #region Łączenie
                // The join turns the old numeric ids into fuse and characteristic names, because
                // the new database gives them ids of its own; the merge looks those up by name.
                string szukajLaczenie = " select Fuse.Fus_Name, Name.Nam_Char from ((Merge " +
                " INNER JOIN " +
                " Name ON Name.Namk_1_ID = Merge.Nam_ID) " +
                " INNER JOIN " +
                "Fuse ON Merge.Fus_ID=Fuse.Fusk_1_ID) ";


                OdbCom = new OleDbCommand(szukajLaczenie, _oldFileConnection);
                myReader = OdbCom.ExecuteReader();

                while (myReader.Read())
                {
                    nazwaBezpiecznika = myReader["Fus_Name"].ToString();
                    nameCharakterystyk = myReader["Nam_Char"].ToString();
                    AddOrEditMerge(nameCharakterystyk, nazwaBezpiecznika);
                }

                myReader.Close();
                myReader.Dispose();
                #endregion

                // Reaching this point means all three regions finished and their links were added.
                return;
            }
            catch (Exception ex)
            {
                // Any failure ends the remaining rows and regions of this step. The error is
                // logged and StartConvert moves on to the note files.
                Logger.WriteError("Problem z konwersja harmonogramu z Pe3 na Pe4:\n" + ex.Message);
                return;
            }
            finally
            {
                _oldFileConnection.Close();
                _oldFileConnection.Dispose();
            }
        }

        /// <summary>
        /// Dodaje wszystkie wpisy z tabeli Schedule z pe3
        /// </summary>
        private bool ConvertHarmonogram()
        {
            try
            {
                _oldFileConnection = new OleDbConnection(_ConnectionString + pathData + @"\schedule.mdb");
                _oldFileConnection.Open();

                string szukajWpisu = " SELECT * FROM `Schedule` ";

                // One object is refilled for every row. All seven properties are assigned each
                // time, so no value from a previous row survives.
                Harmonogram.Harmonogram tmpHarmonogram = new Harmonogram.Harmonogram();

                OleDbCommand OdbCom = new OleDbCommand(szukajWpisu, _oldFileConnection);
                OleDbDataReader myReader = OdbCom.ExecuteReader();

                while (myReader.Read())
                {
                    // Convert.ToDateTime parses with the current culture. An empty or unreadable
                    // data value throws, which ends the loop in the catch and skips the remaining
                    // entries.
                    tmpHarmonogram.Date = Convert.ToDateTime(myReader["data"].ToString());
                    tmpHarmonogram.OwnerName = myReader["Owner"].ToString();
                    tmpHarmonogram.PlaceName = myReader["Msr"].ToString();
                    tmpHarmonogram.RaportDescription = myReader["Protocol"].ToString();
                    // The Protocol text is kept as the description and is also matched against
                    // lang.ini to get the report enum. If nothing matches, the enum is null.
                    tmpHarmonogram.EnumRaport = GetReportFromIni(myReader["Protocol"].ToString());
                    tmpHarmonogram.Warning = myReader["Warnings"].ToString();
                    tmpHarmonogram.FilePath = myReader["Report"].ToString();

                    // Entries that are already in the store are skipped, so running the conversion
                    // again adds nothing twice.
                    if (!bazaData.IsHarmonogramInDB(tmpHarmonogram))
                    {
                        bazaData.AddHarmonogram(tmpHarmonogram);
                    }
                }
                myReader.Close();
                myReader.Dispose();
                // StartConvert does not read this result.
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z konwersja harmonogramu z Pe3 na Pe4:\n" + ex.Message);
                return false;
            }
            finally
            {
                _oldFileConnection.Close();
                _oldFileConnection.Dispose();
            }
        }

        /// <summary>
        /// Dodaje miejsca z pe3
        /// </summary>
        private void ConvertMiejsce()
        {
            OleDbCommand OdbCom = new OleDbCommand(" SELECT * FROM `Place2` ", _oldFileConnection);
            string WlascicielId;
            string exId;
            string name;
            string sName;
            string address;
            string city;
            string phone;
            string fax;
            string email;
            string www;
            string notes;
            OleDbDataReader myReader = OdbCom.ExecuteReader();
            while (myReader.Read())
            {
                WlascicielId = "";
                // ID_Ext holds the old owner key (Place1.ID_Place) that GetWlascicielId uses to
                // find the owner in the new store.
                exId = myReader["ID_Ext"].ToString();
                name = myReader["Name"].ToString();
                sName = myReader["Sname"].ToString();
                address = myReader["Adress"].ToString();
                // City and Code are joined with a space, e.g. X and 00-001 give "X 00-001". An
                // empty Code leaves a trailing space, the same as in ConvertWlasciciele.
                city = myReader["City"].ToString() + " ";
                city += myReader["Code"].ToString();
                phone = myReader["Tel1"].ToString();
                fax = myReader["Fax"].ToString();
                email = myReader["Email"].ToString();
                www = myReader["WWW"].ToString();
                notes = "";
                WlascicielId = GetWlascicielId(exId);

                // A place whose owner cannot be found gets an empty id and is skipped instead of
                // being added without an owner.
                if (WlascicielId != "")
                {
                    bazaData.DodajMiejsce(WlascicielId, name, sName, address, city, phone, fax, email, www, notes);
                }
            }
            myReader.Close();
            myReader.Dispose();
        }

        /// <summary>
        /// Dodaje Mierniki z pe3
        /// </summary>
        private void ConvertMierniki()
        {
            try
            {
                // A failure stops the remaining meters and is logged. The data.mdb step then ends
                // normally.
                OleDbCommand OdbCom = new OleDbCommand(" SELECT * FROM `Instrum` ", _oldFileConnection);
                string name;
                string proID;
                string serial;
                OleDbDataReader myReader = OdbCom.ExecuteReader();
                while (myReader.Read())
                {
                    name = myReader["Name"].ToString();
                    proID = myReader["MadeBy"].ToString();
                    serial = myReader["Serial"].ToString();
                    // MadeBy goes into the first argument, and the last argument is always empty.
                    bazaData.DodajMiernik(proID, name, serial, "");
                }
                myReader.Close();
                myReader.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z konwersją Miernikow z PE3 na PE4:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Konwertuje Osoby 
        /// </summary>
        private void ConvertOsoby()
        {
            try
            {
                // A failure stops the remaining staff rows and is only logged, so owners, places
                // and meters are still converted on the same connection.
                OleDbCommand OdbCom = new OleDbCommand(" SELECT * FROM `Staff` ", _oldFileConnection);
                string name;
                string sName;
                string phone;
                string work;
                OleDbDataReader myReader = OdbCom.ExecuteReader();
                while (myReader.Read())
                {
                    name = myReader["Fname"].ToString();
                    sName = myReader["Sname"].ToString();
                    phone = myReader["P1"].ToString();
                    work = myReader["Function"].ToString();
                    bazaData.DodajOsobe(name, sName, phone, work, null);
                }
                myReader.Close();
                myReader.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z konwersją Osob z PE3 na PE4:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Konwertuje właścieli 
        /// </summary>
        private void ConvertWlasciciele()
        {
            // This query has no catch, so an error here skips places and meters and propagates
            // from ConvertFromData.
            OleDbCommand OdbCom = new OleDbCommand(" SELECT * FROM `Place1` ", _oldFileConnection);

            string name;
            string sName;
            string address;
            string city;
            string phone;
            string fax;
            string email;
            string www;
            OleDbDataReader myReader = OdbCom.ExecuteReader();

            while (myReader.Read())
            {
                name = myReader["Name"].ToString();
                sName = myReader["Sname"].ToString();
                address = myReader["Adress"].ToString();
                city = myReader["City"].ToString() + " ";
                city += myReader["Code"].ToString();
                phone = myReader["Tel1"].ToString();
                fax = myReader["Fax"].ToString();
                email = myReader["Email"].ToString();
                www = myReader["WWW"].ToString();
                // These Name, Sname and Adress values are the ones GetWlascicielId reads again
                // from Place1 to find the owner. Places can find their owner only if the values
                // are stored exactly as read.
                bazaData.DodajWlasciciel(name, sName, address, city, phone, fax, email, www, "");
            }
            myReader.Close();
            myReader.Dispose();
        }

        /// <summary>
        /// Pobiera z pliku Lang.ini raporty, dopasowywuje  Zkłówczenie raportu (Bezpieczeństwa, kontynuacji, itp) 
        /// </summary>
        /// <param name="reportDescription"></param>
        /// <returns></returns>
        private EnumRaportow? GetReportFromIni(string reportDescription)
        {
            string retReport = "";
            // lang.ini is read again on every call, which means once per schedule row. Only the
            // General section is searched.
            IConfig logConfig = new IniConfigSource(pathData + @"\lang.ini").Configs["General"];
            foreach (string key in logConfig.GetKeys())
            {
                // The comparison is exact and case-sensitive, and the first key whose value equals
                // the description is used.
                if (logConfig.Get(key) == reportDescription)
                {
                    // Example: Reports5 becomes R5 and is then padded to R05; Reports12 becomes
                    // R12 and keeps its length.
                    retReport = key.Replace("Reports", "R");

                    if (retReport.Length == 2)
                    {
                        retReport = retReport.Replace("R", "R0");
                    }
                    break;
                }
            }

            if (retReport != "")
            {
                // The name is parsed ignoring case. A name with no matching enum member throws
                // ArgumentException, which ConvertHarmonogram catches, so the remaining schedule
                // rows are skipped.
                EnumRaportow enumRaport = (EnumRaportow)Enum.Parse(typeof(EnumRaportow), retReport, true);
                return enumRaport;
            }

            return null;
        }

        /// <summary>
        /// Pobiera nr wlasciciela na podstawie idZewnetrzengo z bazy pe3 
        /// </summary>
        /// <param name="idWlascicielPe3"></param>
        /// <returns></returns>
        private string GetWlascicielId(string idWlascicielPe3)
        {
            try
            {
                long idPlace;
                // An empty or non-numeric ID_Ext gives an empty result, so the caller skips the
                // place.
                if (!long.TryParse(idWlascicielPe3, out idPlace))
                {
                    return "";
                }

                string szukajWlasciciela = " SELECT Name, Sname, Adress FROM `Place1` WHERE ID_Place=?";
                if (szukajWlasciciela == null)
                {
                    szukajWlasciciela = "";
                }
                string name = null;
                string sName = null;
                string address = null;

                OleDbCommand OdbCom = new OleDbCommand(szukajWlasciciela, _oldFileConnection);
                OdbCom.Parameters.AddWithValue("?", idPlace);
                OleDbDataReader myReader = OdbCom.ExecuteReader();
                // Only the first matching row is read. If there is no row, all three values stay
                // null and the result is empty.
                if (myReader.Read())
                {
                    name = myReader["Name"].ToString();
                    sName = myReader["Sname"].ToString();
                    address = myReader["Adress"].ToString();
                }
                myReader.Close();
                myReader.Dispose();

                if (name != null && sName != null && address != null)
                {
                    // The lookup works only after ConvertWlasciciele has stored the owner under
                    // the same three values.
                    return bazaData.DajWlascicielId(name, sName, address);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Errors become an empty id, so a failed lookup skips only that one place.
                Logger.WriteError("Problem z pobieraniem id wlasciciela z pe3:\n" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Tworzy listę bezpieczników 
        /// </summary>
        private void MakeListaZabespieczen()
        {
            // The list is replaced with the fuse names currently in the store.
            listaBezpiecznik = bazaFuses.GetFuses();
        }

        /// <summary>
        /// Tworzy listę z nazwami charakterystyk 
        /// </summary>
        private void MakeListCharakterystyk()
        {
            // Names are appended to the existing list instead of replacing it.
            foreach (string item in bazaFuses.ListaZabezpieczen())
            {
                listaCharakterystyk.Add(item);
            }
        }

        /// <summary>
        /// Słownik z nr raportu z pe3, i z pe4
        /// </summary>
        private void MakeReportNumberConverter()
        {
            // Keys are old note file names without the extension, and values are new report
            // numbers. The mapping has no fixed offset (Tbx13 gives R03 but Tbx20 gives R05), so
            // each pair has to be listed.
            reportNumberConverter = new Dictionary<string, EnumRaportow>();
            reportNumberConverter.Add("Tb_00", EnumRaportow.TITLE);
            reportNumberConverter.Add("Tbx10", EnumRaportow.R01);
            reportNumberConverter.Add("Tbx11", EnumRaportow.R02);
            reportNumberConverter.Add("Tbx13", EnumRaportow.R03);
            reportNumberConverter.Add("Tbx20", EnumRaportow.R05);
            reportNumberConverter.Add("Tbx21", EnumRaportow.R06);
            reportNumberConverter.Add("Tbx30", EnumRaportow.R07);
            reportNumberConverter.Add("Tbx31", EnumRaportow.R08);
            reportNumberConverter.Add("Tbx40", EnumRaportow.R09);
            reportNumberConverter.Add("Tbx50", EnumRaportow.R10);
            reportNumberConverter.Add("Tbx70", EnumRaportow.R11);
            reportNumberConverter.Add("Tbx71", EnumRaportow.R12);
            reportNumberConverter.Add("Tbx80", EnumRaportow.R13);
            reportNumberConverter.Add("Tbx81", EnumRaportow.R14);
            reportNumberConverter.Add("Tbx82", EnumRaportow.R15);
        }
        private void AddOrEditBezpiecznik(string _fuzeName)
        {
            // Only a missing name is added. Fuses that already exist are left untouched.
            if (!listaBezpiecznik.Contains(_fuzeName))
            {
                bazaFuses.AddFuse(_fuzeName);
            }
        }
    }
}
