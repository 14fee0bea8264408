/*
 * Component that plugs the native drawer into the shared drawer-component base: when the base asks
 * for a controller for a grid, it builds a DataGridViewNativeDrawer over that grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NGridDrawer.Draw;

namespace NGridDrawer.Components
{
    public class DataGridViewNativeDrawerComponent : DataGridViewAbstractDrawerComponent
    {
        public DataGridViewNativeDrawerComponent()
        {
        }

        public DataGridViewNativeDrawerComponent(IContainer container) : base(container)
        {
        }

        protected override DataGridViewAbstractDrawer InitializeController(DataGridView gridView)
        {
            return new DataGridViewNativeDrawer(gridView);
        }
    }
}
