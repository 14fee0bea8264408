/*
 * Builds an RDL report whose body items are copied from an embedded .rdlc resource and returns it
 * serialized in a MemoryStream. Tworz stores the colour flag and the XmlSerializer in static
 * fields of WzorRaportuv3 and the resource name on a fresh instance, then calls BudujRaport.
 * CreateItems needs the serializer to be set already, because it deserializes the matching
 * manifest resource and returns the items of its body's ReportItems element. CreateRaport puts the
 * page layout around those items. Tworz returns null when the built body has no items or when any
 * exception occurs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalneNex.Wydruk
{
    class ElemenyTeoriaPomiarow : WzorRaportuRalneNex
    {
        /// <summary>
        /// Matched as a substring against manifest resource names in CreateItems, so Tworz must set
        /// it before BudujRaport.
        /// </summary>
        private string NazwaRaportu = "";

        public static MemoryStream Tworz(XmlSerializer _serializer, string _NazwaRaportu, EnumOrientacja orientacja, bool _BlackAndWhite)
        {
            MemoryStream memory = new MemoryStream();
            try
            {
                ElemenyTeoriaPomiarow instance = new ElemenyTeoriaPomiarow();
                // These are static, so they are shared with every other report class and keep the
                // values of the last Tworz call.
                WzorRaportuv3.BlackAndWhite = _BlackAndWhite;
                WzorRaportuv3.serializer = _serializer;
                instance.NazwaRaportu = _NazwaRaportu;
                Rdl.Report raport = instance.BudujRaport(orientacja);
                // A report whose body holds no items gives null instead of an empty document.
                if (raport != null && HasReportItemsInBody(raport))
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
                // Any failure is logged, asks the application to exit and gives null to the
                // caller.
                Logger.WriteError(ex.ToString());
                Application.Exit();
                return null;
            }
            return memory;
        }

        /// <summary>
        /// Finds the body by its runtime type rather than by its ItemsElementName tag, then the
        /// ReportItems element inside it the same way. The result is true only when that element
        /// has at least one item, and false when the report has no body at all.
        /// </summary>
        private static bool HasReportItemsInBody(Rdl.Report raport)
        {
            bool result = false;
            int index = Array.FindIndex(raport.Items, 0, obj => obj is Rdl.BodyType);
            if (-1 < index)
            {
                Rdl.BodyType bodyType = (Rdl.BodyType)raport.Items[index];
                int rIndex = Array.FindIndex(bodyType.Items, 0, obj => obj is Rdl.ReportItemsType);
                if ((bodyType.Items[rIndex] as Rdl.ReportItemsType).Items.Length != 0)
                {
                    result = true;
                }
            }
            return result;
        }


        /// <summary>
        /// Items and ItemsElementName are parallel arrays: each value is added together with its
        /// choice tag at the same position, so any new element must be added to both lists in the
        /// same step. Sizes come from the static WzorRaportuv3 fields and are written in
        /// millimetres; for example, a page width of 210 becomes "210mm".
        /// </summary>
        protected override Rdl.Report CreateRaport()
        {
            Rdl.Report raport = new Rdl.Report();

            List<object> tmpList = new List<object>();
            List<Rdl.ItemsChoiceType37> tmpTypeList = new List<Rdl.ItemsChoiceType37>();

            tmpList.Add(CreateDataSources());
            tmpTypeList.Add(Rdl.ItemsChoiceType37.DataSources);

            tmpList.Add(CreateBody());
            tmpTypeList.Add(Rdl.ItemsChoiceType37.Body);

            tmpList.Add(CreateDataSets());
            tmpTypeList.Add(Rdl.ItemsChoiceType37.DataSets);

            tmpList.Add(WzorRaportuv3.szerokosc_max_elementu.ToString() + "mm");
            tmpTypeList.Add(Rdl.ItemsChoiceType37.Width);

            tmpList.Add(WzorRaportuv3.szerokosc_strony.ToString() + "mm");
            tmpTypeList.Add(Rdl.ItemsChoiceType37.PageWidth);

            tmpList.Add(WzorRaportuv3.wysokosc_strony.ToString() + "mm");
            tmpTypeList.Add(Rdl.ItemsChoiceType37.PageHeight);

            tmpList.Add(WzorRaportuv3.margines_left.ToString() + "mm");
            tmpTypeList.Add(Rdl.ItemsChoiceType37.LeftMargin);

            tmpList.Add(WzorRaportuv3.margines_right.ToString() + "mm");
            tmpTypeList.Add(Rdl.ItemsChoiceType37.RightMargin);

            tmpList.Add(WzorRaportuv3.margines_top.ToString() + "mm");
            tmpTypeList.Add(Rdl.ItemsChoiceType37.TopMargin);

            tmpList.Add(WzorRaportuv3.margines_bottom.ToString() + "mm");
            tmpTypeList.Add(Rdl.ItemsChoiceType37.BottomMargin);

            tmpList.Add(CreatePageFooter());
            tmpTypeList.Add(Rdl.ItemsChoiceType37.PageFooter);

            Rdl.EmbeddedImagesType emb = CreateEmbeddedImages();
            // The EmbeddedImages element and its tag are added only when there are images, which
            // keeps both lists the same length.
            if (emb != null)
            {
                tmpList.Add(emb);
                tmpTypeList.Add(Rdl.ItemsChoiceType37.EmbeddedImages);
            }

            raport.Items = tmpList.ToArray();
            raport.ItemsElementName = tmpTypeList.ToArray();

            return raport;
        }
       
        /// <summary>
        /// Copies the inherited lista_wewnetrznych_obrazkow. It returns null when that list is
        /// empty, and CreateRaport then leaves the element out.
        /// </summary>
        protected override Rdl.EmbeddedImagesType CreateEmbeddedImages()
        {
            Rdl.EmbeddedImagesType emb = new Rdl.EmbeddedImagesType();
            List<Rdl.EmbeddedImageType> listaObrazow = new List<Rdl.EmbeddedImageType>();
            listaObrazow.AddRange(lista_wewnetrznych_obrazkow.ToArray());
            if (listaObrazow.Count == 0)
            {
                return null;
            }
            emb.EmbeddedImage = listaObrazow.ToArray();
            return emb;
        }

        public override object[] CreateItems()
        {
            List<object> listaObiektow = new List<object>();

            Stream stream = null;
            // The loop does not stop at the first match, so the last resource whose name contains
            // the report name plus ".rdlc" is used. Any resource whose name merely ends that way
            // also matches.
            foreach (string currentResource in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                if (currentResource.Contains(NazwaRaportu + ".rdlc"))
                {
                    stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(currentResource);
                }
            }
            // If no resource matches, stream is still null at this point and this line throws.
            stream.Position = 0;
            Rdl.Report raport = (Rdl.Report)WzorRaportuv3.serializer.Deserialize(stream);

            Rdl.BodyType body = DajBody(raport);
            Rdl.ReportItemsType reportItems = DajReportItems(body);

            // A template body with no ReportItems gives an empty array instead of an error.
            if (reportItems != null)
            {
                listaObiektow.AddRange(reportItems.Items);
            }

            return listaObiektow.ToArray();
        }

        /// <summary>
        /// Returns the Body element chosen by its ItemsElementName tag; with several Body tags the
        /// last one wins. The result is null when o is not a Report or has no Body tag.
        /// </summary>
        private Rdl.BodyType DajBody(object o)
        {
            if (o is Rdl.Report)
            {
                Rdl.Report r = o as Rdl.Report;
                int i = -1;
                for (int j = 0; j < r.ItemsElementName.Length; j++)
                {
                    if (r.ItemsElementName[j] == Rdl.ItemsChoiceType37.Body)
                    {
                        i = j;
                    }
                }
                if (i >= 0)
                {
                    return (Rdl.BodyType)r.Items[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Works like DajBody one level down: it returns the last element tagged ReportItems, or
        /// null when o is not a BodyType (null included) or has no such tag.
        /// </summary>
        private Rdl.ReportItemsType DajReportItems(object o)
        {
            if (o is Rdl.BodyType)
            {
                Rdl.BodyType b = o as Rdl.BodyType;
                int i = -1;
                for (int j = 0; j < b.ItemsElementName.Length; j++)
                {
                    if (b.ItemsElementName[j] == Rdl.ItemsChoiceType30.ReportItems)
                    {
                        i = j;
                    }
                }
                if (i >= 0)
                {
                    return (Rdl.ReportItemsType)b.Items[i];
                }
            }
            return null;
        }
    }
}
