using System.Reflection;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmInfo : Form
    {
        public frmInfo()
        {
            InitializeComponent();
            AssemblyName programa = typeof(frmInfo).Assembly.GetName();
            lblPrograma.Text = programa.Name + " versión " + programa.Version;
        }
    }
}
