using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NGridDrawer.Partitions;

namespace NGridDrawer.Draw
{
    /// <summary>
    /// Draws a DataGridView element by element (one printed page each). The rows and columns to
    /// print are picked through Mapping, cut into a PartitionGrid by the clip sizes, and each
    /// element is drawn with the column headers on top. How one cell looks is left to the
    /// subclasses.
    /// </summary>
    public abstract class DataGridViewAbstractDrawer : IPartitionDrawer, IPropertiesDrawer
    {
        private readonly DataGridView _gridView;
        private DataGridViewMapping _mapping;
        // Row heights of the last partition; null when the grid changed since.
        private float[] _rowsHeight;
        private float _columnScale = 1f;
        private bool _mustCenterHorizontally;
        private bool _mustCenterVertically;
        private bool _mustFitColumnsToBounds;
        private bool _mustPrintSelectedColumns;
        private bool _mustPrintSelectedRows;
        private PartitionOrder _printOrder;
        private EventHandler<ElementDrawnEventArgs> _ElementDrawing;
        private EventHandler<ElementDrawnEventArgs> _ElementDrawn;

        protected DataGridViewAbstractDrawer(DataGridView gridView)
        {
            _gridView = gridView;
            // Any change of the printed rows or columns makes the mapping stale.
            gridView.DataBindingComplete += gridView_Changed;
            gridView.RowsAdded += gridView_Changed;
            gridView.RowsRemoved += gridView_Changed;
            gridView.RowStateChanged += gridView_Changed;
            gridView.ColumnAdded += gridView_Changed;
            gridView.ColumnRemoved += gridView_Changed;
            gridView.ColumnStateChanged += gridView_Changed;
            gridView.ColumnDisplayIndexChanged += gridView_Changed;
        }

        public DataGridView GridView
        {
            get { return _gridView; }
        }

        /// <summary>
        /// Row keys are the printed rows (visible, not the new row, selected when
        /// MustPrintSelectedRows), column keys the printed columns in display order.
        /// </summary>
        public DataGridViewMapping Mapping
        {
            get
            {
                if (_mapping == null) _mapping = buildMapping();
                return _mapping;
            }
        }

        #region IPropertiesDrawer

        public bool MustCenterHorizontally
        {
            get { return _mustCenterHorizontally; }
            set { _mustCenterHorizontally = value; }
        }

        public bool MustCenterVertically
        {
            get { return _mustCenterVertically; }
            set { _mustCenterVertically = value; }
        }

        /// <summary>
        /// Scales the columns so that they all take the first clip width.
        /// </summary>
        public bool MustFitColumnsToBounds
        {
            get { return _mustFitColumnsToBounds; }
            set { _mustFitColumnsToBounds = value; }
        }

        public bool MustPrintSelectedColumns
        {
            get { return _mustPrintSelectedColumns; }
            set
            {
                _mustPrintSelectedColumns = value;
                gridView_Changed(this, EventArgs.Empty);
            }
        }

        public bool MustPrintSelectedRows
        {
            get { return _mustPrintSelectedRows; }
            set
            {
                _mustPrintSelectedRows = value;
                gridView_Changed(this, EventArgs.Empty);
            }
        }

        public PartitionOrder PrintOrder
        {
            get { return _printOrder; }
            set { _printOrder = value; }
        }

        #endregion

        #region IPartitionDrawer

        public int RowCount
        {
            get { return Mapping.RowCount; }
        }

        public int ColumnCount
        {
            get { return Mapping.ColumnCount; }
        }

        /// <summary>
        /// The grid's header height, or more when a header text needs it; 0 with the headers
        /// hidden. Rounded up to whole units, like every height here, so sums of heights stay exact.
        /// </summary>
        public float GetHeaderHeight(Graphics graphic)
        {
            if (!GridView.ColumnHeadersVisible) return 0f;

            float height = GridView.ColumnHeadersHeight;
            var style = headerStyle();
            for (int columnKey = 0; columnKey < ColumnCount; columnKey++)
                height = Math.Max(height, textHeight(graphic, Mapping.Column(columnKey).HeaderText, style, ColumnWidth(graphic, columnKey)));

            return (float)Math.Ceiling(height);
        }

