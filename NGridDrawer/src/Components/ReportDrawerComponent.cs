using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using NGridDrawer.Partitions;
using NGridDrawer.Report.Layout;

namespace NGridDrawer.Components
{
    /// <summary>
    /// Prints the drawer of Component as a report on a PrintDocument: the Title on the first sheet,
    /// the Header on top and the Footer at the bottom of every sheet, and between them one
    /// element of the drawer's partition per sheet, inside GridPadding.
    /// </summary>
    [ToolboxBitmap(typeof(PrintDocument), "PrintDocument.bmp")]
    public class ReportDrawerComponent : DrawerComponent
    {
        private PrintDocument _document;
        private bool _managePrinting;
        private IBlock _title;
        private IBlock _header;
        private IBlock _footer;
        private Padding _gridPadding;

        // Printing session: null between two print jobs.
        private PartitionDrawer _printer;
        private bool _hasGrid;
        private int _sheetNumber;
        private int _sheetsCount;

        #region Ctor

        public ReportDrawerComponent()
        {
            PropertyChanged += reportDrawerComponent_PropertyChanged;
        }

        public ReportDrawerComponent(IContainer container) : base(container)
        {
            PropertyChanged += reportDrawerComponent_PropertyChanged;
        }

        #endregion

        #region Properties

        public IBlock Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public IBlock Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public IBlock Footer
        {
            get { return _footer; }
            set { _footer = value; }
        }

        /// <summary>
        /// Space kept around the grid, between the header and the footer.
        /// </summary>
        public Padding GridPadding
        {
            get { return _gridPadding; }
            set { _gridPadding = value; }
        }

        public PrintDocument Document
        {
            get { return _document; }
            set
            {
                if (_document == value) return;
                attachDocument(false);
                _document = value;
                attachDocument(true);
            }
        }

        /// <summary>
        /// When set, the component prints the Document's pages itself (it handles its BeginPrint
        /// and PrintPage).
        /// </summary>
        public bool ManagePrinting
        {
            get { return _managePrinting; }
            set
            {
                if (_managePrinting == value) return;
                attachDocument(false);
                _managePrinting = value;
                attachDocument(true);
            }
        }

        #endregion

        #region Printing

        /// <summary>
        /// Starts a new print job; the partition is built on its first page, when a Graphics is
        /// known.
        /// </summary>
        private void beginPrint()
        {
            _printer = null;
            _sheetNumber = 0;
        }

        /// <summary>
        /// Draws the next sheet in the margins given and returns whether sheets are left.
        /// </summary>
        private bool printPage(Graphics graphic, RectangleF bounds)
        {
            var codes = new Dictionary<TemplateCode, string>();
            var titleHeight = blockHeight(Title, graphic, bounds.Size);
            var headerHeight = blockHeight(Header, graphic, bounds.Size);
            var footerHeight = blockHeight(Footer, graphic, bounds.Size);

            if (_printer == null)
            {
                // The first sheet also holds the title; the other sheets all get the second height.
                var space = bounds.Height - headerHeight - footerHeight - GridPadding.Vertical;
                var clipHeights = new[] { space - titleHeight, space };
                var clipWidths = new[] { bounds.Width - GridPadding.Horizontal };

                _printer = new PartitionDrawer(Drawer);
                _hasGrid = Drawer != null && Drawer.RowCount > 0 && Drawer.ColumnCount > 0
                           && _printer.InitializeSession(graphic, clipHeights, clipWidths);
                _sheetsCount = _hasGrid ? _printer.PartitionCount : 1;
                _sheetNumber = 0;
            }

            _sheetNumber++;
            codes[TemplateCode.SheetNumber] = _sheetNumber.ToString(CultureInfo.CurrentCulture);
            codes[TemplateCode.SheetsCount] = _sheetsCount.ToString(CultureInfo.CurrentCulture);

            var top = bounds.Top;
            if (_sheetNumber == 1 && Title != null)
            {
                Title.Draw(graphic, codes, new RectangleF(bounds.Left, top, bounds.Width, titleHeight));
                top += titleHeight;
            }
            if (Header != null)
            {
                Header.Draw(graphic, codes, new RectangleF(bounds.Left, top, bounds.Width, headerHeight));
                top += headerHeight;
            }
            if (Footer != null)
            {
                // The footer keeps its own width, at the right of the sheet.
                var footerWidth = Math.Min(Footer.GetSize(graphic, bounds.Size).Width, bounds.Width);
                Footer.Draw(graphic, codes, new RectangleF(bounds.Right - footerWidth, bounds.Bottom - footerHeight, footerWidth, footerHeight));
            }

            var gridBounds = new RectangleF(bounds.Left + GridPadding.Left, top + GridPadding.Top,
                                            bounds.Width - GridPadding.Horizontal,
                                            bounds.Bottom - footerHeight - GridPadding.Bottom - top - GridPadding.Top);

            var hasMorePages = _hasGrid && _printer.Paint(graphic, gridBounds);
            if (!hasMorePages) _printer = null;
            return hasMorePages;
        }

        private static float blockHeight(IBlock block, Graphics graphic, SizeF clipSize)
        {
            return block == null ? 0f : (float)Math.Ceiling(block.GetSize(graphic, clipSize).Height);
        }

        private void attachDocument(bool attach)
        {
            if (Document == null || !ManagePrinting) return;

            if (attach)
            {
                Document.BeginPrint += document_BeginPrint;
                Document.PrintPage += document_PrintPage;
            }
            else
            {
                Document.BeginPrint -= document_BeginPrint;
                Document.PrintPage -= document_PrintPage;
            }
        }

        private void document_BeginPrint(object sender, PrintEventArgs e)
        {
            beginPrint();
        }

        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // On a printer: hundredths of an inch, as its Display unit, given as scaled points, so
            // that Mono's printer graphics place text and lines alike.
            RectangleF bounds = e.MarginBounds;
            if (!((PrintDocument)sender).PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.PageScale = 0.72f;
                // Mono's printer graphics then draw in whole points: the margins (hundredths of
                // an inch) go in points, or the right-hand columns fall off the sheet.
                if (Type.GetType("Mono.Runtime") != null)
                    bounds = new RectangleF(bounds.X * 0.72f, bounds.Y * 0.72f, bounds.Width * 0.72f, bounds.Height * 0.72f);
            }
            e.HasMorePages = printPage(e.Graphics, bounds);
        }

        #endregion

        /// <summary>
        /// The drawer printed is the one of Component, followed when it changes.
        /// </summary>
        private void reportDrawerComponent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ReferenceEquals(sender, this) && e.PropertyName == "Drawer") return;
            if (e.PropertyName != "Drawer" && e.PropertyName != "Component") return;

            Drawer = Component == null ? null : Component.Drawer;
        }
    }
}
