/*
 * Opens a blank 640 by 420 form titled Colonias, nothing more.
 */
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmColonias : Form
    {
        public frmColonias()
        {
            InitializeComponent();
        }
    }
}
