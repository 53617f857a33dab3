using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmPrestamo : Form
    {
        public frmPrestamo()
        {
            InitializeComponent();
        }
    }
}
