using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmPagos : Form
    {
        public frmPagos()
        {
            InitializeComponent();
        }
    }
}
