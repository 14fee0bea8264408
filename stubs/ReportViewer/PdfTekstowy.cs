// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer): Render("PDF"). Writes a
// plain PDF of the report's pages: one font (Helvetica, with the letters past ASCII named in
// its encoding), each line at its place; bold lines are drawn with a stroked outline; images as
// RGB image objects (on white, Flate-compressed).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Turns the pages of a RaportTekstowy into PDF bytes, building one content stream per page
    /// from the positions Rozmiesc gives; PDF measures y from the page bottom, so each top-based
    /// position is flipped against the page height. Each character goes through Kod; the code table
    /// it fills is shared by all pages, so one font encoding serves the whole file. Codes from 128
    /// up go to non-ASCII letters in order of first use, and a letter with no glyph name, or one
    /// arriving after 128 codes are taken, prints as '?'. Objects are then numbered: the catalog,
    /// page tree, font and encoding first, then a page and its content for each page (page i is
    /// object 5+2i), then the images. Every object is written as Latin-1, so each character is one
    /// byte and the recorded offsets match the xref table. Obraz draws each picture over white as
    /// 24-bit RGB and wraps the raw Deflate output in a zlib header and an Adler-32 trailer, which
    /// FlateDecode needs.
    /// </summary>
    internal static class PdfTekstowy
    {
        /// <summary>PostScript glyph names of the letters past ASCII that the encoding can hold.</summary>
        private static readonly Dictionary<char, string> Glify = UtworzGlify();

        private static Dictionary<char, string> UtworzGlify()
        {
            Dictionary<char, string> g = new Dictionary<char, string>();
            string latin1 = "space exclamdown cent sterling currency yen brokenbar section dieresis copyright ordfeminine guillemotleft logicalnot hyphen registered macron degree plusminus twosuperior threesuperior acute mu paragraph periodcentered cedilla onesuperior ordmasculine guillemotright onequarter onehalf threequarters questiondown Agrave Aacute Acircumflex Atilde Adieresis Aring AE Ccedilla Egrave Eacute Ecircumflex Edieresis Igrave Iacute Icircumflex Idieresis Eth Ntilde Ograve Oacute Ocircumflex Otilde Odieresis multiply Oslash Ugrave Uacute Ucircumflex Udieresis Yacute Thorn germandbls agrave aacute acircumflex atilde adieresis aring ae ccedilla egrave eacute ecircumflex edieresis igrave iacute icircumflex idieresis eth ntilde ograve oacute ocircumflex otilde odieresis divide oslash ugrave uacute ucircumflex udieresis yacute thorn ydieresis";
            string[] nazwy = latin1.Split(' ');
            for (int i = 0; i < nazwy.Length; i++)
            {
                g[(char)(160 + i)] = nazwy[i];
            }
            string inne = "\u0104 Aogonek \u0105 aogonek \u0106 Cacute \u0107 cacute \u0118 Eogonek \u0119 eogonek \u0141 Lslash \u0142 lslash \u0143 Nacute \u0144 nacute \u015A Sacute \u015B sacute \u0179 Zacute \u017A zacute \u017B Zdotaccent \u017C zdotaccent \u03A9 Omega \u2126 Omega \u03BC mu \u0394 Delta \u2013 endash \u2014 emdash \u2018 quoteleft \u2019 quoteright \u201C quotedblleft \u201D quotedblright \u201E quotedblbase \u2026 ellipsis \u20AC Euro \u2022 bullet \u2264 lessequal \u2265 greaterequal \u221E infinity \u2091 e";
            string[] pary = inne.Split(' ');
            for (int i = 0; i + 1 < pary.Length; i += 2)
            {
                g[pary[i][0]] = pary[i + 1];
            }
            return g;
        }

        /// <summary>The PDF file of the report's pages.</summary>
        internal static byte[] Zapisz(RaportTekstowy raport)
        {
            // Codes 128..255 are given out to the letters past ASCII as they first appear.
            Dictionary<char, int> kody = new Dictionary<char, int>();
            List<string> roznice = new List<string>();
            List<string> tresci = new List<string>();
            // Image objects, and for each page the numbers of its images.
            List<string> obrazy = new List<string>();
            List<List<int>> obrazyStron = new List<List<int>>();
            foreach (StronaRaportu strona in raport.Strony)
            {
                StringBuilder sb = new StringBuilder();
                List<int> obrazyStrony = new List<int>();
                obrazyStron.Add(obrazyStrony);
                foreach (RaportTekstowy.Polozenie p in raport.Rozmiesc(strona))
                {
                    if (p.Linia.Obrazy != null)
                    {
                        foreach (ObrazRaportu o in p.Linia.Obrazy)
                        {
                            int szer, wys;
                            obrazy.Add(Obraz(o.Dane, out szer, out wys));
                            obrazyStrony.Add(obrazy.Count - 1);
                            RectangleF r = o.Miejsce(p.X + o.X, p.Y, szer, wys);
                            sb.Append("q ").Append(L(r.Width)).Append(" 0 0 ").Append(L(r.Height)).Append(' ').Append(L(r.X)).Append(' ').Append(L(raport.Wysokosc - r.Bottom));
                            sb.Append(" cm /Im").Append(obrazy.Count - 1).Append(" Do Q\n");
                        }
                        continue;
                    }
                    if (p.Linia.Tekst.Length == 0)
                    {
                        continue;
                    }
                    float linia = raport.Wysokosc - p.Y - p.Linia.Rozmiar;
                    sb.Append("BT /F1 ").Append(L(p.Linia.Rozmiar)).Append(" Tf ");
                    sb.Append(p.Linia.Pogrubiona ? "2 Tr 0.4 w " : "0 Tr ");
                    sb.Append(L(p.X)).Append(' ').Append(L(linia)).Append(" Td (");
                    foreach (char c in p.Linia.Tekst)
                    {
                        int kod = Kod(c, kody, roznice);
                        if (kod == '(' || kod == ')' || kod == '\\')
                        {
                            sb.Append('\\').Append((char)kod);
                        }
                        else if (kod < 32 || kod > 126)
                        {
                            sb.Append('\\').Append(Convert.ToString(kod, 8).PadLeft(3, '0'));
                        }
                        else
                        {
                            sb.Append((char)kod);
                        }
                    }
                    sb.Append(") Tj ET\n");
                }
                tresci.Add(sb.ToString());
            }

            // Objects: 1 catalog, 2 pages, 3 font, 4 encoding, then a page and its content for each
            // page, then the images.
            List<string> obiekty = new List<string>();
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < tresci.Count; i++)
            {
                kids.Append(5 + 2 * i).Append(" 0 R ");
            }
            obiekty.Add("<< /Type /Catalog /Pages 2 0 R >>");
            obiekty.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + tresci.Count + " >>");
            obiekty.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding 4 0 R >>");
            obiekty.Add("<< /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [128 " + string.Join(" ", roznice) + "] >>");
            for (int i = 0; i < tresci.Count; i++)
            {
                StringBuilder xo = new StringBuilder();
                foreach (int n in obrazyStron[i])
                {
                    xo.Append("/Im").Append(n).Append(' ').Append(5 + 2 * tresci.Count + n).Append(" 0 R ");
                }
                obiekty.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + L(raport.Szerokosc) + " " + L(raport.Wysokosc) + "] /Resources << /Font << /F1 3 0 R >> /XObject << " + xo + ">> >> /Contents " + (6 + 2 * i) + " 0 R >>");
                obiekty.Add("<< /Length " + tresci[i].Length + " >>\nstream\n" + tresci[i] + "endstream");
            }
            obiekty.AddRange(obrazy);

            MemoryStream ms = new MemoryStream();
            Encoding latin = Encoding.GetEncoding(28591);
            List<long> pozycje = new List<long>();
            Action<string> pisz = t => { byte[] b = latin.GetBytes(t); ms.Write(b, 0, b.Length); };
            pisz("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            for (int i = 0; i < obiekty.Count; i++)
            {
                pozycje.Add(ms.Position);
                pisz((i + 1) + " 0 obj\n" + obiekty[i] + "\nendobj\n");
            }
            long xref = ms.Position;
            StringBuilder x = new StringBuilder();
            x.Append("xref\n0 ").Append(obiekty.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (long poz in pozycje)
            {
                x.Append(poz.ToString("D10")).Append(" 00000 n \n");
            }
            x.Append("trailer\n<< /Size ").Append(obiekty.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            pisz(x.ToString());
            return ms.ToArray();
        }

        /// <summary>
        /// An image object of the picture: its pixels drawn on white, RGB, zlib-compressed; the bytes
        /// as Latin-1 letters (one letter a byte), as the file is written.
        /// </summary>
        private static string Obraz(byte[] dane, out int szerokosc, out int wysokosc)
        {
            using (Image obraz = Image.FromStream(new MemoryStream(dane)))
            using (Bitmap bmp = new Bitmap(obraz.Width, obraz.Height, PixelFormat.Format24bppRgb))
            {
                szerokosc = bmp.Width;
                wysokosc = bmp.Height;
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawImage(obraz, 0, 0, szerokosc, wysokosc);
                }
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, szerokosc, wysokosc), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] wiersz = new byte[szerokosc * 3];
                MemoryStream ms = new MemoryStream();
                ms.WriteByte(0x78);
                ms.WriteByte(0x9C);
                uint a = 1, b = 0;
                using (DeflateStream z = new DeflateStream(ms, CompressionMode.Compress, true))
                {
                    for (int y = 0; y < wysokosc; y++)
                    {
                        Marshal.Copy(new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), wiersz, 0, wiersz.Length);
                        for (int x = 0; x < wiersz.Length; x += 3)
                        {
                            // BGR in memory, RGB in the PDF.
                            byte t = wiersz[x];
                            wiersz[x] = wiersz[x + 2];
                            wiersz[x + 2] = t;
                        }
                        foreach (byte c in wiersz)
                        {
                            a = (a + c) % 65521;
                            b = (b + a) % 65521;
                        }
                        z.Write(wiersz, 0, wiersz.Length);
                    }
                }
                bmp.UnlockBits(bd);
                // zlib's Adler-32 check of the pixels.
                uint adler = (b << 16) | a;
                ms.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
                byte[] bajty = ms.ToArray();
                return "<< /Type /XObject /Subtype /Image /Width " + szerokosc + " /Height " + wysokosc + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /FlateDecode /Length " + bajty.Length + " >>\nstream\n"
                    + Encoding.GetEncoding(28591).GetString(bajty) + "\nendstream";
            }
        }

        /// <summary>The byte of a letter in the font's encoding; '?' for a letter it cannot hold.</summary>
        private static int Kod(char c, Dictionary<char, int> kody, List<string> roznice)
        {
            if (c >= 32 && c <= 126)
            {
                return c;
            }
            if (c == '\t')
            {
                return ' ';
            }
            int kod;
            if (kody.TryGetValue(c, out kod))
            {
                return kod;
            }
            string glif;
            if (!Glify.TryGetValue(c, out glif) || roznice.Count >= 128)
            {
                return '?';
            }
            kod = 128 + roznice.Count;
            roznice.Add("/" + glif);
            kody[c] = kod;
            return kod;
        }

        private static string L(float liczba)
        {
            return liczba.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
