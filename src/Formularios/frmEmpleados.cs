/*
 * Opens a blank 640 by 420 form titled Empleados, nothing more.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmEmpleados : Form
    {
        public frmEmpleados()
        {
            InitializeComponent();
        }
    }
}
