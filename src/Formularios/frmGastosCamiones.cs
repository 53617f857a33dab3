using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmGastosCamiones : Form
    {
        public frmGastosCamiones()
        {
            InitializeComponent();
        }
    }
}
