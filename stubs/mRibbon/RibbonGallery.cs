// Stand-in for the mRibbon library's RibbonGallery: a panel laying its items out in columns,
// top to bottom, then left to right.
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
    }
}
