/*
 * Builds the shared text styles and the entry point that turns a report template into serialized
 * RDL XML. ZrobStyl picks borders, fonts, alignment and colours for one EnumStyliTekstu value. It
 * then passes the style through SetUserStyleSettings, which maps it to a ReportStyleType and
 * applies the black-and-white setting. Finally it passes the style through SetPadingForTextbox,
 * which widens the padding according to the alignment. Tworz sets the static BlackAndWhite and
 * serializer before it calls BudujRaport, because styling reads BlackAndWhite during the build.
 * lista_wewnetrznych_obrazkow is static, so every template instance and subclass shares one list
 * of embedded images.
 */
namespace RalneNex.Wydruk {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Subclasses reuse ZrobStyl for their cells and inherit the CreateBody override, which takes
    /// the demo switch from Program.demo.
    /// </summary>
    internal class WzorRaportuRalneNex : WzorRaportuv3 {
        /// <summary>
        /// Being static, this is one list for every instance and subclass. Pages add images to it,
        /// and the page template reads it when it emits the embedded images.
        /// WzorStronyRalneNex.Tworz clears it before each page, so images from an earlier page
        /// don't reach the next one.
        /// </summary>
        public static List<Rdl.EmbeddedImageType> lista_wewnetrznych_obrazkow = new List<Rdl.EmbeddedImageType>();

        public WzorRaportuRalneNex() {
        }

        /// <summary>
        /// In demo mode the body's background is the embedded "demo" image, which the pages of
        /// this protocol add to their embedded images.
        /// </summary>
        protected override Rdl.BodyType CreateBody() {
            return CreateBody(Program.demo);
        }

