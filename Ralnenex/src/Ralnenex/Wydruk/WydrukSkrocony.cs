/*
 * Builds one condensed report whose body places the tables of several report elements one after
 * another, followed by the meter summary, the Orzeczenie section and the persons summary, and
 * serializes it as RDL. Tworz resets and fills the static state shared by all page classes.
 * BudujRaport then picks the orientation and switches to Pozioma if any element's visible columns
 * are too wide. CreateRaport assembles the data sources, body, data sets, page geometry, header,
 * footer and embedded images. ReportPrintOptions carries the print choices that Tworz stores in
 * the static ReportOptions.
 */
using Ascend.Windows.Forms;
using Rdl;
using RalneNex;
using RalneNex.Wydruk;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RalneNex.Wydruk {
    /// <summary>
    /// Holds print options and source tables only; it has no behavior of its own.
    /// </summary>
    public class ReportPrintOptions {
        public List<ClassPrzekazRaport> ReportElementsToPrint; //elementy do drukowania - pomiary, kilka pomiarow itd
        public DataTable TabelaMierniki;  //tabela z miernikami to wydruku
        public DataTable TabelaDaneGlobalne; //tabela z globalnymi danymi do wydruku
        internal DataStorage Dane_Title; //dane do strony tytulowej wydruku
        public DataTable TabelaListaBadan;
        public DataTable TabelaUwagi; //tabela z uwagami do wydruku
        public DataTable TabelaOsoby; //tabela z osobami do wydruku
        public DataTable TabelaZalaczniki;
        public bool TabelaInnerNumerationPoint;
        public bool PageNumerujStorny; // czy na strone wydrukowac informacje ze jest to strona nr n na >n<
        public bool PageLegendaDoTabeli;//czy na strone wydrukowac legende do tabeli
        public bool PageInformacjeDodatkowe;//czy na strone wydrukowac informacje dodatkowe w tabeli
        public bool PageWithHeader;//Czy drukowaw belke nad tabela
        public bool ReportShortened;
        public bool ReportBlackAndWhitePaper; //Czy drukowac czarno-biale
        public bool ReportUwagi;//Czy drukowac uwagi
        public bool ReportSchematy;//Czy drukowac schematy
        public bool ReportTeoriaPomiarow; //Czy drukowac Teorie pomiarow
        public bool ReportSpisTresci;         
        public bool SummaryPodsumowanie;
        public bool SummaryStatistics;
        public bool SummaryAct;
        public bool SummaryOrzeczenie;
        public bool SummaryMierniki;
        public bool SummaryPerson;
        public bool TitleLogoOnRightSide;
        public bool TitleStronaTytulowa;
        public bool TitleLogo;
    }
}

