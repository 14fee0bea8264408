using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;

/// <summary>
/// LibLang - Automatyczny lokalizator translacji aplikacji Windows Forms
/// </summary>
class Lang
{
    /// <summary>Zwraca nazwę pliku z tłumaczeniami</summary>
    internal readonly string fileName;
    /// <summary>
    /// Obiekt pliku bazowego dla metody ReadKey.
    /// </summary>
    private string rootName;
    /// <summary>
    /// Obiekt pliku z tłumaczeniami.
    /// </summary>
    public Napisy langfile;
    public Lang(string fileName,string rootName)
    {
        this.fileName = fileName;
        this.rootName = rootName;
        langfile = new Napisy(fileName, rootName,false);
    }
    /// <summary>
    /// With no root name given, the translation file is read under the "Settings" root.
    /// </summary>
    public Lang(string fileName) : this(fileName, "Settings") { }

    public Lang(System.IO.Stream file, string rootName)
    {
        this.rootName = rootName;
        // When reading from a stream, fileName stays null and the root name is stored but not
        // passed to the reader.
        langfile = new Napisy(file);
    }
    public Lang(System.IO.Stream file) : this(file, "Settings") { }

    /// <summary>
    /// Jak Napisy.ReadString: gdy wpisu nie ma, zwraca jego nazwę.
    /// </summary>
    public string ReadString(string section, string name)
    {
        return ReadString(section, name, name);
    }

    public string ReadString(string section, string name, string defaultValue)
    {
        string o = langfile.ReadString(section, name, defaultValue);
        // "#47" in the file stands for a slash and is turned back into "/". A null result passes
        // through unchanged.
        if (o != null)
            return o.Replace("#47", "/");
        else return null;
    }
    public string ReadStringFromValue(string section, string name,  string valueName,
        string defaultValue)
    {
        return langfile.ReadStringExactValue(section, name, valueName, defaultValue);
    }
    public string ReadPureStringFromValue(string section, string name, string valueName,
        string defaultValue)
    {
        string o = langfile.ReadStringExactValue(section, name, valueName, defaultValue);
        // Soft hyphens at line ends are removed first, so "exam-\nple" becomes "example". Any
        // remaining line breaks are then removed without adding spaces.
        o = o.Replace("-\n","");
        return o.Replace("\n","");
    }
    /// <summary>
    /// Zmienia nam napisy na pewnym komponencie w formie
    /// </summary>
    /// <param name="form">Wskaźnik na formę którą mamy tłumaczyć</param>
    /// <param name="ReadCaption">Zmienia również Captionbar formy
    /// </param>
    public void AutoRead(Form form, bool ReadCaption)
    {
        //wczytuj captionnbar jeżeli to potrzebne
        if (ReadCaption)
        {
            // The caption key is the form name, used both as the section and as the entry, and the
            // current caption is the fallback.
            form.Text = langfile.ReadString(form.Name, form.Name, form.Text);
        }
        //wczytaj wszystkie etykiety i przyciski
        String text;
        // Only direct children of the form are visited. Labels and buttons inside panels or group
        // boxes are not translated here.
        for (int i = 0; i < form.Controls.Count; i++)
        {
            if ((form.Controls[i] is Label || form.Controls[i] is Button))
            {
                text = langfile.ReadString(form.Name, form.Controls[i].Name, "");
                // An empty default means a missing entry leaves the designer text in place.
                if (text.Length != 0)
                {
                    form.Controls[i].Text = text;
                }
            }
            if (form.Controls[i] is ToolStrip)
            {
                ToolStrip toolStrip = form.Controls[i] as ToolStrip;
                for (int j = 0; j < toolStrip.Items.Count; j++)
                {
                    text = langfile.ReadString(form.Name, toolStrip.Items[j].Name, "");
                    if (text.Length != 0)
                    {
                        toolStrip.Items[j].Text = text;
                    }

                    if (toolStrip.Items[j] is ToolStripMenuItem)
                    {
                        ToolStripMenuItem menuItem = toolStrip.Items[j] as ToolStripMenuItem;
                        // Only the first level of drop-down items is translated here. Deeper
                        // submenus are left unchanged.
                        for (int k = 0; k < menuItem.DropDownItems.Count; k++)
                        {
                            text = langfile.ReadString(form.Name, menuItem.DropDownItems[k].Name, "");
                            if (text.Length != 0)
                            {
                                menuItem.DropDownItems[k].Text = text;
                            }
                        }
                    }
                }
            }
        }

    }

