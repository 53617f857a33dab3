using System;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmPagar : Form
    {
        double total;
        int resultado = 1;

        public frmPagar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 0 when the amount received covers the total; 1 when cancelled, or always for a ticket
        /// already paid, which is only shown.
        /// </summary>
        public int pagar(int tipo, double total, int idTicket, string fecha, string estatus)
        {
            this.total = total;
            txtTotal.Text = total.ToString("N");
            lblTicket.Text = "Ticket " + idTicket + "   " + fecha + "   " + estatus;
            if (estatus.IndexOf("Pagado") >= 0)
            {
                txtRecibido.ReadOnly = true;
                btnAceptar.Enabled = false;
            }
            ShowDialog();
            return resultado;
        }

        private void txtRecibido_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtRecibido);
        }

        private void txtRecibido_TextChanged(object sender, EventArgs e)
        {
            double recibido;
            Globales.ocultarMensaje(lblMensaje);
            txtCambio.Text = double.TryParse(txtRecibido.Text, out recibido) && recibido >= total ? (recibido - total).ToString("N") : "";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            double recibido;
            if (!double.TryParse(txtRecibido.Text, out recibido) || recibido < total)
            {
                Globales.establecerMensaje(lblMensaje, "El monto recibido es menor al total.", txtRecibido);
                return;
            }
            resultado = 0;
            Close();
        }
    }
}
