/*
 * Lets the user look up, create, edit and delete clients. The grid lists every client, while the
 * text boxes edit the single Cliente held in the cliente field. Searching by telephone replaces
 * that field, Nuevo swaps in an empty one, and saving or deleting calls the Cliente methods, then
 * refreshes the grid and the edit fields.
 */
using System;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmClientes : Form
    {
        /// <summary>
        /// The client being edited; every button acts on this object, and mostrarCliente copies it
        /// into the text boxes.
        /// </summary>
        Cliente cliente = new Cliente();

        public frmClientes()
        {
            InitializeComponent();
            cargarClientes();
            mostrarCliente();
        }

        private void cargarClientes()
        {
            // A separate instance fills the grid, so the client being edited is left untouched.
            Cliente clientes = new Cliente();
            clientes.ObtenerClientes();
            dgvClientes.DataSource = clientes.tablaClientes;
        }

        //Un cliente sin id es nuevo: su telefono se puede escribir y no se puede eliminar
        private void mostrarCliente()
        {
            txtNombre.Text = cliente.descripcion;
            txtTelefono.Text = cliente.telefono;
            txtCelular.Text = cliente.celular;
            txtDireccion.Text = cliente.direccion;
            txtReferencias.Text = cliente.referencias;
            txtRfc.Text = cliente.entreCalles;
            txtTelefono.ReadOnly = cliente.idCliente != 0;
            btnEliminar.Enabled = cliente.idCliente != 0;
        }

        private int buscar(string telefono)
        {
            Cliente encontrado = new Cliente();
            encontrado.telefono = telefono;
            // A nonzero result means no match: the current client and the text boxes stay as they
            // were, and 1 goes back to the caller.
            if (encontrado.BuscarClientes() != 0)
            {
                return 1;
            }
            cliente = encontrado;
            mostrarCliente();
            return 0;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (buscar(txtBuscar.Text.Trim()) != 0)
            {
                MessageBox.Show("No existe un cliente con ese número telefonico", "Clientes");
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            cliente = new Cliente();
            mostrarCliente();
            txtNombre.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Both values are trimmed first, so a name of only spaces counts as empty and nothing
            // is saved.
            if (txtNombre.Text.Trim() == "" || txtTelefono.Text.Trim() == "")
            {
                MessageBox.Show("Escriba el nombre y el número telefonico del cliente", "Clientes");
                return;
            }
            cliente.descripcion = txtNombre.Text.Trim();
            cliente.telefono = txtTelefono.Text.Trim();
            cliente.celular = txtCelular.Text.Trim();
            cliente.direccion = txtDireccion.Text.Trim();
            cliente.referencias = txtReferencias.Text.Trim();
            cliente.rfcCliente = txtRfc.Text.Trim();
            // Accion is set to 2 for a client with no id and to 3 otherwise, before GuardarDatos
            // runs.
            Globales.Accion = (cliente.idCliente == 0) ? 2 : 3;
            if (cliente.GuardarDatos() == 0)
            {
                cargarClientes();
                // Searching by the saved telephone reloads the client, so the form shows the
                // record as it was stored.
                buscar(cliente.telefono);
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Eliminar el cliente " + cliente.descripcion + "?", "Clientes", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            if (cliente.EliminarClientes() != 0)
            {
                MessageBox.Show("No se pudo eliminar el cliente", "Clientes");
                return;
            }
            cargarClientes();
            // The handler reads neither argument, so the nulls are never used; it resets the form
            // to an empty client.
            btnNuevo_Click(null, null);
        }

        private void soloNumeros_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by the search, telephone and cell boxes; Globales.Numeros decides which keys
            // get through.
            Globales.Numeros(e);
        }
    }
}
