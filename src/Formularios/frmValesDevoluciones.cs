using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmValesDevoluciones : Form
    {
        public frmValesDevoluciones()
        {
            InitializeComponent();
        }
    }
}
