// Stand-in for the mRibbon library's RibbonGallery: a panel laying its items out in columns,
// top to bottom, then left to right, edge to edge (items get no margins).
using System.Windows.Forms;

namespace mRibbon
{
    public class RibbonGallery : FlowLayoutPanel
    {
        public RibbonGallery()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = true;
            BackColor = System.Drawing.Color.Transparent;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.Margin = Padding.Empty;
            base.OnControlAdded(e);
        }
    }
}
