using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmRecalculo : Form
    {
        public frmRecalculo()
        {
            InitializeComponent();
        }
    }
}
