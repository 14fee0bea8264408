/*
 * Converts a PE3 measurement database (.mdb, read through the Jet OLE DB provider) into a new
 * protocol file. The constructor opens the source, creates a protocol whose file name carries a
 * "______" prefix, and walks every loaded table whose name starts with "Tb". Each known table
 * becomes a report through MakeRaportFromPe3. Data rows become titles and measurements, using
 * column mappings, defaults and groupings read from ConvertFromPe3ToPe4.xml and ColumnsSetup.xml,
 * while the title table fills meters, persons and header fields. The source connection is closed
 * in the constructor's finally block, so the schema and query helpers work only during that run.
 * ChangeName then closes the current protocol, copies its file under a name without the prefix,
 * deletes the prefixed file and reopens the copy.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Xml;
using System.Windows.Forms;
using RalneNex.Okno_Glowne;

namespace RalneNex.Convertion
{
    /// <summary>
    /// Klasa do konwersji z plikow PE3 na pliki PE4
    /// </summary>
    public class ConvertionFromPe3
    {
        /// <summary>
        /// Opened on the source .mdb in the constructor and closed in its finally block; GetTables,
        /// NameOfTable and GetColumnName query it, so they work only while the constructor runs.
        /// </summary>
        private OleDbConnection _oldFileConnection;
        /// <summary>
        /// Jet 4.0 OLE DB prefix; the constructor appends the source path directly, so the path
        /// completes the Data Source value.
        /// </summary>
        private string _ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
        /// <summary>
        /// Set from Program.BazaData in the constructor.
        /// </summary>
        private BazaDataMDB baza;
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="file">Plik (.mdb) formatu pe3 </param>
        public ConvertionFromPe3( string file)
        {
            string newfile = "";
            // The whole conversion runs inside this try, so a failure at any step is logged by the
            // catch and the tables after it are not converted.
            try
            {
                _oldFileConnection = new OleDbConnection(_ConnectionString + file);
                _oldFileConnection.Open();
                // Example: C:\p\obj.mdb gives C:\p\______obj.dsl4; ChangeName later strips the six
                // underscores to produce the final name.
                newfile = System.IO.Path.GetDirectoryName(file) + "\\______" + System.IO.Path.GetFileNameWithoutExtension(file) + ".dsl4";
                // The new protocol replaces Program.MainForm.protokol, whose Connection and
                // SavePoint are shared by every report built in MakeRaportFromPe3.
                Program.MainForm.protokol = new Protokol(newfile, true, false); 
                baza = Program.BazaData;
                Raport rap = null;
                // Tables come sorted by name in a SortedList, so Keys[i] and Values[i] refer to
                // the same table; a null list means loading failed and nothing is converted.
                SortedList<string, DataTable> tabele = GetTables();
                if (tabele != null)
                {
                    for (int i = 0; i < tabele.Count; i++)
                    {
                        // Reset for each table; MakeRaportFromPe3 hands this null back for tables
                        // it has no case for, such as Tb_01, which is read only later by
                        // GetExtraInfo.
                        rap = null;
                        string key= tabele.Keys[i].ToString();


                        rap = MakeRaportFromPe3(rap, key);

                        if (rap != null)
                        {
                            // Data reports and the title report take separate branches; the title
                            // table's single row feeds the protocol header instead of
                            // measurements.
                            if (rap.NazwaEnumRaportu != EnumRaportow.TITLE)
                            {
                                // Column setup is filled for every data report, even one whose
                                // source table is empty and so gets no title or measurements.
                                rap.FillColumnSetup();

                                // The row check also protects GetConstForDayNosiciel, which reads
                                // Rows[tabIndex] and needs at least one row.
                                if (tabele.Values[i].Rows.Count > 0)
                                {
                                    DataStorage danNos;

                                    // Counts the titles added to this report: the opening
                                    // conversion title makes it 1 and each T0 row adds one. Each
                                    // measurement is stored with the current count, so rows before
                                    // the first T0 row get 1 and rows after it get 2.
                                    int nazwaPomiaru = 1;

                                    // Constant values for the report's columns marked
                                    // editFrom=const, taken from the first non-empty source cell;
                                    // the opening title and every T0 title share this storage.
                                    DataStorage danNosForDay = GetConstForDayNosiciel(rap.NazwaStringRaportu, tabele.Values[i],tabele.Values[i].TableName);
                                    Dictionary<string, string> defaultSetup = GetDefault(tabele.Keys[i]);

                                    // Fixed defaults from the conversion XML are added to the
                                    // shared constants here, and again to every measurement below.
                                    foreach (string key1 in defaultSetup.Keys)
                                    {
                                        string valueKey1 = defaultSetup[key1].ToString();
                                        danNosForDay.AddCell(key1, valueKey1);
                                    }

                                    // Opening title named Konwertowanie and dated now, so
                                    // measurement rows that come before any T0 row still sit under
                                    // a title.
                                    rap.DodajTytulSQL("Konwertowanie", DateTime.Now, true, danNosForDay, true, 0,0);

                                    // Maps old source column names to new column names; only
                                    // mappings with a non-empty to attribute are present.
                                    Dictionary<string,string> adapteryString = GetPrzejscieFromOldColumnName(tabele.Keys[i]);


                                    //skocz po wszystkich wierszach w tabeli jeden wiersz-jeden pomiar
                                    foreach (DataRow row in tabele.Values[i].Rows)
                                    {
                                        
                                        // A fresh storage for each row keeps the cells of one
                                        // measurement out of the next.
                                        danNos = new DataStorage();

                                        // Each data table must have a Status column; a missing one
                                        // throws, and the outer catch ends the conversion. DBNull
                                        // reads as an empty string.
                                        string statusValue = row["Status"].ToString();
                                        //dodaj nowy tytul
                                        if (statusValue.StartsWith("T0"))
                                        {
                                            
                                            // Title rows use their Name as the title text, with no
                                            // date and the same shared constants.
                                            rap.DodajTytulSQL(row["Name"].ToString(),null, true, danNosForDay, true, 1,0);
                                            nazwaPomiaru += 1;
                                        }
                                        else //nie tytul 
                                        {
                                           
                                            
                                            // For R01 to R04 this adds a fuse setup cell, derived
                                            // from the status prefix, before the column values.
                                            FillDaneNosicielWithRcd(rap.NazwaEnumRaportu, ref danNos, statusValue );
                                            //dodaj wartosci do kolumn
                                            foreach (string key1 in adapteryString.Keys)
                                            {
                                                
                                                string valueKey1 = adapteryString[key1].ToString(); //zapamietaj nazwe aktualnej kolumny w nowym pliku
                                                // A mapped column that is absent from the source row
                                                // yields an empty string instead of throwing.
                                                string wartosc = GetValueFromRow(row, key1);

                            
                                               
                                                // Only R01_Ta is rescaled here; every other column
                                                // passes through unchanged.
                                                wartosc = ConvertToNewUnitSize(valueKey1, wartosc);
                                                // Columns ending in Ia, Zs, Ko, Za or In are
                                                // converted to the report's unit and rounding.
                                                wartosc = ConvertToRoundingValue(rap, valueKey1, wartosc);
                                                
                                                //dodaj do lisy danych do zapisania

                                                if (key1 == "Evaluate" || key1 == "Test" || key1 == "Continuity")
                                                {
                                                    // For the three verdict columns the text maps to a
                                                    // flag, ignoring case: NEGATYWNA or NIE give -1,
                                                    // POZYTYWNA or TAK give 1, and anything else, empty
                                                    // included, gives 0.
                                                    if (wartosc.ToUpper() == "NEGATYWNA" || wartosc.ToUpper() == "NIE" )
                                                    {
                                                        wartosc = "-1";
                                                    }
                                                    else if (wartosc.ToUpper() == "POZYTYWNA" || wartosc.ToUpper() == "TAK")
                                                    {
                                                        wartosc = "1";
                                                    }
                                                    else
                                                    {
                                                        wartosc = "0";
                                                    }
                                                }

                                                
                                                // The cell is stored under the new column name, not
                                                // the source one.
                                                danNos.AddCell(valueKey1, wartosc); 




                                                
                                            }
                                            //dodaj stale wartosci
                                            Dictionary<string, string> defaultSetup2 = GetDefault(tabele.Keys[i]);
                                            // Defaults are reloaded from the XML for every row and
                                            // written after the mapped values, so each measurement
                                            // carries them.
                                            foreach (string key1 in defaultSetup2.Keys)
                                            {
                                                string valueKey1 = defaultSetup2[key1].ToString();
                                                danNos.AddCell(key1, valueKey1);
                                            }

                                            //dodaj do raportu
                                            rap.DodajPomiarManualnieNaKoncuSQL(nazwaPomiaru, danNos,1,false);
 

                                         }
                                        



                                    }
                                    // Remarks are looked up only for reports whose source table
                                    // had rows.
                                    GetExtraInfo(rap, tabele);
                                }

                            }else if (rap.NazwaEnumRaportu == EnumRaportow.TITLE) //obsluga dla tytulu
                            {
                                RaportTITLE rTitle=rap as RaportTITLE;
                                DataRow row = tabele.Values[i].Rows[0]; //tylko jeden wiersz jest w tabeli title
                                DataStorage danetTitle = new DataStorage();
                                // Old title column to new meter field name, taken from the Tb_00
                                // children marked MIERNIKI.
                                Dictionary<string, string> mierniki = GetMierniki();

                                int w_p = mierniki.Count;
                                if (w_p > 0)
                                {
                                    int iii = 0;
                                    foreach (string key1 in mierniki.Keys)
                                    {
                                        iii += 1;
                                        string slowo = mierniki[key1];
                                        string wartosc = row[key1].ToString();
                                        // Non-empty meter names are also added to the Mierniki
                                        // dictionary of Program.slowniki.
                                        if (key1.EndsWith("_Name") && wartosc!="")
                                        {
                                            Program.slowniki.DodajDoSlownika("Mierniki", wartosc);
                                        }
                                        // As for the persons, empty values are skipped, so an
                                        // unused meter slot adds no meter.
                                        if (wartosc != "")
                                            danetTitle.AddCell(slowo, wartosc); //wpisz mierniki

                                        // Splits the mappings into runs of w_p/4 keys, and each
                                        // run becomes one meter, so 12 mappings give four meters
                                        // of three fields. With 9 mappings the run length is 2:
                                        // four meters close at keys 2, 4, 6 and 8, and the ninth
                                        // value is dropped when the storage is replaced below.
                                        if (iii % (w_p / 4) == 0)
                                        {
                                            // Each closed run goes to the protocol as one meter,
                                            // and a fresh storage starts the next run.
                                            Program.MainForm.protokol .AddMiernik(danetTitle);
                                            danetTitle = new DataStorage(); 
                                        }
                                    }
                                }
                                // Persons start from an empty storage, so leftover meter cells are
                                // not carried over.
                                danetTitle = new DataStorage(); 
                                Dictionary<string, string> osoby = GetOsoby();
                                int w_os = osoby.Count; 
                                //osoby Add
                                if (w_os > 0)
                                {
                                    int iii = 0;
                                    foreach (string key1 in osoby.Keys)
                                    {
                                        iii += 1;
                                        string slowo = osoby[key1];
                                        string wartosc = row[key1].ToString();
                                        if (wartosc != "")
                                        {
                                            // Person values are cut to their first 50 characters.
                                            if (wartosc.Length > 50)
                                            {
                                                wartosc = wartosc.Substring(0, 50);
                                            }
                                            danetTitle.AddCell(slowo, wartosc); //wpisz osoby
                                        }

                                        // Same grouping as the meters, checked for every key, so
                                        // a person closes even when its last value is empty and
                                        // skipped; a person with no value adds nothing. Fewer
                                        // than four person mappings make the divisor zero.
                                        if (iii % (w_os / 4) == 0)
                                        {
                                            Program.MainForm.protokol.AddOsoby(danetTitle);
                                            danetTitle = new DataStorage(); 
                                        }
                                    }
                                }
                                danetTitle = new DataStorage(); 
                                // Old title column to the key used for header fields and
                                // dictionaries; null if reading the XML failed, in which case the
                                // header fields are skipped.
                                Dictionary<string, string> globalne = GetGlobalne();

                                if (globalne!=null &&globalne.Count > 0)
                                {
                                    foreach ( string key1 in globalne.Keys)
                                    {
                                        bool zapiszDowSlownikow = false;
                                        danetTitle = new DataStorage(); 
                                        string key2 = globalne[key1];
                                        // A missing column gives an empty value here, unlike the
                                        // meter and person reads, which index the row directly.
                                        string wartosc = GetValueFromRow(row, key1);

                                        // The checks run in order and the first match wins; the
                                        // owner and object-name tests on key2 come before the
                                        // KindMsr and Evaluate tests on key1.
                                        if (key1 == "NoRep")
                                        {
                                            // A number that AddReportNumber cannot split into its
                                            // parts leaves the report number unset and only raises
                                            // a warning.
                                            if (!AddReportNumber(wartosc, rTitle))
                                            {
                                                MessageBox.Show(Program.lang.ReadString("frmConvertFromPe3", "numProblem", "!!! CONVERSION PROBLMESFROM PE3 "));
                                                Logger.LogInfo("Numeracja raportu nie zostala zaimportowana.\n Wprowadź ją ręcznie po konwersji");
                                            }

                                        }
                                        else if (key1 == "Date")
                                        {
                                            AddDate(wartosc, rTitle);
                                        }
                                        else if (key1 == "Weather")
                                        {
                                            rTitle.Pogoda = wartosc;
                                            zapiszDowSlownikow = true;
                                        }
                                        else if (key2 == "Wlasiciel" && wartosc!="")
                                        {
                                            // Each owner value becomes a line ending in CRLF and
                                            // empty values are skipped, so two owner columns
                                            // holding A and B give A, CRLF, B, CRLF.
                                            rTitle.WlascicielObiektu = rTitle.WlascicielObiektu + wartosc + "\r\n";
                                        }
                                        else if(key2=="NazwaObiektu")
                                        {
                                            // Unlike the owner, an empty object name still appends
                                            // a CRLF, which adds a blank line.
                                            rTitle.NazwaObiektu = rTitle.NazwaObiektu + wartosc + "\r\n";
                                        }
                                        else if (key1 == "KindMsr")
                                        {
                                            rTitle.PrzyczynaPomiarow = wartosc;
                                            zapiszDowSlownikow = true;
                                        }
                                        else if (key1 == "Evaluate")
                                        {
                                            rTitle.Orzeczenie = wartosc;
                                            zapiszDowSlownikow = true;
                                        }
                                        

                                        // Only weather, measurement reason and verdict are stored
                                        // in dictionaries, and only under a non-empty key.
                                        if (zapiszDowSlownikow && key2 != "")
                                        {
                                            Program.slowniki.DodajDoSlownika(key2, wartosc);
                                        }

                                    }
                                }



                            }
                            // Every created report is saved and disposed, the title as well as
                            // data reports, including data reports with no rows.
                            rap.ZapiszDane(true);
                            rap.Dispose();
                            rap = null;

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z plikami do konversji z pe3 do pe4:\n" + ex.Message);
            }
            finally
            {
                
                // Runs even after a failure; the connection is not used again after this point.
                _oldFileConnection.Close();
            }

        }
        /// <summary>
        /// Konwertuje wielkosc z jednaski starej na akutalna uwzgledniajac zaokraglenie i skale rezystancji ochronnej
        /// </summary>
        /// <param name="rap"></param>
        /// <param name="nazwaNewColumn"></param>
        /// <param name="wartosc"></param>
        /// <returns></returns>
        private static string ConvertToRoundingValue(Raport rap, string nazwaNewColumn, string wartosc)
        {

                            // The suffix test is case-sensitive, and a column without a listed
                            // suffix is returned as read. For a matching column, the text
                            // converted with the report's unit and rounding cells for that column
                            // replaces wartosc through the out argument.
                            if (nazwaNewColumn.EndsWith("Ia") || nazwaNewColumn.EndsWith("Zs") || nazwaNewColumn.EndsWith("Ko") || nazwaNewColumn.EndsWith("Za") || nazwaNewColumn.EndsWith("In") || nazwaNewColumn.EndsWith("Za"))
                            {
                                Raport.DajWartoscWJednosceSpecjalnej(wartosc, false, rap.JednostkiKolumn.Cell(nazwaNewColumn), rap.ZaokragleniaKolumn.Cell(nazwaNewColumn), out wartosc);
                            }
            return wartosc;
        }

        /// <summary>
        /// Adds a cell named after the report plus _FuseSetup, holding 1 when the status starts
        /// with 0R and 0 otherwise, for R01 to R04 only. For example, R02 with a status starting 0R
        /// stores R02_FuseSetup = 1; other reports get nothing.
        /// </summary>
        private void FillDaneNosicielWithRcd(EnumRaportow enumRaportow, ref DataStorage danNos, string statusValue)
        {

            try
            {
                bool rcd=  IsRcd(statusValue);

                int wartosc = 0;

                if (rcd)
                {
                    wartosc = 1;
                }
                if ( enumRaportow == EnumRaportow.R01 ||
                    enumRaportow == EnumRaportow.R02 ||
                    enumRaportow == EnumRaportow.R03 ||
                    enumRaportow == EnumRaportow.R04)
                {
                    // Concatenating the enum value uses its name, so R01 gives the cell name
                    // R01_FuseSetup.
                    danNos.AddCell(enumRaportow + "_FuseSetup", wartosc.ToString());
                }
                
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wypelnieniem RCD:\n"+ex.Message);
                  
            }

        }
        /// <summary>
        /// 0s-normalny
        /// 0R - z polaczeniem rezystancyjnym
        /// </summary>
        /// <param name="statusValue"></param>
        /// <returns></returns>
        private bool IsRcd(string statusValue)
        {

            try
            {
                bool rcd = false;

                // Prefix checks are case-sensitive: 0S gives false, 0R gives true, and any other
                // status, empty included, is logged and treated as false.
                if (statusValue.StartsWith("0S"))
                {
                    rcd = false;
                }
                else if (statusValue.StartsWith("0R"))
                {
                    rcd = true;
                }
                else
                {
                    Logger.LogInfo("Nierozpoznany status:" + statusValue + "\n");
                }
                return rcd;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z stwierdzeniem czy bezpiecznik jest typu RCD:\n" + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Reads a cell as text and returns an empty string when the table has no such column;
        /// DBNull also converts to an empty string.
        /// </summary>
        private string GetValueFromRow(DataRow row, string global)
        {
            string value = "";
            if (row.Table.Columns.Contains(global))
            {
                value = row[global].ToString();
            }
            return value;
        }

        /// <summary>
        /// Copies a non-empty date text into both the measurement date and the protocol date; null
        /// or empty leaves both unchanged.
        /// </summary>
        private void AddDate(string wartosc, RaportTITLE raportTitle)
        {
            if (wartosc != null && wartosc != "")
            {
                raportTitle.DataWykonaniaPomiarow = wartosc;
                raportTitle.DataWykonaniaProtokolu = wartosc;
            }
        }

        /// <summary>
        /// Loguej wszystkie bledy w parsowaniu
        /// </summary>
        /// <param name="wartosc"></param>
        /// <param name="rTitle"></param>
        /// <returns></returns>
        private bool AddReportNumber(string wartosc, RaportTITLE rTitle)
        {
            try
            {
                string nrUmowy = "";
                string nrRaportu = "";
                string nrObiektu = "";

                // Empty pieces are removed, so an empty or slash-only number gives no pieces and
                // all three parts are saved as empty strings.
                string[] tablica = wartosc.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

                bool iloscPrzypisana = false;
                bool nrStarszy = false;
                for (int i = 0; i < tablica.Length; i++)
                {
                    string temp = tablica[i];

                    if (temp != "")
                    {
                        int value;
                        // A piece that is not an integer parses as 0, which the next test treats
                        // as not positive.
                        int.TryParse(temp, out value);

                        // The first positive integer piece becomes the report number; every later
                        // piece goes to the else branch, even when it is numeric.
                        if (!nrStarszy && value > 0)
                        {
                            nrRaportu = temp;
                            nrStarszy = true;
                            continue;
                        }
                        else
                        {
                            // A non-report piece at position 3 or later rejects the whole number,
                            // and nothing is saved.
                            if (i > 2)
                            {
                                return false;
                            }
                            // The first non-report piece is the contract number, and each further
                            // one overwrites the object number. ABC/12/X gives contract ABC,
                            // report 12, object X; 12/34 gives report 12 and contract 34; A/B/C/D
                            // fails at D.
                            if (!iloscPrzypisana)
                            {
                                nrUmowy = temp;
                                iloscPrzypisana = true;
                                continue;
                            }
                            else
                            {
                                nrObiektu = temp;
                            }

                        }

                    }

                }

                rTitle.ZapiszNumerRaportu(nrUmowy, nrRaportu, nrObiektu);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as one from a null input, is logged and reported as failure.
                Logger.WriteError("Problem z parsowaniem numeru raportu\n:" + ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Ekstraktowanie informacji zawartych w polu UWAGI
        /// </summary>
        /// <param name="rap"></param>
        /// <param name="tabele"></param>
        private void GetExtraInfo(Raport rap, SortedList<string, DataTable> tabele)
        {
            // Old table names mapped to new report names through their tableEquivalent attribute.
            Dictionary<string, string> tableInfo = GetTablesName();
            if (rap !=null && tabele != null && tabele["Tb_01"].Rows.Count>0)
            {

                foreach (DataRow r in tabele["Tb_01"].Rows)
                {
                    foreach (DataColumn c in r.Table.Columns)
                    {
                        // In Tb_01, a column named after an old Tbx table holds remarks for the
                        // report that table maps to; only the column that matches the current
                        // report is used.
                        if (c.ColumnName.StartsWith("Tbx") && tableInfo.ContainsKey(c.ColumnName))
                        {
                            if (tableInfo[c.ColumnName] == rap.NazwaStringRaportu)
                            {
                                string temp = r[c.ColumnName].ToString();

                                if (temp != "")
                                {

                                    // The cell holds RTF; loading it into a RichTextBox and
                                    // reading Text gives plain text with \n line breaks, which are
                                    // widened to CRLF.
                                    RichTextBox rich = new RichTextBox();
                                    rich.Rtf = temp;
                                    string rtf = rich.Text.Replace("\n", "\r\n");
                                    // Each non-empty match is written to InformacjeDodatkowe
                                    // through AddOrEditCell, once per Tb_01 row.
                                    rap.Dane.AddOrEditCell("InformacjeDodatkowe",rtf);
                                }

                            }
                        }
                       
                    }
                }
            }
        }

        /// <summary>
        /// tworzy nowy raport w nowym pliku i zwraca go
        /// </summary>
        /// <param name="rap"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private Raport MakeRaportFromPe3(Raport rap, string key)
        {
            // Tb_00 wraps the title report without calling UtworzNowyRaport. Each Tbx case first
            // creates the report type in the protocol, then builds its object on the protocol's
            // shared Connection and SavePoint. Any other key returns the rap passed in, which the
            // constructor passes as null.
            switch (key)
            {
                case "Tb_00":
                    rap = new RaportTITLE(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx10":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R01),true);
                    rap = new Raport1(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx11":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R02), true);
                    rap = new Raport2(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx13":
                    // The numbering does not follow the table names one to one: Tbx13 gives R04,
                    // and Tbx20 onward continue from R05, so Tbx50 gives R10.
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R04), true);
                    rap = new Raport4(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx20":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R05), true);
                    rap = new Raport5(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx21":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R06), true);
                    rap = new Raport6(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx30":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R07), true);
                    rap = new Raport7(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx31":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R08), true);
                    rap = new Raport8(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx40":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R09), true);
                    rap = new Raport9(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx50":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R10), true);
                    rap = new Raport10(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx70":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R11), true);
                    rap = new Raport11(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx71":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R12), true);
                    rap = new Raport12(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx80":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R13), true);
                    rap = new Raport13(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx81":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R14), true);
                    rap = new Raport14(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                case "Tbx82":
                    Program.MainForm.protokol.UtworzNowyRaport((EnumRaportow.R15), true);
                    rap = new Raport15(ref Program.MainForm.protokol.Connection, ref Program.MainForm.protokol.SavePoint);
                    break;
                    
            }
            return rap;
        }
        /// <summary>
        /// Zwraca nazwy kolumn tabeli w starym pliku
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        private List<string> GetColumnName(string TableName)
        {
            List<string> lista = new List<string>();

            // The restriction array is catalog, schema, table, column, so only the table name
            // filters the column schema rows.
            DataTable schema = _oldFileConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, TableName, null });

            foreach (DataRow r in schema.Rows)
            {
                lista.Add(r["Column_Name"].ToString());

            }
            return lista;
        }
       
        /// <summary>
        /// Builds the constant cells for a report. tableName is the new report name used in
        /// ColumnsSetup.xml, oldTableName is the source table used in the conversion XML, and table
        /// supplies the values.
        /// </summary>
        private DataStorage GetConstForDayNosiciel(string tableName,  DataTable table,string oldTableName)
        {
            DataStorage danNos = new DataStorage();

            List<string> lista = new List<string>();

            XmlDocument dodane = new XmlDocument();
            // The column setup is read from the local data folder, unlike the conversion XML,
            // which comes from the working folder.
            dodane.Load(Program.KatalogRoboczyLocalData + "ColumnsSetup.xml");
            XmlNode node3 = dodane.DocumentElement.SelectSingleNode("/Settings/" + tableName + "/kolumny");

            // A report without a kolumny node in the setup gets null rather than an empty storage.
            if ( node3 == null )
                return null;

            foreach (XmlNode childNode in node3.ChildNodes)
            {
                foreach (XmlAttribute atrybut in childNode.Attributes)
                {
                    // A column counts as constant when it has editFrom="const"; the inner loop
                    // stops at that attribute.
                    if (atrybut.Name == "editFrom" && atrybut.Value == "const")
                    {
                        lista.Add(childNode.Name);
                        break;
                    }


                }
            }

            

            

            

            try
            {

                //wybierz z xmla odpowiednie konwersje
                Dictionary<string, string> przejscie = GetPrzejscieFromNewColumnName (oldTableName); //stworzono odpowiednie przejscia w klasie
                // GetPrzejscie narrows the new-to-old mapping to the constant columns, giving new
                // column to old column.
                Dictionary<string, string> przejscie2 = GetPrzejscie(oldTableName, lista, przejscie);
                List<string> listColumn = new List<string>();
                
                foreach (string key1 in przejscie2.Keys)
                {
                    string valueKey1 = przejscie2[key1].ToString();//zapamietaj nazwe aktualnej kolumny w starym pliku

                    //W konkretnym wierszu w starej tablicy szukaj najpierwszej wartosci
                    int tabIndex = 0;
                    // Scans for the first row with a non-empty value but stops at the last row,
                    // which is used whether or not it has a value. With rows "", "", "5" the loop
                    // checks rows 0 and 1 and reads row 2; a single row is read directly.
                    while (table.Rows.Count > 1 && table.Rows.Count > tabIndex + 1)
                    {
                        if (table.Rows[tabIndex][valueKey1].ToString() != "")
                            break;

                        tabIndex++;
                    }

                    string wartosc = table.Rows[tabIndex][valueKey1].ToString();                    
                    wartosc = ConvertToNewUnitSize(key1,wartosc);
                    danNos.AddCell(key1, wartosc);

                }
                
            }
            
            catch (Exception ex)
            {
                // Failures are logged without details, and the cells filled so far are still
                // returned.
                Logger.WriteError("Problem z pobieraniem stalych dla danego nosiciela\n");
            }

            return danNos;
        }
        /// <summary>
        /// Przelicza jednostki z starych na nowe
        /// </summary>
        /// <param name="constColumnName"></param>
        /// <param name="stringValue"></param>
        /// <returns></returns>
        private string ConvertToNewUnitSize(string constColumnName, string stringValue)
        {
            string newString = stringValue; 
            try
            {
                // Null or empty inputs are returned as they are.
                if (constColumnName != null && constColumnName != "" && stringValue != null && stringValue != "" )
                {
                    // Only R01_Ta is rescaled: the text is parsed with the current culture,
                    // multiplied by 1000 to give mA, and truncated to an integer. So 0.5 gives 500
                    // and 0.0305 gives 30; text that fails to parse becomes 0.
                    if (constColumnName == "R01_Ta")
                    {
                        float wartosc;
                        float.TryParse(stringValue, out wartosc);
                        wartosc *= 1000; //w mA
                        newString = ((int)wartosc).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z konwersją niestandardowych jednostek:\n"+ex.Message);
            }
            return newString;        
        }

        /// <summary>
        /// Reads the default children for the table from the conversion XML as element name to
        /// value attribute. Elements without a value attribute are ignored, a missing default node
        /// gives null, and a repeated element name throws from Dictionary.Add.
        /// </summary>
        private Dictionary<string, string> GetDefault(string tableName)
        {
            Dictionary<string, string> lista = new Dictionary<string, string>();

            XmlDocument doc2 = new XmlDocument();
            doc2.Load(Program.KatalogRoboczy + "\\Data\\ConvertFromPe3ToPe4.xml");
            
            XmlNode node = doc2.DocumentElement.SelectSingleNode("/ConvertFromPe3ToPe4/Tables/" + tableName + "/default");

            if (node == null)
                return null;

            foreach (XmlNode childNode in node.ChildNodes)
            {
                foreach (XmlAttribute atrybut in childNode.Attributes)
                {
                    if (atrybut.Name == "value")
                    {
                        lista.Add(childNode.Name, atrybut.Value);
                    }


                }
            }
            return lista;
        }

        /// <summary>
        /// Collects the Tb_00 children marked GLOBALNE as old column to key attribute. Every Tb_00
        /// child must carry a tableEquivalent attribute, and GLOBALNE ones a key attribute;
        /// otherwise the lookup throws and the catch returns null, as it does for duplicate names.
        /// </summary>
        private Dictionary<string, string> GetGlobalne()
        {
            try
            {

                Dictionary<string, string> lista = new Dictionary<string, string>();

                XmlDocument doc2 = new XmlDocument();
                doc2.Load(Program.KatalogRoboczy + "\\Data\\ConvertFromPe3ToPe4.xml");

                XmlNode node = doc2.DocumentElement.SelectSingleNode("/ConvertFromPe3ToPe4/Tables/Tb_00");

                if (node == null)
                    return null;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    XmlAttributeCollection atrybuty = childNode.Attributes;

                    if (atrybuty["tableEquivalent"].Value == "GLOBALNE")
                    {
                        string temp = atrybuty["key"].Value;
                        lista.Add(childNode.Name, temp);
                    }

                }
                return lista;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem pliku xml do konwersji:\n" + ex.Message);
                return null;
            }
        }

        
        /// <summary>
        /// Pobranie ustawien miernikow
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetMierniki()
        {
            // Same scan as GetGlobalne, but takes the to attribute of MIERNIKI children as the new
            // meter field name; the same attribute requirements apply.
            try
            {

                Dictionary<string, string> lista = new Dictionary<string, string>();

                XmlDocument doc2 = new XmlDocument();
                doc2.Load(Program.KatalogRoboczy + "\\Data\\ConvertFromPe3ToPe4.xml");

                XmlNode node = doc2.DocumentElement.SelectSingleNode("/ConvertFromPe3ToPe4/Tables/Tb_00");


                if (node == null)
                    return null;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    XmlAttributeCollection atrybuty = childNode.Attributes;

                    if (atrybuty["tableEquivalent"].Value == "MIERNIKI")
                    {
                        string temp = atrybuty["to"].Value;
                        lista.Add(childNode.Name, temp);
                    }

                }
                return lista;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem pliku xml do konwersji:\n"+ex.Message);
                return null;
            }
        }

        /// <summary>
        /// mapowanie tabel ze starej wersji
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetTablesName()
        {
            // Maps each direct child of Tables to its non-empty tableEquivalent value. Nodes
            // without attributes, such as comments, are skipped, and a failure or a duplicate name
            // gives null.
            try
            {
                Dictionary<string, string> lista = new Dictionary<string, string>();

                XmlDocument doc2 = new XmlDocument();
                doc2.Load(Program.KatalogRoboczy + "\\Data\\ConvertFromPe3ToPe4.xml");

                XmlNode node = doc2.DocumentElement.SelectSingleNode("/ConvertFromPe3ToPe4/Tables");

                if (node == null)
                    return null;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (childNode.Attributes != null)
                    {
                        foreach (XmlAttribute atrybuty in childNode.Attributes)
                        {
                            if (atrybuty.Name == "tableEquivalent" && atrybuty.Value !="")
                            {
                                string temp = atrybuty.Value;
                                lista.Add(childNode.Name, temp);
                            }
                        }
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem pliku xml do konwersji:\n" + ex.Message);
                return null;
            }
        }
        


        /// <summary>
        /// Pobranie ustawien osob
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetOsoby()
        {
            // Same scan as GetMierniki for OSOBY children, giving old column to person field name.
            try
            {

                Dictionary<string, string> lista = new Dictionary<string, string>();

                XmlDocument doc2 = new XmlDocument();
                doc2.Load(Program.KatalogRoboczy + "\\Data\\ConvertFromPe3ToPe4.xml");

                XmlNode node = doc2.DocumentElement.SelectSingleNode("/ConvertFromPe3ToPe4/Tables/Tb_00");


                if (node == null)
                    return null;

                foreach (XmlNode childNode in node.ChildNodes)
                {
                    XmlAttributeCollection atrybuty = childNode.Attributes;

                    if (atrybuty["tableEquivalent"].Value == "OSOBY")
                    {
                        string temp = atrybuty["to"].Value;
                        lista.Add(childNode.Name, temp);
                    }

                }
                return lista;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem pliku xml do konwersji:\n" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Zwraca dictionary where key1 - string of new column and value is a string of old column equivalent
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetPrzejscie(string tableName,List<string> listaKolumn, Dictionary<string,string> slownik)
        {
            // Returns new column to old column for the listed new columns only. Each listed name
            // is looked up in slownik to find the old element name, and that element's first to
            // attribute under inport becomes the key. Names missing from slownik are skipped; an
            // old element that cannot be found makes the lookup throw, and the catch returns null.
            try
            {

                Dictionary<string, string> lista = new Dictionary<string, string>();

                XmlDocument doc2 = new XmlDocument();
                doc2.Load(Program.KatalogRoboczy + "\\Data\\ConvertFromPe3ToPe4.xml");
               
                XmlNode node = doc2.DocumentElement.SelectSingleNode("/ConvertFromPe3ToPe4/Tables/" + tableName + "/inport");

                if (node == null)
                    return null;

                if (listaKolumn != null)
                {
                    foreach (string key1 in listaKolumn)
                    {
                        string valueKey1;
                        slownik.TryGetValue(key1, out valueKey1);

                        if (valueKey1 != null)
                        {
                            // valueKey1 is used as an XPath relative to inport, so it selects a
                            // child element by that name.
                            XmlNode node1 = node.SelectSingleNode(valueKey1);

                            foreach (XmlAttribute attr in node1.Attributes)
                            {
                                // Only the first to attribute counts, and an empty one is skipped.
                                if (attr.Name == "to")
                                {
                                    if (attr.Value != "")
                                        lista.Add(attr.Value,node1.Name);
                                    break;
                                }
                            }

                            
                        }
                        
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem pliku xml do konwersji:\n" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Zwraca dictionary where key1 - string from new column and value is a string from old column equivalent
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetPrzejscieFromNewColumnName(string tableName)
        {

            // Every inport child with a non-empty to attribute gives to value to element name. A
            // missing inport node gives null, and a repeated to value throws from Dictionary.Add,
            // which is not caught here.
            Dictionary<string, string> lista = new Dictionary<string, string>();

            XmlDocument doc2 = new XmlDocument();
            doc2.Load(Program.KatalogRoboczy + "\\Data\\ConvertFromPe3ToPe4.xml");

            XmlNode node = doc2.DocumentElement.SelectSingleNode("/ConvertFromPe3ToPe4/Tables/" + tableName + "/inport");

            if (node == null)
                return null;

            foreach (XmlNode childNode in node.ChildNodes)
            {

                foreach (XmlAttribute attribute in childNode.Attributes)
                {
                    if (attribute.Name == "to")
                    {
                        if (attribute.Value != "")
                            lista.Add(attribute.Value, childNode.Name);
                        break;

                    }
                }

            }

            return lista;
        }

        /// <summary>
        /// Zwraca dictionary where key1 - string from old column and value is a string from new column equivalent
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetPrzejscieFromOldColumnName(string tableName)
        {

            // The reverse of GetPrzejscieFromNewColumnName, element name to to value, under the
            // same rules; the constructor iterates these keys to read each mapped source column.
            Dictionary<string, string> lista = new Dictionary<string, string>();

            XmlDocument doc2 = new XmlDocument();
            doc2.Load(Program.KatalogRoboczy + "\\Data\\ConvertFromPe3ToPe4.xml");

            XmlNode node = doc2.DocumentElement.SelectSingleNode("/ConvertFromPe3ToPe4/Tables/" + tableName + "/inport");

            if (node == null)
                return null;

            foreach (XmlNode childNode in node.ChildNodes)
            {

                foreach (XmlAttribute attribute in childNode.Attributes)
                {
                    if (attribute.Name == "to")
                    {
                        if (attribute.Value != "")
                            lista.Add(childNode.Name, attribute.Value);
                        break;

                    }
                }

            }

            return lista;
        }



       

        /// <summary>
        /// Pobiera tablice ze zródlowego pliku
        /// </summary>
        /// <returns></returns>
        private SortedList<string, DataTable> GetTables()
        {
            try
            {
                // Backticks quote the table name in the Jet SQL.
                string order = "SELECT * FROM `";
                SortedList<string, DataTable> zwracanaLista = new SortedList<string, DataTable>();

                DataTable dt;
                OleDbCommand cmd;

                OleDbDataAdapter ada = new OleDbDataAdapter();
                
                foreach (string nazwaTabeli in NameOfTable())
                {
                    string orderquery = order + nazwaTabeli + "`";
                    // Tbx tables other than Tbx99 are ordered by idLp, so rows arrive in the
                    // sequence the constructor relies on when T0 title rows split the
                    // measurements.
                    if (nazwaTabeli.StartsWith("Tbx") && nazwaTabeli !="Tbx99")
                    {
                        orderquery += " ORDER BY idLp";
                  
                    }

                    cmd = new OleDbCommand(orderquery, _oldFileConnection);
                    // Naming the DataTable after the source table lets the constructor pass
                    // TableName as the old table name.
                    dt= new DataTable(nazwaTabeli); 

                        
                    ada.SelectCommand = cmd;
                    ada.Fill(dt);
                    zwracanaLista.Add(nazwaTabeli, dt);
                    cmd.Dispose();
                }
                ada.Dispose();
                return zwracanaLista;

            }
            catch (Exception ex)
            {
                Logger.WriteError("problem z pobraniem tabel:\n"+ex.Message);
                // Any failure discards the tables loaded so far and returns null.
                return null;
            }

        }

        /// <summary>
        /// Zwraca nazwy tabel w starym pliku
        /// </summary>
        /// <returns></returns>
        private List<string> NameOfTable()
        {
            List<string> tabnames = new List<string>();
            //pobierz informacje o nazwach tabel i kolumn w plikku pe3
            DataTable schema = _oldFileConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, null });
            foreach (DataRow row in schema.Rows)
            {
                // The schema lists every table the provider reports, system tables included; only
                // names starting with Tb, case-sensitively, are kept.
                if (row["TABLE_NAME"].ToString().StartsWith("Tb"))
                {
                    tabnames.Add(row["TABLE_NAME"].ToString());
                }
            }
            return tabnames;
        }

        /// <summary>
        /// Renames the current protocol's file by removing the prefix the constructor added.
        /// </summary>
        internal void ChangeName()
        {
            try
            {

                // Replace removes every occurrence of the six-underscore run, so
                // C:\p\______obj.dsl4 becomes C:\p\obj.dsl4; a run elsewhere in the path is
                // removed too.
                string newFileName  = Program.MainForm.protokol.Plik.Replace("______", "");
                ChangeName(newFileName);

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z zamiana nazwy protokolu:\n" + ex.Message);
            }
        }


        internal void ChangeName(string newFileName)
        {
            try
            {
                //stara nazwa
                string oldFileName = Program.MainForm.protokol.Plik;


                // The current protocol is closed and cleared before its file is touched; if the
                // old file no longer exists, nothing is reopened and Program.MainForm.protokol
                // stays null.
                Program.MainForm.protokol.Close(true,null);

                Program.MainForm.protokol = null;

                if (System.IO.File.Exists(oldFileName))
                {
                    // Normal attributes clear a read-only flag, which would otherwise make the
                    // later delete throw.
                    System.IO.File.SetAttributes(oldFileName, System.IO.FileAttributes.Normal);
                    if (System.IO.File.Exists(newFileName))
                    {
                        System.IO.File.Delete(newFileName);
                    }

                    System.IO.File.Copy(oldFileName, newFileName, true);
                    // Pending UI messages are processed, and the thread pauses one second before
                    // the source file is deleted.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    if (System.IO.File.Exists(oldFileName))
                    {
                        System.IO.File.Delete(oldFileName);
                    }
                    // The copy under the new name is opened as the current protocol.
                    Program.MainForm.OtworzProtokul(newFileName, false);

                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z zamiana nazwy protokolu:\n" + ex.Message);
            }
        }
    }
}
