// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer): the plain reading of an
// RDL report definition. No layout engine: the text boxes and table cells are taken in document
// order, one line per text box or table row, their values worked out from the data sources, and
// the lines are cut into pages of the definition's page size, each page with the page header and
// footer lines and the body's embedded background image. An image item (embedded, external file or
// database field) takes a line of its own, the height of its box; the images in a table row take one
// line under the row's text, each under its column. The viewer, the printer and the PDF writer all
// show these pages (the PDF writer without the background image).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>One line of the report.</summary>
    internal class LiniaRaportu
    {
        public string Tekst;
        public bool Pogrubiona;
        /// <summary>Font size in points.</summary>
        public float Rozmiar;

        /// <summary>The line's images, or null for a line of text.</summary>
        public List<ObrazRaportu> Obrazy;

        /// <summary>Line height in points: of the text, or of the highest image box.</summary>
        public float Wysokosc { get { return Obrazy != null ? Obrazy.Max(o => o.Wysokosc) : Rozmiar * 1.3f; } }
    }

    /// <summary>An image on its line: the file's bytes and its box (points; X from the line's left edge).</summary>
    internal class ObrazRaportu
    {
        public byte[] Dane;
        public float X;
        public float Szerokosc;
        public float Wysokosc;

        /// <summary>Where the picture of that pixel size is drawn in the box at x, y: scaled to fit, proportions kept (FitProportional).</summary>
        public RectangleF Miejsce(float x, float y, int szerokosc, int wysokosc)
        {
            float k = Math.Min(Szerokosc / szerokosc, Wysokosc / wysokosc);
            return new RectangleF(x, y, szerokosc * k, wysokosc * k);
        }
    }

    /// <summary>One page: its header, body and footer lines.</summary>
    internal class StronaRaportu
    {
        public List<LiniaRaportu> Naglowek = new List<LiniaRaportu>();
        public List<LiniaRaportu> Tresc = new List<LiniaRaportu>();
        public List<LiniaRaportu> Stopka = new List<LiniaRaportu>();
    }

    /// <summary>A report read plainly: page size and margins (points) and its pages.</summary>
    internal class RaportTekstowy
    {
        private const float PunktowNaMm = 72f / 25.4f;

        public float Szerokosc = 210 * PunktowNaMm;
        public float Wysokosc = 297 * PunktowNaMm;
        public float Lewy = 10 * PunktowNaMm;
        public float Prawy = 10 * PunktowNaMm;
        public float Gorny = 10 * PunktowNaMm;
        public float Dolny = 10 * PunktowNaMm;
        public List<StronaRaportu> Strony = new List<StronaRaportu>();
        /// <summary>The body's background image (Style/BackgroundImage, embedded), or null.</summary>
        public byte[] TloTresci;
        /// <summary>Whether the background image is repeated over the body (BackgroundRepeat).</summary>
        public bool TloPowtarzane = true;

        /// <summary>A text box not yet worked out: header and footer ones depend on the page number.</summary>
        private class Pole
        {
            public List<string> Wyrazenia = new List<string>();
            public bool Pogrubiona;
            public float Rozmiar = 10f;
            /// <summary>An image line's images, or null.</summary>
            public List<ObrazRaportu> Obrazy;
        }

        private ICollection<ReportDataSource> zrodla;
        private XElement definicja;

        /// <summary>Reads an RDL definition and fills its pages with the data sources' values.</summary>
        internal static RaportTekstowy Czytaj(Stream rdl, ICollection<ReportDataSource> zrodla)
        {
            XDocument dok = XDocument.Load(rdl);
            XElement raport = dok.Root;
            RaportTekstowy r = new RaportTekstowy();
            r.zrodla = zrodla;
            r.definicja = raport;
            r.Szerokosc = Miara(Wartosc(raport, "PageWidth"), r.Szerokosc);
            r.Wysokosc = Miara(Wartosc(raport, "PageHeight"), r.Wysokosc);
            r.Lewy = Miara(Wartosc(raport, "LeftMargin"), r.Lewy);
            r.Prawy = Miara(Wartosc(raport, "RightMargin"), r.Prawy);
            r.Gorny = Miara(Wartosc(raport, "TopMargin"), r.Gorny);
            r.Dolny = Miara(Wartosc(raport, "BottomMargin"), r.Dolny);

            List<Pole> naglowek = new List<Pole>();
            List<Pole> stopka = new List<Pole>();
            List<Pole> tresc = new List<Pole>();
            foreach (XElement e in raport.Descendants())
            {
                if (e.Name.LocalName == "PageHeader")
                {
                    r.Zbierz(e, naglowek, null);
                }
                else if (e.Name.LocalName == "PageFooter")
                {
                    r.Zbierz(e, stopka, null);
                }
                else if (e.Name.LocalName == "Body")
                {
                    r.Zbierz(e, tresc, null);
                    r.CzytajTlo(raport, e);
                }
            }
            r.Podziel(naglowek, tresc, stopka);
            return r;
        }

        /// <summary>The body style's background image, when it is one of the report's embedded images.</summary>
        private void CzytajTlo(XElement raport, XElement body)
        {
            XElement styl = Dziecko(body, "Style");
            XElement tlo = styl == null ? null : Dziecko(styl, "BackgroundImage");
            if (tlo == null || Wartosc(tlo, "Source") != "Embedded")
            {
                return;
            }
            string nazwa = Wartosc(tlo, "Value");
            XElement obraz = raport.Descendants().FirstOrDefault(x => x.Name.LocalName == "EmbeddedImage" && (string)x.Attribute("Name") == nazwa);
            if (obraz != null)
            {
                TloTresci = Convert.FromBase64String(Wartosc(obraz, "ImageData"));
                TloPowtarzane = Wartosc(tlo, "BackgroundRepeat") != "NoRepeat";
            }
        }

        /// <summary>First descendant value of that name, or null.</summary>
        private static string Wartosc(XElement e, string nazwa)
        {
            XElement w = e.Descendants().FirstOrDefault(x => x.Name.LocalName == nazwa);
            return w == null ? null : w.Value;
        }

        private static XElement Dziecko(XElement e, string nazwa)
        {
            return e.Elements().FirstOrDefault(x => x.Name.LocalName == nazwa);
        }

        private static IEnumerable<XElement> Dzieci(XElement e, string nazwa)
        {
            return e.Elements().Where(x => x.Name.LocalName == nazwa);
        }

        /// <summary>An RDL size ("297mm", "1in", "10pt", "2cm") in points.</summary>
        private static float Miara(string tekst, float domyslna)
        {
            if (string.IsNullOrEmpty(tekst))
            {
                return domyslna;
            }
            tekst = tekst.Trim();
            string[] jednostki = { "mm", "cm", "in", "pt", "pc" };
            float[] mnozniki = { PunktowNaMm, 10 * PunktowNaMm, 72f, 1f, 12f };
            for (int i = 0; i < jednostki.Length; i++)
            {
                float liczba;
                if (tekst.EndsWith(jednostki[i], StringComparison.OrdinalIgnoreCase)
                    && float.TryParse(tekst.Substring(0, tekst.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out liczba))
                {
                    return liczba * mnozniki[i];
                }
            }
            return domyslna;
        }

        /// <summary>
        /// Walks the report items under e in document order. A text box gives one line; a table gives
        /// a line per header row, per details row for each data row, and per footer row.
        /// </summary>
        private void Zbierz(XElement e, List<Pole> wynik, DataRow wiersz)
        {
            foreach (XElement el in e.Elements())
            {
                switch (el.Name.LocalName)
                {
                    case "Textbox":
                        Pole p = NowePole(el);
                        p.Wyrazenia.Add(WyliczWiersz(Wartosc(el, "Value") ?? "", wiersz));
                        wynik.Add(p);
                        break;
                    case "Table":
                        ZbierzTabele(el, wynik);
                        break;
                    case "Image":
                        ObrazRaportu o = Obraz(el, wiersz, 0, Szerokosc - Lewy - Prawy, Wysokosc - Gorny - Dolny);
                        if (o != null)
                        {
                            wynik.Add(new Pole { Obrazy = new List<ObrazRaportu> { o } });
                        }
                        break;
                    case "PageHeader":
                    case "PageFooter":
                    case "DataSets":
                    case "DataSources":
                    case "Style":
                        break;
                    default:
                        Zbierz(el, wynik, wiersz);
                        break;
                }
            }
        }

        private void ZbierzTabele(XElement tabela, List<Pole> wynik)
        {
            DataTable dane = Dane(Wartosc(tabela, "DataSetName"));
            DataRow pierwszy = dane != null && dane.Rows.Count > 0 ? dane.Rows[0] : null;
            XElement naglowek = Dziecko(tabela, "Header");
            if (naglowek != null)
            {
                ZbierzWiersze(naglowek, wynik, pierwszy);
            }
            XElement szczegoly = Dziecko(tabela, "Details");
            XElement grupa = tabela.Elements().Where(x => x.Name.LocalName == "TableGroups").SelectMany(x => Dzieci(x, "TableGroup")).FirstOrDefault();
            if (szczegoly != null && dane != null && grupa != null)
            {
                // One level of grouping: per group value, in order of first appearance, the group
                // header with the group's first row, its details rows, the group footer.
                string wyrazenie = Wartosc(grupa, "GroupExpression") ?? "";
                foreach (IGrouping<string, DataRow> g in dane.Rows.Cast<DataRow>().GroupBy(w => Wylicz(wyrazenie, w, 0, 0)))
                {
                    XElement naglowekGrupy = Dziecko(grupa, "Header");
                    if (naglowekGrupy != null)
                    {
                        ZbierzWiersze(naglowekGrupy, wynik, g.First());
                    }
                    foreach (DataRow w in g)
                    {
                        ZbierzWiersze(szczegoly, wynik, w);
                    }
                    XElement stopkaGrupy = Dziecko(grupa, "Footer");
                    if (stopkaGrupy != null)
                    {
                        ZbierzWiersze(stopkaGrupy, wynik, g.First());
                    }
                }
            }
            else if (szczegoly != null && dane != null)
            {
                foreach (DataRow w in dane.Rows)
                {
                    ZbierzWiersze(szczegoly, wynik, w);
                }
            }
            XElement stopka = Dziecko(tabela, "Footer");
            if (stopka != null)
            {
                ZbierzWiersze(stopka, wynik, pierwszy);
            }
        }

        /// <summary>
        /// One line per table row: its cells' text boxes, cells separated by " | "; under it a line of
        /// the row's images, each at its column (the cell's size when the image gives none).
        /// </summary>
        private void ZbierzWiersze(XElement czesc, List<Pole> wynik, DataRow wiersz)
        {
            XElement tabela = czesc.Ancestors().First(x => x.Name.LocalName == "Table");
            List<float> kolumny = tabela.Elements().Where(x => x.Name.LocalName == "TableColumns").SelectMany(x => Dzieci(x, "TableColumn")).Select(k => Miara(Wartosc(k, "Width"), 0)).ToList();
            foreach (XElement tr in czesc.Descendants().Where(x => x.Name.LocalName == "TableRow"))
            {
                // A row hidden for this data row (Visibility/Hidden) gives no line.
                XElement ukryty = Dziecko(tr, "Visibility") == null ? null : Dziecko(Dziecko(tr, "Visibility"), "Hidden");
                if (ukryty != null && string.Equals(Wylicz(ukryty.Value.Trim(), wiersz, 0, 0), "true", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                Pole p = null;
                List<string> komorki = new List<string>();
                List<ObrazRaportu> obrazy = new List<ObrazRaportu>();
                int kolumna = 0;
                foreach (XElement tc in tr.Descendants().Where(x => x.Name.LocalName == "TableCell"))
                {
                    int rozpietosc;
                    if (Dziecko(tc, "ColSpan") == null || !int.TryParse(Dziecko(tc, "ColSpan").Value, out rozpietosc) || rozpietosc < 1)
                    {
                        rozpietosc = 1;
                    }
                    float lewa = kolumny.Take(kolumna).Sum();
                    float szer = kolumny.Skip(kolumna).Take(rozpietosc).Sum();
                    kolumna += rozpietosc;
                    foreach (XElement im in tc.Descendants().Where(e => e.Name.LocalName == "Image"))
                    {
                        ObrazRaportu o = Obraz(im, wiersz, lewa, szer, Dziecko(tr, "Height") == null ? 0 : Miara(Dziecko(tr, "Height").Value, 0));
                        if (o != null)
                        {
                            obrazy.Add(o);
                        }
                    }
                    List<string> teksty = new List<string>();
                    foreach (XElement tb in tc.Descendants().Where(x => x.Name.LocalName == "Textbox"))
                    {
                        if (p == null)
                        {
                            p = NowePole(tb);
                        }
                        teksty.Add(Tekst(WyliczWiersz(Wartosc(tb, "Value") ?? "", wiersz), 0, 0));
                    }
                    komorki.Add(string.Join(" ", teksty));
                }
                if (p != null)
                {
                    p.Wyrazenia.Add(Stala(string.Join(" | ", komorki).TrimEnd(' ', '|')));
                    wynik.Add(p);
                }
                if (obrazy.Count > 0)
                {
                    wynik.Add(new Pole { Obrazy = obrazy });
                }
            }
        }

        /// <summary>
        /// An image item with its data; null when it has none. Its box: its Width and Height (else the
        /// given size), its left edge x plus its own Left and that of the rectangles it lies in.
        /// </summary>
        private ObrazRaportu Obraz(XElement obraz, DataRow wiersz, float x, float szerokosc, float wysokosc)
        {
            byte[] dane = DaneObrazu(obraz, wiersz);
            try
            {
                // Data that is no picture gives no image.
                Image.FromStream(new MemoryStream(dane ?? new byte[0])).Dispose();
            }
            catch (ArgumentException)
            {
                return null;
            }
            string[] granice = { "Body", "PageHeader", "PageFooter", "TableCell" };
            foreach (XElement e in obraz.AncestorsAndSelf().TakeWhile(e => !granice.Contains(e.Name.LocalName)))
            {
                XElement lewy = Dziecko(e, "Left");
                x += lewy == null ? 0 : Miara(lewy.Value, 0);
            }
            XElement szer = Dziecko(obraz, "Width");
            XElement wys = Dziecko(obraz, "Height");
            return new ObrazRaportu
            {
                Dane = dane,
                X = x,
                Szerokosc = szer == null ? szerokosc : Miara(szer.Value, szerokosc),
                Wysokosc = wys == null ? wysokosc : Miara(wys.Value, wysokosc)
            };
        }

        /// <summary>
        /// The image file's bytes by its Source: Embedded (the report's EmbeddedImage of that name),
        /// External (a file path or file: URI) or Database (a field holding the bytes); null when
        /// there is no such image.
        /// </summary>
        private byte[] DaneObrazu(XElement obraz, DataRow wiersz)
        {
            XElement wartosc = Dziecko(obraz, "Value");
            XElement zrodlo = Dziecko(obraz, "Source");
            if (wartosc == null || zrodlo == null)
            {
                return null;
            }
            string w = Wylicz(wartosc.Value.Trim(), wiersz, 0, 0);
            try
            {
                switch (zrodlo.Value)
                {
                    case "Embedded":
                        XElement osadzony = this.definicja.Descendants().FirstOrDefault(e => e.Name.LocalName == "EmbeddedImage" && (string)e.Attribute("Name") == w);
                        return osadzony == null ? null : Convert.FromBase64String(Wartosc(osadzony, "ImageData"));
                    case "External":
                        // "file:" and a path (Mono's Uri does not read "file:/tmp/..."), or a file URI.
                        Uri adres;
                        string plik = w.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? w.Substring(5) : w;
                        if (Uri.TryCreate(w, UriKind.Absolute, out adres) && adres.IsFile)
                        {
                            plik = adres.LocalPath;
                        }
                        return File.Exists(plik) ? File.ReadAllBytes(plik) : null;
                    case "Database":
                        string pole = BezFunkcji(wartosc.Value.Trim().TrimStart('='));
                        pole = pole.StartsWith("Fields!") && pole.EndsWith(".Value") ? pole.Substring(7, pole.Length - 13) : "";
                        return wiersz != null && wiersz.Table.Columns.Contains(pole) ? wiersz[pole] as byte[] : null;
                }
            }
            catch (FormatException)
            {
            }
            return null;
        }

        private static Pole NowePole(XElement textbox)
        {
            Pole p = new Pole();
            XElement styl = Dziecko(textbox, "Style");
            if (styl != null)
            {
                XElement waga = Dziecko(styl, "FontWeight");
                p.Pogrubiona = waga != null && (waga.Value == "Bold" || waga.Value == "Bolder" || waga.Value == "ExtraBold" || waga.Value == "Heavy");
                XElement rozmiar = Dziecko(styl, "FontSize");
                if (rozmiar != null)
                {
                    p.Rozmiar = Miara(rozmiar.Value, p.Rozmiar);
                }
            }
            return p;
        }

        private DataTable Dane(string nazwa)
        {
            if (this.zrodla == null || this.zrodla.Count == 0)
            {
                return null;
            }
            foreach (ReportDataSource z in this.zrodla)
            {
                if (z.Name == nazwa)
                {
                    return z.Value;
                }
            }
            return this.zrodla.First().Value;
        }

        /// <summary>
        /// Works out the parts of an expression that depend on the data row; what depends on the page
        /// (Globals!PageNumber, Globals!TotalPages) stays for the pagination. Text not starting with
        /// '=' is a constant.
        /// </summary>
        private string WyliczWiersz(string wartosc, DataRow wiersz)
        {
            if (!wartosc.StartsWith("="))
            {
                return Stala(wartosc);
            }
            if (wartosc.Contains("Globals!"))
            {
                // Kept as an expression; Fields in it are worked out now.
                return "=" + string.Join("+", Skladniki(wartosc.Substring(1)).Select(s => Odwolanie(s, wiersz) ?? s));
            }
            return Stala(Wylicz(wartosc, wiersz, 0, 0));
        }

        /// <summary>A constant is marked so it is not taken for an expression later.</summary>
        private static string Stala(string tekst)
        {
            return "\u0001" + tekst;
        }

        /// <summary>The line text of a worked-out value, with the page number and page count.</summary>
        private static string Tekst(string wyrazenie, int strona, int stron)
        {
            if (wyrazenie.StartsWith("\u0001"))
            {
                return wyrazenie.Substring(1);
            }
            return Wylicz(wyrazenie, null, strona, stron);
        }

        private static string Wylicz(string wyrazenie, DataRow wiersz, int strona, int stron)
        {
            if (!wyrazenie.StartsWith("="))
            {
                return wyrazenie;
            }
            StringBuilder sb = new StringBuilder();
            foreach (string s in Skladniki(wyrazenie.Substring(1)))
            {
                sb.Append(Skladnik(s, wiersz, strona, stron));
            }
            return sb.ToString();
        }

        /// <summary>Splits an expression at the top-level '+' and '&amp;' (outside quotes and brackets).</summary>
        private static List<string> Skladniki(string wyrazenie)
        {
            List<string> wynik = new List<string>();
            int nawiasy = 0;
            bool cudzyslow = false;
            int poczatek = 0;
            for (int i = 0; i < wyrazenie.Length; i++)
            {
                char c = wyrazenie[i];
                if (c == '"')
                {
                    cudzyslow = !cudzyslow;
                }
                else if (!cudzyslow && c == '(')
                {
                    nawiasy++;
                }
                else if (!cudzyslow && c == ')')
                {
                    nawiasy--;
                }
                else if (!cudzyslow && nawiasy == 0 && (c == '+' || c == '&'))
                {
                    wynik.Add(wyrazenie.Substring(poczatek, i - poczatek).Trim());
                    poczatek = i + 1;
                }
            }
            wynik.Add(wyrazenie.Substring(poczatek).Trim());
            return wynik;
        }

        /// <summary>A string literal ("..." with "" for a quote) of a field value, or null when s is neither.</summary>
        private static string Odwolanie(string s, DataRow wiersz)
        {
            string w = BezFunkcji(s);
            if (w.Length >= 2 && w[0] == '"' && w[w.Length - 1] == '"')
            {
                return null;
            }
            if (w.StartsWith("Fields!") && w.EndsWith(".Value"))
            {
                string pole = w.Substring(7, w.Length - 13);
                string tekst = "";
                if (wiersz != null && wiersz.Table.Columns.Contains(pole) && wiersz[pole] != DBNull.Value)
                {
                    tekst = Convert.ToString(wiersz[pole], CultureInfo.CurrentCulture);
                }
                return "\"" + tekst.Replace("\"", "\"\"") + "\"";
            }
            return null;
        }

        private static string Skladnik(string s, DataRow wiersz, int strona, int stron)
        {
            string odw = Odwolanie(s, wiersz);
            string w = BezFunkcji(odw ?? s);
            if (w.Length >= 2 && w[0] == '"' && w[w.Length - 1] == '"')
            {
                return w.Substring(1, w.Length - 2).Replace("\"\"", "\"");
            }
            switch (w)
            {
                case "Globals!PageNumber":
                    return strona.ToString(CultureInfo.InvariantCulture);
                case "Globals!TotalPages":
                    return stron.ToString(CultureInfo.InvariantCulture);
                case "Globals!ExecutionTime":
                    return DateTime.Now.ToString(CultureInfo.CurrentCulture);
                case "vbCrLf":
                    return "\n";
            }
            if (w.StartsWith("Parameters!"))
            {
                return "";
            }
            int nawias = w.IndexOf('(');
            if (nawias > 0 && w.EndsWith(")"))
            {
                List<string> a = Rozdziel(w.Substring(nawias + 1, w.Length - nawias - 2), ',');
                int n1, n2;
                switch (w.Substring(0, nawias).ToUpperInvariant())
                {
                    case "SWITCH":
                        return Switch(a, wiersz, strona, stron);
                    case "IIF":
                        return a.Count == 3 ? Skladnik(Warunek(a[0], wiersz, strona, stron) ? a[1] : a[2], wiersz, strona, stron) : "";
                    case "CHR":
                        return a.Count == 1 && int.TryParse(a[0], out n1) ? ((char)n1).ToString() : "";
                    case "LEN":
                        return Skladnik(a[0], wiersz, strona, stron).Length.ToString(CultureInfo.InvariantCulture);
                    case "LEFT":
                        string l = Skladnik(a[0], wiersz, strona, stron);
                        return a.Count == 2 && int.TryParse(a[1], out n1) ? l.Substring(0, Math.Min(Math.Max(n1, 0), l.Length)) : l;
                    case "MID":
                        string m = Skladnik(a[0], wiersz, strona, stron);
                        if (a.Count < 2 || !int.TryParse(a[1], out n1) || n1 < 1 || n1 > m.Length)
                        {
                            return "";
                        }
                        return a.Count == 3 && int.TryParse(a[2], out n2) ? m.Substring(n1 - 1, Math.Min(Math.Max(n2, 0), m.Length - n1 + 1)) : m.Substring(n1 - 1);
                }
            }
            return w;
        }

        /// <summary>A comparison "a op b" (op one of = &lt;&gt; &lt; &gt; &lt;= &gt;=), numbers compared as numbers; or true/false.</summary>
        private static bool Warunek(string warunek, DataRow wiersz, int strona, int stron)
        {
            int nawiasy = 0;
            bool cudzyslow = false;
            for (int i = 0; i < warunek.Length; i++)
            {
                char c = warunek[i];
                if (c == '"')
                {
                    cudzyslow = !cudzyslow;
                }
                else if (!cudzyslow && c == '(')
                {
                    nawiasy++;
                }
                else if (!cudzyslow && c == ')')
                {
                    nawiasy--;
                }
                else if (!cudzyslow && nawiasy == 0 && (c == '=' || c == '<' || c == '>'))
                {
                    string op = c != '=' && i + 1 < warunek.Length && (warunek[i + 1] == '=' || warunek[i + 1] == '>') ? warunek.Substring(i, 2) : c.ToString();
                    string a = Skladnik(warunek.Substring(0, i).Trim(), wiersz, strona, stron);
                    string b = Skladnik(warunek.Substring(i + op.Length).Trim(), wiersz, strona, stron);
                    double x, y;
                    int wynik = double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                        ? x.CompareTo(y) : string.CompareOrdinal(a, b);
                    switch (op)
                    {
                        case "<>": return wynik != 0;
                        case ">=": return wynik >= 0;
                        case "<=": return wynik <= 0;
                        case "=": return wynik == 0;
                        case ">": return wynik > 0;
                        default: return wynik < 0;
                    }
                }
            }
            return string.Equals(Skladnik(warunek, wiersz, strona, stron), "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Switch(warunek, wartosc, ...): the value after the first condition that holds. None holds:
        /// empty.
        /// </summary>
        private static string Switch(List<string> argumenty, DataRow wiersz, int strona, int stron)
        {
            for (int i = 0; i + 1 < argumenty.Count; i += 2)
            {
                if (Warunek(argumenty[i], wiersz, strona, stron))
                {
                    return Skladnik(argumenty[i + 1], wiersz, strona, stron);
                }
            }
            return "";
        }

        /// <summary>Splits at the separator outside quotes and brackets; the parts trimmed.</summary>
        private static List<string> Rozdziel(string tekst, char separator)
        {
            List<string> wynik = new List<string>();
            int nawiasy = 0;
            bool cudzyslow = false;
            int poczatek = 0;
            for (int i = 0; i < tekst.Length; i++)
            {
                char c = tekst[i];
                if (c == '"')
                {
                    cudzyslow = !cudzyslow;
                }
                else if (!cudzyslow && c == '(')
                {
                    nawiasy++;
                }
                else if (!cudzyslow && c == ')')
                {
                    nawiasy--;
                }
                else if (!cudzyslow && nawiasy == 0 && c == separator)
                {
                    wynik.Add(tekst.Substring(poczatek, i - poczatek).Trim());
                    poczatek = i + 1;
                }
            }
            wynik.Add(tekst.Substring(poczatek).Trim());
            return wynik;
        }

        /// <summary>Drops the one-argument functions a value is wrapped in (CStr, Trim, First, ...).</summary>
        private static string BezFunkcji(string s)
        {
            string[] funkcje = { "CStr(", "Trim(", "First(", "Last(", "Format(" };
            bool zmiana = true;
            while (zmiana)
            {
                zmiana = false;
                s = s.Trim();
                foreach (string f in funkcje)
                {
                    if (s.StartsWith(f, StringComparison.OrdinalIgnoreCase) && s.EndsWith(")"))
                    {
                        s = s.Substring(f.Length, s.Length - f.Length - 1);
                        int przecinek = s.IndexOf(',');
                        if (przecinek > 0 && f == "Format(")
                        {
                            s = s.Substring(0, przecinek);
                        }
                        zmiana = true;
                    }
                }
            }
            return s;
        }

        /// <summary>A line placed on its page: left and top edge in points from the page's top left corner.</summary>
        internal struct Polozenie
        {
            public LiniaRaportu Linia;
            public float X;
            public float Y;
        }

        /// <summary>Places a page's lines: the header from the top margin, the body below it, the footer above the bottom margin.</summary>
        internal IEnumerable<Polozenie> Rozmiesc(StronaRaportu strona)
        {
            float y = Gorny;
            foreach (LiniaRaportu l in strona.Naglowek.Concat(strona.Tresc))
            {
                yield return new Polozenie { Linia = l, X = Lewy, Y = y };
                y += l.Wysokosc;
            }
            y = Wysokosc - Dolny - strona.Stopka.Sum(l => l.Wysokosc);
            foreach (LiniaRaportu l in strona.Stopka)
            {
                yield return new Polozenie { Linia = l, X = Lewy, Y = y };
                y += l.Wysokosc;
            }
        }

        /// <summary>Cuts the body into pages of the page height less the margins, header and footer.</summary>
        private void Podziel(List<Pole> naglowek, List<Pole> tresc, List<Pole> stopka)
        {
            float szer = Szerokosc - Lewy - Prawy;
            float wysNaglowka = Linie(naglowek, szer, 1, 1).Sum(l => l.Wysokosc);
            float wysStopki = Linie(stopka, szer, 1, 1).Sum(l => l.Wysokosc);
            float miejsce = Math.Max(20f, Wysokosc - Gorny - Dolny - wysNaglowka - wysStopki);
            StronaRaportu biezaca = new StronaRaportu();
            float zajete = 0;
            foreach (LiniaRaportu l in Linie(tresc, szer, 0, 0))
            {
                if (l.Obrazy != null)
                {
                    // Image boxes fit a page; one higher than what is left of the page is made as
                    // high as that when at least half of it fits, else it goes to the next page.
                    float wys = zajete + l.Wysokosc > miejsce && miejsce - zajete >= l.Wysokosc / 2 ? (float)Math.Floor(miejsce - zajete) : miejsce;
                    l.Obrazy.ForEach(o => o.Wysokosc = Math.Min(o.Wysokosc, wys));
                }
                if (zajete + l.Wysokosc > miejsce && biezaca.Tresc.Count > 0)
                {
                    Strony.Add(biezaca);
                    biezaca = new StronaRaportu();
                    zajete = 0;
                }
                biezaca.Tresc.Add(l);
                zajete += l.Wysokosc;
            }
            Strony.Add(biezaca);
            for (int i = 0; i < Strony.Count; i++)
            {
                Strony[i].Naglowek = Linie(naglowek, szer, i + 1, Strony.Count);
                Strony[i].Stopka = Linie(stopka, szer, i + 1, Strony.Count);
            }
        }

        /// <summary>The lines of the fields, wrapped to the width (by an average letter width of half the font size).</summary>
        private static List<LiniaRaportu> Linie(List<Pole> pola, float szerokosc, int strona, int stron)
        {
            List<LiniaRaportu> wynik = new List<LiniaRaportu>();
            foreach (Pole p in pola)
            {
                if (p.Obrazy != null)
                {
                    // Each image box no wider than what is left of the width.
                    wynik.Add(new LiniaRaportu { Tekst = "", Rozmiar = p.Rozmiar, Obrazy = p.Obrazy.Select(o => new ObrazRaportu { Dane = o.Dane, X = o.X, Szerokosc = Math.Max(1f, Math.Min(o.Szerokosc, szerokosc - o.X)), Wysokosc = o.Wysokosc }).ToList() });
                    continue;
                }
                string tekst = string.Concat(p.Wyrazenia.Select(w => Tekst(w, strona, stron)));
                int znakow = Math.Max(10, (int)(szerokosc / (p.Rozmiar * 0.5f)));
                foreach (string kawalek in Zawin(tekst, znakow))
                {
                    wynik.Add(new LiniaRaportu { Tekst = kawalek, Pogrubiona = p.Pogrubiona, Rozmiar = p.Rozmiar });
                }
            }
            return wynik;
        }

        private static IEnumerable<string> Zawin(string tekst, int znakow)
        {
            foreach (string akapit in tekst.Replace("\r", "").Split('\n'))
            {
                string reszta = akapit;
                while (reszta.Length > znakow)
                {
                    int ciecie = reszta.LastIndexOf(' ', znakow);
                    if (ciecie <= 0)
                    {
                        ciecie = znakow;
                    }
                    yield return reszta.Substring(0, ciecie).TrimEnd();
                    reszta = reszta.Substring(ciecie).TrimStart();
                }
                yield return reszta;
            }
        }
    }
}
