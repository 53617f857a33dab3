using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmReporteProductos : Form
    {
        public frmReporteProductos()
        {
            InitializeComponent();
        }
    }
}
