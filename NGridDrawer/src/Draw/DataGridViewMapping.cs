using System.Windows.Forms;

namespace NGridDrawer.Draw
{
    /// <summary>
    /// GridMapping over a DataGridView: row and column keys lead to the grid's own cells.
    /// </summary>
    public class DataGridViewMapping : GridMapping
    {
        private readonly DataGridView _gridView;

        public DataGridViewMapping(DataGridView gridView, int[] rowsMap, int[] columnsMap)
            : base(rowsMap, columnsMap)
        {
            _gridView = gridView;
        }

        public DataGridViewColumn Column(int columnKey)
        {
            return _gridView.Columns[ColumnIndex(columnKey)];
        }

        public DataGridViewCell Cell(int rowKey, int columnKey)
        {
            return _gridView.Rows[RowIndex(rowKey)].Cells[ColumnIndex(columnKey)];
        }
    }
}
