using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmListaMovimientos : Form
    {
        public frmListaMovimientos()
        {
            InitializeComponent();
        }
    }
}
