/*
 * Tests the update actions that run when a session starts. Each test seeds actions in the central
 * table accionesSucursal through QueryInternet and in the local table accionesSistema through
 * Query. It then logs in with Gui.Iniciar and checks three things: a counter row, the status and
 * message recorded on both sides, and the message-box texts that Gui collects. In these rows, type
 * 1 carries SQL, type 0 names a script file in /tmp/selbefen/actualizaciones, and type 2 carries a
 * message with a validity date. The constructor runs Dispose first, so rows and the script left by
 * an interrupted run are gone before each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using Xunit;

namespace SelbeFen.Tests
{
    public class ActualizacionesTests : IDisposable
    {
        /// <summary>
        /// Read once from the local clock, in the yyyy-MM-dd form the SQL literals below use; ayer
        /// is the day before hoy.
        /// </summary>
        static readonly string hoy = DateTime.Now.ToString("yyyy-MM-dd");
        static readonly string ayer = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

        public ActualizacionesTests() { Directory.CreateDirectory("/tmp/selbefen/actualizaciones"); Dispose(); Gui.Limpiar(); }

        public void Dispose()
        {
            // Only rows whose idAccion starts with PRUEBA are removed, so the tests' own rows go
            // and any other actions stay.
            Sql(new QueryInternet(), "delete from accionesSucursal where idAccion like 'PRUEBA%'");
            Sql(new Query(), "delete from accionesSistema where idAccion like 'PRUEBA%'");
            File.Delete("/tmp/selbefen/actualizaciones/PRUEBA-script.sql");
        }

        /// <summary>
        /// Takes a central or local Query, requires EjecutarSelect to return 0 for any statement,
        /// and returns the first cell as text, or null when no row came back; the using disposes
        /// the Query passed in.
        /// </summary>
        static string Sql(Query q, string sql)
        {
            using (q)
            {
                Assert.Equal(0, q.EjecutarSelect(sql));
                return q.Registros > 0 ? q.Resultado.Rows[0][0].ToString() : null;
            }
        }

        /// <summary>
        /// Inserts one action for sucursal 1 dated today. vigencia is spliced in unquoted, so
        /// callers pass NULL or an already quoted date. Single quotes in accion are doubled so an
        /// Anexar statement survives inside the literal.
        /// </summary>
        static void Central(string id, int tipo, string accion, string mensaje = "", string vigencia = "NULL")
        {
            Sql(new QueryInternet(), string.Format("insert into accionesSucursal(idAccion,idSucursal,accion,descripcion,mensaje,vigenciaMensaje,tipo,fecha) " +
                "values('{0}',1,'{1}','prueba','{2}',{3},{4},'{5}')", id, accion.Replace("'", "''"), mensaje, vigencia, tipo, hoy));
        }

        // A local row whose descripcion the test actions append to: it counts the runs.
        static void Contador() { Sql(new Query(), "insert into accionesSistema(idAccion,accion,tipo,fecha) values('PRUEBA-contador','',1,'" + ayer + "')"); }
        static string Cuenta() { return Sql(new Query(), "select descripcion from accionesSistema where idAccion='PRUEBA-contador'"); }
        /// <summary>
        /// Builds an update that appends one letter to the counter row, so the order of the letters
        /// shows which actions ran and in what order.
        /// </summary>
        static string Anexar(string letra) { return "update accionesSistema set descripcion=concat(descripcion,'" + letra + "') where idAccion='PRUEBA-contador'"; }
        /// <summary>
        /// Gives "estatus|mensajeEjecucion" from the central row, then " / ", then the same from
        /// the local row; a side with no row adds nothing to the text.
        /// </summary>
        static string Estado(string id)
        {
            return Sql(new QueryInternet(), "select concat(estatus,'|',mensajeEjecucion) from accionesSucursal where idAccion='" + id + "'") + " / "
                + Sql(new Query(), "select concat(estatus,'|',mensajeEjecucion) from accionesSistema where idAccion='" + id + "'");
        }

        [Fact]
        public void AccionesDelDiaSeEjecutanUnaVezAlIniciarSesion()
        {
            Contador();
            // Two statements separated by ";\n": both must run, appending a and then b.
            File.WriteAllText("/tmp/selbefen/actualizaciones/PRUEBA-script.sql", Anexar("a") + ";\n" + Anexar("b") + ";\n");
            Central("PRUEBA-1", 1, Anexar("s"));
            Central("PRUEBA-2", 0, "PRUEBA-script.sql");
            // A message action valid through today; the date is passed already quoted because
            // Central inserts vigencia unquoted.
            Central("PRUEBA-3", 2, "", "Aviso de prueba central", "'" + hoy + "'");

            frmPuntoDeVenta v = Gui.Iniciar("admin");

            // "sab" means the SQL action ran before the script, in the order PRUEBA-1 then
            // PRUEBA-2, and each ran exactly once.
            Assert.Equal("sab", Cuenta());
            // Each executed action ends with status 1 and Ejecutado both centrally and in a
            // matching local row.
            Assert.Equal("1|Ejecutado / 1|Ejecutado", Estado("PRUEBA-1"));
            Assert.Equal("1|Ejecutado / 1|Ejecutado", Estado("PRUEBA-2"));
            Assert.Contains("Aviso de prueba central", Gui.Mensajes);
            // The message action is shown but stays at status 0 with an empty message on both
            // sides.
            Assert.Equal("0| / 0|", Estado("PRUEBA-3"));

            Gui.Limpiar();
            // Running the search again on the same window must not repeat the executed actions,
            // while the still-valid message is shown again.
            Gui.Invocar(v, "buscarActualizacionesSistema");
            Assert.Equal("sab", Cuenta());
            Assert.Contains("Aviso de prueba central", Gui.Mensajes);
        }

        [Fact]
        public void AccionQueFallaQuedaRegistradaConSuErrorYArchivoNoDescargadoQuedaPendiente()
        {
            Contador();
            // A statement on a table that does not exist is still marked 1, and the database error
            // naming the table is stored as its message on both sides.
            Central("PRUEBA-1", 1, "update tablaInexistente set x=1");
            // The script file was never written, so this action stays at 0 on both sides instead
            // of being marked done.
            Central("PRUEBA-2", 0, "PRUEBA-noExiste.sql");
            Central("PRUEBA-3", 1, Anexar("s"));

            Gui.Iniciar("admin");

            Assert.Matches("^1\\|.*tablaInexistente.* / 1\\|.*tablaInexistente", Estado("PRUEBA-1"));
            Assert.Equal("0| / 0|", Estado("PRUEBA-2"));
            // A lone "s" shows that the action after the failing one still ran.
            Assert.Equal("s", Cuenta());
        }

        [Fact]
        public void SinPermisoSoloSeMuestranLosMensajesVigentes()
        {
            Contador();
            Central("PRUEBA-1", 1, Anexar("s"));
            // Two local type 2 messages dated yesterday: one valid through today, one that expired
            // yesterday.
            Sql(new Query(), "insert into accionesSistema(idAccion,accion,mensaje,vigenciaMensaje,tipo,fecha) values" +
                "('PRUEBA-vigente','','Aviso vigente','" + hoy + "',2,'" + ayer + "'),('PRUEBA-vencido','','Aviso vencido','" + ayer + "',2,'" + ayer + "')");

            // cajero is expected to see only the messages still valid and to run no action.
            Gui.Iniciar("cajero");

            Assert.Contains("Aviso vigente", Gui.Mensajes);
            Assert.DoesNotContain("Aviso vencido", Gui.Mensajes);
            // The counter stays empty and the central action is still at 0.
            Assert.Equal("", Cuenta());
            Assert.StartsWith("0|", Estado("PRUEBA-1"));
        }

        [Fact]
        public void BannerFuenteYReloj()
        {
            frmPuntoDeVenta v = Gui.Iniciar("cajero");
            Gui.Ejecutar(() =>
            {
                Label banner = Gui.Campo<Label>(v, "lblBanner");
                // Two ticks must change both the banner text and its back color, and the text must
                // be one of the mensaje1 and mensaje2 app settings.
                Gui.Invocar(v, "banner_Tick", null, EventArgs.Empty);
                string texto = banner.Text;
                Color fondo = banner.BackColor;
                Gui.Invocar(v, "banner_Tick", null, EventArgs.Empty);
                Assert.NotEqual(texto, banner.Text);
                Assert.NotEqual(fondo, banner.BackColor);
                Assert.Contains(banner.Text, new[] { System.Configuration.ConfigurationManager.AppSettings["mensaje1"], System.Configuration.ConfigurationManager.AppSettings["mensaje2"] });

                // In normal state, a change of width is expected to rescale the banner font to
                // banner.Width * 20 / 900 points, truncated; for example, a 450-pixel banner gives
                // 9000 / 900 = 10.
                v.WindowState = FormWindowState.Normal;
                v.Width = 1300;
                float grande = banner.Font.Size;
                v.Width = 900;
                Assert.True(banner.Font.Size < grande);
                Assert.Equal(banner.Width * 20 / 900, (int)banner.Font.Size);

                Gui.Campo<Label>(v, "lblHora").Text = "";
                // The label is emptied first, so the h:mm:ss text proves this tick wrote it.
                Gui.Invocar(v, "timer1_Tick", null, EventArgs.Empty);
                Assert.Matches("^\\d{1,2}:\\d{2}:\\d{2}", Gui.Campo<Label>(v, "lblHora").Text);
            });
        }
    }
}
