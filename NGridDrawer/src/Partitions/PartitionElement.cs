/*
 * Identifies one printable piece of a partition grid as the crossing of a level, which spans rows,
 * and a partition column, which spans columns. The ordinal comes from the grid at construction,
 * and the column, level and size are read back from the grid on demand.
 */
using System.Drawing;

namespace NGridDrawer.Partitions
{
    public class PartitionElement : PartitionGridElement
    {
        private readonly int _columnId;
        private readonly int _levelId;
        private readonly int _ordinal;
        private SizeF _size;

        public PartitionElement(PartitionGrid grid, int levelId, int columnId) : base(grid)
        {
            _ordinal = grid.GetPartitionOrdinal(levelId, columnId);
            _levelId = levelId;
            _columnId = columnId;
        }

        public int Ordinal
        {
            get { return _ordinal; }
        }

        public int ColumnId
        {
            get { return _columnId; }
        }

        public int LevelId
        {
            get { return _levelId; }
        }

        public PartitionColumn Column
        {
            get { return Grid.PartitionColumn(ColumnId); }
        }

        public PartitionLevel Level
        {
            get { return Grid.PartitionLevel(LevelId); }
        }

        public SizeF Size
        {
            get
            {
                // SizeF.Empty doubles as the not-yet-computed marker, so a piece whose width and
                // height are both zero is recomputed on every read.
                if (_size.Equals(SizeF.Empty))
                {
                    // Cached after the first read; later width or height changes in the grid are
                    // not picked up.
                    _size = new SizeF(Column.Width, Level.Height);
                }

                return _size;
            }
        }
    }
}
