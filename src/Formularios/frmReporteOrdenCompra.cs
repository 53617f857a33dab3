using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmReporteOrdenCompra : Form
    {
        public frmReporteOrdenCompra()
        {
            InitializeComponent();
        }
    }
}
