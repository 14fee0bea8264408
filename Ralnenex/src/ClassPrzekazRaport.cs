/*
 * Carries one report to its output: which report it is, its page name, its data table, its page
 * orientation, a map of image paths and a DataStorage. Every constructor chains into the internal
 * five-argument one, which assigns all five stored values, so the initialisers of tabela and
 * nosiciel_danych are replaced on construction.
 */
using System;
using System.Collections.Generic;
using System.Data;


public class ClassPrzekazRaport
{
    private string extraInfo = "";
    private string nazwa_strony = "";
    private EnumRaportow ktory_raport;

    public string ExtraInfo
    {
        get
        {
            return extraInfo;
        }
    }
    public EnumRaportow ktoryRaport
    {
        get
        {
            return ktory_raport;
        }
    }
    public string nazwaStrony
    {
        get
        {
            return nazwa_strony;
        }
    }

    /// <summary>
    /// The display name is read from the "NazwyRaportow" section of Program.OpcjeKolumn under the
    /// enum member's name, so EnumRaportow.R18 looks up key "R18"; "!!!" comes back when the key is
    /// missing.
    /// </summary>
    public string tekstNazwaStronyZLang
    {
        get
        {
            return Program.OpcjeKolumn.ReadString("NazwyRaportow", Enum.GetName(typeof(EnumRaportow), this.ktory_raport), "!!!");
        }
    }
    public DataTable tabela = new DataTable();

    public EnumOrientacja orientacja_strony;

    public Dictionary<string, string> schemat_sciezki_do_obrazkow;

    internal DataStorage nosiciel_danych = new DataStorage();

    /// <summary>
    /// Chains with a null DataStorage and a new empty dictionary; the string array given here is
    /// not passed on.
    /// </summary>
    public ClassPrzekazRaport(EnumRaportow _ktory_raport, string _nazwa_strony, DataTable _tabela, string[] _sciezki_do_obrazkow)
        : this(_ktory_raport, _nazwa_strony, _tabela, null, new Dictionary<string, string>())
    {
    }

    /// <summary>
    /// Gets a new DataStorage and, through the next constructor, an empty image path map.
    /// </summary>
    public ClassPrzekazRaport(EnumRaportow _ktory_raport, string _nazwa_strony, DataTable _tabela) : this(_ktory_raport, _nazwa_strony, _tabela, new DataStorage()) { }

    internal ClassPrzekazRaport(EnumRaportow _ktory_raport, string _nazwa_strony, DataTable _tabela, DataStorage _nosiciel_danych) : this(_ktory_raport, _nazwa_strony, _tabela, _nosiciel_danych, new Dictionary<string, string>()) { }

    internal ClassPrzekazRaport(EnumRaportow _ktory_raport, string _nazwa_strony, DataTable _tabela, DataStorage _nosiciel_danych, Dictionary<string, string> _sciezki_do_obrazkow)
    {
        this.ktory_raport = _ktory_raport;
        this.nazwa_strony = _nazwa_strony;
        this.tabela = _tabela;
        this.schemat_sciezki_do_obrazkow = _sciezki_do_obrazkow;
        this.nosiciel_danych = _nosiciel_danych;
    }
}