        /// <summary>
        /// The row's height in the grid, or more when a cell's text, wrapped to the printed column
        /// width, needs it.
        /// </summary>
        public float RowHeight(Graphics graphic, int rowKey)
        {
            if (_rowsHeight != null) return _rowsHeight[rowKey];

            float height = GridView.Rows[Mapping.RowIndex(rowKey)].Height;
            for (int columnKey = 0; columnKey < ColumnCount; columnKey++)
            {
                var cell = Mapping.Cell(rowKey, columnKey);
                height = Math.Max(height, textHeight(graphic, CellText(cell), cell.InheritedStyle, ColumnWidth(graphic, columnKey)));
            }

            return (float)Math.Ceiling(height);
        }

        public float ColumnWidth(Graphics graphic, int columnKey)
        {
            // Rounded down, so fitted columns never sum past the clip width.
            return (float)Math.Floor(Mapping.Column(columnKey).Width * _columnScale);
        }

        /// <summary>
        /// The column headers are repeated on every element, so each clip height less the header
        /// is left for the rows.
        /// </summary>
        public PartitionGrid BuildPartition(Graphics graphic, float[] clipHeights, float[] clipWidths)
        {
            gridView_Changed(this, EventArgs.Empty);

            _columnScale = 1f;
            if (MustFitColumnsToBounds)
            {
                float total = 0f;
                for (int columnKey = 0; columnKey < ColumnCount; columnKey++)
                    total += Mapping.Column(columnKey).Width;
                if (total > 0f) _columnScale = clipWidths[0] / total;
            }

            var columnsWidth = new float[ColumnCount];
            for (int columnKey = 0; columnKey < columnsWidth.Length; columnKey++)
                columnsWidth[columnKey] = ColumnWidth(graphic, columnKey);

            var rowsHeight = new float[RowCount];
            for (int rowKey = 0; rowKey < rowsHeight.Length; rowKey++)
                rowsHeight[rowKey] = RowHeight(graphic, rowKey);
            _rowsHeight = rowsHeight;

            var headerHeight = GetHeaderHeight(graphic);
            var levelsHeight = new float[clipHeights.Length];
            for (int i = 0; i < clipHeights.Length; i++)
                levelsHeight[i] = clipHeights[i] - headerHeight;

            return new PartitionGrid(rowsHeight, columnsWidth, PrintOrder, levelsHeight, clipWidths);
        }

        /// <summary>
        /// Draws the header cells and the rows of one element from the clip's top-left corner,
        /// centred in the clip when asked.
        /// </summary>
        public void Paint(Graphics graphic, RectangleF clipBounds, PartitionElement element)
        {
            var column = element.Column;
            var level = element.Level;
            var headerHeight = GetHeaderHeight(graphic);
            var location = clipBounds.Location;

            if (MustCenterHorizontally && column.Width < clipBounds.Width)
                location.X += (clipBounds.Width - column.Width) / 2;
            if (MustCenterVertically && headerHeight + level.Height < clipBounds.Height)
                location.Y += (clipBounds.Height - headerHeight - level.Height) / 2;

            float x;
            float y = location.Y;
            if (headerHeight > 0)
            {
                x = location.X;
                for (int columnKey = column.FirstColumn; columnKey <= column.LastColumn; columnKey++)
                {
                    var gridColumn = Mapping.Column(columnKey);
                    var bounds = new RectangleF(x, y, ColumnWidth(graphic, columnKey), headerHeight);
                    drawElement(graphic, bounds, gridColumn.HeaderCell, gridColumn.HeaderText, headerStyle());
                    x += bounds.Width;
                }
                y += headerHeight;
            }

            for (int rowKey = level.FirstRow; rowKey <= level.LastRow; rowKey++)
            {
                var height = RowHeight(graphic, rowKey);
                x = location.X;
                for (int columnKey = column.FirstColumn; columnKey <= column.LastColumn; columnKey++)
                {
                    var cell = Mapping.Cell(rowKey, columnKey);
                    var bounds = new RectangleF(x, y, ColumnWidth(graphic, columnKey), height);
                    drawElement(graphic, bounds, cell, CellText(cell), cell.InheritedStyle);
                    x += bounds.Width;
                }
                y += height;
            }
        }

        public event EventHandler<ElementDrawnEventArgs> ElementDrawing
        {
            add { _ElementDrawing += value; }
            remove { _ElementDrawing -= value; }
        }

