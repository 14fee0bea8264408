/*
 * Keeps named word lists (dictionaries) in a file read and written through Napisy, one section per
 * dictionary and one key per word, and ties them to WinForms combo and text boxes. Words are added
 * into the first free numbered key, removed unless the section or the entry is marked as
 * protected, and read back sorted. The UI helpers remove the control's current text and then
 * reload the control's list from the file, so it matches the saved state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

public class ClassSlowniki:IDisposable
{
  Napisy xml;
  string file = string.Empty;
  
  public ClassSlowniki(string Plik)
  {
    file = Plik;
    // The file is read at construction, and the same Napisy instance is used for every later read
    // and write.
    xml = new Napisy(file, true);
  }
  
  public List<string> DajSlownik(string nazwaSlownika)
  {
    // Returns only the values of the section, sorted in place before they are returned.
    List<string> ll = xml.ReadeSectionValues(nazwaSlownika);
    ll.Sort();
    return ll;
  }

  public void DodajDoSlownika(string dictionaryName,  string value)
  {
    // Null or empty words are never stored; read-only sections and words already present are
    // skipped below.
    if (string.IsNullOrEmpty(value)) return;
    try
    {
      if (SectionIsReadonly(dictionaryName)) return;

      if (xml.ReadeSectionValues(dictionaryName).IndexOf(value) < 0)
      {
        List<string> ll = xml.ReadeSection(dictionaryName);
        
        // najpierw sprawdzić czy jest dziura w kluczach (kasowane slowa)
        int copyi = -1;
        // Keys are the dictionary name plus a number. The loop walks 0, 1, 2… until it reaches the
        // last key and fills the first missing one. Example: keys Kolor0 and Kolor2 give copyi 1,
        // so Kolor1 is written. With no gap, copyi stops at the last key's number and the new key
        // uses copyi+1. For an empty section, copyi stays -1 and the key ends in 0.
        if (ll.Count > 0)
        {
          string ostatni = ll[ll.Count - 1]; // ostatni klucz
          for (copyi = 0; dictionaryName + copyi.ToString() != ostatni; ++copyi)
          {
            if (ll.IndexOf(dictionaryName + copyi.ToString()) < 0)
            { // znaleziono lukę - uzupelniam
              xml.WriteString(dictionaryName, dictionaryName + copyi.ToString(), value);
              xml.Save();
              return;
            }
          }
        }
        // jeżeli doszło do tego miejsca - to nie ma luk - dodajemy klucz na końcu
        xml.WriteString(dictionaryName, dictionaryName + (copyi + 1).ToString(), value);
        Save();
      }
    }
    catch (Exception e)
    {
      // Errors are only logged, so callers never see an exception from adding a word.
      Logger.WriteError("Problem z dodaniem slowa do słownika:\n"+e.Message);
    }
  }
  
  private bool SectionIsReadonly(string dictionaryName)
  {
    return (xml.ReadSectionOpcje(dictionaryName, "readOnly", "false") == "true");
  }

  
  
  public bool UsunZeSlownika(string nazwaSlownika, string wartosc)
  {
    if (xml.ReadSectionOpcje(nazwaSlownika, "readOnly", "false") == "true") return false;
    foreach (string s in xml.ReadeSection(nazwaSlownika))
    {
      // Only the first key whose value matches is considered.
      if (xml.ReadString(nazwaSlownika, s, "!@#$%^&*") == wartosc)
      {
        // Entries flagged default=true are kept and the method returns false.
        if (xml.ReadStringExactValue(nazwaSlownika, s, "default", "false") != "true")
        { // nie usuwam slow z listy domyslnej
          xml.DeletePoleWSekcji(nazwaSlownika, s.ToString());
          Save();
          return true;
        }
        return false;
      }
    }
    // Also returns true when the word was not found.
    return true;
  }

  public void UsunSlownik(string nazwaSlownika)
  {
    // Sections whose default option is true are never removed.
    if (xml.ReadSectionOpcje(nazwaSlownika, "default", "false") != "true") // nie usuwam ze slownika default
    {
      xml.RemoveSection(nazwaSlownika);
      Save();
    }
  }

  public void Dispose()
  {
    // Only drops the reference; nothing is written to disk here.
    xml = null;
  }
  
  
  public void DoControlOnKeyUp(object sender, KeyEventArgs e, string xmlSector)
  {
    // F8 deletes the control's current text from the dictionary and reloads its list.
    if (e.KeyCode == Keys.F8)
    {
      if (sender != null && sender is ComboBox)
      {
        ComboBox cb = sender as ComboBox;
        UsunZeSlownika(xmlSector, cb.Text);
        cb.Text = "";
        cb.Items.Clear();
        cb.Items.AddRange(DajSlownik(xmlSector).ToArray());
      }
      if (sender != null && sender is TextBox)
      {
        TextBox tb = sender as TextBox;
        UsunZeSlownika(xmlSector, tb.Text);
        tb.Text = "";
        tb.AutoCompleteCustomSource.Clear();
        tb.AutoCompleteCustomSource.AddRange(DajSlownik(xmlSector).ToArray());
      }
    }
  }

  internal void DeleteTextFromDictionary(string dictionary, ComboBox combobox)
  {
    if (combobox != null && combobox.Text != null)
    {
      UsunZeSlownika(dictionary, combobox.Text);
      // Autocompletion is switched off while the item list is rebuilt, then turned back on for the
      // new list.
      combobox.AutoCompleteSource = AutoCompleteSource.None;
      combobox.AutoCompleteMode = AutoCompleteMode.None;
      combobox.DataSource = null;
      combobox.Items.Clear();
      combobox.Items.AddRange(DajSlownik(dictionary).ToArray());
      combobox.AutoCompleteSource = AutoCompleteSource.ListItems;
      combobox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      combobox.Text = "";
    }
  }
  
  private void Save()
  {
    // The file is checked before saving, so access is widened only when this save creates the
    // file.
    bool firstSaveFile = (!File.Exists(file));
    xml.Save();
    if (firstSaveFile)
    {
      ApplicationDataAndAccesInSystem.SetFileAttributes(file);
    }
  }

}
