using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmMarcas : Form
    {
        public frmMarcas()
        {
            InitializeComponent();
        }
    }
}
