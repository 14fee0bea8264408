/*
 * Builds a report page that lays out a series of picture files, each under a numbered caption and
 * an optional comment, and serializes it as RDL into a memory stream. Tworz fills the shared
 * static report state and calls BudujRaport, which leads to CreateBody and CreateItems.
 * CreateItems walks the path-to-comment dictionary and asks CreateOrdertRectangle for the caption,
 * comment and image rectangles of each file that exists. All positions come from the static
 * WzorRaportuv3 page dimensions, so those must match the chosen orientation before items are
 * built.
 */
using Ascend.Windows.Forms;
using Rdl;
using RalneNex;
using RalneNex.Wydruk;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalneNex.Wydruk {
    class StronaObrazki : WzorStronyRalneNex {
        /// <summary>
        /// Keys are image file paths and values are the comments printed above each image; a null
        /// or empty dictionary yields a page with no items.
        /// </summary>
        Dictionary<string, string> sciezki_do_obrazkow;
        /// <summary>
        /// The flags, serializer and title data go into static fields shared with other page
        /// classes, so a later build of another page overwrites them. Returns null when BudujRaport
        /// yields null or anything throws; the exception text is logged first.
        /// </summary>
        public static System.IO.MemoryStream Tworz(XmlSerializer _serializer, EnumOrientacja orientacja, bool _BlackAndWhite, Dictionary<string, string> _sciezki_do_obrazkow, DataStorage _nosiciel_danych_title) {
            System.IO.MemoryStream that = new System.IO.MemoryStream();
            try {
                StronaObrazki s = new StronaObrazki();
                WzorRaportuv3.BlackAndWhite = _BlackAndWhite;
                WzorRaportuv3.serializer = _serializer;
                s.sciezki_do_obrazkow = _sciezki_do_obrazkow;
                nosiciel_danych_title = _nosiciel_danych_title;
                var raport = s.BudujRaport(orientacja);
                if (raport != null) {
                    _serializer.Serialize(that, raport);
                } else return null;
            } catch (Exception e) {
                Logger.WriteError(e.ToString());
                Application.Exit();
                MessageBox.Show(e.ToString());
                return null;
            }
            return that;
        }
        protected override BodyType CreateBody() {
            BodyType that = new BodyType();
            List<object> elements = new List<object>();
            List<ItemsChoiceType30> choice_type = new List<ItemsChoiceType30>();
            elements.Add(this.CreateReportItems());
            choice_type.Add(ItemsChoiceType30.ReportItems);
            // Body height is the page height minus the page header and footer heights; e.g. 297,
            // 20 and 15 give "262mm".
            elements.Add((WzorRaportuv3.wysokosc_strony - WzorRaportuv3.wysokosc_naglowka_strony - WzorRaportuv3.wysokosc_stopki_strony).ToString() + "mm");
            choice_type.Add(ItemsChoiceType30.Height);
            // XmlSerializer reads Items and ItemsElementName pairwise by index, so both lists must
            // be filled in the same order.
            that.Items = elements.ToArray();
            that.ItemsElementName = choice_type.ToArray();
            return that;
        }
        public override object[] CreateItems() {
            // Resets the vertical cursor so the images start at the top of the body whatever
            // earlier pages left in it.
            WzorRaportuv3.Top = 0;
            List<object> resoult = new List<object>();
            if ((sciezki_do_obrazkow != null) && (sciezki_do_obrazkow.Count > 0)) {
                Styl stylTekstu = ZrobStyl(EnumStyliTekstu.Schemat_Obrazek);
                int i = 1;
                // The number i grows only for files that exist, so missing paths leave no gaps:
                // with keys a (missing), b and c the captions read 1 and 2.
                foreach (string key in sciezki_do_obrazkow.Keys) {
                    if (File.Exists(key)) {
                        ReportItemsType tmp_rect2 = null;
                        tmp_rect2 = this.CreateRectangleItems(CreateOrdertRectangle(sciezki_do_obrazkow[key], key, i));
                        i++;
                        // Each image group is wrapped in an outer rectangle at the current Top,
                        // full element width, with height 20 passed to CreateRectangleAddHeight.
                        if (tmp_rect2 != null)
                            resoult.Add(this.CreateRectangleAddHeight(tmp_rect2, 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 20, stylTekstu.ToStyl(), false));
                    }
                }
            }
            return resoult.ToArray();
        }
        /// <summary>
        /// Returns the caption, optional comment and image rectangles stacked vertically, or null
        /// after logging if building throws. Offsets are in mm: the caption sits at 0 with height
        /// 10; with a comment the comment sits at 11 and the image at 21, otherwise the image sits
        /// at 10. The image fills the rest: with wysokosc_max_elementu 250 and margines_bottom 10
        /// it gets 230 mm, or 219 mm with a comment.
        /// </summary>
        private object[] CreateOrdertRectangle(string comment, string path, int schematNumber) {
            try {
                int wysokoscObrazka = 10;
                int wysokoscObrazka_z_Komentarzem = 10;
                List<object> fake_cells = new List<object>();
                //tworzymy tabele dla tytulu
                Styl stylTekstu = ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details);
                stylTekstu.VerticalAlign = "Top";
                fake_cells.Add(CreateRectangle(CreateRectangleItems(new object[] { CreateTextbox(Program.lang.ReadString("frmSchematy", "schematNuber", "!!!schematNuber") + schematNumber, 0, 0, WzorRaportuv3.szerokosc_max_elementu, wysokoscObrazka_z_Komentarzem, true, stylTekstu.ToStyl())}), 0, 0, WzorRaportuv3.szerokosc_max_elementu, wysokoscObrazka_z_Komentarzem, stylTekstu.ToStyl(), false));
                // A comment made only of whitespace counts as blank and is not printed.
                if (comment != null && comment.Trim() != "") {//jesli wypelnilismy komentarz do obrazka
                    wysokoscObrazka++;
                    fake_cells.Add(CreateRectangle(CreateRectangleItems(new object[] { CreateTextbox(comment, 0, 0, WzorRaportuv3.szerokosc_max_elementu, wysokoscObrazka_z_Komentarzem, true, stylTekstu.ToStyl()) }), 0, wysokoscObrazka, WzorRaportuv3.szerokosc_max_elementu, wysokoscObrazka_z_Komentarzem, stylTekstu.ToStyl(), false));
                    wysokoscObrazka += 10;
                }
                fake_cells.Add(CreateRectangle(CreateRectangleItems(new object[] { CreateImageJPGExternalFile(path, 0, 0, WzorRaportuv3.szerokosc_max_elementu, WzorRaportuv3.wysokosc_max_elementu - wysokoscObrazka - WzorRaportuv3.margines_bottom, stylTekstu.ToStyl()) }), 0, wysokoscObrazka, WzorRaportuv3.szerokosc_max_elementu, WzorRaportuv3.wysokosc_max_elementu - wysokoscObrazka - WzorRaportuv3.margines_bottom, stylTekstu.ToStyl(), false));
              return fake_cells.ToArray();                
            }
            catch (Exception exc) {
                Logger.WriteError("Problem z utworzneiem kwadratu w raporcie:\n" + exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds an RDL image that refers to the embedded image named "demo", scaled
        /// proportionally inside the given mm box; Items and ItemsElementName must stay in matching
        /// order.
        /// </summary>
        protected ImageType CreateForegroundDemoImage(int Left, int Top, int Width, int Height) {
            ImageType resoult = new ImageType();
            resoult.Name = "Demoimg_" + Numeracja_Komorek;
            resoult.Items = new object[] { "image/png", ImageTypeSource.Embedded, "demo", ImageTypeSizing.FitProportional, Left.ToString() + "mm", Top.ToString() + "mm", Width.ToString() + "mm", Height.ToString() + "mm" };
            resoult.ItemsElementName = new ItemsChoiceType15[] { ItemsChoiceType15.MIMEType, ItemsChoiceType15.Source, ItemsChoiceType15.Value, ItemsChoiceType15.Sizing, ItemsChoiceType15.Left, ItemsChoiceType15.Top, ItemsChoiceType15.Width, ItemsChoiceType15.Height };
            return resoult;
        }
    }
}
