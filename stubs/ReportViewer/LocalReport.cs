// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer): the local report, its data
// sources and Render. Not a renderer: the report definition's text boxes, table cells and images
// are written plainly, line by line in document order, with the data sources' values (see
// RaportTekstowy).
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named data set of the report: a DataTable whose rows fill Fields!X.Value.</summary>
    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public DataTable Value { get; set; }
    }

    /// <summary>The data sources of a report.</summary>
    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        private readonly Action zmiana;

        internal ReportDataSourceCollection(Action zmiana)
        {
            this.zmiana = zmiana;
        }

        protected override void InsertItem(int index, ReportDataSource item)
        {
            base.InsertItem(index, item);
            this.zmiana();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.zmiana();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.zmiana();
        }
    }

    /// <summary>A problem met while rendering; the plain rendering reports none.</summary>
    public class Warning
    {
        public string Message { get; internal set; }
    }

    /// <summary>Gives the stream a rendered page is written to.</summary>
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    /// <summary>A report processed on this machine from an RDL definition and data sources.</summary>
    public class LocalReport
    {
        private byte[] definicja;

        internal event Action Zmieniono;

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection(Powiadom);
        }

        public ReportDataSourceCollection DataSources { get; private set; }

        /// <summary>Reads the report definition (RDL XML) from the stream's current position.</summary>
        public void LoadReportDefinition(Stream definition)
        {
            MemoryStream kopia = new MemoryStream();
            definition.CopyTo(kopia);
            this.definicja = kopia.ToArray();
            Powiadom();
        }

        /// <summary>
        /// Renders the report. "PDF" gives a PDF document of the report's lines and images; other
        /// formats are not rendered by this stand-in.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            streams = new string[0];
            warnings = new Warning[0];
            encoding = null;
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Render format " + format + " is not supported.");
            }
            RaportTekstowy raport = Raport();
            if (raport == null)
            {
                throw new InvalidOperationException("The report definition has not been specified.");
            }
            mimeType = "application/pdf";
            fileNameExtension = "pdf";
            return PdfTekstowy.Zapisz(raport);
        }

        /// <summary>
        /// Renders the report as "Image": each page drawn as a PNG (150 dpi) into its own stream
        /// from the callback.
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Render format " + format + " is not supported.");
            }
            RaportTekstowy raport = Raport();
            if (raport == null)
            {
                throw new InvalidOperationException("The report definition has not been specified.");
            }
            float skala = 150f / 72f;
            for (int i = 0; i < raport.Strony.Count; i++)
            {
                using (Bitmap obraz = new Bitmap((int)(raport.Szerokosc * skala), (int)(raport.Wysokosc * skala)))
                {
                    obraz.SetResolution(150, 150);
                    using (Graphics g = Graphics.FromImage(obraz))
                    {
                        g.Clear(Color.White);
                        ReportViewer.Rysuj(g, raport, raport.Strony[i], skala);
                    }
                    obraz.Save(createStream("strona" + (i + 1), "png", null, "image/png", false), ImageFormat.Png);
                }
            }
        }

        /// <summary>The report's lines and pages, from the definition and the current data sources.</summary>
        internal RaportTekstowy Raport()
        {
            if (this.definicja == null)
            {
                return null;
            }
            return RaportTekstowy.Czytaj(new MemoryStream(this.definicja), DataSources);
        }

        private void Powiadom()
        {
            if (Zmieniono != null)
            {
                Zmieniono();
            }
        }
    }
}
