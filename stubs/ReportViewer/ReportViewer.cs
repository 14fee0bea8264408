// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer): the ReportViewer control.
// It shows the local report's pages plainly (the lines and images of RaportTekstowy on white
// pages, over the body's background image), and prints them through a print dialog. No toolbar:
// the program hides its buttons anyway.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Shows a local report's pages as white sheets stacked in a scrolling panel, and prints them
    /// through a print dialog. The page panel takes its pages from LocalReport.Raport() whenever
    /// the report is replaced or signals a change, then is sized for the zoom and painted page by
    /// page with the shared Rysuj routine, which printing also uses at one point per report unit.
    /// </summary>
    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }

    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    /// <summary>Shows and prints a local report.</summary>
    public class ReportViewer : UserControl
    {
        private readonly Panel przewijanie = new Panel();
        private readonly PanelStron strony = new PanelStron();
        private LocalReport localReport;
        private ZoomMode zoomMode = ZoomMode.Percent;
        private DisplayMode displayMode = DisplayMode.Normal;

        public ReportViewer()
        {
            this.przewijanie.Dock = DockStyle.Fill;
            this.przewijanie.AutoScroll = true;
            this.przewijanie.BackColor = Color.DarkGray;
            this.przewijanie.Controls.Add(this.strony);
            this.przewijanie.Resize += delegate { Uloz(); };
            Controls.Add(this.przewijanie);
            UstawRaport(new LocalReport());
        }

        public LocalReport LocalReport { get { return this.localReport; } }

        /// <summary>
        /// These four flags are plain properties that change nothing, since this stub has no
        /// toolbar, and they start false; in Microsoft's control they show or hide toolbar items
        /// and default to true.
        /// </summary>
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowPrintButton { get; set; }

        public ZoomMode ZoomMode
        {
            get { return this.zoomMode; }
            set { this.zoomMode = value; Uloz(); }
        }

        public DisplayMode DisplayMode { get { return this.displayMode; } }

        /// <summary>Pages with margins (PrintLayout) or the lines one after another (Normal).</summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            this.displayMode = mode;
            Odswiez();
        }

        /// <summary>Drops the report, its definition and data sources, for a new one.</summary>
        public void Reset()
        {
            UstawRaport(new LocalReport());
        }

        /// <summary>Shows the print dialog and prints the report's pages on the chosen printer.</summary>
        public DialogResult PrintDialog()
        {
            RaportTekstowy raport = this.localReport.Raport();
            if (raport == null)
            {
                return DialogResult.Cancel;
            }
            using (PrintDocument dokument = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                dokument.DefaultPageSettings.Landscape = raport.Szerokosc > raport.Wysokosc;
                dokument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                int nastepna = 0;
                dokument.PrintPage += delegate (object sender, PrintPageEventArgs e)
                {
                    // Page units are hundredths of an inch; the report is in points.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    Rysuj(e.Graphics, raport, raport.Strony[nastepna], 1f);
                    nastepna++;
                    e.HasMorePages = nastepna < raport.Strony.Count;
                };
                dialog.Document = dokument;
                dialog.UseEXDialog = true;
                DialogResult wynik = dialog.ShowDialog(this);
                if (wynik == DialogResult.OK)
                {
                    dokument.Print();
                }
                return wynik;
            }
        }

        private void UstawRaport(LocalReport nowy)
        {
            if (this.localReport != null)
            {
                this.localReport.Zmieniono -= Odswiez;
            }
            this.localReport = nowy;
            // The view redraws on each Zmieniono event of the local report, whereas Microsoft's
            // control renders only when RefreshReport is called.
            this.localReport.Zmieniono += Odswiez;
            Odswiez();
        }

        private void Odswiez()
        {
            try
            {
                this.strony.Raport = this.localReport.Raport();
            }
            catch (Exception ex)
            {
                this.strony.Raport = null;
                this.strony.Blad = ex.Message;
            }
            this.strony.Uklad = this.displayMode;
            Uloz();
        }

        /// <summary>Sizes the page panel for the zoom: page width fits the view, else 100 %.</summary>
        private void Uloz()
        {
            RaportTekstowy r = this.strony.Raport;
            float skala = 96f / 72f;
            // Percent always means 100 % here (96 pixels per 72 report points); Microsoft's
            // control scales by its ZoomPercent property instead.
            if (r != null && this.zoomMode != ZoomMode.Percent)
            {
                float dostepne = Math.Max(100, this.przewijanie.ClientSize.Width - 40 - SystemInformation.VerticalScrollBarWidth);
                skala = dostepne / r.Szerokosc;
                if (this.zoomMode == ZoomMode.FullPage)
                {
                    skala = Math.Min(skala, Math.Max(100, this.przewijanie.ClientSize.Height - 20) / r.Wysokosc);
                }
            }
            this.strony.Skala = skala;
            this.strony.Size = this.strony.Rozmiar();
            this.strony.Location = new Point(this.przewijanie.AutoScrollPosition.X, this.przewijanie.AutoScrollPosition.Y);
            this.strony.Invalidate();
        }

        /// <summary>Draws a page's lines and images at the scale (pixels or points per report point).</summary>
        internal static void Rysuj(Graphics g, RaportTekstowy raport, StronaRaportu strona, float skala)
        {
            if (raport.TloTresci != null)
            {
                RysujTlo(g, raport, strona, skala);
            }
            foreach (RaportTekstowy.Polozenie p in raport.Rozmiesc(strona))
            {
                if (p.Linia.Obrazy != null)
                {
                    foreach (ObrazRaportu o in p.Linia.Obrazy)
                    {
                        using (Image obraz = Image.FromStream(new System.IO.MemoryStream(o.Dane)))
                        {
                            RectangleF r = o.Miejsce(p.X + o.X, p.Y, obraz.Width, obraz.Height);
                            g.DrawImage(obraz, r.X * skala, r.Y * skala, r.Width * skala, r.Height * skala);
                        }
                    }
                    continue;
                }
                using (Font f = new Font(FontFamily.GenericSansSerif, Math.Max(1f, p.Linia.Rozmiar * skala), p.Linia.Pogrubiona ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.World))
                {
                    g.DrawString(p.Linia.Tekst, f, Brushes.Black, p.X * skala, p.Y * skala);
                }
            }
        }

        /// <summary>
        /// The body's background image between the page header and footer, at its own size (from
        /// its resolution), repeated from the body's top left corner unless it is NoRepeat.
        /// </summary>
        private static void RysujTlo(Graphics g, RaportTekstowy raport, StronaRaportu strona, float skala)
        {
            using (Image tlo = Image.FromStream(new System.IO.MemoryStream(raport.TloTresci)))
            {
                float gora = raport.Gorny + strona.Naglowek.Sum(l => l.Wysokosc);
                RectangleF tresc = RectangleF.FromLTRB(raport.Lewy, gora, raport.Szerokosc - raport.Prawy, raport.Wysokosc - raport.Dolny - strona.Stopka.Sum(l => l.Wysokosc));
                float szer = tlo.Width * 72f / tlo.HorizontalResolution;
                float wys = tlo.Height * 72f / tlo.VerticalResolution;
                var stan = g.Save();
                g.IntersectClip(new RectangleF(tresc.X * skala, tresc.Y * skala, tresc.Width * skala, tresc.Height * skala));
                for (float y = tresc.Top; y < tresc.Bottom; y += wys)
                {
                    for (float x = tresc.Left; x < tresc.Right; x += szer)
                    {
                        g.DrawImage(tlo, x * skala, y * skala, szer * skala, wys * skala);
                        if (!raport.TloPowtarzane) break;
                    }
                    if (!raport.TloPowtarzane) break;
                }
                g.Restore(stan);
            }
        }

        /// <summary>The pages, one under another, as white sheets.</summary>
        private class PanelStron : Control
        {
            private const int Odstep = 10;

            public RaportTekstowy Raport;
            public string Blad;
            public DisplayMode Uklad;
            public float Skala = 1f;

            public PanelStron()
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            }

            private Size Strona()
            {
                return new Size((int)(Raport.Szerokosc * Skala), (int)(Raport.Wysokosc * Skala));
            }

            public Size Rozmiar()
            {
                if (Raport == null)
                {
                    return new Size(Parent != null ? Parent.ClientSize.Width : 100, 100);
                }
                Size s = Strona();
                return new Size(s.Width + 2 * Odstep, (s.Height + Odstep) * Raport.Strony.Count + Odstep);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(Uklad == DisplayMode.PrintLayout ? Color.DarkGray : Color.White);
                if (Raport == null)
                {
                    if (!string.IsNullOrEmpty(Blad))
                    {
                        e.Graphics.DrawString(Blad, Font, Brushes.Red, 10, 10);
                    }
                    return;
                }
                Size s = Strona();
                for (int i = 0; i < Raport.Strony.Count; i++)
                {
                    Rectangle r = new Rectangle(Odstep, Odstep + i * (s.Height + Odstep), s.Width, s.Height);
                    if (!r.IntersectsWith(e.ClipRectangle))
                    {
                        continue;
                    }
                    e.Graphics.FillRectangle(Brushes.White, r);
                    if (Uklad == DisplayMode.PrintLayout)
                    {
                        e.Graphics.DrawRectangle(Pens.Black, r);
                    }
                    var stan = e.Graphics.Save();
                    e.Graphics.TranslateTransform(r.X, r.Y);
                    ReportViewer.Rysuj(e.Graphics, Raport, Raport.Strony[i], Skala);
                    e.Graphics.Restore(stan);
                }
            }
        }
    }
}
