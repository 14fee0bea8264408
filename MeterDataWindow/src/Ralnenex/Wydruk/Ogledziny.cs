/*
 * Builds an inspection page: a table followed by up to two text lines for remarks and the main
 * evaluation. The constructor scans the shared global data table for rows whose R00_DataType is
 * "OGLEDZINY" and appends the R00_Dane values to localized labels. CreateItems then places the
 * table and those lines, moving the shared WzorRaportuv3.Top cursor down between them.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RalneNex.Wydruk
{
    class Ogledziny : WzorStronyRalneNex_Z_Tabela
    {
        /// <summary>
        /// These become true only when the constructor finds a matching row, so a label with no
        /// data is never printed.
        /// </summary>
        private bool addMainEvaluate = false;
        private bool addUwagi = false;
        /// <summary>
        /// The label comes from the localized strings, with "!!!" when it is missing. Each matching
        /// row appends three spaces and its value, so the label "Uwagi:" with rows "a" and "b"
        /// becomes "Uwagi:   a   b".
        /// </summary>
        private string mainEvaluate = MeterDataWindow.OknoDanych.napisy.ReadString(StaleRaportu.SekcjaOgledziny, "labelMainEvaluate", "!!!");
        private string uwagi = MeterDataWindow.OknoDanych.napisy.ReadString(StaleRaportu.SekcjaOgledziny, "labelUwagi", "!!!");

        public Ogledziny()
        {
            // If there is no global table, both flags stay false and only the table is produced.
            if (WzorStronyRalneNex.tabela_dane_globalne != null)
            {
                foreach (DataRow r in WzorStronyRalneNex.tabela_dane_globalne.Rows)
                {
                    if (r["R00_DataType"].ToString() == "OGLEDZINY")
                    {
                        if (r["R00_Name"].ToString() == "MainEvaluate")
                        {
                            mainEvaluate = mainEvaluate + "   " + r["R00_Dane"].ToString();
                            addMainEvaluate = true;
                        }
                        if (r["R00_Name"].ToString() == "Uwagi")
                        {
                            uwagi = uwagi + "   " + r["R00_Dane"].ToString();
                            addUwagi = true;
                        }
                    }
                }
            }
        }

        public override object[] CreateItems()
        {
            // Top is a static cursor in millimetres shared by all page builders. It adds a 2 mm
            // gap before the table and 5 mm after it.
            WzorRaportuv3.Top += 2;
            List<object> listRaport = new List<object>();
            listRaport.Add(CreateTable());

            WzorRaportuv3.Top += 5;
            // Remarks come before the main evaluation, and Top moves 5 mm between them so they
            // don't overlap.
            if (addUwagi)
            {
                listRaport.Add(CreateTextboxAddHeight(uwagi, 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Title_Tabela_Details_Title).ToStyl()));
                WzorRaportuv3.Top += 5;
            }
            if (addMainEvaluate)
            {
                listRaport.Add(CreateTextboxAddHeight(mainEvaluate, 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 1, true, ZrobStyl(EnumStyliTekstu.Title_Tabela_Details_Title).ToStyl()));
            }
            return listRaport.ToArray();
        }
        protected override Rdl.TableRowType CreateTableDetailsRow()
        {
            // Adds this row's height to the running table size in wielkosc.
            wielkosc += Wysokosc_Wiersza;
            Rdl.TableRowType row = new Rdl.TableRowType();

            object[] items = new object[2];
            items[0] = CreateTableDetailsCells();
            // A row's items are its cells followed by its height in millimetres, for example
            // "5mm".
            items[1] = Wysokosc_Wiersza.ToString() + "mm";
            row.Items = items;

            return row;
        }

        /// <summary>
        /// The cell shows the column's value_do_bazy, or an empty string when o is not a
        /// KlasaKolumnyRalneNex. The Value, Style and CanGrow tags line up with the three items by
        /// position.
        /// </summary>
        protected override Rdl.TextboxType CreateTableDetailsCellTextbox(object o)
        {
            Rdl.TextboxType textbox = new Rdl.TextboxType();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            string value = "";
            if (o != null && o is KlasaKolumnyRalneNex)
            {
                value = (o as KlasaKolumnyRalneNex).value_do_bazy;
            }
            object[] items = new object[]{
               value.ToString(),
               ZrobStyl(EnumStyliTekstu.Uwagi_Tabela_Details).ToStyl(),
               true
            };
            textbox.Items = items;
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[]{
                Rdl.ItemsChoiceType14.Value,
                Rdl.ItemsChoiceType14.Style,
                Rdl.ItemsChoiceType14.CanGrow
            };
            return textbox;
        }
    }
}
