/*
 * Builds the summary page of the report as an RDL document serialized into a memory stream. Tworz
 * copies its arguments into static layout settings and the instance's person count, then builds
 * the report with BudujRaport; the overrides below supply its datasets and body items. CreateItems
 * stacks the selected sections in a fixed order: title, legal-act lines, meters table, ruling box,
 * persons table and statistics. The tables and the statistics come from separate page builders.
 * Any failure is logged, shown in a message box and returned as a null stream.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;

using Rdl;

namespace RalneNex.Wydruk
{
    class StronaPodsumowanie : WzorStronyRalneNex
    {
        /// <summary>
        /// Number of persons, set by Tworz; CreateItems emits the persons table only when this is
        /// above zero.
        /// </summary>
        int iloscosob;

        /// <summary>
        /// These switches are static, so every call to Tworz overwrites them for all instances;
        /// CreateItems reads them to decide which sections to emit.
        /// </summary>
        static bool _SummaryStatistics, _SummaryAct, _SummaryOrzeczenie, _SummaryMierniki, _SummaryPerson;

        /// <summary>
        /// Returns the serialized report, or null when BudujRaport gives no report or any exception
        /// is thrown. Settings assigned without the RDL prefix are static and stay set after the
        /// call.
        /// </summary>
        public static MemoryStream Tworz(XmlSerializer _serializer, EnumOrientacja orientacja, bool _BlackAndWhite, bool _LegendaDoTabeli, bool _InformacjeDodatkowe, Boolean SummaryStatisticm, Boolean SummaryAct, Boolean SummaryMierniki, Boolean SummaryOrzeczenie, Boolean SummaryPerson, ClassPrzekazRaport _dane_raportu, DataTable _tabela_mierniki, DataStorage _nosiciel_danych_title, Int32 _iloscosob, Int32 _iloscmiernikow)
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                StronaPodsumowanie RDL = new StronaPodsumowanie();
                Top = 0;
                BlackAndWhite = _BlackAndWhite;
                LegendaDoTabeli = _LegendaDoTabeli;
                // The embedded-image list is static, so it is cleared here to keep images from a
                // previously built page out of this one.
                lista_wewnetrznych_obrazkow.Clear();
                tabela_mierniki = _tabela_mierniki;
                nosiciel_danych_title = _nosiciel_danych_title;
                dane_raportu = _dane_raportu;
                serializer = _serializer;
                InformacjeDodatkowe = _InformacjeDodatkowe;
                _SummaryStatistics = SummaryStatisticm;
                _SummaryAct = SummaryAct;
                _SummaryMierniki = SummaryMierniki;
                _SummaryOrzeczenie = SummaryOrzeczenie;
                _SummaryPerson = SummaryPerson;
                RDL.iloscosob = _iloscosob;

                Report report = RDL.BudujRaport(orientacja);

                if (report != null)
                {
                    _serializer.Serialize(stream, report);
                }
                else
                { 
                    // A missing report gives the same null result as the error path, so callers
                    // must check for null either way.
                    return null;
                }
            }
            catch (Exception query)
            {
                // The full exception text, including the stack trace, goes to the log, while the
                // user sees only the message.
                Logger.WriteError(query.ToString());
                MessageBox.Show(query.Message.ToString());
                return null;
            }
            return stream;
        }

        /// <summary>
        /// Registers the default dataset plus one each for the meters and persons sections, whose
        /// tables name those sections in their DataSetName values.
        /// </summary>
        protected override DataSetsType CreateDataSets()
        {
            DataSetsType dataset = new DataSetsType();
            List<DataSetType> lista_datasetow = new List<DataSetType>();
            lista_datasetow.Add(CreateDataSet());
            lista_datasetow.Add(CreateDataSet(StaleRaportu.SekcjaMierniki));
            lista_datasetow.Add(CreateDataSet(StaleRaportu.SekcjaOsoby));
            dataset.DataSet = lista_datasetow.ToArray();
            return dataset;
        }

        public override object[] CreateItems()
        {
            List<object> lista_obiektow = new List<object>();

            //Rysowany fragment tekstu z tytułem podsumowanie
            lista_obiektow.Add(CreateTextboxAddHeight(Program.lang.ReadString(StaleRaportu.SekcjaPodsumowanie, StaleRaportu.SekcjaPodsumowanie, "!!!"), 0, Top, szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()));
            Styl styl_akty_prawne = new Styl();
            styl_akty_prawne.FontSize = 9;
            // Both DajTextAktyPrawneLinieBezFormatowania and DajOrzeczenie are evaluated even when
            // their switches are off; a section is added only when its switch is on and the result
            // is non-empty.
            string[] linie_tekstu = DajTextAktyPrawneLinieBezFormatowania();
            if (_SummaryAct && linie_tekstu.Length > 0)
            {
                foreach (string el in linie_tekstu)
                {
                    // Each legal-act line becomes its own growing textbox in font size 9, placed
                    // at the current Top.
                    lista_obiektow.Add(CreateTextboxAddHeight(el, 0, Top, szerokosc_max_elementu, 1, true, styl_akty_prawne.ToStyl()));
                }
            }

            // Only the row count of tabela_mierniki is checked here; the table itself is bound to
            // the meters dataset by name.
            if (_SummaryMierniki && tabela_mierniki.Rows.Count > 0)
            {
                StronaPodsumowanieTabelaMierniki RDL_mierniki = new StronaPodsumowanieTabelaMierniki();
                lista_obiektow.AddRange(RDL_mierniki.CreateItems());
            }


            String tekst = DajOrzeczenie();
            if (_SummaryOrzeczenie && tekst.Length > 0)
            {
                Styl styl_orzeczenie = ZrobStyl(EnumStyliTekstu.InfoTextRectangle);
                styl_orzeczenie.TextAlign = "Left";
                styl_orzeczenie.VerticalAlign = "Top";

                styl_orzeczenie.PaddingBottom = 4;
                styl_orzeczenie.PaddingLeft = 4;
                styl_orzeczenie.PaddingRight = 4;
                styl_orzeczenie.PaddingTop = 4;

                // Positions inside the rectangle are relative to it: the header starts at 1 with
                // height 7, and the ruling text starts at 8, right below it. Both boxes may grow.
                Object[] lista_boksow = new object[]{
                    CreateTextboxAddHeight(Program.lang.ReadString(dane_raportu.nazwaStrony, "Orzeczenie", "!!!"), 0, 1, szerokosc_max_elementu, 7, true, ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()),
                    CreateTextboxAddHeight(tekst, 0, 8, szerokosc_max_elementu, 1, true, styl_orzeczenie.ToStyl())
                };

                // The enclosing rectangle is placed at the running Top with a nominal height of
                // 13.
                lista_obiektow.Add(CreateRectangleAddHeight(CreateRectangleItems(lista_boksow), 0, Top, szerokosc_max_elementu, 13, ZrobStyl(EnumStyliTekstu.Normal).ToStyl(), false));
                Top += 3; // margines pod tematem
            }
            // Each of the last two sections comes from a fresh builder, and its items are appended
            // unchanged.
            if (_SummaryPerson && iloscosob > 0)
            {
                StronaPodsumowanieTabelaOsoby RDL = new StronaPodsumowanieTabelaOsoby();
                lista_obiektow.AddRange(RDL.CreateItems());
            }
            if (_SummaryStatistics)
            {
                StronaStatystyka RDL = new StronaStatystyka();
                lista_obiektow.AddRange(RDL.CreateItems());
            }
            return lista_obiektow.ToArray();
        }


    }
}
