/*
 * Opens a blank 640 by 420 form titled Calendario de conteo.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmCalendarioConteo : Form
    {
        public frmCalendarioConteo()
        {
            InitializeComponent();
        }
    }
}
