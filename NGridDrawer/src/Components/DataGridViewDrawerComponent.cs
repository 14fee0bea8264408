using System.ComponentModel;
using System.Windows.Forms;
using NGridDrawer.Draw;

namespace NGridDrawer.Components
{
    public class DataGridViewDrawerComponent : DataGridViewAbstractDrawerComponent
    {
        public DataGridViewDrawerComponent()
        {
        }

        public DataGridViewDrawerComponent(IContainer container) : base(container)
        {
        }

        /// <summary>
        /// Supplies the plain (black on white) drawer for the grid view this component is bound to.
        /// </summary>
        protected override DataGridViewAbstractDrawer InitializeController(DataGridView gridView)
        {
            return new DataGridViewDrawer(gridView);
        }
    }
}
