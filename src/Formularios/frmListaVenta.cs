using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmListaVenta : Form
    {
        public frmListaVenta()
        {
            InitializeComponent();
        }
    }
}
