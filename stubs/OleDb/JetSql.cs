// Part of the stand-in for System.Data.OleDb on Microsoft Jet: translates the Jet SQL dialect the
// program writes into SQLite and gives SQLite Jet's text rules (comparison and LIKE without case,
// Polish letters included) and the Jet functions the program calls (CSTR, INT).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private static bool _zarejestrowane;
        private const string FormatDaty = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Rejestruje w SQLite porównanie NOCASE (kolumny tekstowe są tworzone z COLLATE NOCASE),
        /// LIKE oraz funkcje CSTR i INT; raz na proces, przed pierwszym otwarciem.
        /// </summary>
        internal static void Zarejestruj()
        {
            if (_zarejestrowane)
                return;
            SqliteFunction.RegisterFunction(typeof(JetNoCase));
            SqliteFunction.RegisterFunction(typeof(JetLike));
            SqliteFunction.RegisterFunction(typeof(JetLikeEscape));
            SqliteFunction.RegisterFunction(typeof(JetCStr));
            SqliteFunction.RegisterFunction(typeof(JetInt));
            _zarejestrowane = true;
        }

        internal static void Wykonaj(SqliteConnection polaczenie, string sql)
        {
            using (SqliteCommand komenda = polaczenie.CreateCommand())
            {
                komenda.CommandText = sql;
                try
                {
                    komenda.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw OleDbException.Z(ex);
                }
            }
        }

        internal static string NazwaParametru(int indeks)
        {
            return "@jet" + indeks + "_";
        }

        internal static bool CzyDDL(string sql)
        {
            string s = sql.TrimStart().ToUpperInvariant();
            return s.StartsWith("CREATE") || s.StartsWith("ALTER") || s.StartsWith("DROP");
        }

        #region Tłumaczenie SQL

        private enum Rodzaj { Spacja, Tekst, Nazwa, Slowo, Liczba, Parametr, Znak }

        private struct Token
        {
            public Rodzaj Rodzaj;
            public string Tekst;
            public Token(Rodzaj rodzaj, string tekst) { Rodzaj = rodzaj; Tekst = tekst; }
            public bool Jest(string slowo) { return Rodzaj == Rodzaj.Slowo && string.Equals(Tekst, slowo, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// Tłumaczy tekst Jet na polecenia SQLite. Parametry (?, @nazwa, `@nazwa`, [@nazwa]) stają się
        /// @jetN_ według kolejności: każdy ? to kolejny parametr, powtórzona nazwa to ten sam.
        /// </summary>
        internal static List<string> Tlumacz(string sql, out int liczbaParametrow)
        {
            List<Token> tokeny = Podziel(sql);
            Dictionary<string, int> nazwy = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            liczbaParametrow = 0;
            for (int i = 0; i < tokeny.Count; i++)
            {
                if (tokeny[i].Rodzaj != Rodzaj.Parametr)
                    continue;
                int indeks;
                string nazwa = tokeny[i].Tekst;
                if (nazwa == "?" || !nazwy.TryGetValue(nazwa, out indeks))
                {
                    indeks = liczbaParametrow++;
                    if (nazwa != "?")
                        nazwy[nazwa] = indeks;
                }
                tokeny[i] = new Token(Rodzaj.Parametr, NazwaParametru(indeks));
            }

            List<string> wynik = new List<string>();
            List<Token> polecenie = new List<Token>();
            for (int i = 0; i <= tokeny.Count; i++)
            {
                if (i < tokeny.Count && !(tokeny[i].Rodzaj == Rodzaj.Znak && tokeny[i].Tekst == ";"))
                {
                    polecenie.Add(tokeny[i]);
                    continue;
                }
                if (Nastepny(polecenie, -1) >= 0)
                    wynik.AddRange(TlumaczPolecenie(polecenie));
                polecenie = new List<Token>();
            }
            if (wynik.Count == 0)
                wynik.Add(sql);
            return wynik;
        }

        private static List<Token> Podziel(string sql)
        {
            List<Token> tokeny = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tokeny.Add(new Token(Rodzaj.Spacja, sql.Substring(start, i - start)));
                }
                else if (c == '\'' || c == '"')
                {
                    // Jet przyjmuje tekst w ' i w "; SQLite dostaje go w '.
                    StringBuilder tekst = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == c)
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == c) { tekst.Append(c); i += 2; continue; }
                            i++;
                            break;
                        }
                        tekst.Append(sql[i++]);
                    }
                    tokeny.Add(new Token(Rodzaj.Tekst, "'" + tekst.ToString().Replace("'", "''") + "'"));
                }
                else if (c == '`' || c == '[')
                {
                    char koniec = c == '`' ? '`' : ']';
                    int k = sql.IndexOf(koniec, i + 1);
                    if (k < 0) k = sql.Length - 1;
                    string nazwa = sql.Substring(i + 1, k - i - 1);
                    i = k + 1;
                    if (nazwa.StartsWith("@"))
                        tokeny.Add(new Token(Rodzaj.Parametr, nazwa));
                    else
                        tokeny.Add(new Token(Rodzaj.Nazwa, "`" + nazwa + "`"));
                }
                else if (c == '?')
                {
                    i++;
                    tokeny.Add(new Token(Rodzaj.Parametr, "?"));
                }
                else if (c == '@' || char.IsLetter(c) || c == '_')
                {
                    i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    tokeny.Add(new Token(c == '@' ? Rodzaj.Parametr : Rodzaj.Slowo, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    tokeny.Add(new Token(Rodzaj.Liczba, sql.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    tokeny.Add(new Token(Rodzaj.Znak, c.ToString()));
                }
            }
            return tokeny;
        }

        private static int Nastepny(List<Token> tokeny, int od)
        {
            for (int i = od + 1; i < tokeny.Count; i++)
                if (tokeny[i].Rodzaj != Rodzaj.Spacja)
                    return i;
            return -1;
        }

        private static int Poprzedni(List<Token> tokeny, int od)
        {
            for (int i = od - 1; i >= 0; i--)
                if (tokeny[i].Rodzaj != Rodzaj.Spacja)
                    return i;
            return -1;
        }

        private static string Zlacz(List<Token> tokeny, int od, int doWylacznie)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = od; i < doWylacznie; i++)
                sb.Append(tokeny[i].Tekst);
            return sb.ToString();
        }

        private static List<string> TlumaczPolecenie(List<Token> t)
        {
            // "+" przy tekście łączy teksty (Jet), w SQLite to "||".
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Rodzaj != Rodzaj.Znak || t[i].Tekst != "+")
                    continue;
                int p = Poprzedni(t, i), n = Nastepny(t, i);
                if ((p >= 0 && t[p].Rodzaj == Rodzaj.Tekst) || (n >= 0 && t[n].Rodzaj == Rodzaj.Tekst))
                    t[i] = new Token(Rodzaj.Znak, "||");
            }

            List<string> wynik = new List<string>();
            int a = Nastepny(t, -1);
            int b = Nastepny(t, a);
            // Poza DDL Jet pomija spacje na końcu nazwy (`GRU_Nazwa `).
            if (!(t[a].Jest("CREATE") || t[a].Jest("ALTER")))
                for (int i = 0; i < t.Count; i++)
                    if (t[i].Rodzaj == Rodzaj.Nazwa)
                        t[i] = new Token(Rodzaj.Nazwa, "`" + t[i].Tekst.Trim('`').TrimEnd() + "`");
            if (b >= 0 && t[a].Jest("CREATE") && t[b].Jest("TABLE"))
            {
                int otwarcie = t.FindIndex(x => x.Rodzaj == Rodzaj.Znak && x.Tekst == "(");
                int zamkniecie = t.FindLastIndex(x => x.Rodzaj == Rodzaj.Znak && x.Tekst == ")");
                if (otwarcie > 0 && zamkniecie > otwarcie)
                {
                    List<string> definicje = new List<string>();
                    foreach (List<Token> def in PodzielPrzecinkami(t.GetRange(otwarcie + 1, zamkniecie - otwarcie - 1)))
                        definicje.Add(DefinicjaKolumny(def));
                    wynik.Add(Zlacz(t, 0, otwarcie + 1) + string.Join(",", definicje) + Zlacz(t, zamkniecie, t.Count));
                    return wynik;
                }
            }
            if (b >= 0 && t[a].Jest("ALTER") && t[b].Jest("TABLE"))
            {
                int nazwa = Nastepny(t, b);
                int add = Nastepny(t, nazwa);
                if (add >= 0 && t[add].Jest("ADD"))
                {
                    // Jet dodaje kilka kolumn jednym ALTER ... ADD a, b; SQLite po jednej.
                    int od = Nastepny(t, add);
                    if (od >= 0 && t[od].Jest("COLUMN"))
                        od = Nastepny(t, od);
                    foreach (List<Token> def in PodzielPrzecinkami(t.GetRange(od, t.Count - od)))
                        wynik.Add(Zlacz(t, 0, nazwa + 1) + " ADD COLUMN " + DefinicjaKolumny(def));
                    return wynik;
                }
            }
            wynik.Add(Zlacz(t, 0, t.Count));
            return wynik;
        }

        private static List<List<Token>> PodzielPrzecinkami(List<Token> t)
        {
            List<List<Token>> wynik = new List<List<Token>>();
            List<Token> biezacy = new List<Token>();
            int glebokosc = 0;
            foreach (Token x in t)
            {
                if (x.Rodzaj == Rodzaj.Znak && x.Tekst == "(") glebokosc++;
                if (x.Rodzaj == Rodzaj.Znak && x.Tekst == ")") glebokosc--;
                if (glebokosc == 0 && x.Rodzaj == Rodzaj.Znak && x.Tekst == ",")
                {
                    wynik.Add(biezacy);
                    biezacy = new List<Token>();
                    continue;
                }
                biezacy.Add(x);
            }
            wynik.Add(biezacy);
            return wynik;
        }

        /// <summary>
        /// Typ kolumny Jet na SQLite: AUTOINCREMENT/COUNTER na INTEGER PRIMARY KEY AUTOINCREMENT,
        /// "VARCHAR 255" na VARCHAR(255), MEMO na TEXT, tekst z COLLATE NOCASE, binarne na BLOB.
        /// </summary>
        private static string DefinicjaKolumny(List<Token> t)
        {
            int nazwa = Nastepny(t, -1);
            int typ = Nastepny(t, nazwa);
            if (typ < 0 || t[typ].Rodzaj != Rodzaj.Slowo || t[nazwa].Jest("PRIMARY") || t[nazwa].Jest("CONSTRAINT") || t[nazwa].Jest("UNIQUE"))
                return Zlacz(t, 0, t.Count);

            string slowo = t[typ].Tekst.ToUpperInvariant();
            int koniecTypu = typ + 1;
            string dlugosc = "";
            int n = Nastepny(t, typ);
            if (n >= 0 && t[n].Rodzaj == Rodzaj.Znak && t[n].Tekst == "(")
            {
                int z = t.FindIndex(n, x => x.Rodzaj == Rodzaj.Znak && x.Tekst == ")");
                dlugosc = Zlacz(t, n, z + 1);
                koniecTypu = z + 1;
            }
            else if (n >= 0 && t[n].Rodzaj == Rodzaj.Liczba)
            {
                dlugosc = "(" + t[n].Tekst + ")";
                koniecTypu = n + 1;
            }
            string reszta = Zlacz(t, koniecTypu, t.Count);
            string poczatek = Zlacz(t, 0, typ);

            switch (slowo)
            {
                case "AUTOINCREMENT":
                case "COUNTER":
                case "IDENTITY":
                    return poczatek + "INTEGER PRIMARY KEY AUTOINCREMENT" + System.Text.RegularExpressions.Regex.Replace(reszta, @"\bPRIMARY\s+KEY\b", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                case "VARCHAR":
                case "CHAR":
                case "TEXT":
                case "NVARCHAR":
                    return poczatek + t[typ].Tekst + dlugosc + " COLLATE NOCASE" + reszta;
                case "STRING":
                case "MEMO":
                case "LONGTEXT":
                case "NOTE":
                    return poczatek + "TEXT" + dlugosc + " COLLATE NOCASE" + reszta;
                case "LONGBINARY":
                case "OLEOBJECT":
                case "IMAGE":
                case "BINARY":
                case "VARBINARY":
                    return poczatek + "BLOB" + reszta;
                case "BIT":
                case "LOGICAL":
                case "YESNO":
                    return poczatek + "YESNO" + reszta;
                default:
                    return poczatek + t[typ].Tekst + dlugosc + reszta;
            }
        }

        #endregion

        #region Wartości

        /// <summary>
        /// Wartość parametru, jak Jet zapisałby ją w kolumnie danego typu.
        /// </summary>
        internal static object Wartosc(object wartosc, OleDbType? typ)
        {
            if (wartosc == null || wartosc is DBNull)
                return DBNull.Value;
            CultureInfo kultura = CultureInfo.CurrentCulture;
            if (typ == null)
            {
                // Types are inferred more coarsely than OleDbParameter does. Every integer type is
                // taken as Integer, and float and decimal as Double. OleDb itself maps Int64 to
                // BigInt, Int16 to SmallInt, Single to Single and Decimal to Decimal.
                if (wartosc is bool) typ = OleDbType.Boolean;
                else if (wartosc is DateTime) typ = OleDbType.Date;
                else if (wartosc is int || wartosc is long || wartosc is short || wartosc is byte) typ = OleDbType.Integer;
                else if (wartosc is double || wartosc is float || wartosc is decimal) typ = OleDbType.Double;
                else if (wartosc is byte[]) typ = OleDbType.Binary;
                else typ = OleDbType.VarWChar;
            }
            switch (typ.Value)
            {
                case OleDbType.Integer:
                    return Convert.ToInt32(wartosc, kultura);
                case OleDbType.Double:
                    return Convert.ToDouble(wartosc, kultura);
                case OleDbType.Boolean:
                    // True is written as 1 here, whereas Jet stores a true Yes/No value as -1.
                    return Convert.ToBoolean(wartosc, kultura) ? 1 : 0;
                case OleDbType.DBDate:
                    return Convert.ToDateTime(wartosc, kultura).Date.ToString(FormatDaty, CultureInfo.InvariantCulture);
                case OleDbType.Date:
                    return Convert.ToDateTime(wartosc, kultura).ToString(FormatDaty, CultureInfo.InvariantCulture);
                case OleDbType.DBTime:
                    TimeSpan czas = wartosc is TimeSpan ? (TimeSpan)wartosc : Convert.ToDateTime(wartosc, kultura).TimeOfDay;
                    return new DateTime(1899, 12, 30).Add(czas).ToString(FormatDaty, CultureInfo.InvariantCulture);
                case OleDbType.Binary:
                case OleDbType.LongVarBinary:
                    return wartosc;
                default:
                    if (wartosc is byte[] || wartosc is string)
                        return wartosc;
                    if (wartosc is DateTime)
                        return ((DateTime)wartosc).ToString(FormatDaty, CultureInfo.InvariantCulture);
                    return Convert.ToString(wartosc, kultura);
            }
        }

        /// <summary>
        /// Wartość odczytana z SQLite, jak ją daje Jet: liczby całkowite jako Int32.
        /// </summary>
        internal static object WartoscJet(object wartosc)
        {
            if (wartosc is long)
            {
                long l = (long)wartosc;
                if (l >= int.MinValue && l <= int.MaxValue)
                    return (int)l;
                return (double)l;
            }
            if (wartosc is short || wartosc is byte)
                return Convert.ToInt32(wartosc);
            return wartosc;
        }

        /// <summary>
        /// Typ OLE DB kolumny z jej deklaracji w SQLite (DATA_TYPE schematu kolumn).
        /// </summary>
        internal static OleDbType TypKolumny(string deklaracja)
        {
            string d = (deklaracja ?? "").ToUpperInvariant();
            if (d.Contains("INT") || d.Contains("COUNTER")) return OleDbType.Integer;
            if (d.Contains("YESNO") || d.Contains("BIT") || d.Contains("BOOL")) return OleDbType.Boolean;
            if (d.Contains("DOUB") || d.Contains("REAL") || d.Contains("FLOA") || d.Contains("SINGLE") || d.Contains("NUMERIC") || d.Contains("DECIMAL") || d.Contains("CURRENCY")) return OleDbType.Double;
            if (d.Contains("DATE") || d.Contains("TIME")) return OleDbType.Date;
            if (d.Contains("BLOB") || d.Contains("BINARY")) return OleDbType.LongVarBinary;
            if (d.StartsWith("TEXT") && !d.Contains("(")) return OleDbType.LongVarWChar;
            return OleDbType.WChar;
        }

        internal static object DlugoscKolumny(string deklaracja)
        {
            int otwarcie = (deklaracja ?? "").IndexOf('(');
            int dlugosc;
            if (otwarcie > 0 && int.TryParse(deklaracja.Substring(otwarcie + 1).TrimEnd(')', ' '), out dlugosc))
                return (long)dlugosc;
            return TypKolumny(deklaracja) == OleDbType.WChar ? (object)255L : null;
        }

        internal static bool CzyAutonumer(OleDbConnection polaczenie, string tabela, string kolumna)
        {
            using (SqliteCommand komenda = polaczenie.Sqlite.CreateCommand())
            {
                komenda.CommandText = "PRAGMA table_info(`" + tabela + "`)";
                using (SqliteDataReader czytnik = komenda.ExecuteReader())
                    while (czytnik.Read())
                        if (string.Equals(Convert.ToString(czytnik["name"]), kolumna, StringComparison.OrdinalIgnoreCase))
                            return Convert.ToInt64(czytnik["pk"]) > 0 && string.Equals(Convert.ToString(czytnik["type"]), "INTEGER", StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }

        #endregion

        #region Funkcje SQLite

        private static readonly CompareInfo Porownanie = CultureInfo.GetCultureInfo("pl-PL").CompareInfo;

        /// <summary>Jet porównuje tekst bez wielkości liter, także ąćęłńóśźż.</summary>
        [SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
        private class JetNoCase : SqliteFunction
        {
            public override int Compare(string param1, string param2)
            {
                return Porownanie.Compare(param1, param2, CompareOptions.IgnoreCase);
            }
        }

        /// <summary>
        /// LIKE z % i _ (OLE DB), bez wielkości liter, także dla liter polskich.
        /// </summary>
        internal static bool Pasuje(string wzorzec, string tekst, char? ucieczka)
        {
            // Only % and _ are wildcards here. A '[' in the pattern is escaped and matched
            // literally, whereas Jet's LIKE reads a bracketed list such as [a-c] as one character
            // from that set.
            StringBuilder regex = new StringBuilder("^");
            for (int i = 0; i < wzorzec.Length; i++)
            {
                char c = wzorzec[i];
                if (ucieczka != null && c == ucieczka.Value && i + 1 < wzorzec.Length)
                    regex.Append(System.Text.RegularExpressions.Regex.Escape(wzorzec[++i].ToString()));
                else if (c == '%') regex.Append(".*");
                else if (c == '_') regex.Append('.');
                else regex.Append(System.Text.RegularExpressions.Regex.Escape(c.ToString()));
            }
            regex.Append('$');
            return System.Text.RegularExpressions.Regex.IsMatch(tekst, regex.ToString(),
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
        }

        private static string Tekst(object wartosc)
        {
            if (wartosc == null || wartosc is DBNull)
                return null;
            if (wartosc is byte[])
                return Encoding.UTF8.GetString((byte[])wartosc);
            return Convert.ToString(WartoscJet(wartosc), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Registering LIKE with two arguments replaces SQLite's built-in LIKE, which ignores case
        /// only for ASCII letters. Every LIKE in the translated SQL therefore runs through Pasuje.
        /// </summary>
        [SqliteFunction(Name = "LIKE", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class JetLike : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string wzorzec = Tekst(args[0]), tekst = Tekst(args[1]);
                if (wzorzec == null || tekst == null)
                    return null;
                return Pasuje(wzorzec, tekst, null) ? 1 : 0;
            }
        }

        [SqliteFunction(Name = "LIKE", Arguments = 3, FuncType = FunctionType.Scalar)]
        private class JetLikeEscape : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string wzorzec = Tekst(args[0]), tekst = Tekst(args[1]), ucieczka = Tekst(args[2]);
                if (wzorzec == null || tekst == null)
                    return null;
                return Pasuje(wzorzec, tekst, string.IsNullOrEmpty(ucieczka) ? (char?)null : ucieczka[0]) ? 1 : 0;
            }
        }

        /// <summary>CStr: wartość jako tekst w bieżącej kulturze (1,5 po polsku).</summary>
        [SqliteFunction(Name = "CSTR", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetCStr : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Tekst(args[0]);
            }
        }

        /// <summary>
        /// Int: część całkowita w dół; tekst czytany jako liczba w bieżącej kulturze. Wyjątek w funkcji
        /// SQLite kończyłby proces, więc co nie jest liczbą daje NULL.
        /// </summary>
        [SqliteFunction(Name = "INT", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetInt : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                object a = args[0];
                if (a == null || a is DBNull)
                    return null;
                double liczba;
                if (a is string)
                {
                    if (!double.TryParse((string)a, NumberStyles.Float, CultureInfo.CurrentCulture, out liczba)
                        && !double.TryParse((string)a, NumberStyles.Float, CultureInfo.InvariantCulture, out liczba))
                        return null;
                }
                else if (a is long || a is double)
                    liczba = Convert.ToDouble(a, CultureInfo.InvariantCulture);
                else
                    return null;
                // The result is a long here. Jet's Int keeps the type of its argument and gives a
                // Double for a Double. Jet also rejects text that is not a number with a
                // type-mismatch error, where this function yields NULL.
                return (long)Math.Floor(liczba);
            }
        }

        #endregion
    }
}
