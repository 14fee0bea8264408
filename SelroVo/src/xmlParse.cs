/*
 * Converts a meter's XML result file into rows of a Jet MDB database and picks the database layout
 * from the meter model that the XML declares. Parse reads the model through Dane. For models that
 * get no export it returns false; otherwise it hands off to ParseToDPE or ParseToVAL4. Each of
 * those copies an embedded template MDB when the target file is absent, loads the meter's mapping
 * through Powiazania and opens the database through MDB. Dane.Parsuj then writes the tester entry
 * and walks banks and cells, turning each result into a column/value pair through the mapping. It
 * inserts those pairs into the main table, the LOGGERMPI51X table or redirected tables. Dane and
 * Powiazania each keep their loaded XmlDocument in a static field, so the most recently
 * constructed instance's document is the one all instances read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Telbetor;

namespace SelroVo
{
    /// <summary>
    /// Static entry point. Its methods take file paths and report success as a bool; the two
    /// ParseTo methods log what goes wrong inside their try block and return false rather than
    /// throwing.
    /// </summary>
    class xmlParse
    {
        private static OleDbConnection _connection;

        /// <summary>
        /// Parsowanie xml-a zwróconego przez dll-a do pliku MDB-EXCEL i zwraca informacje o typie miernika
        /// </summary>
        /// <param name="xmlFile">nazwa pliku xml do sparsowanai</param>
        /// <param name="mdbFile">nazwa pliku MDB do zapisu</param>
        /// <param name="typMiernika">typ miernika, dla jakiego wygenerowane zostaną wyniki</param>
        /// <returns></returns>
        public static bool Parse(string xmlFile, string mdbFile, out MeterTyp typMiernika)
        {
            // otwórz plik z danymi pobranymi z sonela
            Dane daneSonela = new Dane(xmlFile);

            // ModelMiernika reads the model attribute of the XML root on first use. A model text
            // that is missing, empty or matches no enum member name comes back as MeterModel.NONE
            // and lands in the first, no-export group.
            switch (daneSonela.ModelMiernika)
            {
                case Telbetor.MeterModel.NONE:
                case Telbetor.MeterModel.LOGGER_51X:
                case Telbetor.MeterModel.EuroCET:      // EuroCET - // nie dodajemy dodatkowo, ponieważ wyniki zapisywane są przez lydll
                    // The out parameter has to be assigned on every path, so the no-export path
                    // sets it to the enum value that 0 converts to.
                    typMiernika = 0;
                    return false;
                // The two listed models get MeterTyp.PAT and the DPE template. Any model not named
                // in the switch falls to default and gets MeterTyp.PE and the VAL4 template.
                case Telbetor.MeterModel.MPI_525:
                case Telbetor.MeterModel.MPI_527:
                    typMiernika = MeterTyp.PAT;
                    return ParseToDPE(xmlFile, mdbFile);
                default:     // domyślnie zapis wyników do VAL-a
                    typMiernika = MeterTyp.PE;
                    return ParseToVAL4(xmlFile, mdbFile);
            }
        }

        /// <summary>
        /// Parsowanie danych z miernika do VAL 4
        /// </summary>
        /// <param name="xmlFile">plik xml z wynikami w formacie xml</param>
        /// <param name="mdbFile">plik w formacie MDB do którego zostaną zapisane wyniki</param>
        /// <returns>informacje czy operacja przebiegła poprawnie</returns>
        public static bool ParseToVAL4(string xmlFile, string mdbFile)
        {
            // Declared before the try so they stay in scope after it. result stays false unless
            // Parsuj runs to completion and reports success.
            Powiazania powiazania = null;
            MDB pomiary = null;
            bool result = false;
            try
            {
                // wyciągnij plik szablonu do zapisania danych
                if (!File.Exists(mdbFile))
                {
                    // pobierz plik mdb, z zasobów
                    Stream plikMDB = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".LangXML.val4.mdb");
                    // The template is copied only when the target file does not exist. An existing
                    // file is opened as it is, so new rows are added to whatever it already holds.
                    // A null stream means no resource has that name, and the method stops before
                    // it looks at the XML.
                    if (plikMDB != null)
                    {
                        // CreateNew throws if a file with that name already exists at this point;
                        // the catch below logs that and the method returns false.
                        FileStream fsDst = new FileStream(mdbFile, FileMode.CreateNew, FileAccess.Write);
                        int byteRead;
                        // Copies in 1024-byte chunks until Read returns 0. For example, a
                        // 2500-byte template is copied by reads of 1024, 1024 and 452 bytes.
                        byte[] read = new Byte[1024];
                        while ((byteRead = plikMDB.Read(read, 0, read.Length)) != 0)
                            fsDst.Write(read, 0, byteRead);
                        fsDst.Close();
                        fsDst.Dispose();
                        plikMDB.Close();
                        plikMDB.Dispose();
                    }
                    else
                    {
                        Logger.WriteError("Parsowanie xml do VAL4:Nie znaleziono plików mdb" + mdbFile);
                        return false;
                    }
                }

                // The XML file is checked only after the template step, so a missing XML file can
                // still leave a freshly copied, empty template behind.
                if (!File.Exists(xmlFile))
                {
                    Logger.WriteError("Parsowanie xml do VAL4:Nie znaleziono plików xml:" + xmlFile);
                    return false;
                }

                // otwórz plik z danymi pobranymi z sonela
                Dane daneSonela = new Dane(xmlFile);

                // The constructor throws when the mapping has no usable section for the meter's
                // model text; the catch logs that and result stays false.
                powiazania = new Powiazania(daneSonela.Miernik);
                // Opening the connection requires the MDB file to exist, which the template step
                // above ensures.
                pomiary = new MDB(mdbFile, MeterTyp.PE);


                // Parsuj writes the tester entry first and then every cell. It reports false when
                // the XML has no root or when the root's first child is neither bank nor cell.
                result = daneSonela.Parsuj(ref powiazania, ref pomiary);
                // Closing releases the Jet connection held by MDB, so the file can be opened again
                // by the next run or by another program.
                pomiary.Close();
                pomiary = null;
                GC.Collect();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem przy parsowaniu xml-a do VAL4:" + ex.Message);
            }

            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
            // True only when Parsuj reported success; every path that logs an error returns false.
            return result;
        }
        /// <summary>
        /// Parsowanie danych z miernika do DPE
        /// </summary>
        /// <param name="xmlFile">plik xml z wynikami w formacie xml</param>
        /// <param name="mdbFile">plik w formacie MDB do którego zostaną zapisane wyniki</param>
        /// <returns>informacje czy operacja przebiegła poprawnie</returns>
        public static bool ParseToDPE(string xmlFile, String mdbFile)
        {
            // Declared before the try so they stay in scope after it. result stays false unless
            // Parsuj runs to completion and reports success.
            Powiazania powiazania = null;
            MDB pomiary = null;
            bool result = false;
            try
            {
                // wyciągnij plik szablonu do zapisania danych
                if (!File.Exists(mdbFile))
                {
                    // pobierz plik mdb, z zasobów
                    Stream plikMDB = SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".LangXML.dpe.mdb");
                    // Same extraction as in ParseToVAL4, but from the DPE template resource. A
                    // missing resource is logged and the method returns false without reading the
                    // XML.
                    if (plikMDB != null)
                    {
                        // CreateNew throws if a file with that name already exists at this point;
                        // the catch below logs that.
                        FileStream fsDst = new FileStream(mdbFile, FileMode.CreateNew, FileAccess.Write);
                        int byteRead;
                        byte[] read = new Byte[1024];
                        while ((byteRead = plikMDB.Read(read, 0, read.Length)) != 0)
                            fsDst.Write(read, 0, byteRead);
                        fsDst.Close();
                        fsDst.Dispose();
                        plikMDB.Close();
                        plikMDB.Dispose();
                    }
                    else
                    {
                        Logger.WriteError("Parsowanie xml do DPE:Nie znaleziono plików mdb" + mdbFile);
                        return false;
                    }
                }

                // As in ParseToVAL4, the XML existence check comes after the template may already
                // have been written.
                if (!File.Exists(xmlFile))
                {
                    Logger.WriteError("Parsowanie xml do DPE:Nie znaleziono plików xml:" + xmlFile);
                    return false;
                }

                // otwórz plik z danymi pobranymi z sonela
                Dane daneSonela = new Dane(xmlFile);

                powiazania = new Powiazania(daneSonela.Miernik);
                // MeterTyp.PAT switches MDB to its DPE behaviour: ZapiszMiernik writes no tester
                // row, and DodajDane adds computed columns and converts dates and flags before
                // inserting.
                pomiary = new MDB(mdbFile, MeterTyp.PAT);

                // Parsuj returns false for a missing root or an unknown first element; per-cell
                // failures are only logged and still give true.
                result = daneSonela.Parsuj(ref powiazania, ref pomiary);
                pomiary.Close();
                pomiary = null;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem przy parsowaniu xml-a do DPE:" + ex.Message);
            }
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
            // True only when Parsuj reported success.
            return result;
        }

     
        /// <summary>
        /// Klasa do bazy MDB pliku wynikowego VAL4
        /// </summary>
        private class MDB
        {
            /// <summary>
            /// This instance's own connection. It is opened in the constructor and released by
            /// Close; DodajDane and ZapiszMiernik use it in between.
            /// </summary>
            private OleDbConnection _connection;
            /// <summary>
            /// Set once at construction. PE and PAT select different behaviour in ZapiszMiernik and
            /// DodajDane.
            /// </summary>
            private MeterTyp Typ;
            /// <summary>
            /// Set by ZapiszMiernik and written to POM_MIERNIK by DodajDane for PAT, so
            /// ZapiszMiernik has to be called before any DodajDane call.
            /// </summary>
            private string meterName;
            int nrBadania;

            /// <summary>
            /// Tworzy wskaźnik do pliku MDB
            /// </summary>
            /// <param name="plik">nazwa pliku MDB</param>
            public MDB(string plik, MeterTyp typ)
            {
                // Jet 4.0 reads the .mdb file directly. Open throws when the file cannot be
                // opened, and that exception reaches the caller's catch.
                Typ = typ;
                _connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + plik);
                _connection.Open();
            }

            /// <summary>
            /// Dodaje wpis miernika do bazy danych
            /// </summary>
            /// <param name="miernik"></param>
            public void ZapiszMiernik(string miernik, string meterSN)
            {
                // Stored for both types, including PAT, where no row is written here but DodajDane
                // later uses the name.
                meterName = miernik;
                // For PE the tester row is replaced: the DELETE removes every row with the same
                // Tester value, so after the INSERT only the new row carries that name.
                if (Typ == MeterTyp.PE)
                {
                    OleDbCommand komenda = new OleDbCommand();
                    komenda.Connection = _connection;
                    komenda.CommandText = "DELETE FROM `_Tester` WHERE `Tester`=@Tester";

                    komenda.Parameters.Add("@Tester", OleDbType.VarChar, 255);
                    komenda.Parameters["@Tester"].Value = miernik;

                    // ExecuteNonQuery returns how many rows were removed, which is ignored; zero
                    // matching rows is a normal first run.
                    komenda.ExecuteNonQuery();
                    komenda.Dispose();

                    komenda = new OleDbCommand();
                    komenda.Connection = _connection;
                    // Company is a fixed literal in the SQL. Tester and Serial are bound as
                    // VarChar parameters of up to 255 characters.
                    komenda.CommandText = "INSERT INTO `_Tester` (`Company`,`Tester`,`Serial`) VALUES('TELBETOR',@Tester,@Serial)";

                    komenda.Parameters.Clear();
                    komenda.Parameters.Add("@Tester", OleDbType.VarChar, 255);
                    komenda.Parameters["@Tester"].Value = miernik;
                    komenda.Parameters.Add("@Serial", OleDbType.VarChar, 255);
                    // A null or empty serial is stored as an empty string, so the INSERT always
                    // has a value for both placeholders.
                    if (String.IsNullOrEmpty(meterSN))
                    {
                        komenda.Parameters["@Serial"].IsNullable = true;
                        komenda.Parameters["@Serial"].Value = String.Empty;
                    }
                    else
                    {
                        komenda.Parameters["@Serial"].Value = meterSN;    
                    }

                    komenda.ExecuteNonQuery();
                }
            }

            /// <summary>
            /// Dodaje rekord do tabeli MDB
            /// </summary>
            /// <param name="tabela">tabela, do w której ma być wstawiony wpis</param>
            /// <param name="dane">STRING wartość ma być przycięta do 255 znaków</param>
            public void DodajDane(string tabela, Dictionary<string, object> dane)
            {
                // Any failure while building or running the INSERT is logged and swallowed, so one
                // bad row does not stop the remaining cells and tables from being written.
                try
                {

                    if (_connection == null && ((_connection.State & ConnectionState.Open) == 0))
                    {
                        Logger.WriteError("PARSER:Nie połączono z plikiem MDB");
                        return;
                    }
                    // A null dictionary writes nothing.
                    if (dane == null) return;
                    OleDbCommand komenda = new OleDbCommand();
                    komenda.Connection = _connection;

                    StringBuilder kolumny = new StringBuilder();
                    StringBuilder wartosci = new StringBuilder();

                    // For PAT the caller's dictionary is changed in place before the columns are
                    // built, so it gains and loses keys that stay changed after the call.
                    if (Typ == MeterTyp.PAT)
                    {
                        // POM_NR_BADANIA joins the bank and cell numbers with a slash; for
                        // example, Bank "2" and Komorka "7" become "2/7". The two source keys are
                        // then removed so they are not inserted as columns. Add throws if the
                        // caller already supplied one of the added keys.
                        dane.Add("POM_MIERNIK", meterName);
                        dane.Add("POM_NR_BADANIA", dane["Bank"].ToString() + "/" + dane["Komorka"].ToString());
                        dane.Remove("Bank");
                        dane.Remove("Komorka");

                        // Every PAT row gets the same norm code, N14.
                        dane.Add("POM_Norma", "N14");

                        // The date is parsed with the current culture. A parseable value is split
                        // into a date part formatted dd.MM.yy and a time part formatted HH:mm:ss,
                        // each written to two columns. An unparseable value is removed rather than
                        // inserted as raw text.
                        if (dane.ContainsKey("POM_DataPomiaru"))
                        {
                            DateTime time;
                            if (DateTime.TryParse(dane["POM_DataPomiaru"].ToString(), out time))
                            {
                                dane.Remove("POM_DataPomiaru");
                                dane.Add("POM_DataPomiaru", time.ToString("dd.MM.yy"));
                                dane.Add("POM_DataPomiaru2", time.ToString("dd.MM.yy"));
                                dane.Add("POM_CzasPomiarow", time.ToString("HH:mm:ss"));
                                dane.Add("POM_CzasPomiaru2", time.ToString("HH:mm:ss"));
                            }
                            else
                            {
                                dane.Remove("POM_DataPomiaru");
                            }

                        }
                        // napraw wartości z true i false z en-US na pl-PL bool
                        string[] flagi = new string[] { "POM_TF_TUZWP", "POM_MW_RLN", "POM_MW_RSL_INOM", "POM_TF_TFUP", "POM_TF_LNSWAP", "POM_TF_NOPEN" };
                        // Flag columns that arrive as strings are mapped case-insensitively: pass
                        // or yes becomes Boolean.TrueString ("True"), and fail or no becomes
                        // Boolean.FalseString ("False"). Any other text is left unchanged. Writing
                        // into the dictionary here does not disturb iteration, because the loop
                        // walks the fixed flag array, not the dictionary.
                        for (int i = 0; i < flagi.Length; i++)
                        {
                            if (dane.ContainsKey(flagi[i]) && dane[flagi[i]] is string)
                            {
                                if (dane[flagi[i]].ToString().ToLower() == "pass" || dane[flagi[i]].ToString().ToLower() == "yes")
                                    dane[flagi[i]] = Boolean.TrueString;
                                else
                                if (dane[flagi[i]].ToString().ToLower() == "fail" || dane[flagi[i]].ToString().ToLower() == "no")
                                    dane[flagi[i]] = Boolean.FalseString;
                            }
                        }
                    }

                    // Entries with a null value are skipped entirely, so they produce neither a
                    // column nor a placeholder.
                    foreach (var pair in dane)
                    {
                        if (pair.Value != null)
                        {
                            // The column list and the placeholder list grow in step. For example,
                            // keys A and B give (`A`,`B`) and (@A,@B).
                            if (kolumny.Length > 0) kolumny.Append(",");
                            kolumny.Append("`" + pair.Key + "`");

                            if (wartosci.Length > 0) wartosci.Append(",");
                            wartosci.Append("@" + pair.Key);

                            // Parameters are added in the same order as their placeholders; OLE DB
                            // binds text-command parameters by position, so this order keeps each
                            // value aligned with its column. DateTime is bound as Date, TimeSpan
                            // as DBTime, String as VarChar(255) and Double as Double.
                            if ((pair.Value.GetType() == typeof(DateTime)))
                            {
                                komenda.Parameters.Add("@" + pair.Key, OleDbType.Date);
                                komenda.Parameters["@" + pair.Key].Value = pair.Value;
                            }
                            else
                                if ((pair.Value.GetType() == typeof(TimeSpan)))
                                {
                                    komenda.Parameters.Add("@" + pair.Key, OleDbType.DBTime);
                                    komenda.Parameters["@" + pair.Key].Value = pair.Value;
                                }
                                else
                                    if ((pair.Value.GetType() == typeof(String)))
                                    {
                                        komenda.Parameters.Add("@" + pair.Key, OleDbType.VarChar, 255);
                                        komenda.Parameters["@" + pair.Key].Value = pair.Value;
                                    }
                                    else if (pair.Value.GetType() == typeof (Double))
                                    {
                                        komenda.Parameters.Add("@" + pair.Key, OleDbType.Double);
                                        komenda.Parameters["@" + pair.Key].Value = pair.Value;
                                    }
                        }
                    }

                    // Table and column names are concatenated into the SQL text inside backticks,
                    // while values travel only as parameters.
                    komenda.CommandText = "INSERT INTO `" + tabela + "` (" + kolumny.ToString() + ") VALUES (" + wartosci.ToString() + ")";
                    komenda.ExecuteNonQuery();
                    komenda.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("PARSER: bład przy zapisie wyników do pliku:" + ex.Message);
                }
            }

            /// <summary>
            /// Dodaje rekord do tabeli MDB ze zmiennymi z LoggeraMPI51X
            /// </summary>
            /// <param name="dane">zmienne z LoggeraMPI51X</param>
            public void DodajDaneLoggeraMPI51X(Dictionary<string, object> dane)
            {
                // Same insert pattern as DodajDane, but always into LOGGERMPI51X and without the
                // PAT rewriting. Failures are logged and swallowed.
                try
                {

                    if (_connection == null && ((_connection.State & ConnectionState.Open) == 0))
                    {
                        Logger.WriteError("PARSER:Nie połączono z plikiem MDB");
                        return;
                    }
                    // A null dictionary writes nothing.
                    if (dane == null) return;
                    OleDbCommand komenda = new OleDbCommand();
                    komenda.Connection = _connection;

                    StringBuilder kolumny = new StringBuilder();
                    StringBuilder wartosci = new StringBuilder();

                    // Unlike DodajDane, null values are not skipped here. A null value makes
                    // GetType throw, and the catch then only logs the row.
                    foreach (var pair in dane)
                    {
                        if (kolumny.Length > 0) kolumny.Append(",");
                        kolumny.Append("`" + pair.Key + "`");

                        if (wartosci.Length > 0) wartosci.Append(",");
                        wartosci.Append("@" + pair.Key);

                        // Type-based binding matches DodajDane. The Double branch is where the
                        // parsed baseValue numbers from ParsujKomorki end up.
                        if ((pair.Value.GetType() == typeof(DateTime)))
                        {
                            komenda.Parameters.Add("@" + pair.Key, OleDbType.Date);
                            komenda.Parameters["@" + pair.Key].Value = pair.Value;
                        }
                        else if ((pair.Value.GetType() == typeof(TimeSpan)))
                        {
                            komenda.Parameters.Add("@" + pair.Key, OleDbType.DBTime);
                            komenda.Parameters["@" + pair.Key].Value = pair.Value;
                        }
                        else if ((pair.Value.GetType() == typeof(String)))
                        {
                            komenda.Parameters.Add("@" + pair.Key, OleDbType.VarChar, 255);
                            komenda.Parameters["@" + pair.Key].Value = pair.Value;
                        }
                        else if ((pair.Value.GetType() == typeof(Double)))
                        {
                            komenda.Parameters.Add("@" + pair.Key, OleDbType.Double);
                            komenda.Parameters["@" + pair.Key].Value = pair.Value;
                        }
                    }

                    // The placeholder and parameter orders come from the same loop, so positional
                    // binding lines them up.
                    komenda.CommandText = "INSERT INTO `LOGGERMPI51X` (" + kolumny.ToString() + ") VALUES (" + wartosci.ToString() + ")";
                    komenda.ExecuteNonQuery();
                    komenda.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("PARSER: bład przy zapisie wyników do pliku:" + ex.Message);
                }
            }

            /// <summary>
            /// Zamyka połączenie z plikiem MDB
            /// </summary>
            public void Close()
            {
                // The field is cleared after disposal, so a second call does nothing.
                if (_connection != null)
                {
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }
            }
        }


        /// <summary>
        /// Klasa obsługi relacji
        /// </summary>
        private class Powiazania
        {
            /// <summary>
            /// Static, so each Powiazania constructor reloads and overwrites the one shared mapping
            /// document. Each instance keeps only its own section node.
            /// </summary>
            private static XmlDocument xmlPowiazan;
            /// <summary>
            /// The child of the mapping root whose element name equals the meter entry's value
            /// attribute. GetNameValue, GetPrzekierowanie and getExtendValue scan its direct
            /// children.
            /// </summary>
            private XmlNode sekcjaMiernika;
            /// <summary>
            /// Name of the mapping section, taken from the value attribute of the meter entry.
            /// </summary>
            private string _tabelaMiernika;
            /// <summary>
            /// Taken from the name attribute. Parsuj passes it to ZapiszMiernik as the tester name.
            /// </summary>
            private string _normaliseMeterName;
            /// <summary>
            /// Main table for each cell's row. It falls back to the normalised name when the meter
            /// entry has no table attribute.
            /// </summary>
            private string _tableName;
            public string TabelaMiernika
            {
                get { return _tabelaMiernika; }
            }
            /// <summary>
            /// Inicjuje listę powiązań dla podanego miernika
            /// </summary>
            public Powiazania(string miernik)
            {
                // Comments are ignored so they never show up as children that the lookups scan.
                // CloseInput makes closing the reader also close the resource stream.
                XmlReaderSettings reader = new XmlReaderSettings();
                reader.CloseInput = true;
                reader.IgnoreComments = true;

                // The mapping is an embedded resource, named from the product name in the same way
                // as the MDB templates.
                XmlReader xmlRead = XmlReader.Create(SelroVo.zasoby.GetManifestResourceStream(SelroVo.ProductName + ".LangXML.xmlParse.xml"), reader);

                xmlPowiazan = new XmlDocument();
                xmlPowiazan.Load(xmlRead);
                xmlRead.Close();
                xmlRead = null;

                // A meter with no usable section aborts construction. The ParseTo methods catch
                // the exception, log it and return false.
                sekcjaMiernika = UstalSekcjeDlaMiernika(miernik);
                if (sekcjaMiernika == null)
                    throw new Exception("Not found section for:" + miernik + " in xmlParse");

            }
            public string NormaliseMeterName
            {
                get { return _normaliseMeterName; }
            }
            public string TableName
            {
                get { return _tableName; }
            }

            /// <summary>
            /// Zwraca sekcję z powiązaniami dla podanego miernika
            /// </summary>
            /// <param name="miernik"></param>
            /// <returns></returns>
            private XmlNode UstalSekcjeDlaMiernika(string miernik)
            {
                // przejdź do sekcji z miernikami
                XmlNode watek = xmlPowiazan.DocumentElement;
                // Expected layout: the root holds Mierniki, which holds an element named after the
                // meter with value, name and optional table attributes. The value attribute names
                // another direct child of the root that holds the ID_ entries.
                if (watek == null) return null;

                watek = watek["Mierniki"];
                if (watek == null) return null;

                // idź po sekcjach z miernikami
                XmlNode rodzicDlaMiernika = watek[miernik];
                // The XmlNode indexer returns the first child element with exactly that name. If
                // the meter text as given matches nothing, its upper-case form is tried, so
                // mpi-525 can still match an MPI-525 element.
                if (rodzicDlaMiernika == null)
                {
                    rodzicDlaMiernika = watek[miernik.ToUpper()];
                    if (rodzicDlaMiernika == null)
                    {
                        Logger.WriteError("TelbetorReader: Parser: Brak sekcji powiązań dla miernika:" + miernik);
                        return null;
                    }
                }
                // All three attributes are read before the value check, so name and table are set
                // even when the method then returns null for a missing value attribute.
                XmlAttribute attr = rodzicDlaMiernika.Attributes["value"];
                if (attr != null)
                    _tabelaMiernika = attr.Value;
                attr = rodzicDlaMiernika.Attributes["name"];
                if (attr != null)
                    _normaliseMeterName = attr.Value;
                attr = rodzicDlaMiernika.Attributes["table"];
                if (attr != null)
                    _tableName = attr.Value;
                else
                    _tableName = _normaliseMeterName;

                // Without a value attribute there is no section name to search for, and the
                // constructor will throw.
                if (_tabelaMiernika == null)
                    return null;

                sekcjaMiernika = xmlPowiazan.DocumentElement;
                // Only direct children of the root are compared, and the first match wins.
                for (int n = 0; n < sekcjaMiernika.ChildNodes.Count; n++)
                {
                    if (sekcjaMiernika.ChildNodes[n].Name == _tabelaMiernika)
                    {
                        return sekcjaMiernika.ChildNodes[n];
                    }
                }
                return null;
            }

            /// <summary>
            /// Zwraca nazwę wartości dla podanego resultID
            /// </summary>
            /// <param name="resultID">nazwa ID pobrana z resultID</param>
            /// <returns>context:jeżeli null brak wartości dla podanego resultID</returns>
            public string GetNameValue(string resultID)
            {
                // Looks for the child named ID_ followed by the result id; for example, resultID
                // 101 looks for ID_101. It returns that child's value attribute, which is the
                // target column name. Only the first match is used. Null means the result is not
                // mapped, and callers then drop it.
                for (int i = 0; i < sekcjaMiernika.ChildNodes.Count; i++)
                {
                    if (sekcjaMiernika.ChildNodes[i].Name == "ID_" + resultID)
                    {
                        return sekcjaMiernika.ChildNodes[i].Attributes["value"].Value.ToString();
                    }
                }
                return null;
            }
            /// <summary>
            /// Zwraca nazwę tabeli, do której ma zostać wstawiona rekord
            /// </summary>
            /// <param name="resultID">id wyniku</param>
            /// <returns>context: jeżeli null to wartość należy zapisać w tablei podstawowej</returns>
            public string GetPrzekierowanie(string resultID)
            {
                // Unlike GetNameValue, a match without a table attribute does not stop the scan,
                // so a later child with the same name can still supply a table. Null tells callers
                // to use the main table.
                for (int i = 0; i < sekcjaMiernika.ChildNodes.Count; i++)
                {
                    if (sekcjaMiernika.ChildNodes[i].Name == "ID_" + resultID)
                    {
                        if (sekcjaMiernika.ChildNodes[i].Attributes["table"] != null)
                            return sekcjaMiernika.ChildNodes[i].Attributes["table"].Value.ToString();
                    }
                }
                return null;
            }
            /// <summary>
            /// Reads any named attribute of the ID_ entry; ParsujKomorki uses it for the prefix of
            /// numeric results. The try/catch turns a failure while reading the attribute into no
            /// match, and the scan continues.
            /// </summary>
            public string getExtendValue(string resultID, string valueName)
            {
                for (int i = 0; i < sekcjaMiernika.ChildNodes.Count; i++)
                {
                    if (sekcjaMiernika.ChildNodes[i].Name == "ID_" + resultID)
                    {
                        try
                        {
                            if (sekcjaMiernika.ChildNodes[i].Attributes[valueName] != null)
                            {
                                return sekcjaMiernika.ChildNodes[i].Attributes[valueName].Value.ToString();
                            }
                        }
                        catch { }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Klasa do zarządzania danymi wczytanymi z pliku
        /// </summary>
        private class Dane
        {
            /// <summary>
            /// Static, so each Dane constructor replaces the document for all instances. The
            /// instance made in Parse and the one made in ParseToVAL4 or ParseToDPE both read
            /// whichever file was loaded last.
            /// </summary>
            private static XmlDocument xmlData;
            /// <summary>
            /// Cached model. MeterModel.NONE also means "not read yet", so an unrecognised model is
            /// read again on every access.
            /// </summary>
            private MeterModel _miernik;
            private string _miernikString;
            /// <summary>
            /// Set by Parsuj and used throughout the cell walk, so Parsuj is the only safe entry
            /// into ParsujBanki and ParsujKomorki.
            /// </summary>
            Powiazania powiazania;
            MDB mdb;
            public MeterModel ModelMiernika
            {
                get
                {
                    if (_miernik == MeterModel.NONE) _miernik = WczytajTypMiernika();
                    return _miernik;
                }
            }
            /// <summary>
            /// An empty string means "not read yet", so a file without a serial number is looked up
            /// again on each access.
            /// </summary>
            private string _miernikSN = string.Empty;
            public string MeterSN
            {
                get
                {
                    if (_miernikSN == string.Empty) _miernikSN = WczytajSNMiernika();
                    return _miernikSN;
                }
            }

            /// <summary>
            /// The model text as written in the file, hyphens kept. Reading it runs
            /// WczytajTypMiernika, which fills _miernikString as a side effect and also refreshes
            /// the cached model.
            /// </summary>
            public string Miernik
            {
                get
                {
                    if (_miernikString == null) _miernik = WczytajTypMiernika();
                    return _miernikString;
                }
            }

            /// <summary>
            /// Inicjuje uchwyt
            /// </summary>
            /// <param name="xmlFile">plik do przetworzenia</param>
            public Dane(string xmlFile)
            {
                // A load failure is only logged. xmlData is then left as an empty
                // document with no root.
                try
                {
                    XmlReaderSettings reader = new XmlReaderSettings();
                    reader.CloseInput = true;
                    reader.IgnoreComments = true;

                    // Create opens the file by path, so a missing or unreadable file throws here
                    // and ends in the catch.
                    XmlReader xmlRead = XmlReader.Create(xmlFile, reader);
                    xmlData = new XmlDocument();
                    xmlData.Load(xmlRead);
                    xmlRead.Close();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("XMLDANE:Problem z otwarciem pliku xml z danymi z fieczera:" + ex.Message);
                    xmlData = new XmlDocument();
                }
            }

            /// <summary>
            /// Wczytanie modelu miernika zapisanego w pliku
            /// </summary>
            /// <returns></returns>
            private Telbetor.MeterModel WczytajTypMiernika()
            {
                // When a root exists, its model attribute is read directly. With hyphens removed,
                // the text must equal an enum member name exactly, case included; anything else
                // returns NONE.
                XmlNode root = xmlData.DocumentElement;
                string result = null;
                if (root != null)
                    result = root.Attributes["model"].Value;

                if (!String.IsNullOrEmpty(result))
                {
                    // The raw text is kept before the hyphens are removed, so Miernik keeps the
                    // hyphenated form that the MPI-525 checks in ParsujKomorki compare against.
                    _miernikString = result;
                    result = result.Replace("-", null);

                    if (Array.IndexOf(Enum.GetNames(typeof(MeterModel)), result) > -1)
                    {
                        return (MeterModel)Enum.Parse(typeof(MeterModel), result);
                    }
                }
                return MeterModel.NONE;
            }
            /// <summary>
            /// Wczytanie numeru seryjnego miernika zapisanego w pliku
            /// </summary>
            /// <returns></returns>
            private string WczytajSNMiernika()
            {
                // Reads the SN attribute of the root. A missing attribute or a missing root gives
                // an empty string.
                XmlNode root = xmlData.DocumentElement;
                string result;
                if (root != null)
                {
                    try
                    {
                        result = root.Attributes["SN"].Value;
                    }
                    catch
                    {
                        result = String.Empty;
                    }
                }
                else
                    return String.Empty;


                return result;
            }

            /// <summary>
            /// Parsowanie danych na zadane przez usera
            /// </summary>
            /// <param name="powiazania">algorytmy parsowania danych</param>
            /// <param name="mdb">plik wynikowy</param>
            public bool Parsuj(ref Powiazania _powiazania, ref MDB _mdb)
            {
                // Stores the collaborators in fields because the nested parse methods use them
                // without taking them as parameters.
                powiazania = _powiazania;
                mdb = _mdb;

                // The tester entry is written before the root is checked, so for PE a file with no
                // results still leaves a tester row.
                mdb.ZapiszMiernik(powiazania.NormaliseMeterName, MeterSN);

                XmlNode watek = xmlData.DocumentElement;
                if (watek == null) return false;

                // The root's first child decides the layout. Bank elements hold cells. Cell
                // elements sit directly under the root and get bank number -1. The comparison
                // ignores case and surrounding spaces.
                string root = watek.ChildNodes[0].Name;
                if (root.ToLower().Trim() == "bank")
                    return ParsujBanki(watek);
                if (root.ToLower().Trim() == "cell")
                    return ParsujKomorki(watek, -1);

                return false;
            }

            /// <summary>
            /// Parsowanie banków
            /// </summary>
            /// <param name="root">rooler z bankami</param>
            private bool ParsujBanki(XmlNode root)
            {
                // Each bank's number comes from its number attribute. A missing or non-numeric
                // attribute falls back to the bank's position; for example, the third bank without
                // a number becomes bank 2. Cell problems are handled inside ParsujKomorki, so this
                // returns true once the loop ends.
                int n = root.ChildNodes.Count;
                for (int i = 0; i < n; i++)
                {
                    XmlNode bank = root.ChildNodes[i];

                    XmlAttribute attr = bank.Attributes["number"];
                    int nrBanku = i;
                    if (attr != null)
                    {
                        if (!int.TryParse(attr.Value, out nrBanku))
                            nrBanku = i;
                    }

                    if (bank != null)
                    {
                        ParsujKomorki(bank, nrBanku);
                    }
                }
                return true;
            }

            /// <summary>
            /// Reads a flag element's resultID, value and trueValue children; the text of value is
            /// held in falseValue, and the name and falseValue elements are ignored. All three must
            /// be present for success. The output value is that text only when it equals trueValue;
            /// otherwise it stays empty. For example, value 1 with trueValue 1 gives "1", and value
            /// 0 with trueValue 1 gives "".
            /// </summary>
            private bool ParseFlagXML(XmlNode flaga, out string nazwaPols, out string wartosc, out string przekierowanie)
            {
                // parsuj wewnętrzne flagi
                nazwaPols = "";
                wartosc = "";
                przekierowanie = null;
                // A null or childless flag fails before the mapping is consulted, and the out
                // values keep their empty defaults.
                if (flaga == null)
                    return false;

                if (flaga.ChildNodes.Count == 0)
                    return false;

                string resultID = null;
                string falseValue = null;
                string trueValue = null;

                int n = flaga.ChildNodes.Count;
                for (int j = 0; j < n; j++)
                {
                    switch (flaga.ChildNodes[j].Name)
                    {
                        case "name":
                            break;
                        case "resultID":
                            if (flaga.ChildNodes[j].FirstChild != null)
                                resultID = flaga.ChildNodes[j].FirstChild.Value;
                            break;
                        case "value":
                            if (flaga.ChildNodes[j].FirstChild != null)
                                falseValue = flaga.ChildNodes[j].FirstChild.Value;
                            break;
                        case "falseValue":
                            break;
                        case "trueValue":
                            if (flaga.ChildNodes[j].FirstChild != null)
                                trueValue = flaga.ChildNodes[j].FirstChild.Value;
                            break;
                    }
                }

                if (resultID != null)
                    if (trueValue != null)
                        if (falseValue != null)
                        {
                            // The column name and redirect come from the mapping entry for the
                            // flag's resultID, as for ordinary results.
                            nazwaPols = powiazania.GetNameValue(resultID);
                            przekierowanie = powiazania.GetPrzekierowanie(resultID);
                            if (trueValue == falseValue)
                            {
                                wartosc = falseValue;
                            }
                            return true;
                        }
                return false;
            }
            /// <summary>
            /// Routes one flag into the same three per-cell collections as the result handlers: the
            /// main collection when there is no redirect, the logger collection for LOGGERMPI51X,
            /// and otherwise a per-table dictionary created on first use.
            /// </summary>
            private void ParseFlag(XmlNode node, ref Dictionary<String, object> odczytaneWartosci,
                                    ref Dictionary<string, object> odczytaneWartosciLogger,
                                    ref Dictionary<String, Dictionary<String, object>> odczytaneWartosciPrzekierowane)
            {
                string nazwaPol = "";
                string wartosc = "";
                string przekierowanie = "";
                if (ParseFlagXML(node, out nazwaPol, out wartosc, out przekierowanie))
                {
                    // An unmapped result id gives a null column name, and the flag is dropped.
                    if (String.IsNullOrEmpty(nazwaPol))
                    {
                        return;
                    }
                    if (String.IsNullOrEmpty(przekierowanie))
                    {
                        // Add throws if the column is already in this collection. The per-element
                        // catch in ParsujKomorki logs that and continues with the next element.
                        odczytaneWartosci.Add(nazwaPol, wartosc);
                    }
                    else
                        if (przekierowanie == "LOGGERMPI51X")
                        {
                            odczytaneWartosciLogger.Add(nazwaPol, wartosc);
                        }
                        else
                        {
                            // sprawdz czy w tablicy przekierowań jest wstępna tablica czy nie
                            if (!odczytaneWartosciPrzekierowane.ContainsKey(przekierowanie))
                            {
                                // In the redirected branch, the first value written for a column
                                // is kept and later ones are ignored.
                                odczytaneWartosciPrzekierowane.Add(przekierowanie, new Dictionary<string, object>());
                            }
                            //sprawdz czy var jest już zapisany jeżeli nie, to zapisz
                            if (!odczytaneWartosciPrzekierowane[przekierowanie].ContainsKey(nazwaPol))
                            {
                                odczytaneWartosciPrzekierowane[przekierowanie].Add(nazwaPol, wartosc);
                            }
                        }
                }
            }
           
            /// <summary>
            /// Parsowanie komórek w banku
            /// </summary>
            /// <param name="bank">rodzic wykorków w banku</param>
            /// <param name="nrBanku">numer banku, do którego należą komórki</param>
            private bool ParsujKomorki(XmlNode bank, int nrBanku)
            {
                // Walks cells, then the items within a cell, then the result elements inside each
                // item. It fills three collections per cell and writes them out after the cell's
                // last item.
                int n = bank.ChildNodes.Count;
                for (int j = 0; j < n; j++)
                {
                    XmlNode komorka = bank.ChildNodes[j];

                    int nrKomorki;
                    // A cell needs a number attribute that parses as an int; otherwise it is
                    // skipped and writes no rows.
                    if (komorka == null || komorka.Attributes.Count == 0 ||
                        !int.TryParse(komorka.Attributes["number"].Value, out nrKomorki)) continue;

                    int k = komorka.ChildNodes.Count;
                    // New collections for each cell: main columns for the cell's primary table,
                    // LOGGERMPI51X columns, and one dictionary per redirected table.
                    Dictionary<string, object> odczytaneWartosci = new Dictionary<string, object>();
                    Dictionary<string, Dictionary<string, object>> odczytaneWartosciPrzekierowane = null;
                    Dictionary<String, object> odczytaneWartosciLogger = new Dictionary<string, object>();
                    for (int i = 0; i < k; i++)
                    {
                        XmlNode item = komorka.ChildNodes[i];
                        if (item == null) continue;

                        int m = item.ChildNodes.Count;
                        string znacznik = null;
                        // Created when the first item is reached, so a cell with no items leaves
                        // it null, which the null check in the write step allows for.
                        if (odczytaneWartosciPrzekierowane == null)
                        {
                            odczytaneWartosciPrzekierowane = new Dictionary<string, Dictionary<string, object>>();
                        }
                        for (int l = 0; l < m; l++)
                        {
                            // The try covers one inner element. A failure there logs the message
                            // with the bank and cell numbers, and the loop continues with the next
                            // element.
                            try
                            {
                                XmlNode wewnItem = item.ChildNodes[l];
                                if (wewnItem == null) continue;

                                // The name element sets the item's label, which later result
                                // elements in the same item check for the AutoISO marker. It only
                                // affects results that come after it in the item.
                                if (wewnItem.Name.ToLower().Trim() == "name".ToLower())
                                {
                                    znacznik = wewnItem.InnerText;
                                }

                                #region "Wynik logiczny"
                                // A logical result is kept only when both value and resultID are
                                // present, and its text is stored unchanged. For each column the
                                // first value wins, and later ones are ignored.
                                if (wewnItem.Name.ToLower().Trim() == "logicalResult".ToLower())
                                {
                                    string resultID = null;
                                    string value = null;
                                    string falseValue = null;
                                    string trueValue = null;

                                    int n2 = wewnItem.ChildNodes.Count;
                                    for (int j2 = 0; j2 < n2; j2++)
                                    {
                                        switch (wewnItem.ChildNodes[j2].Name)
                                        {
                                            case "resultID":
                                                if (wewnItem.ChildNodes[j2].FirstChild != null)
                                                    resultID = wewnItem.ChildNodes[j2].FirstChild.Value;
                                                break;
                                            case "value":
                                                if (wewnItem.ChildNodes[j2].FirstChild != null)
                                                    value = wewnItem.ChildNodes[j2].FirstChild.Value;
                                                break;
                                            case "falseValue":
                                                if (wewnItem.ChildNodes[j2].FirstChild != null)
                                                    falseValue = wewnItem.ChildNodes[j2].FirstChild.Value;
                                                break;
                                            case "trueValue":
                                                if (wewnItem.ChildNodes[j2].FirstChild != null)
                                                    trueValue = wewnItem.ChildNodes[j2].FirstChild.Value;
                                                break;
                                        }
                                    }
                                    // continue moves to the next inner element of the same item,
                                    // not to the next item.
                                    if (value == null || resultID == null) continue;

                                    string nazwaPol = powiazania.GetNameValue(resultID);
                                    string przekierowanie = powiazania.GetPrzekierowanie(resultID);

                                    // For the MPI-525 model, results in items whose label contains
                                    // (AutoISO®) go to the MPI525_level2 table, whatever the
                                    // mapping says.
                                    if (Miernik == "MPI-525" && znacznik.Contains("(AutoISO®)"))
                                    {
                                        przekierowanie = "MPI525_level2";
                                    }
                                    // Results whose id has no mapping entry are dropped here.
                                    if (!String.IsNullOrEmpty(nazwaPol))
                                    {
                                        if (String.IsNullOrEmpty(przekierowanie))
                                        {
                                            if (!odczytaneWartosci.ContainsKey(nazwaPol))
                                            {
                                                odczytaneWartosci.Add(nazwaPol, value);
                                            }
                                        }
                                        else
                                            if (przekierowanie == "LOGGERMPI51X")
                                            {
                                                if (!odczytaneWartosciLogger.ContainsKey(nazwaPol))
                                                {
                                                    odczytaneWartosciLogger.Add(nazwaPol, value);
                                                }
                                            }
                                            else
                                            {
                                                // sprawdz czy w tablicy przekierowań jest wstępna tablica czy nie
                                                if (!odczytaneWartosciPrzekierowane.ContainsKey(przekierowanie))
                                                {
                                                    odczytaneWartosciPrzekierowane.Add(przekierowanie, new Dictionary<string, object>());
                                                }
                                                //sprawdz czy var jest już zapisany jeżeli nie, to zapisz
                                                if (!odczytaneWartosciPrzekierowane[przekierowanie].ContainsKey(nazwaPol))
                                                {
                                                    odczytaneWartosciPrzekierowane[przekierowanie].Add(nazwaPol, value);
                                                }
                                            }

                                    }
                                }
                                #endregion

                                #region "Wynik numeryczny"
                                // A numeric result needs value, unit and resultID. An empty unit
                                // element counts as present with an empty unit. Flag children are
                                // routed through ParseFlag as they are met, before the result
                                // itself is stored.
                                if (wewnItem.Name.ToLower().Trim() == "numericResult".ToLower())
                                {
                                    string resultID = null;
                                    string value = null;
                                    string baseValue = null;
                                    string unit = null;

                                    int n2 = wewnItem.ChildNodes.Count;
                                    //sprawdź parametry wyniku
                                    for (int j3 = 0; j3 < n2; j3++)
                                    {
                                        switch (wewnItem.ChildNodes[j3].Name)
                                        {
                                            case "resultID":
                                                if (wewnItem.ChildNodes[j3].FirstChild != null)
                                                    resultID = wewnItem.ChildNodes[j3].FirstChild.Value;
                                                break;
                                            case "value":
                                                if (wewnItem.ChildNodes[j3].FirstChild != null)
                                                    value = wewnItem.ChildNodes[j3].FirstChild.Value;
                                                break;
                                            case "unit":
                                                if (wewnItem.ChildNodes[j3].FirstChild != null)
                                                    unit = wewnItem.ChildNodes[j3].FirstChild.Value.Replace("Ω", "Ω");
                                                else
                                                    unit = "";
                                                break;
                                            case "baseValue":
                                                if (wewnItem.ChildNodes[j3].FirstChild != null)
                                                    baseValue = wewnItem.ChildNodes[j3].FirstChild.Value;
                                                break;
                                            case "flag":
                                                ParseFlag(wewnItem.ChildNodes[j3], ref odczytaneWartosci, ref odczytaneWartosciLogger, ref odczytaneWartosciPrzekierowane);
                                                break;
                                        }
                                    }
                                    if (value == null || unit == null || resultID == null) continue;
                                    string nazwaPol = powiazania.GetNameValue(resultID);
                                    string przekierowanie = powiazania.GetPrzekierowanie(resultID);
                                    // An optional prefix attribute on the mapping entry is put in
                                    // front of the value; for example, prefix > and value 999 give
                                    // >999.
                                    string znacznikNumeryczny = powiazania.getExtendValue(resultID, "prefix");
                                    if (!String.IsNullOrEmpty(znacznikNumeryczny))
                                        value = znacznikNumeryczny + value;

                                    // Same AutoISO label override as for logical results.
                                    if (Miernik == "MPI-525" && znacznik.Contains("(AutoISO®)"))
                                    {
                                        przekierowanie = "MPI525_level2";
                                    }
                                    if (!String.IsNullOrEmpty(nazwaPol))
                                    {
                                        if (String.IsNullOrEmpty(przekierowanie))
                                        {
                                            if (!odczytaneWartosci.ContainsKey(nazwaPol))
                                            {
                                                // The unit is removed from the value text and then
                                                // appended after a space. For example, value 230V
                                                // with unit V becomes "230 V", and a value without
                                                // the unit simply gains " V".
                                                if (!string.IsNullOrEmpty(unit))
                                                    value = value.Replace(unit, ""); // w Val4 i DPE w jednostki nie mogą byćkropki zapisane
                                                odczytaneWartosci.Add(nazwaPol, value + " " + unit);
                                            }
                                        }
                                        else
                                            if (przekierowanie == "LOGGERMPI51X")
                                            {
                                                double dana = 0;
                                                // Logger columns take the numeric baseValue instead
                                                // of the display text. Dots are replaced with the
                                                // current culture's currency decimal separator
                                                // before parsing; for example, 1.5 becomes 1,5 under
                                                // a comma culture and parses to 1.5. A failed parse
                                                // drops the value.
                                                if (!odczytaneWartosciLogger.ContainsKey(nazwaPol) && double.TryParse(baseValue.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator), out dana))
                                                {
                                                    odczytaneWartosciLogger.Add(nazwaPol, dana);
                                                }
                                            }
                                            else
                                            {
                                                // sprawdz czy w tablicy przekierowań jest wstępna tablica czy nie
                                                if (!odczytaneWartosciPrzekierowane.ContainsKey(przekierowanie))
                                                {
                                                    odczytaneWartosciPrzekierowane.Add(przekierowanie, new Dictionary<string, object>());
                                                }
                                                //sprawdz czy var jest już zapisany jeżeli nie, to zapisz
                                                if (!odczytaneWartosciPrzekierowane[przekierowanie].ContainsKey(nazwaPol))
                                                {
                                                    if (!string.IsNullOrEmpty(unit))
                                                        value = value.Replace(unit, ""); // w Val4 i DPE w jednostki nie mogą byćkropki zapisane
                                                    // Redirected numeric values get the same
                                                    // strip-and-append unit treatment as the main table.
                                                    odczytaneWartosciPrzekierowane[przekierowanie].Add(nazwaPol, value + " " + unit);
                                                }
                                            }
                                    }
                                }
                                #endregion

                                #region "Wynik czasowy"
                                if (wewnItem.Name.ToLower().Trim() == "timeResult".ToLower())
                                {
                                    // resultID is parsed as an int here, with -1 meaning missing
                                    // or non-numeric. Only positive ids pass the check below.
                                    int resultID = -1;
                                    object value = null;
                                    string unit = null;

                                    int n2 = wewnItem.ChildNodes.Count;
                                    for (int j4 = 0; j4 < n2; j4++)
                                    {
                                        switch (wewnItem.ChildNodes[j4].Name)
                                        {
                                            case "resultID":
                                                if (wewnItem.ChildNodes[j4].FirstChild != null)
                                                    if (!int.TryParse(wewnItem.ChildNodes[j4].FirstChild.Value, out resultID))
                                                        resultID = -1;
                                                break;
                                            case "value":
                                                if (wewnItem.ChildNodes[j4].FirstChild != null)
                                                    value = wewnItem.ChildNodes[j4].FirstChild.Value;
                                                break;
                                            case "unit":
                                                if (wewnItem.ChildNodes[j4].FirstChild != null)
                                                    unit = wewnItem.ChildNodes[j4].FirstChild.Value;
                                                else
                                                    unit = "";
                                                break;
                                            case "flag":
                                                ParseFlag(wewnItem.ChildNodes[j4], ref odczytaneWartosci, ref odczytaneWartosciLogger, ref odczytaneWartosciPrzekierowane);
                                                break;
                                        }
                                    }
                                    if (value == null || unit == null || resultID <= 0) continue;

                                    string nazwaPol = powiazania.GetNameValue(resultID.ToString());
                                    string przekierowanie = powiazania.GetPrzekierowanie(resultID.ToString());

                                    // dla MPI-525 ustaw przekierowanie do tabeli LEVEL2
                                    if (Miernik == "MPI-525" && znacznik.Contains("RL1-G(AutoISO®)"))
                                    {
                                        // Time results use the narrower RL1-G(AutoISO®) label
                                        // check instead of the plain (AutoISO®) used by logical
                                        // and numeric results.
                                        przekierowanie = "MPI525_level2";
                                    }
                                    if (!String.IsNullOrEmpty(nazwaPol))
                                    {
                                        // tutaj zapisujemy sekundy jako datę i czas
                                        DateTime checkPoint;
                                        // The value is a count of seconds. Id 5196 becomes a
                                        // TimeSpan; for example, 90 gives 00:01:30. Every other id
                                        // becomes that many seconds after the fixed base DateTime
                                        // built below. int.Parse throws on non-integer text, and
                                        // the catch logs it. The insert methods later bind these
                                        // as OleDbType.DBTime and OleDbType.Date.
                                        switch (resultID)
                                        {
                                            case 5195:
                                                checkPoint = new DateTime(1970, 01, 01, 0, 0, 0);
                                                value = checkPoint.AddSeconds(int.Parse(value.ToString()));
                                                break;
                                            case 5196:
                                                value = new TimeSpan(0, 0, int.Parse(value.ToString()));
                                                break;
                                            default:
                                                checkPoint = new DateTime(1970, 01, 01, 0, 0, 0);
                                                value = checkPoint.AddSeconds(int.Parse(value.ToString()));
                                                break;
                                        }

                                        if (String.IsNullOrEmpty(przekierowanie))
                                        {
                                            if (!odczytaneWartosci.ContainsKey(nazwaPol))
                                            {
                                                // The time value stays a DateTime or TimeSpan
                                                // object, not text, so the insert binds it with a
                                                // date or time type.
                                                odczytaneWartosci.Add(nazwaPol, value);
                                            }
                                        }
                                        else
                                            if (przekierowanie == "LOGGERMPI51X")
                                            {
                                                if (!odczytaneWartosciLogger.ContainsKey(nazwaPol))
                                                {
                                                    odczytaneWartosciLogger.Add(nazwaPol, value);
                                                }
                                            }
                                            else
                                            {
                                                // sprawdz czy w tablicy przekierowań jest wstępna tablica czy nie
                                                if (!odczytaneWartosciPrzekierowane.ContainsKey(przekierowanie))
                                                {
                                                    odczytaneWartosciPrzekierowane.Add(przekierowanie, new Dictionary<string, object>());
                                                }
                                                //sprawdz czy var jest już zapisany jeżeli nie, to zapisz
                                                if (!odczytaneWartosciPrzekierowane[przekierowanie].ContainsKey(nazwaPol))
                                                {
                                                    odczytaneWartosciPrzekierowane[przekierowanie].Add(nazwaPol, value);
                                                }
                                            }
                                    }
                                }
                                #endregion

                                #region "Odczytana ilość ciągu"
                                // Barcode results have no LOGGERMPI51X branch and no AutoISO
                                // override; any redirect, including LOGGERMPI51X, goes into the
                                // per-table dictionaries.
                                if (wewnItem.Name.ToLower().Trim() == "barcodeResult".ToLower())
                                {
                                    string resultID = null;
                                    string value = null;
                                    int n2 = wewnItem.ChildNodes.Count;

                                    for (int j2 = 0; j2 < n2; j2++)
                                    {
                                        switch (wewnItem.ChildNodes[j2].Name)
                                        {
                                            case "resultID":
                                                if (wewnItem.ChildNodes[j2].FirstChild != null)
                                                    resultID = wewnItem.ChildNodes[j2].FirstChild.Value;
                                                break;
                                            case "value":
                                                if (wewnItem.ChildNodes[j2].FirstChild != null)
                                                    value = wewnItem.ChildNodes[j2].FirstChild.Value;
                                                break;
                                        }
                                    }
                                    // Both the id and the value are needed; the text is stored
                                    // unchanged.
                                    if (value == null || resultID == null) continue;

                                    string nazwaPol = powiazania.GetNameValue(resultID);
                                    string przekierowanie = powiazania.GetPrzekierowanie(resultID);

                                    if (!String.IsNullOrEmpty(nazwaPol))
                                    {
                                        if (String.IsNullOrEmpty(przekierowanie))
                                        {
                                            if (!odczytaneWartosci.ContainsKey(nazwaPol))
                                            {
                                                odczytaneWartosci.Add(nazwaPol, value);
                                            }
                                        }
                                        else
                                        {
                                            // sprawdz czy w tablicy przekierowań jest wstępna tablica czy nie
                                            if (!odczytaneWartosciPrzekierowane.ContainsKey(przekierowanie))
                                            {
                                                odczytaneWartosciPrzekierowane.Add(przekierowanie, new Dictionary<string, object>());
                                            }
                                            //sprawdz czy var jest już zapisany jeżeli nie, to zapisz
                                            if (!odczytaneWartosciPrzekierowane[przekierowanie].ContainsKey(nazwaPol))
                                            {
                                                odczytaneWartosciPrzekierowane[przekierowanie].Add(nazwaPol, value);
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                Logger.WriteError("Prodlem w parsowaniu:" + ex.Message + "\nBank:" + nrBanku + "\nKomorka:" + nrKomorki);
                            }
                        }
                        // DoEvents lets the window process pending messages after each item, so
                        // the UI keeps responding while long files are parsed.
                        Application.DoEvents();
                    }

                    // Main columns are written only if at least one was collected. Bank is added
                    // only for real bank numbers (not -1), and Komorka is always added, so the PAT
                    // rewrite in DodajDane can build its test number from them.
                    if (odczytaneWartosci.Count > 0)
                    {
                        if (nrBanku > -1)
                            odczytaneWartosci.Add("Bank", nrBanku.ToString());
                        odczytaneWartosci.Add("Komorka", nrKomorki.ToString());
                        mdb.DodajDane(powiazania.TableName, odczytaneWartosci);
                    }

                    // Logger rows carry the cell number as LOG_Cell but no bank number.
                    if (odczytaneWartosciLogger.Count > 0)
                    {
                        odczytaneWartosciLogger.Add("LOG_Cell", nrKomorki.ToString());
                        mdb.DodajDaneLoggeraMPI51X(odczytaneWartosciLogger);
                    }

                    if (odczytaneWartosciPrzekierowane != null && odczytaneWartosciPrzekierowane.Count > 0)
                    {
                        // Each redirected table gets its own row with the same bank and cell keys.
                        // An entry with an empty table name is skipped after those keys are added.
                        foreach (var pair in odczytaneWartosciPrzekierowane)
                        {
                            if (nrBanku > -1)
                                pair.Value.Add("Bank", nrBanku.ToString());
                            pair.Value.Add("Komorka", nrKomorki.ToString());
                            if (!String.IsNullOrEmpty(pair.Key))
                            {
                                mdb.DodajDane(pair.Key, pair.Value);
                            }
                        }
                    }
                }

                // Returns true once all cells are walked; problems within cells show up only in
                // the log.
                return true;
            }
        }
    }
}
