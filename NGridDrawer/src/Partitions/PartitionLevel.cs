namespace NGridDrawer.Partitions
{
    // Class : Partition Level 
    // Level is a group of column all ref to the same 'y' position in the partition. 
    // Then a partition can be constituate by so many level as required. Each level 
    // have the consistent number of columns,then 'row_max' can be null or empty. 
    public class PartitionLevel : PartitionGridElement
    {
        readonly int _firstRow;
        readonly float _height;
        readonly int _lastRow;

        /// <summary>
        /// Rows are zero-based and inclusive at both ends; ordinal is this level's position in the
        /// grid.
        /// </summary>
        public PartitionLevel(PartitionGrid grid, int ordinal, int firstRow, int lastRow, float height) : base(grid)
        {
            Ordinal = ordinal;
            _firstRow = firstRow;
            _lastRow = lastRow;
            _height = height;
        }

        public int FirstRow
        {
            get { return _firstRow; }
        }

        public int LastRow
        {
            get { return _lastRow; }
        }

        public float Height
        {
            get { return _height; }
        }

        public int RowsCount
        {
            // Adds 1 because both ends are inclusive: rows 2..4 count as 3.
            get { return 1 + LastRow - FirstRow; }
        }

        public int Ordinal { get; private set; }
    }
}
