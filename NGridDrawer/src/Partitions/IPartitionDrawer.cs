using System;
using System.Drawing;

namespace NGridDrawer.Partitions
{
    /// <summary>
    /// A drawer that cuts its content into a PartitionGrid and paints one element of it at a time
    /// (one printed page per element).
    /// </summary>
    public interface IPartitionDrawer
    {
        bool MustCenterHorizontally { get; set; }
        bool MustCenterVertically { get; set; }
        PartitionOrder PrintOrder { get; set; }

        /// <summary>
        /// Number of rows and columns to draw (keys 0..Count-1).
        /// </summary>
        int RowCount { get; }
        int ColumnCount { get; }

        /// <summary>
        /// Height of the header row repeated on top of every element.
        /// </summary>
        float GetHeaderHeight(Graphics graphic);
        float RowHeight(Graphics graphic, int rowKey);
        float ColumnWidth(Graphics graphic, int columnKey);

        /// <summary>
        /// Cuts the rows and columns by the clip sizes (one entry per page, the last reused). A clip
        /// height holds the header row too.
        /// </summary>
        PartitionGrid BuildPartition(Graphics graphic, float[] clipHeights, float[] clipWidths);

        void Paint(Graphics graphic, RectangleF clipBounds, PartitionElement element);

        event EventHandler<ElementDrawnEventArgs> ElementDrawing;
        event EventHandler<ElementDrawnEventArgs> ElementDrawn;
    }
}
