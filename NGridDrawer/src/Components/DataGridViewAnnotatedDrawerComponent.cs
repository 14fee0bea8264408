using System.ComponentModel;
using NGridDrawer.Draw;

namespace NGridDrawer.Components
{
    /// <summary>
    /// Wraps the grid drawer of Component (a DataGridView drawer component) in a
    /// DataGridViewAnnotatedDrawer, which prints the cells' tooltips as comments beneath the rows.
    /// </summary>
    public class DataGridViewAnnotatedDrawerComponent : DrawerComponent
    {
        public DataGridViewAnnotatedDrawerComponent()
        {
            PropertyChanged += dataGridViewAnnotatedDrawerComponent_PropertyChanged;
        }

        public DataGridViewAnnotatedDrawerComponent(IContainer container) : base(container)
        {
            PropertyChanged += dataGridViewAnnotatedDrawerComponent_PropertyChanged;
        }

        /// <summary>
        /// Rebuilds the drawer when the wrapped component or its drawer changes; a wrapped drawer
        /// that isn't a DataGridView drawer leaves none.
        /// </summary>
        private void dataGridViewAnnotatedDrawerComponent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ReferenceEquals(sender, this) && e.PropertyName == "Drawer") return;
            if (e.PropertyName != "Drawer" && e.PropertyName != "Component") return;

            var inner = Component == null ? null : Component.Drawer as DataGridViewAbstractDrawer;
            var current = Drawer as DataGridViewAnnotatedDrawer;
            if (current != null && current.Drawer == inner) return;

            Drawer = inner == null ? null : new DataGridViewAnnotatedDrawer(inner);
        }
    }
}
