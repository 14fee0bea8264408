/*
 * Empty popup form on RibbonPopup that only runs its designer setup.
 */
using System.Windows.Forms;
using mRibbon;

namespace RalneNex
{
    public partial class frmPopUp : RibbonPopup
    {
        public frmPopUp()
        {
            InitializeComponent();
        }
    }
}
