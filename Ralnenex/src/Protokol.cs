/*
 * Wraps one measurement-protocol file, a Jet database opened through OLE DB, for the rest of the
 * program. The constructor copies the file to a hidden working copy whose name adds a trailing
 * underscore, then opens two connections to that copy. Edits run inside the transaction handed out
 * by SavePoint, so Cofnij can roll them back. Close copies the working copy back over the original
 * or to a new path. WyliczTabele reads the schema to build ListaRaportow, which statistics, schema
 * upgrades and report checks depend on. The remaining methods read and write settings in
 * USTAWIENIA, title data in GLOBALNE, and rows in the people, meter and attachment tables.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.OleDb;
using RalneNex;
using System.Data.OleDb;
using System.Reflection;
using System.Text;
using Ascend.Windows.Forms;
using reg;
using mRibbon;
using Ascend;


/// <summary>
/// Klasa reprezenytuj¹ca plik biblioteki
/// </summary>
public class Protokol
{
     #region Variables
    /// <summary>
    /// Œcie¿ka do pliku
    /// </summary>
    private string _Plik = "";

    /// <summary>
    /// Œcie¿ka do pliku kopii
    /// </summary>
    private string _PlikKopii = "";

    /// <summary>
    /// Zmienna okreœlj¹ca czy plik zmiany które bêd¹ wymaga³y zapisu kopii przed zamkniêciem
    /// </summary>
    private bool _Modified = false;

    /// <summary>
    /// Po³¹czenie do pliku biblioteki
    /// </summary>
    public System.Data.OleDb.OleDbConnection Connection;

    /// <summary>
    /// Po³¹czenie do obiektu danych przewa¿nie protoko³u pomiarów 
    /// </summary>
    private System.Data.OleDb.OleDbConnection _ConnectionDane;

    /// <summary>
    /// Zapas w pliku w aktualnym stanie
    /// </summary>
    public SavePointObjeckt SavePoint;

    /// <summary>
    /// Lista zawieraj¹ca informacje o dost¹pnych raportach w pliku biblioteki
    /// </summary>
    private List<EnumRaportow> _ListaRaportow;

    private bool is_Disposed;
    #endregion

    #region properties

    /// <summary>
    /// Œcie¿ka do pliku
    /// </summary>
    public string Plik
    {
        // Path of the original file; edits reach it only when Close copies the working copy back
        // over it.
        get
        {
            return _Plik;
        }
    }

    /// <summary>
    /// Œcie¿ka do pliku
    /// </summary>
    public string PlikBazyDanych
    {
        // Returns the working-copy path, the original path plus an underscore, which is the file
        // both connections actually open.
        get
        {
            return _PlikKopii;
        }
    }

    /// <summary>
    /// Zmienna okreœlj¹ca czy plik zmiany które bêd¹ wymaga³y zapisu kopii przed zamkniêciem
    /// </summary>
    public bool Modified
    {
        // Within this class only UtworzNowyRaport sets the flag; other code sets it through this
        // property.
        set
        {
            _Modified = value;
        }
        get
        {
            return _Modified;
        }
    }

    /// <summary>
    /// Po³¹czenie do obiektu danych przewa¿nie protoko³u pomiarów 
    /// </summary>
    public System.Data.OleDb.OleDbConnection ConnectionDane
    {
        // Null until the constructor opens it and again after Close.
        // ConvertProtocolDbSchematColumnNote runs its ALTER TABLE on this connection, outside the
        // save-point transaction.
        get
        {
            return _ConnectionDane;
        }
    }

    /// <summary>
    /// Lista zawieraj¹ca informacje o dost¹pnych raportach w pliku biblioteki
    /// </summary>
    public List<EnumRaportow> ListaRaportow
    {
        // Null until WyliczTabele first runs in the constructor and again after Close; the methods
        // that iterate it assume it has been built.
        get
        {
            return _ListaRaportow;
        }
    }

    
    #endregion

    #region Metody


    /// <summary>
    /// Metody odpowiadaj¹ca za pobranie wszystkich tabel terminów pomiarów z protoko³u
    /// </summary>
    /// <returns></returns>
    public DataTable DajTabeleTerminyBadan(List<string> raporty)
    {
        // Builds one flat table across the given reports. Each report gets a TM000 header row with
        // its display name and stored next-test date, then one PM000 row per symbol row of its
        // table. For raporty ["R01","R02"], where R01 has two symbol rows, the result is R01 idLP
        // 0, R01 idLP 1, R01 idLP 2, R02 idLP 0. OGLEDZINY entries are skipped.
        DataTable tabela = new DataTable("LISTABADAN");
        OleDbCommand komenda = null;
        OleDbDataAdapter adapter = null;
        DataTable dane = null;

        try
        {
            List<string> kolumny;
            // Columns come from the LISTABADAN section of the column options. The rows below write
            // R00_Grupa, R00_idLP, R00_RowType, R00_Name and R00_Data by name, so these must be
            // listed. Otherwise the outer catch ends the loop and only the rows built so far are
            // returned.
            kolumny = Program.OpcjeKolumn.ReadSubSection("LISTABADAN", "kolumny");
            for (int i = 0; i < kolumny.Count; i++)
            {
                tabela.Columns.Add(kolumny[i]);
            }

            komenda = new OleDbCommand();
            komenda.Connection = this.Connection;
            // The command joins the current save-point transaction, so it reads the same state the
            // edits made through that transaction produced.
            komenda.Transaction = this.SavePoint.DajAktualnySavePoint();
            adapter = new OleDbDataAdapter();


            for (int i = 0; i < raporty.Count; i++)
            {
                if (raporty[i] == EnumRaportow.OGLEDZINY.ToString())
                {
                    continue;
                }

                // The date is looked up in GLOBALNE with the report name as data type. A missing
                // row leaves an empty string in the header row.
                string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + raporty[i] + "') AND (`R00_Name`='DataKolejnegoBadania_Globalna'))";
                komenda.CommandText = s;
                string dataKolejnegoBadania = "";

                try
                {
                    // A failure of this lookup is swallowed, so the report is still listed without
                    // a date.
                    object data = komenda.ExecuteScalar();
                    if (data != null)
                    {
                        dataKolejnegoBadania = data.ToString();
                    }
                }
                catch
                {

                }

                dane = new DataTable();

                // Only rows with a non-empty symbol, idLP 0 and a row type starting with T are
                // listed. Each becomes a PM000 row whose name is the warnings text and whose data
                // is the symbol.
                s = "SELECT `R00_Symbol`,`R00_Warnings` FROM `" + raporty[i] + "` WHERE ((`R00_Symbol`<>'') AND (`R00_idLP`=0) AND (`R00_RowType` LIKE 'T%'))";

                komenda.CommandText = s;
                adapter.SelectCommand = komenda;
                // Fill uses the same command object, so it also runs inside the save-point
                // transaction.
                adapter.Fill(dane);

                DataRow row;
                row = tabela.NewRow();
                row["R00_Grupa"] = raporty[i];
                row["R00_idLP"] = 0;
                row["R00_RowType"] = "TM000";
                // The display name comes from the NazwyRaportow options, with the raw report name
                // as fallback.
                row["R00_Name"] = Program.OpcjeKolumn.ReadString("NazwyRaportow", raporty[i], raporty[i]);
                row["R00_Data"] = dataKolejnegoBadania;
                tabela.Rows.Add(row);

                if (dane.Rows.Count > 0)
                {
                    for (int k = 0; k < dane.Rows.Count; k++)
                    {

                        row = tabela.NewRow();
                        row["R00_Grupa"] = raporty[i];
                        // Numbering restarts at 1 for each report and follows the order in which
                        // the query returns rows.
                        row["R00_idLP"] = k + 1;
                        row["R00_RowType"] = "PM000";
                        row["R00_Name"] = dane.Rows[k]["R00_Warnings"].ToString();
                        row["R00_Data"] = dane.Rows[k]["R00_Symbol"].ToString();
                        tabela.Rows.Add(row);
                    }


                }
            }
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z wyszukaniem DatPomiarow:" + e.Message);
        }

        // Cleanup runs whether or not the loop failed, because the catch above does not return.
        if (adapter != null)
        {
            adapter.Dispose();
            adapter = null;
        }

        if (komenda != null)
        {
            komenda.Dispose();
            komenda = null;
        }

        if (dane != null)
        {
            dane.Dispose();
            dane = null;
        }

        return tabela;

    }


    /// <summary>
        /// Metoda zwracaj¹ca zawartoœæ pola warning dla pocz¹tku grupy
        /// </summary>
        /// <param name="nrGrupa">numer grupy dla której maja pobraæ etykietê</param>
        /// <param name="report">raport w którym szukaæ tej etykiety</param>
        /// <returns>tekst etykiety </returns>
    public string GetEtykieta(string nrGrupa, string report)
    {
        try
        {
            // Returns the warnings text of the group's TM header row. nrGrupa is placed in the SQL
            // without quotes, so it is compared as a number against R00_Grupa. A missing row or a
            // failed query gives an empty string, and errors are logged rather than thrown.
            object etykieta = new OleDbCommand(" SELECT R00_Warnings FROM " + report + " WHERE R00_Grupa=" + nrGrupa + " AND R00_RowType LIKE 'TM%'", Connection, this.SavePoint.DajAktualnySavePoint()).ExecuteScalar();

            if (etykieta != null)
                return etykieta.ToString();
            else
                return "";
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z pobraniem etykiety:\n" + ex.Message);
            return "";
        }
    }

    /// <summary>
    /// Metody odpowiadaj¹ca za pobranie ingormacji o wszystkich uwagach z raportów
    /// </summary>
    /// <param name="raporty">lista raportów do przeszukania</param>
    /// <returns>znalezione uwagi </returns>
    public DataTable DajTabeleUwagi(List<string> raporty)
    {
        // Picks per-report numbering or continuous numbering from the InnerNumerationPoint default
        // setting. Both return a table named UWAGI with the same columns.
        if (Program.defaultSetting.InnerNumerationPoint)
            return DajTabeleUwagiNumeracjaGrupowa(raporty);
        else
            return DajTabeleUwagiNumeracjaCiagla(raporty);
    }

    /// <summary>
    /// Metody odpowiadaj¹ca za pobranie ingormacji o wszystkich uwagach z raportów w nowym formacie
    /// </summary>
    /// <param name="raporty">lista raportów do przeszukania</param>
    /// <returns>znalezione uwagi </returns>
    public DataTable DajTabeleUwagiNumeracjaGrupowa(List<string> raporty)
    {
        // Collects every non-empty note (R00_Warnings) from rows with idLP above zero and a row
        // type starting with P. A header row is added for each report that has notes. Each note
        // row also carries its group label from GetEtykieta in R00_Podgrupa, which costs one extra
        // query per note.
        DataTable tabela = new DataTable("UWAGI");
        OleDbCommand komenda = null;
        OleDbDataAdapter adapter = null;
        DataTable dane = null;

        try
        {
            List<string> kolumny;
            kolumny = Program.OpcjeKolumn.ReadSubSection("UWAGI", "kolumny");

            // R00_Podgrupa is forced into the column list because the loop below writes it
            // whatever the options file lists.
            if (kolumny.Contains("R00_Podgrupa") == false)
                kolumny.Add("R00_Podgrupa");

            tabela.Clear();
            tabela.Columns.Clear();

            for (int i = 0; i < kolumny.Count; i++)
            {
                tabela.Columns.Add(kolumny[i]);
            }

            komenda = new OleDbCommand();
            komenda.Connection = this.Connection;
            komenda.Transaction = this.SavePoint.DajAktualnySavePoint();
            adapter = new OleDbDataAdapter();


            for (int i = 0; i < raporty.Count; i++)
            {
                if (raporty[i] == EnumRaportow.OGLEDZINY.ToString())
                {
                    continue;
                }

                // Ordering by group and then idLP keeps the notes in sheet order, which the k + 1
                // numbering below relies on.
                string s = "SELECT `R00k_1_ID`,`R00_Grupa`,`R00_Symbol`,`R00_Name`,`R00_Warnings` FROM `" + raporty[i] + "` WHERE ((`R00_Warnings`<>'') AND (`R00_idLP`>0) AND (R00_RowType like 'P%') ) ORDER BY `R00_Grupa` ,`R00_IdLP`";

                komenda.CommandText = s;
                
                dane = new DataTable();
                adapter.SelectCommand = komenda;
                adapter.Fill(dane);
                //do tabeli dodajê znalezione rekordy
                if (dane.Rows.Count > 0)
                {
                    // The header row uses R00_ID -1 and carries the report's display name in
                    // R00_Warnings. It is added only when the report has at least one note.
                    DataRow row;
                    row = tabela.NewRow();
                    row["R00_Grupa"] = raporty[i];
                    row["R00_idLP"] = 0;
                    row["R00_RowType"] = "TM000";
                    row["R00_ID"] = -1;
                    row["R00_Symbol"] = "";
                    row["R00_Name"] = "";
                    row["R00_Warnings"] = Program.OpcjeKolumn.ReadString("NazwyRaportow", raporty[i], raporty[i]);
                    tabela.Rows.Add(row);

                }

                for (int k = 0; k < dane.Rows.Count; k++)
                {

                    DataRow row;
                    row = tabela.NewRow();
                    row["R00_Grupa"] = raporty[i];
                    row["R00_Podgrupa"] = GetEtykieta(dane.Rows[k]["R00_Grupa"].ToString(), raporty[i]);
                    // The number is the note's position among this report's notes. A note whose
                    // row has idLP 7 but is the third note found gets 3.
                    row["R00_idLP"] = k + 1;
                    row["R00_RowType"] = "PM000";
                    row["R00_ID"] = dane.Rows[k]["R00k_1_ID"].ToString();
                    row["R00_Symbol"] = dane.Rows[k]["R00_Symbol"].ToString();
                    row["R00_Name"] = dane.Rows[k]["R00_Name"].ToString();
                    row["R00_Warnings"] = dane.Rows[k]["R00_Warnings"].ToString();
                    tabela.Rows.Add(row);
                }
            }
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z wyszukaniem UWAG:" + e.Message);
        }

        if (adapter != null)
        {
            adapter.Dispose();
            adapter = null;
        }

        if (komenda != null)
        {
            komenda.Dispose();
            komenda = null;
        }

        if (dane != null)
        {
            dane.Dispose();
            dane = null;
        }


        return tabela;

    }

    /// <summary>
        /// Metody odpowiadaj¹ca za pobranie ingormacji o wszystkich uwagach z raportów w nowym formacie
        /// </summary>
        /// <param name="raporty">lista raportów do przeszukania</param>
        /// <returns>znalezione uwagi </returns>
    public DataTable DajTabeleUwagiNumeracjaCiagla(List<string> raporty)
    {
        // Lists notes like DajTabeleUwagiNumeracjaGrupowa, but reads the whole report table
        // through a data reader. Each note is numbered by its position among all rows of the
        // table, not only among the notes.
        DataTable tabela = new DataTable("UWAGI");
        OleDbCommand komenda = null;
        OleDbDataAdapter adapter = null;

        try
        {
            List<string> kolumny;
            kolumny = Program.OpcjeKolumn.ReadSubSection("UWAGI", "kolumny");


            if (kolumny.Contains("R00_Podgrupa") == false)
                kolumny.Add("R00_Podgrupa");

            tabela.Clear();
            tabela.Columns.Clear();

            for (int i = 0; i < kolumny.Count; i++)
            {
                tabela.Columns.Add(kolumny[i]);
            }

            komenda = new OleDbCommand();
            komenda.Connection = this.Connection;
            komenda.Transaction = this.SavePoint.DajAktualnySavePoint();
           
            for (int i = 0; i < raporty.Count; i++)
            {
                if (raporty[i] == EnumRaportow.OGLEDZINY.ToString())
                {
                    continue;
                }

                // There is no WHERE clause. Rows with idLP 0 or empty warnings are read so the
                // counter below can count them, and they are filtered out afterwards. Unlike the
                // grouped variant, rows are not limited to a P row type.
                string s = "SELECT `R00k_1_ID`,`R00_Grupa`,`R00_idLP`,`R00_Symbol`,`R00_Name`,`R00_Warnings` FROM `" + raporty[i] + "` ORDER BY `R00_Grupa` ,`R00_IdLP`";
                
                komenda.CommandText = s;
                OleDbDataReader reeder = komenda.ExecuteReader();

                // The header row is added whenever the table has any rows, even if none of them
                // carries a note.
                if (reeder.HasRows)
                {
                    //do tabeli dodajê znalezione rekordy
                    DataRow row;
                    row = tabela.NewRow();
                    row["R00_Grupa"] = raporty[i];
                    row["R00_idLP"] = 0;
                    row["R00_RowType"] = "TM000";
                    row["R00_ID"] = -1;
                    row["R00_Symbol"] = "";
                    row["R00_Name"] = "";
                    row["R00_Warnings"] = Program.OpcjeKolumn.ReadString("NazwyRaportow", raporty[i], raporty[i]);
                    tabela.Rows.Add(row);
                }

                // The counter advances for every row read, before the filters. With rows idLP 0,
                // then idLP 1 with no warning, then idLP 2 with a warning, the note gets number 3.
                int licznikNumeracji = 0;
                while (reeder.Read())
                {
                    licznikNumeracji++;

                    if (reeder["R00_idLP"].ToString() == "0")
                        continue;

                    if (reeder["R00_Warnings"].ToString().Length == 0)
                        continue;

                    DataRow row;
                    row = tabela.NewRow();
                    row["R00_Grupa"] = raporty[i];
                    row["R00_Podgrupa"] = GetEtykieta(reeder["R00_Grupa"].ToString(), raporty[i]);
                    row["R00_idLP"] = licznikNumeracji;
                    row["R00_RowType"] = "PM000";
                    row["R00_ID"] = reeder["R00k_1_ID"].ToString();
                    row["R00_Symbol"] = reeder["R00_Symbol"].ToString();
                    row["R00_Name"] = reeder["R00_Name"].ToString();
                    row["R00_Warnings"] = reeder["R00_Warnings"].ToString();
                    tabela.Rows.Add(row);                  
                }

                // The reader is closed before the loop reuses the same command for the next
                // report's ExecuteReader.
                reeder.Close();
                reeder.Dispose();
            }
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z wyszukaniem UWAG:" + e.Message);
        }

        if (adapter != null)
        {
            adapter.Dispose();
            adapter = null;
        }

        if (komenda != null)
        {
            komenda.Dispose();
            komenda = null;
        }

        return tabela;

    }


    /// <summary>
        /// Metoda zapisuj¹ca domyœlne ustawienia protoko³u
        /// </summary>
        /// <returns>czy uda³o sie zapisaæ ustawienia</returns>
    public bool WstawDomyslenUstawienia(System.Data.OleDb.OleDbTransaction transakcja)
    {
        // Replaces the ColumnsSetup.xml row in USTAWIENIA with the bytes of that file from the
        // local working directory. When Data\IEC_d_default.txt exists, the Normy row is replaced
        // with that file's bytes too. Any failure, such as a missing ColumnsSetup.xml, makes it
        // return false. Deletes that have already run are not undone here.
        try
        {
            //usuwam ustawienia je¿eli istnia³y 
            System.Data.OleDb.OleDbCommand komenda = new OleDbCommand("DELETE FROM `USTAWIENIA` WHERE `UST_Name`='ColumnsSetup.xml'", this.Connection);
            if (transakcja != null)
            {
                komenda.Transaction = transakcja;
            }

            komenda.ExecuteNonQuery();

            komenda = new OleDbCommand("DELETE FROM `USTAWIENIA` WHERE `UST_Name`='Normy'", this.Connection);
            komenda.ExecuteNonQuery();

            // wczytujê dane z ColumnsSetup.xml
            System.IO.FileStream plik = new FileStream(Program.KatalogRoboczyLocalData + "ColumnsSetup.xml", FileMode.Open);
            // The MemoryStream is created with a capacity equal to the file length. GetBuffer
            // therefore returns an array of exactly that length, and the file is read into it with
            // a single Read call.
            System.IO.MemoryStream strumien = new MemoryStream((int)plik.Length);
            strumien.Position = 0;
            plik.Read(strumien.GetBuffer(), 0, (int)plik.Length);
            byte[] bajty = strumien.GetBuffer();

            //zapisuje ustawienia ColumnsSetup.xml
            komenda.CommandText = "INSERT INTO `USTAWIENIA` (`UST_Name`,`UST_Value`) VALUES('ColumnsSetup.xml',@BAJTY)";
            // The blob is passed as a LongVarBinary parameter sized to the byte count.
            OleDbParameter param = new OleDbParameter("@BAJTY", OleDbType.LongVarBinary, bajty.Length);
            param.Value = bajty;

            komenda.Parameters.Clear();
            komenda.Parameters.Add(param);
            komenda.ExecuteNonQuery();

            strumien.Close();
            strumien.Dispose();
            bajty = null;


            //sprawdzam czy s¹ opcje nomowañ dla protoko³u

            if (File.Exists(Program.KatalogRoboczy + @"\Data\IEC_d_default.txt"))
            {
                 // The first file stream is closed before the norm file replaces it. When the norm
                 // file is absent, the Normy row stays deleted and the first stream is closed at
                 // the end.
                 plik.Close();
                 plik.Dispose();
                 plik = new FileStream(Program.KatalogRoboczy + @"\Data\IEC_d_default.txt", FileMode.Open);
                 strumien = new MemoryStream((int)plik.Length);
                 strumien.Position = 0;
                 plik.Read(strumien.GetBuffer(), 0, (int)plik.Length);
                 bajty = strumien.GetBuffer();
                 komenda.CommandText = "INSERT INTO `USTAWIENIA` (`UST_Name`,`UST_Value`) VALUES('Normy',@BAJTY)";
                 komenda.Parameters.Clear();
                 param = new OleDbParameter("@BAJTY", OleDbType.LongVarBinary, bajty.Length);
                 param.Value = bajty;
                 komenda.Parameters.Clear();
                 komenda.Parameters.Add(param);
                 komenda.ExecuteNonQuery();
                 strumien.Close();
                 strumien.Dispose();
                 bajty = null;
             }

            komenda.Dispose();
            komenda = null;
            plik.Close();
            plik.Dispose();
            return true;
        }
        catch
        {
            return false;
        }

    }

    /// <summary>
    /// Metoda zapieruj¹ca ustawienia zapisane w danym raporcie
    /// </summary>
    /// <param name="opcje"></param>
    /// <param name="transakcja"></param>
    /// <returns></returns>
    internal bool ZapiszUstawienia(Napisy opcje, System.Data.OleDb.OleDbTransaction transakcja)
    {
        // Same replace pattern as WstawDomyslenUstawienia, for the ColumnsSetup.xml row only, with
        // bytes from serialising the given options object instead of a file. Close calls it with
        // the current save-point transaction before closing that transaction. Returns false on any
        // error.
        try
        {
            //usuwam ustawienia je¿eli istnia³y 
            System.Data.OleDb.OleDbCommand komenda = new OleDbCommand("DELETE FROM `USTAWIENIA` WHERE `UST_Name`='ColumnsSetup.xml'", this.Connection);
            if (transakcja != null)
            {
                komenda.Transaction = transakcja;
            }
            komenda.ExecuteNonQuery();

            MemoryStream strumien = opcje.CreateMemoryStream();
            strumien.Position = 0;
            // ToArray copies just the written bytes, whatever the stream's position.
            byte[] bajty = strumien.ToArray();

            //zapisuje ustawienia ColumnsSetup.xml
            komenda.CommandText = "INSERT INTO`USTAWIENIA` (`UST_Name`,`UST_Value`) VALUES('ColumnsSetup.xml',@BAJTY)";
            OleDbParameter param = new OleDbParameter("@BAJTY", OleDbType.LongVarBinary, bajty.Length);
            param.Value = bajty;

            komenda.Parameters.Add(param);
            komenda.ExecuteNonQuery();

            strumien.Close();
            strumien.Dispose();

            return true;
        }
        catch
        {
            return false;
        }
    }


    /// <summary>
    /// Metoda zapisujê obecnie bie¿¹c¹ komórkê w tabeli
    /// </summary>
    /// <param name="raport">"Nazwa raportu</param>
    /// <param name="kolumna">index skolumny</param>
    /// <param name="wiersz">index og wiersza</param>
    public void ZapiszCurrentCell(string raport, int kolumna, int wiersz, System.Data.OleDb.OleDbTransaction transakcja)
    {
        // Remembers a report's cursor position under the key CurrentCell plus the report name, as
        // "column;row" text; column 3 and row 17 are stored as "3;17". Deleting and then inserting
        // keeps one row per report. Errors are swallowed.
        try 
        {
            //usuwam ustawienia je¿eli istnia³y 
            System.Data.OleDb.OleDbCommand komenda = new OleDbCommand("DELETE FROM `USTAWIENIA` WHERE `UST_Name`=@UST_Name", this.Connection);
            komenda.Parameters.AddWithValue("@UST_Name", "CurrentCell" + raport);
            if (transakcja != null)
            {
                komenda.Transaction = transakcja;
            }
            komenda.ExecuteNonQuery();

            // The insert reuses the @UST_Name parameter left on the command by the delete, so both
            // statements address the same key.
            komenda.CommandText = "INSERT INTO`USTAWIENIA` (`UST_Name`,`UST_Text`) VALUES(@UST_Name,'"+kolumna.ToString()+";"+wiersz.ToString()+"')";
            komenda.ExecuteNonQuery();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Metoda wczytuj¹ca bie¿¹co edytowan¹ komórkê w metodzie
    /// </summary>
    /// <param name="raport"></param>
    /// <param name="kolumna"></param>
    /// <param name="wiersz"></param>
    public void WczytajCurrentCell(string raport, out int kolumna, out int wiersz, System.Data.OleDb.OleDbTransaction transakcja)
    {
        // The defaults -1, -1 are also what the caller gets when no row exists, when the text does
        // not split into exactly two parts, or when either part is not an integer. "3;17" yields
        // column 3 and row 17, while "3;x" yields -1, -1.
        kolumna = -1;
        wiersz = -1;
        try
        {
            System.Data.OleDb.OleDbCommand komenda = new OleDbCommand("SELECT `UST_Text` FROM `USTAWIENIA` WHERE `UST_Name`=@UST_Name", this.Connection);
            komenda.Parameters.AddWithValue("@UST_Name", "CurrentCell" + raport);
            if (transakcja != null)
            {
                komenda.Transaction = transakcja;
            }
            object obj = komenda.ExecuteScalar();
            komenda.Dispose();

            if (obj != null)
            {
                string[] t = obj.ToString().Split(';');
                if (t.Length == 2)
                {
                    if (!int.TryParse(t[0], out kolumna) || !int.TryParse(t[1], out wiersz))
                    {
                        kolumna = -1;
                        wiersz = -1;
                    }
                }
            }


        }
        catch
        {
        }
    }

    /// <summary>
    /// Metoda zwracaj¹ca ustawienia zapisane w raporcie
    /// </summary>
    /// <returns></returns>
    public System.IO.MemoryStream DajColumnsSetupZRaportu()
    {
        // Returns the stored ColumnsSetup.xml blob as a stream, or null. When the row is missing,
        // ExecuteScalar gives null, which passes the DBNull check. The MemoryStream constructor
        // then throws on the null array, and the catch turns that into null as well.
        try
        {
            System.Data.OleDb.OleDbCommand komenda = new OleDbCommand("SELECT `UST_Value` FROM `USTAWIENIA` WHERE `UST_Name`='ColumnsSetup.xml'", this.Connection);
            // The save-point transaction is used only when SavePoint exists, so this read also
            // works before one is created.
            if (SavePoint != null)
            {
                komenda.Transaction = this.SavePoint.DajAktualnySavePoint();
            }
            object obj = komenda.ExecuteScalar();
            if (!(obj is System.DBNull))
            {
                return new MemoryStream((byte[])obj);
            }
            return null;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Metoda zwraca norm¹ zapisan¹ lub null dla nazwy Normy w protokole
    /// </summary>
    /// <returns></returns>
    public string DajNormyZRaportu()
    {
        // Returns the Normy blob decoded as UTF-8 text. It returns null when the row is missing,
        // when the value is not a byte array, or when the query fails. ZapiszNormyDoRaportu writes
        // with the same encoding.
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT `UST_Value` FROM `USTAWIENIA` WHERE `UST_Name`='Normy'", Connection);
            komenda.Transaction = this.SavePoint.DajAktualnySavePoint();
            if (SavePoint != null)
            {
                komenda.Transaction = this.SavePoint.DajAktualnySavePoint();
            }
            object obj = komenda.ExecuteScalar();
            if (obj is byte[])
            {
                return Encoding.UTF8.GetString((byte[])obj);
            }
            return null;
        }
        catch
        {
            return null;
        }
    }


    /// <summary>
    /// Zapisuje normy do raportu
    /// </summary>
    /// <param name="norma">norma</param>
    public void ZapiszNormyDoRaportu(string norma)
    {
       
        // Counterpart of DajNormyZRaportu that replaces the Normy row inside the current
        // save-point transaction, so Cofnij can undo it. There is no catch, so a null norma or a
        // database error reaches the caller.
        byte[]  bajty = Encoding.UTF8.GetBytes(norma);
        
        OleDbCommand komenda = new OleDbCommand();
       
        komenda.Connection = this.Connection;
        komenda.Transaction = this.SavePoint.DajAktualnySavePoint();

        //usuwam normy
        komenda.CommandText = "DELETE FROM `USTAWIENIA` WHERE `UST_Name`='Normy'";
        komenda.ExecuteNonQuery();

        //wstawiam norme 
        komenda.CommandText = "INSERT INTO `USTAWIENIA` (`UST_Name`,`UST_Value`) VALUES('Normy',@BAJTY)";
        komenda.Parameters.Clear();
        OleDbParameter param = new OleDbParameter("@BAJTY", OleDbType.LongVarBinary, bajty.Length);
        param.Value = bajty;

        komenda.Parameters.Add(param);
        komenda.ExecuteNonQuery();
        
        komenda.Dispose();
        bajty = null;
    }


    #endregion

    #region Constructors

    /// <summary>
    /// Jet 4.0 OLE DB provider prefix; a file path is appended to it to form each connection
    /// string.
    /// </summary>
    string _ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";


    /// <summary>
    /// Otwarcia pliku w zaleznoœci czy jest nwoy
    /// </summary>
    /// <param name="plik"></param>
    /// <param name="isNew"></param>
    public Protokol(string plik, bool isNew, bool OpenCopy)
    {
        // Opens a protocol file. With isNew, the file is first recreated from the
        // Data\protocol.mdb template and given default settings, an automatically assigned title
        // number and the program version. The file is then copied to a hidden working copy, and
        // both connections, the save points and the report list are set up on that copy. Errors
        // show a message box and leave the object partly initialised.
        _Plik = plik;
        // The working copy is always named as the path plus an underscore; CzyIstniejeKopia uses
        // the same rule.
        _PlikKopii = plik + "_";

        try
        {
            //jeér iostnieje plik LDB to go skasuj
            string s = System.IO.Path.GetFileNameWithoutExtension(_Plik) + ".ldb";
            // A leftover Jet .ldb lock file is removed before the database is opened.
            if (System.IO.File.Exists(s))
            {
                System.IO.File.Delete(s);
            }

            if (isNew)
            {
                //usun stara kopie jezeli byla:
                try
                {
                    // The target file is deleted before the template is copied over it. Without
                    // the template nothing is created, and Connection stays null at this point.
                    System.IO.File.Delete(this._Plik);

                    string file = Program.KatalogRoboczy + @"\Data\protocol.mdb";

                    if (File.Exists(file))
                    {
                        File.Copy(file, _Plik, true);

                        if (System.IO.File.Exists(_Plik))
                        {
                            Connection = new OleDbConnection(_ConnectionString + _Plik);
                            // This temporary connection goes to the new file itself, not to a
                            // copy. It is closed and dropped before the working copy is made
                            // below.
                            Connection.Open();

                            // A null transaction is passed because no save point exists yet, so
                            // the default settings are written directly.
                            this.WstawDomyslenUstawienia(null);
                            //przydzielenie numeru raportu tak aby by³ on unikalny
                            //podaje nr tytu³owy z logiki programu
                            RaportTITLE titl = new RaportTITLE(ref Connection, ref SavePoint);
                            // RaportTITLE receives Connection and the still-null SavePoint by
                            // reference. The title number is assigned and saved before the version
                            // is stamped.
                            titl.PrzydzielNumerAutomatycznie();
                            titl.ZapiszDane(true);
                            AddVersion(Program.wersja);
                            titl.Dispose();
                            Connection.Close();
                        }
                        Connection = null;
                    }
                }
                catch (Exception e)
                {
                    Logger.WriteError("Problem z zaladownaiem protokolu:\n" + e.Message);
                    // A failure while creating the new file aborts the constructor, leaving both
                    // connections and SavePoint unset.
                    return;
                }
            }

            //sprawdzenie czy wystêpuj¹ ju¿ jakieœ pliki na dysku
            if (File.Exists(_PlikKopii) && OpenCopy == true && isNew == false)
            {
                // With OpenCopy on an existing file, a working copy already on disk replaces the
                // original, so its content is what gets opened. The copy is then deleted and
                // recreated below.
                File.Delete(_Plik);
                File.SetAttributes(_PlikKopii, FileAttributes.Normal);
                File.Copy(_PlikKopii, _Plik, true);
                File.Delete(_PlikKopii);
            }

            //muszê kasowac bo Jet zamyka pliki z jakimœ opzóŸnienim
            File.Delete(_PlikKopii);
            // On each successful open, the working copy is rebuilt from the current original and
            // marked hidden.
            File.Copy(_Plik, _PlikKopii, true);

            File.SetAttributes(_PlikKopii, FileAttributes.Hidden);
        }
        catch
        {
            MessageBox.Show("Error in operate in file!.\nTry restart system.");
            return;
        }

        try
        {
            // Both connections open the working copy, never the original; the original changes
            // only when Close copies the copy back.
            Connection = new OleDbConnection(_ConnectionString + _PlikKopii);
            Connection.Open();

            _ConnectionDane = new OleDbConnection(_ConnectionString + _PlikKopii);
            // A second connection to the same working copy, exposed as ConnectionDane.
            _ConnectionDane.Open();

            // The first save point, labelled start, is created before WyliczTabele reads the
            // schema, and Zatwierdz is called on it right after.
            SavePoint = new SavePointObjeckt(this.Connection);
            SavePoint.DodajSavePoint("start");
           
            WyliczTabele();
            SavePoint.Zatwierdz();

        }
        catch
        {
            MessageBox.Show("Error in open file!.\nTry restart system.");
        }

    }

    /// <summary>
    /// Metoda zamykaj¹ca protokó³ pomiarów
    /// </summary>
    /// <param name="saveChange">czy zapisaæ zmiana</param>
    public void Close(bool saveChange, string saveAs)
    {
        // Closes the protocol in steps. It optionally stores the current column options, then
        // closes the save points and both connections and clears the report list. With saveChange
        // and no saveAs, it copies the working copy over the original; with saveAs, it copies it
        // to that path instead. It ends by deleting the working copy. With saveChange false and
        // saveAs null, the original is left as it was.
        try
        {
            //zapisuje ustawienia aktualen dla danego OGÓLNE
            if (saveChange && SavePoint != null)
                this.ZapiszUstawienia(Program.OpcjeKolumn, SavePoint.DajAktualnySavePoint());

            //usuwam zapasy zmian bo z dostêpem do nich jest problem
            if (SavePoint != null)
            {
                // This runs after the settings are written, because they go through SavePoint's
                // current transaction and SavePoint is null afterwards.
                SavePoint.Close(true);
                SavePoint = null;
            }

            //zamykam po³¹czenia je¿eli istniej¹
            if (Connection != null)
            {
                // The connections are closed before any file copy, because the copy and delete
                // below act on the file Jet has open.
                Connection.Close();
                Connection = null;
            }

            //zamykam po³¹czenega ON raportu
            if (_ConnectionDane != null)
            {
                _ConnectionDane.Close();
                _ConnectionDane = null;
            }

            //kasuje listê raportów
            if (ListaRaportow != null)
            {
                _ListaRaportow.Clear();
                _ListaRaportow = null;
            }

            //musze z 2 powodów czekaæ jeden ¿eby Jet zamkn¹³ pliki .LDB
            // a drogi ¿eby coœ sie przeprowadzi³o...
            Thread.Sleep(100);

            if (File.Exists(_PlikKopii))
            {
                // The working copy was marked Hidden when opened, and its attributes are reset
                // before it is copied or deleted.
                File.SetAttributes(_PlikKopii, FileAttributes.Normal);

                //zapisujê kopie je¿eli potrzeba
                if (saveChange && saveAs == null)
                {
                    if (File.Exists(_Plik))
                    {
                        try
                        {
                            // A failure to delete the original is only logged, and the overwriting
                            // copy below still runs.
                            File.Delete(_Plik);
                        }
                        catch (IOException ex)
                        {
                            Logger.WriteError("Problemy z usuwaniem pliku: " + this._Plik + "  \n" + ex.Message);
                        }
                    }

                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                    File.Copy(_PlikKopii, _Plik, true);
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
                Thread.Sleep(100);

                if (saveAs != null)
                {
                    // Save-as writes the working copy to the new path and leaves the original
                    // untouched, even when saveChange is true.
                    File.Copy(_PlikKopii, saveAs, true);
                }

                File.Delete(_PlikKopii);
            }
        }
        catch (Exception e)
        {
            // An exception here is only logged. If it happens before the final delete, the working
            // copy stays on disk and CzyIstniejeKopia reports it on the next open.
            Logger.WriteError("Problem z zamknieciem protokolu:\n" + e.Message);
        }
    }

    /// <summary>
    /// Metoda okreœlaj¹ca czy istnieje jakiœ plik kopii
    /// </summary>
    /// <param name="plik"></param>
    /// <returns></returns>
    public static bool CzyIstniejeKopia(string plik)
    {
        // Uses the constructor's working-copy naming, so true means such a copy sits next to plik,
        // for example one that Close did not delete.
        return File.Exists(plik + "_");
    }

    /// <summary>
    /// Metoda cofaj¹ca stan raportu o jeden poziom w do ty³u
    /// </summary>
    /// <returns></returns>
    public void Cofnij()
    {
        // After rolling back to the previous save point, the report list is rebuilt, because the
        // undone step may have created or dropped a report table.
        SavePoint.Cofnij();
        this.WyliczTabele();
    }

    /// <summary>
    /// Opis cofniêcia actuality w pliku
    /// </summary>
    public string CofnijOpis
    {
        get
        {
            // Text held by SavePoint that describes the step Cofnij would undo.
            return SavePoint.OpisCofniecia;
        }
    }

    /// <summary>
    /// Metoda w³¹czaj¹ca przycisk cofnij
    /// </summary>
    /// <param name="value"></param>
    public void EnableCofnij(ref RibbonButton value, ref ToolTip tooltiper)
    {
        // SavePoint decides the button state and sets its tooltip.
        SavePoint.CanCofnij(ref value, ref tooltiper);
   }

    /// <summary>
    /// Metoda sprawdzaj¹ca zgodnoœæ obecnej bazy z aktualn¹ wersj¹ programu
    /// jak nie to ³¹duj obecn¹ bazê
    /// </summary>
    public void CurrentVersion()
    {
        // When the stored version differs from Program.wersja, the schema upgrades run and then
        // the new version is stamped; equal versions skip both.
        if (this.IsCurrentVersion() == false)
        {
            this.ConvertToNewVersion();
            this.AddVersion(Program.wersja);
        }
    }

    /// <summary>
    /// Metoda konwertuje baze danych do wersji nowoszej ni¿ obecna o ile to mo¿liwe
    /// </summary>
    private void ConvertToNewVersion()
    {
        // Upgrade steps are chosen by the revision number of the stored version. Below 12,
        // RSC_Note is added to SCHEMATY; below 15, R10_Test is added to R10 when that report table
        // exists. A stored "x.y.13" gives 13 and runs only the second step.
        string wersja = this.GetVersion();
        string wersjaBiezaca = Program.wersja;
        int reviwion = this.GetRevisionVersion(wersja);
        if (reviwion < 12)
            this.ConvertProtocolDbSchematColumnNote("SCHEMATY", "RSC_Note");
        if (reviwion < 15 && this._ListaRaportow.Contains(EnumRaportow.R10))
            this.ConvertProtocolDbSchematColumnNote("R10", "R10_Test");
    }


    /// <summary>
    /// Metoda zwraca numer Review z wersji programu
    /// </summary>
    /// <param name="version">wersja programu</param>
    /// <returns></returns>
    private int GetRevisionVersion(string version)
    {
        // The revision is the last dot-separated part of the version, so "4.1.15" gives 15.
        // "PE4.0", null, an empty string or a non-numeric last part give 0, and then every upgrade
        // step applies.
        if (version != null && version != "")
        {
            try
            {
                if (version == "PE4.0")
                    return 0;

                int i = 0;
                string[] _Version = version.Split('.');
                int.TryParse(_Version[_Version.Length-1], out i);
                return i;
            }
            catch (Exception e)
            {
                Logger.WriteError("Problem z wyciagnięciem numeru Revision z versji programu:\n" + e.Message);
            }
        }
        return 0;
    }

    /// <summary>
    /// Metoda posandaje schemat tabeli i kolumny i konwertuje je do nowej postaci z kolumnami note
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="columName"></param>
    /// <returns></returns>
    private bool ConvertProtocolDbSchematColumnNote(string tableName, string columName)
    {
        try
        {
            // Adds a TEXT column and returns true only when ExecuteNonQuery reports more than zero
            // rows. A failure, such as the column already existing, is logged and gives false.
            int i = (new OleDbCommand("ALTER TABLE `"+tableName+"` ADD COLUMN `"+columName+"` TEXT ", _ConnectionDane)).ExecuteNonQuery();
            if (i > 0)
                return true;
            else
                return false;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z dodaniem kolumny " + columName +" do  tabeli "+ tableName + " w bazy danych:\n" + e.Message);
            return false;
        }
    }

    /// <summary>
    /// metoda zapisujê w bazie wersjê aktualnego programu
    /// </summary>
    /// <param name="version">wersja programu</param>
    /// <returns>czy powiod³ siê zapis</returns>
    private bool AddVersion(string version)
    {
        try
        {
            // Only updates an existing Version row, so it returns false when that row is missing.
            // A null version is stored as an empty string.
            OleDbCommand komenda = new OleDbCommand(" UPDATE Ustawienia SET UST_Text=@UST_Text WHERE UST_Name='Version'", this.Connection);
            komenda.Parameters.AddWithValue("@UST_Text", version ?? "");
            int i = komenda.ExecuteNonQuery();
            if (i > 0)
                return true;
            else
                return false;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z zapisem obecnej wersji:\n" + e.Message);
            return false;
        }
    }

    /// <summary>
    /// Metoda sprawdzaj¹ca czy obecna wersja pliku jest wersj¹ aktualn¹ programu
    /// </summary>
    /// <returns></returns>
    public bool IsCurrentVersion()
    {
               
        // GetVersion returns an empty string on failure, so a file without a readable version
        // compares unequal unless Program.wersja is itself empty.
        if (this.GetVersion() == Program.wersja)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Metoda zwraca wpis z tabeli usatwien mówi¹cy w jakiej wersji zosta³a stworzona baza
    /// </summary>
    /// <returns></returns>
    public string GetVersion()
    {
            // A missing Version row makes ExecuteScalar return null. Its ToString then throws, and
            // the catch returns an empty string.
            OleDbCommand c = new OleDbCommand("SELECT UST_Text FROM USTAWIENIA WHERE UST_Name='Version'", this.Connection);
        try
        {
            return c.ExecuteScalar().ToString();
        }
        catch (Exception)
        {
            
            return "";
        }
    }


    /// <summary>
    /// Metoda dodaje do protokolu kolejny raport wraz ze zmian¹ w savepoint
    /// </summary>
    /// <param name="raport">typ raportu</param>
    public bool UtworzNowyRaport(EnumRaportow raport, bool newTransaction)
    {
        try
        {
            // With newTransaction, a save point labelled with the localized AddRaport undo text is
            // started, so the table creation can be undone on its own; otherwise the creation
            // joins the current save point.
            if (newTransaction == true)
                SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddRaport", "!!!"));

            // Each listed report type runs the CREATE statement from Raport.CreateTableString in
            // the current transaction and marks the protocol modified. Types without a case, such
            // as TITLE, reach return false without touching the database. ListaRaportow is not
            // updated here; WyliczTabele rebuilds it.
            switch (raport)
            {
                case EnumRaportow.R01:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R01), this.Connection,SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R02:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R02), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R03:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R03), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R04:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R04), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R05:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R05), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R06:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R06), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R07:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R07), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R08:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R08), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                     
                case EnumRaportow.R09:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R09), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R10:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R10), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R11:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R11), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R12:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R12), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R13:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R13), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R14:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R14), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R15:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R15), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.OGLEDZINY:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.OGLEDZINY), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
                case EnumRaportow.R18:
                    {
                        OleDbCommand kom = new OleDbCommand(Raport.CreateTableString(EnumRaportow.R18), this.Connection, SavePoint.DajAktualnySavePoint());
                        kom.ExecuteNonQuery();
                        _Modified = true;
                        return true;
                    }
            }
            
            return false;
        }
        catch (OleDbException e)
        {
            // Only OleDbException is caught, logged and shown in a message box; other exceptions
            // reach the caller.
            Logger.WriteError("B³¹d przy tworzeniu nowego raportu:" + Enum.GetName(typeof(EnumRaportow), raport) + "\nMESSAGE:" + e.Message + "\nSOURCE:" + e.Source);
            System.Windows.Forms.MessageBox.Show(e.Message);
            return false;
        }
    }


    /// <summary>
    /// Metoda generuj¹ca rtsdystyki do protoko³u
    /// </summary>
    /// <returns></returns>
    public List<string> GenerujStatystyki()
    {
        // Builds printable statistics lines for each report in ListaRaportow, followed by totals.
        // Labels come from the frmStatystyki language section, with the key as fallback.
        string lObiejkts = Program.lang.ReadString("frmStatystyki", "LiczbaObiektow", "LiczbaObiektow");
        string lPomiaro = Program.lang.ReadString("frmStatystyki", "LiczbaPomiarow", "LiczbaPomiarow");
        string ph1 = Program.lang.ReadString("frmStatystyki", "Phase1", "Phase1");
        string ph3 = Program.lang.ReadString("frmStatystyki", "Phase3", "Phase3");
        string suma = Program.lang.ReadString("frmStatystyki", "Suma", "Suma");
        string waith = Program.lang.ReadString("frmStatystyki", "Waith", "Waith");


        List<string> lista = new List<string>();
        int lObiejktsSuma = 0;
        int lPomiaroSuma = 0;
        int sPh1 = 0;
        int sPh3 = 0;
        int i = 0;

        // Each counted report adds a numbered heading, its object and measurement counts, and for
        // R07 and R08 also Phase1 and Phase3 counts, then a blank line. A report whose counts come
        // back negative is left out and uses no number. With R01 at 5 objects and 20 measurements
        // and R07 at 2, 8, 1, 1, the totals read 7 objects, 28 measurements, and phase totals 1
        // and 1.
        foreach (EnumRaportow re in this.ListaRaportow)
        {
            switch (re)
            {
                // TITLE, EMPTY and OGLEDZINY produce no statistics and are skipped.
                case EnumRaportow.EMPTY:
                case EnumRaportow.TITLE:
                case EnumRaportow.OGLEDZINY:
                    continue;
                case EnumRaportow.R07:
                    {
                        int lO, lP, p1, p3;
                        Raport7.StatystykaRaportu(re, ref this.Connection, ref this.SavePoint, out lO, out lP, out p1, out p3);
                        if (lO > -1 && lP > -1)
                        {
                            i++;
                            lista.Add(i + ". " + Program.OpcjeKolumn.ReadString("NazwyRaportow", Enum.GetName(typeof(EnumRaportow), re), Enum.GetName(typeof(EnumRaportow), re)));
                            lista.Add("\t• " + lObiejkts + " : " + lO);
                            lista.Add("\t• " + lPomiaro + " : " + lP);
                            lista.Add("\t• " + ph1 + " : " + p1);
                            lista.Add("\t• " + ph3 + " : " + p3);
                            lista.Add("");
                            lObiejktsSuma += lO;
                            lPomiaroSuma += lP;
                            sPh1 += p1;
                            sPh3 += p3;
                        }
                        continue;
                    }
                // These entries are skipped as well, like the ones above.
                case EnumRaportow.PODSUMOWANIE:
                case EnumRaportow.UWAGI:
                case EnumRaportow.TEORIAPOMIAROW:
                case EnumRaportow.SPIS_TRESCI:
                case EnumRaportow.SKROCONY:
                    continue;
                case EnumRaportow.R08:
                    {
                        int lO, lP, p1, p3;
                        Raport8.StatystykaRaportu(re, ref this.Connection, ref this.SavePoint, out lO, out lP, out p1, out p3);
                        if (lO > -1 && lP > -1)
                        {
                            i++;
                            lista.Add(i + ". " + Program.OpcjeKolumn.ReadString("NazwyRaportow", Enum.GetName(typeof(EnumRaportow), re), Enum.GetName(typeof(EnumRaportow), re)));
                            lista.Add("\t• " + lObiejkts + " : " + lO);
                            lista.Add("\t• " + lPomiaro + " : " + lP);
                            lista.Add("\t• " + ph1 + " : " + p1);
                            lista.Add("\t• " + ph3 + " : " + p3);
                            lista.Add("");
                            lObiejktsSuma += lO;
                            lPomiaroSuma += lP;
                            sPh1 += p1;
                            sPh3 += p3;
                        }
                        continue;
                    }
                default:
                    int a, b;
                    Raport.StatystykaRaportu(re, ref this.Connection, ref this.SavePoint, out a, out b);
                    if (a > -1 && b > -1)
                    {
                        i++;
                        lista.Add(i + ". " + Program.OpcjeKolumn.ReadString("NazwyRaportow", Enum.GetName(typeof(EnumRaportow), re), Enum.GetName(typeof(EnumRaportow), re)));
                        lista.Add("\t• " + lObiejkts + " : " + a);
                        lista.Add("\t• " + lPomiaro + " : " + b);
                        lista.Add("");
                        lObiejktsSuma += a;
                        lPomiaroSuma += b;
                    }
                    continue;
            }

        }
        lista.Add("_______________________________________");
        lista.Add(suma);
        lista.Add("\t• " + lObiejkts + " : " + lObiejktsSuma);
        lista.Add("\t• " + lPomiaro + " : " + lPomiaroSuma);
        // Phase totals are printed only when they are greater than zero, so without R07 or R08
        // counts the list ends after the measurement total.
        if (sPh1 > 0) lista.Add("\t• " + ph1 + " : " + sPh1);
        if (sPh3 > 0) lista.Add("\t• " + ph3 + " : " + sPh3);
        return lista;
    }


    /// <summary>
    /// Metoda pobierajaca dane to wydruku z raportu
    /// </summary>
    /// <param name="raport"></param>
    /// <returns></returns>
    internal void DajDaneDoWydruku(EnumRaportow raport, out DataTable tabela, out DataStorage dane, out Dictionary<string, string> listaRysunkow)
    {

        // Delegates to Raport.DajDaneRaportu, passing this protocol's connection and save point by
        // reference.
        Raport.DajDaneRaportu(raport, ref this.Connection, ref this.SavePoint, out tabela, out dane, out listaRysunkow);

    }

    /// <summary>
    /// Metoda wyliczajaca liste raportow zapisanych w pliku protokolu
    /// </summary>
    public void WyliczTabele()
    {
        // Lists the user tables of the open file; the third column of the OLE DB Tables schema
        // rowset is TABLE_NAME. Table names without a case, such as GLOBALNE or USTAWIENIA, are
        // ignored.
        DataTable tabele = this.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" });

        this._ListaRaportow = new List<EnumRaportow>();
        for (int i = 0; i < tabele.Rows.Count; i++)
        {
            switch (tabele.Rows[i].ItemArray[2].ToString())
            {
                case "TITLE":
                    // The Insert at index 0 has no lasting effect, because the Sort at the end
                    // orders the whole list by the enum's underlying values.
                    this._ListaRaportow.Insert(0, EnumRaportow.TITLE);
                    continue;
                case "R01":
                    this._ListaRaportow.Add(EnumRaportow.R01);
                    continue;
                case "R02":
                    this._ListaRaportow.Add(EnumRaportow.R02);
                    continue;
                case "R03":
                    this._ListaRaportow.Add(EnumRaportow.R03);
                    continue;
                case "R04":
                    this._ListaRaportow.Add(EnumRaportow.R04);
                    continue;
                case "R05":
                    this._ListaRaportow.Add(EnumRaportow.R05);
                    continue;
                case "R06":
                    this._ListaRaportow.Add(EnumRaportow.R06);
                    continue;
                case "R07":
                    this._ListaRaportow.Add(EnumRaportow.R07);
                    continue;
                case "R08":
                    this._ListaRaportow.Add(EnumRaportow.R08);
                    continue;
                case "R09":
                    this._ListaRaportow.Add(EnumRaportow.R09);
                    continue;
                case "R10":
                    this._ListaRaportow.Add(EnumRaportow.R10);
                    continue;
                case "R11":
                    this._ListaRaportow.Add(EnumRaportow.R11);
                    continue;
                case "R12":
                    this._ListaRaportow.Add(EnumRaportow.R12);
                    continue;
                case "R13":
                    this._ListaRaportow.Add(EnumRaportow.R13);
                    continue;
                case "R14":
                    this._ListaRaportow.Add(EnumRaportow.R14);
                    continue;
                case "R15":
                    this._ListaRaportow.Add(EnumRaportow.R15);
                    continue;
                case "OGLEDZINY":
                    this._ListaRaportow.Insert(0, EnumRaportow.OGLEDZINY);
                    continue;
                case "R18":
                    this._ListaRaportow.Add(EnumRaportow.R18);
                    continue;
            }

        }
        this._ListaRaportow.Sort();
    }

    /// <summary>
    /// Metoda zwracaj¹ca iloœæ raportów w bazie
    /// </summary>
    /// <returns></returns>
    public int IloscRaportow()
    {        
            // Throws if called before WyliczTabele has built the list, or after Close has cleared
            // it.
            return this._ListaRaportow.Count;        
    }

    /// <summary>
    /// Metoda sprawdzaj¹ca czy raport zosta³ wypenionm
    /// </summary>
    /// <param name="raport"></param>
    /// <returns></returns>
    public bool CzyRaportWypelniono(EnumRaportow raport)
    {
        try
        {
            // The count query runs only for reports present in ListaRaportow. An absent report, an
            // empty table or any error all give false.
            if (this._ListaRaportow.IndexOf(raport) >= 0)
            {
                OleDbCommand c = new OleDbCommand("SELECT COUNT(`R00k_1_ID`) FROM " + Enum.GetName(typeof(EnumRaportow), raport), this.Connection, this.SavePoint.DajAktualnySavePoint());
                object o = c.ExecuteScalar();
                // The unboxing cast expects an Int32; any other result type throws, is caught, and
                // gives false.
                if (o != null && 0<(int)o)
                {
                    return true ;
                }                
            }
        }
        catch
        {            
        }
        return false;
    }

    /// <summary>
    /// Metoda usuwaj¹ca raport z pliku biblioteki wraz ze Schematem
    /// </summary>
    /// <param name="raport"></param>
    public void UsunRaport(EnumRaportow raport, bool newTransaction)
    {

        // TITLE is never dropped. Any other report loses its table and its SCHEMATY rows in the
        // same save-point transaction, so Cofnij can restore both. With newTransaction, a
        // DeleteRaport undo step is started first. ListaRaportow is not refreshed here.
        try
        {
            //nie mo¿na usuwac raportu tytu³owego
            if (raport != EnumRaportow.TITLE)
            {
                string s = "DROP TABLE `" + Enum.GetName(typeof(EnumRaportow), raport) + "`";
                if (newTransaction == true)
                    SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "DeleteRaport", "!!!"));

                OleDbCommand komenda = new OleDbCommand(s, this.Connection, SavePoint.DajAktualnySavePoint());
                komenda.ExecuteNonQuery();
                // SCHEMATY rows are matched by R00_Grupa equal to the report name.
                OleDbCommand komenda2 = new OleDbCommand("DELETE FROM `SCHEMATY` WHERE `R00_Grupa`='" + Enum.GetName(typeof(EnumRaportow), raport) + "'", this.Connection, SavePoint.DajAktualnySavePoint());
                komenda2.ExecuteNonQuery();
            }
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z usuniêciem tabeli lub scheamtów:" + Enum.GetName(typeof(EnumRaportow), raport) + "\nMESSAGE:" + e.Message + "\nSOURCE:" + e.Source);
            System.Windows.Forms.MessageBox.Show(e.Message);
            return;
        }
    }

    #region Funkcje do wydruków

    /// <summary>
    /// Zwraca numer protoko³u
    /// </summary>
    public string DajNumerProtokolu()
    {
        // Composes the protocol number from three parts stored in GLOBALNE under the TITLE data
        // type, each with its own position index. When a value or an index cannot be read, the
        // matching default from Program.defaultSetting is used.
        string wartoscNumer1;
        string wartoscNumer2;
        string wartoscNumer3;
        int indexNumer1;
        int indexNumer2;
        int indexNumer3;

        OleDbCommand komenda = new OleDbCommand();

        #region ladowanie ustawieñ
        
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();

        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "') AND (`R00_Name`='numer1'))";
        komenda.CommandText = s;
        try
        {
            // numer1 maps a missing row to an empty string. numer2 and numer3 below call ToString
            // on the raw result, so a missing row there throws and falls back to the default
            // value.
            wartoscNumer1 = (komenda.ExecuteScalar() ?? "").ToString();
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z odczytem do druku numeru raportu N1:" + e.Message);
            wartoscNumer1 = Program.defaultSetting.TitleNumer1Value;
        }

        s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "') AND (`R00_Name`='numer1Index'))";
        komenda.CommandText = s;
        try
        {
            // A missing or non-numeric index throws in Int32.Parse and is replaced by the default
            // position.
            indexNumer1 = Int32.Parse(komenda.ExecuteScalar().ToString());
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z odczytem do druku pozycji numeru raportu N1:" + e.Message);
            indexNumer1 = Program.defaultSetting.TitleNumer1Index;
        }

        s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE `R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "' AND `R00_Name`='numer2'";
        komenda.CommandText = s;
        try
        {
            wartoscNumer2 = komenda.ExecuteScalar().ToString();
        }

        catch (Exception e)
        {
            Logger.WriteError("Problem z odczytem do druku numeru raportu N2:" + e.Message);
            wartoscNumer2 = Program.defaultSetting.TitleNumer2Value;
        }

        s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "') AND (`R00_Name`='numer2Index'))";
        komenda.CommandText = s;
        try
        {
            indexNumer2 = Int32.Parse(komenda.ExecuteScalar().ToString());
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z odczytem do druku pozycji numeru raportu N2:" + e.Message);
            indexNumer2 = Program.defaultSetting.TitleNumer2Index;
        }

        s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE `R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "' AND `R00_Name`='numer3'";
        komenda.CommandText = s;
        try
        {
            wartoscNumer3 = komenda.ExecuteScalar().ToString();
        }

        catch (Exception e)
        {
            Logger.WriteError("Problem z odczytem do druku numeru raportu N3:" + e.Message);
            wartoscNumer3 = Program.defaultSetting.TitleNumer3Value;
        }

        s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "') AND (`R00_Name`='numer3Index'))";
        komenda.CommandText = s;
        try
        {
            indexNumer3 = Int32.Parse(komenda.ExecuteScalar().ToString());
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z odczytem do druku pozycji numeru raportu N3:" + e.Message);
            indexNumer3 = Program.defaultSetting.TitleNumer3Index;
        }
        #endregion
        s = "";
        // Parts go at positions 0 to 2 and are joined with " - ". Indexes 0, 1, 2 with values "A",
        // "B", "C" give "A - B - C", and indexes 2, 0, 1 give "B - C - A". A part whose index is
        // outside 0 to 2 is left out, and parts sharing an index are joined without a separator.
        for (int i = 0; i < 3; i++)
        {
            if (s.Length > 0) s = s + " - ";
            if (indexNumer1 == i)
                s = s + wartoscNumer1;
            if (indexNumer2 == i)
                s = s + wartoscNumer2;
            if (indexNumer3 == i)
                s = s + wartoscNumer3;
        }

        return s;
    }

    /// <summary>
    /// Zwraca date wykonania pomiarów
    /// </summary>
    public string DajDateWykonaniaPomiarow()
    {
        // Reads the DataWykonaniaPomiarow title entry. A missing row makes ToString throw, so the
        // result falls back to "---", logged as info rather than as an error.
        string data;
        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "') AND (`R00_Name`='DataWykonaniaPomiarow'))";
        komenda.CommandText = s;
        try
        {
            data = komenda.ExecuteScalar().ToString();
        }
        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem daty wykonania pomiarów:" + e.Message);
            data = "---";
        }

        return data;
    }

    /// <summary>
    /// Zwraca date wykonania protoko³u
    /// </summary>
    public string DajDateWykonaniaProtokolu()
    {
        // Same pattern for DataWykonaniaProtokolu, including the "---" fallback when the row is
        // missing or the query fails.
        string data;
        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "') AND (`R00_Name`='DataWykonaniaProtokolu'))";
        komenda.CommandText = s;
        try
        {
            data = komenda.ExecuteScalar().ToString();
        }
        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem daty wykonania protokolu:" + e.Message);
            data = "---";
        }

        return data;
    }

    /// <summary>
    /// Zwraca warunki pogodowe do wydruku
    /// </summary>
    public string DajPogode()
    {
        // A missing Pogoda row gives an empty string through the null coalescing; only a failed
        // query gives "---".
        string pogoda;

        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE `R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "' AND `R00_Name`='Pogoda'";
        komenda.CommandText = s;
        try
        {
            pogoda = (komenda.ExecuteScalar()??"").ToString();
        }
        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem pogody do druku:" + e.Message);
            pogoda = "---";
        }

        return pogoda;
    }

    /// <summary>
    /// Metoda zwracaj¹ca przyczyny pomiarów
    /// </summary>
    /// <returns></returns>
    public string DajPrzyczynePomiarow()
    {
        // A missing row and an empty stored value both give "---", unlike the getters that return
        // empty text as stored.
        string przyczynyPomiarow =  "---";
        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE `R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "' AND `R00_Name`='PrzyczynaPomiarow'";
        komenda.CommandText = s;
        try
        {
            Object o = komenda.ExecuteScalar();
            if (o != null && o.ToString() != "")
            {
                przyczynyPomiarow = o.ToString();
            }
        }
        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem przyczyny pomiarow do druku:" + e.Message);
            przyczynyPomiarow = "---";
        }
        return przyczynyPomiarow;
    }

    /// <summary>
    /// Zwraca orzeczenie do druku
    /// </summary>
    public string DajOrzeczenie()
    {
        // A missing Orzeczenie row throws on ToString and yields "---".
        string orzeczenie;
        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE `R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "' AND `R00_Name`='Orzeczenie'";
        komenda.CommandText = s;
        try
        {
            orzeczenie  = komenda.ExecuteScalar().ToString();
        }

        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem orzeczenia do druku:" + e.Message);
            orzeczenie = "---";
        }
        return orzeczenie;
    }

    /// <summary>
    /// Metoda zwracaj¹ca w³aœciciela obiektu
    /// </summary>
    /// <returns></returns>
    public string DajWlasciciela()
    {
        // Reads the row named Wlasiciel, spelled as in the query. A missing row or an error gives
        // an empty string.
        string wlasciciel = "";
        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE `R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "' AND `R00_Name`='Wlasiciel'";
        komenda.CommandText = s;
        try
        {
            Object o = komenda.ExecuteScalar();
            if (o != null)
            {
                wlasciciel = o.ToString();
            }
        }
        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem do druku numeru raportu w³asciciela obiektu:" + e.Message);
            wlasciciel = "";
        }

        return wlasciciel;
    }

    /// <summary>
    /// Zwraca nazwê obiektu
    /// </summary>
    public string DajNazweObiektu()
    {
        // A missing row or an error gives an empty string.
        string nazwaObiektu;
        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "') AND (`R00_Name`='NazwaObiektu'))";
        komenda.CommandText = s;
        try
        {
            nazwaObiektu = (komenda.ExecuteScalar() ?? "").ToString();

        }
        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem do druku Nazwy obiektu:" + e.Message);
            nazwaObiektu = "";
        }

        return nazwaObiektu;
    }

    /// <summary>
    /// Metoda zwracaj¹ca treœc uwag do raportu
    /// </summary>
    /// <returns></returns>
    public string DajUwagiGlobalne()
    {
        // Same pattern for UwagiGlobalne: a missing row or an error gives an empty string.
        string uwagi = "";
        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE ((`R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "') AND (`R00_Name`='UwagiGlobalne'))";
        komenda.CommandText = s;
        try
        {
            Object o = komenda.ExecuteScalar();
            if (o != null)
            {
                uwagi=o.ToString();
            }
        }
        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem do druku uwagi obiektu:" + e.Message);
            uwagi = "";
        }

        return uwagi;
    }

    /// <summary>
    /// Dodawanie miernka do protoko³u
    /// </summary>
    /// <param name="dn"></param>
    internal void AddMiernik(DataStorage dn)
    {
        // Inserts one Mierniki row from the fields of dn, building a column list and one
        // positional ? per field. Fields Nazwa = X and SN = Y produce INSERT INTO `Mierniki`(
        // `Nazwa` , `SN` ) VALUES( ? , ? ). Empty storage inserts nothing, and errors are logged.
        try
        {
            if (dn.Count > 0)
            {
                // empty is false only before the first field, so separators go between fields and
                // never before the first one.
                bool empty = false;
                string s = " INSERT INTO `Mierniki`( ";
                string s2 = " VALUES(";
                OleDbCommand komenda = new OleDbCommand();

                foreach (DataStorage.field pole in dn.GetFields)
                {
                    if (empty == true)
                    {
                        s += ", ";
                        s2 += ", ";
                    }
                    else
                    {
                        empty = true;
                    }
                    s += " `" + pole.name + "` ";
                    s2 += " ? ";
                    // OLE DB binds ? placeholders by order, so the names @P0, @P1 play no part in
                    // matching. The "" + prefix turns every value, null included, into a string.
                    komenda.Parameters.AddWithValue("@P" + komenda.Parameters.Count, "" + pole.value);
                }

                s += ") ";
                s2 += ") ";

                komenda.Connection = this.Connection;
                komenda.CommandText = s+s2;
                komenda.ExecuteNonQuery();
            }
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z dodaniem miernikow do bazy:\n" + e.Message);
        }
    }

    /// <summary>
    /// Dodawanie osoby do protoko³u
    /// </summary>
    /// <param name="dn"></param>
    internal void AddOsoby(DataStorage dn)
    {
        // Same builder as AddMiernik, targeting OSOBY.
        try
        {
            if (dn.Count > 0)
            {
                bool empty = false;
                string s = " INSERT INTO `OSOBY`( ";
                string s2 = " VALUES(";
                OleDbCommand komenda = new OleDbCommand();

                foreach (DataStorage.field pole in dn.GetFields)
                {
                    if (empty == true)
                    {
                        s += ", ";
                        s2 += ", ";
                    }
                    else
                    {
                        empty = true;
                    }
                    s += " `" + pole.name + "` ";
                    s2 += " ? ";
                    komenda.Parameters.AddWithValue("@P" + komenda.Parameters.Count, "" + pole.value);
                }

                s += ") ";
                s2 += ") ";

                komenda.Connection = this.Connection;
                komenda.CommandText = s + s2;
                komenda.ExecuteNonQuery();

            }
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z dodaniem osob do bazy:\n" + e.Message);
        }
    }

    /// <summary>
    /// Metoda dodajaca globalne informacje do protoko³u
    /// </summary>
    /// <param name="dn"></param>
    internal void AddGlobalne(DataStorage dn)
    {
        // Same builder as AddMiernik, targeting GLOBALNE, where the print getters above look up
        // the title entries.
        try
        {
            if (dn.Count > 0)
            {
                bool empty = false;
                string s = " INSERT INTO `GLOBALNE`( ";
                string s2 = " VALUES(";
                OleDbCommand komenda = new OleDbCommand();

                foreach (DataStorage.field pole in dn.GetFields)
                {
                    if (empty == true)
                    {
                        s += ", ";
                        s2 += ", ";
                    }
                    else
                    {
                        empty = true;
                    }
                    s += " `" + pole.name + "` ";
                    s2 += " ? ";
                    komenda.Parameters.AddWithValue("@P" + komenda.Parameters.Count, "" + pole.value);
                }

                s += ") ";
                s2 += ") ";

                komenda.Connection = this.Connection;
                komenda.CommandText = s + s2;
                komenda.ExecuteNonQuery();

            }
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z dodaniem wpisow globalnych do bazy:\n" + e.Message);
        }
    }

    /// <summary>
    /// Metoda zczytuj¹ca tabele osoby
    /// </summary>
    /// <returns></returns>
    public DataTable DajOsoby()
    {
        // Returns all OSOBY rows as read in the current transaction, or null after a logged
        // failure.
        DataTable osoby = null;
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT * FROM `OSOBY`", this.Connection, this.SavePoint.DajAktualnySavePoint());
            OleDbDataAdapter oda = new OleDbDataAdapter(komenda);
            osoby = new DataTable();
            //laduj tabele z bazy osoby
            oda.Fill(osoby);
            oda.Dispose();
            komenda.Dispose();
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem przy otwieraniu strony tytu³owej i ³adowanou tabeli OSOBY:" + e.Message);

        }
        return osoby;
    }


    /// <summary>
    /// metoda usuwaj¹ca osobê z protoko³u
    /// </summary>
    /// <param name="ID"></param>
    public void UsunOsobe(string ID)
    {
        try
        {
            // The string ID is bound to an Integer parameter, so it must be numeric text;
            // otherwise the conversion fails and the error is only logged.
            OleDbCommand komenda = new OleDbCommand("DELETE FROM `OSOBY` WHERE `OSOk_1_ID`=@OSOk_1_ID", this.Connection, this.SavePoint.DajAktualnySavePoint());
            komenda.Parameters.Add("@OSOk_1_ID", OleDbType.Integer);
            komenda.Parameters["@OSOk_1_ID"].Value = ID;
            komenda.ExecuteNonQuery();
            komenda.Dispose();
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z usuniêciem z pozycji z bazy OSOBY: " + e.Message);
        }
    }

    /// <summary>
    /// Metoda dodaj¹ca osobê do bazy protoko³u
    /// </summary>
    /// <param name="nazwisko"></param>
    /// <param name="imie"></param>
    /// <param name="nrUprawnien"></param>
    /// <param name="stanowisko"></param>
    public bool DodajOsobe(string nazwisko, string imie, string nrUprawnien, string stanowisko, byte[] podpis)
    {
        try
        {
            // Parameters are added in the order nazwisko, imie, nrUprawnien, stanowisko, podpis.
            // Without a signature, an empty VarChar value is passed in place of binary data.
            // Failure is logged and returns false.
            OleDbCommand komenda = new OleDbCommand("INSERT  INTO `Osoby` (`OSO_Nazwisko`,`OSO_Imie`,`OSO_NrUprawnien`,`OSO_Stanowisko`,`OSO_Podpis`) VALUES (`@OSO_Nazwisko`,`@OSO_Imie`,`@OSO_Uprawnienia`,`@OSO_NrUprawnien`,`@OSO_Podpis`)", this.Connection, this.SavePoint.DajAktualnySavePoint());
            komenda.Parameters.Add("@OSO_Nazwisko", OleDbType.VarChar, 255);
            komenda.Parameters["@OSO_Nazwisko"].Value = nazwisko;
            komenda.Parameters.Add("@OSO_Imie", OleDbType.VarChar, 255);
            komenda.Parameters["@OSO_Imie"].Value = imie;
            komenda.Parameters.Add("@OSO_NrUprawnien", OleDbType.VarChar, 255);
            komenda.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;
            komenda.Parameters.Add("@OSO_Stanowisko", OleDbType.VarChar, 255);
            komenda.Parameters["@OSO_Stanowisko"].Value = stanowisko;
            if (podpis == null)
            {
                komenda.Parameters.Add("@OSO_Podpis", OleDbType.VarChar);
                komenda.Parameters["@OSO_Podpis"].Value = "";
            }
            else
            {
                komenda.Parameters.Add("@OSO_Podpis", OleDbType.Binary);
                komenda.Parameters["@OSO_Podpis"].Value = podpis;
            }
            komenda.ExecuteNonQuery();
            komenda.Dispose();
            return true;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z dodaniem osoby:\nMESSAGE:" + e.Message + "\nSOURCE:" + e.Source);
            return false;
        }
    }

    /// <summary>
    /// Metoda zczytuj¹ca tabele Mierników
    /// </summary>
    /// <returns></returns>
    public DataTable DajMierniki()
    {
        // Same as DajOsoby, for MIERNIKI; returns null on failure.
        DataTable dt = null;
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT * FROM `MIERNIKI`", this.Connection, this.SavePoint.DajAktualnySavePoint());
            OleDbDataAdapter oda = new OleDbDataAdapter(komenda);
            dt = new DataTable();
            //laduj tabele z bazy Mierników
            oda.Fill(dt);
            oda.Dispose();
            komenda.Dispose();
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem przy otwieraniu strony tytu³owej i ³adowanou tabeli MIERNIKI:" + e.Message);

        }
        return dt;
    }


    /// <summary>
    /// Metoda dodaj¹ca miernik do bazy protoko³u
    /// </summary>
    /// <param name="producent"></param>
    /// <param name="nazwa"></param>
    /// <param name="SN">numer seryjny</param>
    public bool DodajMiernik(string producent, string nazwa, string SN)
    {
        try
        {
            // Adds one meter row from producent, nazwa and SN in the current transaction; failure
            // is logged and returns false.
            OleDbCommand komenda = new OleDbCommand("INSERT  INTO `MIERNIKI` (`MIE_Producent`,`MIE_Nazwa`,`MIE_SN`) VALUES (`@MIE_Producent`,`@MIE_Nazwa`,`@MIE_SN`)", this.Connection, this.SavePoint.DajAktualnySavePoint());
            komenda.Parameters.Add("@MIE_Producent", OleDbType.VarChar, 255);
            komenda.Parameters["@MIE_Producent"].Value = producent;
            komenda.Parameters.Add("@MIE_Nazwa", OleDbType.VarChar, 255);
            komenda.Parameters["@MIE_Nazwa"].Value = nazwa;
            komenda.Parameters.Add("@MIE_SN", OleDbType.VarChar, 255);
            komenda.Parameters["@MIE_SN"].Value = SN;

            komenda.ExecuteNonQuery();
            komenda.Dispose();
            return true;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z dodaniem miernika do protoko³u:\nMESSAGE:" + e.Message +"\nSOURCE:"+e.Source);
            return false;
        }
    }


    /// <summary>
    /// Metoda usuwaj¹ca miernik z bazy protoko³u
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool UsunMiernik(string id)
    {
        try
        {
            // Binds the string id to an Integer parameter, as UsunOsobe does. True means the
            // command ran, even if no row matched.
            OleDbCommand komenda = new OleDbCommand("DELETE FROM `MIERNIKI` WHERE `MIEk_1_ID`=@MIEk_1_ID", this.Connection, this.SavePoint.DajAktualnySavePoint());
            komenda.Parameters.Add("@MIEk_1_ID", OleDbType.Integer);
            komenda.Parameters["@MIEk_1_ID"].Value = id;
            komenda.ExecuteNonQuery();
            komenda.Dispose();
            return true;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z usuniêciem miernika protoko³u:\nMESSAGE:" + e.Message + "\nSOURCE:" + e.Source);
            return false;
        }
    }

    /// <summary>
    /// Edycja Za³acznika
    /// </summary>
    /// <param name="zalId"></param>
    /// <param name="name"></param>
    /// <param name="page"></param>
    /// <returns></returns>
    internal bool EditZalaczniki(int zalId, string name, int page)
    {
        try
        {
            // page and zalId are written into the SQL as integers, and the name goes through a
            // parameter, with null stored as empty text. The result is true only when a row was
            // updated, so an unknown zalId returns false.
            OleDbCommand komenda = new OleDbCommand(" UPDATE `ZALACZNIK` SET ZAL_Name=@ZAL_Name, ZAL_Page=" + page + " WHERE ZALk_1_ID=" + zalId + ";", this.Connection, this.SavePoint.DajAktualnySavePoint());
            komenda.Parameters.AddWithValue("@ZAL_Name", name ?? "");
            int i = komenda.ExecuteNonQuery();
            if (i > 0)
                return true;
            else
                return false;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z dodaniem danych i zal¹cznikach do bazy daych:\n" + e.Message);
            return false;
        }
    }

    /// <summary>
    /// Dodawanie za³acznika
    /// </summary>
    /// <param name="name"></param>
    /// <param name="page"></param>
    /// <returns></returns>
    internal bool AddZalacznik(string name, int page)
    {
        try
        {
            // Inserts one attachment entry, storing a null name as empty text. Returns true when a
            // row was inserted.
            OleDbCommand komenda = new OleDbCommand(" INSERT INTO `ZALACZNIK`(ZAL_Name, ZAL_Page) VALUES(@ZAL_Name," + page + ");", this.Connection, this.SavePoint.DajAktualnySavePoint());
            komenda.Parameters.AddWithValue("@ZAL_Name", name ?? "");
            int i = komenda.ExecuteNonQuery();
            if (i > 0)
                return true;
            else
                return false;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z dodaniem danych i zal¹cznikach do bazy daych:\n" + e.Message);
            return false;
        }
    }

    /// <summary>
    /// Pobieranie tabeli zalacznikow, tworzonej jezeli jej brak
    /// </summary>
    /// <returns></returns>
    internal DataTable GetZalaczniks()
    {
        try
        {
            // Creates the ZALACZNIK table first when the schema lacks it, so files without that
            // table still load. Returns null on failure.
            string s = "ZALACZNIK";
            if (!ExistTable(s))
            {
                MakeZalacznik();
            }
            DataTable data = new DataTable(s);
            OleDbDataAdapter oda = new OleDbDataAdapter(new OleDbCommand(" SELECT * FROM `"+s+"` " , Connection, this.SavePoint.DajAktualnySavePoint()));
            oda.Fill(data);

            // The default of 1 for ZAL_Page applies to rows later added to this DataTable and
            // matches the column default in MakeZalacznik.
            if (data != null)
                if (data.Columns.Contains("ZAL_Page") == true)
                    data.Columns["ZAL_Page"].DefaultValue = 1;
            
            return data;

        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z pobraniem zalaczników:\n" + e.Message);
            return null;
        }
    }

    internal bool ExistTable(string tableName)
    {
        try
        {
           // Restricts the Tables schema rowset by table name and by type TABLE. Any error is
           // logged and treated as the table being absent.
           DataTable data =  this.Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, tableName, "TABLE" });
           if (data != null && data.Rows.Count > 0)
               return true;
           else
               return false;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problemy ze sprawdzeniem czy tabela: " + tableName + " istnieje w bazie danych:\n" + ex.Message);
            return false;
        }
    }

    internal bool DelZalaczniks()
    {
        try
        {
            // Deletes every attachment row. Returns false when the table was already empty, since
            // no rows were affected.
            OleDbCommand komenda = new OleDbCommand(" DELETE FROM `ZALACZNIK` ", Connection, this.SavePoint.DajAktualnySavePoint());
            int i = komenda.ExecuteNonQuery();
            if (i > 0)
                return true;
            else
                return false;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z usunieciem zalaczników:\n" + e.Message);
            return false;
        }
    }

    internal bool DelZalacznik(int id)
    {
        try
        {
            // Deletes one attachment by id; returns false when no row has that id.
            OleDbCommand komenda = new OleDbCommand(" DELETE FROM `ZALACZNIK` WHERE `ZALk_1_ID`=" + id, Connection, this.SavePoint.DajAktualnySavePoint());
            int i = komenda.ExecuteNonQuery();
            if (i > 0)
                return true;
            else
                return false;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z usunieciem zalaczników:\n" + e.Message);
            return false;
        }
    }

    internal bool MakeZalacznik()
    {
        try
        {
            // Creates ZALACZNIK in the current transaction with an autoincrement key, a name of up
            // to 255 characters and a page defaulting to 1. The true or false result follows the
            // affected-row count that ExecuteNonQuery reports.
            OleDbCommand komenda = new OleDbCommand("CREATE TABLE  `ZALACZNIK`(ZALk_1_ID AUTOINCREMENT PRIMARY KEY ,   ZAL_Name VARCHAR(255), ZAL_Page int NOT NULL DEFAULT 1);", Connection, this.SavePoint.DajAktualnySavePoint());
            int i = komenda.ExecuteNonQuery();
            if (i > 0)
                return true;
            else
                return false;
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z utworzeniem tabeli ZALACZNIK:\n" + e.Message);
            return false;
        }
    }

    /// <summary>
    /// Metoda zczytuje tytu³ z raportu globalnego
    /// </summary>
    /// <returns></returns>
    internal string DajTytulProtokolu()
    {
        // Reads TytulProtokolu from the title data. A missing row or an error falls back to the
        // localized TextRaport string.
        string tytul = "";
        OleDbCommand komenda = new OleDbCommand();
        komenda.Connection = this.Connection;
        komenda.Transaction = SavePoint.DajAktualnySavePoint();
        string s = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE `R00_DataType`='" + Enum.GetName(typeof(EnumRaportow), EnumRaportow.TITLE) + "' AND `R00_Name`='TytulProtokolu'";
        komenda.CommandText = s;
        try
        {
            Object o = komenda.ExecuteScalar();
            if (o != null)
            {
                tytul = o.ToString();
            }
            else
            {
                tytul = Program.lang.ReadString("Rap_StrTitle", "TextRaport", "!!!TextRaport");

            }
        }
        catch (Exception e)
        {
            Logger.LogInfo("Problem z odczytem tytulu protokolu do druku:" + e.Message);
            tytul = Program.lang.ReadString("Rap_StrTitle", "TextRaport", "!!!TextRaport");
        }

        return tytul;
    }

    #endregion

    #endregion

}
