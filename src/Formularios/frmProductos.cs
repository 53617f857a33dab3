using System;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmProductos : Form
    {
        public interfacePuntoVenta Opener;

        public frmProductos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Products of this branch whose code or barcode starts with the text, or whose
        /// description contains it.
        /// </summary>
        private void buscar()
        {
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesCatalogoProductos", new string[] { "1", txtBuscar.Text.Trim(), Globales.Sucursal.ToString() }) != 0)
                {
                    Globales.establecerMensaje(lblMensaje, query.Error, txtBuscar);
                    return;
                }
                dgvProductos.DataSource = query.Resultado;
                dgvProductos.AutoResizeColumns();
                if (query.Registros == 0)
                {
                    Globales.establecerMensaje(lblMensaje, "No se encontraron productos.", txtBuscar);
                    return;
                }
                Globales.ocultarMensaje(lblMensaje);
                dgvProductos.Focus();
            }
        }

        private void agregar()
        {
            if (dgvProductos.CurrentRow == null)
                return;
            Opener.establecerCodigoBuscado(dgvProductos.CurrentRow.Cells[0].Value.ToString());
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                buscar();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscar();
        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            e.Handled = true;
            agregar();
        }

        private void dgvProductos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                agregar();
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            agregar();
        }
    }
}
