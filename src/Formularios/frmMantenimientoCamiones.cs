using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmMantenimientoCamiones : Form
    {
        public frmMantenimientoCamiones()
        {
            InitializeComponent();
        }
    }
}
