using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
    /// <summary>
    /// Класс, который предоставляет доступ к конфигированию программы.
    /// </summary>
    internal class defaultSetting : IDisposable
    {
        public enum Directory {Application, AllUser, CurrentUser};

        public static String GenerateFilesettingName()
        {
            // The file name is built from the executable's own name, so two programs in the same
            // folder keep separate setting files.
            return "setting" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".xml";
        }

        /// <summary>
        /// Файл XML с настройками программы
        /// </summary>
        private Napisy plikXML;
        /// <summary>
        /// nazwa szukanej sekcji w pliku dla tego obiektu
        /// </summary>
        private string section = "default";

        protected static string GeneratePath(Directory lokalizacja)
        {
            string sciezka;
            switch(lokalizacja)
            {
                case Directory.Application:
                    sciezka = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
                    break;
                case Directory.AllUser:
                    // CommonAppDataPath ends in a version folder; going one level up keeps the
                    // same setting file across program versions.
                    sciezka = Path.GetFullPath(System.Windows.Forms.Application.CommonAppDataPath + "\\..\\");
                    break;
                case Directory.CurrentUser: 
                    // Same as the shared case, but per user: the version folder is dropped so
                    // settings survive an upgrade.
                    sciezka = Path.GetFullPath(System.Windows.Forms.Application.UserAppDataPath + "\\..\\");
                    break;
                default: 
                    sciezka = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
                    break;
            }
            return sciezka;
        }

        private string plik = "";
        /// <summary>
        /// Hardkodowane miejsce zapisu pliku z ustawieniami programu
        /// </summary>
        public defaultSetting(string customFile)
        {
            plik = customFile;
            plikXML = new Napisy(plik, true);
        }
        /// <summary>
        /// Standardowe miejsce zapisu pliku z ustawieniami programu
        /// </summary>
        public defaultSetting(Directory lokalziacja)
        {
            // GeneratePath must return a path ending in a separator, since the file name is
            // appended by plain concatenation.
            plik = GeneratePath(lokalziacja) + GenerateFilesettingName();
            plikXML = new Napisy(plik, true);
        }

        public defaultSetting()
            : this(Directory.Application)
        {
        }
		
		/// <summary>
		/// Metoda umożliwia odczytanie zależnie od lokalizaji <see cref="Directory">przekazanego typu pliku ustawień</see>
		/// </summary>
        static internal string fileLocalisation(Directory lokalziacja)
        {
			return GeneratePath(lokalziacja) + GenerateFilesettingName();
        }
        /// <summary>
        /// Metoda, która удaляет значение поля, которое имеет имя <see cref="name">name</see>.
        /// </summary>
        /// <param name="name">Имя поля.</param>
        protected void Delete(string name)
        {
            plikXML.DeletePoleWSekcji(section, name);
        }


        /// <summary>
        /// Metoda, która сохраняет данное значение <see cref="value">value</see> с определенным именем <see cref="name">name</see>
        /// </summary>
        /// <param name="name">Имя поля, в котором сохраняется <see cref="value">data value</see>.</param>
        /// <param name="value">Данные (<see cref="value">value</see>), которые мы хотим сохранить в файле.</param>
        protected void Set(string name, string value)
        {
                // Every value is written under this object's section, which is always "default"
                // here.
                plikXML.WriteString(section, name, value);
        }
        /// <summary>
        /// Metoda, która сохраняет данное значение <see cref="value">value</see> с определенным именем <see cref="name">name</see>
        /// </summary>
        /// <param name="name">Имя поля, в котором сохраняется <see cref="value">data value</see>.</param>
        /// <param name="value">Данные (<see cref="value">value</see>), которые мы хотим сохранить в файле.</param>
        protected void Set(string name, int value)
        {
            Set(name, value.ToString());
        }
        /// <summary>
        /// Metoda, która сохраняет данное значение <see cref="value">value</see> с определенным именем <see cref="name">name</see>
        /// </summary>
        /// <param name="name">Имя поля, в котором сохраняется <see cref="value">data value</see>.</param>
        /// <param name="value">Данные (<see cref="value">value</see>), которые мы хотим сохранить в файле.</param>
        protected void Set(string name, double value)
        {
            // Uses the current culture, so a value saved as "1,5" on one machine may not parse
            // back on a machine with a different decimal separator.
            Set(name, value.ToString());
        }
         /// <summary>
        /// Metoda, która сохраняет данное значение <see cref="value">value</see> с определенным именем <see cref="name">name</see>
        /// </summary>
        /// <param name="name">Имя поля, в котором сохраняется <see cref="value">data value</see>.</param>
        /// <param name="value">Данные (<see cref="value">value</see>), которые мы хотим сохранить в файле.</param>
        protected void Set(string name, float value)
        {
            Set(name, value.ToString());
        }
        /// <summary>
        /// Metoda, która сохраняет данное значение <see cref="value">value</see> с определенным именем <see cref="name">name</see>
        /// </summary>
        /// <param name="name">Имя поля, в котором сохраняется <see cref="value">data value</see>.</param>
        /// <param name="value">Данные (<see cref="value">value</see>), которые мы хотим сохранить в файле.</param>
        protected void Set(string name, bool value)
        {
            Set(name, value.ToString());
        }

        protected void Set(string name, Dictionary<string, string> value)
        {
            // A null or empty dictionary writes nothing and leaves earlier entries in the file
            // untouched.
            if(value!=null&&value.Count>0)
            {
                foreach(string key in value.Keys)
                {
                    plikXML.WriteExString(section, name,key, value[key]);
                }
            }
        }


        /// <summary>
        /// Metoda возвращает значение из поля с именем <see cref="name">name</see>, если такого нету, то вернет defaultValue.
        /// </summary>
        /// <param name="name">Имя поля.</param>
        /// <param name="defaultValue">Значение по умолчанию.</param>
        /// <returns>Данные, которые хранятся в поле или данные по умолчанию</returns>
        protected Dictionary<string,string> Get(string name, Dictionary<string,string> keyAndDefalutValue)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string key in keyAndDefalutValue.Keys)
            {
                String val;
                //Проверка для генерируемых чарт отчетов
                if (name == "ReportStyleTableDetails" && keyAndDefalutValue[key].StartsWith("=IIf"))
                {
                    String color0 = null;
                    String color1 = null;
                    val = keyAndDefalutValue[key];

                    // Keys other than Color, FontWeight and FontStyle leave both variants null, so
                    // such a template key is left out of the result rather than returned with its
                    // default.
                    switch (key)
                    { 
                        case "Color":
                            color0 = plikXML.ReadStringExactValue(section, name, key + "_0", "Black");
                            color1 = plikXML.ReadStringExactValue(section, name, key + "_1", "Red");
                            break;
                        case "FontWeight":
                            color0 = plikXML.ReadStringExactValue(section, name, key + "_0", "Normal");
                            color1 = plikXML.ReadStringExactValue(section, name, key + "_1", "Normal");
                            break;
                        case "FontStyle":
                            color0 = plikXML.ReadStringExactValue(section, name, key + "_0", "Normal");
                            color1 = plikXML.ReadStringExactValue(section, name, key + "_1", "Normal");
                            break;
                    }

                    if (color0 != null && color1 != null)
                    {
                        // Example: "=IIf(x,%STYL_0%,%STYL_1%)" with nothing stored for Color
                        // becomes "=IIf(x,Black,Red)".
                        values.Add(key, val.Replace("%STYL_0%", color0).Replace("%STYL_1%", color1));
                    }
                }
                else
                {//standardowa obserwacja
                    // Falls back to the caller's default for each key that is not stored.
                    val = plikXML.ReadStringExactValue(section, name, key, keyAndDefalutValue[key]);
                    values.Add(key, val);
                }
            }
            return values;
        }
        /// <summary>
        /// Metoda возвращает значение из поля с именем <see cref="name">name</see>, если такого нету, то вернет defaultValue.
        /// </summary>
        /// <param name="name">Имя поля.</param>
        /// <param name="defaultValue">Значение по умолчанию.</param>
        /// <returns>Данные, которые хранятся в поле или данные по умолчанию</returns>
        protected String Get(string name, String defaultValue)
        {
            return plikXML.ReadString(section, name, defaultValue, false);
        }
        
        protected String Get(string name, String defaultValue, Boolean format)
        {
            return plikXML.ReadString(section, name, defaultValue, format);
        }
        /// <summary>
        /// Metoda возвращает значение из поля с именем <see cref="name">name</see>, если такого нету, то вернет defaultValue.
        /// </summary>
        /// <param name="name">Имя поля.</param>
        /// <param name="defaultValue">Значение по умолчанию.</param>
        /// <returns>Данные, которые хранятся в поле или данные по умолчанию</returns>
        protected int Get(string name, int defaultValue)
        {
            int value;
            // An empty default is passed so that a missing field fails to parse and the typed
            // default is returned instead.
            if (int.TryParse(this.Get(name, ""), out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// Metoda возвращает значение из поля с именем <see cref="name">name</see>, если такого нету, то вернет defaultValue.
        /// </summary>
        /// <param name="name">Имя поля.</param>
        /// <param name="defaultValue">Значение по умолчанию.</param>
        /// <returns>Данные, которые хранятся в поле или данные по умолчанию</returns>
        protected double Get(string name, double defaultValue)
        {
            double value;
            // Parsing uses the current culture, matching how Set wrote the value.
            if (double.TryParse(this.Get(name, ""), out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// Metoda возвращает значение из поля с именем <see cref="name">name</see>, если такого нету, то вернет defaultValue.
        /// </summary>
        /// <param name="name">Имя поля.</param>
        /// <param name="defaultValue">Значение по умолчанию.</param>
        /// <returns>Данные, которые хранятся в поле или данные по умолчанию</returns>
        protected float Get(string name, float defaultValue)
        {
            float value;
            if (float.TryParse(this.Get(name, ""), out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// Metoda возвращает значение из поля с именем <see cref="name">name</see>, если такого нету, то вернет defaultValue.
        /// </summary>
        /// <param name="name">Имя поля.</param>
        /// <param name="defaultValue">Значение по умолчанию.</param>
        /// <returns>Данные, которые хранятся в поле или данные по умолчанию</returns>
        protected bool Get(string name, bool defaultValue)
        {
            bool value;
            // bool.TryParse accepts "True"/"False" in any case, which is what bool.ToString
            // writes.
            if (bool.TryParse(this.Get(name, ""), out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }
        
        /// <summary>
        /// Zwraca wszystkie zapisane wartości z pola
        /// </summary>
        public Dictionary<string,string> GetAllValues(string section, string field)
        {
            return plikXML.ReadeAllValues(section, field);
        }
        public Dictionary<string, string> GetAllValues(string field)
        {
            return plikXML.ReadeAllValues(field);
        }

        public void SetAllValues(string section, string field, List<string> values)
        { 
            plikXML.WriteAllValues(section, field, values);
        }
        public void SetAllValues(string field, List<string> values)
        {
            plikXML.WriteAllValues(field, values,true);
        }
        /// <summary>
        /// Metoda сохраняющая значение в файле.
        /// </summary>
		public virtual void Save()
		{
            // Checked before saving, because after Save the file always exists and a first-time
            // save could no longer be told apart.
            Boolean fileStatus = File.Exists(plik);
            plikXML.Save();
            // Attributes are set only when this save created the file, not on every later save.
            if (!fileStatus) ApplicationDataAndAccesInSystem.SetFileAttributes(plik);
		}

        #region IDisposable Members
        /// <summary>
        /// Zwalnia wszystkie zasoby
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose saves once and then drops the reference, so a second Dispose does nothing;
            // after it, Get and Set on this object will fail.
            if (plikXML != null)
            {
                Save();
                plikXML = null;
            }
        }

        #endregion
    }
