/*
 * Decorates another partition drawer so that rows can carry extra blocks, such as comments,
 * printed beneath the grid on each page. BuildPartition first lets the wrapped drawer split the
 * grid, then raises RowRequestedBlock for every row and partition column, stores the returned
 * blocks keyed by column ordinal and row, and re-splits the rows so each page fits both the rows
 * and their blocks. Paint draws the wrapped drawer's output and stacks the stored blocks for the
 * page's rows below it, so BuildPartition must run before Paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NGridDrawer.Partitions;
using NGridDrawer.Report.Layout;

namespace NGridDrawer.Report
{
    public class GridAnnotatedDrawer : IPartitionDrawer
    {
        /// <summary>
        /// Blocks found during the last BuildPartition, one entry for each partition column and row
        /// that received a block.
        /// </summary>
        private readonly Dictionary<BlockIndexedByPartitionColumn, IBlock> _attachedToRows;
        private EventHandler<ElementDrawnEventArgs> _ElementDrawing;
        private EventHandler<ElementDrawnEventArgs> _ElementDrawn;
        private EventHandler<RowRequestedBlockEventArgs> _RowRequestedBlock;
        private IPartitionDrawer _decoratedDrawer;

        public GridAnnotatedDrawer(IPartitionDrawer drawer)
        {
            DecoratedDrawer = drawer;
            _attachedToRows = new Dictionary<BlockIndexedByPartitionColumn, IBlock>();
        }

        private IPartitionDrawer decoratedDrawer
        {
            get { return _decoratedDrawer; }
            set { _decoratedDrawer = value; }
        }

        protected Dictionary<BlockIndexedByPartitionColumn, IBlock> AttachedToRows
        {
            get { return _attachedToRows; }
        }

        /// <summary>
        /// Moving the event subscriptions along with the drawer keeps a replaced drawer from still
        /// forwarding its element events through this decorator.
        /// </summary>
        public IPartitionDrawer DecoratedDrawer
        {
            get { return decoratedDrawer; }
            set
            {
                if (decoratedDrawer != value)
                {
                    if (decoratedDrawer != null)
                    {
                        decoratedDrawer.ElementDrawn -= onElementDrawed;
                        decoratedDrawer.ElementDrawing -= onElementDrawing;
                    }

                    decoratedDrawer = value;

                    if (decoratedDrawer != null)
                    {
                        decoratedDrawer.ElementDrawn += onElementDrawed;
                        decoratedDrawer.ElementDrawing += onElementDrawing;
                    }
                }

                decoratedDrawer = value;
            }
        }

        /// <summary>
        /// The wrapped drawer paints the piece first; the annotation area then starts below the
        /// header and the level's row height and keeps the piece's width, and each block stored for
        /// a row in the level is drawn there, pushing the next one down by its measured height.
        /// </summary>
        public void Paint(Graphics graphic, RectangleF clipBounds, PartitionElement element)
        {
            DecoratedDrawer.Paint(graphic, clipBounds, element);
            var rotateSpace = DecoratedDrawer.GetHeaderHeight(graphic) + element.Level.Height;
            var elementRect = new RectangleF(clipBounds.Location, new SizeF(element.Size.Width, clipBounds.Height));
            elementRect.Y += rotateSpace;
            elementRect.Height -= rotateSpace;

            // One key object is reused as a probe by changing RowIndex; this works because
            // equality and hashing read the current field values.
            var blockRequester = new BlockIndexedByPartitionColumn(element.Column.Ordinal);

            for (var row = element.Level.FirstRow; row <= element.Level.LastRow; row++)
            {
                blockRequester.RowIndex = row;
                if (!AttachedToRows.ContainsKey(blockRequester))
                    continue;

                var annotation = AttachedToRows[blockRequester];
                annotation.Draw(graphic, null, elementRect);
                elementRect.Y += annotation.GetSize(graphic, elementRect.Size).Height;
            }
        }

        public bool MustCenterHorizontally
        {
            get { return DecoratedDrawer.MustCenterHorizontally; }
            set { DecoratedDrawer.MustCenterHorizontally = value; }
        }

        public bool MustCenterVertically
        {
            get { return DecoratedDrawer.MustCenterVertically; }
            set { DecoratedDrawer.MustCenterVertically = value; }
        }

        public PartitionOrder PrintOrder
        {
            get { return DecoratedDrawer.PrintOrder; }
            set { DecoratedDrawer.PrintOrder = value; }
        }

        public int RowCount
        {
            get { return DecoratedDrawer.RowCount; }
        }

        public int ColumnCount
        {
            get { return DecoratedDrawer.ColumnCount; }
        }

        public float GetHeaderHeight(Graphics graphic)
        {
            return DecoratedDrawer.GetHeaderHeight(graphic);
        }

        public float RowHeight(Graphics graphic, int rowKey)
        {
            return DecoratedDrawer.RowHeight(graphic, rowKey);
        }

        public float ColumnWidth(Graphics graphic, int columnKey)
        {
            return DecoratedDrawer.ColumnWidth(graphic, columnKey);
        }

        /// <summary>
        /// Height sums only native row heights, which is what the rebuilt partition needs per page,
        /// while localHeight adds the attached blocks to decide where a page ends. Example with
        /// header 20, page height 100, rows of 15 and a 30-high block on row 1: localHeight goes
        /// 35, 80, 95, then row 3 would reach 110, so the page takes rows 0 to 2 and records 45.
        /// </summary>
        public PartitionGrid BuildPartition(Graphics graphic, float[] clipHeights, float[] clipWidths)
        {
            var incompletePartition = DecoratedDrawer.BuildPartition(graphic, clipHeights, clipWidths);

            // Clearing first matters because Dictionary.Add throws on a key left from a previous
            // build.
            AttachedToRows.Clear();
            var heights = new List<float>(clipHeights.Length);
            var rowKey = 0;
            var clipKey = 0;

            var compositeSize = new SizeF(clipWidths[0], clipHeights[clipKey]);
            // attachedRowHeight holds the full height, row plus tallest block, of the next row not
            // yet placed.
            var attachedRowHeight = initializeRowAttach(graphic, incompletePartition, compositeSize, rowKey);

            float height;
            float localHeight;

            do
            {
                height = GetHeaderHeight(graphic);
                localHeight = height;

                // As a do-while, the inner loop places at least one row per page even if that row
                // and its blocks exceed the page height, so the outer loop always advances.
                do
                {
                    height += RowHeight(graphic, rowKey);
                    localHeight += attachedRowHeight;

                    if (++rowKey < RowCount)
                        attachedRowHeight = initializeRowAttach(graphic, incompletePartition, compositeSize, rowKey);
                } while (rowKey < RowCount && localHeight + attachedRowHeight <= compositeSize.Height);

                // Entries are inserted at the front and reversed afterwards, which leaves them in
                // page order.
                heights.Insert(0, height - GetHeaderHeight(graphic));

                // Past the last clip height, the last one keeps being used; blocks are always
                // measured against the first clip width.
                if (++clipKey < clipHeights.Length)
                    compositeSize = new SizeF(clipWidths[0], clipHeights[clipKey]);
            } while (rowKey < DecoratedDrawer.RowCount);

            heights.Reverse();
            return incompletePartition.BuildPartition(heights.ToArray(), clipWidths);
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

        public event EventHandler<RowRequestedBlockEventArgs> RowRequestedBlock
        {
            add { _RowRequestedBlock += value; }
            remove { _RowRequestedBlock -= value; }
        }

        /// <summary>
        /// Raised with this decorator as sender, whereas the forwarded element events keep the
        /// wrapped drawer's sender so handlers can inspect the cell.
        /// </summary>
        private void onRowRequestedBlock(RowRequestedBlockEventArgs e)
        {
            if (_RowRequestedBlock != null) _RowRequestedBlock(this, e);
        }

        private void onElementDrawed(object sender, ElementDrawnEventArgs e)
        {
            if (_ElementDrawn != null) _ElementDrawn(sender, e);
        }

        private void onElementDrawing(object sender, ElementDrawnEventArgs e)
        {
            if (_ElementDrawing != null) _ElementDrawing(sender, e);
        }

        /// <summary>
        /// Raises RowRequestedBlock once for each partition column of this row, stores every block
        /// returned, and returns the native row height plus the tallest block's height;
        /// float.MinValue marks the case where no handler attached a block, which returns the
        /// native height alone.
        /// </summary>
        private float initializeRowAttach(Graphics graphic, PartitionGrid partition, SizeF clipSize, int rowKey)
        {
            float rowHeight = float.MinValue;

            for (int column = 0; column < partition.PartitionColumnCount; column++)
            {
                var currentColumn = partition.PartitionColumn(column);
                var eventArgs = new RowRequestedBlockEventArgs(currentColumn, rowKey);
                onRowRequestedBlock(eventArgs);
                if (eventArgs.AttachedToRow != null)
                {
                    var attached = new BlockIndexedByPartitionColumn(currentColumn.Ordinal, rowKey);
                    AttachedToRows.Add(attached, eventArgs.AttachedToRow);
                    rowHeight = Math.Max(eventArgs.AttachedToRow.GetSize(graphic, clipSize).Height, rowHeight);
                }
            }

            return rowHeight == float.MinValue ? RowHeight(graphic, rowKey) : rowHeight + RowHeight(graphic, rowKey);
        }

        /// <summary>
        /// Dictionary key pairing a partition column ordinal with a row key; value equality lets a
        /// fresh or reused instance find an entry added earlier.
        /// </summary>
        protected class BlockIndexedByPartitionColumn : IEquatable<BlockIndexedByPartitionColumn>
        {
            private int _rowIndex;
            private int _partitionColumnId;

            public BlockIndexedByPartitionColumn(int partitionColumnId)
            {
                PartitionColumnId = partitionColumnId;
            }

            public BlockIndexedByPartitionColumn(int partitionColumnId, int rowIndex) : this(partitionColumnId)
            {
                RowIndex = rowIndex;
            }

            public int RowIndex
            {
                get { return _rowIndex; }
                set { _rowIndex = value; }
            }

            public int PartitionColumnId
            {
                get { return _partitionColumnId; }
                set { _partitionColumnId = value; }
            }

            public bool Equals(BlockIndexedByPartitionColumn other)
            {
                if (ReferenceEquals(null, other)) return false;
                if (ReferenceEquals(this, other)) return true;
                return other.RowIndex == RowIndex && other.PartitionColumnId == PartitionColumnId;
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                // Requires an exact type match, so an instance of a derived type never equals this
                // one.
                if (obj.GetType() != typeof (BlockIndexedByPartitionColumn)) return false;
                return Equals((BlockIndexedByPartitionColumn) obj);
            }

            public override int GetHashCode()
            {
                // Example: row 2, column 1 gives 794 ^ 1 = 795.
                return (RowIndex*397) ^ PartitionColumnId;
            }
        }
    }
}
