// Stand-in for the mRibbon library's RibbonTab: a TabPage of RibbonControl painted with the
// ribbon's background gradient.
using System.Drawing;
using System.Windows.Forms;

namespace mRibbon
{
    public class RibbonTab : TabPage
    {
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            RibbonPanel.MalujTlo(e.Graphics, ClientRectangle);
        }
    }
}
