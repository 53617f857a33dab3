using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmActualizarPrecios : Form
    {
        public frmActualizarPrecios()
        {
            InitializeComponent();
        }
    }
}
