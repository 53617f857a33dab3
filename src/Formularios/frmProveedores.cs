using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmProveedores : Form
    {
        public frmProveedores()
        {
            InitializeComponent();
        }
    }
}
