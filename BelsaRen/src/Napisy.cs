using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Klasa służąca zapisem i odczytem do plików xml Napisów.
/// </summary>
internal class Napisy
{
    /// <summary>
    /// Every lookup in this class starts from the absolute path "/" + rootName, so a document whose
    /// root element has a different name answers every read with its default or empty result.
    /// </summary>
    private XmlDocument doc;
    private string fileName;

    private string rootName;

    /// <summary>
    /// XmlDocument.Save leaves the stream positioned at its end, so a caller must set Position to 0
    /// before reading the returned stream.
    /// </summary>
    internal MemoryStream CreateMemoryStream()
    {
        MemoryStream memStream = new MemoryStream();
        doc.Save(memStream);
        return memStream;
    }

    /// <summary>
    /// kostruktor tworzący klase dla obiektu Settings
    /// </summary>
    /// <param name="fileName">nazwa pliku podobnego do ini (xml)</param>
    /// <param name="canCreateNew">czy plik może być utworzony. Jeżeli jest to pustly plik lub uszkodzony, utworz pusty nowy</param>
    internal Napisy(string fileName, string rootSectionName, bool canCreateNew)
    {
        // The loop repeats the whole load until it either succeeds or throws; it restarts after a
        // damaged file is deleted, or while an existing file is held by another writer.
        while (true)
        {
            this.fileName = fileName;
            this.rootName = rootSectionName;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = true;
            settings.IgnoreComments = true;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                using (XmlReader xmlReader = XmlReader.Create(fileName, settings))
                {
                    doc.Load(xmlReader);
                }
            }
            catch (IOException)
            {
                // A missing file becomes a fresh document with only the declaration
                // and the root element. This happens only when creation is allowed, or in the
                // Forms designer, where the document is simply left empty.
                if (canCreateNew && !File.Exists(fileName))
                {
                    CreateSettingsDocument();
                }
                else if (canCreateNew)
                {
                    //plik jest, ale zajety przez inny proces (zapisuje go), wiec czeka na koniec i wczytuje ponownie.
                    Application.DoEvents();
                    continue;
                }
                else if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    //OK go on
                }
                else
                {
                    throw new Exception("File [" + fileName + "] not found or is damage");
                }
            }
            catch (Exception e)
            {
                //jak plik jest uszkodzony (blad XML) to kasuje plik i tworzy nowy,
                //a jak nie da sie go wczytac z innego powodu, to zglasza blad.
                if (e is XmlException && canCreateNew)
                {
                    // When creation is allowed, a file that fails to parse is deleted so that the
                    // next pass hits the IOException branch and builds a new document. Without
                    // creation rights, such a file is reported as damaged.
                    File.Delete(fileName);
                }
                else
                {
                    throw new Exception("File [" + fileName + "] not found or is damage");
                }
                Application.DoEvents();
                continue;//wczytuje ponownie, juz bez uszkodzonego pliku
            }

