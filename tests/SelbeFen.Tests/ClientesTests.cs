/*
 * Tests the customer window frmClientes through the GUI. Each test inserts customers directly in
 * clientes, opens the window from the main window, and drives its boxes and button handlers
 * through Gui. It then checks both the controls and the rows written to clientes and
 * movimientosSucursal. Every test phone starts with 81999, which Dispose deletes by; the
 * constructor runs Dispose so leftovers are cleared before each test as well as after it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using Xunit;

namespace SelbeFen.Tests
{
    public class ClientesTests : IDisposable
    {
        frmClientes f;

        public ClientesTests() { Dispose(); Gui.Limpiar(); }

        public void Dispose()
        {
            Sql("delete from clientes where telefono like '81999%'");
            Sql("delete from movimientosSucursal where identificador like '81999%'");
        }

        /// <summary>
        /// Requires EjecutarSelect to return 0 for any statement and gives the first cell as text,
        /// or null when there is no row.
        /// </summary>
        static string Sql(string sql)
        {
            using (Query q = new Query())
            {
                Assert.Equal(0, q.EjecutarSelect(sql));
                return q.Registros > 0 ? q.Resultado.Rows[0][0].ToString() : null;
            }
        }

        /// <summary>
        /// Inserts a customer with fixed details, RFC in entrecalles and branch 1 unless another is
        /// given; the assertions read that RFC back through txtRfc.
        /// </summary>
        static void Alta(string telefono, string nombre, int sucursal = 1)
        {
            Sql(string.Format("insert into clientes(descripcion,telefono,celular,direccion,fechaRegistro,entrecalles,referencias,idCp,idSucursal) " +
                "values('{0}','{1}','8110000000','CALLE UNO 10',curdate(),'XAXX010101000','PORTON AZUL',64000,{2})", nombre, telefono, sucursal));
        }

        // Opens the window from the program's start as a user with permission 21 does.
        void Abrir()
        {
            frmPuntoDeVenta v = Gui.Iniciar("admin");
            Gui.Ejecutar(() =>
            {
                // The customers entry in the status bar must be enabled for admin before its click
                // handler is called directly.
                Assert.True(Gui.Campo<ToolStripStatusLabel>(v, "toolClientes").Enabled);
                Gui.Invocar(v, "toolStripStatusLabel7_Click", null, EventArgs.Empty);
                // The click opens frmClientes as a window owned by the main window; Single fails
                // unless exactly one is open.
                f = v.OwnedForms.OfType<frmClientes>().Single();
            });
        }

        /// <summary>
        /// Texto, Escribir and Clic read, write and click controls of the open frmClientes on the
        /// GUI thread; Clic calls the handler named boton_Click directly.
        /// </summary>
        string Texto(string control) { string t = null; Gui.Ejecutar(() => t = Gui.Campo<Control>(f, control).Text); return t; }
        void Escribir(string control, string texto) { Gui.Ejecutar(() => Gui.Campo<Control>(f, control).Text = texto); }
        void Clic(string boton) { Gui.Invocar(f, boton + "_Click", null, EventArgs.Empty); }
        void Buscar(string telefono) { Escribir("txtBuscar", telefono); Clic("btnBuscar"); }

        string[] Lista()
        {
            string[] r = null;
            // Collects the Telefono cell of every dgvClientes row as text.
            Gui.Ejecutar(() => r = Gui.Campo<DataGridView>(f, "dgvClientes").Rows.Cast<DataGridViewRow>().Select(x => x.Cells["Telefono"].Value.ToString()).ToArray());
            return r;
        }

        [Fact]
        public void ListaLosClientesDeLaSucursal()
        {
            Alta("8199900001", "PRUEBA SUCURSAL UNO");
            // This customer belongs to branch 2, so the window opened in branch 1 must not list
            // it.
            Alta("8199900002", "PRUEBA SUCURSAL DOS", 2);
            Abrir();
            Assert.Contains("8199900001", Lista());
            Assert.DoesNotContain("8199900002", Lista());
        }

        [Fact]
        public void BuscaPorTelefonoYMuestraSusDatos()
        {
            Alta("8199900003", "PRUEBA BUSCAR");
            Abrir();
            Buscar("8199900003");
            Assert.Equal("PRUEBA BUSCAR", Texto("txtNombre"));
            Assert.Equal("8110000000", Texto("txtCelular"));
            Assert.Equal("XAXX010101000", Texto("txtRfc"));
            // The loaded customer is kept in the form's cliente field, with the postal code of its
            // row.
            Assert.Equal(64000, Gui.Campo<Cliente>(f, "cliente").idCp);

            // A number with no customer gives the message and leaves the last customer's data in
            // the boxes.
            Buscar("8199900099");
            Assert.Contains("No existe un cliente con ese número telefonico", Gui.Mensajes);
            Assert.Equal("PRUEBA BUSCAR", Texto("txtNombre"));
        }

        [Fact]
        public void AltaDeClienteYTelefonoRepetido()
        {
            Abrir();
            Clic("btnNuevo");
            Escribir("txtNombre", "PRUEBA NUEVO");
            Escribir("txtTelefono", "8199900004");
            Escribir("txtDireccion", "CALLE DOS 20");
            Escribir("txtRfc", "XEXX010101000");
            Clic("btnGuardar");

            // The fields are stored as typed, the RFC box saving into entrecalles and the branch
            // being 1.
            Assert.Equal("PRUEBA NUEVO|CALLE DOS 20|XEXX010101000|1", Sql("select concat(descripcion,'|',direccion,'|',entrecalles,'|',idSucursal) from clientes where telefono='8199900004'"));
            Assert.Contains("8199900004", Lista());
            // Saving logs a movement with tipoAccion 7, estatus 1 and branch 1, and its
            // accionInsertar text contains the name.
            Assert.Equal("7|1|1", Sql("select concat(tipoAccion,'|',estatus,'|',idSucursal) from movimientosSucursal where identificador='8199900004'"));
            Assert.Contains("PRUEBA NUEVO", Sql("select accionInsertar from movimientosSucursal where identificador='8199900004'"));
            // After saving, the phone box is read-only, so the phone of a saved customer cannot be
            // edited.
            Assert.True(Gui.Campo<TextBox>(f, "txtTelefono").ReadOnly);

            // A second new customer with the same phone is rejected with a message, and the count
            // stays at one row.
            Clic("btnNuevo");
            Escribir("txtNombre", "PRUEBA REPETIDO");
            Escribir("txtTelefono", "8199900004");
            Clic("btnGuardar");
            Assert.Contains("El número telefonico especificado ya existe", Gui.Mensajes);
            Assert.Equal("1", Sql("select count(*) from clientes where telefono='8199900004'"));
        }

        [Fact]
        public void ModificaUnClienteCargado()
        {
            Alta("8199900005", "PRUEBA ANTES");
            Abrir();
            Buscar("8199900005");
            Escribir("txtNombre", "PRUEBA DESPUES");
            Escribir("txtReferencias", "FRENTE A LA PLAZA");
            Clic("btnGuardar");

            // Editing keeps the RFC, sets estatusCliente to 2 and logs a movement with tipoAccion
            // 8.
            Assert.Equal("PRUEBA DESPUES|FRENTE A LA PLAZA|XAXX010101000|2", Sql("select concat(descripcion,'|',referencias,'|',entrecalles,'|',estatusCliente) from clientes where telefono='8199900005'"));
            Assert.Equal("8", Sql("select tipoAccion from movimientosSucursal where identificador='8199900005'"));
        }

        [Fact]
        public void EliminaUnCliente()
        {
            Alta("8199900006", "PRUEBA BORRAR");
            Abrir();
            Buscar("8199900006");
            Clic("btnEliminar");

            // Deleting only sets estatus to 0: the row stays, but it is no longer listed or found,
            // and the form is cleared.
            Assert.Equal("0", Sql("select estatus from clientes where telefono='8199900006'"));
            Assert.DoesNotContain("8199900006", Lista());
            Assert.Equal("", Texto("txtNombre"));
            Buscar("8199900006");
            Assert.Contains("No existe un cliente con ese número telefonico", Gui.Mensajes);
        }
    }
}
