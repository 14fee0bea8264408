using NGridDrawer.Partitions;

namespace NGridDrawer.Draw
{
    /// <summary>
    /// Settings of a grid drawer; the components copy them onto the drawer they build.
    /// </summary>
    public interface IPropertiesDrawer
    {
        bool MustCenterHorizontally { get; set; }
        bool MustCenterVertically { get; set; }
        bool MustFitColumnsToBounds { get; set; }
        bool MustPrintSelectedColumns { get; set; }
        bool MustPrintSelectedRows { get; set; }
        PartitionOrder PrintOrder { get; set; }
    }
}