            break;
        }//while(true)
    }//loadXml

    /// <summary>
    /// kostruktor tworzący klase dla obiektu Napisy.
    /// readOnly informuje o tym czy ma być tylko do odczytu
    /// </summary>
    /// <param name="fileName">nazwa pliku podobnego do ini (xml)</param>
    /// <param name="readOnly">Informuje o tym czy ma być otwarta jako tylko do odczytu</param>
    /// <param name="canCreateNew">czy plik moze być utworzony. Jeżeli jest to pustly plik lub uszkodzony, utworz pusty nowy</param>
    internal Napisy(string fileName, string rootSectionName, bool readOnly, bool canCreateNew)
    {
        this.fileName = fileName;
        this.rootName = rootSectionName;

        XmlReaderSettings settings = new XmlReaderSettings();
        settings.CloseInput = true;
        settings.IgnoreComments = true;
        doc = new XmlDocument();
        doc.XmlResolver = null;
        XmlReader xmlReader = null;

        try
        {
            // Read-only mode loads through an XmlReader with CloseInput, so the file handle is
            // released as soon as the reader closes below.
            if (readOnly)
            {
                xmlReader = XmlReader.Create(fileName, settings);
                doc.Load(xmlReader);
            }
            else
            {
                doc.Load(fileName);
            }
        }
        catch (FileNotFoundException)//nie ma potrzeby reagować w raz z IOException.
        {
            // Only a missing file may be replaced by a new document. Any other load failure is
            // logged and rethrown with the file name.
            if (canCreateNew)
            {
                CreateSettingsDocument();
            }
            else
            {
                throw new Exception("File [" + fileName + "] not found or is damage");
            }
        }
        catch (Exception e)
        {
            Logger.LogError("Problem z utworzeniem Napisów\n" + e.Message);
            Logger.LogError(e);
            throw new Exception("Can't laod [" + fileName + "] error:" + e.Message);
        }
        // The reader is closed only after a successful load or a FileNotFoundException. On the
        // rethrow path this line is never reached.
        if (xmlReader != null)
        {
            xmlReader.Close();
            xmlReader = null;
        }
    }

    /// <summary>
    /// konstruktor tworzacy klase Napisy.
    /// </summary>
    /// <param name="stream">stream z danymi do natychmiastowego odczytu</param>
    /// <param name="rootName">nazwa pliku ROOTowego Settings</param>
    internal Napisy(Stream stream, string rootName)
    {
        this.rootName = rootName;
        doc = new XmlDocument();
        doc.XmlResolver = null;
        // A null stream leaves the document without a root element, so later lookups through
        // DocumentElement have nothing to start from.
        if (stream == null) { }
        else
        {
            try
            {
                doc.Load(stream);
            }
            catch (FileNotFoundException)
            {
                CreateSettingsDocument();
            }
        }
    }

    /// <summary>
    /// kostruktor tworzący klase dla obiektu Napisy
    /// </summary>
    /// <param name="fileName">nazwa pliku podobnego do ini (xml)</param>
    /// <param name="canCreateNew">czy plik moze być utworzony. Jeżeli jest to pustly plik lub uszkodzony, utworz pusty nowy</param>
    internal Napisy(string fileName, bool canCreateNew)
        : 
        this(fileName, "Settings", canCreateNew)
    {

    }

    /// <summary>
    /// konstruktor tworzacy klase Napisy.
    /// </summary>
    /// <param name="stream">stream z danymi do natychmiastowego odczytu</param>
    internal Napisy(Stream stream)
        :
        this(stream, "Settings")
    {
    }

    /// <summary>
    /// konstruktor tworzacy klase Napisy.
    /// </summary>
    /// <param name="documentXML">Obiekt XmlDocument</param>
    internal Napisy(XmlDocument documentXML)//nie tworzy nowego dokumentu tylko uzywa podanego
    {
        // The given document is used as is, not copied, so every change made here is visible to
        // its other holders.
        try
        {
            // The root name is fixed to "Settings" here, whatever the supplied document's root is
            // called.
            rootName = "Settings";
            doc = documentXML;
        }
        catch (FileNotFoundException)
        {
            CreateSettingsDocument();
        }
    }

    //zastępuje znaki \n, \t, /w/, /k/, /m/ podanym separatorem
    internal static string BezFormatowania(string tekst, string separator)
    {
        // Each marker is replaced on its own pass. With a separator of "; ", for example,
        // "a\nb/w/c" becomes "a; b; c".
        tekst = tekst.Replace("\n", separator);
        tekst = tekst.Replace("\t", separator);
        tekst = tekst.Replace("/w/", separator);
        tekst = tekst.Replace("/k/", separator);
        tekst = tekst.Replace("/m/", separator);
        return tekst;
    }

    //zastępuje znaki \n, \t jako 1 spację, a /w/, /k/, /m/ usuwa
    internal static string BezFormatowania(string tekst)
    {
        // Whitespace becomes a single space so that words stay apart, while the markers vanish
        // with no gap: "a/k/b\tc" becomes "ab c".
        tekst = tekst.Replace("\n", " ");
        tekst = tekst.Replace("\t", " ");
        tekst = tekst.Replace("/w/", "");
        tekst = tekst.Replace("/k/", "");
        tekst = tekst.Replace("/m/", "");
        return tekst;
    }

    //zastępuje znak \n separatorem dla nowej linii, znaki \t, /w/, /k/, /m/ separatorem dla pozostałych, a /n/ znakiem /
    internal static string BezFormatowania(string tekst, string separator_dla_nowejlini, string separator_dla_pozostalych)
    {
        tekst = tekst.Replace("\n", separator_dla_nowejlini);
        tekst = tekst.Replace("\t", separator_dla_pozostalych);
        tekst = tekst.Replace("/w/", separator_dla_pozostalych);
        tekst = tekst.Replace("/k/", separator_dla_pozostalych);
        tekst = tekst.Replace("/m/", separator_dla_pozostalych);
        // This runs after the other markers, so "/n/" gives a plain slash.
        tekst = tekst.Replace("/n/", "/");
        return tekst;
    }

    /// <summary>
    /// Sprawdza czy w podanym napisie występuje jakieś znaki formatowania czyli /w/ /k/ /m/ 
    /// </summary>
    /// <returns>true jeżeli występują znaki formatujące. false if not</returns>
    internal static bool CzyZawieraFormatowanie(string tekst)
    {
        // Only the three markers count here. "\n", "\t" and "/n/" alone give false.
        bool czyznalazl = false;

        if (tekst.Contains("/w/"))
        {
            czyznalazl = true;
            return czyznalazl;
        }
        else if (tekst.Contains("/k/"))
        {
            czyznalazl = true;
            return czyznalazl;
        }
        else if (tekst.Contains("/m/"))
        {
            czyznalazl = true;
            return czyznalazl;
        }

        return czyznalazl;
    }

    /// <summary>
    /// Czyści dana sekcje ze wszystkich wpisów
    /// </summary>
    /// <param name="section">nazwa sekcji do wyczyszczenia</param>
    internal void ClearSection(string section)
    {
        XmlNode root = doc.DocumentElement;
        // The section is inserted into the XPath as is, so "a/b" addresses a nested element.
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return;
        // RemoveAll drops the section's attributes as well as its entries; the empty element
        // itself stays in place.
        s.RemoveAll();
    }

    /// <summary>
    /// usuwa podane pole w podanej sekcji
    /// </summary>
    /// <param name="section"></param>
    /// <param name="pole"></param>
    internal void DeletePoleWSekcji(string section, string pole)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return;

        // The entry name is evaluated as XPath relative to the section, and only the first match
        // is removed.
        XmlNode node = s.SelectSingleNode(pole);
        if (node != null)
            s.RemoveChild(node);
    }


    protected void CreateSettingsDocument()
    {
        // The caller must ensure the document is empty, because a second declaration or root
        // element makes AppendChild throw.
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
        doc.AppendChild(doc.CreateElement(rootName));
    }


    /// <summary>
    /// zapisanie napisow do pliku
    /// </summary>
    internal void Flush()
    {
        try
        {
            // A save failure is only logged, so the caller gets no sign that the file on disk is
            // out of date.
            doc.Save(fileName);
        }
        catch (Exception s)
        {
            Logger.LogError("Can not save xml file. Exception is: " + s.Message);
            Logger.LogError(s);
        }
    }

    /// <summary>
    /// usuwa podana sekcje
    /// </summary>
    /// <param name="section">nazwa sekcji do usuniecia</param>
    internal void RemoveSection(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s != null)
        {
            try
            {
                // root is the parent only for a top-level section. For a nested path like "a/b",
                // RemoveChild throws, and the node is removed from its real parent instead.
                root.RemoveChild(s);
            }
            catch
            {
                s.ParentNode.RemoveChild(s);
            }
        }
    }

    /// <summary>
    /// zapisanie napisow do pliku
    /// </summary>
    internal void Save()
    {
        Flush();
    }


    /// <summary>
    /// Odczytuje nazwe opcji w danej sekcji, w ktorym musi byc już nazwa opcji by dostac wartosc z niej
    /// </summary>
    /// <param name="section">nazwa sekcji</param>
    /// <param name="nazwaOpcji">nazwa opcji do znalezienia w sekcji</param>
    /// <param name="defaultValue">wartosc domyślna</param>
    /// <returns>odczytany napis lub wartosc domyslna</returns>
    internal string ReadSectionOpcje(string section, string nazwaOpcji, string defaultValue)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        if (s == null) return defaultValue;
        // A null or empty option name never looks anything up and gives the default.
        if (string.IsNullOrEmpty(nazwaOpcji)) return defaultValue;

        // This reads an attribute of the section element itself, not of an entry inside it.
        XmlAttribute a = s.Attributes[nazwaOpcji];

        if (a != null)
        {
            return a.Value;
        }
        return defaultValue;
    }
    internal string ReadSectionOpcje(int numberSection, string nazwaOpcji, string defaultValue)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName);

        string returnValue = defaultValue;
        // An index that is negative or too large returns the default. Indexing counts every child
        // node, comments included.
        if (s.ChildNodes.Count > numberSection && numberSection > -1)
        {
            s = s.ChildNodes[numberSection];

            if (s == null) return defaultValue;
            // Unlike the section-name overload, an empty option name here falls back to the
            // "value" attribute.
            if (string.IsNullOrEmpty(nazwaOpcji)) nazwaOpcji = "value";

            XmlAttribute a = s.Attributes[nazwaOpcji];

            if (a == null) return defaultValue;

            returnValue = s.Attributes[nazwaOpcji].Value;

            if (returnValue == null) return defaultValue;
        }
       
        return returnValue;
    }



    /// <summary>
    /// Zwraca nazwe sekcji w ktora n jest numerem sekcji
    /// </summary>
    /// <param name="numberSection">numer sekcji</param>
    /// <returns>nazwa sekcji lub nul</returns>
    internal string GetSectionName(int numberSection)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName);
        // XmlNodeList's indexer returns null for an index out of range, so a bad number gives null
        // instead of throwing.
        s = s.ChildNodes[numberSection];

        if (s != null) return s.Name;
        else return null;
    }


    /// <summary>
    /// Odczytuje string z pliku xml
    /// </summary>
    /// <param name="section">sekcja w ktorej ma szukac wpisanej opcji</param>
    /// <param name="name">opcja którą ma szukać</param>
    /// <returns></returns>
    internal string ReadString(string section, string name)
    {
        // When the entry is absent, the default is the entry name itself, so a missing text shows
        // its own key.
        return ReadString(section, name, name);
    }

    /// <summary>
    /// Odczytuje string z pliku xml o danej sekcji i danej nazwie opcji value, 
    /// w razie jakichkolwiek problemow odczyta default Value
    /// </summary>
    /// <param name="section">sekcja z ktorej ma odczytać</param>
    /// <param name="name">nazwa z której ma odczytać zmienna "value="</param>
    /// <param name="defaultValue">wartosc domyslna</param>
    /// <returns></returns>
    internal string ReadString(string section, string name, string defaultValue)
    {
        return ReadString(section, name, defaultValue, true);
    }

    internal string ReadString(string section, string name, string defaultValue, bool replaceSpecialSymbols)
    {
        try
        {
            // Entry names are stored as element names. A comma is not allowed in one, so it maps
            // to "_": "Col,1" is looked up as "Col_1".
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }
            if (name.Length > 0)
            {
                // Element names may not begin with a digit, so "1st" is looked up as "_1st".
                // Writers must store the same form for the read to find it.
                if (char.IsDigit(name, 0))
                {
                    name = "_" + name;
                }
            }
            XmlNode root = doc.DocumentElement;
            if (root == null) return defaultValue;
            // An empty section would turn into the path "/root/", which is not valid XPath; it is
            // answered with the default before the query.
            if (section == "")
            {
                return defaultValue;
            }
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
            if (s == null)
            {
                return defaultValue;
            }
            if (name.Length == 0)
            {
                return defaultValue;
            }
            // The name is used as relative XPath, so characters such as spaces or brackets can
            // make the query throw. The catch below turns that into the default.
            XmlNode value = s.SelectSingleNode(name);
            if (value == null)
            {
                return defaultValue;
            }
            XmlAttributeCollection col = value.Attributes;

            foreach (XmlAttribute s2 in col)
            {
                if (s2.Name == "value")
                {
                    if (replaceSpecialSymbols)
                    {
                        // Stored texts hold the two-character sequences \n and \t. They become a
                        // real line break and eight spaces, so "A\\nB" read back is "A", a line
                        // break, then "B".
                        return s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        ");
                    }
                    return s2.Value;
                }
            }
            return defaultValue;
         }
        catch (Exception e)
        {
            Logger.LogError(e);
            return defaultValue;
        }
    }

    internal int[] ReadRGB(string section, string name)
    {
        // Components that are missing or not numeric stay 0, so an absent entry reads as black
        // {0,0,0}.
        int[] tab = new int[3];

        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }
        if (name.Length > 0)
        {
            if (char.IsDigit(name, 0))
            {
                name = "_" + name;
            }
        }
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return tab;
        if (name.Length == 0) return tab;
        XmlNode value = s.SelectSingleNode(name);
        if (value == null) return tab;
        XmlAttributeCollection col = value.Attributes;

        foreach (XmlAttribute s2 in col)
        {
            if (s2.Name == "R")
            {
                int r = 0;
                // The same escape replacement as for texts runs before parsing, but it does not
                // change a plain number.
                int.TryParse(s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        "), out r);
                tab[0] = r;
            }
            if (s2.Name == "G")
            {
                int g = 0;
                int.TryParse(s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        "), out g);
                tab[1] = g;
            } 
            if (s2.Name == "B")
            {
                int b = 0;
                int.TryParse(s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        "), out b);
                tab[2] = b;
            }
        }
        return tab;
    }


    internal System.Drawing.Color ReadRGB(string section, string name, System.Drawing.Color defaultValue)
    {
        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }
        if (name.Length > 0)
        {
            if (char.IsDigit(name, 0))
            {
                name = "_" + name;
            }
        }
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return defaultValue;
        if (name.Length == 0) return defaultValue;
        XmlNode value = s.SelectSingleNode(name);
        if (value == null) return defaultValue;
        XmlAttributeCollection col = value.Attributes;

        // defaultValue is overwritten at the end of each pass, so each attribute starts from the
        // colour built so far. All three components end up applied whatever their order.
        foreach (XmlAttribute s2 in col)
        {
            int r = defaultValue.R;
            int g = defaultValue.G;
            int b = defaultValue.B;
            if (s2.Name == "R")
            {
                int _r = 0;
                if (int.TryParse(s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        "), out _r))
                {
                    r = _r;
                }
            }
            if (s2.Name == "G")
            {
                int _g = 0;
                if (int.TryParse(s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        "), out _g))
                {
                    g = _g;
                }
            }
            if (s2.Name == "B")
            {
                int _b = 0;
                if (int.TryParse(s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        "), out _b))
                {
                    b = _b;
                }
            }
            // Color.FromArgb throws for a component outside 0..255, and that exception is not
            // caught here.
            defaultValue = Color.FromArgb(r, g, b);
        }
        return defaultValue;
    }


    /// <summary>
    /// The entry name doubles as the default when the attribute is not found.
    /// </summary>
    internal string ReadStringExactValue(string section, string name, string which_value)
    {
        return ReadStringExactValue(section, name, which_value, name);
    }

    internal string ReadStringExactValue(string section, string name, string which_value, string defaultValue)
    {
        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }
        if (name.Length > 0)
        {
            if (char.IsDigit(name, 0))
            {
                name = "_" + name;
            }
        }
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        if (s == null) return defaultValue;

        if (name.Length == 0) return defaultValue;

        XmlNode value = s.SelectSingleNode(name);

        if (value == null) return defaultValue;

        XmlAttributeCollection col = value.Attributes;

        foreach (XmlAttribute s2 in col)
        {
            if (s2.Name == which_value)
            {
                // which_value picks any attribute by name, not just "value", and gets the same
                // escape replacement as ReadString.
                return s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        ");
            }
        }
        
        return defaultValue;
    }

    internal string ReadSubSectionStringExactValue(string section, string subsection, string name, string which_value, string defaultValue)
    {
        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }
        if (name.Length > 0)
        {
            if (char.IsDigit(name, 0))
            {
                name = "_" + name;
            }
        }
        XmlNode root = doc.DocumentElement;
        // The subsection sits one level below the section; both are joined into a single XPath.
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);

        if (s == null) return defaultValue;

        if (name.Length == 0) return defaultValue;

        XmlNode value = s.SelectSingleNode(name);

        if (value == null) return defaultValue;

        XmlAttributeCollection col = value.Attributes;

        foreach (XmlAttribute s2 in col)
        {
            if (s2.Name == which_value)
            {
                return s2.Value.Replace(@"\n", "\n").Replace(@"\t", "        ");
            }
        }

        return defaultValue;
    }

    /// <summary>
    /// Czyta wszystkie wartosci wszystkich pol o podanej nazwie
    /// </summary>
    /// <param name="section"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    internal List<string> ReadAllValues(string section, string name)
    {
        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }
        if (name.Length > 0)
        {
            if (char.IsDigit(name, 0))
            {
                name = "_" + name;
            }
        }
        List<string> stringList = new List<string>();
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        if (s == null) return stringList;
        if (name.Length == 0) return stringList;

        XmlNode value = s.SelectSingleNode(name);

        if (value == null) return stringList;

        XmlAttributeCollection col = value.Attributes;

        // Values come back in the attributes' document order; their names are dropped.
        foreach (XmlAttribute s2 in col)
        {
            stringList.Add(s2.Value);
        }

        return stringList;
    }

    /// <summary>
    /// odczytuje wartosci podanych pol i zwraca je w liscie posortowanej wg pola sortKey.
    /// </summary>
    /// <param name="sortKey">nazwa pola ktore sluzy jako kryterium sortowania</param>
    /// <param name="attributList">nazwy pol, ktore maja byc odczytane z pliku xml</param>
    /// <param name="section">sekcja w ktorej sa pola do odczytu</param>
    /// <param name="nods">nazwy opcji, ktore zostana odczytane</param>
    /// <param name="notThis">wartosc pola sortKey, dla ktorej dana opcja nie bedzie zapisana, czyli nie pojawi sie na liscie</param>
    /// <returns></returns>
    internal SortedList<object, List<string>> ReadSectionValues(string sortKey, List<string> attributList, string section, List<string> nods, string notThis)
    {
        SortedList<object, List<string>> n = new SortedList<object, List<string>>();

        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        // This needs the section to exist, and each sort value to be one Convert.ToInt16 accepts.
        // A listed node that is missing, or has no sortKey attribute, is left out.
        foreach (string str in nods)
        {
            List<string> lista = new List<string>();
            XmlNode value = s.SelectSingleNode(str);
            if (value == null) continue;
            // The first element of each list is the node name; after it come the values of the
            // attributes named in attributList, in document order.
            lista.Add(str);
            XmlAttributeCollection col = value.Attributes;
            object o = null;

            foreach (XmlAttribute s2 in col)
            {
                    // The sort key is read whatever attributList holds; an attribute named in
                    // both is listed and used as the key.
                    foreach (string attribut_name in attributList)
                    {
                        if (s2.Name == attribut_name)
                        {
                            lista.Add(s2.Value);
                        }
                    }
                    if (s2.Name == sortKey)
                    {
                        o = s2.Value;
                    }
            }
            if (o == null) continue;

            // Entries whose sort value equals notThis are left out entirely.
            if (o.ToString() == notThis)
            {//pomijanie wartosci notThis
                continue;
            }

            // SortedList.Add throws on a duplicate key, so two listed nodes with the same sort
            // value stop the whole read.
            n.Add(Convert.ToInt16(o), lista);

        }

        return n;
    }


    /// <summary>
    /// pobiera sekcje z pliku Napisów
    /// </summary>
    /// <param name="sortKey">nazwa pola ktore sluzy jako klucz sortowania</param>
    /// <param name="section">sekcja z Napisów</param>
    /// <returns>nazwy wpisow posortowane wg klucza lub null</returns>
    internal SortedList<object, string> GetSortedListFromSection(string sortKey, string section)
    {
        SortedList<object, string> n = new SortedList<object, string>();
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        // A missing section gives null here, while an empty section gives an empty list.
        if (s == null) return null;
        int count = s.ChildNodes.Count;

        foreach (XmlNode xn in s.ChildNodes)
        {
            XmlAttributeCollection col = xn.Attributes;
            object tmpObj = null;
            foreach (XmlAttribute s2 in col)
            {
                if (s2.Name == sortKey)
                {
                    tmpObj = s2.Value;
                }
            }
            try
            {
                // An entry with no sort attribute, a value Convert.ToInt32 rejects, or an int key
                // already taken is skipped silently through the empty catch. The first entry with
                // a given number wins.
                if (tmpObj != null && !n.Keys.Contains(Convert.ToInt32(tmpObj)))
                {
                    int d = 0;

                    if (int.TryParse(tmpObj.ToString(), out d))
                    {
                        n.Add(Convert.ToInt32(tmpObj), xn.Name);
                    }
                    else
                    {
                        n.Add(Convert.ToString(tmpObj), xn.Name);
                    }
                }
            }
            catch { }
            
        }

        return n;
    }



    /// <summary>
    /// Pobiera wszystkie nazwy wpisow oraz wszystkie wpisy z danej sekcji
    /// </summary>
    /// <param name="section">nazwa sekcji z ktorej ma pobrac informacje</param>
    /// <returns>lista z elementami</returns>
    internal List<string> ReadeSectionAndValues(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        List<string> lista = new List<string>();
        if (s == null) return lista;
        foreach (XmlNode xmlNode in s.ChildNodes)
        {
            XmlAttributeCollection col = xmlNode.Attributes;
            string opcja_value = "";
            foreach (XmlAttribute s2 in col)
            {
                if (s2.Name == "value") opcja_value = s2.Value;
            }
            // Each item has the form "name=value". An entry with no value attribute gives "name=".
            lista.Add(xmlNode.Name + "=" + opcja_value);
        }

        return lista;
    }

    internal bool ExistsSection(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        return (s != null);
    }

    /// <summary>
    /// Pobiera wszystkie nazwy wpisow z danej sekcji
    /// </summary>
    /// <param name="section">nazwa sekcji z ktorej ma pobrac informacje</param>
    /// <returns>lista z elementami</returns>
    internal List<string> ReadeSection(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        List<string> lista = new List<string>();
        if (s == null) return lista;
        foreach (XmlNode xmlNode in s.ChildNodes)
        {
            XmlAttributeCollection col = xmlNode.Attributes;
            lista.Add(xmlNode.Name);
        }

        return lista;
    }

    internal List<string> ReadSubSection(string section, string subsection)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);

        List<string> lista = new List<string>();
        if (s == null) return lista;

        foreach (XmlNode xmlNode in s.ChildNodes)
        {
            XmlAttributeCollection col = xmlNode.Attributes;
            lista.Add(xmlNode.Name);
        }


        return lista;
    }

    internal Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subsection, string valueName)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);

        Dictionary<string, string> dic = new Dictionary<string, string>();
        // Unlike the other section readers, a missing subsection gives null rather than an empty
        // collection.
        if (s == null) return null;

        foreach (XmlNode xmlNode in s.ChildNodes)
        {
            // Comment nodes have no attributes, so they are passed over before indexing
            // attributes.
            if (xmlNode.NodeType == XmlNodeType.Comment)
            { 
            }
            else
            {
                XmlAttributeCollection col = xmlNode.Attributes;
                // This requires every non-comment child to carry valueName. Entries with an empty
                // value are left out, and a repeated entry name makes Dictionary.Add throw.
                string value = col[valueName].InnerText;

                if (!string.IsNullOrEmpty(value))
                {
                    dic.Add(xmlNode.Name, value);
                }
            }
        }

        return dic;
    }

    /// <summary>
    /// The section count is the number of children of the root, comments included. An empty or
    /// rootless document gives 0.
    /// </summary>
    internal int GetSectionCount()
    {
        if (doc != null)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode s = root.SelectSingleNode("/" + rootName);
                return s.ChildNodes.Count;
            }
            catch
            {
                return 0;
            }
        }
        else return 0;
    }

    internal int GetSectionItemsCount(string section)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
            return s.ChildNodes.Count;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Sections are addressed by position among the root's children, the same numbering that
    /// GetSectionName uses.
    /// </summary>
    internal int GetSectionItemsCount(int sectionNumber)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName);
            s = s.ChildNodes[sectionNumber];
            if (s == null) return 0;
            return s.ChildNodes.Count;
        }
        catch
        {
            return 0;
        }
    }


    internal List<string> ReadeNameAllExternValues(string section, string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            // The path is root/section/field, and every attribute name of that field is returned
            // in document order.
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);

            if (s == null) return null;
            List<string> tmp = new List<string>();

            for (int i = 0; i < s.Attributes.Count; i++)
            {
                tmp.Add(s.Attributes[i].Name);
            }

            return tmp;
        }
        catch
        {
            return null;
        }
    }

    internal Dictionary<string, string> ReadeAllValues(string section, string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);

            if (s == null) return null;
            Dictionary<string, string> tmp = new Dictionary<string, string>();

            for (int i = 0; i < s.Attributes.Count; i++)
            {
                // Attribute names are unique within an element, so Add cannot hit a duplicate
                // here.
                tmp.Add(s.Attributes[i].Name, s.Attributes[i].Value);
            }


            return tmp;
        }
        catch
        {
            return null;
        }
    }

    internal Dictionary<string, string> ReadeAllValues(string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + pole);

            if (s == null) return null;
            Dictionary<string, string> tmp = new Dictionary<string, string>();

            for (int i = 0; i < s.Attributes.Count; i++)
            {
                tmp.Add(s.Attributes[i].Name, s.Attributes[i].Value);
            }


            return tmp;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Only entries that have a "value" attribute are included. valueName plays no part in the
    /// lookup.
    /// </summary>
    internal Dictionary<string, string> ReadAllSetcionElements(string sekcja, string valueName)
    {
        XmlNode root = doc.DocumentElement;
        Dictionary<string, string> dic = new Dictionary<string, string>();
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + sekcja);

            if (s == null) return null;
            foreach (XmlNode xmlNode in s.ChildNodes)
            {
                XmlAttributeCollection col = xmlNode.Attributes;
                string opcja_value = null;
                foreach (XmlAttribute s2 in col)
                {
                    if (s2.Name == "value") opcja_value = s2.Value;
                }
                // A duplicate entry name throws inside the try, and the whole result becomes null
                // instead of a partial dictionary.
                if (opcja_value != null)
                    dic.Add(xmlNode.Name, opcja_value);
            }
        }
        catch
        {
            
            return null;
        }
        return dic;
    }

    internal Dictionary<string, string> ReadeAllValues(string section, int numerPola)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
            if (s == null) return null;

            // Positional access counts every child node. An out-of-range index gives null, the
            // same as a missing section.
            s = s.ChildNodes[numerPola];
            if (s == null) return null;

            Dictionary<string, string> tmp = new Dictionary<string, string>();
 
            for (int i = 0; i < s.Attributes.Count; i++)
            {
                tmp.Add(s.Attributes[i].Name, s.Attributes[i].Value);
            }


            return tmp;
        }
        catch
        {
            return null;
        }
    }

    internal string ReadeNameField(string section, int numerPola)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
            if (s == null) return null;

            s = s.ChildNodes[numerPola];
            if (s == null) return null;

            return s.Name;
        }
        catch
        {
            return null;
        }
    }


    internal XmlNode GetXmlNode(string section, object pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            // pole is an object and joins the path through its ToString, so a number selects an
            // element with that text as its name, not a position.
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);

            if (s == null) return null;
            
            return s;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// JESt do czytania WSZYSTKICH POLI w calej sekcji
    /// odczytuje dane o podanej nazwie sekcji
    /// </summary>
    /// <param name="section">nazwa sekcji</param>
    /// <returns>lista wpisow w sekcji</returns>
    internal List<string> ReadeSectionValues(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        List<string> lista = new List<string>();
        if (s == null) return lista;

        foreach (XmlNode xmlNode in s.ChildNodes)
        {
            XmlAttributeCollection col = xmlNode.Attributes;
            string opcja_value = "";
            foreach (XmlAttribute col_avalues in col)
            {
                if (col_avalues.Name == "value") opcja_value = col_avalues.Value;
            }
            // Entries without a "value" attribute still give an empty string, so the list stays
            // aligned with the order of the entries.
            lista.Add(opcja_value);
        }

        return lista;
    }

    /// <summary>
    /// JESt do czytania WSZYSTKICH POLI w calej sekcji
    /// odczytuje dane o podanej nazwie sekcji
    /// </summary>
    /// <param name="section">nazwa sekcji</param>
    /// <param name="valueName">nazwa atrybutu do odczytu</param>
    /// <returns>lista wpisow w sekcji</returns>
    internal List<string> ReadeSectionValues(string section, string valueName)
    {
        return ReadeSectionValues(section, valueName, "");
    }

    internal List<string> ReadeSectionValues(string section, string valueName, string defaultValue)
    {
        // A null or empty attribute name falls back to "value". Entries without the attribute
        // contribute defaultValue, so each index matches an entry.
        if (valueName == null || valueName == "") valueName = "value";

        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        List<string> lista = new List<string>();
        if (s == null) return lista;

        foreach (XmlNode xmlNode in s.ChildNodes)
        {
            XmlAttributeCollection col = xmlNode.Attributes;
            string opcja_value = defaultValue;
            foreach (XmlAttribute col_avalues in col)
            {
                if (col_avalues.Name == valueName) opcja_value = col_avalues.Value;
            }
            lista.Add(opcja_value);
        }

        return lista;
    }

    /// <summary>
    /// Pobiera wszystkie nazwy wpisow z danej sekcji (lub z korzenia, gdy sekcja jest pusta)
    /// </summary>
    /// <param name="_sekcja">nazwa sekcji z ktorej ma pobrac informacje</param>
    /// <returns>lista z elementami</returns>
    internal List<string> ReadAllSectionName(string _sekcja)
    {
        List<string> lista = new List<string>();

        XmlNode root = doc.DocumentElement;
        string XMLPathToSection = "/" + rootName;

        // A null or empty section lists the top-level sections under the root instead.
        if (_sekcja != null && _sekcja.Length > 0)
            XMLPathToSection += "/" + _sekcja;

        try
        {
            XmlNode s = root.SelectSingleNode(XMLPathToSection);
            if (s != null)
            {
                for (int i = 0; i < s.ChildNodes.Count; i++)
                {
                    lista.Add(s.ChildNodes[i].Name);
                }
            }
        }
        catch
        {
        }
        return lista;
    }



    /*
     * Ta metoda pobiera wartosci wszystkich parametrow kazdego wpisu danej sekcji.
     * Poszczegolne listy to: wartosc, wartosc1, wartosc2...
     * */
    internal List<List<string>> ReadeSectionNamesAndAllValues(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        List<List<string>> listaSekcji = new List<List<string>>();
        if (s == null) return listaSekcji;

        foreach (XmlNode xmlNode in s.ChildNodes)
        {
            XmlAttributeCollection col = xmlNode.Attributes;
            List<string> listaParametrow = new List<string>();
            foreach (XmlAttribute attr in col)
            {
                // Each inner list follows the attribute order of its entry, so positions line up
                // across entries only if every entry writes its attributes in the same order.
                listaParametrow.Add(attr.Value);
            }
            listaSekcji.Add(listaParametrow);
        }

        return listaSekcji;
    }

    /// <summary>
    /// Tworzy naglowek tabeli wg zawartosci sekcji o podanej nazwie.
    /// </summary>
    /// <param name="section">nazwa sekcji typu Narglowek/element</param>
    /// <returns>gotowy obiekt Naglowka tabeli</returns>
    internal TabelaNaglowek StworzTabelaNaglowek(string section)
    {
        // Pixel widths are used here. A table width of 1 is passed only because the pixel branch
        // never reads it.
        return StworzTabelaNaglowek(section, false, 1);
    }
    /// <summary>
    /// Tworzy naglowek tabeli wg zawartosci sekcji o podanej nazwie.
    /// </summary>
    /// <param name="section">nazwa sekcji typu Naglowek/element</param>
    /// <param name="procentowo">FAlse = poszczegolne kolumny z rozmiarem pixelowym, true = jest procentowo i trzeba je przeliczyc na pixele</param>
    /// <param name="max_szerokosc">szerokosc w pixelach tabeli, jeżeli parametr procentowo jest fałszywy, to nie jest wymagany ten parametr, wystarczy wpisac 1 aby nie ciagnal za soba dolnego zera</param>
    /// <returns>gotowy obiekt Naglowka tabeli</returns>
    internal TabelaNaglowek StworzTabelaNaglowek(string section, bool procentowo, int max_szerokosc)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null) return null;
        // The section layout is positional: child 0 holds the column widths and child 1 holds the
        // rows, so the order of these two elements must not change.
        if (!s.HasChildNodes) return null;

        #region Szeokości Kolumn
        XmlNode szerokosci_kolumn = s.ChildNodes[0];

        List<int> lista_szerokosci_kolumn = new List<int>();
        for (int i = 0; i < szerokosci_kolumn.ChildNodes.Count; i++)
        {
            XmlNode szerokosc_i = szerokosci_kolumn.ChildNodes.Item(i);
            XmlAttributeCollection col = szerokosc_i.Attributes;

            int width = 0;
            bool visible = false;

            foreach (XmlAttribute attr in col)
            {
                if (procentowo)
                {
                    // In percent mode only "percentwidth" is read and "width" is ignored, and the
                    // reverse in pixel mode.
                    if (attr.Name == "percentwidth")
                    {
                        int wi = 0;
                        int.TryParse(attr.Value, out wi);
                        width = wi;
                    }
                }
                else
                {
                    if (attr.Name == "width")
                    {
                        int wi = 0;
                        int.TryParse(attr.Value, out wi);
                        width = wi;
                    }
                }
                if (attr.Name == "visible")
                {
                    bool wi = false;
                    bool.TryParse(attr.Value, out wi);
                    visible = wi;
                }
            }

            // Hidden columns are left out of the width list. Column spans below therefore count
            // visible columns only.
            if (visible)
            {
                lista_szerokosci_kolumn.Add(width);
            }

        }

        TabelaNaglowek tabela_naglowek = new TabelaNaglowek();
        tabela_naglowek.szerokosci_kolumn = lista_szerokosci_kolumn;
        #endregion

        #region Wiersze

        XmlNode wiersze = s.ChildNodes[1];

        List<TabelaNaglowek.Wiersz> lista_wierszy = new List<TabelaNaglowek.Wiersz>();

        for (int i = 0; i < wiersze.ChildNodes.Count; i++)
        {
            TabelaNaglowek.Wiersz this_lin = new TabelaNaglowek.Wiersz();
            XmlNode wiersz_i = wiersze.ChildNodes.Item(i);
            XmlAttributeCollection col = wiersz_i.Attributes;

            foreach (XmlAttribute attr in col)
            {
                if (attr.Name == "height")
                {
                    int h = 0;
                    int.TryParse(attr.Value, out h);
                    // A zero, negative or non-numeric height leaves the row's own default height
                    // in place.
                    if (h > 0)
                    {
                        this_lin.Wysokosc_wiersza = h;
                    }
                }
            }

            #region Kolumny
            List<TabelaNaglowek.Wiersz.Kolumna> kolumny = new List<TabelaNaglowek.Wiersz.Kolumna>();
            // j is the index of the first width not yet used by this row. Each row starts again
            // from the first column.
            int j = 0;//wskaznik ile przesunac sie o width do tyłu w liście szerokości kolumn (tabela_naglowek.szerokosci_kolumn)

            for (int k = 0; k < wiersz_i.ChildNodes.Count; k++)
            {
                TabelaNaglowek.Wiersz.Kolumna kolumna = new TabelaNaglowek.Wiersz.Kolumna();

                XmlNode kolumna_i = wiersz_i.ChildNodes.Item(k);

                kolumna.name = kolumna_i.Name;
                kolumna.pionowo = false;

                XmlAttributeCollection col_k = kolumna_i.Attributes;

                foreach (XmlAttribute attr_k in col_k)
                {
                    if (attr_k.Name == "hspan")
                    {
                        int x = 0;
                        int.TryParse(attr_k.Value, out x);
                        kolumna.hspan = x;
                    }
                    if (attr_k.Name == "vspan")
                    {
                        int x = 0;
                        int.TryParse(attr_k.Value, out x);
                        kolumna.vspan = x;
                    }
                    if (attr_k.Name == "verticalheader")
                    {
                        bool x = false;
                        bool.TryParse(attr_k.Value, out x);
                        kolumna.pionowo = x;
                    }
                    if (attr_k.Name == "fontsize")
                    {
                        float x = 0;
                        float.TryParse(attr_k.Value, out x);
                        kolumna.fontSize = x;
                    }
                    
                }

                int szerokosc = 0;
                // A cell's width is the sum of the next vspan column widths. With widths [50, 30,
                // 20] percent, a table width of 400 and vspan 2, the first cell gets 200 + 120 =
                // 320 and the next cell starts at index 2.
                for (int l = j; l < j + kolumna.vspan; l++)//liczenie width
                {
                    if (procentowo)
                    {
                        // In percent mode each column is converted and truncated on its own, so
                        // the row total can fall short of the table width.
                        szerokosc += PrzeliczZProcentow(tabela_naglowek.szerokosci_kolumn[l], max_szerokosc);
                    }
                    else
                    {
                        szerokosc += (int)tabela_naglowek.szerokosci_kolumn[l];
                    }
                }
                j += kolumna.vspan;
                kolumna.width = szerokosc;//ustawianie width

                kolumny.Add(kolumna);
            }

            this_lin.kolumny = kolumny;
            #endregion

            lista_wierszy.Add(this_lin);
        }

        // The pixel shortfall left by truncation, the table width minus Szerokosc_wiersza, is
        // added to the last cell so that each row fills the table width. This needs every row to
        // have at least one cell.
        if (procentowo)
        {
            foreach (TabelaNaglowek.Wiersz wiersz in lista_wierszy)
            {
                int szerokosc_roznica = max_szerokosc - wiersz.Szerokosc_wiersza;
                wiersz.kolumny[wiersz.kolumny.Count - 1].width += szerokosc_roznica;
            }
        }

        tabela_naglowek.wiersze = lista_wierszy;
        #endregion

        return tabela_naglowek;
    }

    internal static int PrzeliczZProcentow(int procentowo, int szerokosc_max)
    {
        // Decimal arithmetic keeps the fraction. In int arithmetic, 33 / 100 would be 0. Here 33%
        // of 250 is 82.5, which the cast truncates to 82.
        int przeliczona = (int)((decimal)procentowo / (decimal)100 * (decimal)szerokosc_max);
        return przeliczona;
    }

    internal XmlNode ZwrocNode(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        // The clone is detached from the document, so changes to it are never saved. A missing
        // section makes s null and the call throws.
        return s.Clone();
    }

    internal void WriteString(string section, string name, string value)
    {
        try
        {
            // The section may be a path such as "a/b"; every missing level is created in order
            // before the entry is written.
            section = section.Trim();//removes all spaces before and after xsection
            XmlNode root = this.doc.DocumentElement;
            XmlNode s = root.SelectSingleNode("/" + rootName);
            string[] sekcje = section.Split(new char[] { '/' });
            for (int i = 0; i < sekcje.Length; i++)
            {

                string section2 = sekcje[i];
                if (s.SelectSingleNode(section2) != null)
                {
                    s = s.SelectSingleNode(section2);
                }
                else
                {
                    s = s.AppendChild(this.doc.CreateElement(section2));
                }
            }

            XmlNode nazwanode = null;

            try
            {
                // A name that is not valid XPath makes the query throw, and the element is then
                // created directly. CreateElement can still reject it, and the outer catch drops
                // the write silently.
                nazwanode = s.SelectSingleNode(name);
            }
            catch
            {
                nazwanode = s.AppendChild(this.doc.CreateElement(name));
            }
            if (nazwanode == null)
                nazwanode = s.AppendChild(this.doc.CreateElement(name));

            // SetAttributeNode returns the existing "value" attribute when there is one, so
            // repeated writes overwrite rather than duplicate.
            XmlAttribute b = ((System.Xml.XmlElement)nazwanode).SetAttributeNode("value", "");
            b.Value = value;
        }
        catch (Exception)
        {
        }
    }

    internal void WriteExString(string section, string name, string valueName, string value)
    {
        XmlNode root = this.doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName);
        // The same path creation as WriteString, but without trimming and with any exception
        // passed on to the caller.
        string[] sekcje = section.Split(new char[] { '/' });
        for (int i = 0; i < sekcje.Length; i++)
        {

            string section2 = sekcje[i];
            if (s.SelectSingleNode(section2) != null)
            {
                s = s.SelectSingleNode(section2);
            }
            else
            {
                s = s.AppendChild(this.doc.CreateElement(section2));
            }
        }

        XmlNode nazwanode = null;
        try
        {
            nazwanode = s.SelectSingleNode(name);
        }
        catch
        {
            nazwanode = s.AppendChild(this.doc.CreateElement(name));
        }
        if (nazwanode == null)
            nazwanode = s.AppendChild(this.doc.CreateElement(name));

        // This writes an attribute of any chosen name, so one entry can hold several named values
        // next to "value".
        XmlAttribute b = ((System.Xml.XmlElement)nazwanode).SetAttributeNode(valueName, "");
        b.Value = value;
    }

    internal void WriteAllValues(string section, string name, List<string> lista)
    {
        WriteAllValues(section, name, lista, false);
    }

    internal void WriteAllValues(string section, string name, List<string> lista, bool clearOldValues)
    {
        XmlNode root = this.doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        // A missing section, including a nested path, is created first and then looked up again.
        if (s == null)
        {
            CreateXMLSection(section);
            s = root.SelectSingleNode("/" + rootName + "/" + section);
        }

        if (s == null)
        {
            Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
            return;
        }



        XmlNode nazwanode = s.SelectSingleNode(name);
        if (nazwanode == null)
            nazwanode = s.AppendChild(this.doc.CreateElement(name));

        // Without clearing, attributes beyond the new list stay behind. Writing 2 values over 3
        // leaves the old "value2" in place.
        if (clearOldValues)
            nazwanode.Attributes.RemoveAll();

        int indeks = 0;

        foreach (string n in lista)
        {
            // Attribute names follow the order of the list: "value", "value1", "value2" and so on,
            // which is the same order ReadAllValues returns.
            if (indeks == 0)
            {
                XmlAttribute b = ((System.Xml.XmlElement)nazwanode).SetAttributeNode("value", "");
                b.Value = n;
            }
            else
            {
                XmlAttribute b = ((System.Xml.XmlElement)nazwanode).SetAttributeNode("value" + indeks, "");
                b.Value = n;
            }
            indeks++;
        }
    }

    /// <summary>
    /// The entry sits directly under the root. Numbering starts at "value1" here, unlike the
    /// section overload.
    /// </summary>
    internal void WriteAllValues(string name, List<string> lista, bool clearOldValues)
    {
        XmlNode root = this.doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName);

        if (s == null)
        {
            s = root.SelectSingleNode("/" + rootName);
        }

        if (s == null)
        {
            Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
            return;
        }

        XmlNode nazwanode = s.SelectSingleNode(name);
        if (nazwanode == null)
            nazwanode = s.AppendChild(this.doc.CreateElement(name));

        int indeks = 1;

        if (clearOldValues)
            nazwanode.Attributes.RemoveAll();

        foreach (string n in lista)
        {
            XmlAttribute b = ((System.Xml.XmlElement)nazwanode).SetAttributeNode("value" + indeks, "");
            b.Value = n;
            indeks++;
        }
    }


    internal int CreateXMLSection(string section)
    {
        return CreateXMLSection("/" + rootName, section);
    }

    internal int CreateXMLSection(string rootSection, string section)
    {
        XmlNode s = null;
        XmlNode root = null;

        // Leading and trailing slashes are dropped, so "/a/b/" and "a/b" create the same path.
        section = section.Trim(new char[] { '/' });
        string[] sekcje = section.Split(new char[] { '/' });

        // Returns -2 for an empty section name, -1 when the lookup throws, and 0 once every level
        // exists or has been created.
        if (sekcje[0].ToString() == null || sekcje[0].ToString() == "") return -2;
        root = doc.SelectSingleNode(rootSection);
        try
        {
            // rootSection is an absolute path, so querying it from root still resolves from the
            // document top.
            s = root.SelectSingleNode(rootSection + '/' + sekcje[0].ToString());
        }
        catch (Exception e)
        {
            Logger.LogError("CreateXMLSection failed: SelectSingleNode(/" + rootName + "/" + sekcje[0].ToString() + "\n" + e.ToString());
            return -1;
        }

        if (s == null)
            s = root.AppendChild(this.doc.CreateElement(sekcje[0].ToString()));

        if (sekcje.Length > 1)
        {
            string newRoot_param = rootSection + "/" + sekcje[0].ToString();
            string newSection_param = section.Substring(sekcje[0].Length + 1);
            // The rest of the path is created level by level through recursion. "a/b/c" first
            // makes /root/a, then b under it, then c. The result of a deeper level is not passed
            // back to the caller.
            CreateXMLSection(newRoot_param, newSection_param);
        }

        return 0;
    }
}
