/*
 * Adapts the annotated grid drawer to a DataGridView, turning cell ToolTipText into printed
 * comment blocks. While the base drawer paginates, it raises RowRequestedBlock, and the handler
 * here gathers one comment for each commented cell in the partition column's column range, stacked
 * vertically. ElementDrawing is hooked to mark each commented cell with a small red corner
 * triangle.
 */
using System.Drawing;
using NGridDrawer.Partitions;
using NGridDrawer.Report;
using NGridDrawer.Report.Layout;
using System.Windows.Forms;

namespace NGridDrawer.Draw
{
    public class DataGridViewAnnotatedDrawer : GridAnnotatedDrawer
    {
        private DataGridViewAbstractDrawer _drawer;

        public DataGridViewAnnotatedDrawer(DataGridViewAbstractDrawer drawer)
            : base(drawer)
        {
            Drawer = drawer;
            ElementDrawing += dataGridViewAnnotatedDrawer_ElementDrawing;
            RowRequestedBlock += dataGridViewAnnotatedDrawer_RowRequestedBlock;
        }

        public DataGridViewAbstractDrawer Drawer
        {
            get { return _drawer; }
            set { _drawer = value; }
        }

        private void dataGridViewAnnotatedDrawer_RowRequestedBlock(object sender, RowRequestedBlockEventArgs e)
        {
            e.AttachedToRow = buildCommentBlock(e);
        }

        private IBlock buildCommentBlock(RowRequestedBlockEventArgs e)
        {
            var column = e.PartitionColumn;
            var internalBlock = new BlockLayoutVertical();

            // The range is inclusive at both ends, so a partition column spanning columns 2 to 4
            // checks three cells.
            for (int columnIndex = column.FirstColumn; columnIndex <= column.LastColumn; columnIndex++)
            {
                var cell = Drawer.Mapping.Cell(e.RowIndex, columnIndex);
                if (!string.IsNullOrEmpty(cell.ToolTipText))
                    internalBlock.AddBlock(new BlockComment(cell.ToolTipText, e.RowIndex, columnIndex));
            }

            // Returning null rather than an empty layout tells the base drawer that no block
            // belongs to this row, so no extra height is reserved for it.
            return internalBlock.IsEmpty ? null : internalBlock;
        }

        private static void dataGridViewAnnotatedDrawer_ElementDrawing(object sender, ElementDrawnEventArgs e)
        {
            // Any sender that is not a DataGridViewCell is ignored.
            var cell = sender as DataGridViewCell;

            if (cell != null)
            {
                if (!string.IsNullOrEmpty(cell.ToolTipText))
                {
                    var top = e.Bounds.Y;
                    var right = e.Bounds.Right;
                    // Right triangle with 5-unit legs filling the top-right corner of the cell
                    // bounds.
                    var points = new[]
                                     {
                                         new PointF(right - 5, top),
                                         new PointF(right, top),
                                         new PointF(right, top + 5)
                                     };
                    e.Graphic.FillPolygon(new SolidBrush(Color.Red), points);
                }
            }
        }
    }
}
