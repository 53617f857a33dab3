/*
 * Opens a blank 640 by 420 form; the constructor only builds it.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmDatosEmpresa : Form
    {
        public frmDatosEmpresa()
        {
            InitializeComponent();
        }
    }
}
