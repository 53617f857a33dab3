using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmReporteDeMovimientos : Form
    {
        public frmReporteDeMovimientos()
        {
            InitializeComponent();
        }
    }
}
