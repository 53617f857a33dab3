/*
 * Opens a blank 640 by 420 form titled Camiones, nothing more.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmCamiones : Form
    {
        public frmCamiones()
        {
            InitializeComponent();
        }
    }
}
