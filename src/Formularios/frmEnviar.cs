/*
 * Shows one shipment between branches in a modal dialog and lets the user register its receipt.
 * Inicializar puts the shipment id on the form's Envio, builds the header, loads the detail lines
 * and marks the global envíos window status open, then blocks until the dialog closes. Set origen
 * before calling Inicializar, because it decides whether observations are editable.
 */
using System;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmEnviar : Form
    {
        public int origen; //0 lista de recibidos, 1 lista de enviados
        Envio oEnvio = new Envio();

        public frmEnviar()
        {
            InitializeComponent();
        }

        public void Inicializar(string idPedido, string descripcion, string chofer, string observaciones, int opcion,
            int idUsuarioOrigen, int idSucursalOrigen, int idUsuarioDestino, int idSucursalDestino, string tipo, int estatusEnvio)
        {
            // int.Parse throws on a non-numeric id before the window appears.
            oEnvio.idPedido = int.Parse(idPedido);
            lblEncabezado.Text = String.Format("{0} número {1}: de la sucursal {2} (usuario {3}) a la sucursal {4} (usuario {5})",
                tipo, idPedido, idSucursalOrigen, idUsuarioOrigen, idSucursalDestino, idUsuarioDestino);
            txtObservaciones.ReadOnly = origen != 0;
            // Calls the handler directly so the grid is filled as the dialog opens.
            btnVisualizar_Click(null, null);
            Globales.estatusVentanaEnvios = Globales.VentanaEnvios.ESTA_ABIERTA;
            ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            Dispose();
        }

        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            // ObtenerDetalle returning 0 means success; any other value empties the grid.
            dgvLineas.DataSource = (oEnvio.ObtenerDetalle() == 0) ? oEnvio.tablaDetalle : null;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            oEnvio.observaciones = txtObservaciones.Text.Trim();
            // A nonzero result leaves the dialog open so the user can close it.
            if (oEnvio.RegistrarRecepcion() == 0)
            {
                MessageBox.Show("Recepción registrada.", Text);
                Close();
            }
            else
            {
                MessageBox.Show("El envío no se puede recibir: ya fue recibido o está cancelado.", Text);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmEnviar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every way of closing, including Escape through CancelButton, so the status
            // is always reset.
            Globales.estatusVentanaEnvios = Globales.VentanaEnvios.ESTA_CERRADA;
        }
    }
}
