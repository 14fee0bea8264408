namespace NGridDrawer.Partitions
{
    // Abstract class :
    // describe the cell of the partition grid
    // I.E. a cube that define a level and a column.
    public abstract class PartitionGridElement
    {
        readonly PartitionGrid _grid;

        /// <summary>
        /// Private, so elements can only be made through the constructor that takes a grid.
        /// </summary>
        PartitionGridElement()
        {
        }

        protected PartitionGridElement(PartitionGrid grid) : this()
        {
            _grid = grid;
        }

        public PartitionGrid Grid
        {
            get { return _grid; }
        }
    }
}
