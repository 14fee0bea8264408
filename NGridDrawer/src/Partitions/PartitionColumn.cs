namespace NGridDrawer.Partitions
{
    // Class : Partition Column
    // Column is a group of grid columns all ref to the same 'x' position in the partition,
    // the twin of PartitionLevel on the x axis.
    public class PartitionColumn : PartitionGridElement
    {
        readonly int _firstColumn;
        readonly int _lastColumn;
        readonly float _width;

        /// <summary>
        /// Columns are zero-based and inclusive at both ends; ordinal is this column's position in
        /// the grid.
        /// </summary>
        public PartitionColumn(PartitionGrid grid, int ordinal, int firstColumn, int lastColumn, float width) : base(grid)
        {
            Ordinal = ordinal;
            _firstColumn = firstColumn;
            _lastColumn = lastColumn;
            _width = width;
        }

        public int FirstColumn
        {
            get { return _firstColumn; }
        }

        public int LastColumn
        {
            get { return _lastColumn; }
        }

        public float Width
        {
            get { return _width; }
        }

        public int Ordinal { get; private set; }
    }
}
