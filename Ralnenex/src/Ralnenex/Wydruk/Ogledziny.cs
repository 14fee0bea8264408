/*
 * Builds the inspection section of the printout: a table, followed by optional remarks and
 * main-evaluation textboxes. The constructor scans the global data rows of type "OGLEDZINY" and
 * appends the values of the "MainEvaluate" and "Uwagi" rows to their localized labels, setting a
 * flag for each text it finds. Placement relies on the shared vertical cursor WzorRaportuv3.Top,
 * which this code advances by the table height and fixed gaps so that the items stack downward.
 */
using Rdl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Resources;
using System.Xml.Serialization;

namespace RalneNex.Wydruk
{
    internal  class Ogledziny : WzorStronyRalneNex_Z_Tabela
    {   
        private bool addMainEvaluate =false;
        private bool addUwagi = false;
        /// <summary>
        /// The label is read when the field is initialized, before the constructor body appends
        /// values; each matching row is appended again, separated by three spaces.
        /// </summary>
        private string mainEvaluate = Program.lang.ReadString(StaleRaportu.SekcjaOgledziny, "labelMainEvaluate", "!!!");
        private string uwagi = Program.lang.ReadString(StaleRaportu.SekcjaOgledziny, "labelUwagi", "!!!");
        public Ogledziny()
            :base()
        {
            // When there is no global data table, both flags stay false and only the table is
            // produced.
            if (tabela_dane_globalne != null)
            {
                
                foreach (DataRow linia in tabela_dane_globalne.Rows)
                {
                    
                    if (linia["R00_DataType"].ToString() == "OGLEDZINY")
                    {
                        if (linia["R00_Name"].ToString() == "MainEvaluate")
                        {
                            mainEvaluate += "   " + linia["R00_Dane"].ToString();
                            addMainEvaluate = true;
                        }
                        if (linia["R00_Name"].ToString() == "Uwagi")
                        {
                            uwagi += "   " + linia["R00_Dane"].ToString();
                            addUwagi = true;
                        }
                    }
                }
            }
        }

        public override object[] CreateItems()
        {
            // This adds a 2 mm gap before the table; after the table, CreateTable has already
            // moved Top by its height, and 5 mm more is added before the texts.
            WzorRaportuv3.Top += 2;
            List<object> listaElmentow = new List<object>();
            listaElmentow.Add(CreateTable());
            WzorRaportuv3.Top += 5;

           
            if (addUwagi)
            {
                listaElmentow.Add(CreateTextboxAddHeight(uwagi, 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 1, true, this.ZrobStyl(EnumStyliTekstu.Title_Tabela_Details_Title).ToStyl()));
                WzorRaportuv3.Top += 5;
            }
            if (addMainEvaluate)
            {
                // Top is not advanced after this last box.
                listaElmentow.Add(CreateTextboxAddHeight(mainEvaluate, 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 1, true,this.ZrobStyl(EnumStyliTekstu.Title_Tabela_Details_Title).ToStyl()));
            }

            return listaElmentow.ToArray();
        }

        /// <summary>
        /// wielkosc is zeroed here and grows in CreateTableDetailsRow by one row height per row.
        /// The Items array reads Top before that height is added, so the table sits at the old
        /// cursor and Top then moves below it. Items and ItemsElementName are parallel, at left 0
        /// with a fixed width of 150mm.
        /// </summary>
        public override TableType CreateTable()
        {
            this.wielkosc = 0;
            TableType table = new TableType();
            table.Name = "Tabela_" + Numeracja_Komorek;
            table.Items = new object[] { this.CreateTableColumns(), this.CreateTableDetails(), this.CreateTableHeader(),
                "DataSet_" + Nazwa_Tabeli, WzorRaportuv3.Top + "mm", (int)0 + "mm", "150mm"};
            table.ItemsElementName = new Rdl.ItemsChoiceType21[] { Rdl.ItemsChoiceType21.TableColumns, Rdl.ItemsChoiceType21.Details, Rdl.ItemsChoiceType21.Header,
            Rdl.ItemsChoiceType21.DataSetName, Rdl.ItemsChoiceType21.Top, Rdl.ItemsChoiceType21.Left, Rdl.ItemsChoiceType21.Width};
            WzorRaportuv3.Top += wielkosc;
            return table;
        }

        protected override TableRowType CreateTableDetailsRow() 
        {
            // With a row height of 5 and three rows, for example, wielkosc reaches 15, and
            // CreateTable adds that to Top.
            this.wielkosc += this.Wysokosc_Wiersza;
            TableRowType row = new TableRowType();
            row.Items = new object[] { this.CreateTableDetailsCells(), this.Wysokosc_Wiersza + "mm" };
            return row;
        }

        /// <summary>
        /// Shows value_do_bazy only for KlasaKolumnyRalneNex objects, and an empty string for null
        /// or other objects; CanGrow is true so long remarks can expand the row.
        /// </summary>
        protected override TextboxType CreateTableDetailsCellTextbox(object o)
        {
            TextboxType textbox = new TextboxType();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            
            String wartosc = "";
            if (o != null && o is KlasaKolumnyRalneNex)
            {
                
                wartosc = (o as KlasaKolumnyRalneNex).value_do_bazy;
            }
            textbox.Items = new object[]
                { wartosc.ToString(),
                    ZrobStyl(EnumStyliTekstu.Uwagi_Tabela_Details).ToStyl(),
                    true
                };
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow };


            return textbox;
        }
    }
}
