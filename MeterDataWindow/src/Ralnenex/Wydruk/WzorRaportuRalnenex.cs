/*
 * Produces the text styles used by the printout and drives one full report build into RDL XML.
 * ZrobStyl maps each EnumStyliTekstu value to a fresh Styl. It sets borders, fonts and alignment,
 * plus colours unless the static BlackAndWhite flag is set, and then SetPadingForTextbox adds
 * padding based on the final alignment. Tworz stores the black-and-white flag and the
 * XmlSerializer in static members, has BudujRaport build the Rdl.Report and serializes it into a
 * MemoryStream. The flag, the serializer and the embedded image list are static, so every instance
 * shares them and they must be set before a build starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalneNex.Wydruk 
{

    /// <summary>
    /// Report template for the Ralnenex printouts; builds text styles and serializes the finished
    /// Rdl.Report built by BudujRaport.
    /// </summary>
    class WzorRaportuRalnenex : WzorRaportuv3
    {
        //lista obrazków wymaganych przez raport. pobierane podczas budowania ca³ej dokumentacji
        internal static List<Rdl.EmbeddedImageType> lista_wewnetrznych_obrazkow = new List<Rdl.EmbeddedImageType>();


        /// <summary>
        /// Zwraca obiekt Styl tworzony na podstawie podanego stylu. Posiada opcje zmiany 
        /// konkretnych parametrów danych styli.
        /// </summary>
        /// <param name="styl_tekstu">Styl, na podstawie którego tworzony jest obiekt Styl.</param>
        /// <returns>obiekt Styl</returns>
        public virtual Styl ZrobStyl(EnumStyliTekstu styl_tekstu)
                {
            // Each call returns a new Styl, so callers such as the table cell builders can change
            // its borders or alignment without affecting other cells. Values with no case below
            // keep the Styl defaults but still pass through SetPadingForTextbox.
            Styl styl = new Styl();
            switch (styl_tekstu)
                    {

                // Header cells get a solid border on all four sides and bold 7 pt text. Colour is
                // only set when BlackAndWhite is false, giving white text on KolorJasnyNiebieski.
                // In black-and-white mode Color and BackgroundColor keep their defaults.
                case EnumStyliTekstu.Naglowek_Naglowek:
                            {
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";

                                styl.FontWeight = "Bold";
                    styl.FontSize = 7;
                                if (!BlackAndWhite)

                                {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;

                                }
                                break;
                }
                // Same frame and size as Naglowek_Naglowek, but with normal weight and no colours.
                case EnumStyliTekstu.Naglowek_Tekst:
                            {
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                styl.FontSize = 7;
                                break;
                }
                case EnumStyliTekstu.Spis_Tresci_Naglowek:
                            {
                                styl.FontWeight = "Bold";
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                break;
                }
                // Only the left and right borders are set here; top and bottom keep the Styl
                // defaults.
                case EnumStyliTekstu.Spis_Tresci_Details:

                    {

                        styl.Obramowanie_left = "Solid";

                        styl.Obramowanie_right = "Solid";
                    }
                    break;
                case EnumStyliTekstu.Tabela_Details:
                            {
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                // PaddingLeft starts at 3 here, and SetPadingForTextbox may add to
                                // it after the switch.
                                styl.PaddingLeft = 3;
                                if (!BlackAndWhite)
                                {
                        // The report engine evaluates this per row. A row whose R00_Warnings holds
                        // any text, e.g. of length 5, gets KolorWarning, and an empty one gets
                        // TextColor. In black-and-white mode none of these three expressions are
                        // set.
                        styl.Color = $"=IIf(Len(Fields!R00_Warnings.Value)>0,\"{StaleRaportu.KolorWarning}\",\"{StaleRaportu.TextColor}\")";

                        // Same order as the colour line above: the first branch (warnings present)
                        // takes FontStyleWarning and the else branch takes FontStyle.
                        styl.FontStyle = $"=IIf(Len(Fields!R00_Warnings.Value)>0,\"{StaleRaportu.FontStyleWarning}\",\"{StaleRaportu.FontStyle}\")";

                        // Same branch order as FontStyle: warnings present gives FontWeightWarning,
                        // none gives FontWeight.
                        styl.FontWeight = $"=IIf(Len(Fields!R00_Warnings.Value)>0,\"{StaleRaportu.FontWeightWarning}\",\"{StaleRaportu.FontWeight}\")";

                    }
                    break;
                }
                case EnumStyliTekstu.Tabela_Osoby:
                            {
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                // Centred both ways. The Center alignment also makes
                                // SetPadingForTextbox add padding on all four sides.
                                styl.VerticalAlign = "Middle";
                                styl.TextAlign = "Center";
                                break;
                }
                case EnumStyliTekstu.Uwagi_Tabela_Details:
                            {
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                break;
                }
                case EnumStyliTekstu.Uwagi_Tekst_Pod_Tabela:
                            {
                                // Small 6 pt italic text with no borders set.
                                styl.FontSize = 6;
                                styl.FontStyle = "Italic";
                                break;
                }
                case EnumStyliTekstu.Tabela_DetailsTitle:
                {
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";

                    // Bold and Center apply to rows whose R00_RowType has "0" as its third
                    // character; Normal and Left apply to all other rows.
                    string fontweight_1 = "Bold";
                    string fontweight_2 = "Normal";

                    string textAlign_1 = "Center";
                    string textAlign_2 = "Left";

                    // Example: R00_RowType "TM0A" gives Mid(...,3,1) = "0", so the row is bold and
                    // centred, while "TM1A" gives "1", so it is normal and left-aligned. The
                    // TextAlign expression starts with "=IIF", so SetPadingForTextbox adds only
                    // left padding, whichever way the expression evaluates.
                    styl.FontWeight = $"=IIF(Mid(Fields!R00_RowType.Value,3,1)=\"0\",\"{fontweight_1}\",\"{fontweight_2}\")";
                    styl.TextAlign = $"=IIF(Mid(Fields!R00_RowType.Value,3,1)=\"0\",\"{textAlign_1}\",\"{textAlign_2}\")";

                    break;

                }

                // Column header cells are bold, centred and framed, and coloured like the other
                // headers unless BlackAndWhite is set.
                case EnumStyliTekstu.Tabela_Header:

                            {
                                styl.FontWeight = "Bold";
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                styl.TextAlign = "Center";
                                if (!BlackAndWhite)
                                {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;

                                }
                                break;
                }
                // Differs from Tabela_Header only by the 14 pt size; the BIG variant below uses 24
                // pt.
                case EnumStyliTekstu.Title_Rectangle_Header:
                            {
                                styl.FontWeight = "Bold";
                    styl.FontSize = 14;
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                styl.TextAlign = "Center";
                                if (!BlackAndWhite)
                                {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;

                                }
                                break;
                }
                case EnumStyliTekstu.Title_Rectangle_Header_BIG:
                            {
                                styl.FontWeight = "Bold";
                    styl.FontSize = 24;
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                styl.TextAlign = "Center";
                                if (!BlackAndWhite)
                                {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;

                                }
                                break;
                }
                // Bold 8 pt, framed and centred, with no colour in either mode.
                case EnumStyliTekstu.Title_Rectangle_Details:
                            {
                                styl.FontWeight = "Bold";
                    styl.FontSize = 8;
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                    styl.TextAlign = "Center";
                    break;
                }
                // Borders are set to "None" explicitly rather than left at their defaults, with 12
                // pt normal centred text.
                case EnumStyliTekstu.Text_Bez_Ramki:
                {
                    styl.FontWeight = "Normal";
                    styl.FontSize = 12;
                    styl.Obramowanie_top = "None";
                    styl.Obramowanie_bottom = "None";
                    styl.Obramowanie_left = "None";
                    styl.Obramowanie_right = "None";
                    styl.TextAlign = "Center";
                    break;
                }
                // Matches Title_Rectangle_Header_BIG except that no colours are applied in either
                // mode.
                case EnumStyliTekstu.Title_Rectangle_NrRaportu:
                            {
                                styl.FontWeight = "Bold";
                    styl.FontSize = 24;
                                styl.Obramowanie_top = "Solid";
                                styl.Obramowanie_bottom = "Solid";
                                styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";

                                styl.TextAlign = "Center";
                                break;
                }
                // Neither of these two 8 pt styles sets borders; they differ only in weight.
                case EnumStyliTekstu.Title_Tabela_Details_Title:
                {
                    styl.FontWeight = "Bold";
                    styl.FontSize = 8;
                    break;
                }
                case EnumStyliTekstu.Title_Tabela_Details:
                {
                    styl.FontSize = 8;
                    break;
                }

                // Matches Naglowek_Naglowek: bold, framed, 7 pt, and coloured unless BlackAndWhite
                // is set.
                case EnumStyliTekstu.Legenda_Header:
                            {
                                styl.FontWeight = "Bold";
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";

                                if (!BlackAndWhite)
                                {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;

                                }
                                styl.FontSize = 7;
                                break;
                }
                // Side borders only, with zero vertical padding. SetPadingForTextbox adds top and
                // bottom padding only for Center alignment.
                case EnumStyliTekstu.Legenda_Details:
                            {
                                styl.Obramowanie_top = "None";
                                styl.Obramowanie_bottom = "None";
                    styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";
                                styl.PaddingTop = 0;
                                styl.PaddingBottom = 0;
                                styl.FontSize = 6;
                                break;
                }
                // Every border is set to None.
                case EnumStyliTekstu.Schemat_Obrazek:
                            {
                                styl.Obramowanie_top = "None";
                                styl.Obramowanie_bottom = "None";
                                styl.Obramowanie_left = "None";
                                styl.Obramowanie_right = "None";
                                styl.FontSize = 10;
                                break;
                }
                // A framed box aligned left and top with padding 4 on each side. After the switch,
                // the Left alignment adds PadingTextConst to PaddingLeft only; if the constant
                // were 2, left padding would become 6 and the other sides would stay 4.
                case EnumStyliTekstu.InfoTextRectangle:

                    {
                                styl.FontSize = 8;

                                styl.Obramowanie_top = "Solid";
                                styl.Obramowanie_bottom = "Solid";
                                styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";

                                styl.TextAlign = "Left";

                                styl.VerticalAlign = "Top";
                                styl.PaddingBottom = 4;
                                styl.PaddingLeft = 4;
                                styl.PaddingRight = 4;
                                styl.PaddingTop = 4;
                                break;
                }
                case EnumStyliTekstu.CheckBox_Kolumna:
                            {
                                // The check box column draws its field text in the Wingdings 2
                                // font, centred in a framed cell.
                                styl.FontFamily = "Wingdings 2";

                                styl.Obramowanie_top = "Solid";
                                styl.Obramowanie_bottom = "Solid";
                                styl.Obramowanie_left = "Solid";
                                styl.Obramowanie_right = "Solid";


                                styl.TextAlign = "Center";
                                break;
                }
                
                // Borders and padding of 20 on every side. The text and all four border colours
                // are White regardless of BlackAndWhite, so the frame reserves space while being
                // drawn in white.
                case EnumStyliTekstu.Rectangle_InvisibleBorders:
                {
                        styl.Obramowanie_top = "Solid";
                        styl.Obramowanie_bottom = "Solid";
                        styl.Obramowanie_left = "Solid";
                        styl.Obramowanie_right = "Solid";

                        styl.Obramowanie_szerokosc_bottom = 20;
                    styl.Obramowanie_szerokosc_left = 20;
                    styl.Obramowanie_szerokosc_right = 20;
                        styl.Obramowanie_szerokosc_top = 20;



                        styl.PaddingBottom = 20;
                    styl.PaddingLeft = 20;
                    styl.PaddingRight = 20;
                        styl.PaddingTop = 20;

                        styl.Color = "White";
                        styl.KolorObramowania_bottom = "White";
                        styl.KolorObramowania_left = "White";
                        styl.KolorObramowania_right = "White";
                        styl.KolorObramowania_top = "White";
                    }
                    break;
                }
            // Runs for every style after the case-specific values. Padding set in a case is
            // therefore a base, to which PadingTextConst is added according to the final
            // TextAlign.
            SetPadingForTextbox(styl, PadingTextConst);
            return styl;
        }

        /// <summary>
        /// Adds size to the padding on the side the alignment points to. Left adds to the left,
        /// Right to the right, Center to all four sides, and an expression beginning "=IIF" to the
        /// left only. Text larger than 14 pt that is Left or Right aligned gets size added a second
        /// time on that side; e.g. size 2, Left and 16 pt raise PaddingLeft by 4 in total. Padding
        /// is computed once here, so changing TextAlign on the returned Styl later does not move
        /// it.
        /// </summary>
        private void SetPadingForTextbox(Styl styl, int size)
        {
            if (styl.TextAlign == "Left")
            {
                styl.PaddingLeft += size;
            }
            else if (styl.TextAlign == "Right")
            {
                styl.PaddingRight += size;
            }
            else if (styl.TextAlign == "Center")
            {
                styl.PaddingRight += size;
                styl.PaddingBottom += size;
                styl.PaddingLeft += size;
                styl.PaddingTop += size;
            }
            else if (styl.TextAlign.StartsWith("=IIF"))
            {
                styl.PaddingLeft += size;
            }

            if (styl.FontSize > 14)
            {
                if (styl.TextAlign == "Left")
                {
                    styl.PaddingLeft += size;
                }
                if (styl.TextAlign == "Right")
                {
                    styl.PaddingRight += size;
                }
            }
        }


        /// <summary>
        /// Tworzy dokument w postaci MemoryStream, który powstał na podstawie dynamicznie stworzonego obiektu klasy
        /// </summary>
        /// <param name="_serializer">Obiekt, którego otrzymujemy na podstawie klasy Rdl.Report i XmlSerializer</param>
        /// <param name="orientacja">Orientacja generuowanego dokumentu</param>
        public static MemoryStream Tworz(XmlSerializer _serializer, EnumOrientacja orientacja, bool _BlackAndWhite)
        {
            // Created before the try so it can be returned once the report is written; on the null
            // and exception paths it is dropped.
            MemoryStream stmP = new MemoryStream();
            try
            {
                WzorRaportuRalnenex wzor = new WzorRaportuRalnenex();
                // ZrobStyl reads BlackAndWhite, so it is set before BudujRaport runs. Both static
                // values stay in effect for later builds until Tworz sets them again.
                BlackAndWhite = _BlackAndWhite;
                WzorRaportuv3.serializer = _serializer;
                Rdl.Report r = wzor.BudujRaport(orientacja);
                if (r != null)
                {
                    // Writes the report XML into stmP and leaves the stream positioned at its end,
                    // so a reader has to rewind it before reading.
                    serializer.Serialize(stmP, r);
                }
                else
                {
                    // A null report yields null rather than an empty stream.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception during building or serialization is logged in full,
                // Application.Exit is called and null is returned to the caller.
                Logger.WriteError(ex.ToString());
                Application.Exit();
                return null;
            }

            return stmP;
        }
    }
}
