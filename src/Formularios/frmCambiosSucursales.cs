/*
 * Opens a blank 640 by 420 form; the constructor only builds it.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmCambiosSucursales : Form
    {
        public frmCambiosSucursales()
        {
            InitializeComponent();
        }
    }
}
