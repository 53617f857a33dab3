using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmUsuarios : Form
    {
        public frmUsuarios()
        {
            InitializeComponent();
        }
    }
}