        /// <summary>
        /// Each call starts from a new Styl, so a caller can change the result, as the header-image
        /// cell does with its borders, without touching other cells. Values with no case in this
        /// switch, such as Informacje_Dodatkowe_Details, keep the default Styl but still go through
        /// the user-style mapping and the padding step.
        /// </summary>
        public virtual Styl ZrobStyl(EnumStyliTekstu styl_tekstu) {
            Styl styl = new Styl();
            switch (styl_tekstu) {
                case EnumStyliTekstu.Naglowek_Naglowek:
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.FontWeight = "Bold";
                    styl.FontSize = 7;
                    // Header colours are set only in colour mode; in black-and-white this style
                    // sets no text or background colour.
                    if (!BlackAndWhite) {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;
                    }
                    break;
                case EnumStyliTekstu.Naglowek_Tekst:
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.FontSize = 7;
                    break;
                case EnumStyliTekstu.Spis_Tresci_Naglowek:
                    styl.FontWeight = "Bold";
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    break;
                case EnumStyliTekstu.Spis_Tresci_Details:
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    break;
                case EnumStyliTekstu.Tabela_Details:
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.PaddingLeft = 3;
                    if (!BlackAndWhite) {
                        // The colour is an RDL expression evaluated per row, not a fixed value:
                        // when the row's R00_Warnings field has any text the warning colour is
                        // used, otherwise the normal text colour. In black-and-white mode none of
                        // the three expressions is set, so this style gives warning rows no colour
                        // or font emphasis.
                        styl.Color = "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + StaleRaportu.KolorWarning + "\",\"" + StaleRaportu.TextColor + "\")";
                        // The order here matches the colour line above: a non-empty
                        // warning picks StaleRaportu.FontStyleWarning, an empty one picks
                        // FontStyle. Swapping either pair changes which rows stand out.
                        styl.FontStyle = "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + StaleRaportu.FontStyleWarning + "\",\"" + StaleRaportu.FontStyle + "\")";
                        styl.FontWeight = "=IIf(Len(Fields!R00_Warnings.Value)>0,\"" + StaleRaportu.FontWeightWarning + "\",\"" + StaleRaportu.FontWeight + "\")";
                    }
                    break;
                case EnumStyliTekstu.Tabela_Osoby:
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.VerticalAlign = "Middle";
                    styl.TextAlign = "Center";
                    break;
                case EnumStyliTekstu.Uwagi_Tabela_Details:
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    break;
                case EnumStyliTekstu.Uwagi_Tekst_Pod_Tabela:
                    styl.FontSize = 6;
                    styl.FontStyle = "Italic";
                    break;
                case EnumStyliTekstu.Tabela_DetailsTitle:
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    string pogrubienie = "Bold";
                    string normalny = "Normal";
                    string wysrodkowany = "Center";
                    string doLewej = "Left";
                    // Weight and alignment are per-row expressions on the third character of
                    // R00_RowType. For a value like "AB0", Mid returns "0", so the row is bold and
                    // centred; for "AB1" it is normal and left-aligned. Because the TextAlign
                    // expression begins with "=IIF", SetPadingForTextbox gives it left padding.
                    styl.FontWeight = "=IIF(Mid(Fields!R00_RowType.Value,3,1)=\"0\",\"" + pogrubienie + "\",\"" + normalny + "\")";
                    styl.TextAlign = "=IIF(Mid(Fields!R00_RowType.Value,3,1)=\"0\",\"" + wysrodkowany + "\",\"" + doLewej + "\")";
                    break;
                case EnumStyliTekstu.Tabela_Header:
                    styl.FontWeight = "Bold";
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.TextAlign = "Center";
                    if (!BlackAndWhite) {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;
                    }
                    break;
                case EnumStyliTekstu.Title_Rectangle_Header:
                    styl.FontWeight = "Bold";
                    styl.FontSize = 14;
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.TextAlign = "Center";
                    if (!BlackAndWhite) {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;
                    }
                    break;
                case EnumStyliTekstu.Title_Rectangle_Header_BIG:
                    styl.FontWeight = "Bold";
                    styl.FontSize = 24;
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.TextAlign = "Center";
                    if (!BlackAndWhite) {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;
                    }
                    break;
                case EnumStyliTekstu.Title_Rectangle_Details:
                    styl.FontWeight = "Bold";
                    styl.FontSize = 8;
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.TextAlign = "Center";
                    break;
                // Borders are set explicitly to "None" here, whereas styles such as
                // Title_Tabela_Details simply leave the border properties unset.
                case EnumStyliTekstu.Text_Bez_Ramki:
                    styl.FontWeight = "Normal";
                    styl.FontSize = 12;
                    styl.Obramowanie_top = "None";
                    styl.Obramowanie_bottom = "None";
                    styl.Obramowanie_left = "None";
                    styl.Obramowanie_right = "None";
                    styl.TextAlign = "Center";
                    break;
                case EnumStyliTekstu.Title_Rectangle_NrRaportu:
                    styl.FontWeight = "Bold";
                    styl.FontSize = 24;
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.TextAlign = "Center";
                    break;
                case EnumStyliTekstu.Title_Tabela_Details_Title:
                    styl.FontWeight = "Bold";
                    styl.FontSize = 8;
                    break;
                case EnumStyliTekstu.Title_Tabela_Details:
                    styl.FontSize = 8;
                    break;
                case EnumStyliTekstu.Legenda_Header:
                    styl.FontWeight = "Bold";
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    if (!BlackAndWhite) {
                        styl.Color = "White";
                        styl.BackgroundColor = StaleRaportu.KolorJasnyNiebieski;
                    }
                    styl.FontSize = 7;
                    break;
                // Only the sides are framed and the vertical padding is zeroed, so consecutive
                // legend rows stack without gaps or lines between them.
                case EnumStyliTekstu.Legenda_Details:
                    styl.Obramowanie_top = "None";
                    styl.Obramowanie_bottom = "None";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.PaddingTop = 0;
                    styl.PaddingBottom = 0;
                    styl.FontSize = 6;
                    break;
                case EnumStyliTekstu.Schemat_Obrazek:
                    styl.Obramowanie_top = "None";
                    styl.Obramowanie_bottom = "None";
                    styl.Obramowanie_left = "None";
                    styl.Obramowanie_right = "None";
                    styl.FontSize = 10;
                    break;
                case EnumStyliTekstu.InfoTextRectangle:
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
                // Wingdings 2 is a symbol font. The same font is set again in SetUserStyleSettings
                // after the table-details user style is applied.
                case EnumStyliTekstu.CheckBox_Kolumna:
                    styl.FontFamily = "Wingdings 2";
                    styl.Obramowanie_top = "Solid";
                    styl.Obramowanie_bottom = "Solid";
                    styl.Obramowanie_left = "Solid";
                    styl.Obramowanie_right = "Solid";
                    styl.TextAlign = "Center";
                    break;
                // Borders and text are white, borders are 20 wide and padding is 20 on every side.
                // Color is set here without the BlackAndWhite check that the header styles use.
                case EnumStyliTekstu.Rectangle_InvisibleBorders:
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
                    break;
            }
            // The user-style mapping runs before the padding step, and PadingTextConst is added on
            // top of any padding set in the switch above.
            SetUserStyleSettings(styl, styl_tekstu);
            SetPadingForTextbox(styl, PadingTextConst);
            return styl;
        }

