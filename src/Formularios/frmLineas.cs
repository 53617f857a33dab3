using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmLineas : Form
    {
        public frmLineas()
        {
            InitializeComponent();
        }
    }
}
