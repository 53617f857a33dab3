using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmReportesVarios : Form
    {
        public frmReportesVarios()
        {
            InitializeComponent();
        }
    }
}
