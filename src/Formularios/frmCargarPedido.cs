/*
 * Opens a blank 640 by 420 form titled Cargar pedido, nothing more.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmCargarPedido : Form
    {
        public frmCargarPedido()
        {
            InitializeComponent();
        }
    }
}
