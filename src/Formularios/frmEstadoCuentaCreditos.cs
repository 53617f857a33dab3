using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmEstadoCuentaCreditos : Form
    {
        public frmEstadoCuentaCreditos()
        {
            InitializeComponent();
        }
    }
}
