using System.Data.OleDb;
using mRibbon;
using System.Windows.Forms;

/// <summary>
/// obsługuje "punkty ratunkowe" w transakcjach, powinno działać w połączeniu z różnymi tabelami
/// </summary>
public class SavePointObjeckt
{
  /// <summary>
  /// Only one transaction exists at a time. Each new save point commits the previous one, so undo
  /// reaches back a single step.
  /// </summary>
  OleDbTransaction _Transakcja = null;
  OleDbConnection _Connection;
  RibbonButton _canCofnij;
  bool offCreate;
  ToolTip toolTip;

  public void CanCofnij(ref RibbonButton value, ref ToolTip tiper)
  {
    _canCofnij = value;
    toolTip = tiper;
    _canCofnij.Enabled = false;
  }
  private int _LiczbaCofniec = 1;
  public string OpisCofniecia = "";

  /// <summary>
  /// creates SavePoint object
  /// </summary>
  /// <param name="connection"></param>
  public SavePointObjeckt(OleDbConnection connection)
  {
    _Transakcja = null;
    _Connection = connection;
    offCreate = false;
    _canCofnij = null;
  }

  public void DodajSavePoint(string opis)
  {
    // While blocked, no transaction is started and later changes are not wrapped.
    if (offCreate)
    {
      return;
    }

    if (_Transakcja!=null)
      Zatwierdz(); // if there's another task with this connection: commit it to avoid an error
                   // every next call of this function will create new transaction instead of the last one

    OleDbTransaction trans = _Connection.BeginTransaction();
    _Transakcja = trans; // savings the current state
    if (_canCofnij != null)
      _canCofnij.Enabled = true;
    if (toolTip != null && _canCofnij != null)
    {
      toolTip.SetToolTip(_canCofnij, opis);
      OpisCofniecia = opis;
    }
  }

  public void Zatwierdz()
  {
    if (_Transakcja != null)
    {
      _Transakcja.Commit();
      _Transakcja.Dispose();
      _Transakcja = null; // clearing
    }
    if (_canCofnij != null)
      _canCofnij.Enabled = false;
    if (toolTip != null && _canCofnij != null)
    {
      toolTip.SetToolTip(_canCofnij, "");
      OpisCofniecia = "";
    }

  }
  public void Cofnij()
  {
    if (_Transakcja != null)
    {
      _Transakcja.Rollback();
      _Transakcja.Dispose(); // cofamy
      _Transakcja = null; // clearing
    }
    if (_canCofnij != null)
      _canCofnij.Enabled = false;
    if (toolTip != null && _canCofnij != null)
    {
      // The tooltip is set from the language string, while OpisCofniecia keeps its old text.
      toolTip.SetToolTip(_canCofnij, Program.lang.ReadString("UndoString", "empty", " "));
    }

  }
  public void Close(bool Commit)
  {
    try
    {
      if (Commit) Zatwierdz();
      else Cofnij();
    }
    catch { }
    // Commit and rollback errors are swallowed, and the reference is cleared either way.
    _Transakcja = null;
  }

  /// <summary>
  /// dostęp do aktualnej transakcji
  /// </summary>
  /// <returns></returns>
  public OleDbTransaction DajAktualnySavePoint()
  {
    return _Transakcja;
  }

  public void ZablokujNoweCofniecie()
  {
    offCreate=true;
  }
  public void OdblokujNoweCofniecie()
  {
    offCreate=false;
  }
}
