using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmPedidoCliente : Form
    {
        public frmPedidoCliente()
        {
            InitializeComponent();
        }
    }
}
