/*
 * Tests the dialogs reached from the point-of-sale window. It covers scanning codes into the sale
 * grid, turning the ticket into an order, credit or note without shipping, paying a printed
 * ticket, picking from the product catalogue and opening missing items. Each test logs in as admin
 * with a cleared Gui state and drives handlers by reflection. Answers are queued with
 * Gui.Responder before the click that opens a modal window, because that click returns only once
 * the window closes. The codes MAR016 and TOR014 must exist as products in the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using Xunit;

namespace SelbeFen.Tests
{
    public class DialogosVentaTests
    {
        frmPuntoDeVenta v;

        void Abrir() { Gui.Limpiar(); v = Gui.Iniciar("admin"); }
        /// <summary>
        /// Short form of Gui.Campo, reading a private field of a form.
        /// </summary>
        T C<T>(object o, string campo) { return Gui.Campo<T>(o, campo); }
        string Texto(object o, string control) { string t = null; Gui.Ejecutar(() => t = C<Control>(o, control).Text); return t; }
        void Clic(object o, string manejador) { Gui.Invocar(o, manejador, null, EventArgs.Empty); }
        /// <summary>
        /// Returns the visible owned window of exactly that type, or null; a hidden leftover does
        /// not count.
        /// </summary>
        Form Ventana(Type tipo) { Form f = null; Gui.Ejecutar(() => f = v.OwnedForms.FirstOrDefault(x => x.GetType() == tipo && x.Visible)); return f; }
        /// <summary>
        /// Types a code and sends Enter to the box's KeyDown handler, which adds the product to the
        /// sale grid.
        /// </summary>
        void Escanear(string codigo)
        {
            Gui.Ejecutar(() => { C<TextBox>(v, "txtCodigo").Focus(); C<TextBox>(v, "txtCodigo").Text = codigo; });
            Gui.Invocar(v, "txtCodigo_KeyDown", null, new KeyEventArgs(Keys.Enter));
        }
        /// <summary>
        /// Scans one product, fills in the attendant and presses button1, which must leave the
        /// ticket with status Impreso.
        /// </summary>
        void GuardarTicket(string codigo)
        {
            Escanear(codigo);
            Gui.Ejecutar(() => { C<TextBox>(v, "txtAtiende").Text = "PEDRO"; C<TextBox>(v, "txtAtiende").Focus(); });
            Clic(v, "button1_Click");
            Assert.Equal("Impreso", Texto(v, "lblEstatusTicket"));
        }
        /// <summary>
        /// Clicks a dialog button as a user would, so the form's own click handling and
        /// DialogResult apply.
        /// </summary>
        static void Pulsar(Form f, string boton) { Gui.Campo<Button>(f, boton).PerformClick(); }

        [Theory]
        [InlineData("btnPedido", typeof(frmPedido))]
        [InlineData("btnCredito", typeof(frmCredito))]
        [InlineData("btnNotaSinEnvio", typeof(frmNotaSinEnvio))]
        public void Transformar_abre_la_ventana_elegida_con_los_renglones_del_ticket(string boton, Type tipo)
        {
            Abrir();
            Escanear("MAR016");
            Escanear("TOR014");
            // Queued before the click, since btnTransformar_Click shows frmTransformarTicket
            // modally and waits for it.
            Gui.Responder<frmTransformarTicket>(f => Pulsar(f, boton));
            Clic(v, "btnTransformar_Click");
            Form w = Ventana(tipo);
            Assert.NotNull(w);
            Gui.Ejecutar(() =>
            {
                DataGridView origen = C<DataGridView>(v, "productos"), copia = C<DataGridView>(w, "productos");
                Assert.Equal(2, copia.Rows.Count);
                // Each copied row holds the values of columns 0, 1, 2, 3, 5 and 6 of the sale row,
                // in that order, with column 4 left out.
                for (int i = 0; i < 2; i++)
                    Assert.Equal(new[] { 0, 1, 2, 3, 5, 6 }.Select(c => origen.Rows[i].Cells[c].Value), copia.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            });
        }

        [Fact]
        public void Transformar_cancelado_no_abre_nada_y_el_menu_abre_cada_ventana_vacia()
        {
            Abrir();
            Escanear("MAR016");
            // Cancelling the chooser must leave none of the three target windows open.
            Gui.Responder<frmTransformarTicket>(f => Pulsar(f, "btnCancelar"));
            Clic(v, "btnTransformar_Click");
            Type[] tipos = { typeof(frmPedido), typeof(frmCredito), typeof(frmNotaSinEnvio) };
            Assert.All(tipos, t => Assert.Null(Ventana(t)));
            // The menu entries open each window empty, each with its own title.
            Clic(v, "nuevoPedidoToolStripMenuItem_Click");
            Clic(v, "nuevaFacturaToolStripMenuItem_Click");
            Clic(v, "nuevaNotaSinEnvioToolStripMenuItem_Click");
            Assert.Equal(new[] { "Pedido", "Crédito", "Nueva Nota sin Envío" }, tipos.Select(t => Ventana(t).Text));
            Assert.All(tipos, t => Assert.Equal(0, C<DataGridView>(Ventana(t), "productos").Rows.Count));
        }

        [Fact]
        public void Pagar_calcula_el_cambio_marca_pagado_y_despues_solo_muestra()
        {
            Abrir();
            GuardarTicket("MAR016");
            string cambio = null;
            Gui.Responder<frmPagar>(f =>
            {
                // Setting txtRecibido fills txtCambio at once; 200 received giving 15 change means
                // the MAR016 ticket totals 185.
                C<TextBox>(f, "txtRecibido").Text = "200";
                cambio = C<TextBox>(f, "txtCambio").Text;
                Pulsar(f, "btnAceptar");
            });
            // button8 opens frmPagar; accepting must mark the ticket Pagado and set estatus 3 in
            // today's row of tickets for branch 1.
            Clic(v, "button8_Click");
            Assert.Equal(15.0, double.Parse(cambio));
            Assert.Equal("Pagado", Texto(v, "lblEstatusTicket"));
            using (Query q = new Query())
            {
                q.EjecutarSelect("select estatus from tickets where tipo=1 and idSucursal=1 and fecha=curdate() and idTicket=" + Texto(v, "lblTicket"));
                Assert.Equal("3", q.Resultado.Rows[0][0].ToString());
            }
            bool soloVer = false;
            // A paid ticket opens the payment window read-only with Aceptar disabled; the answer
            // only inspects it, and Gui then cancels the window.
            Gui.Responder<frmPagar>(f => soloVer = C<TextBox>(f, "txtRecibido").ReadOnly && !C<Button>(f, "btnAceptar").Enabled);
            Clic(v, "button8_Click");
            Assert.True(soloVer);
        }

        [Fact]
        public void Pagar_rechaza_un_monto_menor_al_total_y_el_ticket_sigue_sin_pagar()
        {
            Abrir();
            GuardarTicket("MAR016");
            string mensaje = null;
            bool abierta = false;
            Gui.Responder<frmPagar>(f =>
            {
                // 100 is below the 185 total, so Aceptar keeps the window open, shows the message
                // and leaves the change empty.
                C<TextBox>(f, "txtRecibido").Text = "100";
                Pulsar(f, "btnAceptar");
                abierta = f.Visible;
                mensaje = C<Label>(f, "lblMensaje").Text;
                Assert.Equal("", C<TextBox>(f, "txtCambio").Text);
            });
            Clic(v, "button8_Click");
            Assert.True(abierta);
            Assert.Equal("El monto recibido es menor al total.", mensaje);
            // The window was closed by Gui's cancel, so the ticket is still only Impreso.
            Assert.Equal("Impreso", Texto(v, "lblEstatusTicket"));
        }

        [Fact]
        public void Catalogo_busca_por_descripcion_y_al_elegir_agrega_a_la_venta()
        {
            Abrir();
            // The catalogue opens non-modal and owned by the main window, so it is still visible
            // for Ventana after the click returns.
            Clic(v, "productosToolStripMenuItem_Click");
            Form f = Ventana(typeof(frmProductos));
            Gui.Ejecutar(() => C<TextBox>(f, "txtBuscar").Text = "martillo");
            Gui.Invocar(f, "txtBuscar_KeyDown", null, new KeyEventArgs(Keys.Enter));
            DataGridView g = C<DataGridView>(f, "dgvProductos");
            Gui.Ejecutar(() => Assert.Equal("MAR016", g.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value));
            // Double-clicking row 0 adds MAR016 to the sale.
            Gui.Invocar(f, "dgvProductos_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            // The first add leaves the quantity cell in edit mode; the second must still be added.
            Gui.Ejecutar(() => C<TextBox>(f, "txtBuscar").Text = "TOR");
            Gui.Invocar(f, "txtBuscar_KeyDown", null, new KeyEventArgs(Keys.Enter));
            // Agregar adds the current match, TOR014, after the first product.
            Gui.Invocar(f, "btnAgregar_Click", null, EventArgs.Empty);
            DataGridView venta = C<DataGridView>(v, "productos");
            // Both codes must be in the sale grid, in the order they were added.
            Gui.Ejecutar(() => Assert.Equal(new object[] { "MAR016", "TOR014" }, venta.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
        }

        [Fact]
        public void Doble_clic_en_el_codigo_abre_faltantes_con_ese_codigo()
        {
            Abrir();
            Escanear("TOR014");
            // Double-clicking the code cell of the first sale row opens frmFaltantes with that
            // code filled in.
            Gui.Invocar(v, "productos_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("TOR014", Texto(Ventana(typeof(frmFaltantes)), "txtCodigo"));
        }
    }
}
