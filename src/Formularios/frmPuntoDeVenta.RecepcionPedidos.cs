/*
 * Handles the point-of-sale form's menu actions, the order-reception panel and the ticket status
 * display. Most menu handlers follow one pattern: search OwnedForms for an open window of the
 * target type and restore and focus it, or else create one, keep it in a field and show it owned
 * by this form. The reception panel is refreshed by a timer and by a button. Both go through
 * obteniendoPedidos, which guards with Globales.seActualizanPedidos and runs buscarEnvios
 * asynchronously. buscarEnvios fills two list views, listaPedidosEnviados and the notification
 * label, changing controls only through delegados.modificarControles. Ticket handling ties
 * together the return check box, the payment button and cambiarEstatus, which paints the status
 * label from a numeric status.
 */
using System;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.PowerPacks;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Configuration.Install;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, interfaces, interfaceTimers, interfacePuntoVenta
    {
        /// <summary>
        /// Switches the main button between return mode and normal mode. Checking the box clears
        /// the ticket label to "0" and labels the button "&amp;Devolver", where the ampersand makes
        /// D its access key.
        /// </summary>
        private void devolver_CheckedChanged(object sender, EventArgs e)
        {
            if (devolver.Checked)
            {
                lblTicket.Text = "0";
                button1.Text = "&Devolver";
            }
            else
            {
                // Unchecking restores the ticket number only when the grid has rows and txtTicket
                // holds non-blank text. With 3 rows and txtTicket " 152 ", lblTicket becomes "152"
                // and the button "Imprimir". With an empty grid or a blank ticket they become "0"
                // and "Guardar".
                lblTicket.Text = (productos.Rows.Count > 0 && txtTicket.Text.Trim().Length > 0) ? txtTicket.Text.Trim() : "0";
                button1.Text = (productos.Rows.Count > 0 && txtTicket.Text.Trim().Length > 0) ? "Imprimir" : "Guardar";
            }
        }

        /// <summary>
        /// Keeps frmRecalculo to a single window. The loop looks for an existing one among
        /// OwnedForms, and a new one is created only when none is found. Showing it with Show(this)
        /// makes this form its owner, which is what lets the next click find it instead of opening
        /// a second copy. The wait cursor covers the search and the construction.
        /// </summary>
        private void recalculoDeInventariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmRecalculo recalculo = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmRecalculo)
                {
                    recalculo = (SelbeFen.Formularios.frmRecalculo)ventana;
                    break;
                }
            }
            if (recalculo != null)
            {
                // Show followed by WindowState Normal brings back a hidden or minimized instance
                // before it takes focus.
                recalculo.Show();
                recalculo.WindowState = FormWindowState.Normal;
                recalculo.Focus();
            }
            else
            {
                // The new instance is kept in the recalculo field as well as being owned by this
                // form.
                this.recalculo = new SelbeFen.Formularios.frmRecalculo();
                this.recalculo.Show(this);
             
            }
            Cursor.Current = Cursors.Default;
        }

        private void traspasosToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Same reuse-or-create flow as the recalculation window, here for frmNotaInterna, kept in
        /// notaInterna.
        /// </summary>
        private void nuevaNotaInternaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmNotaInterna notaInterna = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmNotaInterna)
                {
                    notaInterna = (SelbeFen.Formularios.frmNotaInterna)ventana;
                    break;
                }
            }
            if (notaInterna != null)
            {
                notaInterna.Show();
                notaInterna.WindowState = FormWindowState.Normal;
                notaInterna.Focus();
            }
            else
            {
                this.notaInterna = new SelbeFen.Formularios.frmNotaInterna();
                this.notaInterna.Show(this);  
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same reuse-or-create flow for frmReporteCancelacionesDevoluciones, kept in
        /// reporteCancelaciones.
        /// </summary>
        private void cancelacionesDevolucionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmReporteCancelacionesDevoluciones reporteCancelaciones = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmReporteCancelacionesDevoluciones)
                {
                    reporteCancelaciones = (SelbeFen.Formularios.frmReporteCancelacionesDevoluciones)ventana;
                    break;
                }
            }
            if (reporteCancelaciones != null)
            {
                reporteCancelaciones.Show();
                reporteCancelaciones.WindowState = FormWindowState.Normal;
                reporteCancelaciones.Focus();
            }
            else
            {
                this.reporteCancelaciones = new SelbeFen.Formularios.frmReporteCancelacionesDevoluciones();
                this.reporteCancelaciones.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same reuse-or-create flow for frmGastos, kept in catGastos.
        /// </summary>
        private void egresosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmGastos catGastos = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmGastos)
                {
                    catGastos = (SelbeFen.Formularios.frmGastos)ventana;
                    break;
                }
            }
            if (catGastos != null)
            {
                catGastos.Show();
                catGastos.WindowState = FormWindowState.Normal;
                catGastos.Focus();
            }
            else
            {
                this.catGastos = new SelbeFen.Formularios.frmGastos();
                this.catGastos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

       

        /// <summary>
        /// Same reuse-or-create flow for frmEgresos. This is a different menu item from
        /// egresosToolStripMenuItem, which opens frmGastos.
        /// </summary>
        private void egresosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmEgresos egresos = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmEgresos)
                {
                    egresos = (SelbeFen.Formularios.frmEgresos)ventana;
                    break;
                }
            }
            if (egresos != null)
            {
                egresos.Show();
                egresos.WindowState = FormWindowState.Normal;
                egresos.Focus();
            }
            else
            {
                this.egresos = new SelbeFen.Formularios.frmEgresos();
                this.egresos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

       

        /// <summary>
        /// Sets Globales.TipoNota to 3 before frmCredito is located or built, then reuses or
        /// creates the window. The title "Mayoreo" is assigned on both paths, so an already open
        /// frmCredito is retitled when it is reused.
        /// </summary>
        private void nuevoMayoreoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.TipoNota = 3;
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmCredito creditos = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmCredito)
                {
                    creditos = (SelbeFen.Formularios.frmCredito)ventana;
                    break;
                }
            }
            if (creditos != null)
            {
                creditos.Show();
                creditos.WindowState = FormWindowState.Normal;
                creditos.Text = "Mayoreo";
                creditos.Focus();
            }
            else              
            {
                this.creditos = new SelbeFen.Formularios.frmCredito();
                // The title is set before Show so the new window appears with it.
                this.creditos.Text = "Mayoreo";
                this.creditos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the no-shipment note window in plain mode, without handing over the grid.
        /// </summary>
        private void nuevaNotaSinEnvioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentanaNotasSinEnvio(false);
        }

        /// <summary>
        /// Sets Globales.TipoNota to 4 and Globales.esRecepcion to 0, then reuses or creates the
        /// single frmNotaSinEnvio. esTransformacion matters only when a new window is created. An
        /// already open one is simply shown and retitled, whatever the flag.
        /// </summary>
        private void abrirVentanaNotasSinEnvio(bool esTransformacion)
        {
            Globales.TipoNota = 4;
            Globales.esRecepcion = 0;
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmNotaSinEnvio sinEnvio = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmNotaSinEnvio)
                {
                    sinEnvio = (SelbeFen.Formularios.frmNotaSinEnvio)ventana;
                    break;
                }
            }
            if (sinEnvio != null)
            {
                sinEnvio.Show();
                sinEnvio.WindowState = FormWindowState.Normal;
                sinEnvio.Text = "Nueva Nota sin Envío";
                sinEnvio.Focus();
            }
            else
            {
                this.sinEnvio = new SelbeFen.Formularios.frmNotaSinEnvio();
                this.sinEnvio.Text = "Nueva Nota sin Envío";
                // For a new window, plain mode shows it owned by this form. Transformation mode
                // does not call Show here; it passes the productos grid and this form to
                // inicializarTranformacion instead.
                if (!esTransformacion)
                {
                    this.sinEnvio.Show(this);
                }
                else
                {
                    this.sinEnvio.inicializarTranformacion(productos, this);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same reuse-or-create flow for frmDatosEmpresa, kept in datosEmpresa.
        /// </summary>
        private void configurarMensajesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmDatosEmpresa datosEmpresa = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmDatosEmpresa)
                {
                    datosEmpresa = (SelbeFen.Formularios.frmDatosEmpresa)ventana;
                    break;
                }
            }
            if (datosEmpresa != null)
            {
                datosEmpresa.Show();
                datosEmpresa.WindowState = FormWindowState.Normal;
                datosEmpresa.Focus();
            }
            else
            {
                this.datosEmpresa = new SelbeFen.Formularios.frmDatosEmpresa();
                this.datosEmpresa.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same reuse-or-create flow for frmCargarPedido, kept in cargarPedido.
        /// </summary>
        private void cargarPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmCargarPedido cargarPedido = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmCargarPedido)
                {
                    cargarPedido = (SelbeFen.Formularios.frmCargarPedido)ventana;
                    break;
                }
            }
            if (cargarPedido != null)
            {
                cargarPedido.Show();
                cargarPedido.WindowState = FormWindowState.Normal;
                cargarPedido.Focus();
            }
            else
            {
                this.cargarPedido = new SelbeFen.Formularios.frmCargarPedido();
                this.cargarPedido.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Polls for orders on each tick, but only when Globales.estatusParametro(14) is true and
        /// the shipments window is recorded as closed; otherwise the tick does nothing. The timer
        /// runs only after mostrarRecepcion(true) has started it.
        /// </summary>
        private void timerPedidos_Tick(object sender, EventArgs e)
        {
            if (Globales.estatusParametro(14) &&
                Globales.estatusVentanaEnvios.Equals(Globales.VentanaEnvios.ESTA_CERRADA))
            {
                obteniendoPedidos();
            }
        }

        /// <summary>
        /// On every resize, re-shows the reception panel and restarts its timer when
        /// Globales.recibirPedidos is 1. It then scales the banner font to the banner width.
        /// </summary>
        private void frmPuntoDeVenta_Resize(object sender, EventArgs e)
        {


            if (Globales.recibirPedidos == 1)
            {
                mostrarRecepcion(true);
            }
           
                // This uses integer arithmetic. With a 600-pixel label and bases of, say, 12 and
                // 400, tamx = 600 * 12 / 400 = 18. A width small enough to give 0, such as a
                // minimized window, falls back to the base font size, because a Font needs a size
                // above zero.
                int tamx = (lblBanner.Width * Globales.BASE_TAMANIO_FUENTE_MENSAJES) / Globales.BASE_TAMANIO_LABEL_MENSAJES;
                tamx = (tamx == 0) ? Globales.BASE_TAMANIO_FUENTE_MENSAJES : tamx;
                lblBanner.Font = new System.Drawing.Font(lblBanner.Font.FontFamily, tamx);
          
        }

        /// <summary>
        /// Shows or hides the orders panel, the notification label and the show/hide status label
        /// together. It also starts or stops timerPedidos to match, so polling runs only while the
        /// panel is visible.
        /// </summary>
        private void mostrarRecepcion(bool visible)
        {
            panelPedidos.Visible = visible;
            lblNotificaciones.Visible = visible;
            lblEstatusMostrarOcultar.Visible = visible;
            panelPedidos.Visible = visible;
            if (visible)
            {
                timerPedidos.Start();
            }
            else
            {
                timerPedidos.Stop();
            }
        }

        /// <summary>
        /// Reloads both order lists for the range picked in txtFechaInicial and txtFechaFinal. It
        /// runs on a worker thread started by buscaPedidosEnviadosRecibidos, so list and status
        /// changes go through delegados.modificarControles. Rows marked recibido "1" go to
        /// lstPedidos and listaPedidosEnviados, and every other row goes to lstEnvios. Afterwards
        /// it hands back inventory for queued orders and refreshes the notification count.
        /// </summary>
        private void buscarEnvios()
        {
            int cont = 0;
            int cont2 = 0;
            // Both list views and listaPedidosEnviados are cleared first, so they stay empty when
            // ObtenerEnvios does not return 0.
            delegados.modificarControles(
                Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW, "", null, lstPedidos, null, false, null);
            delegados.modificarControles(
                Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW, "", null, lstEnvios, null, false, null);
            oEnvio.fechaInicial = txtFechaInicial.Value.ToString("yyyy-MM-dd");
            oEnvio.fechaFinal = txtFechaFinal.Value.ToString("yyyy-MM-dd");
            listaPedidosEnviados.Clear();
            pedidosEnviados newPedidoEnviado;
            pedidosEnviados newPedidoEnviado2;
            // Collects non-received rows with status 6; they are processed only after both lists
            // are filled.
            List<pedidosEnviados> listaPedidosParaApartarInventario = new List<pedidosEnviados>();

            // estatusColor is declared once, outside the loop. A status outside 1 to 7 therefore
            // keeps the colour of the previous row, or WhiteSmoke for the first row.
            Color estatusColor = Color.WhiteSmoke;
            List<ListViewItem> items = new List<ListViewItem>();
            List<ListViewItem> items2 = new List<ListViewItem>();
            // Rows are read from oEnvio.tablaEnvios only when ObtenerEnvios returns 0.
            if (oEnvio.ObtenerEnvios() == 0)
            {
                foreach (System.Data.DataRow item in oEnvio.tablaEnvios.Rows)
                {
                    if (item["recibido"].ToString() == "1")
                    {
                        // This column order fixes the subitem indexes read by the double-click
                        // handlers: 0 is idPedido; 2 to 5 are origin user, origin branch,
                        // destination user and destination branch; 6 is tipo.
                        string[] row = { item["idPedido"].ToString(), item["descripcion"].ToString(), item["idUsuarioOrigen"].ToString(),  
                                       item["idSucursalOrigen"].ToString(), item["idUsuarioDestino"].ToString(), item["idSucursalDestino"].ToString(),
                                       item["tipo"].ToString(), item["pagado"].ToString(), item["usuario"].ToString(), item["observaciones"].ToString() };

                        // Each item keeps the status of its own row in Tag, which the double-click
                        // handlers pass on.
                        estatusEnvio = int.Parse(item["estatusEnvio"].ToString());
                        if (estatusEnvio == 1) estatusColor = Color.SkyBlue;
                        if (estatusEnvio == 2) estatusColor = Color.Red;
                        if (estatusEnvio == 3) estatusColor = Color.Orange;
                        if (estatusEnvio == 4) estatusColor = Color.Yellow;
                        if (estatusEnvio == 5) estatusColor = Color.Green;
                        if (estatusEnvio == 6) estatusColor = Color.Purple;
                        if (estatusEnvio == 7) estatusColor = Color.DarkKhaki;

                        items.Add(new ListViewItem(row, "aborted_anime", Color.Black, estatusColor, lstPedidos.Font) { Tag = estatusEnvio });

                        newPedidoEnviado = new pedidosEnviados();
                        newPedidoEnviado.fecha = item["fecha"].ToString();
                        newPedidoEnviado.idPedido = item["idPedido"].ToString();
                        newPedidoEnviado.pagado = item["pagado"].ToString();
                        newPedidoEnviado.idSucursalOrigen = item["idSucursalOrigen"].ToString();
                        newPedidoEnviado.tipo = item["tipo"].ToString();
                        newPedidoEnviado.chofer = item["chofer"].ToString();
                        // "N" formats with the current culture's group separator and two decimals,
                        // so an importe of 1500 becomes "1,500.00" under an English culture.
                        // double.Parse throws if the column text is not numeric.
                        newPedidoEnviado.importe = double.Parse(item["importe"].ToString()).ToString("N");
                        // Keeps only the first ten characters of fechaPago; a shorter value makes
                        // Substring throw.
                        newPedidoEnviado.fechaPago = item["fechaPago"].ToString().Substring(0, 10);
                        newPedidoEnviado.montoAbono = double.Parse(item["montoAbono"].ToString()).ToString("N");
                        newPedidoEnviado.montoRestante = double.Parse(item["montoRestante"].ToString()).ToString("N");
                        newPedidoEnviado.idSucursalPago = item["idSucursalPago"].ToString();
                        // firmas defaults to "0.00". When pagado is "3", the whole importe moves
                        // into firmas and montoRestante is forced to "0.00". For example, importe
                        // 250 with pagado "3" gives firmas "250.00" and montoRestante "0.00".
                        newPedidoEnviado.firmas = "0.00";
                        if (newPedidoEnviado.pagado == "3")
                        {
                            newPedidoEnviado.firmas = double.Parse(item["importe"].ToString()).ToString("N");
                            newPedidoEnviado.montoRestante = "0.00";
                        }
                        // A received row with status 6 gets pagado "-1" in the list. This happens
                        // after firmas has been worked out from the original pagado value.
                        if (estatusEnvio == 6) newPedidoEnviado.pagado = "-1";
                        listaPedidosEnviados.Add(newPedidoEnviado);
                        cont++;
                    }
                    else
                    {
                        string[] row = { item["idPedido"].ToString(), item["descripcion"].ToString(), item["idUsuarioOrigen"].ToString(),  
                                       item["idSucursalOrigen"].ToString(), item["idUsuarioDestino"].ToString(), item["idSucursalDestino"].ToString(),
                                       item["tipo"].ToString(), item["pagado"].ToString(), item["usuario"].ToString(), item["observaciones"].ToString() };

                        estatusEnvio = int.Parse(item["estatusEnvio"].ToString());
                        if (estatusEnvio == 1) estatusColor = Color.SkyBlue;
                        if (estatusEnvio == 2) estatusColor = Color.Red;
                        if (estatusEnvio == 3) estatusColor = Color.Orange;
                        if (estatusEnvio == 4) estatusColor = Color.Yellow;
                        if (estatusEnvio == 5) estatusColor = Color.Green;
                        // A non-received row with status 6 keeps its ids and type so its inventory
                        // can be handed back after the loop.
                        if (estatusEnvio == 6)
                        {
                            estatusColor = Color.Purple;
                            newPedidoEnviado2 = new pedidosEnviados();
                            newPedidoEnviado2.idPedido = item["idPedido"].ToString();
                            newPedidoEnviado2.idSucursalOrigen = item["idSucursalOrigen"].ToString();
                            newPedidoEnviado2.idSucursalDestino = item["idSucursalDestino"].ToString();
                            newPedidoEnviado2.tipo = item["tipo"].ToString();
                            listaPedidosParaApartarInventario.Add(newPedidoEnviado2);
                        }
                        if (estatusEnvio == 7) estatusColor = Color.DarkKhaki;

                        items2.Add(new ListViewItem(row, "aborted_anime", Color.Black, estatusColor, lstPedidos.Font) { Tag = estatusEnvio });

                        cont2++;
                    }
                }
                // Each list view gets its items in a single range add, and only when there are
                // any.
                if (items.Count() > 0)
                {
                    delegados.modificarControles(
                        Globales.OpcionesModificarControles.AGREGAR_RANGE_ITEM_LIST_VIEW, lstPedidos, "", "", items);
                }
                if (items2.Count() > 0)
                {
                    delegados.modificarControles(
                        Globales.OpcionesModificarControles.AGREGAR_RANGE_ITEM_LIST_VIEW, lstEnvios, "", "", items2);
                }
                items = null;
                items2 = null;
                // Dropping tablaEnvios releases the table until the next ObtenerEnvios call fills
                // it.
                oEnvio.tablaEnvios = null;
            }

            
            // For each queued order, a fresh Pedido is built with the destination branch in
            // idCliente, and RegresarInventarioFrenteCancelado is called with 31. int.Parse throws
            // on a non-numeric id, which ends the search before the notifications are read.
            Pedido pedido = null;
            foreach (pedidosEnviados item in listaPedidosParaApartarInventario)
            {
                pedido = new Pedido();
                pedido.idPedido = int.Parse(item.idPedido);
                pedido.idSucursal = int.Parse(item.idSucursalOrigen);
                pedido.idCliente = int.Parse(item.idSucursalDestino);
                pedido.RegresarInventarioFrenteCancelado(31);
            }

            // Notifications use the same date range with opcion 0. When ObtenerNotificaciones
            // returns 0, the label shows the size of Globales.listaNotificaciones on a light red
            // background. Any other result shows "Notificaciones (0)" on green.
            oNotificacion.opcion = 0;
            oNotificacion.fechaInicial = txtFechaInicial.Value.ToString("yyyy-MM-dd");
            oNotificacion.fechaFinal = txtFechaFinal.Value.ToString("yyyy-MM-dd");
            if (oNotificacion.ObtenerNotificaciones() == 0)
            {
                delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_TEXTO_ELEMENTO_BARRA_ESTADO,
                    "Notificaciones (" + Globales.listaNotificaciones.Count().ToString() + ")", null, statusStrip1, lblNotificaciones, true, null);
                delegados.modificarControles(
                    Globales.OpcionesModificarControles.CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO, statusStrip1, Color.FromArgb(255, 128, 128), 7);
            }
            else
            {
                delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_TEXTO_ELEMENTO_BARRA_ESTADO,
                    "Notificaciones (0)", null, statusStrip1, lblNotificaciones, true, null);
                delegados.modificarControles(
                    Globales.OpcionesModificarControles.CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO, statusStrip1, Color.FromArgb(0, 192, 0), 7);
            }
        }

        /// <summary>
        /// Opens a frmEnviar with origen 0 for the first selected received order. The id comes from
        /// the item text, the four user and branch ids from subitems 2 to 5, and the type from
        /// subitem 6. The status comes from the Tag set in buscarEnvios, and 3 is passed as the
        /// fifth argument. A double-click with nothing selected does nothing.
        /// </summary>
        private void lstPedidos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (lstPedidos.SelectedItems.Count > 0)
            {
                enviar = new frmEnviar();
                enviar.origen = 0;
                enviar.Inicializar(lstPedidos.SelectedItems[0].Text, "", "", "", 3,
                    int.Parse(lstPedidos.SelectedItems[0].SubItems[2].Text), int.Parse(lstPedidos.SelectedItems[0].SubItems[3].Text),
                    int.Parse(lstPedidos.SelectedItems[0].SubItems[4].Text), int.Parse(lstPedidos.SelectedItems[0].SubItems[5].Text),
                    lstPedidos.SelectedItems[0].SubItems[6].Text, (int)lstPedidos.SelectedItems[0].Tag);
            }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Starts buscarEnvios asynchronously with BeginInvoke, after showing and centring the
        /// loading image and disabling btnActualizar. The callback runs when the search ends: it
        /// clears Globales.seActualizanPedidos, re-enables the button and hides the image through
        /// delegados. The flag must already be set by the caller, as obteniendoPedidos does, for
        /// the guard to hold while the search runs.
        /// </summary>
        private void buscaPedidosEnviadosRecibidos()
        {
            imgCargar.Visible = true;
            btnActualizar.Enabled = false;
            Globales.centrarControl(imgCargar);
            delegados.llamadaBuscaRecepcionPedidos = new Delegados.LlamadaBuscaRecepcionPedidos(buscarEnvios);
            delegados.asyncrona = delegados.llamadaBuscaRecepcionPedidos.BeginInvoke(new AsyncCallback((res) =>
            {
                Globales.seActualizanPedidos = false;
                delegados.modificarControles(
                   Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizar, null, true, null);
                delegados.modificarControles(
                    Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }), null);
        }

        /// <summary>
        /// A manual refresh takes the same guarded path as a timer tick.
        /// </summary>
        private void btnActualizar_Click(object sender, EventArgs e)
        {
            obteniendoPedidos();
        }

        private void obteniendoPedidos()
        {
            // No refresh is done while Globales.seEstaMigrando is set or another refresh still runs;
            // the search's callback clears Globales.seActualizanPedidos.
            if (!Globales.seEstaMigrando && !Globales.seActualizanPedidos)
            {
                // Setting the flag before the asynchronous search starts keeps a timer tick or a
                // button click from launching a second search meanwhile. The message label is
                // hidden before the lists reload.
                Globales.seActualizanPedidos = true;
                Globales.ocultarMensaje(lblMensaje);
                buscaPedidosEnviadosRecibidos();
            }
        }

        /// <summary>
        /// Same as the received-orders double-click, but for lstEnvios with origen 1. The accept
        /// and preview buttons are hidden before Inicializar, so the window opens without them.
        /// </summary>
        private void lstEnvios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (lstEnvios.SelectedItems.Count > 0)
            {
                enviar = new frmEnviar();
                enviar.origen = 1;
                enviar.btnAceptar.Visible = false;
                enviar.btnVisualizar.Visible = false;
                enviar.Inicializar(lstEnvios.SelectedItems[0].Text, "", "", "", 3,
                    int.Parse(lstEnvios.SelectedItems[0].SubItems[2].Text), int.Parse(lstEnvios.SelectedItems[0].SubItems[3].Text),
                    int.Parse(lstEnvios.SelectedItems[0].SubItems[4].Text), int.Parse(lstEnvios.SelectedItems[0].SubItems[5].Text),
                    lstEnvios.SelectedItems[0].SubItems[6].Text, (int)lstEnvios.SelectedItems[0].Tag);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same reuse-or-create flow for frmActualizarPrecios, kept in actualizaPrecios.
        /// </summary>
        private void actualizacionDePreciosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmActualizarPrecios actualizaPrecios = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmActualizarPrecios)
                {
                    actualizaPrecios = (SelbeFen.Formularios.frmActualizarPrecios)ventana;
                    break;
                }
            }
            if (actualizaPrecios != null)
            {
                actualizaPrecios.Show();
                actualizaPrecios.WindowState = FormWindowState.Normal;
                actualizaPrecios.Focus();
            }
            else
            {
                this.actualizaPrecios = new SelbeFen.Formularios.frmActualizarPrecios();
                this.actualizaPrecios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void txtDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filtering of discount keystrokes is left to Globales.soloNumeros, which also
            // receives the text box.
            Globales.soloNumeros(e, txtDescuento);
        }

        private void txtTicket_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ticket keystrokes pass through two filters in turn: special characters first, then
            // Globales.Numeros.
            Globales.validaCaracteresEspeciales(e);
            Globales.Numeros(e);
        }

        private void txtDescuento_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a bare Enter triggers calcularDescuento;
            // Shift+Enter does not.
            if (e.KeyData == Keys.Return) calcularDescuento();
        }

        private void btnAcciones_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A new frmInfo is created on each click and shown modally, which blocks this form until
        /// the dialog is closed.
        /// </summary>
        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelbeFen.Formularios.frmInfo about = new SelbeFen.Formularios.frmInfo();
            about.ShowDialog();
        }

        /// <summary>
        /// The status-bar shortcuts forward to the matching menu handlers with a null sender and
        /// null arguments, so those handlers must not use either.
        /// </summary>
        private void toolStripStatusLabel5_Click(object sender, EventArgs e)
        {
            productosToolStripMenuItem_Click(null, null);
        }

        private void toolStripStatusLabel8_Click(object sender, EventArgs e)
        {
            provedoresToolStripMenuItem_Click(null, null);
        }

        private void toolStripStatusLabel7_Click(object sender, EventArgs e)
        {
            clientesToolStripMenuItem_Click(null, null);
        }

        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
            nuevaFacturaToolStripMenuItem_Click(null, null);
        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            nuevoPedidoToolStripMenuItem_Click(null, null);
        }

        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            verificaPrecioToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Same reuse-or-create flow for frmCambiosSucursales, kept in cambiosSucursales.
        /// </summary>
        private void obtenerCambiosDeSucursalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmCambiosSucursales cambiosSucursales = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmCambiosSucursales)
                {
                    cambiosSucursales = (SelbeFen.Formularios.frmCambiosSucursales)ventana;
                    break;
                }
            }
            if (cambiosSucursales != null)
            {
                cambiosSucursales.Show();
                cambiosSucursales.WindowState = FormWindowState.Normal;
                cambiosSucursales.Focus();
            }
            else
            {
                this.cambiosSucursales = new SelbeFen.Formularios.frmCambiosSucursales();
                this.cambiosSucursales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Globales.TipoOrden is set to 0 before the purchase order window is reused or created.
        /// </summary>
        private void ordenDeCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.TipoOrden = 0;
            abreOden();
        }

        /// <summary>
        /// Reuses the single frmOrdenCompra found in OwnedForms, or creates one and keeps it in
        /// ordenCompra. It does not set Globales.TipoOrden itself, so callers set it first.
        /// </summary>
        private void abreOden()
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmOrdenCompra ordenCompra = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmOrdenCompra)
                {
                    ordenCompra = (SelbeFen.Formularios.frmOrdenCompra)ventana;
                    break;
                }
            }
            if (ordenCompra != null)
            {
                ordenCompra.Show();
                ordenCompra.WindowState = FormWindowState.Normal;
                ordenCompra.Focus();
            }
            else
            {
                this.ordenCompra = new SelbeFen.Formularios.frmOrdenCompra();
                this.ordenCompra.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Pays the current ticket through frmPagar, passing the total, ticket number, date text
        /// and status text. If the status label already contains "Pagado", the result is ignored.
        /// Otherwise a result of 0 leads to CancelarVenta with Operacion 24, and the status
        /// switches to 3 (Pagado) only when that call also returns 0. double.Parse and int.Parse
        /// throw on a non-numeric total or ticket.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            frmPagar pagos = new frmPagar();

            if (lblEstatusTicket.Text.IndexOf("Pagado") >= 0)
            {
                pagos.pagar(1, double.Parse(txtTotal.Text), int.Parse(lblTicket.Text), txtFecha.Text, lblEstatusTicket.Text);
            }
            else
            {
                int resultado = pagos.pagar(1, double.Parse(txtTotal.Text), int.Parse(lblTicket.Text), txtFecha.Text, lblEstatusTicket.Text);
                if (resultado == 0)
                {
                    oVenta.cadenaInsert = "";
                    // Start and end are both the ticket date, so the range covers that single day.
                    // DateTime.Parse reads txtFecha.Text with the current culture.
                    oVenta.fechaInicio = DateTime.Parse(txtFecha.Text).ToString("yyyy-MM-dd");
                    oVenta.fechaFin = DateTime.Parse(txtFecha.Text).ToString("yyyy-MM-dd");
                    oVenta.Operacion = 24;
                    if (oVenta.CancelarVenta() == 0)
                    {
                        cambiarEstatus(3);
                    }
                }
            }
        }

        /// <summary>
        /// Records the status in this.estatus and paints lblEstatusTicket and btnPagar. Status 1 is
        /// Impreso in yellow, 2 is Cancelado in dark red, 3 is Pagado in green, and 10 is No
        /// encontrado in dark red. Any other value only updates the field and leaves the label and
        /// button as they were.
        /// </summary>
        private void cambiarEstatus(int estatus)
        {
            this.estatus = estatus;
            switch(estatus)
            {
                case 1:
                    lblEstatusTicket.BackColor = Color.Yellow;
                    lblEstatusTicket.Text = "Impreso";
                    // For printed and paid tickets, the button is enabled only when
                    // Globales.permisosUsuario contains the code checked here. Case 3 relabels it
                    // "Pagos" and case 1 restores "&Pagar". The cancelled and not-found states
                    // disable it but keep its text.
                    btnPagar.Enabled = Globales.permisosUsuario.Contains("666777");
                    btnPagar.Text = "&Pagar";
                    break;
                case 2:
                    lblEstatusTicket.BackColor = Color.DarkRed;
                    lblEstatusTicket.Text = "Cancelado";
                    btnPagar.Enabled = false;
                    break;
                case 3:
                    lblEstatusTicket.BackColor = Color.Green;
                    lblEstatusTicket.Text = "Pagado";
                    btnPagar.Text = "Pagos";
                    btnPagar.Enabled = Globales.permisosUsuario.Contains("666777");
                    break;
                case 10:
                    lblEstatusTicket.BackColor = Color.DarkRed;
                    lblEstatusTicket.Text = "No encontrado";
                    btnPagar.Enabled = false;
                    break;
            }
            // Whenever the ticket number is above 0, buscarVentaAtipica receives the ticket, the
            // picker's date as yyyy-MM-dd, and the label with its new text. A ticket of "0" skips
            // the call, and int.Parse throws if lblTicket is not numeric.
            if(int.Parse(lblTicket.Text) > 0) Venta.buscarVentaAtipica(1, lblTicket.Text, txtFecha.Value.ToString("yyyy-MM-dd"), lblEstatusTicket, lblEstatusTicket.Text);
        }

        /// <summary>
        /// Same reuse-or-create flow for frmReporteDeMovimientos, kept in reporteDeMovimientos.
        /// </summary>
        private void deMovimientosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmReporteDeMovimientos reporteDeMovimientos = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is SelbeFen.Formularios.frmReporteDeMovimientos)
                {
                    reporteDeMovimientos = (SelbeFen.Formularios.frmReporteDeMovimientos)ventana;
                    break;
                }
            }
            if (reporteDeMovimientos != null)
            {
                reporteDeMovimientos.Show();
                reporteDeMovimientos.WindowState = FormWindowState.Normal;
                reporteDeMovimientos.Focus();
            }
            else
            {
                this.reporteDeMovimientos = new SelbeFen.Formularios.frmReporteDeMovimientos();
                this.reporteDeMovimientos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same reuse-or-create flow for frmParametrosGenerales, kept in parametrosGenerales.
        /// </summary>
        private void parametrosGeneralesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SelbeFen.Formularios.frmParametrosGenerales parametrosGenerales = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is frmParametrosGenerales)
                {
                    parametrosGenerales = (frmParametrosGenerales)ventana;
                    break;
                }
            }
            if (parametrosGenerales != null)
            {
                parametrosGenerales.Show();
                parametrosGenerales.WindowState = FormWindowState.Normal;
                parametrosGenerales.Focus();
            }
            else
            {
                this.parametrosGenerales = new frmParametrosGenerales();
                this.parametrosGenerales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same reuse-or-create flow for frmCalendario; a new instance is kept in the calendario
        /// field.
        /// </summary>
        private void calendarioDeComprasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmCalendario frmCal = null;
            foreach (Form ventana in OwnedForms)
            {
                if (ventana is frmCalendario)
                {
                    frmCal = (frmCalendario)ventana;
                    break;
                }
            }
            if (frmCal != null)
            {
                frmCal.Show();
                frmCal.WindowState = FormWindowState.Normal;
                frmCal.Focus();
            }
            else
            {
                calendario = new frmCalendario();
                calendario.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
