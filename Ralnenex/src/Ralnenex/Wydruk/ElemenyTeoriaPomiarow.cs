/*
 * Builds an RDL report whose body items are copied from a report definition embedded as an
 * assembly resource, then serializes that report into a memory stream. Tworz first sets the shared
 * static colour flag and XML serializer on WzorRaportuv3, then the resource name, and only then
 * builds the report, because CreateItems deserializes with that same shared serializer.
 * CreateRaport assembles the top-level report elements from the shared page sizes and margins.
 * CreateItems locates the resource whose name contains the report name plus ".rdlc" and extracts
 * the report items from its body. A report whose body holds no items yields null instead of a
 * stream.
 */
using Rdl;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml.Serialization;

namespace RalneNex.Wydruk
{
    internal class ElemenyTeoriaPomiarow : WzorRaportuRalneNex
    {


        /// <summary>
        /// The stream's position is not reset after serialization, so it is left where writing
        /// finished; null is returned both for an empty report and after any exception.
        /// </summary>
        public static MemoryStream Tworz(XmlSerializer _serializer, String _NazwaRaportu, EnumOrientacja orientacja, bool _BlackAndWhite)
        {
            MemoryStream strumien = new MemoryStream();
            try
            {
                ElemenyTeoriaPomiarow raport = new ElemenyTeoriaPomiarow();

                // These are static fields, so the colour mode and serializer stay in effect for
                // every report built afterwards, not just this one.
                WzorRaportuv3.BlackAndWhite = _BlackAndWhite;
                WzorRaportuv3.serializer = _serializer;
                raport.NazwaRaportu = _NazwaRaportu;
                Rdl.Report reportRaport = raport.BudujRaport(orientacja);
                // A report with a body but no report items counts as empty, and the caller gets
                // null instead of a blank document.
                if (reportRaport != null && HasReportItemsInBody(reportRaport))
                {
                    WzorRaportuv3.serializer.Serialize(strumien, reportRaport);
                }
                else
                {

                    return null;
                }

            }
            catch (Exception ex)
            {
                // Any failure while building or serializing logs the full exception, asks the
                // application to exit, and still returns null to the caller.
                Logger.WriteError(ex.ToString());
                System.Windows.Forms.Application.Exit();
                return null;
            }
            return strumien;

        }
        /// <summary>
        /// Finds the first body element by type, then the first report-items element inside it; the
        /// result is true only when that items array is non-empty, and false when the report has no
        /// body at all.
        /// </summary>
        private static bool HasReportItemsInBody(Rdl.Report raport)
        {
            bool result = false;
            int item_body = Array.FindIndex(raport.Items, 0, new Predicate<object>((obj) => { return obj is BodyType; }));
            if (item_body > -1)
            {
                BodyType reportBody = (BodyType)raport.Items[item_body];
                int i_reportItems = Array.FindIndex(reportBody.Items, 0, new Predicate<object>((obj) => { return obj is ReportItemsType; }));
                if ((reportBody.Items[i_reportItems] as ReportItemsType).Items.Length != 0) result = true;
            }

            return result;
        }
        
        /// <summary>
        /// Matched as a substring of resource names; with the empty default, any resource whose
        /// name contains ".rdlc" matches.
        /// </summary>
        private String NazwaRaportu= "";

