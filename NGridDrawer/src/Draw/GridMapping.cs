/*
 * Translates zero-based row and column keys into indices through two lookup arrays, whose lengths
 * give the counts.
 */
namespace NGridDrawer.Draw
{
    public class GridMapping
    {
        private int[] _rowsMap;
        private int[] _columnsMap;

        /// <summary>
        /// The arrays are stored by reference, so later changes the caller makes to them alter the
        /// mapping.
        /// </summary>
        public GridMapping(int[] rowsMap, int[] columnsMap)
        {
            this.rowsMap = rowsMap;
            this.columnsMap = columnsMap;
        }

        private int[] rowsMap
        {
            get { return _rowsMap; }
            set { _rowsMap = value; }
        }

        private int[] columnsMap
        {
            get { return _columnsMap; }
            set { _columnsMap = value; }
        }

        public int RowCount
        {
            get { return rowsMap.Length; }
        }

        public int ColumnCount
        {
            get { return columnsMap.Length; }
        }

        /// <summary>
        /// Example: with rowsMap {3, 0, 1}, RowIndex(0) returns 3; a key outside 0..RowCount-1
        /// throws IndexOutOfRangeException.
        /// </summary>
        public int RowIndex(int rowKey)
        {
            return rowsMap[rowKey];
        }

        public int ColumnIndex(int columnKey)
        {
            return columnsMap[columnKey];
        }
    }
}
