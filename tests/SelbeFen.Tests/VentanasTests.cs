/*
 * UI tests that drive the point-of-sale main window through the Gui helper: each menu handler is
 * invoked by name with a null sender and empty event args, and form state is then checked inside
 * Gui.Ejecutar blocks. Every test starts with Gui.Limpiar and Gui.Iniciar("admin") to get a fresh
 * main window. The tests check that each menu opens exactly one owned window and reuses it, that
 * the about box reports the version, and that the manual viewer loads pages or reports a missing
 * file through Gui.Mensajes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Formularios;
using Xunit;

namespace SelbeFen.Tests
{
    public class VentanasTests
    {
        /// <summary>
        /// Pairs each menu click handler name with the form type it must open. Every form type
        /// appears once, so after the loop the main window owns exactly one form per entry. Handler
        /// names that differ only by a trailing 1 map to different forms.
        /// </summary>
        static readonly Tuple<string, Type>[] Ventanas =
        {
            Tuple.Create("verificaPrecioToolStripMenuItem_Click", typeof(frmVerPrecio)),
            Tuple.Create("lineasToolStripMenuItem_Click", typeof(frmLineas)),
            Tuple.Create("marcasToolStripMenuItem_Click", typeof(frmMarcas)),
            Tuple.Create("provedoresToolStripMenuItem_Click", typeof(frmProveedores)),
            Tuple.Create("usuariosToolStripMenuItem_Click", typeof(frmEmpleados)),
            Tuple.Create("usuariosToolStripMenuItem1_Click", typeof(frmUsuarios)),
            Tuple.Create("coloniasToolStripMenuItem_Click", typeof(frmColonias)),
            Tuple.Create("municipiosToolStripMenuItem_Click", typeof(frmMunicipios)),
            Tuple.Create("nuevoPresupuestoToolStripMenuItem_Click", typeof(frmPresupuesto)),
            Tuple.Create("pagosYLiquidacionesToolStripMenuItem_Click", typeof(frmPagos)),
            Tuple.Create("ventasDelDiaToolStripMenuItem_Click", typeof(frmListaVenta)),
            Tuple.Create("pedidosDelClienteToolStripMenuItem_Click", typeof(frmPedidoCliente)),
            Tuple.Create("porProductosToolStripMenuItem_Click", typeof(frmReporteProductos)),
            Tuple.Create("listadoDeProductosToolStripMenuItem_Click", typeof(frmListaProductos)),
            Tuple.Create("sucursalesToolStripMenuItem_Click", typeof(frmSucursales)),
            Tuple.Create("facturasYProductosToolStripMenuItem_Click", typeof(frmProductosFactura)),
            Tuple.Create("movimientosDeAlmacenToolStripMenuItem_Click", typeof(frmListaMovimientos)),
            Tuple.Create("recalculoDeInventariosToolStripMenuItem_Click", typeof(frmRecalculo)),
            Tuple.Create("nuevaNotaInternaToolStripMenuItem_Click", typeof(frmNotaInterna)),
            Tuple.Create("cancelacionesDevolucionesToolStripMenuItem_Click", typeof(frmReporteCancelacionesDevoluciones)),
            Tuple.Create("egresosToolStripMenuItem_Click", typeof(frmGastos)),
            Tuple.Create("egresosToolStripMenuItem1_Click", typeof(frmEgresos)),
            Tuple.Create("configurarMensajesToolStripMenuItem_Click", typeof(frmDatosEmpresa)),
            Tuple.Create("cargarPedidoToolStripMenuItem_Click", typeof(frmCargarPedido)),
            Tuple.Create("actualizacionDePreciosToolStripMenuItem_Click", typeof(frmActualizarPrecios)),
            Tuple.Create("obtenerCambiosDeSucursalesToolStripMenuItem_Click", typeof(frmCambiosSucursales)),
            Tuple.Create("ordenDeCompraToolStripMenuItem_Click", typeof(frmOrdenCompra)),
            Tuple.Create("deMovimientosToolStripMenuItem_Click", typeof(frmReporteDeMovimientos)),
            Tuple.Create("parametrosGeneralesToolStripMenuItem_Click", typeof(frmParametrosGenerales)),
            Tuple.Create("calendarioDeComprasToolStripMenuItem_Click", typeof(frmCalendario)),
            Tuple.Create("ordenDeCompraToolStripMenuItem1_Click", typeof(frmReporteOrdenCompra)),
            Tuple.Create("calendarioDeConteoToolStripMenuItem_Click", typeof(frmCalendarioConteo)),
            Tuple.Create("clasificarProductosAYBToolStripMenuItem_Click", typeof(frmClasificarProductos)),
            Tuple.Create("calendarioDeComprasToolStripMenuItem1_Click", typeof(frmCalendarioCompras)),
            Tuple.Create("otrosToolStripMenuItem_Click", typeof(frmReportesVarios)),
            Tuple.Create("actualizacionAutomáticaToolStripMenuItem_Click", typeof(frmActualizacionAutomática)),
            Tuple.Create("camionesToolStripMenuItem_Click", typeof(frmCamiones)),
            Tuple.Create("manToolStripMenuItem_Click", typeof(frmMantenimientoCamiones)),
            Tuple.Create("gastosTransporteToolStripMenuItem_Click", typeof(frmGastosCamiones)),
            Tuple.Create("créditosToolStripMenuItem_Click", typeof(frmEstadoCuentaCreditos)),
            Tuple.Create("sueldosYSalariosToolStripMenuItem_Click", typeof(frmSueldosSalarios)),
            Tuple.Create("prestamoToolStripMenuItem1_Click", typeof(frmPrestamo)),
            Tuple.Create("devolucionesToolStripMenuItem_Click", typeof(frmValesDevoluciones)),
        };

        [Fact]
        public void CadaMenuAbreSuVentanaUnaSolaVezYLaRestaura()
        {
            Gui.Limpiar();
            frmPuntoDeVenta v = Gui.Iniciar("admin");
            foreach (Tuple<string, Type> par in Ventanas)
            {
                // First click of this menu; the owned window it opens is captured so the second
                // click can be compared with it.
                Gui.Invocar(v, par.Item1, null, EventArgs.Empty);
                Form ventana = null;
                Gui.Ejecutar(() =>
                {
                    // Single throws when no owned form of this type exists or when more than one
                    // does, so a menu that opens nothing or opens duplicates fails here.
                    ventana = v.OwnedForms.Single(f => f.GetType() == par.Item2);
                    Assert.True(ventana.Visible, par.Item1);
                    Assert.NotEqual("", ventana.Text);
                    // Minimizing here lets the second click prove that the existing window is
                    // brought back to Normal rather than replaced.
                    ventana.WindowState = FormWindowState.Minimized;
                });
                Gui.Invocar(v, par.Item1, null, EventArgs.Empty);
                Gui.Ejecutar(() =>
                {
                    // The same instance must still be the only one of its type, so a second click
                    // never creates another window.
                    Assert.Same(ventana, v.OwnedForms.Single(f => f.GetType() == par.Item2));
                    Assert.Equal(FormWindowState.Normal, ventana.WindowState);
                });
            }
            Form[] abiertas = null;
            Gui.Ejecutar(() => abiertas = v.OwnedForms);
            // No window is closed inside the loop, so the owned-form count must equal the number
            // of table entries.
            Assert.Equal(Ventanas.Length, abiertas.Length);
            Gui.Invocar(v, "salirToolStripMenuItem_Click", null, EventArgs.Empty);
            Gui.Ejecutar(() =>
            {
                Assert.True(v.IsDisposed);
                // The main window is disposed by the exit handler, but the collected owned forms
                // are closed here by the test itself.
                foreach (Form f in abiertas) f.Close();
            });
        }

        [Fact]
        public void AcercaDeMuestraNombreYVersion()
        {
            Gui.Limpiar();
            frmPuntoDeVenta v = Gui.Iniciar("admin");
            string texto = null;
            // The handler is registered before the menu call; it reads the program label and
            // closes the about form, and the text is asserted only after the call returns.
            Gui.Responder<frmInfo>(f => { texto = Gui.Campo<Label>(f, "lblPrograma").Text; f.Close(); });
            Gui.Invocar(v, "acercaDeToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("SelbeFen versión 1.0.0.0", texto);
        }

        [Fact]
        public void ManualMuestraSusPaginasOAvisaQueFalta()
        {
            Gui.Limpiar();
            frmPuntoDeVenta v = Gui.Iniciar("admin");
            string manual = Path.Combine(Application.StartupPath, "ManualSistemaSelbeFen.pdf");
            // True only when the manual is missing from the startup folder, in which case the test
            // supplies a copy and must delete it afterwards.
            bool copiado = !File.Exists(manual);
            // Bajo xunit la carpeta de inicio es la del ejecutor, no la del programa.
            if (copiado) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ManualSistemaSelbeFen.pdf"), manual);
            try
            {
                Gui.Invocar(v, "manualDeUsuarioToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            finally
            {
                // The copied file is removed before the viewer is inspected, so the page checked
                // below must already have been loaded during the menu call.
                if (copiado) File.Delete(manual);
            }
            Gui.Ejecutar(() =>
            {
                frmVisualizaPdf visor = Application.OpenForms.OfType<frmVisualizaPdf>().Single();
                Assert.Equal("Sistema El Martillo - Manual de Usuario", visor.Text);
                // The manual shown is expected to produce exactly one PictureBox page in the
                // viewer's panel.
                Assert.Single(Gui.Campo<FlowLayoutPanel>(visor, "panelPaginas").Controls.OfType<PictureBox>());
                visor.Close();
                // A path with an extra .no suffix never exists, so this viewer must not stay open
                // and must report the missing file instead.
                new frmVisualizaPdf().inicializar(manual + ".no", "Manual de Usuario");
                Assert.Empty(Application.OpenForms.OfType<frmVisualizaPdf>());
            });
            // Exactly one message is expected: the successful first load adds none, and the bad
            // path adds one naming the full missing path.
            Assert.Equal(new[] { "No se encontró el archivo " + manual + ".no" }, Gui.Mensajes);
        }
    }
}
