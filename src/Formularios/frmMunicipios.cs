using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmMunicipios : Form
    {
        public frmMunicipios()
        {
            InitializeComponent();
        }
    }
}
