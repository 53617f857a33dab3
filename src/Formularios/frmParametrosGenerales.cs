using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmParametrosGenerales : Form
    {
        public frmParametrosGenerales()
        {
            InitializeComponent();
        }
    }
}
