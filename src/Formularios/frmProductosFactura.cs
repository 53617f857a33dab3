using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmProductosFactura : Form
    {
        public frmProductosFactura()
        {
            InitializeComponent();
        }
    }
}
