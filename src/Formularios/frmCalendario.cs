/*
 * Empty window whose constructor only lays out a 640 by 420 client area.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmCalendario : Form
    {
        public frmCalendario()
        {
            InitializeComponent();
        }
    }
}
