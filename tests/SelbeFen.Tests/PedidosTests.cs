/*
 * Drives the point-of-sale form's orders panel against a live database, checking received and sent
 * shipment lists, status colours, the refresh timer, stock return on cancelled shipments,
 * notifications, the shipment dialog and the printed report. Each test clears one calendar month
 * of shipment and notification rows with Limpiar, inserts its own rows with Envio and Linea, and
 * then calls Abrir to start the form. Refrescar sets the date range, starts a search and waits for
 * it to finish. The lists are then read back through Filas, and rows are picked through
 * Seleccionar. All control access goes through Gui.Ejecutar, so it runs on the form's thread while
 * the test waits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class PedidosTests
    {
        /// <summary>
        /// Form under test, replaced by every call to Abrir.
        /// </summary>
        frmPuntoDeVenta v;
        /// <summary>
        /// Whether the orders timer was running when Abrir received the form, taken just before
        /// Abrir stops it.
        /// </summary>
        bool timerActivo;

        /// <summary>
        /// Reads a private field of the form by name, for example C&lt;ListView&gt;("lstPedidos").
        /// </summary>
        T C<T>(string campo) { return Gui.Campo<T>(v, campo); }

        /// <summary>
        /// Runs any SQL through Query, including DELETE, UPDATE and INSERT batches, and fails the
        /// test with q.Error when EjecutarSelect does not return 0. It returns the first cell of
        /// the first row, or null when there are no rows. For an INSERT followed by SELECT
        /// LAST_INSERT_ID(), that first cell is the new id.
        /// </summary>
        static object Valor(string sql)
        {
            Query q = new Query();
            Assert.True(q.EjecutarSelect(sql) == 0, q.Error);
            return q.Registros > 0 ? q.Resultado.Rows[0][0] : null;
        }

        static void Limpiar(string mes)
        {
            // For mes "2021-01" this gives fecha BETWEEN '2021-01-01' AND '2021-01-31 23:59', so
            // rows dated on the last day, even late in the day, are still removed.
            string rango = "fecha BETWEEN '" + mes + "-01' AND '" + mes + "-31 23:59'";
            // Detail rows are removed before their shipments, because the subquery finds them
            // through envios and would match nothing once those rows were gone.
            Valor("DELETE FROM enviosDetalle WHERE idPedido IN (SELECT idPedido FROM envios WHERE " + rango + ");" +
                  "DELETE FROM envios WHERE " + rango + "; DELETE FROM notificaciones WHERE " + rango);
        }

        /// <summary>
        /// Inserts one shipment created by user 1 and returns its new idPedido. A null fechaPago is
        /// written as SQL NULL, and any other value is quoted. The values are placed into the text
        /// with string.Format, so callers pass only plain test data.
        /// </summary>
        static int Envio(string fecha, int origen, int destino, int estatus, int pagado = 0, int importe = 0, int abono = 0, string fechaPago = null, string chofer = "")
        {
            return Convert.ToInt32(Valor(string.Format("INSERT INTO envios (fecha, descripcion, idUsuarioOrigen, idSucursalOrigen, idSucursalDestino, " +
                "estatusEnvio, pagado, importe, montoAbono, fechaPago, chofer) VALUES ('{0}', 'Prueba', 1, {1}, {2}, {3}, {4}, {5}, {6}, {7}, '{8}');" +
                "SELECT LAST_INSERT_ID();", fecha, origen, destino, estatus, pagado, importe, abono, fechaPago == null ? "NULL" : "'" + fechaPago + "'", chofer)));
        }

        static void Linea(int idPedido, int idProducto, int cantidad)
        {
            // Adds one detail row: the order, the product, the quantity and a trailing 0.
            Valor(string.Format("INSERT INTO enviosDetalle VALUES ({0}, {1}, {2}, 0)", idPedido, idProducto, cantidad));
        }

        static decimal Existencia(int idProducto, int idSucursal)
        {
            // Sums every stock row for the product and branch, and gives 0 when there is none.
            return Convert.ToDecimal(Valor(string.Format("SELECT COALESCE(SUM(existencia), 0) FROM existencias WHERE idProducto = {0} AND idSucursal = {1}", idProducto, idSucursal)));
        }

        void Abrir()
        {
            // Resets the shared test harness and marks the shipments window as closed, so an
            // earlier test cannot leave the timer or the double-click handlers believing a dialog
            // is open.
            Gui.Limpiar();
            Globales.estatusVentanaEnvios = Globales.VentanaEnvios.ESTA_CERRADA;
            v = Gui.Iniciar("admin");
            // The timer is stopped, so no tick refreshes the lists in the middle of a test. Its
            // enabled state is kept first, so the timer test can still check it.
            Gui.Ejecutar(() => { timerActivo = v.timerPedidos.Enabled; v.timerPedidos.Stop(); });
            Gui.Mensajes.Clear();
        }

        // true when the loading image showed during the search
        bool Refrescar(string desde, string hasta, string manejador = null)
        {
            bool cargando = false, listo = false;
            Gui.Ejecutar(() =>
            {
                C<DateTimePicker>("txtFechaInicial").Value = DateTime.Parse(desde);
                C<DateTimePicker>("txtFechaFinal").Value = DateTime.Parse(hasta);
                if (manejador == null) C<Button>("btnActualizar").PerformClick();
                else Gui.Invocar(v, manejador, null, EventArgs.Empty);
                // Read in the same UI call that started the search, so it records whether the
                // search showed the loading image when it began.
                cargando = C<PictureBox>("imgCargar").Visible;
            });
            // Polls every 50 ms, up to 400 times (about 20 seconds), until the button is enabled
            // again and the image is hidden. Only then is the search treated as done.
            for (int i = 0; i < 400 && !listo; i++)
            {
                Thread.Sleep(50);
                Gui.Ejecutar(() => listo = C<Button>("btnActualizar").Enabled && !C<PictureBox>("imgCargar").Visible);
            }
            Assert.True(listo);
            return cargando;
        }

        List<ListViewItem> Filas(string lista)
        {
            List<ListViewItem> filas = null;
            // The items are copied into a list on the UI thread, so the test can later read them
            // without touching the control.
            Gui.Ejecutar(() => filas = C<ListView>(lista).Items.Cast<ListViewItem>().ToList());
            return filas;
        }

        void Seleccionar(string lista, int idPedido)
        {
            Gui.Ejecutar(() =>
            {
                ListView l = C<ListView>(lista);
                // Switches to the tab that holds the list, then selects the item whose text equals
                // the order id. First throws if that id is not shown.
                C<TabControl>("tabPedidos").SelectedTab = (TabPage)l.Parent;
                l.Items.Cast<ListViewItem>().First(i => i.Text == idPedido.ToString()).Selected = true;
            });
        }

        [Fact]
        public void Actualizar_LlenaCadaListaSegunDestinoConColorDeEstatus()
        {
            Limpiar("2021-01");
            // Shipments with destination 1 are expected in lstPedidos, and those with origin 1 in
            // lstEnvios. Within each list, rows appear in date order. The 2021-01-31 and
            // 2021-01-01 rows check that both edges of the range are included.
            int[] recibidos = { Envio("2021-01-05", 2, 1, 1), Envio("2021-01-06", 3, 1, 5), Envio("2021-01-31", 2, 1, 7) };
            int[] enviados = { Envio("2021-01-01", 1, 2, 2), Envio("2021-01-09", 1, 3, 3), Envio("2021-01-10", 1, 4, 4) };
            // Goes from 2 to 3, so it belongs in neither list and must not appear.
            Envio("2021-01-11", 2, 3, 1);
            Abrir();

            Assert.True(Refrescar("2021-01-01", "2021-01-31"));
            Assert.Equal(recibidos.Select(x => x.ToString()), Filas("lstPedidos").Select(i => i.Text));
            // Status colours as asserted: received 1, 5 and 7 are SkyBlue, Green and DarkKhaki,
            // and sent 2, 3 and 4 are Red, Orange and Yellow.
            Assert.Equal(new[] { Color.SkyBlue, Color.Green, Color.DarkKhaki }, Filas("lstPedidos").Select(i => i.BackColor));
            Assert.Equal(enviados.Select(x => x.ToString()), Filas("lstEnvios").Select(i => i.Text));
            Assert.Equal(new[] { Color.Red, Color.Orange, Color.Yellow }, Filas("lstEnvios").Select(i => i.BackColor));

            // A range with no data must empty both lists, not leave the earlier rows.
            Refrescar("2001-01-01", "2001-01-02");
            Assert.Empty(Filas("lstPedidos"));
            Assert.Empty(Filas("lstEnvios"));
        }

        [Fact]
        public void TimerPedidos_RefrescaConParametro14YVentanaDeEnviosCerrada()
        {
            Limpiar("2021-02");
            int id = Envio("2021-02-03", 2, 1, 1);
            Abrir();
            // The form must start with the orders timer enabled.
            Assert.True(timerActivo);
            try
            {
                Globales.estatusVentanaEnvios = Globales.VentanaEnvios.ESTA_ABIERTA;
                // While the shipments window is marked open, a tick does not show the loading
                // image.
                Assert.False(Refrescar("2021-02-01", "2021-02-28", "timerPedidos_Tick"));
                Globales.estatusVentanaEnvios = Globales.VentanaEnvios.ESTA_CERRADA;
                // With parameter 14 switched off, a tick also does no visible refresh and leaves
                // the list empty.
                Valor("UPDATE parametrosGenerales SET estatus = 0 WHERE idParametro = 14");
                Assert.False(Refrescar("2021-02-01", "2021-02-28", "timerPedidos_Tick"));
                Assert.Empty(Filas("lstPedidos"));
            }
            finally
            {
                // Restored in finally, because parameter 14 is shared database state that other
                // tests read.
                Globales.estatusVentanaEnvios = Globales.VentanaEnvios.ESTA_CERRADA;
                Valor("UPDATE parametrosGenerales SET estatus = 1 WHERE idParametro = 14");
            }
            // Once both conditions are back, the same tick loads the single February row.
            Assert.True(Refrescar("2021-02-01", "2021-02-28", "timerPedidos_Tick"));
            Assert.Equal(id.ToString(), Filas("lstPedidos").Single().Text);
        }

        [Fact]
        public void EnvioCancelado_RegresaExistenciaAlOrigenUnaSolaVez()
        {
            Limpiar("2021-03");
            // Status 6 on both sides. The shipment from branch 1 carries 4 of product 6, and the
            // incoming one carries 2 of product 7 for branch 2's stock.
            int enviado = Envio("2021-03-02", 1, 3, 6);
            Linea(enviado, 6, 4);
            int recibido = Envio("2021-03-03", 2, 1, 6);
            Linea(recibido, 7, 2);
            decimal origen = Existencia(6, 1), otraSucursal = Existencia(7, 2);
            Abrir();

            // Refreshed twice so the assertions below show the cancelled stock is returned only
            // once, not once for every refresh.
            Refrescar("2021-03-01", "2021-03-31");
            Refrescar("2021-03-01", "2021-03-31");
            // Only the sending branch gets its stock back: product 6 at branch 1 rises by exactly
            // 4, and branch 2's stock of product 7 does not change.
            Assert.Equal(origen + 4, Existencia(6, 1));
            Assert.Equal(otraSucursal, Existencia(7, 2));
            Assert.Equal(Color.Purple, Filas("lstEnvios").Single().BackColor);
            Assert.Equal(Color.Purple, Filas("lstPedidos").Single().BackColor);
            // The one entry in listaPedidosEnviados for the cancelled incoming shipment carries
            // "-1" in pagado.
            Assert.Equal("-1", C<List<pedidosEnviados>>("listaPedidosEnviados").Single().pagado);
            Assert.Equal(1, new Envio { idPedido = recibido }.RegistrarRecepcion());
        }

        [Fact]
        public void Notificaciones_CuentaConColorYSeListanAlDarClic()
        {
            Limpiar("2021-04");
            Valor("INSERT INTO notificaciones (idSucursal, fecha, mensaje) VALUES (1, '2021-04-02 10:00', 'Pedido 7')," +
                  "(1, '2021-04-30 11:00', 'Pedido 8 cancelado'), (2, '2021-04-03 11:00', 'Otra')");
            Abrir();
            // The label is fetched once and read again after each refresh, so both counts come
            // from the same control.
            ToolStripStatusLabel etiqueta = C<ToolStripStatusLabel>("lblNotificaciones");

            // Turned on only for this refresh, so the label update would throw if it came from a
            // background thread. It is switched off again in finally so later tests keep the
            // harness default.
            Control.CheckForIllegalCrossThreadCalls = true;
            try { Refrescar("2021-04-01", "2021-04-30"); }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            // Two of the three notes belong to branch 1 within April. The one at 11:00 on the last
            // day still counts, although the end date is set without a time.
            Assert.Equal("Notificaciones (2)", etiqueta.Text);
            Assert.Equal(Color.FromArgb(255, 128, 128), etiqueta.BackColor);
            int filas = 0;
            // Registered before the click, so it handles the notifications form when it opens: it
            // records the row count and then closes the form.
            Gui.Responder<frmNotificaciones>(f => { filas = Gui.Campo<ListView>(f, "lstNotificaciones").Items.Count; f.Close(); });
            Gui.Ejecutar(() => etiqueta.PerformClick());
            Assert.Equal(2, filas);

            Refrescar("2001-01-01", "2001-01-02");
            // With no notes in range, the count falls to 0 and the label turns green.
            Assert.Equal("Notificaciones (0)", etiqueta.Text);
            Assert.Equal(Color.FromArgb(0, 192, 0), etiqueta.BackColor);
        }

        [Fact]
        public void DobleClic_AbreElEnvioYAceptarRegistraLaRecepcion()
        {
            Limpiar("2021-06");
            // An incoming shipment with status 3 and two lines, plus an outgoing one with status 1
            // and one line. Product 6 stock at branch 1 is taken before the form opens.
            int recibido = Envio("2021-06-02", 2, 1, 3);
            Linea(recibido, 6, 5);
            Linea(recibido, 7, 1);
            int enviado = Envio("2021-06-03", 1, 3, 1);
            Linea(enviado, 6, 2);
            decimal antes = Existencia(6, 1);
            Abrir();
            Refrescar("2021-06-01", "2021-06-30");
            MouseEventArgs raton = new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0);

            ToolTip previo = C<ToolTip>("tt");
            Seleccionar("lstPedidos", recibido);
            Gui.Invocar(v, "lstPedidos_MouseClick", null, raton);
            // A single click on a row gives the tooltip field a new ToolTip instance.
            Assert.NotSame(previo, C<ToolTip>("tt"));

            bool abierta = false, botones = false;
            int lineas = 0;
            // Handles the shipment dialog from the double-click. It records that the window state
            // is open while the dialog shows, that both action buttons are visible and how many
            // lines there are, then enters observations and accepts.
            Gui.Responder<frmEnviar>(f =>
            {
                abierta = Globales.estatusVentanaEnvios == Globales.VentanaEnvios.ESTA_ABIERTA;
                botones = f.btnAceptar.Visible && f.btnVisualizar.Visible;
                lineas = Gui.Campo<DataGridView>(f, "dgvLineas").Rows.Count;
                Gui.Campo<TextBox>(f, "txtObservaciones").Text = "Completo";
                f.btnAceptar.PerformClick();
            });
            Gui.Invocar(v, "lstPedidos_MouseDoubleClick", null, raton);
            Assert.True(abierta && botones);
            Assert.Equal(2, lineas);
            Assert.Contains("Recepción registrada.", Gui.Mensajes);
            Assert.Equal(Globales.VentanaEnvios.ESTA_CERRADA, Globales.estatusVentanaEnvios);
            // Accepting moves the shipment to status 5 and stores the typed observations. Stock of
            // product 6 at branch 1 grows by the 5 received.
            Assert.Equal("5 Completo", Valor("SELECT CONCAT(estatusEnvio, ' ', observacionesRecibe) FROM envios WHERE idPedido = " + recibido));
            Assert.Equal(antes + 5, Existencia(6, 1));

            // Outgoing rows open the same dialog read-only: neither button is visible, and it
            // holds the single line.
            Gui.Responder<frmEnviar>(f =>
            {
                botones = f.btnAceptar.Visible || f.btnVisualizar.Visible;
                lineas = Gui.Campo<DataGridView>(f, "dgvLineas").Rows.Count;
                f.Close();
            });
            Seleccionar("lstEnvios", enviado);
            Gui.Invocar(v, "lstEnvios_MouseDoubleClick", null, raton);
            Assert.False(botones);
            Assert.Equal(1, lineas);
        }

        static string Texto(FileInfo pdf)
        {
            // Runs the external PDF-to-text command with "-" so the text goes to standard output.
            // It then folds every run of whitespace into one space, so assertions can match text
            // that wrapped across lines.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            return Regex.Replace(p.StandardOutput.ReadToEnd(), @"\s+", " ");
        }

        [Fact]
        public void ReporteRecibidos_ImprimeLoPagadoEnElRangoConTotales()
        {
            Limpiar("2021-07");
            // Report data as the assertions expect it. The paid row (pagado 2) with payment in
            // July counts as paid 300. The unpaid status-4 row counts as 120 to collect. The
            // pagado-3 row shows as "Por Firma" with 500. The row paid in August and the row sent
            // from branch 1 are left out.
            Envio("2021-07-03", 2, 1, 5, 2, 300, 300, "2021-07-10", "CHOFERA");
            Envio("2021-07-04", 3, 1, 5, 3, 500, 0, null, "CHOFERB");
            Envio("2021-07-05", 2, 1, 4, 0, 120, 0, null, "CHOFERE");
            Envio("2021-07-20", 2, 1, 5, 1, 200, 50, "2021-08-02", "CHOFERC");
            Envio("2021-07-06", 1, 2, 5, 2, 999, 999, "2021-07-07", "CHOFERD");
            Abrir();
            Refrescar("2021-07-01", "2021-07-31");
            pedidosEnviados firma = C<List<pedidosEnviados>>("listaPedidosEnviados").Single(x => x.chofer == "CHOFERB");
            // For the "Por Firma" row, firmas holds the 500 as formatted text and montoRestante is
            // 0.00.
            Assert.Equal(500.0.ToString("N") + " 0.00", firma.firmas + " " + firma.montoRestante);

            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // One second of slack, so a file written within the same second as the click still
            // counts as new.
            DateTime inicio = DateTime.Now.AddSeconds(-1);
            Gui.Invocar(v, "btnImprimirReporte_Click", null, EventArgs.Empty);
            string texto = null;
            // Polls every 500 ms for up to 30 seconds. It takes the first new PDF in the user's
            // PDF folder whose text contains "rangoFechas:".
            for (int i = 0; i < 60 && texto == null; i++)
            {
                Thread.Sleep(500);
                if (Directory.Exists(carpeta)) texto = new DirectoryInfo(carpeta).GetFiles("*.pdf").Where(f => f.LastWriteTime >= inicio).Select(Texto).FirstOrDefault(t => t.Contains("rangoFechas:"));
            }
            Assert.Contains("totalPagado: " + 300.0.ToString("N"), texto);
            Assert.Contains("totalPorCobrar: " + 120.0.ToString("N"), texto);
            Assert.Contains("totalPedidos: " + 500.0.ToString("N"), texto);
            Assert.True(texto.Contains("CHOFERA") && texto.Contains("CHOFERB") && texto.Contains("CHOFERE") && texto.Contains("Por Firma"), texto);
            Assert.False(texto.Contains("CHOFERC") || texto.Contains("CHOFERD"), texto);

            // This range holds only the row with its payment outside it, so printing reports
            // nothing to print. The empty range then reports nothing to generate. Abrir cleared
            // the messages earlier, so these two must be the only ones, in this order.
            Refrescar("2021-07-20", "2021-07-31");
            Gui.Invocar(v, "btnImprimirReporte_Click", null, EventArgs.Empty);
            Refrescar("2001-01-01", "2001-01-02");
            Gui.Invocar(v, "btnImprimirReporte_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "No hay registros para imprimir.", "No hay registros para generar el reporte" }, Gui.Mensajes);
        }

        [Fact]
        public void BarraDeEstado_OcultaYMuestraElPanelDePedidos()
        {
            Abrir();
            List<bool> estados = new List<bool>();
            // The panel is toggled twice inside one UI call and its visibility is recorded after
            // each step. The expected states are shown, hidden, shown.
            Gui.Ejecutar(() =>
            {
                estados.Add(C<Panel>("panelPedidos").Visible);
                C<ToolStripStatusLabel>("lblEstatusMostrarOcultar").PerformClick();
                estados.Add(C<Panel>("panelPedidos").Visible);
                C<ToolStripStatusLabel>("lblEstatusMostrarOcultar").PerformClick();
                estados.Add(C<Panel>("panelPedidos").Visible);
            });
            Assert.Equal(new[] { true, false, true }, estados);
        }
    }
}
