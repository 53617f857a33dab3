using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmReporteCancelacionesDevoluciones : Form
    {
        public frmReporteCancelacionesDevoluciones()
        {
            InitializeComponent();
        }
    }
}
