using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmSueldosSalarios : Form
    {
        public frmSueldosSalarios()
        {
            InitializeComponent();
        }
    }
}
