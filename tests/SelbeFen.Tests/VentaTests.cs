/*
 * Drives the sales screen of the point-of-sale form against a live database. It covers scanning,
 * quantities, totals with VAT, discounts, saving, printing, returns, cancelling, searching tickets
 * and the invoice format. Tests start with Abrir as a given user and simulate keyboard and button
 * input by invoking the form's handlers by name. They read results back from control text, the
 * stock table for branch 1 and the PDF files that appear in the user's PDF folder. Actions that
 * need authorization are pre-answered with Gui.Autorizar just before the triggering call.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class VentaTests
    {
        frmPuntoDeVenta v;

        /// <summary>
        /// Resets the harness and starts a new form logged in as the given user.
        /// </summary>
        void Abrir(string usuario) { Gui.Limpiar(); v = Gui.Iniciar(usuario); }
        T C<T>(string campo) { return Gui.Campo<T>(v, campo); }
        /// <summary>
        /// Reads control text on the UI thread.
        /// </summary>
        string Texto(string control) { string t = null; Gui.Ejecutar(() => t = C<Control>(control).Text); return t; }
        /// <summary>
        /// Parsed with the current culture, so the totals must be written the way double.Parse
        /// expects there.
        /// </summary>
        double Numero(string control) { return double.Parse(Texto(control)); }
        void Tecla(string caja, string texto, string manejador)
        {
            // Focuses the box, sets its text and invokes the named KeyDown handler with Enter, all
            // in one UI call, as if the user had typed and pressed Enter.
            Gui.Ejecutar(() => { C<Control>(caja).Focus(); C<Control>(caja).Text = texto; Gui.Invocar(v, manejador, null, new KeyEventArgs(Keys.Enter)); });
        }
        void Escanear(string codigo) { Tecla("txtCodigo", codigo, "txtCodigo_KeyDown"); }
        void Clic(string manejador) { Gui.Invocar(v, manejador, null, EventArgs.Empty); }
        int Filas() { int n = 0; Gui.Ejecutar(() => n = C<DataGridView>("productos").Rows.Count); return n; }

        void Cantidad(string cantidad)
        {
            // Requires a grid cell already in edit mode, as it is after a scan. It types into the
            // editing control and sends Enter through ProcessDialogKey to commit the value.
            DataGridView g = C<DataGridView>("productos");
            Gui.Ejecutar(() => g.EditingControl.Text = cantidad);
            Gui.Invocar(g, "ProcessDialogKey", Keys.Enter);
        }

        void Atiende(string nombre) { Gui.Ejecutar(() => { C<TextBox>("txtAtiende").Text = nombre; C<TextBox>("txtAtiende").Focus(); }); }

        void Descuento(string radio, string valor)
        {
            Gui.Ejecutar(() =>
            {
                C<RadioButton>(radio).Checked = true;
                C<TextBox>("txtDescuento").Text = valor;
                Gui.Invocar(v, "cmdDescuento_Click", null, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Scans the code when one is given, sets who attended and presses the save button. It
        /// returns the ticket label as a number, which stays 0 when the save is refused.
        /// </summary>
        int Vender(string codigo, string atiende = "PEDRO")
        {
            if (codigo != null) Escanear(codigo);
            Atiende(atiende);
            Clic("button1_Click");
            return int.Parse(Texto("lblTicket"));
        }

        void Buscar(int ticket)
        {
            // Starts a new sale first, so the ticket search begins from an empty screen.
            Clic("nuevaVentaToolStripMenuItem_Click");
            Tecla("txtTicket", ticket.ToString(), "txtTicket_KeyDown");
        }

        static string Consulta(string sql)
        {
            using (Query q = new Query())
            {
                Assert.Equal(0, q.EjecutarSelect(sql));
                // Returns the first cell as text, or null when no row matched.
                return q.Registros > 0 ? q.Resultado.Rows[0][0].ToString() : null;
            }
        }

        static double Existencia(int idProducto)
        {
            // Reads the single stock row of a product at branch 1. Parsing throws if the row is
            // missing.
            return double.Parse(Consulta("select existencia from existencias where idSucursal=1 and idProducto=" + idProducto));
        }

        static string Carpeta { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF"); } }
        /// <summary>
        /// Counts PDFs whose names match the pattern, and gives 0 while the folder does not yet
        /// exist.
        /// </summary>
        static int Pdfs(string nombre = "*") { return Directory.Exists(Carpeta) ? Directory.GetFiles(Carpeta, nombre + ".pdf").Length : 0; }
        static void EsperarPdfs(int cuantos, string nombre = "*")
        {
            // Printing finishes in the background, so this polls every 500 ms for up to 30 seconds
            // before asserting the count.
            for (int i = 0; i < 60 && Pdfs(nombre) < cuantos; i++) Thread.Sleep(500);
            Assert.True(Pdfs(nombre) >= cuantos, "PDF del ticket no llego a " + Carpeta);
        }

        [Fact]
        public void Escanear_y_cambiar_cantidad_recalcula_importe_y_totales_con_iva()
        {
            Abrir("admin");
            Escanear("7501000000011");
            // A quantity of 4 gives an amount of 10 in column 5, so the total becomes 10 and focus
            // goes back to the code box.
            Cantidad("4");
            Assert.Equal(10.0, double.Parse(Gui.Campo<DataGridView>(v, "productos").Rows[0].Cells[5].Value.ToString()));
            Assert.Equal(10.0, Numero("txtTotal"));
            Gui.Ejecutar(() => Assert.True(C<TextBox>("txtCodigo").Focused));
            Escanear("MAR016");
            Atiende("PEDRO");
            // VAT is taken out of the total: 195 / 1.16 = 168.10 subtotal and 195 - 168.10 = 26.90
            // VAT.
            Assert.Equal(195.0, Numero("txtTotal"));
            Assert.Equal(168.10, Numero("txtSubtotal"));
            Assert.Equal(26.90, Numero("txtIva"));
        }

        [Fact]
        public void Escanear_avisa_o_rechaza_codigos_y_pide_autorizacion_para_001_002()
        {
            Abrir("cajero");
            // Empty and unknown codes only set a message, and this code adds no row.
            Escanear("");
            Assert.Equal("No se especificó un Código Válido.", Texto("lblMensaje"));
            Escanear("NOEXISTE");
            Assert.Equal("El producto no se Encontró.", Texto("lblMensaje"));
            Escanear("987654");
            Assert.Equal(0, Filas());
            Escanear("TIN110");
            // Whether this product is refused depends on parameter 17, so the check runs only
            // while it is off.
            if (!Globales.estatusParametro(17))
            {
                Assert.Equal("El producto no esta disponible en esta sucursal.", Texto("lblMensaje"));
                Assert.Equal(0, Filas());
            }
            Clic("nuevaVentaToolStripMenuItem_Click");
            Escanear("VEN120");
            Assert.Equal("El producto solo se maneja sobre pedido.", Texto("lblMensaje"));
            // Both the on-order and the no-stock scans set their message, and the grid still ends
            // with two rows.
            Escanear("LLA014");
            Assert.Equal("No hay existencia en Inventario.", Texto("lblMensaje"));
            Assert.Equal(2, Filas());
            // These two codes need authorization. The cashier's answer leaves the grid unchanged,
            // and the admin's adds a row.
            Gui.Autorizar("cajero", "cajero");
            Escanear("001");
            Assert.Equal(2, Filas());
            Gui.Autorizar("admin", "admin");
            Escanear("002");
            Assert.Equal(3, Filas());
        }

        [Fact]
        public void Descuento_por_monto_y_porcentaje_reemplaza_al_anterior_y_no_pasa_de_100()
        {
            Abrir("admin");
            Escanear("MAR016");
            // An amount discount of 10 turns 185 into 175. A second amount of 20 replaces it (165,
            // not 155), and it takes up a single grid row.
            Descuento("radioButton4", "10");
            Assert.Equal(175.0, Numero("txtTotal"));
            Descuento("radioButton4", "20");
            Assert.Equal(165.0, Numero("txtTotal"));
            Assert.Equal(2, Filas());
            // A percentage of 10 replaces the amount: 185 × 0.9 = 166.50. A value of 150 is
            // refused, and the discount row is removed, leaving 185.
            Descuento("radioButton3", "10");
            Assert.Equal(166.50, Numero("txtTotal"));
            Descuento("radioButton3", "150");
            Assert.StartsWith("El porcentaje de descuento excede", Texto("lblMensaje"));
            Assert.Equal(1, Filas());
            Assert.Equal(185.0, Numero("txtTotal"));
            // With disponibilidad set to 1 for product 5 at branch 1, the discount fails with the
            // availability message. The flag is reset in finally.
            Consulta("update existencias set disponibilidad=1 where idProducto=5 and idSucursal=1");
            try { Descuento("radioButton4", "10"); }
            finally { Consulta("update existencias set disponibilidad=0 where idProducto=5 and idSucursal=1"); }
            Assert.Equal("El producto no esta disponible en esta sucursal.", Texto("lblMensaje"));
            Assert.Equal(185.0, Numero("txtTotal"));
        }

        [Fact]
        public void Guardar_venta_imprime_original_y_copia_guarda_lineas_baja_existencia_y_bloquea()
        {
            Abrir("cajero");
            double antes = Existencia(3);
            int pdfs = Pdfs();
            Escanear("CEM050");
            Cantidad("2");
            // A trigger that raises an error on every insert into ventas makes the save fail.
            // Vender then returns 0, and the trigger is dropped in finally.
            Consulta("create trigger prueba before insert on ventas for each row signal sqlstate '45000'");
            try { Assert.Equal(0, Vender(null)); }
            finally { Consulta("drop trigger prueba"); }
            Assert.Equal("No se pudo guardar la Venta.", Texto("lblMensaje"));
            int ticket = Vender(null);
            Assert.True(ticket > 0);
            // A saved ticket is marked printed, and both the code box and the save button lock.
            Assert.Equal("Impreso", Texto("lblEstatusTicket"));
            Gui.Ejecutar(() => Assert.False(C<TextBox>("txtCodigo").Enabled || C<Button>("button1").Enabled));
            string fecha = DateTime.Today.ToString("yyyy-MM-dd");
            // The ticket row holds 500.00 for two units, the stock drops by 2, and two PDFs appear
            // (original and copy).
            Assert.Equal("500.00", Consulta("select monto from tickets where tipo=1 and idSucursal=1 and fecha='" + fecha + "' and idTicket=" + ticket));
            Assert.Equal("2.00", Consulta("select sum(cantidad) from ventas where idSucursal=1 and fechaTicket='" + fecha + "' and idTicket=" + ticket));
            Assert.Equal(antes - 2, Existencia(3));
            EsperarPdfs(pdfs + 2);
            Clic("nuevaVentaToolStripMenuItem_Click");
            Assert.Equal("0", Texto("lblTicket"));
            Assert.Equal(0, Filas());
        }

        [Fact]
        public void Numero_de_ticket_sigue_por_dia_y_con_impresora_sin_T20II_sale_en_texto()
        {
            // Clears both fixed dates first, so numbering starts from 1 there.
            Consulta("delete from tickets where fecha in ('2001-01-01','2001-01-02'); delete from ventas where fechaTicket in ('2001-01-01','2001-01-02')");
            Abrir("admin");
            // With this printer name set as the ticket printer, printing writes tmp*.pdf files
            // instead.
            Globales.listaImpresoras["impresoraTicket"] = "EPSON_TM-U220";
            int crudos = Pdfs("tmp*");
            Gui.Ejecutar(() => C<DateTimePicker>("txtFecha").Value = new DateTime(2001, 1, 1));
            // Numbers count per date: 1 and 2 on the first day, then 1 again on the next day.
            Assert.Equal(1, Vender("TOR014"));
            Clic("nuevaVentaToolStripMenuItem_Click");
            Assert.Equal(2, Vender("TOR014"));
            Clic("nuevaVentaToolStripMenuItem_Click");
            Gui.Ejecutar(() => C<DateTimePicker>("txtFecha").Value = new DateTime(2001, 1, 2));
            Assert.Equal(1, Vender("TOR014"));
            EsperarPdfs(crudos + 3, "tmp*");
        }

        [Fact]
        public void Guardar_rechaza_sin_productos_sin_quien_atendio_y_descuento_sin_autorizacion()
        {
            Abrir("cajero");
            // The save is refused first for an empty grid, then for a missing attendant.
            Clic("button1_Click");
            Assert.Equal("No hay productos para realizar la venta.", Texto("lblMensaje"));
            Escanear("MAR016");
            Clic("button1_Click");
            Assert.Equal("Favor de especificar quien atendió.", Texto("lblMensaje"));
            // A discount needs authorization at save time. The cashier's answer keeps the ticket
            // at 0, and the admin's lets it save.
            Descuento("radioButton4", "5");
            Gui.Autorizar("cajero", "cajero");
            Assert.Equal(0, Vender(null));
            Gui.Autorizar("admin", "admin");
            Clic("button1_Click");
            Assert.True(int.Parse(Texto("lblTicket")) > 0);
        }

        [Fact]
        public void Devolucion_pide_nivel_2_sube_existencia_y_se_busca_como_devolucion()
        {
            Abrir("admin");
            double antes = Existencia(2);
            // With devolver checked, the cashier authorization is refused. The admin's saves a
            // return that raises stock by 1.
            Gui.Ejecutar(() => C<CheckBox>("devolver").Checked = true);
            Gui.Autorizar("cajero", "cajero");
            Assert.Equal(0, Vender("MAR016"));
            Gui.Autorizar("admin", "admin");
            Clic("button1_Click");
            int devolucion = int.Parse(Texto("lblTicket"));
            Assert.True(devolucion > 0);
            Assert.Equal(antes + 1, Existencia(2));
            Buscar(devolucion);
            Assert.Equal(1, Filas());
            Assert.Equal("Impreso", Texto("lblEstatusTicket"));
            Gui.Autorizar("admin", "admin");
            // Cancelling the found return with admin authorization brings the stock back to its
            // starting value.
            Clic("button7_Click");
            Assert.Equal(antes, Existencia(2));
        }

        [Fact]
        public void Buscar_ticket_por_numero_y_fecha_y_reimprimir_con_autorizacion()
        {
            Abrir("admin");
            int pdfs = Pdfs();
            int ticket = Vender("PIN019", "LUIS");
            EsperarPdfs(pdfs + 2);
            // Searching loads the saved line, the attendant and the 1160 total, and relabels the
            // save button as Imprimir.
            Buscar(ticket);
            Assert.Equal(1, Filas());
            Assert.Equal("LUIS", Texto("txtAtiende"));
            Assert.Equal("&Imprimir", Texto("button1"));
            Assert.Equal(1160.0, Numero("txtTotal"));
            Gui.Autorizar("admin", "admin");
            // A reprint with authorization adds exactly one PDF to the two from the sale.
            Clic("button1_Click");
            EsperarPdfs(pdfs + 3);
            Buscar(99999);
            Assert.Equal("No encontrado", Texto("lblEstatusTicket"));
            Assert.Equal(0, Filas());
        }

        [Fact]
        public void Cancelar_pide_confirmacion_y_nivel_2_restaura_existencia_y_no_se_repite()
        {
            Abrir("admin");
            double antes = Existencia(1);
            int ticket = Vender("TOR014");
            Buscar(ticket);
            // Answering No to the confirmation stops the cancel. A cashier authorization is then
            // refused, so the sale's stock decrease stays.
            Gui.ResponderMensaje(DialogResult.No);
            Clic("button7_Click");
            Gui.Autorizar("cajero", "cajero");
            Clic("button7_Click");
            Assert.Equal(antes - 1, Existencia(1));
            Gui.Autorizar("admin", "admin");
            // Admin authorization cancels the ticket and restores the unit sold.
            Clic("button7_Click");
            Assert.Equal("Cancelado", Texto("lblEstatusTicket"));
            Assert.Equal(antes, Existencia(1));
            int pdfs = Pdfs();
            Gui.Autorizar("admin", "admin");
            // Printing a cancelled ticket is refused, and no PDF is written.
            Clic("button1_Click");
            Assert.Equal("No se puede imprimir un ticket cancelado.", Texto("lblMensaje"));
            Buscar(ticket);
            Gui.Ejecutar(() => Assert.False(C<Button>("button7").Enabled));
            // The handler is invoked directly although the button is disabled, to check its own
            // guard against a second cancel.
            Clic("button7_Click");
            Assert.Equal("El ticket ya esta cancelado.", Texto("lblMensaje"));
            Clic("button1_Click");
            Assert.Equal("No se puede imprimir un ticket cancelado.", Texto("lblMensaje"));
            Assert.Equal(antes, Existencia(1));
            Assert.Equal(pdfs, Pdfs());
        }

        [Fact]
        public void Marcar_venta_atipica_queda_en_el_ticket()
        {
            Abrir("admin");
            int ticket = Vender("TOR014");
            Gui.Autorizar("admin", "admin");
            // The menu item, after authorization, adds ATIPICA to the status. The mark is still
            // there when the ticket is searched again.
            Clic("obtenerFormatoDeConteoToolStripMenuItem_Click");
            Assert.Equal("Impreso ATIPICA", Texto("lblEstatusTicket"));
            Buscar(ticket);
            Assert.Equal("Impreso ATIPICA", Texto("lblEstatusTicket"));
        }

        [Fact]
        public void Formato_de_factura_muestra_emisor_folio_conceptos_y_totales_solo_con_permiso()
        {
            Abrir("cajero");
            // The invoice-format button is hidden for the cashier.
            Gui.Ejecutar(() => Assert.False(C<Button>("btnGeneraFormato").Visible));
            Abrir("admin");
            int ticket = Vender("MAR016");
            Buscar(ticket);
            string[] textos = null;
            // Reads the header labels and the concept rows of the invoice form, then closes it.
            Gui.Responder<frmFormatoFactura>(f =>
            {
                textos = new[] { "lblEmisor", "lblSerie", "lblFolio", "lblSubtotal", "lblIva", "lblTotal" }.Select(n => Gui.Campo<Label>(f, n).Text).ToArray();
                Assert.Equal(1, Gui.Campo<DataGridView>(f, "conceptos").Rows.Count);
                f.Close();
            });
            Clic("btnGeneraFormato_Click");
            Assert.Contains("AAA010101AAA", textos[0]);
            Assert.Equal("Serie: A", textos[1]);
            Assert.Equal("Folio: " + ticket, textos[2]);
            // Totals are split out of VAT: 185 / 1.16 = 159.48 subtotal and 185 - 159.48 = 25.52
            // VAT, each formatted with "N".
            Assert.Equal("Subtotal: " + 159.48.ToString("N"), textos[3]);
            Assert.Equal("IVA 16 %: " + 25.52.ToString("N"), textos[4]);
            Assert.Equal("Total: " + 185.0.ToString("N"), textos[5]);
        }
    }
}