        /// <summary>
        /// Maps a text style to a ReportStyleType, passes the style to ReportStyle.GetStyle, and
        /// then applies the black-and-white adjustment. Several text styles share one type; for
        /// example Text_Bez_Ramki, Schemat_Obrazek and Tabela_Osoby all use ReportStyleOwner.
        /// Title_Tabela_Details_Title and Rectangle_InvisibleBorders have no case here, so they get
        /// only the black-and-white step.
        /// </summary>
        private void SetUserStyleSettings(Styl styl, EnumStyliTekstu styl_tekstu) {
            switch (styl_tekstu) {
                case EnumStyliTekstu.Title_Rectangle_Header:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleHeader2, styl);
                    break;
                case EnumStyliTekstu.Text_Bez_Ramki:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleOwner, styl);
                    break;
                case EnumStyliTekstu.Title_Rectangle_NrRaportu:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTitle, styl);
                    break;
                case EnumStyliTekstu.Naglowek_Naglowek:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleHeader3, styl);
                    break;
                case EnumStyliTekstu.Naglowek_Tekst:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleInformacionText, styl);
                    break;
                case EnumStyliTekstu.Uwagi_Tekst_Pod_Tabela:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleMiniText, styl);
                    break;
                case EnumStyliTekstu.Tabela_Details:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTableDetails, styl);
                    break;
                case EnumStyliTekstu.Title_Rectangle_Header_BIG:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleHeader1, styl);
                    break;
                case EnumStyliTekstu.Legenda_Header:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleHeader4, styl);
                    break;
                case EnumStyliTekstu.Title_Tabela_Details:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTitleText, styl);
                    break;
                case EnumStyliTekstu.Tabela_Header:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTableHeader, styl);
                    break;
                case EnumStyliTekstu.Tabela_DetailsTitle:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTableTitle, styl);
                    break;
                case EnumStyliTekstu.Uwagi_Tabela_Details:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTableText, styl);
                    break;
                case EnumStyliTekstu.InfoTextRectangle:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleOpinion, styl);
                    break;
                case EnumStyliTekstu.Title_Rectangle_Details:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleConditions, styl);
                    break;
                // The font is set after GetStyle so that the checkbox column ends with Wingdings 2
                // rather than any font the table-details style carries.
                case EnumStyliTekstu.CheckBox_Kolumna:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTableDetails, styl);
                    styl.FontFamily = "Wingdings 2";
                    break;
                case EnumStyliTekstu.Legenda_Details:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleInformacionText, styl);
                    break;
                case EnumStyliTekstu.Schemat_Obrazek:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleOwner, styl);
                    break;
                case EnumStyliTekstu.Tabela_Osoby:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleOwner, styl);
                    break;
                case EnumStyliTekstu.Informacje_Dodatkowe_Details:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleInformacionText, styl);
                    break;
                case EnumStyliTekstu.Spis_Tresci_Naglowek:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTableHeader, styl);
                    break;
                case EnumStyliTekstu.Spis_Tresci_Details:
                    styl = ReportStyle.GetStyle(ReportStyleType.ReportStyleTableText, styl);
                    break;
            }
            // This runs for every text style, whether or not it matched a case above.
            ReportStyle.SetStyleForBlackAndWhite(styl, BlackAndWhite);
        }

        /// <summary>
        /// Adds size to padding according to alignment. Left adds to the left side, Right to the
        /// right side, Center to all four sides, and an alignment expression starting with "=IIF"
        /// (case-sensitive) to the left side only. With size 2, a Center style gets +2 on each
        /// side. A Left style with FontSize 24 gets +2 and then +2 again on the left, 4 in all,
        /// because fonts above 14 get a second pass for Left and Right only.
        /// </summary>
        private void SetPadingForTextbox(Styl styl, int size) {
            if (styl.TextAlign == "Left") {
                styl.PaddingLeft += size;
            }
            else if (styl.TextAlign == "Right") {
                styl.PaddingRight += size;
            }
            else if (styl.TextAlign == "Center") {
                styl.PaddingRight += size;
                styl.PaddingBottom += size;
                styl.PaddingLeft += size;
                styl.PaddingTop += size;
            }
            else if (styl.TextAlign.StartsWith("=IIF")) {
                styl.PaddingLeft += size;
            }
            if (styl.FontSize > 14) {
                if (styl.TextAlign == "Left") {
                    styl.PaddingLeft += size;
                }
                if (styl.TextAlign == "Right") {
                    styl.PaddingRight += size;
                }
            }
        }

        /// <summary>
        /// Builds one report with this template and serializes it into a new MemoryStream, which is
        /// left positioned after the written XML. It returns null when BudujRaport gives no report.
        /// Any exception is logged as text, the Windows Forms application is told to exit, and null
        /// is returned.
        /// </summary>
        public static MemoryStream Tworz(XmlSerializer _serializer, EnumOrientacja orientacja, bool _BlackAndWhite) {
            MemoryStream strumien = new MemoryStream();
            try {
                WzorRaportuRalneNex wzor = new WzorRaportuRalneNex();
                // BlackAndWhite and serializer are static, so they must be set before BudujRaport,
                // which styles cells through ZrobStyl. They stay set for later builds until they
                // are overwritten.
                BlackAndWhite = _BlackAndWhite;
                serializer = _serializer;
                Rdl.Report raport = wzor.BudujRaport(orientacja);
                if (raport != null) {
                    serializer.Serialize(strumien, raport);
                }
                else {
                    return null;
                }
            }
            catch (Exception exc) {
                Logger.WriteError(exc.ToString());
                System.Windows.Forms.Application.Exit();
                return null;
            }
            return strumien;
        }
    }
}
