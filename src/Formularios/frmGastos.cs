using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmGastos : Form
    {
        public frmGastos()
        {
            InitializeComponent();
        }
    }
}
