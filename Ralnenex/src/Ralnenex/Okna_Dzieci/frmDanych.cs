/*
 * An empty form whose TopMost flag OknoEditUwagi toggles.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    public partial class frmDanych : Form
    {
        public frmDanych()
        {
            InitializeComponent();
        }
    }
}
