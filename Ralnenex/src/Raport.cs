/*
 * Reads and edits one report table over OleDb, where rows are grouped by R00_Grupa and ordered by
 * R00_idLP. Title rows (R00_RowType starting with 'T') sit at position 0, and measurement rows
 * ('P') are numbered from 1. listaPowiazan maps each on-screen row index to its R00k_1_ID, and
 * ValueNeed reads cells through a capped per-ID cache. Most writers call DodajSavePoint, run their
 * commands in the transaction from DajAktualnySavePoint, then invalidate the cache, rebuild
 * listaPowiazan and set the Modified flag; after an exception they call Cofnij. Typed values are
 * normalised to each column's configured unit and rounding, and the virtual hooks WyliczPola and
 * WyliczWynik run after writes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Data.OleDb;
using RalneNex.Okna_Dzieci;
using mRibbon;
using VistaStyleProgressBar;
using MeterDataWindow;

/// <summary>
/// Holds the connection, the save-point object and the per-report caches for one table. Dispose
/// removes the shared temporary diagram folder and drops the cache and stored data. It only sets
/// the connection field to null and never closes the connection.
/// </summary>
internal class Raport : IDisposable
{
    /// <summary>
    /// Pair of R00_idLP positions used by PrzesunDaneSQL: the row at LP1 and the row at LP2 inside
    /// one group trade places.
    /// </summary>
    public class DaneDoPrzesuniecia
    {
        public int LP1;
        public int LP2;
    }

    /// <summary>
    /// Kept as a string because CreateTableString pastes it into the CREATE TABLE text. The insert
    /// methods parse it back to get their 255-character cap, falling back to 255 if the parse
    /// fails.
    /// </summary>
    internal const string MAXTEXT = "255";
    /// <summary>
    /// Length pasted into the CREATE TABLE text for columns whose datalength option is MAXLICZBA.
    /// </summary>
    internal const string MAXLICZBA = "255";
    /// <summary>
    /// Widths FillColumnSetup gives to columns marked MAXLICZBA and MAXTEXT. Other columns use
    /// their numeric datalength, or 1 when it does not parse.
    /// </summary>
    public static int dlugoscLiczb = 20;
    public static int dlugoscTekstow = 255;

    public EnumRaportow NazwaEnumRaportu;
    protected OleDbConnection _Connection;

    /// <summary>
    /// Table name used in every SQL statement, set from the enum name by the constructor. It is
    /// also the section name read from OpcjeKolumn and the key written into GLOBALNE and SCHEMATY.
    /// </summary>
    public string NazwaStringRaportu = "R00";
    /// <summary>
    /// Name-to-text cells read from GLOBALNE by WczytajDane and written back by ZapiszDane.
    /// </summary>
    public DataStorage Dane;
    /// <summary>
    /// Maps a column name to its default unit text, filled by FillColumnSetup from the defaultUnit
    /// option and empty when there is none. The write paths convert typed values to this unit.
    /// </summary>
    public DataStorage JednostkiKolumn = new DataStorage();
    /// <summary>
    /// Maps a column name to its rounding text from the round option. "-1" is the default: most
    /// write paths then skip unit conversion, and the formatter prints the number unrounded.
    /// </summary>
    public DataStorage ZaokragleniaKolumn = new DataStorage();
    /// <summary>
    /// Maps a row ID to the DataRow last read for it. ValueNeed fills it and empties it once it
    /// holds more than 1000 rows. Every write that touches a row must remove that row's entry, or
    /// ValueNeed keeps serving the old values.
    /// </summary>
    protected SortedList<int, DataRow> cache = new SortedList<int, DataRow>();
    /// <summary>
    /// Row IDs in R00_Grupa, R00_idLP order, so index i is the i-th displayed row.
    /// LoadPowiazaniaIndexToID rebuilds it in place after rows are added, removed or moved.
    /// </summary>
    public List<int> listaPowiazan;
    /// <summary>
    /// For each entry of listaPowiazan, the number of newline-separated parts of that row's
    /// R00_Name. A name of one space gives 1; a space, newline and space gives 2.
    /// </summary>
    public List<int> listaWysokosci;
    /// <summary>
    /// Supplies the OleDbTransaction each command joins, and takes the DodajSavePoint and Cofnij
    /// calls around edits.
    /// </summary>
    protected SavePointObjeckt ObiektCofniec;

    /// <summary>
    /// Doubles every single quote so the value can sit inside a '...' SQL literal: it's becomes
    /// it''s. A null stays null, and the callers' concatenation then turns it into an empty literal
    /// ''.
    /// </summary>
    private static string ZabezpieczTekst(string wartosc)
    {
        if (wartosc == null)
            return null;
        return wartosc.Replace("'", "''");
    }

    /// <summary>
    /// Builds a CREATE TABLE statement from the report's column list in OpcjeKolumn. Each column
    /// gets its datatype followed by its datalength: MAXTEXT and MAXLICZBA are replaced by their
    /// constants, and other non-empty lengths are wrapped in parentheses. For example, varchar with
    /// length MAXTEXT becomes `Name` varchar(255).
    /// </summary>
    public static string CreateTableString(EnumRaportow ktoryRaport)
    {
        try
        {
            StringBuilder tworzenieTabeli = new StringBuilder();
            string nazwaraportu = Enum.GetName(typeof(EnumRaportow), ktoryRaport);
            // Column names come from the section "<report>/kolumny", and their order becomes the
            // column order of the new table.
            List<string> listaKolumn = Program.OpcjeKolumn.ReadeSection(nazwaraportu+"/kolumny");
            tworzenieTabeli.Append("CREATE TABLE `" + nazwaraportu + "` (");
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                string strtype = Program.OpcjeKolumn.ReadStringExactValue(nazwaraportu + "/kolumny", listaKolumn[i], "datatype", "!!!");
                string strlength = Program.OpcjeKolumn.ReadStringExactValue(nazwaraportu + "/kolumny", listaKolumn[i], "datalength", "!!!");
                // An empty length is for types that take no size, so nothing is appended; any
                // other text is used verbatim inside parentheses.
                switch (strlength)
                {
                    case "MAXTEXT":
                        strlength = "(" + Raport.MAXTEXT + ")";
                        break;
                    case "MAXLICZBA":
                        strlength = "(" + Raport.MAXLICZBA + ")";
                        break;
                    case "":
                        break;
                    default:
                        strlength = "(" + strlength + ")";
                        break;
                }
                tworzenieTabeli.Append("`" + listaKolumn[i] + "` " + strtype + strlength);
                // The comma goes only between columns, so the list closes with ");" and no
                // trailing separator.
                if (i < listaKolumn.Count - 1)
                    tworzenieTabeli.Append(",");
            }
            tworzenieTabeli.Append(");");

            return tworzenieTabeli.ToString();
        }
        catch (Exception ex)
        {
            // Any exception while reading options is logged and reported as a null statement, so
            // callers must test for null before executing it.
            Logger.WriteError("Problem z tworzeniem tablicy:\n" + ex.Message);
            return null;
        }
    }

    /// <summary>
    /// Counts title rows (LIKE 'T%') into liczba1 and measurement rows (LIKE 'P%') into liczba2
    /// inside the current save-point transaction. A count stays -1 only when ExecuteScalar returns
    /// null; a result that does not parse becomes 0, because int.TryParse writes 0 on failure.
    /// Query errors are not caught here.
    /// </summary>
    public static void StatystykaRaportu(EnumRaportow raport, ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec, out int liczba1, out int liczba2)
    {
        liczba1 = -1;
        liczba2 = -1;

        Object obj = new OleDbCommand("SELECT COUNT(*) FROM `" + Enum.GetName(typeof(EnumRaportow), raport) + "` WHERE `R00_RowType` LIKE 'T%'", connection, obiektCofniec.DajAktualnySavePoint()).ExecuteScalar();
        if (obj != null)
            int.TryParse(obj.ToString(), out liczba1);

        obj = new OleDbCommand("SELECT COUNT(*) FROM `" + Enum.GetName(typeof(EnumRaportow), raport) + "` WHERE `R00_RowType` LIKE 'P%'", connection, obiektCofniec.DajAktualnySavePoint()).ExecuteScalar();
        if (obj != null)
            int.TryParse(obj.ToString(), out liczba2);
    }

    /// <summary>
    /// Binds the instance to the table named after the enum value and fills listaPowiazan at once,
    /// so ValueNeed(kolumna, index) works right after construction. The connection and save-point
    /// object are stored as the same instances the caller holds.
    /// </summary>
    public Raport(ref OleDbConnection connection, EnumRaportow name, ref SavePointObjeckt obiektCofniec)
    {
        this.NazwaStringRaportu = Enum.GetName(typeof(EnumRaportow), name);
        this.NazwaEnumRaportu = name;
        this._Connection = connection;
        this.ObiektCofniec = obiektCofniec;
        LoadPowiazaniaIndexToID();
    }

    /// <summary>
    /// Drops every cached row and rebuilds the index lists. Needed whenever rows changed without
    /// going through a method that already clears the cache itself.
    /// </summary>
    public void PrzeladujDane()
    {
        cache.Clear();
        LoadPowiazaniaIndexToID();
    }

    /// <summary>
    /// Reads every ID and R00_Name in R00_Grupa, R00_idLP order and refills listaPowiazan and
    /// listaWysokosci side by side, one entry per row each. The lists are cleared in place rather
    /// than replaced, so code holding a reference to them sees the new contents. An error is logged
    /// and leaves the lists with whatever was added before it.
    /// </summary>
    public void LoadPowiazaniaIndexToID()
    {
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT `R00k_1_ID`,`R00_Name` FROM `" + this.NazwaStringRaportu + "` ORDER BY `R00_Grupa`,`R00_idLP`", this._Connection);
            // Unlike most queries in this class, this one accepts a null save-point object and
            // then runs outside any transaction.
            if (ObiektCofniec != null)
                komenda.Transaction = this.ObiektCofniec.DajAktualnySavePoint();
            OleDbDataReader czytnik = komenda.ExecuteReader();

            if (this.listaPowiazan == null)
                this.listaPowiazan = new List<int>();

            if (this.listaWysokosci == null)
                this.listaWysokosci = new List<int>();

            this.listaPowiazan.Clear();
            this.listaWysokosci.Clear();

            while (czytnik.Read())
            {
                this.listaPowiazan.Add(int.Parse(czytnik[0].ToString()));
                // DBNull reads as empty text, which splits into one part, so a row without a name
                // also counts as one line.
                this.listaWysokosci.Add(czytnik[1].ToString().Split(new char[] { '\n' }).Length);
            }

            czytnik.Close();
            czytnik.Dispose();
            czytnik = null;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z zaladowaniem powiazania indexu do ID\n\tKlasa Raport metoda LoadPowiazaniaIndexToID():\n" + ex.Message);
        }
    }

    /// <summary>
    /// Loads each column's defaultUnit and round options for this report into JednostkiKolumn and
    /// ZaokragleniaKolumn, clearing both first so columns removed from the options disappear. It
    /// must run before any write path that converts units; until then those lookups find no
    /// entries, and unit conversion is skipped or fails.
    /// </summary>
    public void FillColumnSetup()
    {
        string nazwaRaportu = this.NazwaStringRaportu;
        string jednostkaKolumny;
        string zakresWypelnienia;
        string zaokraglenie;

        int dlugoscKolumny=1;
        List<string> listaKolumn = Program.OpcjeKolumn.ReadSubSection(nazwaRaportu, "kolumny");
        JednostkiKolumn.ClearAll();
        ZaokragleniaKolumn.ClearAll();

        foreach (var item in listaKolumn)
        {
            jednostkaKolumny = Program.OpcjeKolumn.ReadSubSectionStringExactValue(nazwaRaportu, "kolumny", item, "defaultUnit", "");
            zakresWypelnienia = Program.OpcjeKolumn.ReadSubSectionStringExactValue(nazwaRaportu, "kolumny", item, "datalength", Raport.MAXTEXT);
            // A missing datalength option defaults to MAXTEXT. MAXLICZBA and MAXTEXT map to the
            // static widths, a number is taken as is, and any other text falls back to 1.
            switch (zakresWypelnienia)
            {
                case "MAXLICZBA":
                    dlugoscKolumny = dlugoscLiczb;
                    break;
                case "MAXTEXT":
                    dlugoscKolumny = dlugoscTekstow;
                    break;
                default:
                    if (!int.TryParse(zakresWypelnienia, out dlugoscKolumny))
                        dlugoscKolumny = 1;
                    break;
            }
            // "-1" when the column has no round option. The conversion code treats this as "no
            // rounding", and several callers skip conversion entirely.
            zaokraglenie = Program.OpcjeKolumn.ReadSubSectionStringExactValue(nazwaRaportu, "kolumny", item, "round", "-1");

            JednostkiKolumn.AddCell(item, jednostkaKolumny);
            ZaokragleniaKolumn.AddCell(item, zaokraglenie);
        }
    }

    /// <summary>
    /// Returns one column of the row with this ID as text, reading the whole row once and answering
    /// later calls from the cache. When the cache already holds more than 1000 rows it is emptied
    /// before the new row is added, which bounds memory at the cost of re-reading. A missing row, a
    /// non-integer ID, an unknown column or any query error all return "".
    /// </summary>
    public string ValueNeed(string kolumna, string ID)
    {
        try
        {
            int intID = int.Parse(ID);
            if (cache.ContainsKey(intID))
            {
                string response = cache[intID][kolumna].ToString();
                return response;
            }
            else
            {
                // Selects every column, so the cached DataRow can answer later requests for any
                // column of this row.
                OleDbCommand komenda = new OleDbCommand("SELECT * FROM `" + this.NazwaStringRaportu + "` WHERE `R00k_1_ID`=" + ID, this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                OleDbDataAdapter adapter = new OleDbDataAdapter(komenda);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);
                if (tabela.Rows.Count > 0)
                {
                    if (this.cache.Count > 1000)
                        this.cache.Clear();
                    this.cache.Add(intID, tabela.Rows[0]);
                    string response = tabela.Rows[0][kolumna].ToString();
                    return response;
                }
                else
                    return "";
            }
        }
        catch
        {
            return "";
        }
    }
    /// <summary>
    /// This overload translates an on-screen row index through listaPowiazan. It returns "" when
    /// the list does not exist yet or the index is outside it. DebuggerStepThrough makes the
    /// debugger step over this thin wrapper.
    /// </summary>
    [DebuggerStepThrough]
    public string ValueNeed(string kolumna, int index)
    {
        if (this.listaPowiazan == null || index < 0 || listaPowiazan.Count <= index)
            return "";
        return this.ValueNeed(kolumna, this.listaPowiazan[index].ToString());
    }

    /// <summary>
    /// Returns the R00_Warnings text of the group's title row, which is where the title methods
    /// store the title. Returns "" when the group has no title row or the query fails. LIKE 'T_%'
    /// matches a 'T' followed by at least one more character.
    /// </summary>
    public string GetGroupName(int groupID)
    {
        string likeString = "T_%";
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT `R00_Warnings` FROM `" + this.NazwaStringRaportu + "` WHERE `R00_Grupa`=" + groupID.ToString() + " AND `R00_RowType` LIKE '" + likeString + "'", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            Object obiekt = komenda.ExecuteScalar();
            if (obiekt != null)
                return obiekt.ToString();
        }
        catch
        {
            Logger.WriteError("Problem z znalezieniem grópy");
        }
        return "";
    }

    /// <summary>
    /// Lists title rows as Key (row ID) and Name (title text), filtering on the third character of
    /// R00_RowType, which holds the style digit. tytuly alone gives 'T_0%', etykiety alone gives
    /// 'T_1%', and both or neither give 'T_%', which matches every title. On an error the rows read
    /// so far are returned.
    /// </summary>
    public DataTable ListaGropNeed(bool tytuly, bool etykiety)
    {
        DataTable powiazania = new DataTable("powiazania");
        powiazania.Columns.Add("Key", typeof(string));
        powiazania.Columns.Add("Name", typeof(string));
        OleDbDataReader czytnik = null;
        string likeString = "T_";
        if (tytuly && !etykiety)
            likeString += "0";
        else if (etykiety && !tytuly)
            likeString += "1";
        likeString += "%";

        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT `R00k_1_ID`,`R00_Warnings` FROM `" + this.NazwaStringRaportu + "` WHERE `R00_RowType` LIKE '" + likeString + "'", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            czytnik = komenda.ExecuteReader();
            while (czytnik.Read())
                powiazania.Rows.Add(new Object[] { czytnik[0].ToString(), czytnik[1].ToString() });
        }
        catch
        {
            Logger.WriteError("Problem z znalezieniem list gróp");
        }
        // Closed outside the try, so the reader is also released after a failed read.
        if (czytnik != null)
        {
            czytnik.Close();
            czytnik.Dispose();
        }

        return powiazania;
    }

    /// <summary>
    /// Builds a 400x100 progress window but does not show it, and returns its label and bar through
    /// the out parameters. The caller shows, updates, closes and disposes the window.
    /// </summary>
    private Form OknoPostepu(int maxValue, out Label outLabel, out VistaStyleProgressBar.ProgressBar outBar)
    {
        Form okno_postępu = new Form();
        okno_postępu.Size = new Size(400, 100);
        okno_postępu.StartPosition = FormStartPosition.Manual;
        // Centres vertically over the main form. For a main form with Top 100 and Bottom 700 this
        // gives 100 + 300 - 50 = 350; the horizontal position is computed the same way.
        okno_postępu.Top = Program.MainForm.Top + (Program.MainForm.Bottom - Program.MainForm.Top) / 2 - okno_postępu.Height / 2;
        okno_postępu.Left = Program.MainForm.Left + (Program.MainForm.Right - Program.MainForm.Left) / 2 - okno_postępu.Width / 2;
        RibbonPanel pasek = new RibbonPanel();
        okno_postępu.Controls.Add(pasek);
        pasek.Dock = DockStyle.Fill;
        VistaStyleProgressBar.ProgressBar pasek_postępu = new VistaStyleProgressBar.ProgressBar();
        pasek_postępu.Name = "ProgressBar";
        pasek.Controls.Add(pasek_postępu);
        pasek_postępu.Left = 10;
        pasek_postępu.Width = pasek.Width - 20;
        pasek_postępu.Height = 20;
        // Places the bar 40 pixels above the form's bottom edge: 100 - 40 - 20 = 40.
        pasek_postępu.Top = okno_postępu.Height - 40 - pasek_postępu.Height;
        pasek_postępu.MinValue = 0;

        // A positive count gives a determinate bar that the caller steps. Zero or a negative
        // count, such as the -1 passed by AktualizujWarunkiOgolneDlaGropy, switches to an animated
        // marquee because there is no known total.
        if (maxValue > 0)
        {
            pasek_postępu.MaxValue = maxValue;
            pasek_postępu.Value = 0;
        }
        else
        {
            pasek_postępu.MaxValue = 100;
            pasek_postępu.Styl = StylePaska.Marquee;
            pasek_postępu.Animate = true;
        }
        outBar = pasek_postępu;
        Label stringCommit = new Label();
        pasek.Controls.Add(stringCommit);
        stringCommit.Dock = DockStyle.Top;
        stringCommit.AutoSize = false;
        stringCommit.Width = pasek_postępu.Top - 5;
        stringCommit.TextAlign = ContentAlignment.MiddleCenter;
        // Caption comes from the language file under Other/_UpdateDataValue, with the key itself
        // as the fallback text.
        stringCommit.Text = Program.lang.ReadString("Other", "_UpdateDataValue", "_UpdateDataValue");
        stringCommit.BackColor = Color.Transparent;
        outLabel = stringCommit;

        // Fixed dialog without icon, taskbar entry or close box; the code that opened it closes it
        // when the work ends.
        okno_postępu.TopLevel = true;
        okno_postępu.ShowIcon = false;
        okno_postępu.ShowInTaskbar = false;
        okno_postępu.ControlBox = false;
        okno_postępu.FormBorderStyle = FormBorderStyle.FixedDialog;


        return okno_postępu;
    }

    /// <summary>
    /// Re-formats chosen columns of every measurement row and recomputes every row. For a row whose
    /// type has five characters and starts with 'P', each non-empty value gets the column's default
    /// unit appended and is converted. opcje[0] is passed as the rounding and opcje[1] as the
    /// target unit, so each column needs at least two options. Every row, titles included, then
    /// goes through WyliczWynik(ID, "ALL").
    /// </summary>
    public void RefreszValueInKolumn(DataStorage listaKolumn)
    {
        Label stringCommit;
        VistaStyleProgressBar.ProgressBar pasek_postępu;
        // The bar's maximum is the row count. Show with an owner opens the window modeless above
        // the main form, so the loop below keeps running.
        Form okno_postępu = OknoPostepu(this.listaPowiazan.Count, out stringCommit, out pasek_postępu);
        okno_postępu.Show(Program.MainForm);



        string rowType = "";
        string valueWstaw = "";
        int IDwiersza = -1;
        for (int i = 0; i < this.listaPowiazan.Count; i++)
        {
            IDwiersza = this.listaPowiazan[i];
            // The type is read through the cache; titles skip the column loop but are still
            // recomputed below.
            rowType = this.ValueNeed("R00_RowType", i);
            if (rowType.Length == 5 && rowType[0]=='P')
            {
                for (int j = 0; j < listaKolumn.Count; j++)
                {
                    string kolumna = listaKolumn.CellName(j);
                    string[] opcje = listaKolumn.CellOpcje(j).ToArray();
                    string value = this.ValueNeed(kolumna, i);
                    if (value.Length > 0)
                    {
                        Raport.DajWartoscWJednosceSpecjalnej(value + " " + this.JednostkiKolumn.Cell(kolumna), opcje[1], opcje[0], out valueWstaw);
                        // runWyliczaj is false, so the row is recomputed once after all its
                        // columns instead of once per column. Each call still adds its own save
                        // point and removes the row from the cache, so the next ValueNeed reads
                        // the stored value.
                        this.WstawPoleTekstoweSQL(IDwiersza.ToString(), i, kolumna, valueWstaw, false);
                    }
                }
            }
            WyliczWynik(IDwiersza.ToString(), "ALL");
            // With MaxValue equal to the row count, the last value set is count - 1.
            pasek_postępu.Value = i;

        }
        okno_postępu.Close();
        okno_postępu.Dispose();
    }

    /// <summary>
    /// Deletes the temporary diagram folder filled by PrzygotujSchematyDoDruku, files included. The
    /// folder path is the same for every report instance. The stored data and cache are then
    /// released.
    /// </summary>
    public void Dispose()
    {
        if (Directory.Exists(Path.Combine(Path.GetTempPath(), "RalneNex_tmp")))
            Directory.Delete(Path.Combine(Path.GetTempPath(), "RalneNex_tmp"), true);

        if (this.Dane != null)
        {
            this.Dane.Dispose();
            this.Dane = null;
        }

        if (this.cache != null)
        {
            this.cache.Clear();
            this.cache = null;
        }

        // Only the reference is cleared; the connection is neither closed nor disposed here.
        if (this._Connection != null)
            _Connection = null;
    }

    /// <summary>
    /// Odczytuje wszystkie dane z tabeli.
    /// </summary>
    /// <param name="raport">Raport z ktorego pobrac dane</param>
    /// <param name="connection">Połączenie</param>
    /// <param name="obiektCofniec">Menager obiektu cofniec</param>
    /// <param name="tabelaOut">Tabela wyjściowa, gdyby funkcja się nie powiodła to zwróci pustą tabele o pustej nazwie</param>
    /// <param name="dane">Dane statyczne raportu</param>
    /// <returns></returns>
    public static bool DajDaneRaportu(EnumRaportow raport, ref OleDbConnection connection,ref SavePointObjeckt obiektCofniec, out System.Data.DataTable tabelaOut, out DataStorage dane, out Dictionary<string,string> listaSchematow)
    {
        // The outputs are created before the query, so a failed read still returns an empty table
        // named after the report and an empty diagram map. On success the whole table is read in
        // R00_Grupa, R00_idLP order, the order listaPowiazan uses. PrzygotujSchematyDoDruku then
        // writes the diagrams to temporary PNG files.
        dane = new DataStorage();
        tabelaOut = new System.Data.DataTable(Enum.GetName(typeof(EnumRaportow), raport));
        listaSchematow = new Dictionary<string, string>();
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT * FROM `" + Enum.GetName(typeof(EnumRaportow), raport) + "` ORDER BY `R00_Grupa`,`R00_idLP`", connection, obiektCofniec.DajAktualnySavePoint());
            OleDbDataAdapter adaptor = new OleDbDataAdapter(komenda);
             adaptor.Fill(tabelaOut);
            adaptor.Dispose();
            komenda.Dispose();
            listaSchematow = PrzygotujSchematyDoDruku(raport,ref connection,ref obiektCofniec);
            
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Błąd przy wczytaniu zawartośći tabeli:" + Enum.GetName(typeof(EnumRaportow), raport) + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
            return false;
        }
    }
    /// <summary>
    /// Loads this report's free-form data from GLOBALNE into a new Dane. In GLOBALNE each row
    /// carries a name, a value and the report name in R00_DataType. Returns false after logging and
    /// showing an error, and closes the reader on both paths.
    /// </summary>
    protected bool WczytajDane()
    {
        OleDbDataReader czytnik = null;
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT * FROM `GLOBALNE` WHERE `R00_DataType`='" + this.NazwaStringRaportu + "'", this._Connection);
            if (ObiektCofniec != null)
                komenda.Transaction = this.ObiektCofniec.DajAktualnySavePoint();
            czytnik = komenda.ExecuteReader();

            this.Dane = new DataStorage();
            while (czytnik.Read())
                this.Dane.AddCell(czytnik["R00_Name"].ToString(), czytnik["R00_Dane"].ToString());

            czytnik.Close();
            czytnik.Dispose();
            czytnik = null;
            komenda.Dispose();
            return true;
        }
        catch (Exception ex)
        {
            if (czytnik != null)
            {
                czytnik.Close();
                czytnik.Dispose();
                czytnik = null;
            }
            Logger.WriteError("Błąd przy wczytaniu zawartośći tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorReadDataFromTable", "ErrorReadDataFromTable"));
            return false;
        }
    }
    /// <summary>
    /// The full save adds a save point and marks the document as modified.
    /// </summary>
    public void ZapiszDane()
    {
        ZapiszDane(false);
    }
    /// <summary>
    /// Rewrites this report's GLOBALNE rows. All of them are deleted, then one row is inserted per
    /// non-empty cell of Dane, so a cell cleared to "" disappears from the table. fastSave skips
    /// the save point and the Modified flag. A failed insert is logged, the other cells are still
    /// inserted, and one error message follows at the end.
    /// </summary>
    public void ZapiszDane(bool fastSave)
    {
        bool blad = false;
        try
        {
            // The undo label joins the language string with the report's display name from
            // OpcjeKolumn.
            if (!fastSave)
                this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "Undochange", "Save " + this.NazwaStringRaportu) + Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, this.NazwaStringRaportu, ""));
            // The delete runs even with fastSave, inside the current save-point transaction when
            // there is one.
            OleDbCommand komenda = new OleDbCommand("DELETE FROM `GLOBALNE` WHERE (`R00_DataType`='" + this.NazwaStringRaportu + "')", this._Connection);
            if (ObiektCofniec != null)
                komenda.Transaction = this.ObiektCofniec.DajAktualnySavePoint();
            komenda.ExecuteNonQuery();

            for (int i = 0; i < this.Dane.Count; i++)
            {
                try
                {
                    if (this.Dane.Cell(i).Length > 0)
                    {
                        // These values use parameters. OleDb binds them by position, so the Add
                        // calls must follow the order of the placeholders in the VALUES list.
                        komenda = new OleDbCommand("INSERT INTO `GLOBALNE` (`R00_Name`,`R00_Dane`,`R00_DataType`) VALUES (@R00_Name,@R00_Dane,@R00_DataType)", this._Connection);
                        komenda.Parameters.Add("@R00_Name", OleDbType.VarChar, 255);
                        komenda.Parameters["@R00_Name"].Value = this.Dane.CellName(i);
                        // LongVarWChar lets R00_Dane hold text longer than the 255-character
                        // VarChar fields.
                        komenda.Parameters.Add("@R00_Dane", OleDbType.LongVarWChar);
                        komenda.Parameters["@R00_Dane"].Value = this.Dane.Cell(i);
                        komenda.Parameters.Add("@R00_DataType", OleDbType.VarChar, 255);
                        komenda.Parameters["@R00_DataType"].Value = this.NazwaStringRaportu;
                        if (ObiektCofniec != null)
                            komenda.Transaction = this.ObiektCofniec.DajAktualnySavePoint();
                        komenda.ExecuteNonQuery();
                    }
                    komenda.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy zapisie danych do tabeli:" + this.NazwaStringRaportu + " dana '" + this.Dane.CellName(i) + "'='" + this.Dane.Cell(i) + "\nMESSAGE:" + ex.Message);
                    blad = true;
                }
            }
            if (blad)
                MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            if (!fastSave)
                Program.MainForm.protokol.Modified = true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie danych do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
        }
    }
    /// <summary>
    /// Funkcja dodaje nowy tytuł do tabeli.
    /// </summary>
    /// <param name="showOptions">Czy do tytułu dopisywane są warunki pomiaru</param>
    /// <returns>true jesli sie uda i false jesli nie</returns>
    public bool DodajTytulSQL(string tytul, DateTime? dataBadania, bool showOptions, DataStorage dane, bool manual, int styl,int typSieci)
    {
        // Appends a title row at position 0 of a new group numbered one above the current maximum.
        // When showOptions is set and dane is given, it builds R00_Const from each field's label
        // with "%%" replaced by the field's value, followed by the network-type label. R00_Cell
        // always receives typSieci.
        try
        {
            StringBuilder warunekDoDruku=null;
            if (showOptions && dane != null)
            {
                warunekDoDruku = new StringBuilder();
                for (int i = 0; i < dane.Count; i++)
                {
                    string etykietaPola = dane.CellName(i);
                    // Drops the first four characters of the field name, so a field named R00_Ra
                    // looks up the label Etykieta_Ra. Fields without a label are left out of the
                    // text.
                    etykietaPola = etykietaPola.Remove(0, 4);
                    etykietaPola = Program.lang.ReadString("Informacje_Ogolne", "Etykieta_" + etykietaPola, null);
                    if (etykietaPola != null)
                        warunekDoDruku.Append(etykietaPola.Replace("%%", dane.Cell(i))+" ");
                }
                // TypyObwodow is indexed by typSieci, so typSieci must be a valid index into it.
                warunekDoDruku.Append(Program.lang.ReadString("Informacje_Ogolne", "labelTypSieci", "") + " " + classFrmR3Czesciowy.TypyObwodow[typSieci] + " ");
            }

            if (dane == null)
                dane = new DataStorage();

            dane.AddOrEditCell("R00_Cell",typSieci.ToString());

            // R00_Name holds only spaces and newlines, so listaWysokosci can size the row. It gets
            // one line normally, and two (space, newline, space) when options or a next-test date
            // are shown.
            string nazwa = " ";
            int ilosc = 1;
            if (showOptions || dataBadania.HasValue)
                ilosc++;
            for (int i = 1; i < ilosc; i++)
                nazwa += "\n ";

            // The next-test date goes into the condition text after a separating space, and into
            // R00_Symbol as a short date in the current culture.
            if (dataBadania.HasValue)
            {
                if (warunekDoDruku == null)
                    warunekDoDruku = new StringBuilder();
                if (warunekDoDruku.Length > 0)
                    warunekDoDruku.Append(" ");
                warunekDoDruku.Append(Program.lang.ReadString("Informacje_Ogolne", "labelDataKolejnegoBadania", "!!!") + dataBadania.Value.ToShortDateString());
            }

            //generowanie typu ze stylem
            string rowType = "T";
            if (manual)
                rowType += "M";
            else
                rowType += "A";
            // Title row type is 'T', then 'M' for manual or 'A' for automatic, then the style
            // number and "00"; manual style 1 gives "TM100". ListaGropNeed filters on the third
            // character, and EdytujTytulSQL replaces it.
            rowType += styl.ToString() + "00";


            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajTytul", "DodajTytul") + ": " + tytul);
            // On an empty table MAX returns DBNull, whose text is empty, so int.Parse throws and
            // grupa becomes 0. The new title then opens group 1.
            OleDbCommand komenda = new OleDbCommand("SELECT MAX(`R00_Grupa`) FROM `" + this.NazwaStringRaportu + "`", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int grupa = 1;
            try
            {
                grupa = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {
                grupa = 0;
            }
            // Column names and values are appended in the same order: the dane fields, then
            // R00_Bank, R00_Const, R00_Symbol and R00_Name. Each is guarded by the same condition
            // in both halves, so the two lists stay aligned.
            StringBuilder sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_Grupa`,`R00_idLP`,`R00_RowType`,`R00_Warnings`");
            if (dane != null)
            {
                for (int i = 0; i < dane.Count; i++)
                    sql.Append(",`" + dane.CellName(i) + "`");
            }
            if (showOptions)
                sql.Append(",`R00_Bank`");
            if (warunekDoDruku != null)
                sql.Append(",`R00_Const`");
            if (dataBadania.HasValue)
                sql.Append(",`R00_Symbol`");
            // nazwa is never null at this point, so R00_Name is always written.
            if (nazwa != null)
                sql.Append(",`R00_Name`");
            // The title goes to group MAX + 1 at position 0, with its text stored in R00_Warnings.
            sql.Append(") VALUES (" + (grupa + 1) + ",0,'" + rowType + "','" + ZabezpieczTekst(tytul) + "'");
            if (dane != null)
            {
                for (int i = 0; i < dane.Count; i++)
                    sql.Append(",'" + ZabezpieczTekst(dane.Cell(i)) + "'");
            }
            if (showOptions)
                sql.Append(",1");
            if (warunekDoDruku != null)
                sql.Append(",'" + ZabezpieczTekst(warunekDoDruku.ToString()) + "'");
            if (dataBadania.HasValue)
                sql.Append(",'" + dataBadania.Value.ToShortDateString() + "'");
            if (nazwa != null)
                sql.Append(",'" + nazwa + "'");
            sql.Append(")");
            // The command that read the maximum is reused for the insert, in the same transaction.
            komenda.CommandText = sql.ToString();
            komenda.ExecuteNonQuery();
            komenda.Dispose();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie tytułu do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            // Reached for any exception in the method, after the error has been logged and shown.
            this.ObiektCofniec.Cofnij();
        }
            return false;
    }

    /// <summary>
    /// Wstawia tytuł w wybrane miejsce tabeli. Reszta parametów jak w DodajTytulSQL
    /// </summary>
    public bool WstawTytulSQL(string tytul, DateTime? dataBadania, bool showOptions, DataStorage dane, bool manual, int _idLp, int _Grupa, int styl,int typSieci)
    {
        // Inserts a title that starts a new group at the given place. With _idLp above 0, group
        // _Grupa is split: later groups move up by one, rows of _Grupa from _idLp on move into
        // group _Grupa + 1 renumbered from 1, and the title goes to position 0 there. With _idLp
        // at or below 0, groups from _Grupa on move up and the title opens a new group _Grupa in
        // front of them.
        try
        {
            StringBuilder warunekDoDruku=null;
            if (showOptions && dane != null)
            {
                warunekDoDruku = new StringBuilder();
                for (int i = 0; i < dane.Count; i++)
                {
                    string etykietaPola = Program.lang.ReadString("Informacje_Ogolne", "Etykieta_" + dane.CellName(i).Remove(0, 4), null);
                    if (etykietaPola != null)
                        warunekDoDruku.Append(etykietaPola.Replace("%%", dane.Cell(i))+" ");
                }
                warunekDoDruku.Append(Program.lang.ReadString("Informacje_Ogolne", "labelTypSieci", "") + classFrmR3Czesciowy.TypyObwodow[typSieci]);
            }

            if (dane == null)
                dane = new DataStorage();

            dane.AddOrEditCell("R00_Cell", typSieci.ToString());

            string nazwa = " ";
            int ilosc = 1;
            if (showOptions || dataBadania.HasValue)
                ilosc++;
            for (int i = 1; i < ilosc; i++)
                nazwa += "\n ";

            if (dataBadania.HasValue)
            {
                if (warunekDoDruku == null)
                    warunekDoDruku = new StringBuilder();
                if (warunekDoDruku.Length > 0)
                    warunekDoDruku.Append(" ");
                warunekDoDruku.Append(Program.lang.ReadString("Informacje_Ogolne", "labelDataKolejnegoBadania", "!!!") + dataBadania.Value.ToShortDateString());
            }

            //generowanie typu ze stylem
            string rowType = "T";
            if (manual)
                rowType += "M";
            else
                rowType += "A";
            rowType += styl.ToString() + "00";

            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajTytul", "DodajTytul") + ": " + tytul);
            StringBuilder sql;

            if (_idLp > 0)
            {
                // Frees number _Grupa + 1 before rows are moved into it. The >= variant below
                // frees number _Grupa itself.
                sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_Grupa`=`R00_Grupa`+1 WHERE (`R00_Grupa`>" + _Grupa + ")");
            }
            else
            {
                sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_Grupa`=`R00_Grupa`+1 WHERE (`R00_Grupa`>=" + _Grupa + ")");
            }
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();
            if (_idLp > 0)
            {
                // Example: with _Grupa 3 and _idLp 4, rows 4, 5, 6 of group 3 become rows 1, 2, 3
                // of group 4, since 4 - (4 - 1) = 1. Rows 1 to 3 stay in group 3.
                sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=`R00_idLp`-" + (_idLp - 1) + ",`R00_Grupa`=" + (_Grupa + 1) + " WHERE ((`R00_Grupa`="+_Grupa+")AND(`R00_idLP`>="+_idLp+"))");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
            }
            
            sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_Grupa`,`R00_idLP`,`R00_RowType`,`R00_Warnings`");
            // dane is never null by this point, so, unlike DodajTytulSQL, these loops need no null
            // check.
            for (int i = 0; i < dane.Count; i++)
                sql.Append(",`" + dane.CellName(i) + "`");
            if (showOptions)
                sql.Append(",`R00_Bank`");
            if (warunekDoDruku != null)
                sql.Append(",`R00_Const`");
            if (dataBadania.HasValue)
                sql.Append(",`R00_Symbol`");
            if (nazwa != null)
                sql.Append(",`R00_Name`");
            if (_idLp > 0)
                sql.Append(") VALUES (" + (_Grupa + 1) + ",");
            else
                sql.Append(") VALUES (" + _Grupa + ",");
            sql.Append("0,'" + rowType + "','" + ZabezpieczTekst(tytul) + "'");
            for (int i = 0; i < dane.Count; i++)
                sql.Append(",'" + ZabezpieczTekst(dane.Cell(i)) + "'");
            if (showOptions)
                sql.Append(",1");
            if (warunekDoDruku != null)
                sql.Append(",'" + ZabezpieczTekst(warunekDoDruku.ToString()) + "'");
            if (dataBadania.HasValue)
                sql.Append(",'" + dataBadania.Value.ToShortDateString() + "'");
            if (nazwa != null)
                sql.Append(",'" + nazwa + "'");
            sql.Append(")");
            komenda.CommandText = sql.ToString();
            komenda.ExecuteNonQuery();
            // Group and position numbers of existing rows have changed, so the cache and the index
            // lists are rebuilt.
            cache.Clear();
            LoadPowiazaniaIndexToID();
            komenda.Dispose();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie tytułu do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
        }
        return false;
    }

    /// <summary>
   	/// Edytowanie tytułu. Parametry takie same jak w DodajTytulSQL oraz id wskazujący na edytowany element
   	/// </summary>
    public bool EdytujTytulSQL(string tytul, DateTime? dataBadania, bool showOptions, DataStorage dane, int styl, string id,int typSieci)
    {
        // Rewrites an existing title row by ID: text, style, dane fields, R00_Cell and the four
        // option columns. Every option column is written even when unused: R00_Bank becomes null,
        // and R00_Const and R00_Symbol become empty text, so switching options off clears the old
        // values. The manual or automatic flag inside R00_RowType is kept.
        try
        {
            StringBuilder warunekDoDruku=null;
            if (showOptions && dane != null)
            {
                warunekDoDruku = new StringBuilder();
                for (int i = 0; i < dane.Count; i++)
                {
                    string etykietaPola = Program.lang.ReadString("Informacje_Ogolne", "Etykieta_" + dane.CellName(i).Remove(0, 4), null);
                    if (etykietaPola != null)
                        warunekDoDruku.Append(etykietaPola.Replace("%%", dane.Cell(i))+" ");
                }
                warunekDoDruku.Append(Program.lang.ReadString("Informacje_Ogolne", "labelTypSieci", "") + " " + classFrmR3Czesciowy.TypyObwodow[typSieci] + " ");
            }

            string nazwa = " ";
            int ilosc = 1;
            if (showOptions || dataBadania.HasValue)
                ilosc++;
            for (int i = 1; i < ilosc; i++)
                nazwa += "\n ";

            if (dataBadania.HasValue)
            {
                if (warunekDoDruku == null)
                    warunekDoDruku = new StringBuilder();
                if (warunekDoDruku.Length > 0)
                    warunekDoDruku.Append(" ");
                warunekDoDruku.Append(Program.lang.ReadString("Informacje_Ogolne", "labelDataKolejnegoBadania", "!!!") + dataBadania.Value.ToShortDateString());
            }

            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "EdytujTytul", "DodajTytul") + ": " + tytul);

            StringBuilder sql = new StringBuilder("SELECT `R00_RowType` FROM `" + this.NazwaStringRaportu + "` WHERE `R00k_1_ID`=" + id);
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            // Replaces only the third character of the stored type with the first digit of styl,
            // so "TA100" with styl 2 becomes "TA200". A missing row makes ExecuteScalar return
            // null, the call throws, and the method ends in Cofnij.
            sql = new StringBuilder(komenda.ExecuteScalar().ToString());
            sql[2] = styl.ToString()[0];
            string rowtype = sql.ToString();

            if (dane == null)
                dane = new DataStorage();
            dane.AddCell("R00_Cell", typSieci.ToString());
            sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_RowType`='" + rowtype + "',`R00_Warnings`='" + ZabezpieczTekst(tytul) + "'");
            for (int i = 0; i < dane.Count; i++)
                sql.Append(",`" + dane.CellName(i) + "`='" + ZabezpieczTekst(dane.Cell(i)) + "'");
            if (showOptions)
                sql.Append(",`R00_Bank`=1");
            else
                sql.Append(",`R00_Bank`=null ");
            if (warunekDoDruku != null)
                sql.Append(",`R00_Const`='" + ZabezpieczTekst(warunekDoDruku.ToString()) + "'");
            else
                sql.Append(",`R00_Const`=''");
            if (dataBadania.HasValue)
                sql.Append(",`R00_Symbol`='" + dataBadania.Value.ToShortDateString() + "'");
            else
                sql.Append(",`R00_Symbol`=''");
            if (nazwa != null)
                sql.Append(",`R00_Name`='" + nazwa + "'");
            else
                sql.Append(",`R00_Name`=''");
            sql.Append(" WHERE `R00k_1_ID`=" + id);
            komenda.CommandText = sql.ToString();
            komenda.ExecuteNonQuery();
            // Only the cache is cleared: the row keeps its ID and position, so listaPowiazan still
            // maps correctly.
            this.cache.Clear();
            komenda.Dispose();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie tytułu do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            cache.Clear();
        }
        return false;
    }



    /// <summary>
    /// Applies shared field values to a whole group. It writes them plus R00_Cell to the title row,
    /// then writes them without R00_Cell to every measurement row. If the title's R00_Bank is 1 it
    /// regenerates R00_Const, then appends the next-test date from R00_Symbol. Finally it
    /// recomputes every measurement row under a marquee window, all on one command in the current
    /// save-point transaction.
    /// </summary>
    public void AktualizujWarunkiOgolneDlaGropy(string _Grupa, DataStorage daneConst, int typSieci)
    {
        try
        {
            StringBuilder sql = new StringBuilder();
            OleDbCommand komenda = new OleDbCommand();
            komenda.Connection = this._Connection;
            komenda.Transaction = this.ObiektCofniec.DajAktualnySavePoint();
            sql.Append("UPDATE `" + this.NazwaStringRaportu + "` SET ");
            // daneConst is changed in place: R00_Cell is set here and deleted further down. A
            // caller passing its own DataStorage finds it without R00_Cell afterwards.
            if (daneConst == null)
                daneConst = new DataStorage();
            daneConst.AddOrEditCell("R00_Cell", typSieci.ToString());
            string jednostka, zaokraglenie;
            for (int i = 0; i < daneConst.Count; i++)
            {
                string cell = daneConst.Cell(i);
                jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(i),"");
                zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(i), "-1");
                // Converts only when the column has both a unit and a rounding; a failed
                // conversion, such as a value in a different unit, falls back to the text as
                // given. Example: "1500 Ω" in a column with unit kΩ and rounding 2 is stored as
                // "1.50", without the unit and with the culture's decimal separator.
                if (jednostka.Length > 0 && zaokraglenie != "-1" && !Raport.DajWartoscWJednosceSpecjalnej(cell,true, jednostka, zaokraglenie, out cell))
                    cell = daneConst.Cell(i);
                if (cell != null)
                {
                    if (i > 0)
                        sql.Append(",");
                    sql.Append("`" + daneConst.CellName(i) + "`='" + ZabezpieczTekst(cell) + "'");
                }
            }
            // Title rows are the rows at position 0 of the group.
            sql.Append(" WHERE `R00_Grupa`=" + _Grupa + " AND `R00_idLP`=0");
            komenda.CommandText = sql.ToString();
            komenda.ExecuteNonQuery();

            sql = new StringBuilder();
            // R00_Cell is removed so that the measurement rows do not receive the network type. It
            // is also absent from the label loop further down.
            daneConst.DeleteField("R00_Cell");
            for (int i = 0; i < daneConst.Count; i++)
            {
                string cell = daneConst.Cell(i);
                jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(i), "");
                zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(i), "-1");
                if (jednostka.Length > 0 && zaokraglenie != "-1" && !Raport.DajWartoscWJednosceSpecjalnej(cell, true, jednostka, zaokraglenie, out cell))
                    cell = daneConst.Cell(i);
                if (cell != null)
                {
                    if (i > 0)
                        sql.Append(",");
                    sql.Append("`" + daneConst.CellName(i) + "`='" + ZabezpieczTekst(cell) + "'");
                }
            }
            // Skipped when nothing is left after removing R00_Cell, so no UPDATE is run with an
            // empty SET list.
            if (sql.Length > 0)
            {
                sql.Insert(0, "UPDATE `" + this.NazwaStringRaportu + "` SET ");
                sql.Append(" WHERE `R00_Grupa`=" + _Grupa + " AND `R00_idLP`>0");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
            }

            StringBuilder warunekDoDruku = null;
            bool autoGenerowanieWarunekow = false;
            komenda.CommandText = "SELECT `R00_Bank` FROM `" + this.NazwaStringRaportu + "` WHERE ((`R00_Grupa`=" + _Grupa + ") AND (`R00_idLP`=0))";
            try
            {
                // A missing title row makes ExecuteScalar return null, which throws here and is
                // ignored. A NULL R00_Bank reads as empty text. In both cases no automatic text is
                // built.
                autoGenerowanieWarunekow = komenda.ExecuteScalar().ToString()=="1" ? true : false;
            }
            catch
            { // nie ma sprawy bo wtedy nie zrobi sie podglad
            }
            if (autoGenerowanieWarunekow && daneConst!=null)
            {
                warunekDoDruku = new StringBuilder();
                // For report R10 the field Ra uses the label key Etykieta_RaR10; every other
                // field, and every other report, uses the plain Etykieta_ key.
                if (this.NazwaEnumRaportu == EnumRaportow.R10)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        string etykietaPola = daneConst.CellName(i).Remove(0, 4);
                        if (etykietaPola == "Ra")
                            etykietaPola = "RaR10";
                        etykietaPola = Program.lang.ReadString("Informacje_Ogolne", "Etykieta_" + etykietaPola, null);
                        if (etykietaPola != null)
                            warunekDoDruku.Append(etykietaPola.Replace("%%", daneConst.Cell(i)) + " ");
                    }
                }
                else
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        string etykietaPola = Program.lang.ReadString("Informacje_Ogolne", "Etykieta_" + daneConst.CellName(i).Remove(0, 4), null);
                        if (etykietaPola != null)
                            warunekDoDruku.Append(etykietaPola.Replace("%%", daneConst.Cell(i)) + " ");
                    }
                }
                warunekDoDruku.Append(Program.lang.ReadString("Informacje_Ogolne", "labelTypSieci", "") + " " + classFrmR3Czesciowy.TypyObwodow[typSieci] + " ");
            }

            DateTime? dataBadania=null;
            komenda.CommandText = "SELECT `R00_Symbol` FROM `" + this.NazwaStringRaportu + "` WHERE ((`R00_Grupa`=" + _Grupa + ") AND (`R00_idLP`=0))";
            try
            {
                // A title's R00_Symbol holds the next-test date as written by ToShortDateString.
                // DateTime.Parse reads it back in the current culture, and anything it cannot
                // parse means "no date".
                dataBadania = DateTime.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            { 
                // nie bylo daty kolejnego badnia
                dataBadania=null;
            }
            
            if (dataBadania.HasValue)
            {
                if (warunekDoDruku == null)
                    warunekDoDruku = new StringBuilder();
                if (warunekDoDruku.Length > 0)
                    warunekDoDruku.Append(" ");
                warunekDoDruku.Append(Program.lang.ReadString("Informacje_Ogolne", "labelDataKolejnegoBadania", "!!!") + dataBadania.Value.ToShortDateString());
            }
            // R00_Const is overwritten only when there is new text, so a group without automatic
            // text or a date keeps its previous condition.
            if (warunekDoDruku != null && warunekDoDruku.Length > 0)
            {
                komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_Const`='" + ZabezpieczTekst(warunekDoDruku.ToString()) + "' WHERE ((`R00_Grupa`=" + _Grupa + ") AND (`R00_idLP`=0))";
                komenda.ExecuteNonQuery();
            }


            //wyliczam wynik
            sql = new StringBuilder("SELECT `R00k_1_ID` FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Grupa + " AND `R00_idLP`>0)");
            komenda.CommandText = sql.ToString();
            OleDbDataReader czytnik = komenda.ExecuteReader();
            Form okno_postępu = null;
            Label stringCommit;
            VistaStyleProgressBar.ProgressBar pasek_postępu;
            okno_postępu = OknoPostepu(-1, out stringCommit, out pasek_postępu);
            okno_postępu.Show(Program.MainForm);
            okno_postępu.Refresh();
            #region wyliczanie
            while (czytnik.Read())
            {
                // Each row's cache entry is dropped before it is recomputed, so no copy of the row
                // from before the update is served.
                Object obiekt = czytnik["R00k_1_ID"];
                if (obiekt != null)
                {
                    // czyszcze cache dla tego pomiaru aby dane byly na bierząco
                    if (cache.ContainsKey(int.Parse(obiekt.ToString())))
                        cache.Remove(int.Parse(obiekt.ToString()));

                    //wyliczam nowe dane do warunku
                    this.WyliczWynik(obiekt.ToString(), "ALL");
                    // Processes pending window messages between rows, so the marquee keeps
                    // animating and the window repaints during the loop.
                    Application.DoEvents();
                }
            }
            #endregion
            czytnik.Close();
            czytnik.Dispose();
            komenda.Dispose();
            // The whole cache is cleared after recomputation, so no row read during it stays
            // cached.
            cache.Clear();
            Program.MainForm.protokol.Modified = true;
            if (okno_postępu != null)
            {
                okno_postępu.Close();
                okno_postępu.Dispose();
                okno_postępu = null;
            }
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie tytułu do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
        }
    }

    /// <summary>
    /// Inserts ilosc manual rows of type "PM000" at position _idLP of group _Gupa, after moving
    /// every row at or after that position down by ilosc. Example: _idLP 3 and ilosc 2 move rows 3,
    /// 4, 5 to 5, 6, 7 and create rows 3 and 4, both with the daneConst values. No WyliczWynik call
    /// follows.
    /// </summary>
    public bool DodajPomiarManualnieSQL(int _idLP, int _Gupa, DataStorage daneConst, int ilosc)
    {
        try
        {
            string rowType = "P";
            rowType += "M";
            rowType += "000";
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            StringBuilder sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=`R00_idLP`+" + ilosc + " WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`>=" + _idLP + "))");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();

            for (int i = 0; i < ilosc; i++)
            {
                sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_idLP`,`R00_Grupa`,`R00_RowType`");
                if (daneConst != null)
                {
                    for (int j = 0; j < daneConst.Count; j++)
                        sql.Append(",`" + daneConst.CellName(j) + "`");
                }
                // New rows take positions _idLP, _idLP + 1 and so on, in loop order.
                sql.Append(") VALUES (" + (_idLP + i) + "," + _Gupa + ",'" + rowType + "'");
                if (daneConst != null)
                {
                    for (int j = 0; j < daneConst.Count; j++)
                    {
                        string opcja = Program.OpcjeKolumn.ReadSubSectionStringExactValue(this.NazwaStringRaportu, "kolumny", daneConst.CellName(j), "datatype", "");
                        // Integer columns get a bare number or SQL null. Empty or non-numeric text
                        // becomes null, and the number is printed with InvariantCulture so no
                        // culture-specific characters reach the SQL.
                        if (opcja == "int")
                        {
                            int liczbaInt;
                            if (daneConst.Cell(j) == "")
                                sql.Append(",null");
                            else if (int.TryParse(daneConst.Cell(j), out liczbaInt))
                                sql.Append("," + liczbaInt.ToString(CultureInfo.InvariantCulture));
                            else
                                sql.Append(",null");
                        }
                        else
                        {
                            string jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(j));
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(j));
                            String cell = daneConst.Cell(j);
                            // Other columns are converted to the column's unit and rounding with a
                            // unit check; on failure the text is stored as given.
                            if (!Raport.DajWartoscWJednosceSpecjalnej(cell,true, jednostka, zaokraglenie, out cell))
                                cell = daneConst.Cell(j);
                            sql.Append(",'" + ZabezpieczTekst(cell) + "'");
                        }
                    }
                }
                sql.Append(")");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
            }
            komenda.Dispose();
            // Positions of existing rows shifted, so the cache and the index lists are rebuilt.
            cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru manualnego do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            cache.Clear();
            LoadPowiazaniaIndexToID();
        }
        return false;
    }

    /// <summary>
    /// Increments the number at the end of a symbol: "P12" gives "P13" and "A9" gives "A10". The
    /// trailing digits are found by walking back while Char.IsNumber holds. Leading zeros are lost,
    /// so "B007" gives "B8". With no trailing digits, or digits int cannot hold, the symbol is
    /// returned unchanged; null or empty input returns null.
    /// </summary>
    public string NowySymbol(string symbol)
    {
        if (symbol == null || symbol.Length == 0)
            return null;
        int i = symbol.Length;
        for (; (i - 1) >= 0 && Char.IsNumber(symbol, i - 1); i--) { }
        string podciag = symbol.Substring(0, i);
        string liczba = symbol.Substring(i);
        int liczbaInt = 0;
        if (int.TryParse(liczba, out liczbaInt))
            symbol = podciag + (liczbaInt + 1).ToString();
        return symbol;
    }

    /// <summary>
    /// Dodaje nowe pomiary manualne na końcu grupy
    /// </summary>
    /// <returns>Zwraca ID ostatniego pomiaru lub -1 w razie niepowodzenia</returns>
    public int DodajPomiarManualnieNaKoncuSQL(int _Gupa, DataStorage daneConst, int ilosc, bool autoSymbol)
    {
        // Appends ilosc manual rows after the group's highest position and returns the table's
        // largest R00k_1_ID afterwards, taken as the last new row's ID, or -1 on failure. With
        // autoSymbol, each new row's R00_Symbol is the previous one passed through NowySymbol,
        // starting from the group's last row: last symbol "G5" and ilosc 3 give "G6", "G7", "G8".
        try
        {
            int maxLength;
            // MAXTEXT holds "255", so maxLength is 255; the fallback only covers a failed parse.
            if (!int.TryParse(Raport.MAXTEXT, out maxLength))
                maxLength = 255;

            string rowType = "P";
            rowType += "M";
            rowType += "000";
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu sie chyba nie trzeba bawic bo dane zawsze na koncu tabeli
            StringBuilder sql = new StringBuilder("SELECT MAX(`R00_idLP`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int lp = 0;
            try
            {
                // An empty group returns DBNull, the parse throws and lp stays 0, so numbering
                // starts at 1.
                lp = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {

            }

            //przygotowywanie miejsca na automatyczne wpisywanie symbolu punktu pomiarowego
            string valueSymbol = null;
            // An empty group (lp 0) has no last symbol to continue from.
            if (autoSymbol && lp > 0)
            {
                komenda.CommandText = "SELECT `R00_Symbol` FROM `" + this.NazwaStringRaportu + "` WHERE ((`R00_Grupa`=" + _Gupa + ") AND (`R00_idLp`=" + lp + "))";
                try
                {
                    valueSymbol = komenda.ExecuteScalar().ToString();
                }
                catch
                {
                    valueSymbol = null;
                }
            }

            // New rows take positions lp + 1 to lp + ilosc.
            for (int i = 1; i <= ilosc; i++)
            {
                sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_idLP`,`R00_Grupa`,`R00_RowType`");
                if (valueSymbol != null)
                {
                    // The symbol advances once per new row, before that row's column list is
                    // built. daneConst must be non-null whenever a symbol is carried over, and the
                    // caller's DataStorage keeps the last symbol written.
                    valueSymbol = NowySymbol(valueSymbol);
                    if (valueSymbol != null)
                        daneConst.AddOrEditCell("R00_Symbol", valueSymbol);
                }
                if (daneConst != null)
                {
                    for (int j = 0; j < daneConst.Count; j++)
                        sql.Append(",`" + daneConst.CellName(j) + "`");
                }
                sql.Append(") VALUES ('" + (lp + i) + "','" + _Gupa + "','" + rowType + "'");
                if (daneConst != null)
                {
                    for (int j = 0; j < daneConst.Count; j++)
                    {
                        string cell = daneConst.Cell(j);
                        string opcja = Program.OpcjeKolumn.ReadSubSectionStringExactValue(this.NazwaStringRaportu, "kolumny", daneConst.CellName(j), "datatype", "");
                        if (opcja == "int")
                        {
                            if (cell != null)
                            {
                                if (cell.Length > maxLength)
                                    cell = cell.Substring(0, Convert.ToInt32(maxLength)-1);
                                int liczbaInt;
                                if (cell == "")
                                    sql.Append(",null");
                                else if (int.TryParse(cell, out liczbaInt))
                                    sql.Append("," + liczbaInt.ToString(CultureInfo.InvariantCulture));
                                else
                                    sql.Append(",null");
                            }
                        }
                        else
                        {
                            string jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(j));
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(j));
                            String valuetemp = cell;
                            if (jednostka != "" && zaokraglenie != "-1" && !Raport.DajWartoscWJednosceSpecjalnej(cell,true, jednostka, zaokraglenie, out valuetemp))
                                valuetemp = cell;
                            if (valuetemp != null)
                            {
                                if (valuetemp.Length > maxLength)
                                    valuetemp = valuetemp.Substring(0, Convert.ToInt32(maxLength) - 1);

                                // Empty text, and a null cell, are stored as SQL null rather than
                                // ''.
                                if (valuetemp == "")
                                    sql.Append(",null");
                                else
                                    sql.Append(",'" + ZabezpieczTekst(valuetemp) + "'");
                            }
                            else
                                sql.Append(",null");
                        }
                    }
                }
                sql.Append(")");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
            }

            //odczytuje ID ostatniego dodanego elementu i zwracam je
            sql = new StringBuilder("SELECT MAX(`R00k_1_ID`) FROM `" + this.NazwaStringRaportu + "`");

            // The maximum is taken over the whole table, not the group, so the method relies on
            // the newest insert having the highest ID.
            komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            lp = -1;
            try
            {
                lp = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {

            }
            komenda.Dispose();
            Program.MainForm.protokol.Modified = true;
            // Only the index lists are rebuilt: existing rows kept their IDs and positions, so
            // cached rows stay valid.
            LoadPowiazaniaIndexToID();
            return lp;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru manualnego do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            return -1;
        }
    }



    /// <summary>
    /// Appends one automatic row of type "PA000" per imported record after the group's last
    /// position. The mapping file section "&lt;report&gt;/&lt;meter type&gt;" gives two parallel
    /// lists: kolumnySource[i] is the report column and importFrom[i] is the record key that fills
    /// it. Each row also receives daneConst and passes through WyliczPola before insertion, then
    /// WyliczWynik runs on the new row.
    /// </summary>
    public bool DodajPomiarAutomatycznie(TypyMiernikow typMienrika, int _Gupa, DataStorage daneConst, List<DataStorage> listaDanych)
    {
        try
        {
            string rowType = "P";
            rowType += "A";
            rowType += "000";
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu sie chyba nie trzeba bawic bo dane zawsze na koncu tabeli
            StringBuilder sql = new StringBuilder("SELECT MAX(`R00_idLP`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int lp = 0;
            try
            {
                lp = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {
            }
            // First free position: MAX + 1, or 1 for an empty group.
            lp++;
            List<string> kolumnySource = Program.plikPowiazan.ReadeSection(Enum.GetName(typeof(EnumRaportow), this.NazwaEnumRaportu) + "/" + Enum.GetName(typeof(TypyMiernikow), typMienrika));
            List<string> importFrom = Program.plikPowiazan.ReadeSectionValues(Enum.GetName(typeof(EnumRaportow), this.NazwaEnumRaportu) + "/" + Enum.GetName(typeof(TypyMiernikow), typMienrika), "importFrom");
            string jednostka;
            string zaokraglenie;
            for (int indexImportu = 0; indexImportu < listaDanych.Count; indexImportu++)
            {
                DataStorage daneRecords = new DataStorage();
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        // The conversion result is ignored because every failed conversion returns
                        // the input text as its out value, so daneConst values that cannot be
                        // converted are stored as given.
                        string valuetemp = daneConst.Cell(i);
                        jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(i));
                        zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(i));
                        // nie rozadzilem tej wartosci zwracanej bo w sumie moze nie byc podanej wartosci domyslnym i bedzie ok
                        Raport.DajWartoscWJednosceSpecjalnej(valuetemp, jednostka, zaokraglenie, out valuetemp);
                        daneRecords.AddOrEditCell(daneConst.CellName(i), valuetemp);
                    }
                }

                if (listaDanych != null)
                {
                    for (int i = 0; i < kolumnySource.Count; i++)
                    {
                        // Keys missing from the record are skipped, so that column keeps its
                        // daneConst value or is left out of the INSERT.
                        if (listaDanych[indexImportu].Cell(importFrom[i], null) != null)
                        {
                            string valuetemp = listaDanych[indexImportu].Cell(importFrom[i]);
                            jednostka = this.JednostkiKolumn.Cell(kolumnySource[i], "");
                            zaokraglenie = this.ZaokragleniaKolumn.Cell(kolumnySource[i], "-1");
                            // Converts only when the column has both a unit and a rounding;
                            // otherwise the imported text is stored unchanged.
                            if (jednostka.Length > 0 && zaokraglenie != "-1")
                            {
                                Raport.DajWartoscWJednosceSpecjalnej(valuetemp, jednostka, zaokraglenie, out valuetemp);
                            }
                            daneRecords.AddOrEditCell(kolumnySource[i], valuetemp);
                        }
                    }
                }
                // Virtual hook that can add or change fields of the record before it is inserted.
                // Its body is empty in this class.
                WyliczPola(ref daneRecords);
                sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_idLP`,`R00_Grupa`,`R00_RowType`");
                if (daneRecords.Count > 0)
                {
                    for (int i = 0; i < daneRecords.Count; i++)
                        sql.Append(",`" + daneRecords.CellName(i) + "`");
                }
                // Records take consecutive positions lp, lp + 1 and so on, in list order.
                sql.Append(") VALUES ('" + (lp + indexImportu) + "','" + _Gupa + "','" + rowType + "'");
                if (daneRecords.Count > 0)
                {
                    for (int i = 0; i < daneRecords.Count; i++)
                        sql.Append(",'" + ZabezpieczTekst(daneRecords.Cell(i)) + "'");
                }
                sql.Append(")");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
                //liczenie wyników dla nowego pomiaru automatycznego
                komenda.CommandText = "SELECT MAX(`R00k_1_ID`) FROM `" + this.NazwaStringRaportu + "`";
                // The table's highest ID is taken as the new row's ID, and that row is recomputed
                // with field "ALL".
                Object obiekt = komenda.ExecuteScalar();
                if (obiekt != null)
                    WyliczWynik(obiekt.ToString(), "ALL");
            }
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            this.ObiektCofniec.Cofnij();
            LoadPowiazaniaIndexToID();
            cache.Clear();
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
        }
        return false;
    }

    /// <summary>
    /// Same steps as the DataStorage overload, but records are dictionaries keyed by import name. A
    /// null list returns true at once, without adding a save point.
    /// </summary>
    public bool DodajPomiarAutomatycznie(TypyMiernikow typMienrika, int _Gupa, DataStorage daneConst, List<Dictionary<string,string>> listaDanych)
    {
        try
        {
            if (listaDanych == null)
                return true;
            string rowType = "P";
            rowType += "A";
            rowType += "000";
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu sie chyba nie trzeba bawic bo dane zawsze na koncu tabeli
            StringBuilder sql = new StringBuilder("SELECT MAX(`R00_idLP`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int lp = 0;
            try
            {
                lp = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {
            }
            lp++;
            List<string> kolumnySource = Program.plikPowiazan.ReadeSection(Enum.GetName(typeof(EnumRaportow), this.NazwaEnumRaportu) + "/" + Enum.GetName(typeof(TypyMiernikow), typMienrika));
            List<string> importFrom = Program.plikPowiazan.ReadeSectionValues(Enum.GetName(typeof(EnumRaportow), this.NazwaEnumRaportu) + "/" + Enum.GetName(typeof(TypyMiernikow), typMienrika), "importFrom");
            string jednostka;
            string zaokraglenie;
            for (int indexImportu = 0; indexImportu < listaDanych.Count; indexImportu++)
            {
                DataStorage daneRecords = new DataStorage();
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        string valuetemp = daneConst.Cell(i);
                        jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(i));
                        zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(i));
                        // nie rozadzilem tej wartosci zwracanej bo w sumie moze nie byc podanej wartosci domyslnym i bedzie ok
                        Raport.DajWartoscWJednosceSpecjalnej(valuetemp, jednostka, zaokraglenie, out valuetemp);
                        daneRecords.AddOrEditCell(daneConst.CellName(i), valuetemp);
                    }
                }

                if (listaDanych != null)
                {
                    for (int i = 0; i < kolumnySource.Count; i++)
                    {
                        // The ContainsKey check skips keys the record does not contain, so
                        // indexing cannot throw KeyNotFoundException.
                        if (listaDanych[indexImportu].ContainsKey(importFrom[i]))
                        {
                            string valuetemp = listaDanych[indexImportu][importFrom[i]];
                            jednostka = this.JednostkiKolumn.Cell(kolumnySource[i], "");
                            zaokraglenie = this.ZaokragleniaKolumn.Cell(kolumnySource[i], "-1");
                            if (jednostka.Length > 0 && zaokraglenie != "-1")
                            {
                                Raport.DajWartoscWJednosceSpecjalnej(valuetemp, jednostka, zaokraglenie, out valuetemp);
                            }
                            daneRecords.AddOrEditCell(kolumnySource[i], valuetemp);
                        }
                    }
                }
                WyliczPola(ref daneRecords);
                sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_idLP`,`R00_Grupa`,`R00_RowType`");
                if (daneRecords.Count > 0)
                {
                    for (int i = 0; i < daneRecords.Count; i++)
                        sql.Append(",`" + daneRecords.CellName(i) + "`");
                }
                sql.Append(") VALUES ('" + (lp + indexImportu) + "','" + _Gupa + "','" + rowType + "'");
                if (daneRecords.Count > 0)
                {
                    for (int i = 0; i < daneRecords.Count; i++)
                        sql.Append(",'" + ZabezpieczTekst(daneRecords.Cell(i)) + "'");
                }
                sql.Append(")");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
                //liczenie wyników dla nowego pomiaru automatycznego
                komenda.CommandText = "SELECT MAX(`R00k_1_ID`) FROM `" + this.NazwaStringRaportu + "`";
                Object obiekt = komenda.ExecuteScalar();
                if (obiekt != null)
                    WyliczWynik(obiekt.ToString(), "ALL");
            }
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            this.ObiektCofniec.Cofnij();
            LoadPowiazaniaIndexToID();
            cache.Clear();
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
        }
        return false;
    }

    /// <summary>
    /// Metoda definiowana w klasach dzieiczonych
    /// </summary>
    public virtual void WyliczPola(ref DataStorage dane)
    {
    }

    /// <summary>
    /// Appends rows for records whose cells already carry report column names, without a mapping
    /// file. The row type comes from typDanych: 1 gives "PA000", 2 gives "PMS00", anything else
    /// "PM000". daneConst values are normalised per column. The text "null" marks cells that are
    /// written as SQL null.
    /// </summary>
    public bool DodajPomiarAutomatycznieBezMiernika(int _Gupa, DataStorage daneConst, List<DataStorage> listaDanych, int typDanych)
    {
        int maxLength;
        if (!int.TryParse(Raport.MAXTEXT, out maxLength))
            maxLength = 255;

        try
        {
            string rowType = "P";
            if (typDanych == 1)
                rowType += "A";

            else
                rowType += "M";

            if (typDanych == 2)
                rowType += "S";

            else
                rowType += "0";
            // Pads with zeros to five characters; after the three characters built above, the loop
            // adds two.
            do
            {
                rowType += "0";
            }
            while (rowType.Length < 5);

            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu sie chyba nie trzeba bawic bo dane zawsze na koncu tabeli
            StringBuilder sql = new StringBuilder("SELECT MAX(`R00_idLP`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int lp = 0;
            try
            {
                lp = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {
            }
            lp++;
            for (int indexImportu = 0; indexImportu < listaDanych.Count; indexImportu++)
            {
                DataStorage daneRecords = new DataStorage();
                sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_idLP`,`R00_Grupa`,`R00_RowType`");
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        //wybranie cell i sprawdzenie czy string nie jest za długi dla kolumny w bazie danych
                        string cell = daneConst.Cell(i);
                        string opcja = Program.OpcjeKolumn.ReadSubSectionStringExactValue(this.NazwaStringRaportu, "kolumny", daneConst.CellName(i), "datatype", "");
                        if (opcja == "int")
                        {
                            if (cell != null)
                            {
                                if (cell.Length > maxLength)
                                    cell = cell.Substring(0, Convert.ToInt32(maxLength)-1);

                                // In an integer column, empty text becomes the "null" marker;
                                // non-empty text is kept as text without an integer check.
                                if (cell == "")
                                    cell = "null";
                            }
                        }
                        else
                        {
                            string jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(i));
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(i));
                            String valuetemp = cell;
                            if (jednostka != "" && zaokraglenie != "-1" && !Raport.DajWartoscWJednosceSpecjalnej(cell, true, jednostka, zaokraglenie, out valuetemp))
                                valuetemp = cell;
                            if (valuetemp != null)
                            {
                                if (valuetemp.Length > maxLength)
                                    valuetemp = valuetemp.Substring(0, Convert.ToInt32(maxLength) - 1);

                                if (valuetemp == "")
                                    cell = "null";
                                else
                                    cell = valuetemp;
                            }
                            else
                                cell = "null";
                        }
                        daneRecords.AddOrEditCell(daneConst.CellName(i), cell);
                    }
                }

                if (listaDanych != null)
                {
                    for (int i = 0; i < listaDanych[indexImportu].Count; i++)
                    {
                        if (listaDanych[indexImportu].Cell(i) != null && listaDanych[indexImportu].Cell(i) != "")
                        {
                            string valuetemp = listaDanych[indexImportu].Cell(i);
                            string jednostka = this.JednostkiKolumn.Cell(listaDanych[indexImportu].CellName(i), "");
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(listaDanych[indexImportu].CellName(i), "-1");
                            // With testUnit false any input unit is accepted and only the prefix
                            // is rescaled: "2kV" into a column with unit Ω and rounding -1 gives
                            // "2000". A cell that cannot be parsed is left out of the row
                            // entirely.
                            if (jednostka.Length > 0 && zaokraglenie != "-1" && !Raport.DajWartoscWJednosceSpecjalnej(valuetemp, false, jednostka, zaokraglenie, out valuetemp))
                                valuetemp = null;
                            if (valuetemp != null)
                                daneRecords.AddOrEditCell(listaDanych[indexImportu].CellName(i), valuetemp.ToString());
                            
                        }
                    }
                }
                for (int i = 0; i < daneRecords.Count; i++)
                    sql.Append(",`" + daneRecords.CellName(i) + "`");

                sql.Append(") VALUES ('" + (lp + indexImportu) + "','" + _Gupa + "','" + rowType + "'");

                for (int i = 0; i < daneRecords.Count; i++)
                    sql.Append(daneRecords.Cell(i) == "null" ? ",null" : ",'" + ZabezpieczTekst(daneRecords.Cell(i)) + "'");
                sql.Append(")");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
                //liczenie wyników dla nowego pomiaru automatycznego
                sql = new StringBuilder("SELECT MAX(`R00k_1_ID`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
                // The highest ID within this group is taken as the new row's ID.
                komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                try
                {
                    int ID = -1;
                    ID = Int32.Parse(komenda.ExecuteScalar().ToString());
                    // The field passed for recomputation is the first cell name of the first
                    // record, not "ALL". Any failure in this block is ignored.
                    WyliczWynik(ID.ToString(), listaDanych[0].CellName(0));
                }
                catch
                {
                }
            }
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            this.ObiektCofniec.Cofnij();
            LoadPowiazaniaIndexToID();
            cache.Clear();
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
        }
        return false;
    }

    /// <summary>
    /// Dictionary form of the previous method: record cells are enumerated as key/value pairs, and
    /// new rows are recomputed with "ALL".
    /// </summary>
    public bool DodajPomiarAutomatycznieBezMiernika(int _Gupa, DataStorage daneConst, List<Dictionary<string,string>> listaDanych, int typDanych)
    {
        int maxLength;
        if (!int.TryParse(Raport.MAXTEXT, out maxLength))
            maxLength = 255;
        try
        {
            string rowType = "P";
            if (typDanych == 1)
                rowType += "A";

            else
                rowType += "M";

            if (typDanych == 2)
                rowType += "S";

            else
                rowType += "0";
            do
            {
                rowType += "0";
            }
            while (rowType.Length < 5);

            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu sie chyba nie trzeba bawic bo dane zawsze na koncu tabeli
            StringBuilder sql = new StringBuilder("SELECT MAX(`R00_idLP`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int lp = 0;
            try
            {
                lp = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {
            }
            lp++;
            for (int indexImportu = 0; indexImportu < listaDanych.Count; indexImportu++)
            {
               DataStorage daneRecords = new DataStorage();
                sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_idLP`,`R00_Grupa`,`R00_RowType`");
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        //wybranie cell i sprawdzenie czy string nie jest za długi dla kolumny w bazie danych
                        string cell = daneConst.Cell(i);
                        string opcja = Program.OpcjeKolumn.ReadSubSectionStringExactValue(this.NazwaStringRaportu, "kolumny",daneConst.CellName(i),"datatype", "");
                        if (opcja == "int")
                        {
                            if (cell != null)
                            {
                                if (cell.Length > maxLength)
                                    cell = cell.Substring(0, Convert.ToInt32(maxLength) - 1);

                                if (cell == "")
                                    cell = "null";
                            }
                        }
                        else
                        {
                            string jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(i));
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(i));
                            String valuetemp = cell;
                            if (jednostka != "" && zaokraglenie != "-1" && !Raport.DajWartoscWJednosceSpecjalnej(cell,true, jednostka, zaokraglenie, out valuetemp))
                                valuetemp = cell;
                            if (valuetemp != null)
                            {
                                if (valuetemp.Length > maxLength)
                                    valuetemp = valuetemp.Substring(0, Convert.ToInt32(maxLength)-1);
                                
                                if (valuetemp == "")
                                    cell = "null";
                                else
                                    cell =valuetemp;
                            }
                            else
                                cell = "null";
                        }
                        daneRecords.AddOrEditCell(daneConst.CellName(i), cell);
                    }
                }

                if (listaDanych != null)
                {
                    foreach (var item in listaDanych[indexImportu])
                    {
                        if (!string.IsNullOrEmpty(item.Value))
                        {
                            string valuetemp = item.Value;
                            string jednostka = this.JednostkiKolumn.Cell(item.Key, "");
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(item.Key, "-1");
                            if (jednostka.Length > 0 && zaokraglenie != "-1" && !Raport.DajWartoscWJednosceSpecjalnej(valuetemp, false, jednostka, zaokraglenie, out valuetemp))
                                valuetemp = null;
                            if (valuetemp != null)
                                daneRecords.AddOrEditCell(item.Key, valuetemp.ToString());
                        }
                    }
                }
                for (int i = 0; i < daneRecords.Count; i++)
                    sql.Append(",`" + daneRecords.CellName(i) + "`");
                sql.Append(") VALUES ('" + (lp + indexImportu) + "','" + _Gupa + "','" + rowType + "'");
                for (int i = 0; i < daneRecords.Count; i++)
                    sql.Append(daneRecords.Cell(i) == "null" ? ",null" : ",'" + ZabezpieczTekst(daneRecords.Cell(i)) + "'");
                sql.Append(")");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
                //liczenie wyników dla nowego pomiaru automatycznego
                sql = new StringBuilder("SELECT MAX(`R00k_1_ID`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
                komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                try
                {
                    int ID = -1;
                    ID = Int32.Parse(komenda.ExecuteScalar().ToString());
                    WyliczWynik(ID.ToString(), "ALL");
                }
                catch
                {

                }
            }
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            this.ObiektCofniec.Cofnij();
            LoadPowiazaniaIndexToID();
            cache.Clear();
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
        }
        return false;
    }

    /// <summary>
    /// Inserts one automatic row per record at _idLP, _idLP + 1 and so on, after moving the group's
    /// rows from _idLP on down by the record count, then recomputes each new row. Example: three
    /// records at _idLP 2 move old rows 2 and 3 to 5 and 6 and fill positions 2, 3 and 4. Columns
    /// are mapped through the mapping file as in DodajPomiarAutomatycznie.
    /// </summary>
    public bool WstawPomiarAutomatycznie(TypyMiernikow typMienrika, int _idLP, int _Gupa, DataStorage daneConst, List<Dictionary<string,string>> listaDanych)
    {
        try
        {
            string rowType = "P";
            rowType += "A";
            rowType += "000";
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu trzeba zrobic miejsce na imporotwana listę danych
            StringBuilder sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=`R00_idLP`+" + listaDanych.Count + " WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`>=" + _idLP + "))");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();
            List<string> kolumnySource = Program.plikPowiazan.ReadeSection(Enum.GetName(typeof(EnumRaportow), this.NazwaEnumRaportu) + "/" + Enum.GetName(typeof(TypyMiernikow), typMienrika));
            List<string> importFrom = Program.plikPowiazan.ReadeSectionValues(Enum.GetName(typeof(EnumRaportow), this.NazwaEnumRaportu) + "/" + Enum.GetName(typeof(TypyMiernikow), typMienrika), "importFrom");
            string jednostka;
            string zaokraglenie;
            for (int indexImportu = 0; indexImportu < listaDanych.Count; indexImportu++)
            {
                //wypelnianie danych do przesylania do bazy

                DataStorage daneRecords = new DataStorage();
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        string valuetemp = daneConst.Cell(i);
                        jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(i));
                        zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(i));
                        // nie rozadzilem tej wartosci zwracanej bo w sumie moze nie byc podanej wartosci domyslnym i bedzie ok
                        Raport.DajWartoscWJednosceSpecjalnej(valuetemp, jednostka, zaokraglenie, out valuetemp);
                        daneRecords.AddOrEditCell(daneConst.CellName(i), valuetemp);
                    }
                }

                if (listaDanych != null)
                {
                    for (int i = 0; i < kolumnySource.Count; i++)
                    {
                        if (listaDanych[indexImportu].ContainsKey(importFrom[i]))
                        {
                            string valuetemp = listaDanych[indexImportu][importFrom[i]];
                            jednostka = this.JednostkiKolumn.Cell(kolumnySource[i], "");
                            zaokraglenie = this.ZaokragleniaKolumn.Cell(kolumnySource[i], "-1");
                            if (jednostka.Length > 0 && zaokraglenie != "-1")
                            {
                                Raport.DajWartoscWJednosceSpecjalnej(valuetemp, jednostka, zaokraglenie, out valuetemp);
                            }
                            // A null value in a record throws at ToString, which sends the whole
                            // insert to the catch block and Cofnij.
                            daneRecords.AddOrEditCell(kolumnySource[i], valuetemp.ToString());
                        }
                    }
                }
                WyliczPola(ref daneRecords);
                sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_idLP`,`R00_Grupa`,`R00_RowType`");
                if (daneRecords.Count > 0)
                {
                    for (int i = 0; i < daneRecords.Count; i++)
                        sql.Append(",`" + daneRecords.CellName(i) + "`");
                }
                sql.Append(") VALUES ('" + (_idLP + indexImportu) + "','" + _Gupa + "','" + rowType + "'");
                if (daneRecords.Count > 0)
                {
                    for (int i = 0; i < daneRecords.Count; i++)
                        sql.Append(",'" + ZabezpieczTekst(daneRecords.Cell(i)) + "'");
                }
                sql.Append(")");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
                //liczenie wyników dla nowego pomiaru automatycznego
                komenda.CommandText = "SELECT MAX(`R00k_1_ID`) FROM `" + this.NazwaStringRaportu + "`";
                Object obiekt = komenda.ExecuteScalar();
                if (obiekt != null)
                    WyliczWynik(obiekt.ToString(), "ALL");
            }
            // Existing rows moved, so the cache and the index lists are rebuilt.
            cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            this.ObiektCofniec.Cofnij();
            LoadPowiazaniaIndexToID();
            cache.Clear();
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
        }
        return false;
    }

    /// <summary>
    /// Positional insert for records named by report column, with the row type built from typDanych
    /// as in DodajPomiarAutomatycznieBezMiernika. daneConst values are copied unconverted. Record
    /// cells are converted with testUnit false and dropped when that fails. WyliczPola runs, but no
    /// WyliczWynik follows.
    /// </summary>
    public bool WstawPomiarAutomatycznieBezMiernika(int _idLP, int _Gupa, DataStorage daneConst, List<DataStorage> listaDanych, int typDanych)
    {
        try
        {
            string rowType = "P";
            if (typDanych == 1)
                rowType += "A";

            else
                rowType += "M";

            if (typDanych == 2)
                rowType += "S";

            else
                rowType += "0";
            do
            {
                rowType += "0";
            }
            while (rowType.Length < 5);

            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu trzeba zrobic miejsce na imporotwana listę danych
            StringBuilder sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=`R00_idLP`+" + listaDanych.Count + " WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`>=" + _idLP + "))");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();

            for (int indexImportu = 0; indexImportu < listaDanych.Count; indexImportu++)
            {
                //wypelnianie danych do przesylania do bazy

                DataStorage daneRecords = new DataStorage();
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        daneRecords.AddOrEditCell(daneConst.CellName(i), daneConst.Cell(i));
                    }
                }

                if (listaDanych != null)
                {
                    for (int i = 0; i < listaDanych[indexImportu].Count; i++)
                    {
                        if (listaDanych[indexImportu].Cell(i) != null && listaDanych[indexImportu].Cell(i) != "")
                        {
                            string valuetemp = listaDanych[indexImportu].Cell(i);
                            string jednostka = this.JednostkiKolumn.Cell(listaDanych[indexImportu].CellName(i), "");
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(listaDanych[indexImportu].CellName(i), "-1");
                            if (jednostka.Length > 0 && zaokraglenie != "-1" && !Raport.DajWartoscWJednosceSpecjalnej(valuetemp, false, jednostka, zaokraglenie, out valuetemp))
                                valuetemp = null;
                            if (valuetemp != null)
                                daneRecords.AddOrEditCell(listaDanych[indexImportu].CellName(i), valuetemp.ToString());
                        }
                    }
                }
                WyliczPola(ref daneRecords);
                sql = new StringBuilder("INSERT INTO `" + this.NazwaStringRaportu + "` (`R00_idLP`,`R00_Grupa`,`R00_RowType`");
                if (daneRecords.Count > 0)
                {
                    for (int i = 0; i < daneRecords.Count; i++)
                        sql.Append(",`" + daneRecords.CellName(i) + "`");
                }
                sql.Append(") VALUES ('" + (_idLP + indexImportu) + "','" + _Gupa + "','" + rowType + "'");
                if (daneRecords.Count > 0)
                {
                    for (int i = 0; i < daneRecords.Count; i++)
                        sql.Append(",'" + ZabezpieczTekst(daneRecords.Cell(i)) + "'");
                }
                sql.Append(")");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
            }
            cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            this.ObiektCofniec.Cofnij();
            LoadPowiazaniaIndexToID();
            cache.Clear();
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
        }
        return false;
    }

    /// <summary>
    /// Writes records over existing rows of a group from _idLP up to the group's highest position,
    /// then appends what does not fit through DodajPomiarAutomatycznie. Records already written are
    /// removed from listaDanych, so the caller's list is shortened. Returns the number of records
    /// appended, 0 when all fitted, or -1 on error.
    /// </summary>
    public int NadpiszPomiarAutomatycznie(TypyMiernikow typMienrika, int _idLP, int _Gupa, DataStorage daneConst, List<Dictionary<string,string>> listaDanych)
    {
        int zapisano = -1;
        try
        {
            string rowType = "PA000";
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu sie chyba nie trzeba bawic bo dane zawsze na koncu tabeli
            StringBuilder sql = new StringBuilder("SELECT MAX(`R00_idLP`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int MaxIdLpGupy = 0;
            try
            {
                MaxIdLpGupy = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {
            }

            int nadpis = 0;
            List<string> kolumnySource = Program.plikPowiazan.ReadeSection(Enum.GetName(typeof(EnumRaportow), this.NazwaEnumRaportu) + "/" + Enum.GetName(typeof(TypyMiernikow), typMienrika));
            List<string> importFrom = Program.plikPowiazan.ReadeSectionValues(Enum.GetName(typeof(EnumRaportow), this.NazwaEnumRaportu) + "/" + Enum.GetName(typeof(TypyMiernikow), typMienrika),"importFrom");

            string jednostka;
            string zaokraglenie;
            // Example: highest position 5, _idLP 4 and four records. Rows 4 and 5 are overwritten
            // (nadpis ends at 2), and since 4 + 3 >= 5 the remaining two records are appended and
            // 2 is returned.
            for (; (_idLP + nadpis) <= MaxIdLpGupy && listaDanych.Count > nadpis; nadpis++)
            {
                //wypelnianie danych do przesylania do bazy

                DataStorage daneRecords = new DataStorage();
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        string valuetemp = daneConst.Cell(i);
                        jednostka = this.JednostkiKolumn.Cell(daneConst.CellName(i));
                        zaokraglenie = this.ZaokragleniaKolumn.Cell(daneConst.CellName(i));
                        // nie rozadzilem tej wartosci zwracanej bo w sumie moze nie byc podanej wartosci domyslnym i bedzie ok
                        Raport.DajWartoscWJednosceSpecjalnej(valuetemp, jednostka, zaokraglenie, out valuetemp);
                        daneRecords.AddOrEditCell(daneConst.CellName(i), valuetemp);
                    }
                }

                if (listaDanych != null)
                {
                    for (int i = 0; i < kolumnySource.Count; i++)
                    {
                        // Only non-empty imported values for named columns are taken. An absent or
                        // empty value leaves the existing cell untouched, because the UPDATE lists
                        // only fields present in daneRecords.
                        if (listaDanych[nadpis].ContainsKey(importFrom[i]) && !string.IsNullOrEmpty(listaDanych[nadpis][importFrom[i]]) &&  kolumnySource[i] != null && kolumnySource[i] != "")
                        {
                            string valuetemp = listaDanych[nadpis][importFrom[i]];
                            jednostka = this.JednostkiKolumn.Cell(kolumnySource[i], "");
                            zaokraglenie = this.ZaokragleniaKolumn.Cell(kolumnySource[i], "-1");
                            if (jednostka.Length > 0 && zaokraglenie != "-1")
                            {
                                Raport.DajWartoscWJednosceSpecjalnej(valuetemp, jednostka, zaokraglenie, out valuetemp);
                            }
                            daneRecords.AddOrEditCell(kolumnySource[i], valuetemp.ToString());
                        }
                    }
                }

                WyliczPola(ref daneRecords);
                // pobieram poprzedni typ wiersza
                sql = new StringBuilder("SELECT `R00_RowType` FROM `" + this.NazwaStringRaportu + "` WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`=" + (_idLP + nadpis) + "))");
                komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                try
                {
                    rowType = komenda.ExecuteScalar().ToString();
                }
                catch
                {
                    rowType = "PA000";
                }
                // Keeps the existing row's type but forces its second character to 'A': "PMS00"
                // becomes "PAS00". A row whose type cannot be read gets "PA000".
                rowType = rowType.Remove(1, 1).Insert(1, "A");
                daneRecords.AddCell("R00_RowType", rowType);

                sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET ");
                if (listaDanych != null)
                {
                    StringBuilder sqlTemp = new StringBuilder();
                    for (int i = 0; i < daneRecords.Count; i++)
                    {
                        if (sqlTemp.Length > 0)
                            sqlTemp.Append(",");
                        sqlTemp.Append("`" + daneRecords.CellName(i) + "`='" + ZabezpieczTekst(daneRecords.Cell(i)) + "'");
                    }
                    sql.Append(sqlTemp.ToString());
                    sqlTemp = null;
                }
                sql.Append(" WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`=" + (_idLP + nadpis) + "))");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
                komenda.CommandText = "SELECT `R00k_1_ID` FROM `" + this.NazwaStringRaportu + "` WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`=" + (_idLP + nadpis) + "))";
                Object obj = komenda.ExecuteScalar();
                // The ID is looked up by group and position, which the UPDATE did not change. Its
                // cache entry is dropped before recomputation, so later reads fetch the new
                // values.
                if (obj != null)
                {
                    // czyszcze cache dla tego pomiaru aby dane byly na bierząco
                    if (cache.ContainsKey(int.Parse(obj.ToString())))
                        cache.Remove(int.Parse(obj.ToString()));

                    WyliczWynik(obj.ToString(), "ALL");
                }
            }
            // When _idLP + Count - 1 equals the highest position, every record was overwritten.
            // RemoveRange then empties the list, the append call inserts nothing, and 0 is
            // returned.
            if (_idLP + (listaDanych.Count - 1) >= MaxIdLpGupy) // czyli jesli dopisalo wartosci poza ostatni index dla grupy to wstaw i ustaw jako return value wstawilo poza
            {
                listaDanych.RemoveRange(0, nadpis);
                this.DodajPomiarAutomatycznie(typMienrika, _Gupa, daneConst, listaDanych);
                zapisano = listaDanych.Count;
            }
            else
                zapisano = 0;

            cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return zapisano;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            cache.Clear();
            LoadPowiazaniaIndexToID();
        }
        return -1;
    }

    /// <summary>
    /// DataStorage variant without a mapping file: record cells use report column names and
    /// daneConst is copied unconverted. Each overwritten row's type is patched according to
    /// typDanych. Leftover records go to DodajPomiarAutomatycznieBezMiernika, and the return values
    /// match NadpiszPomiarAutomatycznie. No WyliczWynik runs for the overwritten rows.
    /// </summary>
    public int NadpiszPomiarAutomatycznieBezMiernika(int _idLP, int _Gupa, DataStorage daneConst, List<DataStorage> listaDanych, int typDanych)
    {
        int zapisano = -1;
        try
        {
            string rowType = "PM000";
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu sie chyba nie trzeba bawic bo dane zawsze na koncu tabeli
            StringBuilder sql = new StringBuilder("SELECT MAX(`R00_idLP`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int MaxIdLpGupy = 0;
            try
            {
                MaxIdLpGupy = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {
            }

            int nadpis = 0;
            for (; (_idLP + nadpis) <= MaxIdLpGupy && listaDanych.Count > nadpis; nadpis++)
            {
                //wypelnianie danych do przesylania do bazy

                DataStorage daneRecords = new DataStorage();
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        daneRecords.AddOrEditCell(daneConst.CellName(i), daneConst.Cell(i));
                    }
                }

                if (listaDanych != null)
                {
                    for (int i = 0; i < listaDanych[nadpis].Count; i++)
                    {
                        if (listaDanych[nadpis].Cell(i) != null)
                        {
                            string valuetemp = listaDanych[nadpis].Cell(i);
                            string jednostka = this.JednostkiKolumn.Cell(listaDanych[nadpis].CellName(i), "");
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(listaDanych[nadpis].CellName(i), "-1");
                            // Empty text skips conversion and is written as '', which clears that
                            // cell. Other values are converted with testUnit false and dropped
                            // when that fails.
                            if (jednostka.Length > 0 && zaokraglenie != "-1" && valuetemp!="" && !Raport.DajWartoscWJednosceSpecjalnej(valuetemp, false, jednostka, zaokraglenie, out valuetemp))
                                valuetemp = null;
                            if (valuetemp != null)
                                daneRecords.AddOrEditCell(listaDanych[nadpis].CellName(i), valuetemp.ToString());
                        }
                    }
                }

                WyliczPola(ref daneRecords);
                // pobieram poprzedni typ wiersza
                sql = new StringBuilder("SELECT `R00_RowType` FROM `" + this.NazwaStringRaportu + "` WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`=" + (_idLP + nadpis) + "))");
                komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                try
                {
                    rowType = komenda.ExecuteScalar().ToString();
                }
                catch
                {
                    rowType = "PM000";
                }
                // typDanych 1 sets the second character to 'A' and typDanych 2 sets the third to
                // 'S'; other values keep the stored type. Example: "PM000" with typDanych 2
                // becomes "PMS00".
                if (typDanych == 1)
                {
                    rowType = rowType.Remove(1, 1);
                    rowType = rowType.Insert(1, "A"); // ustawienie bitu na auto
                }
                if (typDanych == 2)
                {
                    rowType = rowType.Remove(2, 1);
                    rowType = rowType.Insert(2, "S"); // ustawienie bitu na wartość specjalną
                }

                daneRecords.AddCell("R00_RowType", rowType);

                sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET ");
                if (listaDanych != null)
                {
                    StringBuilder sqlTemp = new StringBuilder();
                    for (int i = 0; i < daneRecords.Count; i++)
                    {
                        if (sqlTemp.Length > 0)
                            sqlTemp.Append(",");
                        string jednostkaTemp = this.JednostkiKolumn.Cell(daneRecords.CellName(i));
                        string zaokraglenieTemp = this.ZaokragleniaKolumn.Cell(daneRecords.CellName(i));
                        string valueWstaw = "";
                        // Every value, R00_RowType included, is converted again to its column's
                        // unit with a unit check; a failed conversion keeps the value as it is.
                        if (!Raport.DajWartoscWJednosceSpecjalnej(daneRecords.Cell(i), jednostkaTemp, zaokraglenieTemp, out valueWstaw))
                            valueWstaw = daneRecords.Cell(i);
                        sqlTemp.Append("`" + daneRecords.CellName(i) + "`='" + ZabezpieczTekst(valueWstaw) + "'");
                    }
                    sql.Append(sqlTemp.ToString());
                    sqlTemp = null;
                }
                sql.Append(" WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`=" + (_idLP + nadpis) + "))");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
            }
            if (_idLP + (listaDanych.Count - 1) >= MaxIdLpGupy) // czyli jesli dopisalo wartosci poza ostatni index dla grupy to wstaw i ustaw jako return value wstawilo poza
            {
                listaDanych.RemoveRange(0, nadpis);
                this.DodajPomiarAutomatycznieBezMiernika(_Gupa, daneConst, listaDanych, typDanych);
                zapisano = listaDanych.Count;
            }
            else
                zapisano = 0;

            cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return zapisano;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            cache.Clear();
            LoadPowiazaniaIndexToID();
        }
        return -1;
    }

    /// <summary>
    /// Dictionary variant of the previous method, with record cells enumerated as key/value pairs.
    /// Its UPDATE writes only fields that appear in JednostkiKolumn.
    /// </summary>
    public int NadpiszPomiarAutomatycznieBezMiernika(int _idLP, int _Gupa, DataStorage daneConst, List<Dictionary<string, string>> listaDanych, int typDanych)
    {
        int zapisano = -1;
        try
        {
            string rowType = "PM000";
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajPomiar", "DodajPomiar"));

            //tu sie chyba nie trzeba bawic bo dane zawsze na koncu tabeli
            StringBuilder sql = new StringBuilder("SELECT MAX(`R00_idLP`) FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Gupa + ")");
            OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            int MaxIdLpGupy = 0;
            try
            {
                MaxIdLpGupy = int.Parse(komenda.ExecuteScalar().ToString());
            }
            catch
            {
            }

            int nadpis = 0;
            for (; (_idLP + nadpis) <= MaxIdLpGupy && listaDanych.Count > nadpis; nadpis++)
            {
                //wypelnianie danych do przesylania do bazy

                DataStorage daneRecords = new DataStorage();
                if (daneConst != null)
                {
                    for (int i = 0; i < daneConst.Count; i++)
                    {
                        daneRecords.AddOrEditCell(daneConst.CellName(i), daneConst.Cell(i));
                    }
                }

                if (listaDanych != null)
                {
                    foreach (var item in listaDanych[nadpis])
                    {
                        if (item.Value != null)
                        {
                            string valuetemp = item.Value;
                            string jednostka = this.JednostkiKolumn.Cell(item.Key, "");
                            string zaokraglenie = this.ZaokragleniaKolumn.Cell(item.Key, "-1");
                            if (jednostka.Length > 0 && zaokraglenie != "-1" && valuetemp != "" && !Raport.DajWartoscWJednosceSpecjalnej(valuetemp, false, jednostka, zaokraglenie, out valuetemp))
                                valuetemp = null;
                            if (valuetemp != null)
                                daneRecords.AddOrEditCell(item.Key, valuetemp.ToString());
                        }
                    }
                }

                WyliczPola(ref daneRecords);
                // pobieram poprzedni typ wiersza
                sql = new StringBuilder("SELECT `R00_RowType` FROM `" + this.NazwaStringRaportu + "` WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`=" + (_idLP + nadpis) + "))");
                komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                try
                {
                    rowType = komenda.ExecuteScalar().ToString();
                }
                catch
                {
                    rowType = "PM000";
                }
                if (typDanych == 1)
                {
                    rowType = rowType.Remove(1, 1);
                    rowType = rowType.Insert(1, "A"); // ustawienie bitu na auto
                }
                if (typDanych == 2)
                {
                    rowType = rowType.Remove(2, 1);
                    rowType = rowType.Insert(2, "S"); // ustawienie bitu na wartość specjalną
                }

                daneRecords.AddCell("R00_RowType", rowType);

                sql = new StringBuilder("UPDATE `" + this.NazwaStringRaportu + "` SET ");
                if (listaDanych != null)
                {
                    StringBuilder sqlTemp = new StringBuilder();
                    for (int i = 0; i < daneRecords.Count; i++)
                    {
                        // Depends on FillColumnSetup having run: before that JednostkiKolumn is
                        // empty and no field passes this test.
                        if (JednostkiKolumn.FieldExists(daneRecords.CellName(i)))
                        {
                            if (sqlTemp.Length > 0)
                                sqlTemp.Append(",");
                            string jednostkaTemp = this.JednostkiKolumn.Cell(daneRecords.CellName(i));
                            string zaokraglenieTemp = this.ZaokragleniaKolumn.Cell(daneRecords.CellName(i));
                            string valueWstaw = "";
                            if (!Raport.DajWartoscWJednosceSpecjalnej(daneRecords.Cell(i), jednostkaTemp, zaokraglenieTemp, out valueWstaw))
                                valueWstaw = daneRecords.Cell(i);
                            sqlTemp.Append("`" + daneRecords.CellName(i) + "`='" + ZabezpieczTekst(valueWstaw) + "'");
                        }
                        
                    }
                    sql.Append(sqlTemp.ToString());
                    sqlTemp = null;
                }
                sql.Append(" WHERE ((`R00_Grupa`=" + _Gupa + ")AND(`R00_idLP`=" + (_idLP + nadpis) + "))");
                komenda.CommandText = sql.ToString();
                komenda.ExecuteNonQuery();
            }
            if (_idLP + (listaDanych.Count - 1) >= MaxIdLpGupy) // czyli jesli dopisalo wartosci poza ostatni index dla grupy to wstaw i ustaw jako return value wstawilo poza
            {
                listaDanych.RemoveRange(0, nadpis);
                this.DodajPomiarAutomatycznieBezMiernika(_Gupa, daneConst, listaDanych, typDanych);
                zapisano = listaDanych.Count;
            }
            else
                zapisano = 0;

            cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return zapisano;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie nowego pomiaru automatycznie do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            cache.Clear();
            LoadPowiazaniaIndexToID();
        }
        return -1;
    }
    /// <summary>
    /// Zapisuje nazwę
    /// </summary>
    /// <param name="ID">Index wiersza (ID)</param>
    /// <param name="nazwa">Nazwa do zapisu</param>
    /// <param name="pole">Pole NAZWA z tabeli</param>
    /// <returns></returns>
    public bool WstawNazweSQL(string ID, string nazwa, string pole)
    {
        // Writes text into the column named by pole for one row. Returns true only when exactly
        // one row changed, and removes the row's cache entry on every path. The index lists are
        // not rebuilt, so a change in R00_Name's line count shows only after the next
        // LoadPowiazaniaIndexToID.
        try
        {
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DodajTytul", "DodajTytul") + ": " + nazwa);
            OleDbCommand komenda = new OleDbCommand("UPDATE `" + this.NazwaStringRaportu + "` SET `" + pole + "`='" + ZabezpieczTekst(nazwa) + "' WHERE `R00k_1_ID`=" + ID, this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            if (komenda.ExecuteNonQuery() == 1)
            {
                Program.MainForm.protokol.Modified = true;
                if (this.cache.ContainsKey(int.Parse(ID)))
                    this.cache.Remove(int.Parse(ID));
                komenda.Dispose();
                return true;
            }
            else
            {
                komenda.Dispose();
                if (this.cache.ContainsKey(int.Parse(ID)))
                    this.cache.Remove(int.Parse(ID));
                return false;
            }
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie tytułu do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            if (this.cache.ContainsKey(int.Parse(ID)))
                this.cache.Remove(int.Parse(ID));
        }
        return false;
    }

    /// <summary>
    /// przed wywlaniem tej funkcji trzeba przeliczyc wynik obliczen tak, zeby wyniki wynikajace z tego pola tez zostaly zapisane.
    /// Wartosc do zapisu powinna miec odpowiednie formatwanie ustalone w programie definiujacym jak zapisywac poszczególne pola.
    /// </summary>
    public bool WstawPoleTekstoweSQL(string ID, int rowIndex, string pole, string wartosc)
    {
        // The default overload recomputes the row after the write.
        return WstawPoleTekstoweSQL(ID, rowIndex, pole, wartosc, true);
    }
    /// <summary>
    /// Stores one cell and recomputes the row when runWyliczaj is set. Integer columns receive a
    /// bare number, and anything that does not parse is written as SQL null. Other columns are
    /// converted to the column's unit and rounding with a unit check, keeping the text as given
    /// when that fails. Returns true only when exactly one row changed.
    /// </summary>
    public bool WstawPoleTekstoweSQL(string ID, int rowIndex, string pole, string wartosc, bool runWyliczaj)
    {
        try
        {
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "EdycjaWartosci", "EdycjaWartosci") + ": " + wartosc);
            string sql = "UPDATE `" + this.NazwaStringRaportu + "` SET `" + pole + "`=";
            int idtemp;

            string opcja = Program.OpcjeKolumn.ReadSubSectionStringExactValue(this.NazwaStringRaportu, "kolumny", pole, "datatype", "");
            if (opcja == "int")
            {
                if (!Int32.TryParse(wartosc, out idtemp))
                    wartosc = "null";
                sql = sql + wartosc;
            }
            else
            {
                string jednostka = this.JednostkiKolumn.Cell(pole);
                string zaokraglenie = this.ZaokragleniaKolumn.Cell(pole);
                string valueWstaw;
                if (!Raport.DajWartoscWJednosceSpecjalnej(wartosc, true, jednostka, zaokraglenie, out valueWstaw))
                    valueWstaw = wartosc;
                
                sql = sql + "'" + ZabezpieczTekst(valueWstaw) + "'";
            }


            sql = sql + " WHERE `R00k_1_ID`=" + ID;

            OleDbCommand komenda = new OleDbCommand(sql, this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            if (komenda.ExecuteNonQuery() == 1)
            {
                // The entry is removed before the recomputation, so any ValueNeed call made during
                // it fetches the new value.
                if (this.cache.ContainsKey(int.Parse(ID)))
                    this.cache.Remove(int.Parse(ID));
                Program.MainForm.protokol.Modified = true;
                komenda.Dispose();
                if (runWyliczaj)
                    WyliczWynik(ID, "ALL");
                return true;
            }
            else
            {
                if (this.cache.ContainsKey(int.Parse(ID)))
                    this.cache.Remove(int.Parse(ID));
                komenda.Dispose();
                return false;
            }
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie pola tekstowego do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            if (this.cache.ContainsKey(int.Parse(ID)))
                this.cache.Remove(int.Parse(ID));
        }
        return false;
    }

    /// <summary>
    /// Pobiera wartość z ciągu w jednostce podstawowej
    /// </summary>
    /// <param name="wartosc">Ciąg danych z wartoscia numeryczną i jednostką</param>
    /// <param name="liczba">Zwraca liczbę</param>
    /// <param name="jednostka">jednostka na wyjściu</param>
    /// <returns>Czy udało się odczytać wartość</returns>
    public static bool DajWartoscWJednostcePodstawowej(string wartosc, out double liczba, out string jednostka)
    {
        // Parses measured text into a number in the base unit plus the unit symbol. Empty input
        // gives double.Epsilon and false, "---" gives 0 and false, and OFL or ∞ gives positive
        // infinity and true. Otherwise the number is split from the unit and the prefix factor is
        // applied.
        try
        {
            if (wartosc == null || wartosc.Length == 0)
            {
                liczba = double.Epsilon;
                jednostka = "";
                return false;
            }

            // "---" to brak odczytu miernika
            if (wartosc.Trim() == "---")
            {
                liczba = 0;
                jednostka = "";
                return false;
            }

            // Tested before any cleanup, so OFL anywhere in the text wins over digits that are
            // also present.
            if (wartosc.IndexOf("OFL") > -1 || wartosc.IndexOf("∞") > -1 ||
                wartosc.IndexOf(Double.PositiveInfinity.ToString()) > -1)
            {
                liczba = Double.PositiveInfinity;
                jednostka = "";
                return true;
            }

            double przelicznik = 1; // przelicznik na wartość z jednostki
            jednostka = "";
            // Normalised so that "Ohm" reaches the unit switch below as Ω.
            wartosc = wartosc.Replace("Ohm","Ω");
            wartosc = wartosc.Replace("Ω","Ω");
            // usuwane są "+", ">" i "<"; minus zostaje przy liczbie
            wartosc = wartosc.Replace("+", null);
            wartosc = wartosc.Replace(">", null);
            wartosc = wartosc.Replace("<", null);
            wartosc = wartosc.Trim();

            // Without a space, a split point is searched: the whole text, then a space before the
            // last character, then before the last two. For "12kΩ", "12kΩ" and "12k" fail to parse
            // and the third try gives "12 kΩ".
            if (wartosc.IndexOf(' ') == -1)
            {
                // brak spacji - próbuję oddzielić liczbę od jednostki
                double dbltemp;
                string tmp = wartosc;
                for (int i = 0; i < 3; i++)
                {
                    if (i > 0)
                    {
                        tmp = wartosc.Insert(wartosc.Length - i, " ");
                    }
                    if (double.TryParse(tmp.Split(' ')[0], out dbltemp))
                    {
                        wartosc = tmp;
                        break;
                    }
                }
            }
            string[] tablica = wartosc.Split(' ');
            string stringLiczba = "0";
            string stringJednostka = "";

            // Both '.' and ',' become the culture's currency decimal separator, so "1.5" and "1,5"
            // parse alike.
            if (tablica.Length >= 1)
                stringLiczba = tablica[0].Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            if (tablica.Length >= 2)
                stringJednostka = tablica[1];

            // A number that still does not parse becomes 0 and the method still returns true: "abc
            // V" gives 0, "V" and true.
            if (!Double.TryParse(stringLiczba, out liczba))
                liczba = 0;

            if (stringJednostka.Length > 0)
            {
                // The unit is the last character of the unit text; that symbol is removed and the
                // remainder is read as a prefix. "kΩ" gives Ω and k, so 12 becomes 12000.
                switch (stringJednostka[stringJednostka.Length - 1].ToString())
                {
                    case "A":
                        jednostka = "A";
                        break;
                    case "V":
                        jednostka = "V";
                        break;
                    case "VA":
                        jednostka = "VA";
                        break;
                    case "Ω":
                        jednostka = "Ω";
                        break;
                    case "s":
                        jednostka = "s";
                        break;
                    default:

                        break;
                }
                if (jednostka.Length > 0)
                    stringJednostka = stringJednostka.Replace(jednostka, null);
                // Unknown or missing prefixes leave the factor at 1. Case matters: "M" is mega and
                // "m" is milli.
                switch (stringJednostka)
                {
                    case "p":
                        przelicznik = Math.Pow(10, -12);
                        break;
                    case "n":
                        przelicznik = Math.Pow(10, -9);
                        break;
                    case "μ":
                        przelicznik = Math.Pow(10, -6);
                        break;
                    case "m":
                        przelicznik = Math.Pow(10, -3);
                        break;
                    case "k":
                        przelicznik = Math.Pow(10, 3);
                        break;
                    case "M":
                        przelicznik = Math.Pow(10, 6);
                        break;
                    case "G":
                        przelicznik = Math.Pow(10, 9);
                        break;
                    default:
                        przelicznik = Math.Pow(10, 0);
                        break;
                }
            }
            liczba = liczba * przelicznik;

            // An overflow, such as a huge number with a G prefix, returns 0 and false rather than
            // infinity; only explicit OFL or ∞ text returns infinity with true.
            if (double.IsInfinity(liczba))
            {
                liczba = 0;
                jednostka = "";
                return false;
            }

            return true;
        }
        catch
        {
            liczba = 0;
            jednostka = "";
            return false;
        }
    }

    /// <summary>
    /// Pobiera wartość z ciągu w jednostce sprecyzowanej i zaokrągla ją
    /// </summary>
    /// <param name="wartosc">Wejściowy string zawierający wartość i jednostkę</param>
    /// <param name="nowaJednostka">Wyjściowa jednostka (musi byc ta sama jak wejściowa)</param>
    /// <param name="STRZaokraglenie">liczba miejsc po przecinku</param>
    /// <param name="liczba">wartość wyjściowa</param>
    /// <returns>Czy funkcja dała radę</returns>
    public static bool DajWartoscWJednosceSpecjalnej(string wartosc, string nowaJednostka, string STRZaokraglenie, out string liczba)
    {
        double dummy;
        // Shorthand with the unit check on; the numeric result is discarded.
        return Raport.DajWartoscWJednosceSpecjalnej(wartosc, true, nowaJednostka, STRZaokraglenie, out liczba, out dummy);
    }
    public static bool DajWartoscWJednosceSpecjalnej(string wartosc, bool testUnit, string nowaJednostka, string STRZaokraglenie, out string liczba)
    {
        double dummy;
        // Same shorthand, with the unit check chosen by the caller.
        return Raport.DajWartoscWJednosceSpecjalnej(wartosc, testUnit, nowaJednostka, STRZaokraglenie, out liczba, out dummy);
    }
    /// <summary>
    /// Converts measured text to the target unit's prefix, rounds it and returns it without a unit,
    /// plus the rounded number. Every failure path returns the input text, so callers that ignore
    /// the result store the input unchanged. Empty input gives false and NaN. Text containing OFL
    /// or ∞ returns "OFL", infinity and true before any unit check.
    /// </summary>
    public static bool DajWartoscWJednosceSpecjalnej(string wartosc, bool testUnit, string nowaJednostka, string STRZaokraglenie, out string liczba, out double samaWartosc)

    {
        string originalValue = wartosc;
        try
        {
            if (wartosc == null || wartosc.Length == 0)
            {
                liczba = originalValue;
                samaWartosc = Double.NaN;
                return false;
            }

            // Tested before spaces and signs are stripped, so "> OFL" still counts as overflow.
            if (wartosc.IndexOf("OFL") > -1 || wartosc.IndexOf("∞") > -1)
            {
                liczba = "OFL";
                samaWartosc =Double.PositiveInfinity;
                return true;
            }

            string lewojakosc = "";
            string jednostka = "";
            string newJednostka = "";
            double wartoscLiczb = 0;
            double przelicznik = 1;

            // Spaces are removed first, so "1,5 kΩ" and "1.5kΩ" are handled alike once both
            // decimal marks become the culture's separator.
            wartosc = wartosc.Replace(" ", null);
            wartosc = wartosc.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
            wartosc = wartosc.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
            wartosc = wartosc.Replace("Ohm", "Ω");
            wartosc = wartosc.Replace("Ω", "Ω");
            //pobieranie znaku przed wartością

            if (wartosc[0] == '<')
                lewojakosc = "<";
            if (wartosc[0] == '>')
                lewojakosc = ">";
            if (wartosc[0] == '+')
                lewojakosc = "+";
            if (wartosc[0] == '-')
                lewojakosc = "-";
            // The leading sign is remembered and put back in front of the result; Replace removes
            // every occurrence of that character. samaWartosc therefore carries only the
            // magnitude: "-5V" gives liczba "-5" but samaWartosc 5.
            if (lewojakosc.Length > 0)
                wartosc = wartosc.Replace(lewojakosc, null);

            // pobieranie jednostki
            if (wartosc.IndexOf('A') >= 0)
                jednostka = "A";
            // Later tests override earlier ones: "VA" wins over "V", and Ω, m² and °C win over the
            // letters before them. 'm' counts as the metre unit only when it is the last
            // character, so in "5mA" it stays a prefix.
            if (wartosc.IndexOf('V') >= 0)
                jednostka = "V";
            if (wartosc.IndexOf("VA") >= 0)
                jednostka = "VA";
            if (wartosc.IndexOf('s') >= 0)
                jednostka = "s";
            if (wartosc.IndexOf('Ω') >= 0)
                jednostka = "Ω";
            if (wartosc.IndexOf('m') >= 0)
            if (wartosc.IndexOf('m') == wartosc.Length-1)
                jednostka = "m";
            if (wartosc.IndexOf("Ohm") >= 0)
            {
                jednostka = "Ω";
                wartosc = wartosc.Replace("Ohm", "Ω");
            }
            if (wartosc.IndexOf("m²") >= 0)
                jednostka = "m²";
            if (wartosc.IndexOf("°C") >= 0)
                jednostka = "°C";
            // Every occurrence of the detected unit is removed, leaving only the number and an
            // optional prefix letter.
            if (jednostka.Length > 0)
                wartosc = wartosc.Replace(jednostka, null);

            // pobieranie przedrostka i mnozenie

            if (wartosc.IndexOf('p') >= 0)
            {
                // Prefixes are tried in the order p, n, μ, u, m, k, M, G. Each letter found is
                // removed and the last match sets the factor, so "u" is accepted as micro
                // alongside μ.
                wartosc = wartosc.Replace("p", "");
                przelicznik = Math.Pow(10, -12);
            }
            if (wartosc.IndexOf('n') >= 0)
            {
                wartosc = wartosc.Replace("n", "");
                przelicznik = Math.Pow(10, -9);
            }
            if (wartosc.IndexOf('μ') >= 0)
            {
                wartosc = wartosc.Replace("μ", "");
                przelicznik = Math.Pow(10, -6);
            }
            if (wartosc.IndexOf('u') >= 0)
            {
                wartosc = wartosc.Replace("u", "");
                przelicznik = Math.Pow(10, -6);
            }
            if (wartosc.IndexOf('m') >= 0)
            {
                wartosc = wartosc.Replace("m", "");
                przelicznik = Math.Pow(10, -3);
            }
            if (wartosc.IndexOf('k') >= 0)
            {
                wartosc = wartosc.Replace("k", "");
                przelicznik = Math.Pow(10, 3);
            }
            if (wartosc.IndexOf('M') >= 0)
            {
                wartosc = wartosc.Replace("M", "");
                przelicznik = Math.Pow(10, 6);
            }
            if (wartosc.IndexOf('G') >= 0)
            {
                wartosc = wartosc.Replace("G", "");
                przelicznik = Math.Pow(10, 9);
            }

            // pobieranie liczby
            if (!double.TryParse(wartosc, out wartoscLiczb))
            {
                // Reached when the remaining text is not a plain number, such as one containing an
                // unrecognised letter; the input is returned unchanged with NaN.
                liczba = originalValue;
                samaWartosc = Double.NaN;
               return false;
            }

            wartoscLiczb = wartoscLiczb * przelicznik;

            // The target unit text is parsed with the same rules. Its unit symbol is found and
            // stripped, leaving only its prefix in nowaJednostka for the scaling below.
            if (nowaJednostka != null)
            {
                //pobieranie nowej jednostki
                nowaJednostka = nowaJednostka.Replace(" ", null);
                nowaJednostka = nowaJednostka.Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                nowaJednostka = nowaJednostka.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                nowaJednostka = nowaJednostka.Replace("Ohm", "Ω");
                nowaJednostka = nowaJednostka.Replace("+", null);
                nowaJednostka = nowaJednostka.Replace("-", null);

                if (nowaJednostka.IndexOf('A') >= 0)
                    newJednostka = "A";
                if (nowaJednostka.IndexOf('V') >= 0)
                    newJednostka = "V";
                if (nowaJednostka.IndexOf("VA") >= 0)
                    newJednostka = "VA";
                if (nowaJednostka.IndexOf('s') >= 0)
                    newJednostka = "s";
                if (nowaJednostka.IndexOf('Ω') >= 0)
                    newJednostka = "Ω";
                if (nowaJednostka.IndexOf('m') >= 0)
                    if (nowaJednostka.IndexOf('m') == nowaJednostka.Length - 1)
                        newJednostka = "m";
                if (nowaJednostka.IndexOf("m²") >= 0)
                    newJednostka = "m²";
                if (nowaJednostka.IndexOf("°C") >= 0)
                    newJednostka = "°C";
                if (nowaJednostka.IndexOf("Ohm") >= 0)
                {
                    newJednostka = "Ω";
                    nowaJednostka = nowaJednostka.Replace("Ohm", "Ω");
                }

                // With the unit removed, "kΩ" leaves "k" and "A" leaves empty text, which later
                // means a factor of 1.
                nowaJednostka = nowaJednostka.Replace(newJednostka, null);
            }


            //sprawdzanie zgodności jednostek

            if (testUnit)
            {
                // With the unit check on, differing units fail with the input text; since testUnit
                // is true inside this branch, both returns give false. A unitless "12" against
                // target "V" fails here. With the check off, the input's own unit is accepted
                // whatever the target is.
                if (jednostka != newJednostka)
                {
                    liczba = originalValue;
                    samaWartosc = Double.NaN;
                    if (jednostka.Length == 0)
                        return !testUnit;
                    return false;
                }
            }
            else
                newJednostka = jednostka;


            // Divides by the target's prefix factor, so the base-unit value lands in the target
            // scale: 1500 Ω with target kΩ becomes 1.5.
            przelicznik = 1;
            if (nowaJednostka.IndexOf('p') >= 0)
            {
                przelicznik = Math.Pow(10, -12);
            }
            if (nowaJednostka.IndexOf('n') >= 0)
            {
                przelicznik = Math.Pow(10, -9);
            }
            if (nowaJednostka.IndexOf('μ') >= 0)
            {
                przelicznik = Math.Pow(10, -6);
            }
            if (nowaJednostka.IndexOf('u') >= 0)
            {
                przelicznik = Math.Pow(10, -6);
            }
            if (nowaJednostka.IndexOf('m') >= 0)
            {
                przelicznik = Math.Pow(10, -3);
            }
            if (nowaJednostka.IndexOf('k') >= 0)
            {
                przelicznik = Math.Pow(10, 3);
            }
            if (nowaJednostka.IndexOf('M') >= 0)
            {
                przelicznik = Math.Pow(10, 6);
            }
            if (nowaJednostka.IndexOf('G') >= 0)
            {
                przelicznik = Math.Pow(10, 9);
            }
            wartoscLiczb = wartoscLiczb / przelicznik;
            // Rounding "0" formats with no decimals and "2" with exactly two ("0.00"). -1 or
            // unparsable text gives an empty format, which prints the number in general form,
            // unrounded. Example: 1.5 with rounding 2 gives "1.50".
            int dokladnosc = -1;
            if( int.TryParse(STRZaokraglenie, out dokladnosc) == false)
                dokladnosc = -1;
            string tempStr = "";
            if (dokladnosc == 0)
                tempStr = "0";
            if (dokladnosc > 0)
            {
                tempStr = "0.";
                while (tempStr.Length < dokladnosc + 2)
                    tempStr += "0";
            } 
            // The sign saved at the start is put back in front; the target unit is not appended.
            liczba = lewojakosc + wartoscLiczb.ToString(tempStr);
            // The rounded text is parsed back in the current culture, so samaWartosc equals the
            // displayed number without its sign.
            samaWartosc = Double.Parse(wartoscLiczb.ToString(tempStr));
            return true;
        }
        catch
        {
            liczba = originalValue;
            samaWartosc = Double.NaN;
            return false;
        }

    }

    /// <summary>
    /// Writes remark text into R00_Warnings for one row and recomputes the row. noEvaluate sets
    /// R00_Evaluate to 2; otherwise an existing 2 is reset to empty text and any other value is
    /// kept. An ID that is not an integer returns false before any save point is added.
    /// </summary>
    public bool WstawUwagiSQL(string ID, string tresc, bool noEvaluate)
    {
        int id_int = -1;
        if (!int.TryParse(ID, out id_int))
            return false;

        try
        {
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "EdycjaUwag", "EdycjaUwag") + ": " + tresc);
            string SQL = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_Warnings`='" + ZabezpieczTekst(tresc) + "'";
            if (noEvaluate)
            {
                SQL += ", `R00_Evaluate`=2";
            }
            else
            {
                // The current flag is read only to decide whether to reset a 2 left by an earlier
                // noEvaluate call.
                OleDbCommand komenda2 = new OleDbCommand("SELECT `R00_Evaluate` FROM `" + this.NazwaStringRaportu + "` WHERE `R00k_1_ID`=" + ID, _Connection, this.ObiektCofniec.DajAktualnySavePoint());
                Object obiekt = komenda2.ExecuteScalar();
                if (obiekt != null && obiekt.ToString() == "2")
                    SQL += ", `R00_Evaluate`=''";
                komenda2.Dispose();
            }
            SQL += " WHERE `R00k_1_ID`=" + ID;

            OleDbCommand komenda = new OleDbCommand(SQL, this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            if (komenda.ExecuteNonQuery() == 1)
            {
                Program.MainForm.protokol.Modified = true;
                if (this.cache.ContainsKey(id_int))
                    this.cache.Remove(id_int);
                // Recomputes after the remark has changed, with the row's cache entry already
                // removed.
                WyliczWynik(ID, "ALL");
                komenda.Dispose();
                return true;
            }
            else
            {
                komenda.Dispose();
                if (this.cache.ContainsKey(id_int))
                    this.cache.Remove(id_int);
                return false;
            }
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie uwag do tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            if (this.cache.ContainsKey(id_int))
                this.cache.Remove(id_int);
            return false;
        }
    }

    /// <summary>
    /// Metoda jest definiowana w klasach dzieiczonych dlatego w tej klasie jej nie ma tresci
    /// </summary>
    /// <param name="ID"></param>
    public virtual void WyliczWynik(string ID, string pole)
    {
    }

    /// <summary>
    /// Przesuwa wiersze w górę lub w dół w obrębie grupy
    /// </summary>
    public bool PrzesunDaneSQL(List<DaneDoPrzesuniecia> listaDanych, int grupa, bool gora)
    {
        // Moves rows within a group by swapping pairs of positions through the temporary value -1,
        // which no real row uses because positions start at 0. Going up, pairs run first to last
        // and stop at one whose LP2 is 1; going down, they run last to first and stop when LP1
        // exceeds LP2. Example: pairs (3,2) then (4,3) put the rows from 3 and 4 at 2 and 3, and
        // the row from 2 at 4.
        this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "RowUpDown", "RowUpDown"));
        try
        {
            if (gora) //jesli idziemy w górę to idziemy od 0 do wartosci count
            {
                for (int i = 0; i < listaDanych.Count; i++)
                {
                    if (listaDanych[i].LP2 == 1)
                        break;

                    OleDbCommand komenda = new OleDbCommand("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=-1 WHERE ((`R00_idLP`=" + listaDanych[i].LP1 + ")AND(`R00_Grupa`=" + grupa + "))", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                    komenda.ExecuteNonQuery();
                    komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=" + listaDanych[i].LP1 + " WHERE ((`R00_idLP`=" + listaDanych[i].LP2 + ")AND(`R00_Grupa`=" + grupa + "))";
                    komenda.ExecuteNonQuery();
                    komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=" + listaDanych[i].LP2 + " WHERE ((`R00_idLP`=-1)AND(`R00_Grupa`=" + grupa + "))";
                    komenda.ExecuteNonQuery();
                    komenda.Dispose();
                }

            }
            else //jesli idziemy w dół to liczymy od końca do wartosci 0
            {
                for (int i = (listaDanych.Count - 1); i >= 0; i--)
                {
                    if (listaDanych[i].LP1 > listaDanych[i].LP2)
                        break;
                    OleDbCommand komenda = new OleDbCommand("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=-1 WHERE ((`R00_idLP`=" + listaDanych[i].LP1 + ")AND(`R00_Grupa`=" + grupa + "))", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                    komenda.ExecuteNonQuery();
                    komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=" + listaDanych[i].LP1 + " WHERE ((`R00_idLP`=" + listaDanych[i].LP2 + ")AND(`R00_Grupa`=" + grupa + "))";
                    komenda.ExecuteNonQuery();
                    komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=" + listaDanych[i].LP2 + " WHERE ((`R00_idLP`=-1)AND(`R00_Grupa`=" + grupa + "))";
                    komenda.ExecuteNonQuery();
                    komenda.Dispose();
                }
            }
            this.cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy przesówaniu wierszy w tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            this.cache.Clear();
            LoadPowiazaniaIndexToID();
        }
        return false;
    }

    /// <summary>
    /// Zamienia miejscami dwie grupy
    /// </summary>
    public bool PrzesunGrupeSQL(int Grupa1, int Grupa2)
    {
        // Swaps two whole groups through the temporary group number 0, so no row may already have
        // R00_Grupa 0; group numbering starts at 1 in DodajTytulSQL. Equal group numbers return
        // false.
        this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "RowUpDown", "RowUpDown"));
        try
        {
            if (Grupa1 == Grupa2)
                return false;

            OleDbCommand komenda = new OleDbCommand("UPDATE `" + this.NazwaStringRaportu + "` SET `R00_Grupa`=0 WHERE ((`R00_Grupa`=" + Grupa1 + "))", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();
            komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_Grupa`=" + Grupa1 + " WHERE ((`R00_Grupa`=" + Grupa2 + "))";
            komenda.ExecuteNonQuery();
            komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_Grupa`=" + Grupa2 + " WHERE ((`R00_Grupa`=0))";
            komenda.ExecuteNonQuery();
            komenda.Dispose();

            this.cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy przesówaniu grup w tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message +"\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            this.cache.Clear();
            LoadPowiazaniaIndexToID();
        }
        return false;
    }

    /// <summary>
    /// Usuwa tytuł grupy i przesuwa wczesniejsze dane/pomiary do innej grupy.
    /// </summary>
    /// <param name="numerStarejgrupy">Index starej grupy</param>
    /// <param name="newIdGroup">id nowej grupy do ktoej sa dodawane dane</param>
    /// <param name="lastLpInNewGroup">max lp w nowej grupie (potrzebne zeby przesuwane dane do nowej grupy mialy dobre lp)</param>
    public void UsunTytulGrupySQL(int numerStarejgrupy, int newIdGroup, int lastLpInNewGroup)
    {
        // Deletes the title row of numerStarejgrupy and moves its remaining rows into newIdGroup,
        // adding lastLpInNewGroup to each position. Example: rows 1 and 2 joining a group whose
        // last position is 5 become rows 6 and 7. Later groups keep their numbers, which leaves a
        // gap.
        this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DeleteRow", "DeleteRow"));
        try
        {
            string columnName = "R00_idLP";
            string columnGroup = "R00_Grupa";
            // LIKE 'T_%' limits the delete to title rows of the old group.
            string sql = "DELETE FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + numerStarejgrupy.ToString() + " AND `R00_RowType` LIKE 'T_%')";
            OleDbCommand komenda = new OleDbCommand(sql, this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();

            sql = "UPDATE `" + this.NazwaStringRaportu + "`  SET `" + columnGroup + "`=" + newIdGroup.ToString() + ", `" + columnName + "`=`" + columnName + "`+" + lastLpInNewGroup.ToString() + " WHERE `" + columnGroup + "`=" + numerStarejgrupy.ToString();
            komenda.CommandText = sql;
            komenda.ExecuteNonQuery();
            komenda.Dispose();
            this.cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy usuwaniu tytułu w tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
        }
    }

    public void UsunGrupeSQL(int _Grupa)
    {
        // Deletes every row of the group, title included. Other groups keep their numbers.
        this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DeleteRow", "DeleteRow"));
        try
        {
            OleDbCommand komenda = new OleDbCommand("DELETE FROM `" + this.NazwaStringRaportu + "` WHERE (`R00_Grupa`=" + _Grupa + ")", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();
            komenda.Dispose();
            this.cache.Clear();
            LoadPowiazaniaIndexToID();
            Program.MainForm.protokol.Modified = true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy przesówaniu tytulow w tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
        }
    }

    /// <summary>
    /// Dubluje wiersz nr ID w celu powtórzenia takich samych danych
    /// </summary>
    /// <param name="ID">ID wiersza</param>
    /// <param name="ilosc">Ilosc kopi wiersza</param>
    /// <returns>Wiersz - czy sie powiodlo</returns>
    public bool DublujWiersz(int ID, int ilosc)
    {
        // Copies the row with the given ID, reading every column as text with NULL becoming "". A
        // measurement row goes to DodajPomiarManualnieSQL at its own position, so the copies take
        // that position, the original moves down behind them, and the copies get type "PM000". A
        // title is copied only when ilosc is 1; any other case returns false.
        bool response = false;
        StringBuilder sql = new StringBuilder();
        sql.Append("SELECT * FROM `" + this.NazwaStringRaportu + "` WHERE `R00k_1_ID`=" + ID.ToString());
        OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
        OleDbDataReader czytnik = komenda.ExecuteReader();
        DataStorage daneZrodlowe = new DataStorage();
        if (czytnik.Read())
        {
            for (int i = 0; i < czytnik.FieldCount; i++)
            {
                daneZrodlowe.AddCell(czytnik.GetName(i), czytnik[i].ToString());
            }
        }
        daneZrodlowe.DeleteField("R00k_1_ID");
        if (daneZrodlowe.Cell("R00_RowType").ToString()[0] == 'P') // jesli wiersz jest wierszem pomiarowym
        {
            // wspolrzedne wiersza
            int ID_LP=-1;
            int ID_GROUP=-1;
            if (Int32.TryParse(daneZrodlowe.Cell("R00_idLP"), out ID_LP) && Int32.TryParse(daneZrodlowe.Cell("R00_Grupa"), out ID_GROUP))
            {

                daneZrodlowe.DeleteField("R00_idLP");
                daneZrodlowe.DeleteField("R00_Grupa");
                daneZrodlowe.DeleteField("R00_RowType");
                response = this.DodajPomiarManualnieSQL(ID_LP, ID_GROUP, daneZrodlowe, ilosc);
            }
        }
        else if (daneZrodlowe.Cell("R00_RowType").ToString()[0] == 'T' && ilosc == 1) // czyli jesli to tytul
        {
            int Grupa = -1;
            if (Int32.TryParse(daneZrodlowe.Cell("R00_Grupa"), out Grupa))
            {
                string tresc = daneZrodlowe.Cell("R00_Warnings");
                DateTime dataBadania, tempData;
                dataBadania=new DateTime();
                DateTime? xDataBadania = null;

                if (DateTime.TryParse(daneZrodlowe.Cell("R00_Symbol"), out tempData))
                {
                    dataBadania = tempData;
                    xDataBadania = dataBadania;
                }
                // R00_Bank "1" marks a title saved with options; anything else, including NULL
                // read as "", is copied without them.
                bool skrypt = daneZrodlowe.Cell("R00_Bank","0")=="1";
                int stylTytuly;
                // The style is the third character of the stored type; a non-digit leaves
                // stylTytuly at 0.
                int.TryParse(daneZrodlowe.Cell("R00_RowType")[2].ToString(), out stylTytuly);
                int typSieci;
                if(!int.TryParse(daneZrodlowe.Cell("R00_Cell"),out typSieci))
                    typSieci=0;

                // The bookkeeping and title-specific columns are removed: WstawTytulSQL receives
                // them as arguments or rebuilds them, and only the remaining fields are passed on
                // as data.
                daneZrodlowe.DeleteField("R00k_1_ID");
                daneZrodlowe.DeleteField("R00_Grupa");
                daneZrodlowe.DeleteField("R00_idLP");
                daneZrodlowe.DeleteField("R00_RowType");
                daneZrodlowe.DeleteField("R00_Warnings");
                daneZrodlowe.DeleteField("R00_Bank");
                daneZrodlowe.DeleteField("R00_Cell");
                daneZrodlowe.DeleteField("R00_Const");
                daneZrodlowe.DeleteField("R00_Name");
                daneZrodlowe.DeleteField("R00_Symbol");
                daneZrodlowe.DeleteField("R00_Evaluate");

                // Empty fields are dropped so they are left out of the INSERT instead of being
                // written as ''.
                for (int i = daneZrodlowe.Count - 1; i >= 0; i--)
                {
                    if (daneZrodlowe.Cell(i) == "")
                        daneZrodlowe.DeleteField(daneZrodlowe.CellName(i));
                }



                // -1 as the position makes WstawTytulSQL shift groups from Grupa on and place the
                // copy at number Grupa, ahead of the source. manual is true, so the copy's type
                // has 'M' as its second character.
                response = this.WstawTytulSQL(tresc, xDataBadania, skrypt, daneZrodlowe, true, -1, Grupa, stylTytuly, typSieci);
            }
        }
        daneZrodlowe.Dispose();
        czytnik.Close();
        czytnik.Dispose();
        return response;
    }
    /// <summary>
    /// Nadpisuje kolejne wiersze danymi z wiersza ID
    /// </summary>
    /// <param name="ID">Wejsciowe ID dla nadpisywania</param>
    /// <param name="ilosc">Ile razy ma powtorzyc</param>
    /// <param name="onlyEmpty">Czy tylko nadpisac puste miejsca tam gdzie wiersz docelowy posiada komorki puste</param>
    /// <returns></returns>
    public int DublujWierszOverride(ref string ID, int ilosc, bool onlyEmpty)
    {
        // Copies the source row's values onto rows at positions source + 1 to source + ilosc of
        // the same group. Each field goes through WstawPoleTekstoweSQL, so every field adds a save
        // point and recomputes the row. With onlyEmpty, only the recipient's empty cells are
        // written. ID ends at the last recipient reached. Returns the count copied, stopping at
        // the first missing position; a failed write calls Cofnij and returns ilosc.
        this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "UndoDublowanie", ""));
        int status = 0;
        StringBuilder sql = new StringBuilder();
        sql.Append("SELECT * FROM `" + this.NazwaStringRaportu + "` WHERE `R00k_1_ID`=" + ID.ToString());
        OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
        OleDbDataReader czytnik = komenda.ExecuteReader();
        DataStorage daneZrodlowe = new DataStorage();
        if (czytnik.Read())
        {
            for (int i = 0; i < czytnik.FieldCount; i++)
            {
                daneZrodlowe.AddCell(czytnik.GetName(i), czytnik[i].ToString());
            }
        }
        daneZrodlowe.DeleteField("R00k_1_ID");
        if (daneZrodlowe.Cell("R00_RowType").ToString()[0] == 'P') // jesli wiersz jest wierszem pomiarowym
        {
            // wspolrzedne wiersza
            int ID_LPsource = -1;
            int ID_GROUPsource = -1;
            if (Int32.TryParse(daneZrodlowe.Cell("R00_idLP"), out ID_LPsource) && Int32.TryParse(daneZrodlowe.Cell("R00_Grupa"), out ID_GROUPsource))
            {
                daneZrodlowe.DeleteField("R00_idLP");
                daneZrodlowe.DeleteField("R00_Grupa");
                daneZrodlowe.DeleteField("R00_RowType");
                for (int lp = 1; lp <= ilosc; lp++)
                {
                    // pobieram wiersz w danej lokalizacji
                    string sqlLocal = new StringBuilder("SELECT * FROM `" + this.NazwaStringRaportu + "` WHERE `R00_idLP`=" + (ID_LPsource + lp).ToString() + " AND `R00_Grupa`="+ID_GROUPsource).ToString();
                    // The recipient is found by position inside the source's group, not by ID.
                    OleDbCommand komendaLocal = new OleDbCommand(sqlLocal.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                    OleDbDataReader czytnikLocal = komendaLocal.ExecuteReader();
                    if (czytnikLocal.Read())
                    {
                        DataStorage daneRecipient = new DataStorage();
                        for (int i = 0; i < czytnikLocal.FieldCount; i++)
                        {
                            daneRecipient.AddCell(czytnikLocal.GetName(i), czytnikLocal[i].ToString());
                        }
                        // The recipient ID is read before the onlyEmpty filter, which would
                        // otherwise remove the filled R00k_1_ID field.
                        string ID_RECIPIENT = daneRecipient.Cell("R00k_1_ID");
                        ID = ID_RECIPIENT; // ustawiam ID na ostatnio zaktualizowany wiersz
                        if (onlyEmpty)
                        {
                            //usuwam wszystkie pola wiersza docelowego, ktore sa wypelnione
                            for (int i = daneRecipient.Count - 1; i >= 0; i--)
                            {
                                // Filled cells are removed from the recipient list, so only the
                                // empty ones remain to be written below.
                                if (daneRecipient.Cell(i) != "")
                                    daneRecipient.DeleteField(daneRecipient.CellName(i));
                            }
                        }

                    // Key, position, group and type columns are never copied, so the recipient
                    // keeps its identity and place.
                    daneRecipient.DeleteField("R00k_1_ID");
                    daneRecipient.DeleteField("R00_idLP");
                    daneRecipient.DeleteField("R00_Grupa");
                    daneRecipient.DeleteField("R00_RowType");

                    // przepisuje wartosci z wiersza zrodlowego do wiersza docelowego
                    for (int i = 0; i < daneRecipient.Count; i++)
                            {
                                string responeMombo = daneRecipient.CellName(i);
                                // A write that changes other than exactly one row, or that throws,
                                // ends the copy.
                                if (!this.WstawPoleTekstoweSQL(ID_RECIPIENT, -1, responeMombo, daneZrodlowe.Cell(responeMombo)))
                                {
                                    daneZrodlowe.Dispose();
                                    czytnik.Close();
                                    czytnik.Dispose();
                                    this.ObiektCofniec.Cofnij();
                                    return ilosc;
                                }
                            }
                    }
                    else
                    {
                        //nie znaleziono wiersza docelowego - koniec kopiowania
                        daneZrodlowe.Dispose();
                        czytnik.Close();
                        czytnik.Dispose();
                        return status; // wychodze z przekazem ile operacji wykonano poprawnie - zero lub wiecej
                    }




                    czytnikLocal.Close();
                    czytnikLocal.Dispose();
                    status++; // zwiekszam licznik zeby pokazal, ile wierszy udalo sie skopiowac

                }
            }
        }
        daneZrodlowe.Dispose();
        czytnik.Close();
        czytnik.Dispose();
        return status; //zwraca informaje zwrotna ile operacji udalo sie wykonac czyli czasem musi byc mniej
    }

    /// <summary>
    /// Dodaje na końcu grupy kopie wiersza ID
    /// </summary>
    /// <param name="ID">ID kopiowanego wiersza</param>
    /// <param name="ilosc">Ilosc kopii</param>
    /// <returns></returns>
    public bool DublujNWierszyAdd(int ID, int ilosc)
    {
        // Appends ilosc copies of a measurement row at the end of its group. The pressed state of
        // the auto-symbol ribbon button decides whether symbols continue from the group's last
        // row. Empty fields are left out. Returns true when DodajPomiarManualnieNaKoncuSQL reports
        // an ID above 0; a title row returns false.
        bool response = false;
        StringBuilder sql = new StringBuilder();
        sql.Append("SELECT * FROM `" + this.NazwaStringRaportu + "` WHERE `R00k_1_ID`=" + ID.ToString());
        OleDbCommand komenda = new OleDbCommand(sql.ToString(), this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
        OleDbDataReader czytnik = komenda.ExecuteReader();
        DataStorage daneZrodlowe = new DataStorage();
        if (czytnik.Read())
        {
            for (int i = 0; i < czytnik.FieldCount; i++)
            {
                daneZrodlowe.AddCell(czytnik.GetName(i), czytnik[i].ToString());
            }
        }
        daneZrodlowe.DeleteField("R00k_1_ID");
        if (daneZrodlowe.Cell("R00_RowType").ToString()[0] == 'P') // jesli wiersz jest wierszem pomiarowym
        {
            int ID_GROUPsource = -1;
            if (Int32.TryParse(daneZrodlowe.Cell("R00_Grupa"), out ID_GROUPsource))
            {
                daneZrodlowe.DeleteField("R00_idLP");
                daneZrodlowe.DeleteField("R00_Grupa");
                daneZrodlowe.DeleteField("R00_RowType");

                for (int i = daneZrodlowe.Count - 1; i >= 0; i--)
                {
                    if (daneZrodlowe.Cell(i) == "")
                        daneZrodlowe.DeleteField(daneZrodlowe.CellName(i));
                }

                bool automatycznePrzypisywanieSymboli = Program.MainForm.ribbonButtonAutoSymbol.IsPressed;

                response = this.DodajPomiarManualnieNaKoncuSQL(ID_GROUPsource, daneZrodlowe, ilosc, automatycznePrzypisywanieSymboli) > 0;
            }
        }
        daneZrodlowe.Dispose();
        czytnik.Close();
        czytnik.Dispose();
        return response;
    }
    /// <summary>
    /// Usuwa wskazane pomiary z grupy i zmniejsza idlp kolejnych wierszy
    /// </summary>
    public bool UsunPomiarySQL(List<int> lista, int _Grupa)
    {
        // Deletes the rows at the listed positions of a group and closes the gaps. lista must be
        // non-empty and in ascending order; an empty list fails on lista[0] and is rolled back.
        // Walking from the end, each run of adjacent positions is deleted, and the rows above it
        // shift down by the run's length when the next listed position is not adjacent.
        this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DeleteRow", "DeleteRow"));
        try
        {
            OleDbCommand komenda = new OleDbCommand();
            komenda.Connection = this._Connection;
            komenda.Transaction = this.ObiektCofniec.DajAktualnySavePoint();

            int ilosc = 0;

            for (int i = lista.Count - 1; i >= 0; i--)
            {
                komenda.CommandText = "DELETE FROM `" + this.NazwaStringRaportu + "` WHERE ((`R00_idLP`=" + lista[i] + ")AND(R00_Grupa=" + _Grupa + "))";
                komenda.ExecuteNonQuery();
                ilosc++;
                // Example: rows 1 to 8 and lista 2, 3, 7. Deleting 7 meets a gap (3 < 6), so row 8
                // becomes 7. Positions 3 and 2 form one run, and the final update shifts rows
                // above 2 down by 2, so 4, 5, 6, 7 become 2, 3, 4, 5.
                if (i > 0 && lista[i - 1] < lista[i] - 1)
                {
                    komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=`R00_idLP`-" + ilosc + " WHERE ((`R00_idLP`>" + lista[i] + ")AND(`R00_Grupa`=" + _Grupa + "))";
                    komenda.ExecuteNonQuery();
                    ilosc = 0;
                }
            }
            // Shifts the rows above the first listed position by the length of the last run.
            komenda.CommandText = "UPDATE `" + this.NazwaStringRaportu + "` SET `R00_idLP`=`R00_idLP`-" + ilosc + " WHERE ((`R00_idLP`>" + lista[0] + ")AND(`R00_Grupa`=" + _Grupa + "))";
            komenda.ExecuteNonQuery();
            komenda.Dispose();
            Program.MainForm.protokol.Modified = true;
            this.cache.Clear();
            LoadPowiazaniaIndexToID();
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy usówaniu danych z tabeli:" + this.NazwaStringRaportu + "\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            MessageBox.Show(Program.lang.ReadString("Error", "ErrorWriteDataToTable", "ErrorWriteDataFromTable"));
            this.ObiektCofniec.Cofnij();
            LoadPowiazaniaIndexToID();
        }
        return false;
    }

    public DataTable DajSchematy()
    {
        // Returns this report's diagram rows from SCHEMATY in position order. On failure the error
        // is logged and the table comes back empty.
        DataTable schematy = new DataTable("SCHEMATY");
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT * FROM `SCHEMATY` WHERE `R00_Grupa`='" + this.NazwaStringRaportu + "' ORDER BY `R00_idLP`", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            OleDbDataAdapter adaptor = new OleDbDataAdapter(komenda);
            adaptor.Fill(schematy);
            adaptor.Dispose();
            komenda.Dispose();
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z wczytaniem tabeli schematy dla raportu:" + this.NazwaStringRaportu + " - " + ex.Message);
        }
        return schematy;
    }

    public bool AddCommentToSchemat(string comment, int schematId)
    {
        // OleDb binds parameters by position, so @RSC_Note must be added before @schId to match
        // their order in the statement. A null comment is stored as empty text, and true means at
        // least one row changed.
        string datafetch = "UPDATE `SCHEMATY` SET RSC_Note=@RSC_Note  WHERE `R00k_1_ID`=@schId";
        try
        {
            if (comment == null)
                comment = "";
            OleDbCommand komenda = new OleDbCommand(datafetch, this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.Parameters.Add("@RSC_Note", OleDbType.VarWChar);
            komenda.Parameters["@RSC_Note"].Value = comment;
            komenda.Parameters.Add("@schId", OleDbType.Integer);
            komenda.Parameters["@schId"].Value = schematId;

            if (komenda.ExecuteNonQuery() > 0)
            {
                return true;
            }
            else
                return false;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z dodawaniem komentarza do schematu:\n" + ex.Message);
            return false;
        }
    }

    internal void DodajSchemat(string p)
    {
        try
        {
            // Loads the image file and re-encodes it as JPEG in memory. The diagram gets the
            // position after the current highest one for this report, or 1 when there is none.
            Image image = Image.FromFile(p);
            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Jpeg);
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "AddSchemat", "AddSchemat") + ": " + p);
            //ustawiam idlp na ostatnie
            int idlp = 0;
            // In SCHEMATY, R00_Grupa holds the report name, so positions are numbered per report.
            OleDbCommand komenda = new OleDbCommand("SELECT MAX(`R00_idLP`) FROM `SCHEMATY` WHERE (`R00_Grupa`='" + this.NazwaStringRaportu + "')", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            try
            {
                if (!int.TryParse(komenda.ExecuteScalar().ToString(), out idlp))
                    idlp = 0;
            }
            catch
            {
                // obsluszone
            }
            komenda = new OleDbCommand("INSERT INTO `SCHEMATY` (`R00_Grupa`,`RSC_Image`,`R00_idLP`) VALUES ('" + this.NazwaStringRaportu + "',@bytes," + (idlp + 1).ToString() + ")", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            // OleDb binds by position, so this single parameter fills the one placeholder in
            // VALUES.
            komenda.Parameters.Add("@byte", OleDbType.Binary);
            komenda.Parameters[0].Value = ms.GetBuffer();
            komenda.ExecuteNonQuery();
            komenda.Dispose();
            ms.Close();
            image.Dispose();
            Program.MainForm.protokol.Modified = true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z zapisam schematu do tabeli:" + ex.Message);
        }
    }

    internal void UsunSchemat(string p)
    {
        try
        {
            // Removes a diagram by ID and moves later diagrams of this report up by one position.
            // When the position cannot be read, only the delete runs.
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "DeleteSchemat", "DeleteSchemat"));
            //usuwanie schematu z aktualizacja idlp
            int idlp = -1;
            OleDbCommand komenda = new OleDbCommand("SELECT `R00_idLP` FROM `SCHEMATY` WHERE `R00k_1_ID`=" + p, this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            try
            {
                if (!int.TryParse(komenda.ExecuteScalar().ToString(), out idlp))
                    idlp = -1;
            }
            catch
            {
                // obsluszone
            }
            if (idlp > 0)
            {
                komenda = new OleDbCommand("UPDATE `SCHEMATY` SET `R00_idLP`=`R00_idLP`-1 WHERE ((`R00_idLP`>" + idlp + ") AND (`R00_Grupa`='" + this.NazwaStringRaportu + "'))", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
                komenda.ExecuteNonQuery();
            }
            komenda = new OleDbCommand("DELETE FROM `SCHEMATY` WHERE `R00k_1_ID`=" + p, this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();
            Program.MainForm.protokol.Modified = true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z usunięciem schematu:" + ex.Message);
        }
    }
    /// <summary>
    /// Zamienia kolejność dwóch schematów - podmiana jest w dwóch etapach
    /// </summary>
    /// <param name="idLP1"></param>
    /// <param name="idLP2"></param>
    internal void ZamienKolejnosc(string idLP1, string idLP2)
    {
        try
        {
            // Swaps through the temporary position -1. The row with ID idLP1 is parked at -1, the
            // row with ID idLP2 takes position idLP1, and the parked row takes position idLP2. The
            // same strings therefore act both as row IDs in the WHERE clauses and as new
            // positions.
            this.ObiektCofniec.DodajSavePoint(Program.lang.ReadString("UndoString", "ChangeSchemat", "ChangeSchemat"));
            //podmiana określnych schematów
            OleDbCommand komenda = new OleDbCommand("UPDATE `SCHEMATY` SET `R00_idLP`=-1 WHERE ((`R00k_1_ID`=" + idLP1 + ") AND (`R00_Grupa`='" + this.NazwaStringRaportu + "'))", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();
            komenda = new OleDbCommand("UPDATE `SCHEMATY` SET `R00_idLP`=" + idLP1 + " WHERE ((`R00k_1_ID`=" + idLP2 + ") AND (`R00_Grupa`='" + this.NazwaStringRaportu + "'))", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();
            komenda = new OleDbCommand("UPDATE `SCHEMATY` SET `R00_idLP`=" + idLP2 + " WHERE ((`R00_idLP`=-1) AND (`R00_Grupa`='" + this.NazwaStringRaportu + "'))", this._Connection, this.ObiektCofniec.DajAktualnySavePoint());
            komenda.ExecuteNonQuery();
            Program.MainForm.protokol.Modified = true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z zmianą kolejności schematów:" + ex.Message);
        }
    }

    /// <summary>
    /// Funkcja statyczna wyszukujaca w tabeli schematy
    /// </summary>
    /// <param name="raport"></param>
    /// <param name="connection"></param>
    /// <param name="obiektCofniec"></param>
    /// <returns></returns>
    private static Dictionary<string,string> PrzygotujSchematyDoDruku(EnumRaportow raport, ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec)
    {
        // Writes each of the report's diagrams as <ID>.png into the temporary RalneNex_tmp folder
        // and returns a map from file path to note text. An image that fails to decode or save is
        // logged and skipped. Dispose deletes the folder later.
        Dictionary<string, string> listaPlikow = new Dictionary<string, string>();
        try
        {
            OleDbCommand komenda = new OleDbCommand("SELECT * FROM `SCHEMATY` WHERE `R00_Grupa`='" + Enum.GetName(typeof(EnumRaportow), raport) + "' ORDER BY `R00_idLP`", connection, obiektCofniec.DajAktualnySavePoint());
            OleDbDataReader reader = komenda.ExecuteReader();
            string dr = Path.Combine(Path.GetTempPath(), "RalneNex_tmp");
            // CreateDirectory does nothing when the folder already exists, so repeated calls reuse
            // it.
            Directory.CreateDirectory(dr);
            while (reader.Read())
            {
                try
                {
                    string opis = reader["RSC_Note"].ToString();
                    // RSC_Image holds encoded image bytes; a NULL or non-byte value fails the cast
                    // and is handled by the per-row catch.
                    Image image = Image.FromStream(new MemoryStream((byte[])reader["RSC_Image"]));
                    string path = Path.Combine(dr, reader["R00k_1_ID"].ToString() + ".png");
                    image.Save(path, ImageFormat.Png);
                    image.Dispose();
                    listaPlikow.Add(path, opis);
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z przygotowaniem scheamtu do druku:" + ex.Message);
                }
            }
            reader.Close();
            reader.Dispose();
            komenda.Dispose();
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z wczytaniem tabeli schematy dla raportu:" + Enum.GetName(typeof(EnumRaportow), raport) + " - " + ex.Message);
        }
        return listaPlikow;
    }
    /// <summary>
    /// Funckcja określająca liczbę pól w grupie nr grupa
    /// </summary>
    /// <param name="grupa">Która grupa ma obliczona ilosc pol</param>
    /// <returns></returns>
    internal int DajLiczbePolWGrupie(string grupa)
    {
        // Counts every row of the group, the title row included. Returns -1 when the query fails
        // or its result does not parse.
        try
        {
            int zwracanaWartosc;
            if (int.TryParse(new OleDbCommand("SELECT COUNT(R00k_1_ID) FROM `" + this.NazwaStringRaportu + "` WHERE `R00_Grupa`=" + grupa, this._Connection, this.ObiektCofniec.DajAktualnySavePoint()).ExecuteScalar().ToString(),out zwracanaWartosc))
                return zwracanaWartosc;
        }
        catch
        { }
        return -1;
    }
}
