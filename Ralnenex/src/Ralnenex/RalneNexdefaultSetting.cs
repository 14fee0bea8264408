/*
 * Exposes named, typed application settings as properties over the inherited defaultSetting store.
 * Most properties are thin wrappers: the getter calls the inherited Get with a string key and a
 * typed value, and the setter calls Set with the same key. The type of that second argument picks
 * which Get and Set overloads run, by normal C# overload resolution: strings, bools, ints, one
 * float and string-to-string dictionaries. Report styles are reached in two ways. Three methods
 * turn a ReportStyleType value into its enum name and use that name as the key, and a set of
 * fixed-key dictionary properties sits at the end. The class holds no fields of its own; the
 * constructor only forwards its argument.
 */
using RalneNex.Wydruk;

namespace RalneNex
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. Each getter
    /// evaluates its second argument to Get on every read, so literals cost nothing, but the
    /// ReportStyle.GetKeyAndValues calls further down run again on each access.
    /// </summary>
    class RalneNexdefaultSetting : defaultSetting
    {
        /// <summary>
        /// Passes katalog unchanged to the defaultSetting constructor and sets nothing up itself,
        /// so all storage behaviour of Get, Set and Delete comes from the base class.
        /// </summary>
        public RalneNexdefaultSetting(Directory katalog) : base(katalog) { }
        /// <summary>
        /// Here and in most of the class the key string equals the property name, so a stored key
        /// can be traced back to its property. The exceptions are TypSieci and the two
        /// WypelnienieAutoNumber properties.
        /// </summary>
        public string OstatnioZapisanyPlik
        {
            get { return Get("OstatnioZapisanyPlik", ""); }
            set { Set("OstatnioZapisanyPlik", value); }
        }

        /// <summary>
        /// Kept under its own key, apart from OstatnioZapisanyPlik, so writing one never changes
        /// the other. LastOpen further down is yet another separate key, and nothing here keeps the
        /// three in step.
        /// </summary>
        public string OstatnioOtwartyPlik
        {
            get { return Get("OstatnioOtwartyPlik", ""); }
            set { Set("OstatnioOtwartyPlik", value); }
        }

        public bool MainWindowStartOnFullScreen
        {
            get { return Get("MainWindowStartOnFullScreen", true); }
            set { Set("MainWindowStartOnFullScreen", value); }
        }

        /// <summary>
        /// FuseName, FuseCharacteristic and FuseIn are three independent string keys. Nothing here
        /// keeps them consistent with each other or with the LastFuse*Select keys further down.
        /// </summary>
        public string FuseName
        {
            get { return Get("FuseName", ""); }
            set { Set("FuseName", value); }
        }
        public string FuseCharacteristic
        {
            get { return Get("FuseCharacteristic", ""); }
            set { Set("FuseCharacteristic", value); }
        }
        public string FuseIn
        {
            get { return Get("FuseIn", ""); }
            set { Set("FuseIn", value); }
        }

        /// <summary>
        /// The four DEF_TIT_ properties follow the same string pattern. Neither accessor trims or
        /// checks the text, so whatever is assigned is handed to Set as is.
        /// </summary>
        public string DEF_TIT_KIEROWNIK
        {
            get { return Get("DEF_TIT_KIEROWNIK", ""); }
            set { Set("DEF_TIT_KIEROWNIK", value); }
        }
        public string DEF_TIT_LABADRES
        {
            get { return Get("DEF_TIT_LABADRES", ""); }
            set { Set("DEF_TIT_LABADRES", value); }
        }
        public string DEF_TIT_LABADRESPOCZ
        {
            get { return Get("DEF_TIT_LABADRESPOCZ", ""); }
            set { Set("DEF_TIT_LABADRESPOCZ", value); }
        }
        public string DEF_TIT_LABDATAWAZN
        {
            get { return Get("DEF_TIT_LABDATAWAZN", ""); }
            set { Set("DEF_TIT_LABDATAWAZN", value); }
        }

        /// <summary>
        /// Each R01 to R18 flag has its own literal key and is not derived from an index, so code
        /// cannot loop over them by number. Adding another flag means writing both a property and a
        /// matching key string.
        /// </summary>
        public bool R01_ButtonNaglowek
        {
            get { return Get("R01_ButtonNaglowek", false); }
            set { Set("R01_ButtonNaglowek", value); }
        }
        public bool R02_ButtonNaglowek
        {
            get { return Get("R02_ButtonNaglowek", false); }
            set { Set("R02_ButtonNaglowek", value); }
        }
        public bool R03_ButtonNaglowek
        {
            get { return Get("R03_ButtonNaglowek", false); }
            set { Set("R03_ButtonNaglowek", value); }
        }
        public bool R04_ButtonNaglowek
        {
            get { return Get("R04_ButtonNaglowek", false); }
            set { Set("R04_ButtonNaglowek", value); }
        }
        public bool R05_ButtonNaglowek
        {
            get { return Get("R05_ButtonNaglowek", false); }
            set { Set("R05_ButtonNaglowek", value); }
        }
        public bool R06_ButtonNaglowek
        {
            get { return Get("R06_ButtonNaglowek", false); }
            set { Set("R06_ButtonNaglowek", value); }
        }
        public bool R07_ButtonNaglowek
        {
            get { return Get("R07_ButtonNaglowek", false); }
            set { Set("R07_ButtonNaglowek", value); }
        }
        public bool R08_ButtonNaglowek
        {
            get { return Get("R08_ButtonNaglowek", false); }
            set { Set("R08_ButtonNaglowek", value); }
        }
        public bool R09_ButtonNaglowek
        {
            get { return Get("R09_ButtonNaglowek", false); }
            set { Set("R09_ButtonNaglowek", value); }
        }
        public bool R10_ButtonNaglowek
        {
            get { return Get("R10_ButtonNaglowek", false); }
            set { Set("R10_ButtonNaglowek", value); }
        }
        public bool R11_ButtonNaglowek
        {
            get { return Get("R11_ButtonNaglowek", false); }
            set { Set("R11_ButtonNaglowek", value); }
        }
        public bool R12_ButtonNaglowek
        {
            get { return Get("R12_ButtonNaglowek", false); }
            set { Set("R12_ButtonNaglowek", value); }
        }
        public bool R13_ButtonNaglowek
        {
            get { return Get("R13_ButtonNaglowek", false); }
            set { Set("R13_ButtonNaglowek", value); }
        }
        public bool R14_ButtonNaglowek
        {
            get { return Get("R14_ButtonNaglowek", false); }
            set { Set("R14_ButtonNaglowek", value); }
        }
        public bool R15_ButtonNaglowek
        {
            get { return Get("R15_ButtonNaglowek", false); }
            set { Set("R15_ButtonNaglowek", value); }
        }

        public bool R18_ButtonNaglowek
        {
            get { return Get("R18_ButtonNaglowek", false); }
            set { Set("R18_ButtonNaglowek", value); }
        }

        /// <summary>
        /// UnDefault, UlDefault and TaDefault pass int literals (230, 50, 400), so the int
        /// overloads of Get and Set are chosen. Changing a literal's type changes which overload is
        /// resolved.
        /// </summary>
        public int UnDefault
        {
            get { return Get("UnDefault", 230); }
            set { Set("UnDefault", value); }
        }
        public int UlDefault
        {
            get { return Get("UlDefault", 50); }
            set { Set("UlDefault", value); }
        }
        public int TaDefault
        {
            get { return Get("TaDefault", 400); }
            set { Set("TaDefault", value); }
        }
        /// <summary>
        /// The f suffix makes 1.0f a float, matching the property type. A plain 1.0 would be a
        /// double and would not select the float overload.
        /// </summary>
        public float KoDefault
        {
            get { return Get("KoDefault", 1.0f); }
            set { Set("KoDefault", value); }
        }

        /// <summary>
        /// The key begins with a lower-case t while the property begins with an upper-case T. Code
        /// that reaches this setting by key instead of through the property should use the spelling
        /// "typSieci" to be sure of hitting the same entry.
        /// </summary>
        public string TypSieci
        {
            get { return Get("typSieci", "TN-S"); }
            set { Set("typSieci", value); }
        }

        /// <summary>
        /// RaDefault, KgDefault and UisoDefault hold text even though "1" and "500" look numeric.
        /// No parsing happens here, so a caller needing a number converts the string itself, and
        /// any text assigned goes to Set unchanged.
        /// </summary>
        public string RaDefault
        {
            get { return Get("RaDefault", "1"); }
            set { Set("RaDefault", value); }
        }
        public string KgDefault
        {
            get { return Get("KgDefault", ""); }
            set { Set("KgDefault", value); }
        }
        /// <summary>
        /// UoDefault is an int, unlike its string neighbours, so only whole numbers can be assigned
        /// and no conversion from text is involved.
        /// </summary>
        public int UoDefault
        {
            get { return Get("UoDefault", 230); }
            set { Set("UoDefault", value); }
        }
        public string UisoDefault
        {
            get { return Get("UisoDefault", "500"); }
            set { Set("UisoDefault", value); }
        }

        /// <summary>
        /// R08_RaDefault and R05_UlDefault use keys separate from RaDefault and UlDefault, so
        /// setting one never changes the other. For the Ul pair the values passed differ as well:
        /// 25 here versus 50 for UlDefault.
        /// </summary>
        public string R08_RaDefault
        {
            get { return Get("R08_RaDefault", "1"); }
            set { Set("R08_RaDefault", value); }
        }
        public int R05_UlDefault
        {
            get { return Get("R05_UlDefault", 25); }
            set { Set("R05_UlDefault", value); }
        }

        public bool R03_PE
        {
            get { return Get("R03_PE", false); }
            set { Set("R03_PE", value); }
        }
        /// <summary>
        /// The three TitleNumer Index/Value pairs are six independent keys. The getters pass the
        /// distinct indices 0, 1 and 2, but nothing here stops a caller from assigning the same
        /// index to two of them.
        /// </summary>
        public int TitleNumer1Index
        {
            get { return Get("TitleNumer1Index", 0); }
            set { Set("TitleNumer1Index", value); }
        }
        public int TitleNumer2Index
        {
            get { return Get("TitleNumer2Index", 1); }
            set { Set("TitleNumer2Index", value); }
        }
        public int TitleNumer3Index
        {
            get { return Get("TitleNumer3Index", 2); }
            set { Set("TitleNumer3Index", value); }
        }
        public string TitleNumer1Value
        {
            get { return Get("TitleNumer1Value", "RAP"); }
            set { Set("TitleNumer1Value", value); }
        }
        public string TitleNumer2Value
        {
            get { return Get("TitleNumer2Value", "1"); }
            set { Set("TitleNumer2Value", value); }
        }
        public string TitleNumer3Value
        {
            get { return Get("TitleNumer3Value", "2009"); }
            set { Set("TitleNumer3Value", value); }
        }
        /// <summary>
        /// The R07R08 group keeps quantities and their units as strings, with "Auto" passed as the
        /// unit text for both the value and the deviation. R07R08Odchylenie is its own bool key, so
        /// toggling it never writes the deviation value or unit.
        /// </summary>
        public string R07R08ValueUnit
        {
            get { return Get("R07R08ValueUnit", "Auto"); }
            set { Set("R07R08ValueUnit", value); }
        }
        public string R07R08Value
        {
            get { return Get("R07R08Value", "100"); }
            set { Set("R07R08Value", value); }
        }
        public bool R07R08Odchylenie
        {
            get { return Get("R07R08Odchylenie", true); }
            set { Set("R07R08Odchylenie", value); }
        }
        public string R07R08OdchylenieValue
        {
            get { return Get("R07R08OdchylenieValue", "30"); }
            set { Set("R07R08OdchylenieValue", value); }
        }
        public string R07R08OdchylenieUnit
        {
            get { return Get("R07R08OdchylenieUnit", "Auto"); }
            set { Set("R07R08OdchylenieUnit", value); }
        }
        public bool R07R08AddFaza
        {
            get { return Get("R07R08AddFaza", true); }
            set { Set("R07R08AddFaza", value); }
        }

        /// <summary>
        /// Each Print_ flag is a separate key fetched on every access, so reading the twelve flags
        /// of this block means twelve Get calls. Print_CzarnoBiale is the only one of them passing
        /// false; the other eleven pass true.
        /// </summary>
        public bool Print_StronaTytulowa
        {
            get { return Get("Print_StronaTytulowa", true); }
            set { Set("Print_StronaTytulowa", value); }
        }
        public bool Print_Uwagi
        {
            get { return Get("Print_Uwagi", true); }
            set { Set("Print_Uwagi", value); }
        }
        public bool Print_Legenda
        {
            get { return Get("Print_Legenda", true); }
            set { Set("Print_Legenda", value); }
        }
        public bool Print_InformacjeDodatkowe
        {
            get { return Get("Print_InformacjeDodatkowe", true); }
            set { Set("Print_InformacjeDodatkowe", value); }
        }
        public bool Print_Schematy
        {
            get { return Get("Print_Schematy", true); }
            set { Set("Print_Schematy", value); }
        }
        public bool Print_TeoriaPomiarow
        {
            get { return Get("Print_TeoriaPomiarow", true); }
            set { Set("Print_TeoriaPomiarow", value); }
        }
        public bool Print_Act
        {
            get { return Get("Print_Act", true); }
            set { Set("Print_Act", value); }
        }

        public bool Print_Orzeczenie
        {
            get { return Get("Print_Orzeczenie", true); }
            set { Set("Print_Orzeczenie", value); }
        }
        public bool Print_Mierniki
        {
            get { return Get("Print_Mierniki", true); }
            set { Set("Print_Mierniki", value); }
        }
        public bool Print_Person
        {
            get { return Get("Print_Person", true); }
            set { Set("Print_Person", value); }
        }
        public bool Print_CzarnoBiale
        {
            get { return Get("Print_CzarnoBiale", false); }
            set { Set("Print_CzarnoBiale", value); }
        }
        public bool Print_Spietresci
        {
            get { return Get("Print_Spietresci", true); }
            set { Set("Print_Spietresci", value); }
        }
  
        /// <summary>
        /// The OknoPunktyPomiarowe_ string keys share one prefix and are otherwise unrelated. No
        /// trimming or validation happens in the accessors.
        /// </summary>
        public string OknoPunktyPomiarowe_LastPage
        {
            get { return Get("OknoPunktyPomiarowe_LastPage", ""); }
            set { Set("OknoPunktyPomiarowe_LastPage", value); }
        }
        public string OknoPunktyPomiarowe_textBox1Faza
        {
            get { return Get("OknoPunktyPomiarowe_textBox1Faza", ""); }
            set { Set("OknoPunktyPomiarowe_textBox1Faza", value); }
        }
        public string OknoPunktyPomiarowe_textBox3Fazy
        {
            get { return Get("OknoPunktyPomiarowe_textBox3Fazy", ""); }
            set { Set("OknoPunktyPomiarowe_textBox3Fazy", value); }
        }
        public string OknoPunktyPomiarowe_textBoxGrupName
        {
            get { return Get("OknoPunktyPomiarowe_textBoxGrupName", ""); }
            set { Set("OknoPunktyPomiarowe_textBoxGrupName", value); }
        }
        public string OknoPunktyPomiarowe_textBoxDefaultValue
        {
            get { return Get("OknoPunktyPomiarowe_textBoxDefaultValue", ""); }
            set { Set("OknoPunktyPomiarowe_textBoxDefaultValue", value); }
        }

        /// <summary>
        /// Each side margin passes 12 and is a separate int key. No range is enforced here, so
        /// zero, negative or very large values go straight to Set.
        /// </summary>
        public int   Report_Margin_Left
        {
            get { return Get("Report_Margin_Left", 12); }
            set { Set("Report_Margin_Left", value); }
        }
        public int   Report_Margin_Right
        {
            get { return Get("Report_Margin_Right", 12); }
            set { Set("Report_Margin_Right", value); }
        }
        public int  Report_Margin_Top
        {
            get { return Get("Report_Margin_Top", 12); }
            set { Set("Report_Margin_Top", value); }
        }
        public int  Report_Margin_Bottom
        {
            get { return Get("Report_Margin_Bottom", 12); }
            set { Set("Report_Margin_Bottom", value); }
        }
        public bool Print_Logo
        {
            get { return Get("Print_Logo", true); }
            set { Set("Print_Logo", value); }
        }
        public bool IntellignetPast
        {
            get { return Get("IntellignetPast", true); }
            set { Set("IntellignetPast", value); }
        }
        public bool AutoNumberSymbol
        {
            get { return Get("AutoNumberSymbol", true); }
            set { Set("AutoNumberSymbol", value); }
        }
        public string LastPointMeterName
        {
            get { return Get("LastPointMeterName", ""); }
            set { Set("LastPointMeterName", value); }
        }

        /// <summary>
        /// The LastFuse*Select keys have the same shape as the Fuse* keys near the top but use
        /// different key strings, so both groups can hold different selections at once.
        /// LastFuseRCDSelect is the only bool in this group.
        /// </summary>
        public string LastFuseNameSelect
        {
            get { return Get("LastFuseNameSelect", ""); }
            set { Set("LastFuseNameSelect", value); }
        }
        public string LastFuseTypeSelect
        {
            get { return Get("LastFuseTypeSelect", ""); }
            set { Set("LastFuseTypeSelect", value); }
        }
        public string LastFuseInSelect
        {
            get { return Get("LastFuseInSelect", ""); }
            set { Set("LastFuseInSelect", value); }
        }
        public bool LastFuseRCDSelect
        {
            get { return Get("LastFuseRCDSelect", false); }
            set { Set("LastFuseRCDSelect", value); }
        }
        public bool Print_WithHeader
        {
            get { return Get("Print_WithHeader", true); }
            set { Set("Print_WithHeader", value); }
        }
        public bool Print_WithStatistics
        {
            get { return Get("Print_WithStatistics", true); }
            set { Set("Print_WithStatistics", value); }
        }
        public bool Print_WithLogoOnRightSide
        {
            get { return Get("Print_WithLogoOnRightSide", true); }
            set { Set("Print_WithLogoOnRightSide", value); }
        }
        public bool AskAutoFuseForGroup
        {
            get { return Get("AskAutoFuseForGroup", true); }
            set { Set("AskAutoFuseForGroup", value); }
        }
        /// <summary>
        /// Report_Margin_Oprawa is kept apart from the four side margins above and passes 0 instead
        /// of 12.
        /// </summary>
        public int Report_Margin_Oprawa
        {
            get { return Get("Report_Margin_Oprawa", 0); }
            set { Set("Report_Margin_Oprawa", value); }
        }
        public bool AutoNumberForGroup
        {
            get { return Get("AutoNumberForGroup", false); }
            set { Set("AutoNumberForGroup", value); }
        }
        /// <summary>
        /// The three Fazy_checkBox flags are independent keys, all passing true. Nothing here
        /// prevents all three from being set to false together.
        /// </summary>
        public bool Fazy_checkBoxF1
        {
            get { return Get("Fazy_checkBoxF1", true); }
            set { Set("Fazy_checkBoxF1", value); }
        }
        public bool Fazy_checkBoxF2
        {
            get { return Get("Fazy_checkBoxF2", true); }
            set { Set("Fazy_checkBoxF2", value); }
        }
        public bool Fazy_checkBoxF3
        {
            get { return Get("Fazy_checkBoxF3", true); }
            set { Set("Fazy_checkBoxF3", value); }
        }
        public bool ShowHint
        {
            get { return Get("ShowHint", true); }
            set { Set("ShowHint", value); }
        }
        public string OknoPunktowSelectFilter
        {
            get { return Get("OknoPunktowSelectFilter", ""); }
            set { Set("OknoPunktowSelectFilter", value); }
        }
        public string OknoPunktySortedColumn
        {
            get { return Get("OknoPunktySortedColumn", ""); }
            set { Set("OknoPunktySortedColumn", value); }
        }
        /// <summary>
        /// A plain int with 1 passed beside the key. The accessors impose no set of allowed values,
        /// so any int assigned reaches Set.
        /// </summary>
        public int OknoPunktyPomiaroweSortowanieOrder
        {
            get { return Get("OknoPunktyPomiaroweSortowanieOrder", 1); }
            set { Set("OknoPunktyPomiaroweSortowanieOrder", value); }
        }

        /// <summary>
        /// NumerujOd and LiczbaDoWstawienia below both pass 1. Neither accessor checks the range,
        /// so zero or a negative number is handed to Set as well.
        /// </summary>
        public int OknoPunktyPomiarowe_NumerujOd
        {
            get { return Get("OknoPunktyPomiarowe_NumerujOd", 1); }
            set { Set("OknoPunktyPomiarowe_NumerujOd", value); }
        }

        public int OknoPunktyPomiarowe_LiczbaDoWstawienia
        {
            get { return Get("OknoPunktyPomiarowe_LiczbaDoWstawienia", 1); }
            set { Set("OknoPunktyPomiarowe_LiczbaDoWstawienia", value); }
        }
        public bool R07R08AddAsNewRow
        {
            get { return Get("R07R08AddAsNewRow", true); }
            set { Set("R07R08AddAsNewRow", value); }
        }
        /// <summary>
        /// LastOpen is a key separate from OstatnioOtwartyPlik and OstatnioZapisanyPlik at the top;
        /// assigning it changes neither.
        /// </summary>
        public string LastOpen
        {
            get { return Get("LastOpen", ""); }
            set { Set("LastOpen", value); }
        }
        public bool AutoFindNextFreeCell
        {
            get { return Get("AutoFindNextFreeCell", true); }
            set { Set("AutoFindNextFreeCell", value); }
        }
        public bool InnerNumerationPoint
        {
            get { return Get("InnerNumerationPoint", true); }
            set { Set("InnerNumerationPoint", value); }
        }

        public bool OnLineEnable
        {
            get { return Get("OnLineEnable", true); }
            set { Set("OnLineEnable", value); }
        }

        public bool MarkNegativValue
        {
            get { return Get("MarkNegativValue", true); }
            set { Set("MarkNegativValue", value); }
        }

        /// <summary>
        /// The two Wypelnienie texts and the two Wypelnienie numbers (both passing 1) are four
        /// independent keys. Nothing in this class ties Tekst1 to Numer1 or Tekst2 to Numer2.
        /// </summary>
        public string WypelnienieTekst1
        {
            get { return Get("WypelnienieTekst1", ""); }
            set { Set("WypelnienieTekst1", value); }
        }
        public string WypelnienieTekst2
        {
            get { return Get("WypelnienieTekst2", ""); }
            set { Set("WypelnienieTekst2", value); }
        }
        public int WypelnienieNumer1
        {
            get { return Get("WypelnienieNumer1", 1); }
            set { Set("WypelnienieNumer1", value); }
        }
        public int WypelnienieNumer2
        {
            get { return Get("WypelnienieNumer2", 1); }
            set { Set("WypelnienieNumer2", value); }
        }
        public bool WypelnienieMetoda1
        {
            get { return Get("WypelnienieMetoda1", true); }
            set { Set("WypelnienieMetoda1", value); }
        }

        /// <summary>
        /// The key is "AutoNumber1", not the property name, and WypelnienieAutoNumber2 below uses
        /// "AutoNumber2" the same way. These keys also differ from "AutoNumberSymbol" and
        /// "AutoNumberForGroup", so the settings stay separate.
        /// </summary>
        public bool WypelnienieAutoNumber1
        {
            get { return Get("AutoNumber1", true); }
            set { Set("AutoNumber1", value); }
        }

        public bool WypelnienieAutoNumber2
        {
            get { return Get("AutoNumber2", true); }
            set { Set("AutoNumber2", value); }
        }

        public bool WypelnienieJednostkaProcent
        {
            get { return Get("WypelnienieJednostkaProcent", true); }
            set { Set("WypelnienieJednostkaProcent", value); }
        }

        public bool WlascicieleIMiejscaMaximise
        {
            get { return Get("WlascicieleIMiejscaMaximise", false); }
            set { Set("WlascicieleIMiejscaMaximise", value); }
        }

        public bool PomiarowcyMaximise
        {
            get { return Get("PomiarowcyMaximise", false); }
            set { Set("PomiarowcyMaximise", value); }
        }

        /// <summary>
        /// Builds the key from the enum member's name, so a member named X gives the key "X". It
        /// passes ReportStyle.GetKeyAndValues(name) beside that key, and because C# evaluates
        /// arguments first, that call runs on every read before Get sees the key. Enum.GetName
        /// returns null for a value that is not a defined member, so such a value reaches Get with
        /// a null key.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ReportStyle_Get(ReportStyleType name)
        {
            // If a ReportStyleType member's name equals one of the fixed keys used by the
            // properties below, such as "ReportStyleTitle", this method and that property address
            // the same key.
            return Get(System.Enum.GetName(typeof(ReportStyleType), name), ReportStyle.GetKeyAndValues(name));
        }
        /// <summary>
        /// Writes under the same enum-name key that ReportStyle_Get reads. The dictionary is handed
        /// to Set as given, and nothing in this class merges it with ReportStyle.GetKeyAndValues.
        /// </summary>
        public void ReportStyle_Set(ReportStyleType name, System.Collections.Generic.Dictionary<string, string> dic)
        {
            Set(System.Enum.GetName(typeof(ReportStyleType), name), dic);
        }
        /// <summary>
        /// Hands the same enum-name key to the inherited Delete, so ReportStyle_Get,
        /// ReportStyle_Set and this method always agree on which entry a ReportStyleType value
        /// names.
        /// </summary>
        public void ReportStyle_Delete(ReportStyleType name)
        {
            Delete(System.Enum.GetName(typeof(ReportStyleType), name));
        }
        /// <summary>
        /// The fixed-key style properties call the parameterless GetKeyAndValues, not the overload
        /// taking a ReportStyleType, so every one of them passes a value built the same way, and
        /// that call is made on each read.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ReportStyleHeader1
        {
            get { return Get("ReportStyleHeader1", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleHeader1", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleHeader2
        {
            get { return Get("ReportStyleHeader2", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleHeader2", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleHeader3
        {
            get { return Get("ReportStyleHeader3", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleHeader3", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleHeader4
        {
            get { return Get("ReportStyleHeader4", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleHeader4", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleTitle
        {
            get { return Get("ReportStyleTitle", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleTitle", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleTitleText
        {
            get { return Get("ReportStyleTitleText", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleTitleText", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleMiniText
        {
            get { return Get("ReportStyleMiniText", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleMiniText", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStylePageNumber
        {
            get { return Get("ReportStylePageNumber", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStylePageNumber", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleInformacionText
        {
            get { return Get("ReportStyleInformacionText", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleInformacionText", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleOwner
        {
            get { return Get("ReportStyleOwner", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleOwner", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleTableHeader
        {
            get { return Get("ReportStyleTableHeader", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleTableHeader", value); }
        }
        /// <summary>
        /// This key is also the one ReportStyleTableDetailsCheckbox reads at the end, so a
        /// dictionary assigned here is written under the key that property uses.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ReportStyleTableDetails
        {
            get { return Get("ReportStyleTableDetails", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleTableDetails", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleTableTitle
        {
            get { return Get("ReportStyleTableTitle", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleTableTitle", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleTableText
        {
            get { return Get("ReportStyleTableText", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleTableText", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleOpinion
        {
            get { return Get("ReportStyleOpinion", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleOpinion", value); }
        }
        public System.Collections.Generic.Dictionary<string, string> ReportStyleConditions
        {
            get { return Get("ReportStyleConditions", ReportStyle.GetKeyAndValues()); }
            set { Set("ReportStyleConditions", value); }
        }

        /// <summary>
        /// Reads the style stored under "ReportStyleTableDetails", the same key as
        /// ReportStyleTableDetails, then puts a fixed font name into its FontFamily entry before
        /// returning it. Callers of this getter always see that font, whatever family the stored
        /// table-details style names.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> ReportStyleTableDetailsCheckbox
        {
            get 
            {
                System.Collections.Generic.Dictionary<string, string> dict = Get("ReportStyleTableDetails", ReportStyle.GetKeyAndValues());
                // The Dictionary indexer setter adds the FontFamily entry when it is absent and
                // overwrites it when present, so no KeyNotFoundException can occur here.
                dict["FontFamily"] = "Wingdings 2";
                return dict; 
            }
            set
            {
            }
        }
    }
}
