namespace NGridDrawer.Partitions
{
    /// <summary>
    /// Order in which the cells of a PartitionGrid are walked (and so printed).
    /// </summary>
    public enum PartitionOrder
    {
        /// <summary>
        /// All columns of a level first, then the next level (over, then down).
        /// </summary>
        OrderByLevelFirst,
        /// <summary>
        /// All levels of a column first, then the next column (down, then over).
        /// </summary>
        OrderByColumnFirst
    }
}
