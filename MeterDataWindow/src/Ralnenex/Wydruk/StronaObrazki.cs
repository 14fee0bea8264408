/*
 * Builds a page that shows each image file named by a dictionary key, with the matching value as
 * its comment. Tworz stores the colour flag, the serializer and nosiciel_danych_title in shared
 * static fields, keeps the dictionary on the instance, builds the report and serializes it.
 * CreateItems resets the vertical cursor and adds one rectangle for each path that exists on disk.
 * CreateOrdertRectangle stacks a numbered title, an optional comment and the image, which fills
 * the rest of the available height. The body height is the page height without the page header and
 * footer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalneNex.Wydruk
{
    class StronaObrazki : WzorStronyRalneNex
    {
        /// <summary>
        /// A null or empty dictionary gives a page with no items.
        /// </summary>
        private Dictionary<String, String> sciezki_do_obrazkow;

        /// <summary>
        /// Metoda dodaje wszystkie istniejace obrazki ze slownika na strone. 
        /// Scierzka do obrazka - Klucz (String)
        /// Komentarz obrazka - Wartosc (String)
        /// </summary>
        /// <param name="_serializer"></param>
        /// <param name="orientacja"></param>
        /// <param name="_BlackAndWhite"></param>
        /// <param name="_sciezki_do_obrazkow"></param>
        /// <param name="_nosiciel_danych_title"></param>
        public static MemoryStream Tworz(XmlSerializer _serializer, EnumOrientacja orientacja, bool _BlackAndWhite, Dictionary<String, String> _sciezki_do_obrazkow, DataStorage _nosiciel_danych_title)
        {
            // On failure the exception is logged, exit is requested and the exception text is
            // still shown in a message box before null is returned.
            MemoryStream memory = new MemoryStream();
            try
            {
                StronaObrazki instance = new StronaObrazki();
                WzorRaportuv3.BlackAndWhite = _BlackAndWhite;
                WzorRaportuv3.serializer = _serializer;          
                instance.sciezki_do_obrazkow = _sciezki_do_obrazkow;

                WzorStronyRalneNex.nosiciel_danych_title = _nosiciel_danych_title;

                Rdl.Report raport = instance.BudujRaport(orientacja);

                if (raport != null)
                {
                    WzorRaportuv3.serializer.Serialize(memory, raport);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex.ToString());
                Application.Exit();
                MessageBox.Show(ex.ToString());
                return null;
            }
            return memory;
        }

        protected override Rdl.BodyType CreateBody()
        {
            Rdl.BodyType body = new Rdl.BodyType();
            List<object> tmpItems = new List<object>();
            List<Rdl.ItemsChoiceType30> tmpTypes = new List<Rdl.ItemsChoiceType30>();
            tmpItems.Add(CreateReportItems());
            tmpTypes.Add(Rdl.ItemsChoiceType30.ReportItems);
            // For example, a 297 mm page with a 20 mm header and a 15 mm footer gives a body
            // height of "262mm". This value sits in the same position as its Height tag.
            tmpItems.Add((WzorRaportuv3.wysokosc_strony - WzorRaportuv3.wysokosc_naglowka_strony - WzorRaportuv3.wysokosc_stopki_strony).ToString() + "mm");
            tmpTypes.Add(Rdl.ItemsChoiceType30.Height);
            body.Items = tmpItems.ToArray();
            body.ItemsElementName = tmpTypes.ToArray();
            return body;
        }

        public override object[] CreateItems()
        {
            // Resetting the shared cursor makes this page start at its top, whatever earlier pages
            // left in Top.
            WzorRaportuv3.Top = 0;
            List<object> listaObiektow = new List<object>();

            #region Schematy
            if (sciezki_do_obrazkow != null && sciezki_do_obrazkow.Count > 0)
            {
                Styl stylCurrent = ZrobStyl(EnumStyliTekstu.Schemat_Obrazek);
                // The number goes up only for files that exist, so missing files leave no gap in
                // the numbering. A rectangle that fails to build still uses up a number.
                int numerSchamtu = 1;
                foreach (string scierzka in sciezki_do_obrazkow.Keys)
                {
                    if (System.IO.File.Exists(scierzka))
                    {
                        Rdl.ReportItemsType rep_it = null;

                        rep_it = CreateRectangleItems(CreateOrdertRectangle(sciezki_do_obrazkow[scierzka], scierzka, numerSchamtu));
                        numerSchamtu++;
                        // CreateOrdertRectangle returns null on failure, and this check skips the
                        // image.
                        if (rep_it != null)
                        {
                            listaObiektow.Add(CreateRectangleAddHeight(rep_it, 0, WzorRaportuv3.Top, WzorRaportuv3.szerokosc_max_elementu, 20, stylCurrent.ToStyl(), false));
                        }
                    }
                }
            }
            #endregion
            return listaObiektow.ToArray();
        }

        /// <summary>
        /// Positions are in millimetres inside the outer rectangle. The title is at 0 with height
        /// 10, the optional comment is at 11, and then the image starts at 21, or at 10 when there
        /// is no comment. The image height is wysokosc_max_elementu minus that start minus
        /// margines_bottom; with 250 and 10, that is 219 with a comment and 230 without.
        /// </summary>
        private object[] CreateOrdertRectangle(string comment, string path, int schematNumber)
        {
            try
            {
                int top_current = 10;
                int height = 10;
                List<object> listaObiektow = new List<object>();
                Styl stylCurrent = ZrobStyl(EnumStyliTekstu.Title_Rectangle_Details);
                // Every part of this block shares the same style, so each one is aligned to the
                // top.
                stylCurrent.VerticalAlign = "Top";
                listaObiektow.Add(CreateRectangle(
                    CreateRectangleItems(new object[]{
                CreateTextbox(MeterDataWindow.OknoDanych.napisy.ReadString("frmSchematy", "schematNuber", "!!!schematNuber")+schematNumber, 0, 0, WzorRaportuv3.szerokosc_max_elementu, height, true, stylCurrent.ToStyl())
            }), 0, 0, WzorRaportuv3.szerokosc_max_elementu, height, stylCurrent.ToStyl(), false));

                // A comment made only of whitespace counts as absent.
                if (comment != null && comment.Trim() != "")
                {
                    top_current += 1;
                    listaObiektow.Add(CreateRectangle(
                        CreateRectangleItems(new object[]{
                CreateTextbox(comment, 0, 0, WzorRaportuv3.szerokosc_max_elementu, height, true, stylCurrent.ToStyl())
            }), 0, top_current, WzorRaportuv3.szerokosc_max_elementu, height, stylCurrent.ToStyl(), false));
                    top_current += 10;
                }

                listaObiektow.Add(CreateRectangle(
                    CreateRectangleItems(new object[]{
                CreateImageJPGExternalFile(path, 0, 0, WzorRaportuv3.szerokosc_max_elementu, WzorRaportuv3.wysokosc_max_elementu - (top_current) - WzorRaportuv3.margines_bottom, stylCurrent.ToStyl())
            }), 0, top_current, WzorRaportuv3.szerokosc_max_elementu, WzorRaportuv3.wysokosc_max_elementu - (top_current) - WzorRaportuv3.margines_bottom, stylCurrent.ToStyl(), false));
                return listaObiektow.ToArray();
            }
            catch (Exception ex)
            {
                // Only the message is logged, and null tells CreateItems to skip this image.
                Logger.WriteError("Problem z utworzneiem kwadratu w raporcie:\n" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds an image item that refers to the embedded image named "demo" as PNG, scaled
        /// proportionally, with the given position and size in millimetres. Its name takes the
        /// current Numeracja_Komorek value. The Items values and the ItemsChoiceType15 tags must
        /// stay in the same order.
        /// </summary>
        protected Rdl.ImageType CreateForegroundDemoImage(int Left, int Top, int Width, int Height)
        {
            Rdl.ImageType image = new Rdl.ImageType();
            image.Name = "Demoimg_" + Numeracja_Komorek;

            image.Items = new object[]{
               "image/png",
               Rdl.ImageTypeSource.Embedded,
               "demo",
               Rdl.ImageTypeSizing.FitProportional,
               Left.ToString()+"mm",
               Top.ToString()+"mm",
               Width.ToString()+"mm",
               Height.ToString()+"mm"
            };
            image.ItemsElementName = new Rdl.ItemsChoiceType15[]{
                Rdl.ItemsChoiceType15.MIMEType,
                Rdl.ItemsChoiceType15.Source,
                Rdl.ItemsChoiceType15.Value,
                Rdl.ItemsChoiceType15.Sizing,
                Rdl.ItemsChoiceType15.Left,
                Rdl.ItemsChoiceType15.Top,
                Rdl.ItemsChoiceType15.Width,
                Rdl.ItemsChoiceType15.Height
            };

            return image;
        }

    }
}
