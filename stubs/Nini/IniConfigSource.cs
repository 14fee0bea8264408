// Stand-in for Nini.Config (the Nini configuration library): an INI file read into sections of
// keys and values, as FrmConvertMain reads the old program's lang.ini.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Nini.Config
{
    /// <summary>One section of an INI file.</summary>
    public interface IConfig
    {
        string Name { get; }

        /// <summary>The section's keys, in file order.</summary>
        string[] GetKeys();

        /// <summary>The key's value, or null when the section has no such key.</summary>
        string Get(string key);
    }

    /// <summary>A section read from an INI file.</summary>
    public class ConfigBase : IConfig
    {
        private readonly List<string> klucze = new List<string>();
        private readonly Dictionary<string, string> wartosci = new Dictionary<string, string>();

        public ConfigBase(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string[] GetKeys()
        {
            return this.klucze.ToArray();
        }

        public string Get(string key)
        {
            string w;
            return this.wartosci.TryGetValue(key, out w) ? w : null;
        }

        /// <summary>Sets a key; a key given again keeps its place and takes the later value.</summary>
        internal void Ustaw(string key, string value)
        {
            if (!this.wartosci.ContainsKey(key))
            {
                this.klucze.Add(key);
            }
            this.wartosci[key] = value;
        }
    }

    /// <summary>The sections of a config source, by name.</summary>
    public class ConfigCollection
    {
        private readonly List<IConfig> sekcje = new List<IConfig>();

        /// <summary>The section of that name, or null when there is none.</summary>
        public IConfig this[string name]
        {
            get
            {
                foreach (IConfig c in this.sekcje)
                {
                    if (c.Name == name)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public int Count { get { return this.sekcje.Count; } }

        internal void Dodaj(IConfig config)
        {
            this.sekcje.Add(config);
        }
    }

    /// <summary>
    /// Reads an INI file: [section] lines open a section, key = value lines fill it. Lines starting
    /// with ';' or '#' are comments, and so is the rest of a line after a ';' outside quotes. A value
    /// in double quotes loses its quotes. Keys before any section are ignored.
    /// </summary>
    public class IniConfigSource
    {
        public IniConfigSource(string filePath)
        {
            Configs = new ConfigCollection();
            ConfigBase biezaca = null;
            foreach (string surowa in Czytaj(filePath).Split('\n'))
            {
                string linia = surowa.Trim();
                if (linia.Length == 0 || linia[0] == ';' || linia[0] == '#')
                {
                    continue;
                }
                if (linia[0] == '[')
                {
                    int koniec = linia.IndexOf(']');
                    string nazwa = (koniec > 0 ? linia.Substring(1, koniec - 1) : linia.Substring(1)).Trim();
                    biezaca = Configs[nazwa] as ConfigBase;
                    if (biezaca == null)
                    {
                        biezaca = new ConfigBase(nazwa);
                        Configs.Dodaj(biezaca);
                    }
                    continue;
                }
                int rowna = linia.IndexOf('=');
                if (rowna < 0)
                {
                    rowna = linia.IndexOf(':');
                }
                if (biezaca == null || rowna <= 0)
                {
                    continue;
                }
                string klucz = linia.Substring(0, rowna).Trim();
                biezaca.Ustaw(klucz, Wartosc(linia.Substring(rowna + 1)));
            }
        }

        public ConfigCollection Configs { get; private set; }

        /// <summary>
        /// The file's text: UTF-8 (or the encoding its byte order mark names); a file that is not
        /// valid UTF-8 is read as Windows-1250, the code page of the old program's files.
        /// </summary>
        private static string Czytaj(string filePath)
        {
            byte[] bajty = File.ReadAllBytes(filePath);
            using (var czytnik = new StreamReader(new MemoryStream(bajty), new UTF8Encoding(false, true), true))
            {
                try
                {
                    return czytnik.ReadToEnd();
                }
                catch (DecoderFallbackException)
                {
                    return Encoding.GetEncoding(1250).GetString(bajty);
                }
            }
        }

        private static string Wartosc(string tekst)
        {
            tekst = tekst.Trim();
            if (tekst.Length > 0 && tekst[0] == '"')
            {
                int zamkniecie = tekst.IndexOf('"', 1);
                if (zamkniecie > 0)
                {
                    return tekst.Substring(1, zamkniecie - 1);
                }
            }
            int komentarz = tekst.IndexOf(';');
            if (komentarz >= 0)
            {
                tekst = tekst.Substring(0, komentarz).TrimEnd();
            }
            return tekst;
        }
    }
}
