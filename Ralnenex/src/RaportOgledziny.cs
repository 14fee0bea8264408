/*
 * Manages the inspection report table, in which each row has a name, an evaluation and an ordinal
 * R00_idLP. Loading fills the base data, copies the table into DaneOgledzin, and then builds the
 * evaluation hints from the "OgledzinyEvaluate" dictionary plus the distinct evaluations already
 * stored. An empty table is seeded with eight entries, R1 to R8, read from the language file. The
 * add, edit and delete methods run SQL on the shared connection inside the current transaction
 * from ObiektCofniec. They log failures instead of throwing. Adding numbers a row as count+1, and
 * a single delete shifts the later ordinals down.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

class RaportOgledziny : Raport
{
    /// <summary>
    /// Rebuilt on every WczytajDaneOgledzin; the previous table is cleared and disposed, so a
    /// reference kept from before holds a disposed, empty table.
    /// </summary>
    public DataTable DaneOgledzin;

    /// <summary>
    /// after you must user <seealso cref="WczytajPodpowiedzi"/>
    /// </summary>
    public List<String> podpowiedziOceny = new List<string>();


    /// <summary>
    /// The order matters: hints are read after WczytajDaneOgledzin, which may seed rows, so
    /// evaluations from seeded rows are already in the table when the hints are collected.
    /// </summary>
    public RaportOgledziny(ref OleDbConnection connection, ref SavePointObjeckt obiektCofniec) :
        base(ref connection, EnumRaportow.OGLEDZINY, ref obiektCofniec)
    {
        WczytajDane();
        WczytajDaneOgledzin();
        WczytajPodpowiedzi();
    }

    /// <summary>
    /// reload data in form base tabel "ogledziny"
    /// </summary>
    public void ReloadDane()
    {
        WczytajDane();
        WczytajDaneOgledzin();
        WczytajPodpowiedzi();
    }

    public void WczytajPodpowiedzi()
    {
        OleDbDataReader odrR = null;

        try
        {
            podpowiedziOceny.Clear();
            // From here podpowiedziOceny refers to the list DajSlownik returns, and the loop below
            // adds to that list.
            podpowiedziOceny = Program.slowniki.DajSlownik("OgledzinyEvaluate");

            // read data in ogledziny
            OleDbCommand comemndSelect = new OleDbCommand("SELECT DISTINCT `R00_Evaluate` FROM `" + NazwaStringRaportu + "`", _Connection, ObiektCofniec.DajAktualnySavePoint());
            odrR = comemndSelect.ExecuteReader();

            while (odrR.Read())
            {
                // Adds only values not yet present, so an evaluation found both in the dictionary
                // and in the table appears once; a NULL evaluation reads as an empty string and
                // can be added once.
                if (podpowiedziOceny.IndexOf(odrR[0].ToString()) < 0)
                {
                    podpowiedziOceny.Add(odrR[0].ToString());
                }
            }

            odrR.Close();
            odrR.Dispose();
        }
        catch (Exception ex)
        {
            // On failure the list keeps whatever was collected before the error, and the reader is
            // closed if it was opened.
            Logger.WriteError("Problem z odczytem podpowiedzi do Evaluate w Ogledzinach:" + ex.Message);
            if (odrR != null)
            {
                odrR.Close();
                odrR.Dispose();
                odrR = null;
            }
        }

    }

    public void ZaladujStartoweDane()
    {
        // Seeds only after the table was emptied; an entry with an empty name or evaluation is
        // inserted without that column by DodajOgledzine.
        if (CzyscDane() == true)
        {
            this.DodajOgledzine(Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R1", "name", ""), Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R1", "evaluate", ""));
            this.DodajOgledzine(Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R2", "name", ""), Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R2", "evaluate", ""));
            this.DodajOgledzine(Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R3", "name", ""), Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R3", "evaluate", ""));
            this.DodajOgledzine(Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R4", "name", ""), Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R4", "evaluate", ""));
            this.DodajOgledzine(Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R5", "name", ""), Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R5", "evaluate", ""));
            this.DodajOgledzine(Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R6", "name", ""), Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R6", "evaluate", ""));
            this.DodajOgledzine(Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R7", "name", ""), Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R7", "evaluate", ""));
            this.DodajOgledzine(Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R8", "name", ""), Program.lang.ReadStringFromValue(this.NazwaStringRaportu + "_start", "R8", "evaluate", ""));
        }
    }

    /// <summary>
    /// Delete all data in Ogledziny
    /// </summary>
    /// <returns>true if deleted, or false if not deleted</returns>
    private bool CzyscDane()
    {
        try
        {
            OleDbCommand comemndSelect = new OleDbCommand("DELETE FROM `" + NazwaStringRaportu + "`", _Connection, ObiektCofniec.DajAktualnySavePoint());
            comemndSelect.ExecuteNonQuery();
            return true;
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z wyczyszczeniem tabeli ogledzin:" + ex.Message);
            return false;
        }
    }


    #region odczyt danych z ogledzin
    /// <summary>
    /// read data in data base to table
    /// </summary>
    public void WczytajDaneOgledzin()
    {
        // Allows one reseed: on pass 1 (tryLoad=1) an empty table is seeded and the loop continues
        // to reload; on pass 2 the loop breaks even if the table is still empty, so a failed seed
        // cannot loop forever.
        int tryLoad = 0;

        while (true)
        {
            try
            {
                tryLoad++;

                if (DaneOgledzin != null)
                {
                    DaneOgledzin.Clear();
                    DaneOgledzin.Dispose();
                    DaneOgledzin = null;
                }

                // create new table and set name
                DaneOgledzin = new DataTable(NazwaStringRaportu);

                // read data in ogledziny
                OleDbCommand comemndSelect = new OleDbCommand("SELECT * FROM `" + NazwaStringRaportu + "`", _Connection, ObiektCofniec.DajAktualnySavePoint());
                OleDbDataAdapter oleDbdaOgledziny = new OleDbDataAdapter(comemndSelect);
                // fill data
                oleDbdaOgledziny.Fill(DaneOgledzin);
                oleDbdaOgledziny.Dispose();

                if (DaneOgledzin.Rows.Count == 0)
                {
                    ZaladujStartoweDane();
                    if (tryLoad < 2)
                        continue;
                }
                // clear resurce
                comemndSelect.Dispose();
            }
            catch (Exception ex)
            {
                // After an error the loop still ends, and DaneOgledzin may be empty or partly
                // filled.
                Logger.WriteError("Problem przy odczycie z bazy ogledzin:" + ex.Message);
            }
            break;
        }
    }

    /// <summary>
    /// add ogledziny to database
    /// </summary>
    /// <param name="name">name of ogledziny</param>
    /// <param name="evaluate">evaluate of ogledziny</param>
    public void DodajOgledzine(String name, String evaluate)
    {
        try
        {

            string queryDodajOgledzine;
            // The new ordinal is the row count plus one: with 3 rows the new row gets R00_idLP 4.
            OleDbCommand commendSql = new OleDbCommand("SELECT COUNT(`R00k_1_ID`) FROM `" + NazwaStringRaportu + "`", _Connection, ObiektCofniec.DajAktualnySavePoint());
            int liczbaWierszy = 0;
            // A count that fails to parse leaves 0, which becomes 1; an exception also gives 1.
            try { int.TryParse(commendSql.ExecuteScalar().ToString(), out liczbaWierszy); liczbaWierszy++; }
            catch { liczbaWierszy = 1; }

            queryDodajOgledzine = "INSERT INTO `" + NazwaStringRaportu + "` (`R00_idLP`";
            // A null or empty name or evaluation is left out of both the column list and the
            // values, and the positional ? placeholders are added in the same order as the
            // parameters; name "X" with an empty evaluation gives INSERT INTO `table`
            // (`R00_idLP`,`R00_Name`) VALUES ('4',?).
            if (name != null && name.Length > 0)
            {
                queryDodajOgledzine += ",`R00_Name`";
            }
            if (evaluate != null && evaluate.Length > 0)
            {
                queryDodajOgledzine += ",`R00_Evaluate`";
            }
            queryDodajOgledzine += ") VALUES ('" + liczbaWierszy.ToString() + "'";
            if (name != null && name.Length > 0)
            {
                queryDodajOgledzine += ",?";
            }
            if (evaluate != null && evaluate.Length > 0)
            {
                queryDodajOgledzine += ",?";
            }
            queryDodajOgledzine += ")";

            commendSql = new OleDbCommand(queryDodajOgledzine, _Connection, ObiektCofniec.DajAktualnySavePoint());
            if (name != null && name.Length > 0)
            {
                commendSql.Parameters.AddWithValue("?", name);
            }
            if (evaluate != null && evaluate.Length > 0)
            {
                commendSql.Parameters.AddWithValue("?", evaluate);
            }
            // ExecuteScalar runs the INSERT, and its return value is not used.
            commendSql.ExecuteScalar();
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy zapisie danoych z ogledziny:" + ex.Message);
        }
    }

    /// <summary>
    /// Edit ogledziny with ID
    /// </summary>
    /// <param name="id">id correct row</param>
    /// <param name="pole">field name with edit</param>
    /// <param name="wartosc">value</param>
    public void EdytujOgledzine(string id, string pole, string wartosc)
    {
        try
        {
            // Only the value is a parameter; the field name and id are concatenated into the SQL,
            // and a null value is stored as an empty string.
            string queryEditujOgledzine = "UPDATE `" + NazwaStringRaportu + "`SET `" + pole + "`=? WHERE `R00k_1_ID`=" + id;
            OleDbCommand commendSql = new OleDbCommand(queryEditujOgledzine, _Connection, ObiektCofniec.DajAktualnySavePoint());
            commendSql.Parameters.AddWithValue("?", wartosc ?? "");

            commendSql.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z edycja wartości ogledzin:" + ex.Message);
        }
    }

    /// <summary>
    /// Delete correct line in table ogledziny
    /// </summary>
    /// <param name="id">primary in tabel ogledziny</param>
    public void UsunOgledzine(string id)
    {
        try
        {
            String queryUsunOgledzine = "SELECT `R00_idLP` FROM `" + NazwaStringRaportu + "` WHERE `R00k_1_ID`=" + id;
            OleDbCommand commendSql = new OleDbCommand(queryUsunOgledzine, _Connection, ObiektCofniec.DajAktualnySavePoint());
            try
            {
                // No matching row makes ExecuteScalar return null, and ToString then throws, so
                // the method returns without deleting; an ordinal that isn't an integer also
                // returns early.
                queryUsunOgledzine = commendSql.ExecuteScalar().ToString();
            }
            catch
            {
                return;
            }
            int idLP;
            if (!int.TryParse(queryUsunOgledzine, out idLP))
                return;

            // Later ordinals shift down before the delete: removing idLP 2 from 1..4 turns 3 and 4
            // into 2 and 3. Both statements reuse one command in the same transaction.
            queryUsunOgledzine = "UPDATE `" + NazwaStringRaportu + "` SET `R00_idLP`=`R00_idLP`-1 WHERE `R00_idLP`>" + idLP;
            commendSql.CommandText = queryUsunOgledzine;
            commendSql.ExecuteNonQuery();

            queryUsunOgledzine = "DELETE FROM `" + NazwaStringRaportu + "` WHERE `R00k_1_ID`=" + id;
            commendSql.CommandText = queryUsunOgledzine;
            commendSql.ExecuteNonQuery();

            commendSql.Dispose();
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy usuwaniu ogledziny:" + ex.Message);
        }
    }
    /// <summary>
    /// usuwanie wszystkich danych w ogledziny (tabela jest reset)
    /// </summary>
    public void UsunOgledzine()
    {
        // Deletes every row without reseeding; the next WczytajDaneOgledzin finds the table empty
        // and seeds it again.
        try
        {
            String queryUsunOgledzine = "DELETE FROM `" + NazwaStringRaportu + "`";
            OleDbCommand commendSql = new OleDbCommand(queryUsunOgledzine, _Connection, ObiektCofniec.DajAktualnySavePoint());
            commendSql.CommandText = queryUsunOgledzine;
            commendSql.ExecuteNonQuery();
            commendSql.Dispose();
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem przy usuwaniu ogledziny:" + ex.Message);
        }
    }

    #endregion
}