        public event EventHandler<ElementDrawnEventArgs> ElementDrawn
        {
            add { _ElementDrawn += value; }
            remove { _ElementDrawn -= value; }
        }

        #endregion

        #region Drawing of one cell

        /// <summary>
        /// Fills the cell's background.
        /// </summary>
        protected abstract void DrawBackground(Graphics graphic, RectangleF bounds, DataGridViewCellStyle style);

        /// <summary>
        /// Draws the cell's text and border.
        /// </summary>
        protected abstract void DrawContent(Graphics graphic, RectangleF bounds, string text, DataGridViewCellStyle style);

        /// <summary>
        /// The text the grid shows in the cell.
        /// </summary>
        protected static string CellText(DataGridViewCell cell)
        {
            var value = cell.FormattedValue;
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Maps a cell's alignment and wrap mode to a StringFormat.
        /// </summary>
        protected static StringFormat CellFormat(DataGridViewCellStyle style)
        {
            var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter };
            if (style.WrapMode != DataGridViewTriState.True) format.FormatFlags |= StringFormatFlags.NoWrap;

            switch (style.Alignment)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    format.Alignment = StringAlignment.Center;
                    break;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    format.Alignment = StringAlignment.Far;
                    break;
            }
            switch (style.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.TopRight:
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                case DataGridViewContentAlignment.BottomCenter:
                case DataGridViewContentAlignment.BottomRight:
                    format.LineAlignment = StringAlignment.Far;
                    break;
                default:
                    format.LineAlignment = StringAlignment.Center;
                    break;
            }
            return format;
        }

        /// <summary>
        /// The cell's font, or the grid's when the style has none.
        /// </summary>
        protected Font CellFont(DataGridViewCellStyle style)
        {
            return style.Font ?? GridView.Font;
        }

        /// <summary>
        /// The bounds less the cell's padding: where its text goes.
        /// </summary>
        protected static RectangleF TextBounds(RectangleF bounds, DataGridViewCellStyle style)
        {
            var padding = style.Padding;
            return new RectangleF(bounds.X + padding.Left + 1, bounds.Y + padding.Top + 1,
                                  Math.Max(bounds.Width - padding.Horizontal - 2, 1f),
                                  Math.Max(bounds.Height - padding.Vertical - 2, 1f));
        }

        private void drawElement(Graphics graphic, RectangleF bounds, object element, string text, DataGridViewCellStyle style)
        {
            DrawBackground(graphic, bounds, style);
            if (_ElementDrawing != null) _ElementDrawing(element, new ElementDrawnEventArgs(graphic, bounds));
            DrawContent(graphic, bounds, text, style);
            if (_ElementDrawn != null) _ElementDrawn(element, new ElementDrawnEventArgs(graphic, bounds));
        }

        private float textHeight(Graphics graphic, string text, DataGridViewCellStyle style, float width)
        {
            if (string.IsNullOrEmpty(text)) return 0f;

            var textWidth = TextBounds(new RectangleF(0, 0, width, 0), style).Width;
            var size = graphic.MeasureString(text, CellFont(style), new SizeF(textWidth, float.MaxValue), CellFormat(style));
            return size.Height + style.Padding.Vertical + 2;
        }

        private DataGridViewCellStyle headerStyle()
        {
            var style = new DataGridViewCellStyle(GridView.DefaultCellStyle);
            style.ApplyStyle(GridView.ColumnHeadersDefaultCellStyle);
            return style;
        }

        #endregion

        private DataGridViewMapping buildMapping()
        {
            var rows = new List<int>();
            foreach (DataGridViewRow row in GridView.Rows)
            {
                if (!row.Visible || row.IsNewRow) continue;
                if (MustPrintSelectedRows && !row.Selected) continue;
                rows.Add(row.Index);
            }

            var columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in GridView.Columns)
            {
                if (!column.Visible) continue;
                if (MustPrintSelectedColumns && !column.Selected) continue;
                columns.Add(column);
            }
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            var columnsMap = new int[columns.Count];
            for (int i = 0; i < columnsMap.Length; i++)
                columnsMap[i] = columns[i].Index;

            return new DataGridViewMapping(GridView, rows.ToArray(), columnsMap);
        }

        private void gridView_Changed(object sender, EventArgs e)
        {
            _mapping = null;
            _rowsHeight = null;
        }
    }
}
