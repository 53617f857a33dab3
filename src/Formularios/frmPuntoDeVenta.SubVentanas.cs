/*
 * Event handlers and helpers for the point-of-sale window. Most menu handlers open a secondary
 * window owned by this form: they first search OwnedForms for an open instance of the same type
 * and bring it forward, and otherwise create one, keep it in a form field and show it with this
 * form as owner, so the next search finds it. Other parts print a Crystal Reports summary of sent
 * orders filtered by payment date, show order details in a balloon tooltip, let users holding a
 * given permission recolor panels, and route the current ticket's products to other sale windows.
 * Many handlers share one habit: they hide the status message in lblMensaje before doing anything
 * else.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Drawing.Printing;
using SelbeFen.Modulos;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using CrystalDecisions.CrystalReports.Engine;


namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : System.Windows.Forms.Form, Modulos.interfaces, interfaceTimers, interfacePuntoVenta
    {
        #region "SubVentanas AYB"
        private void ordenDeCompraToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown while the owned windows are searched and a new window may
            // be built; it is set back to the default at the end.
            Cursor.Current = Cursors.WaitCursor;
            frmReporteOrdenCompra auxForma = null;
            // Only one report window of this type is kept: the loop stops at the first owned form
            // of the matching type.
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmReporteOrdenCompra)
                {
                    auxForma = (frmReporteOrdenCompra)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                // Show plus WindowState Normal restores a hidden or minimized instance before it
                // gets focus, rather than opening a duplicate.
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                reporteOrdenCompra = new frmReporteOrdenCompra();
                // Show(this) makes this form the owner, which is what puts the new window into
                // OwnedForms for the lookup on the next click.
                reporteOrdenCompra.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void calendarioDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same reuse-or-create lookup as the other menu handlers, here for the counting
            // calendar window.
            Cursor.Current = Cursors.WaitCursor;
            frmCalendarioConteo auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmCalendarioConteo)
                {
                    auxForma = (frmCalendarioConteo)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                calendarioConteo = new frmCalendarioConteo();
                calendarioConteo.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void obtenerFormatoDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filled by the authentication dialog through ref, together with idUsuarioCancela; it
            // starts empty so the ref argument is assigned.
            string tipoAutenticaion;
            autenticar = new frmAuntenticar();
            tipoAutenticaion = "";
            // A nonzero result from Inicializar ends the handler and drops the dialog, so the
            // ticket is marked only after a successful authentication.
            if (autenticar.Inicializar(ref idUsuarioCancela, ref tipoAutenticaion, 0) != 0)
            {
                autenticar = null;
                return;
            }
            // Marks the displayed ticket with type 1, passing the ticket number, the sale date as
            // yyyy-MM-dd, how the user authenticated and who did it; the status label and its
            // current text are passed so the call can work with them.
            Clases.Venta.marcarVentaAtipica(1, lblTicket.Text, txtFecha.Value.ToString("yyyy-MM-dd"), tipoAutenticaion, idUsuarioCancela, lblEstatusTicket, lblEstatusTicket.Text);
        }

        private void lblTicket_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Ticket number 0 means no ticket is loaded, so the menu is not offered; int.Parse
            // expects the label to hold a plain integer once trimmed.
            if (int.Parse(lblTicket.Text.Trim()) == 0) return;

            // A status text that already contains ATIPICA after its first character suppresses the
            // menu.
            if (lblEstatusTicket.Text.IndexOf("ATIPICA") > 0) return;

            // The context menu opens at the mouse pointer's screen position rather than anchored
            // to the label.
            subMenuAtipica.Show(System.Windows.Forms.Cursor.Position);
        }
        

        private void clasificarProductosAYBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the product classification window, keeping the instance
            // in clasificarProductos.
            Cursor.Current = Cursors.WaitCursor;
            frmClasificarProductos auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmClasificarProductos)
                {
                    auxForma = (frmClasificarProductos)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                clasificarProductos = new frmClasificarProductos();
                clasificarProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void calendarioDeComprasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the purchase calendar window, keeping the instance in
            // calendarioCompras.
            Cursor.Current = Cursors.WaitCursor;
            frmCalendarioCompras auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmCalendarioCompras)
                {
                    auxForma = (frmCalendarioCompras)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                calendarioCompras = new frmCalendarioCompras();
                calendarioCompras.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region "SubVentanas Contador"
        
        #endregion

        #region "SubVentanas Encargados"
        private void otrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the miscellaneous reports window, keeping the instance in
            // reportesVarios.
            Cursor.Current = Cursors.WaitCursor;
            frmReportesVarios auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmReportesVarios)
                {
                    auxForma = (frmReportesVarios)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                reportesVarios = new frmReportesVarios();
                reportesVarios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnImprimirReporte_Click(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
            // The list is checked before the report is built; an empty list gives a message box
            // and nothing is printed.
            if (listaPedidosEnviados.Count == 0)
            {
                MessageBox.Show("No hay registros para generar el reporte", this.Text);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Printing runs on the UI thread, so the wait cursor stays until the report has been
            // sent to the printer.
            impresionVentaDiariaPdf();
            
            Cursor.Current = Cursors.Default;
        }

        private void impresionVentaDiariaPdf()
        {
            // Set once at least one order falls inside the date range; without it an empty report
            // would still be sent to the printer.
            bool hayRegistros;
            
            hayRegistros = false;
            // A new report object is created per print and set back to null when there is nothing
            // to print.
            oReporteVentaDiaria = new reporteRecibidos();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            double totalNotas, totalPagado, totalPorCobrar;
            string rangoFechas;

            totalNotas = 0;
            totalPagado = 0;
            totalPorCobrar = 0;


            // The thirteen string columns must match the field names the report layout expects;
            // values are placed into them by position in Rows.Add below.
            dt.Columns.Add("fecha", typeof(string));
            dt.Columns.Add("idPedido", typeof(string));
            dt.Columns.Add("chofer", typeof(string));
            dt.Columns.Add("importeNota", typeof(string));
            dt.Columns.Add("pagado", typeof(string));
            dt.Columns.Add("origen", typeof(string));
            dt.Columns.Add("tipoNota", typeof(string));
            dt.Columns.Add("feria", typeof(string));
            dt.Columns.Add("campo1", typeof(string));
            dt.Columns.Add("campo2", typeof(string));
            dt.Columns.Add("campo3", typeof(string));
            dt.Columns.Add("campo4", typeof(string));
            dt.Columns.Add("campo5", typeof(string));
            foreach (pedidosEnviados pedido in listaPedidosEnviados)
            {
                // Filters on the payment date, inclusive at both ends: with a range of the 1st to
                // the 3rd, orders paid on the 1st and on the 3rd are both kept. All dates are
                // parsed from text, so a fechaPago that DateTime.Parse cannot read throws here.
                if (DateTime.Parse(pedido.fechaPago) >= DateTime.Parse(txtFechaInicial.Text) && DateTime.Parse(pedido.fechaPago) <= DateTime.Parse(txtFechaFinal.Text))
                {
                    hayRegistros = true;
                    // Running totals over kept orders only. For two orders with montoAbono "100"
                    // and "50.5", totalPagado becomes 150.5 and later prints as 150.50 under the N
                    // format.
                    totalPagado = totalPagado + double.Parse(pedido.montoAbono);
                    totalPorCobrar = totalPorCobrar + double.Parse(pedido.montoRestante);
                    totalNotas = totalNotas + double.Parse(pedido.firmas);
                    // Column mapping: firmas goes into importeNota, montoAbono into pagado, the
                    // origin branch id becomes its name, feria is left blank, and campo1 to campo3
                    // carry the remaining amount, the payment date and the status text.
                    dt.Rows.Add(pedido.fecha, pedido.idPedido, pedido.chofer, pedido.firmas, pedido.montoAbono, obtenerSucursal(pedido.idSucursalOrigen), pedido.tipo, "", pedido.montoRestante, pedido.fechaPago, estatusPedidoEnviado(pedido.pagado), "", "");                    
                }  
            }
            if (!hayRegistros)
            {
                MessageBox.Show("No hay registros para imprimir.", this.Text);
                oReporteVentaDiaria = null;
                return;
            }

            ds.Tables.Add(dt);

            // Formula field text is wrapped in single quotes so the report treats each value as a
            // string literal; N adds group separators and two decimals in the current culture.
            oReporteVentaDiaria.DataDefinition.FormulaFields["totalPorCobrar"].Text = "'" + totalPorCobrar.ToString("N") + "'";
            oReporteVentaDiaria.DataDefinition.FormulaFields["totalPagado"].Text = "'" + totalPagado.ToString("N") + "'";
            oReporteVentaDiaria.DataDefinition.FormulaFields["totalPedidos"].Text = "'" + totalNotas.ToString("N") + "'";
            // totalReporte is given an empty string literal so the formula still has a value.
            oReporteVentaDiaria.DataDefinition.FormulaFields["totalReporte"].Text = "''";
            rangoFechas = "";
            // The same day for start and end gives a single-date caption; otherwise both ends are
            // shown as a range.
            if (txtFechaInicial.Value.Date == txtFechaFinal.Value.Date) rangoFechas = "Fecha del reporte: " + txtFechaInicial.Value.ToShortDateString();
            else rangoFechas = "Rango del reporte: " + txtFechaInicial.Value.ToShortDateString() + " - " + txtFechaFinal.Value.ToShortDateString();
            oReporteVentaDiaria.DataDefinition.FormulaFields["rangoFechas"].Text = "'" + rangoFechas + "'";
                       
            oReporteVentaDiaria.SetDataSource(ds);
            //Imprimir
            PrinterSettings pSettings = new PrinterSettings();
            // The target printer name comes from the global printer map under the
            // impresoraPresupuesto key.
            pSettings.PrinterName = Globales.listaImpresoras["impresoraPresupuesto"];
            PageSettings page = new PageSettings(pSettings);
            // PageSettings margins are in hundredths of an inch; the report's own margins are set
            // again through ApplyPageMargins before printing.
            page.Margins.Left = 1;
            page.Margins.Top = 0;
            page.Margins.Right = 1;
            page.Margins.Bottom = 1;
            CrystalDecisions.Shared.PageMargins pm = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
            oReporteVentaDiaria.PrintOptions.ApplyPageMargins(pm);
            // Prints straight to the chosen printer with no preview or print dialog.
            oReporteVentaDiaria.PrintToPrinter(pSettings, page, false);
        }

        /// <summary>
        /// Turns the numeric origin id stored as text into a branch name for the report; ids "1" to
        /// "4" are mapped and any other value gives an empty string, which leaves the origin column
        /// blank.
        /// </summary>
        private string obtenerSucursal(string origen)
        {
            string sucursal;
            sucursal = "";
            switch (origen)
            {
                case "1":
                    sucursal = "M. Aleman";
                    break;
                case "2":
                    sucursal = "Huinala";
                    break;
                case "3":
                    sucursal = "El Triunfo";
                    break;
                case "4":
                    sucursal = "Cedis";
                    break;
            }
            return sucursal;
        }

        /// <summary>
        /// Maps the order payment state stored as text to a label, for example "1" gives Pago
        /// parcial and "-1" gives Cancelado; unknown values give an empty string.
        /// </summary>
        private string estatusPedidoEnviado(string idEstatus)
        {
            string estatus = "";
            switch (idEstatus)
            {
                case "-1":
                    estatus = "Cancelado";
                    break;
                case "0":
                    estatus = "Por Cobrar";
                    break;
                case "1":
                    estatus = "Pago parcial";
                    break;
                case "2":
                    estatus = "Pagado";
                    break;
                case "3":
                    estatus = "Por Firma";
                    break;
                default:
                    estatus = "";
                    break;
            }
            return estatus;
        }
        #endregion

        #region "SubVentanas Administrador"
        #endregion
        
        #region "Ventana Principal"
        /// <summary>
        /// Any key pressed on the form, and each date change below, hides the status message so an
        /// old notice does not stay next to new input.
        /// </summary>
        private void frmPuntoDeVenta_KeyDown(object sender, KeyEventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
        }

        private void txtFechaInicial_ValueChanged(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
        }

        private void txtFechaFinal_ValueChanged(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
        }

        private void txtFecha_ValueChanged(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
        }

        private void ordenDeTraspasoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the shared order type to 1 and then calls abreOden; the value is kept in a
            // global, so it stays set after this handler returns.
            Modulos.Globales.TipoOrden = 1;
            abreOden();
        }

        private void lblNotificaciones_Click(object sender, EventArgs e)
        {
            // The notifications window is opened only when the global list has entries and is
            // handed that same list.
            if (Modulos.Globales.listaNotificaciones.Count() > 0)
            {
                frmNotificaciones auxiliar = new frmNotificaciones();
                auxiliar.inicializar(Modulos.Globales.listaNotificaciones);
            }
        }
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing this radio button switches to entering a discount amount.
            mostrarCantidadDescuento();
        }
        private void mostrarCantidadDescuento()
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
            // The amount is cleared and the entry box and its button are made visible with focus,
            // and totals are then recalculated with the cleared box.
            txtDescuento.Text = "";
            txtDescuento.Visible = true;
            cmdDescuento.Visible = true;
            txtDescuento.Focus();
            calcularTotales();
        }
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            // Each click on the status label toggles the orders panel between shown and hidden.
            if (panelPedidos.Visible)
                panelPedidos.Visible = false;
            else
                panelPedidos.Visible = true;
        }
        #endregion

        #region "SubVentanas Administrador"
        private void actualizacionAutomáticaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the automatic update window, keeping the instance in
            // actualizacionAutomatica.
            Cursor.Current = Cursors.WaitCursor;
            frmActualizacionAutomática auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmActualizacionAutomática)
                {
                    auxForma = (frmActualizacionAutomática)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                actualizacionAutomatica = new frmActualizacionAutomática();
                actualizacionAutomatica.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region "Personalización de colores"
        private void panel6_DoubleClick(object sender, EventArgs e)
        {
            // Recoloring is available only when the user's permission list contains this code;
            // every handler in this region checks it first.
            if (!Modulos.Globales.permisosUsuario.Contains("9111999")) return;

            // The list holds every control that takes the new background, and the element constant
            // tells cambiarFondo which stored color setting to use.
            List<Control> listaAux = new List<Control>() { this.panelPrincipal };
            oColores.cambiarFondo(Modulos.Globales.ColorElemento.PANEL_PRINCIPAL, listaAux, oQueryColores);
        }

        private void panelPedidos_DoubleClick(object sender, EventArgs e)
        {
            if (!Modulos.Globales.permisosUsuario.Contains("9111999")) return;

            List<Control> listaAux = new List<Control>() { this.panelPedidos };
            oColores.cambiarFondo(Modulos.Globales.ColorElemento.PANEL_PEDIDOS, listaAux, oQueryColores);
        }

        private void panelBanner_DoubleClick(object sender, EventArgs e)
        {
            if (!Modulos.Globales.permisosUsuario.Contains("9111999")) return;

            // The banner and the branch logo are recolored together, so double-clicking either one
            // changes both.
            List<Control> listaAux = new List<Control>() { this.panelBanner, this.logoSucursal };
            oColores.cambiarFondo(Modulos.Globales.ColorElemento.PANEL_BANNER, listaAux, oQueryColores);

        }

        private void logoSucursal_DoubleClick(object sender, EventArgs e)
        {
            if (!Modulos.Globales.permisosUsuario.Contains("9111999")) return;

            // Same banner setting as the banner handler, so the logo and the banner stay the same
            // color.
            List<Control> listaAux = new List<Control>() { this.panelBanner, this.logoSucursal };
            oColores.cambiarFondo(Modulos.Globales.ColorElemento.PANEL_BANNER, listaAux, oQueryColores);

        }

        private void principal_DoubleClick(object sender, EventArgs e)
        {
            if (!Modulos.Globales.permisosUsuario.Contains("9111999")) return;

            // The ticket area color covers three controls: the container, the ticket number label
            // and panel5.
            List<Control> listaAux = new List<Control>() { this.principal, this.lblTicket, this.panel5 };
            oColores.cambiarFondo(Modulos.Globales.ColorElemento.PANEL_TICKETS, listaAux, oQueryColores);
        }

        #endregion
        private void btnGeneraFormato_Click(object sender, EventArgs e)
        {
            // Opens the invoice format window for the current sale, using the issuer's series, the
            // fixed type "T", false, and the sale date from the picker.
            Globales.AbrirVentanaGeneraFormatoFactura(oVenta, Globales.emisor.serie, "T", false, txtFecha.Value);
        }

        private void lstPedidos_MouseClick(object sender, MouseEventArgs e)
        {
            string mensaje = "";
            // Nothing is shown unless a row is selected; only the first selected row is read.
            if (lstPedidos.SelectedItems.Count > 0)
            {
                //el mensaje es: fecha y numero de nota en el primer
                //descripcion de la nota en el segundo
                mensaje = String.Format("{0} Número {1} para {2}\n\nDescripción del Pedido\n{3}",
                                         lstPedidos.SelectedItems[0].SubItems[6].Text,//fecha
                                         lstPedidos.SelectedItems[0].SubItems[0].Text,//numero de nota
                                         lstPedidos.SelectedItems[0].SubItems[8].Text,//cliente
                                         formarCadenaMostrar(lstPedidos.SelectedItems[0].SubItems[9].Text));//descripcion
                // The subitem indexes 6, 0, 8 and 9 depend on the column order of lstPedidos;
                // moving a column changes what the balloon shows.
                mostrarMensaje(mensaje, lstPedidos, e);
            }
        }

        private void lstEnvios_MouseClick(object sender, MouseEventArgs e)
        {
            string mensaje = "";
            // Same layout as the orders list, except that subitem 8 holds the driver instead of
            // the customer.
            if (lstEnvios.SelectedItems.Count > 0)
            {
                //el mensaje es: fecha y numero de nota en el primer
                //descripcion de la nota en el segundo
                mensaje = String.Format("{0} Número {1} enviado por {2}\n\nDescripción del Pedido\n{3}",
                                         lstEnvios.SelectedItems[0].SubItems[6].Text,//fecha
                                         lstEnvios.SelectedItems[0].SubItems[0].Text,//numero de nota
                                         lstEnvios.SelectedItems[0].SubItems[8].Text,//chofer
                                         formarCadenaMostrar(lstEnvios.SelectedItems[0].SubItems[9].Text));//descripcion
                // The description in subitem 9 is wrapped before display so the balloon stays
                // narrow.
                mostrarMensaje(mensaje, lstEnvios, e);
            }
        }

        /// <summary>
        /// Wraps text into lines of 30 characters by inserting "\n" after each full chunk and then
        /// appending the leftover. For 70 characters: numeroLineas is 2 and sobrante 10, so chunks
        /// 0-29 and 30-59 are added, limite ends at 60, and Substring(60, 10) adds the rest. Text
        /// shorter than 30 characters is returned unchanged.
        /// </summary>
        private string formarCadenaMostrar(string mensaje)
        {
            string mensajeMostrarFormateado = mensaje;
            int numeroLineas = mensaje.Length / 30;
            int sobrante = mensaje.Length % 30;
            int indice = 0;
            int limite = 30;
            if (numeroLineas > 0)
            {
                mensajeMostrarFormateado = "";
                for (int i = 1; i <= numeroLineas; i++)
                {
                    mensajeMostrarFormateado = mensajeMostrarFormateado + mensaje.Substring(indice, 30) + "\n";
                    // indice and limite advance only between chunks, so after the loop limite is
                    // 30 times numeroLineas, the start of the leftover.
                    if (i < numeroLineas)
                    {
                        indice = indice + 30;
                        limite = limite + 30;
                    }
                }
                // With a length that is an exact multiple of 30 nothing is appended, and the
                // result ends with the newline of the last chunk.
                if (sobrante > 0)
                {
                    mensajeMostrarFormateado = mensajeMostrarFormateado + mensaje.Substring(limite, sobrante);
                }
            }
               
            return mensajeMostrarFormateado;
        }

        private void mostrarMensaje(string mensaje, ListView lista, MouseEventArgs e)
        {
            // The previous tooltip is disposed and replaced, so a balloon still on screen closes
            // before the next one appears.
            tt.Dispose();
            tt = new ToolTip();
            // InitialDelay 0 shows the balloon without waiting for the mouse to rest.
            tt.InitialDelay = 0;
            tt.IsBalloon = true;
            // The balloon shows at the cursor for 5000 ms, which is 5 seconds.
            tt.Show(mensaje, this, System.Windows.Forms.Cursor.Position, 5000);            
        }

        private void productos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only column 1 of the product grid can be edited; starting an edit in any other
            // column is cancelled.
            if (e.ColumnIndex != 1) e.Cancel = true;
        }

        #region "Interface Timer"
        /// <summary>
        /// Timer interface member that lets other code pause or resume the orders refresh timer.
        /// </summary>
        public void cambiaEstatusTimer(bool activado)
        {
            timerPedidos.Enabled = activado;
        }
        #endregion

        private void btnTransformar_Click(object sender, EventArgs e)
        {
            // An empty grid sets the status message and returns before the transform dialog opens.
            if (productos.Rows.Count == 0)
            {
                Globales.establecerMensaje(lblMensaje, "No se han especificado Productos.", txtCodigo);
                return;
            }

            Globales.TransformarProductosTicket ventanaGenerar;
            frmTransformarTicket frmTransformar = new frmTransformarTicket();
            // The dialog returns which window should take the ticket's products; each target is
            // opened with true, and any other result opens nothing.
            ventanaGenerar = frmTransformar.inicializar();
            switch (ventanaGenerar)
            {
                case Globales.TransformarProductosTicket.VENTANA_PEDIDOS:
                    this.abrirVentanaPedidos(true);
                    break;
                case Globales.TransformarProductosTicket.VENTANA_CREDITOS:
                    this.abrirVentanaCreditos(true);
                    break;
                case Globales.TransformarProductosTicket.VENTANA_NOTAS_SIN_ENVIO:
                    this.abrirVentanaNotasSinEnvio(true);
                    break;
            }
        }

        private void camionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the trucks window, keeping the instance in camiones.
            Cursor.Current = Cursors.WaitCursor;
            frmCamiones auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmCamiones)
                {
                    auxForma = (frmCamiones)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                camiones = new frmCamiones();
                camiones.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }


        private void gastosTransporteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the transport expenses window, keeping the instance in
            // gastosCamiones.
            Cursor.Current = Cursors.WaitCursor;
            frmGastosCamiones auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmGastosCamiones)
                {
                    auxForma = (frmGastosCamiones)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                gastosCamiones = new frmGastosCamiones();
                gastosCamiones.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void manToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the truck maintenance window, keeping the instance in
            // frmMantenimiento.
            Cursor.Current = Cursors.WaitCursor;
            frmMantenimientoCamiones auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmMantenimientoCamiones)
                {
                    auxForma = (frmMantenimientoCamiones)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                frmMantenimiento = new frmMantenimientoCamiones();
                frmMantenimiento.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void créditosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the credit account statement window, keeping the instance
            // in estadoCuentaCredito.
            Cursor.Current = Cursors.WaitCursor;
            frmEstadoCuentaCreditos auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmEstadoCuentaCreditos)
                {
                    auxForma = (frmEstadoCuentaCreditos)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                estadoCuentaCredito = new frmEstadoCuentaCreditos();
                estadoCuentaCredito.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }


        private void imgCargar_Click(object sender, EventArgs e)
        {

        }

        private void lblTicket_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtTicket_TextChanged(object sender, EventArgs e)
        {

        }

        private void sueldosYSalariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the wages window, keeping the instance in sueldos.
            Cursor.Current = Cursors.WaitCursor;
            frmSueldosSalarios auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmSueldosSalarios)
                {

                    auxForma = (frmSueldosSalarios)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                sueldos = new frmSueldosSalarios();
                sueldos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void lblNombreUsuario_Click(object sender, EventArgs e)
        {
            // Clicking the user name starts a login only while no session is active; with a user
            // logged in the click does nothing.
            if (!Modulos.Globales.Logueado)
            {
                iniciarSesion();
            }
        }

        private void faltantesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the shortages window with no product code.
            this.abreFaltantes("");
        }

        private void productos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            

        }

        private void productos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only double-clicks on column 0 of a data row count; the header row has index -1 and
            // is skipped.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // The cell value is read with ToString, so the code is passed as text even when
                // the cell holds a number.
                string codigoFaltante = productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                this.abreFaltantes(codigoFaltante);
                // abreFaltantes leaves the wait cursor on, so this caller restores the default
                // cursor after the call.
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Shows the shortages window for a product code. The code is set only on a newly created
        /// window; when an instance is already open it is brought forward and keeps the code it
        /// had.
        /// </summary>
        private void abreFaltantes(string codigo)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmFaltantes auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmFaltantes)
                {

                    auxForma = (frmFaltantes)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                faltantes = new frmFaltantes();
                faltantes.codigoInterno = codigo;
                faltantes.Show(this);
            }
        }

        private void prestamoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        private void prestamoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the loans window, keeping the instance in prestamo.
            Cursor.Current = Cursors.WaitCursor;
            frmPrestamo auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmPrestamo)
                {
                    auxForma = (frmPrestamo)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                prestamo = new frmPrestamo();
                prestamo.Show(this);
            }
            Cursor.Current = Cursors.Default;           
        }

        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each key press in the code box is handed to the shared filter, which receives the
            // event args for that key.
            Globales.validaCaracteresEspeciales(e);
        }

        private void txtAtiende_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The attendant box goes through the same key filter as the code box.
            Globales.validaCaracteresEspeciales(e);
        }

        private void devolucionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuse-or-create lookup for the return vouchers window, keeping the instance in
            // vales.
            Cursor.Current = Cursors.WaitCursor;
            frmValesDevoluciones auxForma = null;
            foreach (Form forma in this.OwnedForms)
            {
                if (forma is frmValesDevoluciones)
                {
                    auxForma = (frmValesDevoluciones)forma;
                    break;
                }
            }
            if (auxForma != null)
            {
                auxForma.Show();
                auxForma.WindowState = FormWindowState.Normal;
                auxForma.Focus();
            }
            else
            {
                vales = new frmValesDevoluciones();
                vales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void manualDeUsuarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual is expected as a PDF in the application's startup folder, with the path
            // built by plain string concatenation.
            string directory = System.Windows.Forms.Application.StartupPath;
            directory += @"\ManualSistemaSelbeFen.pdf";
            Cursor.Current = Cursors.WaitCursor;
            // The viewer's caption is set before inicializar, which receives the file path and a
            // title for the window.
            frmVisualizaPdf visorPdf = new frmVisualizaPdf();
            visorPdf.Text = "Sistema El Martillo";
            visorPdf.inicializar(directory, "Manual de Usuario");
            Cursor.Current = Cursors.Default;
        }

        private void iniciarSesiónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            iniciarSesion();
        }

        private void cerrarSesiónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cerrarSesion();
        }

        /// <summary>
        /// Public so other windows can change this form's caption.
        /// </summary>
        public void cambiarTextoEncabezado(string texto)
        {
            this.Text = texto;
        }

        private void listView1_Click(object sender, EventArgs e)
        {

        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {

        }

        /// <summary>
        /// Registers eleven status images under keys equal to their resource names, so items can
        /// choose an image by key; adding the same set twice would place duplicate keys in the
        /// list.
        /// </summary>
        private void llenarListaImagenes()
        {
            listaImagenesEstatus.Images.Add("aborted_anime",SelbeFen.Properties.Resources.aborted_anime);
            listaImagenesEstatus.Images.Add("blue_anime", SelbeFen.Properties.Resources.blue_anime);
            listaImagenesEstatus.Images.Add("clock_anime", SelbeFen.Properties.Resources.clock_anime);
            listaImagenesEstatus.Images.Add("dark_grey_anime", SelbeFen.Properties.Resources.dark_grey_anime);
            listaImagenesEstatus.Images.Add("disabled_anime", SelbeFen.Properties.Resources.disabled_anime);
            listaImagenesEstatus.Images.Add("green_anime", SelbeFen.Properties.Resources.green_anime);
            listaImagenesEstatus.Images.Add("grey_anime", SelbeFen.Properties.Resources.grey_anime);
            listaImagenesEstatus.Images.Add("light_grey_anime", SelbeFen.Properties.Resources.light_grey_anime);
            listaImagenesEstatus.Images.Add("nobuilt_anime", SelbeFen.Properties.Resources.nobuilt_anime);
            listaImagenesEstatus.Images.Add("red_anime", SelbeFen.Properties.Resources.red_anime);
            listaImagenesEstatus.Images.Add("yellow_anime", SelbeFen.Properties.Resources.yellow_anime);

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

    }
}
