/*
 * Opens a blank 640 by 420 form titled Egresos, nothing more.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmEgresos : Form
    {
        public frmEgresos()
        {
            InitializeComponent();
        }
    }
}
