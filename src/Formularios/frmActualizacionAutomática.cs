using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmActualizacionAutomática : Form
    {
        public frmActualizacionAutomática()
        {
            InitializeComponent();
        }
    }
}
