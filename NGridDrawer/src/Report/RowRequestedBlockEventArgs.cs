using System;
using NGridDrawer.Partitions;
using NGridDrawer.Report.Layout;

namespace NGridDrawer.Report
{
    /// <summary>
    /// Asks for a block to print beneath a row, within one partition column. A handler sets
    /// AttachedToRow; left null, nothing is attached.
    /// </summary>
    public class RowRequestedBlockEventArgs : EventArgs
    {
        private readonly PartitionColumn _partitionColumn;
        private readonly int _rowIndex;
        private IBlock _attachedToRow;

        public RowRequestedBlockEventArgs(PartitionColumn partitionColumn, int rowIndex)
        {
            _partitionColumn = partitionColumn;
            _rowIndex = rowIndex;
        }

        public PartitionColumn PartitionColumn
        {
            get { return _partitionColumn; }
        }

        public int RowIndex
        {
            get { return _rowIndex; }
        }

        public IBlock AttachedToRow
        {
            get { return _attachedToRow; }
            set { _attachedToRow = value; }
        }
    }
}
