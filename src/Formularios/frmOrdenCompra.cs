using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmOrdenCompra : Form
    {
        public frmOrdenCompra()
        {
            InitializeComponent();
        }
    }
}