        /// <summary>
        /// Items and ItemsElementName are parallel arrays, and the serializer names each item from
        /// the entry at the same index, so every Add must stay paired with its element-name Add in
        /// the same order. Sizes become millimetre strings, for example a width of 190 gives
        /// "190mm".
        /// </summary>
        protected override Rdl.Report CreateRaport()
        {
            Rdl.Report raport = new Rdl.Report();
            List<object> items_list = new List<object>();
            List<ItemsChoiceType37> itemsChoiceType_list = new List<ItemsChoiceType37>();

            items_list.Add(this.CreateDataSources());
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.DataSources);
            items_list.Add(this.CreateBody());
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.Body);
            items_list.Add(this.CreateDataSets());
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.DataSets);
            
            items_list.Add(WzorRaportuv3.szerokosc_max_elementu + "mm");
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.Width);
            items_list.Add(WzorRaportuv3.szerokosc_strony + "mm");
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.PageWidth);
            items_list.Add(WzorRaportuv3.wysokosc_strony + "mm");
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.PageHeight);

            items_list.Add(WzorRaportuv3.margines_left + "mm");
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.LeftMargin);
            items_list.Add(WzorRaportuv3.margines_right + "mm");
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.RightMargin);
            items_list.Add(WzorRaportuv3.margines_top + "mm");
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.TopMargin);
            items_list.Add(WzorRaportuv3.margines_bottom + "mm");
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.BottomMargin);

            items_list.Add(this.CreatePageFooter());
            itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.PageFooter);
            
            // The images element is added only when there are images, and its name entry is added
            // with it, which keeps both arrays the same length.
            EmbeddedImagesType embededImages = this.CreateEmbeddedImages();
            if (embededImages != null)
            {
                items_list.Add(embededImages);
                itemsChoiceType_list.Add(Rdl.ItemsChoiceType37.EmbeddedImages);
            }

            raport.Items = items_list.ToArray();
            raport.ItemsElementName = itemsChoiceType_list.ToArray();
            return raport;
        }
        /// <summary>
        /// Puts the demo image first when Program.demo is set, followed by the shared static list
        /// of internal images. It returns null when both are empty, so CreateRaport leaves the
        /// element out.
        /// </summary>
        protected override EmbeddedImagesType CreateEmbeddedImages()
        {
            EmbeddedImagesType embeddedImages = new EmbeddedImagesType();
            List<EmbeddedImageType> embeddedImage_List = new List<EmbeddedImageType>();
           
            if (Program.demo) embeddedImage_List.Add(this.CreateDemoEmbeddedImage());
            embeddedImage_List.AddRange(WzorRaportuRalneNex.lista_wewnetrznych_obrazkow.ToArray());

            if (embeddedImage_List.Count == 0) return null;

            embeddedImages.EmbeddedImage = embeddedImage_List.ToArray(); ;

            return embeddedImages;
        }
        /// <summary>
        /// W tej funkji musimy otworzyć odpowiedni raport i z niego pobrać właściwy element (zależnie od konkretnego raportu)
        /// </summary>
        public override object[] CreateItems()
        {
            List<object> items = new List<object>();

            Stream objectStream = null;
            Assembly _assembley = Assembly.GetExecutingAssembly();
            // Every resource name is checked; if several contain the pattern, the last one found
            // is used.
            foreach (string name in _assembley.GetManifestResourceNames())
            {

                if (name.Contains(NazwaRaportu + ".rdlc"))
                {
                    objectStream = _assembley.GetManifestResourceStream(name);
                }
            }
            // The stream is rewound so the deserializer reads from its start.
            objectStream.Position = 0;

            Rdl.Report raport = (Rdl.Report)WzorRaportuv3.serializer.Deserialize(objectStream);

            Rdl.BodyType body = DajBody(raport);
            Rdl.ReportItemsType reportItems = DajReportItems(body);

            // When the embedded definition has no report items, an empty array is returned.
            if (reportItems != null) items.AddRange(reportItems.Items);


            return items.ToArray();
        }
        /// <summary>
        /// Scans the element-name array for Body and keeps the last matching index. The result is
        /// null when the object is not a Report or has no Body entry.
        /// </summary>
        private Rdl.BodyType DajBody(Object o)
        {
            if (o is Rdl.Report)
            {
                Report raport = o as Report;

                int i_body = -1;
                for (int i = 0; i < raport.ItemsElementName.Length; i++)
                {
                    if (raport.ItemsElementName[i] == ItemsChoiceType37.Body)
                    {
                        i_body = i;
                    }
                }
                if (i_body >= 0)
                {

                    return (Rdl.BodyType)raport.Items[i_body];
                }
            }
            return null;
        }
        /// <summary>
        /// Works like DajBody one level down, looking up ReportItems by body element name and
        /// returning null when the object is not a body or has no such entry.
        /// </summary>
        private Rdl.ReportItemsType DajReportItems(Object o)
        {
            if (o is Rdl.BodyType)
            {
                BodyType body = o as BodyType;
                int i_ReportItems = -1;
                for (int i = 0; i < body.ItemsElementName.Length; i++)
                {
                    if (body.ItemsElementName[i] == ItemsChoiceType30.ReportItems)
                    {
                        i_ReportItems = i;
                    }
                }
                if (i_ReportItems >= 0)
                {
                    return (Rdl.ReportItemsType)body.Items[i_ReportItems];
                }
            }
            return null;
        }

    }
}