    public void AutoReadForControls(Control.ControlCollection controls, string FormName)
    {
        foreach (Control con in controls)
        {
            // A null default marks a missing entry, so an entry that is present but empty still
            // clears the control text.
            string s = langfile.ReadString(FormName, con.Name, null);
            if (s != null) con.Text = s;
            if (con is KryptonRibbon) AutoReadForRibbon((KryptonRibbon)con, FormName);
            if (con.Controls.Count > 0)
            {
                // The recursion keeps the same section, so nested controls are all looked up under
                // the form's name and control names must be unique in that section.
                AutoReadForControls(con.Controls, FormName);
            }
        }
    }

    /// <summary>
    /// Tłumaczy zakładki, grupy i przyciski wstążki. Nie są kontrolkami i nie mają nazwy, więc
    /// wpis szukany jest po tekście z designera (równym nazwie pola).
    /// </summary>
    private void AutoReadForRibbon(KryptonRibbon ribbon, string FormName)
    {
        ribbon.BeginInit();
        foreach (KryptonRibbonTab tab in ribbon.RibbonTabs)
        {
            tab.Text = langfile.ReadString(FormName, tab.Text, tab.Text);
            foreach (KryptonRibbonGroup group in tab.Groups)
            {
                group.TextLine1 = langfile.ReadString(FormName, group.TextLine1, group.TextLine1);
                foreach (KryptonRibbonGroupContainer container in group.Items)
                {
                    KryptonRibbonGroupTriple triple = container as KryptonRibbonGroupTriple;
                    if (triple == null) continue;
                    foreach (KryptonRibbonGroupItem item in triple.Items)
                    {
                        KryptonRibbonGroupButton button = item as KryptonRibbonGroupButton;
                        if (button != null) button.TextLine1 = langfile.ReadString(FormName, button.TextLine1, button.TextLine1);
                    }
                }
            }
        }
        ribbon.EndInit();
    }

    public void AutoReadContextMenuStrip(ContextMenuStrip menu, string FormName)
    {
        for (int i = 0; i < menu.Items.Count; i++)
        {
            // Separators and other non-menu items are skipped. Menu items are translated
            // recursively through every submenu level.
            if(menu.Items[i] is ToolStripMenuItem) AutoReadToolStripMenuItem(menu.Items[i] as ToolStripMenuItem, FormName);
        }
    }

    private void AutoReadToolStripMenuItem(ToolStripMenuItem MenuItem, string Section)
    {
        string newname = langfile.ReadString(Section, MenuItem.Name, "");
        if (newname.Length > 0) MenuItem.Text = newname;
        foreach (ToolStripItem SubItem in MenuItem.DropDownItems)
        {
            if (SubItem is ToolStripMenuItem) AutoReadToolStripMenuItem(SubItem as ToolStripMenuItem, Section);
        }
    }

    /// <summary>
    /// Metoda tłumacząca toolstrip.
    /// </summary>
    /// <param name="tool">ToolStrip</param>
    /// <param name="Section">Sekcja w pliku tłumaczenia.</param>
    internal void ReadToolStrip(ToolStrip tool,string Section)
    {
        String text;
        foreach (ToolStripItem item in tool.Items)
        {
            // Only ToolStripButton items are translated. Drop-downs, labels and other toolstrip
            // items are left unchanged.
            if(item is ToolStripButton)
            {
                text = langfile.ReadString(Section, item.Name, "");
                if (!String.IsNullOrEmpty(text))(item as ToolStripButton).Text = text;
            }
        }
    }

    /// <summary>
    /// Metoda tłumaczy zawartość danego kontekst menu.
    /// </summary>
    /// <param name="menu">ContextMenu.</param>
    /// <param name="xmlSection">Sekcja w pliku tłumaczeń.</param>
    internal void ReadForContextMenuStrip(ContextMenuStrip menu, string xmlSection)
    {
        for (int i = 0; i < menu.Items.Count; i++)
        {
            if (menu.Items[i] is ToolStripMenuItem) ReadForToolStripMenuItem(menu.Items[i] as ToolStripMenuItem, xmlSection);
        }
    }

    /// <summary>
    /// Metoda tłumacząca konkretny element.
    /// </summary>
    /// <param name="MenuItem"></param>
    /// <param name="XmlSection"></param>
    private void ReadForToolStripMenuItem(ToolStripMenuItem MenuItem, string XmlSection)
    {
        string newname = langfile.ReadString(XmlSection, MenuItem.Name, "");
        if (newname.Length > 0) MenuItem.Text = newname;
        foreach (ToolStripItem SubItem in MenuItem.DropDownItems)
        {
            if (SubItem is ToolStripMenuItem) ReadForToolStripMenuItem(SubItem as ToolStripMenuItem, XmlSection);
        }
    }

    /// <summary>
    /// Tłumaczy całego menu głównego (ToolStripMenu/ToolStripMenuStrip)
    /// </summary>
    /// <param name="toolStrip"></param>
    /// <param name="Section">Sekcja w pliku tłumaczeń.</param>
    internal void ReadForToolStrip(ToolStrip toolStrip, string Section)
    {
        TranslateToolStripSubMenuItems(toolStrip.Items, Section);
    }

