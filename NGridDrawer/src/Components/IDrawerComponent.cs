using System.ComponentModel;
using NGridDrawer.Partitions;

namespace NGridDrawer.Components
{
    /// <summary>
    /// A component holding a drawer, possibly built over the drawer of another component
    /// (Component). Changes, its own and those of the components it wraps, are told through
    /// PropertyChanged.
    /// </summary>
    public interface IDrawerComponent : INotifyPropertyChanged
    {
        IPartitionDrawer Drawer { get; }

        IDrawerComponent Component { get; set; }
    }
}
