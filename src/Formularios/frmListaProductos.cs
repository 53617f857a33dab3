using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmListaProductos : Form
    {
        public frmListaProductos()
        {
            InitializeComponent();
        }
    }
}