namespace RalneNex.Wydruk {
    class WydrukSkrocony : WzorStronyRalneNex  {
        /// <summary>
        /// Elements printed in list order, each with its report type and data table.
        /// </summary>
        List<ClassPrzekazRaport> elementy_raportu;
        /// <summary>
        /// These counts decide whether the meter and persons summaries are added; zero or less
        /// leaves them out.
        /// </summary>
        int iloscosob, iloscmiernikow;
        /// <summary>
        /// The orientation actually used, which can differ from the requested one after the width
        /// check.
        /// </summary>
        EnumOrientacja orientacja_strony;
        /// <summary>
        /// orientacja is passed by ref so the caller learns when BudujRaport switched to Pozioma.
        /// The static state is reset first: Top goes to 0, both internal image lists are emptied
        /// and LegendaDoTabeli is cleared, so images and flags from a previous report do not carry
        /// over. Returns null for an empty element list, a null report or any exception, which is
        /// logged.
        /// </summary>
        public static System.IO.MemoryStream Tworz(XmlSerializer _serializer, ref EnumOrientacja orientacja, bool _BlackAndWhite, DataStorage _nosiciel_danych_title,  List<ClassPrzekazRaport> _elementy_raportu, DataTable _tabela_mierniki, DataTable _tabela_dane_globalne,  int _iloscosob, int _iloscmiernikow, ReportPrintOptions reportOptions) {
            // This is assigned before the try block, so it stays set even when building fails.
            ReportOptions = reportOptions;
            System.IO.MemoryStream that = new System.IO.MemoryStream();
            try {              
                WydrukSkrocony w = new WydrukSkrocony();
                WzorRaportuv3.Top = 0;
                WzorRaportuv3.BlackAndWhite = _BlackAndWhite;
                WzorRaportuRalneNex.lista_wewnetrznych_obrazkow.Clear();
                nosiciel_danych_title = _nosiciel_danych_title;                
                WzorRaportuv3.serializer = _serializer;
                tabela_mierniki = _tabela_mierniki;
                LegendaDoTabeli = false;
                WzorRaportuv3.lista_wewnetrznych_obrazkow2.Clear();
                tabela_dane_globalne = _tabela_dane_globalne;
                w.elementy_raportu = _elementy_raportu;
                if (w.elementy_raportu.Count == 0) {
                    return null;
                }
                w.iloscosob = _iloscosob;
                w.iloscmiernikow = _iloscmiernikow;
                var raport = w.BudujRaport(orientacja);
                //Podsumowanie to sekcja table w raporcie. Kazdy podmiar, pomiar itd netstuje sie w sekcji table. Wiec po wywolaniu budujraportu
                //May byc wymuszona zmiana orientacji, 
                orientacja = w.orientacja_strony;
                if (raport != null) {
                    _serializer.Serialize(that, raport);
                } else return null;
            } catch (Exception e) {
                Logger.WriteError(e.ToString());
                return null;
            }
            return that;
        }
        /// <summary>
        /// Sprawdzenie czy pomiar sie zmiesci w przewidzianej nam szerokosci
        /// </summary>
        /// <returns></returns>
        public override Rdl.Report BudujRaport(EnumOrientacja orientacja) {
            orientacja_strony = orientacja;
            UstawWymiary(orientacja);            
            if (!SprawdzTabeleCzySieMieszcza()) {
                orientacja = EnumOrientacja.Pozioma;
                UstawWymiary(orientacja);                
                orientacja_strony = orientacja;
            }
            WzorRaportuv3.rtfConverter = new RTFConverter();
            WzorRaportuv3.rtfConverter.Width = WzorRaportuv3.szerokosc_max_elementu;
            WzorRaportuv3.rtfConverter.Height = WzorRaportuv3.wysokosc_max_elementu;
            return CreateRaport();
        }
        /// <summary>
        /// Returns false at the first element whose visible column widths, read from the column
        /// options, add up to more than szerokosc_max_elementu. A column counts only when its
        /// "visible" setting parses as true, and a width that does not parse counts as 0. E.g.
        /// visible widths 40, 60 and 90 give 190, which overflows a 180 mm limit. An empty element
        /// list returns true.
        /// </summary>
        bool SprawdzTabeleCzySieMieszcza() {
            bool resoult = true;
            foreach (ClassPrzekazRaport pr in elementy_raportu) {
                string raport_nazwa = Enum.GetName(typeof(EnumRaportow), pr.ktoryRaport);
                List<string> kol_nazwy = Program.OpcjeKolumn.ReadSubSection(raport_nazwa, "kolumny");
                int tmp = 0;
                foreach (string nazwa in kol_nazwy) {
                    bool visi = false;
                    bool.TryParse(Program.OpcjeKolumn.ReadSubSectionStringExactValue(raport_nazwa, "kolumny", nazwa, "visible", "false"), out visi);
                    if (visi) {
                        int szerokosc = 0;
                        int.TryParse(Program.OpcjeKolumn.ReadSubSectionStringExactValue(raport_nazwa, "kolumny", nazwa, "width", "0"), out szerokosc);
                        tmp += szerokosc;
                    }
                }
                if (tmp > WzorRaportuv3.szerokosc_max_elementu) {
                    resoult = false;
                    break;
                }
            }
            return resoult;
        }
        /// <summary>
        /// Items and ItemsElementName are filled pairwise, so each Add must be followed by its
        /// matching choice entry. Page and margin sizes come from the dimensions set in
        /// BudujRaport. Embedded images are included only when CreateEmbeddedImages returns a
        /// non-null collection.
        /// </summary>
        protected override Rdl.Report CreateRaport() {
            Rdl.Report report = new Rdl.Report();
            List<object> its = new List<object>();
            List<ItemsChoiceType37> its_ch_type = new List<ItemsChoiceType37>();

            its.Add(CreateDataSources());
            its_ch_type.Add(ItemsChoiceType37.DataSources);
            its.Add(CreateBody());
            its_ch_type.Add(ItemsChoiceType37.Body);            
            its.Add(this.CreateDataSets());
            its_ch_type.Add(ItemsChoiceType37.DataSets);                     
            its.Add(WzorRaportuv3.szerokosc_max_elementu+"mm");
            its_ch_type.Add(ItemsChoiceType37.Width);
            its.Add(WzorRaportuv3.szerokosc_strony + "mm");
            its_ch_type.Add(ItemsChoiceType37.PageWidth);
            its.Add(WzorRaportuv3.wysokosc_strony+"mm");
            its_ch_type.Add(ItemsChoiceType37.PageHeight);
            its.Add(WzorRaportuv3.margines_left+"mm");
            its_ch_type.Add(ItemsChoiceType37.LeftMargin);
            its.Add(WzorRaportuv3.margines_right + "mm");
            its_ch_type.Add(ItemsChoiceType37.RightMargin);
            its.Add(WzorRaportuv3.margines_top + "mm");
            its_ch_type.Add(ItemsChoiceType37.TopMargin);
            its.Add(WzorRaportuv3.margines_bottom + "mm");
            its_ch_type.Add(ItemsChoiceType37.BottomMargin);            
            its.Add(CreatePageHeader());
            its_ch_type.Add(ItemsChoiceType37.PageHeader);
            its.Add(CreatePageFooter());
            its_ch_type.Add(ItemsChoiceType37.PageFooter);
            EmbeddedImagesType obrazki_wewnatrz = CreateEmbeddedImages();
            if (obrazki_wewnatrz != null) { 
                its.Add(obrazki_wewnatrz);
                its_ch_type.Add(ItemsChoiceType37.EmbeddedImages);
            }
            report.Items = its.ToArray();
            report.ItemsElementName = its_ch_type.ToArray();
            return report;
        }
        public override object[] CreateItems() {
            List<object> resoult = new List<object>();
            foreach (ClassPrzekazRaport pr in elementy_raportu) {
                WzorStronyRalneNex_Z_Tabela drukTab;
                // dane_raportu is static and the page classes read it while they build, so it must
                // be set before each element's CreateItems call.
                WzorStronyRalneNex.dane_raportu = pr;
                // OGLEDZINY elements use the Ogledziny layout; every other report type uses the
                // generic table page.
                if (WzorStronyRalneNex.dane_raportu.ktoryRaport == EnumRaportow.OGLEDZINY)
                    drukTab = new Ogledziny();
                else
                    drukTab = new WzorStronyRalneNex_Z_Tabela();
                resoult.AddRange(drukTab.CreateItems());
            }
            //dodajemy podsumowanie mierników, je¿eli s¹
            if (iloscmiernikow > 0) {
                StronaPodsumowanieTabelaMierniki spm = new StronaPodsumowanieTabelaMierniki();
                resoult.AddRange(spm.CreateItems());
            }
            //lista badañ - uprawnienia inspektora
            Orzeczenie lb = new Orzeczenie();
            resoult.AddRange(lb.CreateItems());
            //dodajemy strone z badajacymi
            if (iloscosob > 0) {
                StronaPodsumowanieTabelaOsoby spm = new StronaPodsumowanieTabelaOsoby();
                resoult.AddRange(spm.CreateItems());
            }
            return resoult.ToArray();
        }           
        /// <summary>
        /// Declares the default data set, "OSOBY", the meter table and one set for each distinct
        /// element table. Duplicates are found by the name "DataSet_" plus the table name, so two
        /// elements sharing table X yield one data set, and an element table named like the meter
        /// table is not added twice.
        /// </summary>
        protected override DataSetsType CreateDataSets() {            
            DataSetsType resoult = new DataSetsType();
            List<DataSetType> ds = new List<DataSetType>();
            ds.Add(CreateDataSet());
            ds.Add(CreateDataSet("OSOBY"));
            ds.Add(CreateDataSet(tabela_mierniki.TableName));            
            foreach (ClassPrzekazRaport tabela in elementy_raportu) {
                if (ds.FindIndex(k => k.Name == ("DataSet_" + tabela.tabela.TableName)) < 0)
                    ds.Add(CreateDataSet(tabela.tabela.TableName));
            }
            resoult.DataSet = ds.ToArray();
            return resoult;
        }  
    }    
}
