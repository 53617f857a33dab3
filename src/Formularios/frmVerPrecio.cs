using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmVerPrecio : Form
    {
        public frmVerPrecio()
        {
            InitializeComponent();
        }
    }
}