    /// <summary>
    /// Tłumaczy kontrolki menutoolstripy.
    /// </summary>
    /// <param name="items"></param>
    /// <param name="Section">Sekcja w pliku tłumaczeń.</param>
    private void TranslateToolStripSubMenuItems(ToolStripItemCollection items, string Section)
    {
        String text;
        foreach (ToolStripItem item in items)
        {
            // The text is always assigned here, so any item without an entry shows "!!!",
            // including separators. The type-specific reads below repeat the same lookup.
            item.Text = langfile.ReadString(Section, item.Name, "!!!");
            if (item is ToolStripButton)
            {
                text = langfile.ReadString(Section, item.Name, "!!!");
                if (!String.IsNullOrEmpty(text)) (item as ToolStripButton).Text = text;
            }
            else if (item is ToolStripDropDownItem)
            {
                ToolStripDropDownItem it = item as ToolStripDropDownItem;
                text = langfile.ReadString(Section, it.Name, "!!!");
                if (!String.IsNullOrEmpty(text)) it.Text = text;
                // Drop-down children are translated recursively with the same section, so names
                // have to be unique across the whole menu tree.
                TranslateToolStripSubMenuItems(it.DropDown.Items, Section);
            }
        }
    }

    /// <summary>
    /// Filtr okien otwierania i zapisu plików protokołu (wczytywany w LadujStringi).
    /// </summary>
    public string _Filtr = "*.dsl4|*.dsl4";

    /// <summary>
    /// ToolTip, któremu WczytajAutoDlaKontenera przypisuje podpowiedzi kontrolek (atrybut
    /// "tooltip" wpisu kontrolki). Null - podpowiedzi nie są czytane.
    /// </summary>
    public ToolTip ToolTiper = null;

    /// <summary>
    /// Tłumaczy kontrolki kontenera (rekurencyjnie, wszystkie w sekcji FormName).
    /// </summary>
    /// <param name="controls">Kontrolki kontenera</param>
    /// <param name="ReadCaption">Zmienia również Captionbar formy, do której należy kontener</param>
    /// <param name="FormName">Sekcja w pliku tłumaczeń</param>
    public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool ReadCaption, string FormName)
    {
        if (ReadCaption && controls.Owner != null)
        {
            Form form = controls.Owner as Form;
            if (form == null) form = controls.Owner.FindForm();
            // Like AutoRead: the caption key is the section name and the current caption is the
            // fallback.
            if (form != null)
                form.Text = langfile.ReadString(FormName, FormName, form.Text);
        }
        AutoReadForControls(controls, FormName);
        if (ToolTiper != null)
            WczytajPodpowiedzi(controls, FormName);
    }

    /// <summary>
    /// Jak wyżej, a podpowiedzi kontrolek trafiają do podanego ToolTipa (zostaje w ToolTiper).
    /// </summary>
    public void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool ReadCaption, string FormName, ToolTip toolTip)
    {
        ToolTiper = toolTip;
        WczytajAutoDlaKontenera(controls, ReadCaption, FormName);
    }

    private void WczytajPodpowiedzi(Control.ControlCollection controls, string FormName)
    {
        foreach (Control con in controls)
        {
            string s = null;
            try
            {
                s = langfile.ReadStringExactValue(FormName, con.Name, "tooltip", null);
            }
            catch (Exception)
            {
                // A control name that is not a valid element name has no tooltip.
            }
            if (s != null) ToolTiper.SetToolTip(con, s);
            if (con.Controls.Count > 0) WczytajPodpowiedzi(con.Controls, FormName);
        }
    }

    /// <summary>
    /// Tłumaczy menu podręczne (wszystkie poziomy) z sekcji FormName.
    /// </summary>
    public void WczytajAutoDlaMenuPodrecznego(ContextMenuStrip menu, string FormName)
    {
        AutoReadContextMenuStrip(menu, FormName);
    }

    #region specialne metody

    /// <summary>
    /// Kod języka pliku tłumaczeń (sekcja Lang, wpis Lang, np. "PL"); pusty gdy go nie ma.
    /// </summary>
    public string WczytajJezyk()
    {
        return langfile.ReadString("Lang", "Lang", "");
    }

    /// <summary>
    /// Wczytuje najczęściej używane napisy do pól klasy.
    /// </summary>
    public void LadujStringi()
    {
        _Filtr = langfile.ReadString("Other", "_Filtr", "*.dsl4|*.dsl4");
    }

    public string ReadLanguage()
    {
        // "??" is returned when the file has no Lang entry in the Lang section.
        string s = langfile.ReadString("Lang", "Lang", "??");
        return s;
    }

    #endregion
}
