/*
 * Builds its controls through InitializeComponent and has no other behaviour.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmCalendarioCompras : Form
    {
        public frmCalendarioCompras()
        {
            InitializeComponent();
        }
    }
}
