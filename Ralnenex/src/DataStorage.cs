using System;
using System.Collections.Generic;

/// <summary>
/// Nosiciel danych: lista par nazwa/wartość (pola raportu, stałe pomiaru, opcje kolumn).
/// Kolejność dodawania jest zachowana, bo wywołujący budują z niej listy kolumn SQL.
/// </summary>
public class DataStorage : IDisposable
{
    /// <summary>
    /// Jedno pole: nazwa, wartość i opcjonalna lista opcji (np. zaokrąglenie i jednostka kolumny).
    /// </summary>
    public class field
    {
        public string name;
        public string value;
        public List<string> opcje;

        public field(string name, string value, List<string> opcje)
        {
            this.name = name;
            this.value = value;
            this.opcje = opcje;
        }
    }

    private List<field> pola = new List<field>();

    /// <summary>Liczba pól.</summary>
    public int Count
    {
        get { return pola.Count; }
    }

    /// <summary>Wszystkie pola w kolejności dodania.</summary>
    public List<field> GetFields
    {
        get { return pola; }
    }

    private field Znajdz(string name)
    {
        return pola.Find(p => p.name == name);
    }

    /// <summary>
    /// Dodaje pole. Pole o tej samej nazwie nie jest dublowane: dostaje nową wartość.
    /// </summary>
    public void AddCell(string name, string value)
    {
        AddCell(name, value, null);
    }

    /// <summary>
    /// Dodaje pole razem z listą opcji (CellOpcje).
    /// </summary>
    public void AddCell(string name, string value, List<string> opcje)
    {
        field pole = Znajdz(name);
        if (pole != null)
        {
            pole.value = value;
            if (opcje != null)
                pole.opcje = opcje;
        }
        else
            pola.Add(new field(name, value, opcje));
    }

    /// <summary>
    /// Zmienia wartość istniejącego pola albo dodaje nowe na końcu.
    /// </summary>
    public void AddOrEditCell(string name, string value)
    {
        AddCell(name, value, null);
    }

    /// <summary>
    /// Jak AddOrEditCell, ale wartość dłuższa niż maxLength jest obcinana.
    /// </summary>
    public void AddOrEditCell(string name, string value, int maxLength)
    {
        if (value != null && value.Length > maxLength)
            value = value.Substring(0, maxLength);
        AddCell(name, value, null);
    }

    /// <summary>Wartość pola o podanej nazwie; null gdy pola nie ma.</summary>
    public string Cell(string name)
    {
        return Cell(name, null);
    }

    /// <summary>Wartość pola o podanej nazwie; defaultValue gdy pola nie ma.</summary>
    public string Cell(string name, string defaultValue)
    {
        field pole = Znajdz(name);
        if (pole == null)
            return defaultValue;
        return pole.value;
    }

    /// <summary>Wartość pola o podanym numerze.</summary>
    public string Cell(int index)
    {
        return pola[index].value;
    }

    /// <summary>Nazwa pola o podanym numerze.</summary>
    public string CellName(int index)
    {
        return pola[index].name;
    }

    /// <summary>Opcje pola o podanym numerze (pusta lista gdy pole ich nie ma).</summary>
    public List<string> CellOpcje(int index)
    {
        if (pola[index].opcje == null)
            return new List<string>();
        return pola[index].opcje;
    }

    public bool FieldExists(string name)
    {
        return Znajdz(name) != null;
    }

    /// <summary>Usuwa pole o podanej nazwie (brak pola - nic się nie dzieje).</summary>
    public void DeleteField(string name)
    {
        pola.RemoveAll(p => p.name == name);
    }

    public void ClearAll()
    {
        pola.Clear();
    }

    public void Dispose()
    {
        pola.Clear();
    }
}
