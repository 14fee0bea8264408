/*
 * Builds the report items for the title page as RDL objects: an optional logo beside a contractor
 * box, the protocol title and number block with weather, reason and dates, owner and site boxes, a
 * header row, a grouped summary table and then the verdict items from Orzeczenie. CreateItems
 * places items from top to bottom, reading and advancing the shared static WzorRaportuv3.Top, so
 * the running position carries over from earlier pages. The logo is registered under the name
 * "LOGO" in lista_wewnetrznych_obrazkow, and CreateImage refers to it by that name. The table
 * overrides group detail rows by R00_Grupa and take their cells from the static ListaKolumn, which
 * CreateItems rebuilds before calling CreateTable.
 */
using Rdl;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalneNex.Wydruk
{
    /// <summary>
    /// Pairs a row number with any associated object.
    /// </summary>
    public struct duet
    {
        /// <summary>
        /// Row number held in the pair.
        /// </summary>
        public int numer_wiersza;
        /// <summary>
        /// Untyped companion value; callers must cast it back to its real type.
        /// </summary>
        public object drugi_element;
        /// <summary>
        /// Sets both fields; there is no other validation or conversion.
        /// </summary>
        public duet(int numer_wiersza, object drugi_element)
        {
            this.numer_wiersza = numer_wiersza;
            this.drugi_element = drugi_element;
        }

    }

    /// <summary>
    /// Title page: optional logo beside the contractor box, protocol title, number, weather, dates,
    /// owner and site, the test summary table and the verdict.
    /// </summary>
    internal class StronaTITLE : WzorStronyRalneNex_Z_Tabela
    {
        /// <summary>
        /// Returns the title page items in the order they were added. All positions and sizes are
        /// millimetres. Top is static and shared, so it is read and moved here rather than passed
        /// in, and the order of the steps below decides the vertical layout.
        /// </summary>
        public override object[] CreateItems()
        {
            /// <summary>
            /// Konfiguracja logo
            /// </summary>
            List<object> lista_obiektow = new List<object>();
            // Height in mm of the logo area, used as the scaling target and also as the height of
            // the contractor box beside it.
            int wysokosc_logo = 57;// wysokość logo + naszych 5 kratek (kratka=7), 
            // When false the logo block is skipped entirely, odstep_logo stays 0 and the
            // contractor boxes take the full width.
            bool logo = WzorStronyRalneNex.ReportOptions.TitleLogo;//włącza logo
            // Height in mm of one header row. The contractor details box beneath it is
            // wysokosc_logo minus this minus 2, which is 57-7-2 = 48 mm.
            int wysokosc_kratki = 7;//jest to wysokosc kratki
            // Two columns split the width into a logo half and a contractor half. The value is
            // reset to 1 further down when the logo is off.
            int ile_kolumn = 2;
            // Picks which half the logo goes in. The contractor box takes the other half.
            bool prawa_strona = WzorStronyRalneNex.ReportOptions.TitleLogoOnRightSide;//ustawia logo po prawej


            /// <summary>
            /// obrazek dodajemy jak nie chcemy logo to nie dodajemy
            /// </summary>
            int odstep_logo = 0;
            // odstep_logo is set to 2 only inside this branch, once a logo file is found.
            if (logo)
            {
                String nazwa_logo = "logo.png";
                // The path is built by plain concatenation, so KatalogRoboczyLocalData is used as
                // given, with no separator added.
                String scierzka_logo = Program.KatalogRoboczyLocalData + nazwa_logo;
                // A logo in the local data folder takes precedence over the one in the program's
                // Data folder.
                if (!File.Exists(scierzka_logo))
                    scierzka_logo = Program.KatalogRoboczy + "\\Data\\" + nazwa_logo;
                // If neither location has the file, an error is logged and no logo item is added.
                // ile_kolumn stays 2, so the contractor box still uses half the width.
                if (File.Exists(scierzka_logo))
                {
                    
                    // The file is read into a byte array first, so the Bitmap reads from memory
                    // and not from the file.
                    Bitmap bm = new Bitmap(new MemoryStream(File.ReadAllBytes(scierzka_logo)));
                    // Pixel sizes are used only to compute the scale ratios below.
                    int szerokosc_logo = bm.Width;
                    int wysokosc_logo_obrazek = bm.Height;
                    // The bitmap is opened only to read its pixel size and is disposed at once so
                    // the file is not left locked.
                    bm.Dispose();

                    // Embeds the file as base64 under the name "LOGO". The CreateImage call below
                    // must use the same name for the image to resolve.
                    WzorRaportuRalneNex.lista_wewnetrznych_obrazkow.Add(CreateEmbeddedImageFromBase64(ZrobObrazekString64(scierzka_logo), "LOGO"));

                    // Target width in mm of the logo column before it is capped to half the
                    // element width.
                    int szerokosc_logo_na_raporcie = 90;
                    // 2 mm gap between the logo column and its neighbour. It is also added to the
                    // contractor box x position.
                    odstep_logo = 2;
                    // Uses the larger of the width and height ratios so the scaled logo fits in
                    // both directions. Example: 900x300 px gives r=10 and r2≈5.3, so it is drawn
                    // 90 wide.
                    float r = (float)szerokosc_logo / (float)szerokosc_logo_na_raporcie; //w ilu razy szerszy
                    // Compares pixel height against the 57 mm logo height. Example: 900x300 px
                    // gives r2 = 300/57 ≈ 5.3.
                    float r2 = (float)wysokosc_logo_obrazek / (float)(wysokosc_logo); //w ilu razy wyższy

                    // Example: r=10 and r2≈5.3 give 10, so the logo is scaled by 1/10 to 90 by 30
                    // in both directions.
                    float max_r_w_i_h = Math.Max(r, r2); //ta wartość będzie wskazywała jak bardzo trzeba zmiejszyć logo bo zostanie ono wycięte
                    
                    // Caps the logo column at half the element width so the contractor box always
                    // keeps the other half.
                    if (szerokosc_logo_na_raporcie > WzorRaportuv3.szerokosc_max_elementu / 2) szerokosc_logo_na_raporcie = WzorRaportuv3.szerokosc_max_elementu / 2;

                    // Horizontal offset that centres the scaled logo inside its column.
                    int left_logo = szerokosc_logo_na_raporcie / 2 - (int)((float)szerokosc_logo / (float)max_r_w_i_h) / 2;

                    /// <summary>
                    /// Stworzenie elementu na raport
                    /// </summary>
                    object[] obiekty_logo = new object[]{
                    this.CreateImage("LOGO",left_logo, 0,szerokosc_logo_na_raporcie - odstep_logo - left_logo , wysokosc_logo, Styl.ZrobStyl())
                                                   };
                    // Full element width, used as the right edge when the logo goes on the right.
                    int left_wszystko = WzorRaportuv3.szerokosc_max_elementu;
                    // On the right the rectangle starts at width minus column plus gap. Example:
                    // width 180 and column 90 give x=92 and width 87.
                    if (prawa_strona) lista_obiektow.Add(
                        this.CreateRectangle(
                            this.CreateRectangleItems(obiekty_logo),
                            left_wszystko - szerokosc_logo_na_raporcie + odstep_logo,
                            WzorRaportuv3.Top,
                            szerokosc_logo_na_raporcie - odstep_logo-1,//ja+-2mm szerokosci
                            wysokosc_logo,
                            this.ZrobStyl(EnumStyliTekstu.Uwagi_Tekst_Pod_Tabela).ToStyl(),
                            false));
                    else lista_obiektow.Add(
                        this.CreateRectangle(
                            this.CreateRectangleItems(obiekty_logo),
                            odstep_logo,
                            WzorRaportuv3.Top,
                            WzorRaportuv3.szerokosc_max_elementu / ile_kolumn-odstep_logo,
                            wysokosc_logo,
                            this.ZrobStyl(EnumStyliTekstu.Uwagi_Tekst_Pod_Tabela).ToStyl(),
                            false));
                }
                else
                {

                    // Logs the path that was tried last, the one in the program Data folder.
                    Logger.WriteError("Nie ma pliku z logiem:\n"+scierzka_logo);

                }
            }
            /// <summary>
            /// Budujemy tytuł
            /// </summary>
            if (logo == false) ile_kolumn = 1;//gdy logo wyłączone to całą szerokość przeznaczamy na Tytuł

            // x origin of the contractor boxes. It is 0 unless the logo sits on the left, in which
            // case it is width / ile_kolumn.
            int lewa_strona = 0;
            // The contractor box moves to the right half only when the logo is shown on the left.
            if (prawa_strona == false && logo)
                lewa_strona = WzorRaportuv3.szerokosc_max_elementu / ile_kolumn;


            // Contractor header row, 7 mm high, with its label read from the language file for
            // this page. "!!!" is the fallback when the key is missing.
            lista_obiektow.Add(
                    this.CreateTextboxAddHeight(
                     Program.lang.ReadString(WzorStronyRalneNex.dane_raportu.nazwaStrony,"Wykonawca","!!!"), 
                     lewa_strona + odstep_logo,
                     WzorRaportuv3.Top,
                     (WzorRaportuv3.szerokosc_max_elementu / ile_kolumn-odstep_logo),
                     wysokosc_kratki,
                     true,
                     this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()
                               )
                    );
            // Contractor name lines joined with "\n", inset 2 mm inside its rectangle, hence the 4
            // mm narrower width.
            object[] obiekty_miejsce = new object[]{
                                this.CreateTextbox( DajNazweZarejestrowanego("\n"),
                                                    2,2,
                                                   (WzorRaportuv3.szerokosc_max_elementu /ile_kolumn)-4,
                                                    wysokosc_logo-wysokosc_kratki-2,
                                                    true,
                                                    this.ZrobStyl(EnumStyliTekstu.Text_Bez_Ramki).ToStyl()
                                                    )
                                                        };

                // Details rectangle for the contractor, 48 mm high, at the same x and width as the
                // header above.
                lista_obiektow.Add(this.CreateRectangleAddHeight(
                    this.CreateRectangleItems(obiekty_miejsce),
                    lewa_strona + odstep_logo,
                    WzorRaportuv3.Top,
                    (WzorRaportuv3.szerokosc_max_elementu / ile_kolumn-odstep_logo),
                    wysokosc_logo - wysokosc_kratki-2,
                     this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl(),
                    false)
                                );
            
            // Fixed 20 mm step past the logo and contractor block.
            WzorRaportuv3.Top += 20;
            
            // Full width protocol title, 15 mm high, placed after the 20 mm step.
            lista_obiektow.Add(
                this.CreateTextboxAddHeight(DajTytulProtokolu(), 
                                            0,
                                            WzorRaportuv3.Top, 
                                            WzorRaportuv3.szerokosc_max_elementu,
                                            15,
                                            true,
                                            this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header_BIG).ToStyl()
                                            )
                );

            // Protocol number at the top. Weather and reason go in the left half and measurement
            // and protocol dates in the right half, both at y=19 inside the rectangle. Example:
            // width 180 gives a left box at x=2 and a right box at x=91, each 87 mm wide.
            object[] obiekty = new object[]{
                this.CreateTextbox( DajNrProtokolu(), 
                                    2,2,
                                    WzorRaportuv3.szerokosc_max_elementu - 4,
                                    15,
                                    true,
                                    this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_NrRaportu).ToStyl()
                                    ),

                                                                                                
                this.CreateTextbox( Program.lang.ReadString(StaleRaportu.SekcjaStronaTytulowa, "labelPogoda", "!!!") + " " + DajPogode() + "\n\n" //pogoda
                                + Program.lang.ReadString(StaleRaportu.SekcjaStronaTytulowa, "labelPrzyczynaPomiarow", "!!!") + " " + DajPrzyczynePomiarow() //kazda klasa "wie" co zwracac
                                    ,2,19,
                                    WzorRaportuv3.szerokosc_max_elementu/2-3,
                                    15,
                                    true,
                                    this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl()

                                    ),
                                              
                this.CreateTextbox( Program.lang.ReadString(StaleRaportu.SekcjaStronaTytulowa, "labelDataWykonaniaPomiarow", "!!!") + " " + DajDateBadania()+ "\n\n" //data wykonania
                                + Program.lang.ReadString(StaleRaportu.SekcjaStronaTytulowa, "labelDataWykonaniaProtokolu", "!!!") + " " + DajDateProtokolu(), //data protokolu 
                                    WzorRaportuv3.szerokosc_max_elementu/2+1,19,
                                    WzorRaportuv3.szerokosc_max_elementu/2-3,
                                    15,
                                    true,
                                    this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl()
                                    ),
                                    };
            // 36 mm frame around the number, weather and date boxes. Their positions are relative
            // to this rectangle.
            lista_obiektow.Add(
                this.CreateRectangleAddHeight(
                                                this.CreateRectangleItems(obiekty),
                                                0,
                                                WzorRaportuv3.Top,
                                                WzorRaportuv3.szerokosc_max_elementu,36,
                                                this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl(),
                                                 false
                                            )
                             );
            //protokol
            WzorRaportuv3.Top += 15;

            // Owner header in the left half. It uses CreateTextbox and not CreateTextboxAddHeight,
            // so the user header that follows is placed at the same Top.
            lista_obiektow.Add(
                this.CreateTextbox( Program.lang.ReadString(WzorStronyRalneNex.dane_raportu.nazwaStrony, "Wlasciciel", "!!!"), 
                                    0,
                                    WzorRaportuv3.Top, 
                                    WzorRaportuv3.szerokosc_max_elementu / 2,
                                    7,
                                    true,
                                    this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()
                    )
                );

            // The right half width is width minus half, so an odd width still fills the row.
            // Example: 181 gives 90 + 91.
            lista_obiektow.Add(
                this.CreateTextboxAddHeight(Program.lang.ReadString(WzorStronyRalneNex.dane_raportu.nazwaStrony, "Uzytkownik","!!!"), 
                                            WzorRaportuv3.szerokosc_max_elementu / 2,
                                            WzorRaportuv3.Top,
                                            WzorRaportuv3.szerokosc_max_elementu-WzorRaportuv3.szerokosc_max_elementu / 2,
                                            7,
                                            true,
                                            this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header).ToStyl()
                            )
                );

            // Owner and measurement site texts side by side, each 30 mm tall inside the 34 mm
            // frame.
            obiekty = new object[]{
                this.CreateTextbox( DajWlasciciel("\n"), 
                                    2,2,
                                    WzorRaportuv3.szerokosc_max_elementu / 2-4, 
                                    30, //ile odstepow w pionie 
                                    true,
                                    this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl()
                                    ),
                                                                                                        
                this.CreateTextbox( DajMiejscePomiaru("\n"), //kazda klasa "wie" co zwracac
                                    WzorRaportuv3.szerokosc_max_elementu / 2+2,2,
                                    WzorRaportuv3.szerokosc_max_elementu / 2-4,
                                    30,  //ile odstepow w pionie 
                                    true,
                                    this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl()
                                    )
                                    };

            // Frame for the owner and site boxes. The inner textboxes are offset 2 mm from its
            // edges.
            lista_obiektow.Add(
                this.CreateRectangleAddHeight(
                                                this.CreateRectangleItems(obiekty),
                                                0,
                                                WzorRaportuv3.Top,
                                                WzorRaportuv3.szerokosc_max_elementu,
                                                34,
                                                this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl(),
                                                 false
                                            )
                             );

            // 5 mm gap before the test type header row.
            WzorRaportuv3.Top += 5;

            Styl styl_tekst = this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header);
            // The left header box is left aligned with extra left padding, mirroring the right
            // box.
            styl_tekst.TextAlign = "Left";
            // This header and the next share one 8 mm row. Removing the inner borders on both
            // makes the two boxes look like a single cell.
            styl_tekst.PaddingLeft += 4;
            styl_tekst.Obramowanie_right = null;

            // Reserves the last 60 mm of the row for the next date header.
            lista_obiektow.Add(
                this.CreateTextbox( Program.lang.ReadString(WzorStronyRalneNex.dane_raportu.nazwaStrony, "Rodzaj_badan", "!!!"),
                                    0,
                                    WzorRaportuv3.Top,
                                    WzorRaportuv3.szerokosc_max_elementu -60,
                                    8,
                                    false,
                                    styl_tekst.ToStyl()
                                   )
                    );

            // A fresh style for the right box, so the changes made to the left box's style do not
            // carry over.
            styl_tekst = this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Header);
            styl_tekst.Obramowanie_left = null;
            styl_tekst.TextAlign = "Right";
            styl_tekst.PaddingRight += 4;
            // The next date header is set 2 points smaller than the left header.
            styl_tekst.FontSize -= 2;

            // Right-aligned date header in the last 60 mm, at the same Top as the header on its
            // left.
            lista_obiektow.Add(
                this.CreateTextboxAddHeight(Program.lang.ReadString(WzorStronyRalneNex.dane_raportu.nazwaStrony, "Data_kolejnego", "!!!"),
                                            WzorRaportuv3.szerokosc_max_elementu-60,
                                            WzorRaportuv3.Top,
											60,
                                            8,
                                            false,
                                            styl_tekst.ToStyl()
                                    )
                    );

			// The column list is static and must be rebuilt for this table before CreateTable
			// runs, because the cell builders read it.
			WzorStronyRalneNex_Z_Tabela.ListaKolumn = WzorStronyRalneNex_Z_Tabela.StworzListeKolumn(Nazwa_Tabeli);

            // The table is followed by a 1x2 mm empty textbox at y=4 inside the same rectangle.
            object[] texty = new object[]{
                                          this.CreateTable(),
                                          this.CreateTextbox("", 0,4,1,2,false,
                                                                            this.ZrobStyl(EnumStyliTekstu.Normal).ToStyl())
                                         };
            // 16 mm frame holding the summary table. The table's own Top and Left are 2 mm inside
            // it.
            lista_obiektow.Add(
                this.CreateRectangleAddHeight(
                                                this.CreateRectangleItems(texty),
                                                0,
                                                WzorRaportuv3.Top,
                                                WzorRaportuv3.szerokosc_max_elementu,
                                                16,
                                                this.ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details).ToStyl(),
                                                 false
                                            )
                             );
            // 5 mm gap before the verdict section.
            WzorRaportuv3.Top += 5;
            
            // The verdict section follows directly and places itself at the current Top.
            Orzeczenie orzeczenie = new Orzeczenie();
            // Verdict items are appended after the table, so they render below it on the same
            // page.
            lista_obiektow.AddRange(orzeczenie.CreateItems());
            // The list is converted to the object[] the base class expects.
            return lista_obiektow.ToArray();
        }
        //tworzy obrazek formy.value
        public Rdl.ImageType CreateImage(String value,int Left,int Top,int Width,int Height,Rdl.StyleType styl)
        {
            // Builds an RDL image item. Items and ItemsElementName are parallel arrays, and each
            // name tags the value at the same index, so both must keep the same order and length.
            Rdl.ImageType image=new Rdl.ImageType();
            // Numeracja_Komorek supplies the suffix that keeps element names distinct within the
            // report.
            image.Name = "Image_" + Numeracja_Komorek;
            // The image is embedded and looked up by name, e.g. "LOGO", which must match an image
            // added to lista_wewnetrznych_obrazkow; FitProportional keeps the aspect ratio.
            image.Items = new object[] { value, Left + "mm",Top+ "mm",Width+ "mm",Height+ "mm",styl,Rdl.ImageTypeSource.Embedded,Rdl.ImageTypeSizing.FitProportional,"image/png" };
            // Value, position, size, style, source, sizing and MIME type, in the same order as
            // Items above.
            image.ItemsElementName = new Rdl.ItemsChoiceType15[] { Rdl.ItemsChoiceType15.Value, Rdl.ItemsChoiceType15.Left,Rdl.ItemsChoiceType15.Top,Rdl.ItemsChoiceType15.Width,Rdl.ItemsChoiceType15.Height,
            Rdl.ItemsChoiceType15.Style,Rdl.ItemsChoiceType15.Source,Rdl.ItemsChoiceType15.Sizing,Rdl.ItemsChoiceType15.MIMEType   };
            return image;
        }




        /// <summary>
        /// Builds the summary table with detail rows, columns, a group header and the czy_podzial
        /// flag as PageBreakAtStart. The dataset name comes from Nazwa_Tabeli.
        /// </summary>
        protected override TableType CreateTable(bool czy_podzial)
        {
            // wielkosc is reset before rows are built. CreateHeaderGroupingRow then adds 1 for its
            // 1 mm row.
            this.wielkosc = 0;
            TableType table = new TableType();
            // Table name made distinct with the running counter.
            table.Name = "Table" + Numeracja_Komorek;
            // Position is relative to the enclosing rectangle; rows are grouped by R00_Grupa.
            table.Items = new object[] {this.CreateTableDetails(),
                this.CreateTableColumns(),
                "DataSet_" + Nazwa_Tabeli, 
                2+"mm", 
                2+"mm",
                czy_podzial, 
                this.CreateTableGroups(), ZrobStyl(EnumStyliTekstu.Tabela_Details).ToStyl() };
            // Element names match the Items order above one to one.
            table.ItemsElementName = new Rdl.ItemsChoiceType21[]{Rdl.ItemsChoiceType21.Details, Rdl.ItemsChoiceType21.TableColumns,
            Rdl.ItemsChoiceType21.DataSetName,Rdl.ItemsChoiceType21.Top,Rdl.ItemsChoiceType21.Left,
                Rdl.ItemsChoiceType21.PageBreakAtStart, Rdl.ItemsChoiceType21.TableGroups,Rdl.ItemsChoiceType21.Style};
            return table;
        }
        /// <summary>
        /// Builds one detail cell from a column object. A null column gives an empty string value.
        /// </summary>
        protected override TextboxType CreateTableDetailsCellTextbox(object o)
        {
            TextboxType textbox = new TextboxType();
            textbox.Name = "TableDetailsCellTextbox_" + Numeracja_Komorek;
            String wartosc = "";

            Styl s = this.ZrobStyl(EnumStyliTekstu.Title_Tabela_Details);
           
            if (o != null)
            {
                KlasaKolumnyRalneNex kk= o as KlasaKolumnyRalneNex;
                // The cell shows the column's value_do_bazy text as is.
                wartosc = kk.value_do_bazy;
                // Indents R00_Name cells by 10 so names sit visibly under their group heading.
                if (kk.nazwa_pola == "R00_Name")
                {
                    s.PaddingLeft = 10;
                }
            }
            // CanGrow true lets long cell text expand the row height.
            textbox.Items = new object[]
                { wartosc,
                    s.ToStyl(),
                    true
                };
            // Tags value, style and CanGrow in that order.
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow };

            return textbox;
        }
        /// <summary>
        /// Detail rows are grouped by the R00_Grupa field of the dataset.
        /// </summary>
        protected override GroupExpressionsType CreateGroupExpressions() //do ramek grupowania
        {
            GroupExpressionsType groupexp = new GroupExpressionsType();
            // An RDL expression string. The field name must exist in the "DataSet_" + Nazwa_Tabeli
            // dataset.
            groupexp.GroupExpression = new String[] { "=Fields!R00_Grupa.Value" };
            return groupexp;
        }

        /// <summary>
        /// Group header with RepeatOnNewPage set to false, so it is not repeated when a group spans
        /// pages.
        /// </summary>
        protected override HeaderType CreateGroupingHeader()
        {
            HeaderType header = new HeaderType();
            // Header rows and the repeat flag are paired with the element names on the next line.
            header.Items = new object[] { this.CreateHeaderGroupingRows(), false };
            header.ItemsElementName = new Rdl.ItemsChoiceType20[] { Rdl.ItemsChoiceType20.TableRows, Rdl.ItemsChoiceType20.RepeatOnNewPage };
            return header;
        }
        protected override TableRowsType CreateHeaderGroupingRows()
        {
            // A single header row per group.
            TableRowsType rows = new TableRowsType();
            rows.TableRow = new TableRowType[] { this.CreateHeaderGroupingRow() };
            return rows;
        }
        protected override TableRowType CreateHeaderGroupingRow()
        {
            // Adds 1 mm to wielkosc to match the 1 mm group header row.
            this.wielkosc += 1;
            TableRowType row = new TableRowType();
            // Row items are its cells and a 1 mm height, matching the 1 added to wielkosc above.
            row.Items = new object[] { this.CreateHeaderGroupingCells(), 1 + "mm" };
            return row;
        }
        protected override TableCellsType CreateHeaderGroupingCells()
        {
            TableCellsType cells = new TableCellsType();
            List<TableCellType> cell = new List<TableCellType>();
            // One header cell per column in the static ListaKolumn, which CreateItems rebuilds for
            // Nazwa_Tabeli before CreateTable runs.
            foreach (KlasaKolumnyRalneNex k in WzorStronyRalneNex_Z_Tabela.ListaKolumn)
            {
                cell.Add(this.CreateHeaderGroupingCell(k));
            }
            // The cells are in the same order as ListaKolumn.
            cells.TableCell = cell.ToArray();
            return cells;
        }
        protected override TableCellType CreateHeaderGroupingCell(object o)
        {
            TableCellType cell = new TableCellType();
            // The cell holds the report item built for this column.
            cell.Items = new object[] { this.CreateHeaderGroupingCellReportItems(o) };
            return cell;
        }
        /// <summary>
        /// Group heading textbox for one column. It is named with the "HeaderPokoj" prefix and the
        /// running counter.
        /// </summary>
        protected override TextboxType CreateHeaderGroupingCellTextbox(object o)
        {
            TextboxType textbox = new TextboxType();
            textbox.Name = "HeaderPokoj" + Numeracja_Komorek;

            String wartosc = ""; //tekst do textboxa
            Styl s = ZrobStyl(EnumStyliTekstu.Title_Tabela_Details);
            // Group heading cells share the details style but are bold.
            s.FontWeight = "Bold";
            if (o != null)
            {
                // A direct cast, so the object must be a KlasaKolumnyRalneNex. A null object
                // leaves the value empty.
                wartosc = ((KlasaKolumnyRalneNex)o).value_do_bazy;
            }
            
            // CanGrow true, like the detail cells, so headings can wrap.
            textbox.Items = new object[] { wartosc, s.ToStyl(), true };
            textbox.ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow };
            return textbox;
        }
    }

}
