using System;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmFaltantes : Form
    {
        public string codigoInterno;

        public frmFaltantes()
        {
            InitializeComponent();
        }

        private void frmFaltantes_Load(object sender, EventArgs e)
        {
            txtCodigo.Text = codigoInterno;
        }
    }
}
