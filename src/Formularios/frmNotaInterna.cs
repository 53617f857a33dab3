using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmNotaInterna : Form
    {
        public frmNotaInterna()
        {
            InitializeComponent();
        }
    }
}
