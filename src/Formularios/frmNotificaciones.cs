using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    public partial class frmNotificaciones : Form
    {
        public frmNotificaciones()
        {
            InitializeComponent();
        }

        public void inicializar(List<Notificacion> lista)
        {
            foreach (Notificacion notificacion in lista)
            {
                lstNotificaciones.Items.Add(new ListViewItem(new string[] { notificacion.fecha, notificacion.mensaje }));
            }
            ShowDialog();
            Dispose();
        }

        private void btnCerrar_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
