using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmPresupuesto : Form
    {
        public frmPresupuesto()
        {
            InitializeComponent();
        }
    }
}
