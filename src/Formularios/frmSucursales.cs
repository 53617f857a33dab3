using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmSucursales : Form
    {
        public frmSucursales()
        {
            InitializeComponent();
        }
    }
}
