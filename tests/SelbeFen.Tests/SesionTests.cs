/*
 * Checks login, logout, authorization by level, first-run printer setup, saved panel colours and
 * database parameters through the point-of-sale form and the static Globales session. Tests queue
 * handlers with Gui.Responder before the action that opens a login or authorization form. Entrar
 * then fills that form and presses Accept. Gui.Autorizar pre-answers the next authorization prompt
 * with a user and password. Sesion asserts that the form's title, labels, menus and panel match
 * whoever is logged in.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class SesionTests
    {
        frmPuntoDeVenta v;

        /// <summary>
        /// Reads a private field of the main form by name.
        /// </summary>
        T C<T>(string campo) { return Gui.Campo<T>(v, campo); }
        /// <summary>
        /// Invokes a form handler by name through reflection, with a null sender.
        /// </summary>
        void Clic(string manejador) { Gui.Invocar(v, manejador, null, EventArgs.Empty); }
        /// <summary>
        /// Runs a statement and requires EjecutarSelect to return 0. The Query is disposed when it
        /// finishes.
        /// </summary>
        static void Sql(string consulta) { using (Query q = new Query()) Assert.Equal(0, q.EjecutarSelect(consulta)); }

        /// <summary>
        /// Works for any form with txtUsuario, txtContrasena and btnAceptar fields. It is used for
        /// both the login form and the authorization form.
        /// </summary>
        static void Entrar(Form f, string usuario, string contrasena)
        {
            Gui.Campo<TextBox>(f, "txtUsuario").Text = usuario;
            Gui.Campo<TextBox>(f, "txtContrasena").Text = contrasena;
            Gui.Campo<Button>(f, "btnAceptar").PerformClick();
        }

        /// <summary>
        /// The status label shows the user name in upper case, and the window title contains it.
        /// The main area is enabled in either case. The five toolbar items and three menu items are
        /// enabled exactly when permisos is true. The orders panel is visible only when
        /// recibirPedidos is 1.
        /// </summary>
        void Sesion(bool permisos)
        {
            Assert.True(Globales.Logueado);
            Gui.Ejecutar(() =>
            {
                Assert.Equal("Usuario: " + Globales.nombreUsuario.ToUpper(), C<ToolStripStatusLabel>("lblNombreUsuario").Text);
                Assert.Contains(Globales.nombreUsuario, v.Text);
                Assert.True(C<Control>("principal").Enabled);
                foreach (string s in new[] { "toolPedido", "toolCredito", "toolClientes", "toolProductos", "toolProveedores" })
                    Assert.Equal(permisos, C<ToolStripItem>(s).Enabled);
                foreach (string m in new[] { "nuevoPedidoToolStripMenuItem", "clientesToolStripMenuItem", "provedoresToolStripMenuItem" })
                    Assert.Equal(permisos, C<ToolStripItem>(m).Enabled);
                Assert.Equal(Globales.recibirPedidos == 1, C<Control>("panelPedidos").Visible);
            });
        }

        [Fact]
        public void Login_de_administrador_llena_la_sesion()
        {
            Gui.Limpiar();
            v = Gui.Iniciar("admin");
            // The admin account is expected to load as user 1 with nine permissions and orders
            // enabled.
            Assert.Equal(1, Globales.Usuario);
            Assert.Equal("Administrador", Globales.nombreUsuario);
            Assert.Equal(1, Globales.recibirPedidos);
            Assert.Equal(9, Globales.permisosUsuario.Count);
            Sesion(true);
        }

        [Fact]
        public void Cerrar_sesion_y_entrar_como_cajero()
        {
            Gui.Limpiar();
            v = Gui.Iniciar("admin");
            // After logout, the main area and the gated menus are disabled, and only the login
            // menu item stays enabled.
            Clic("cerrarSesiónToolStripMenuItem_Click");
            Assert.False(Globales.Logueado);
            Gui.Ejecutar(() =>
            {
                Assert.False(C<Control>("principal").Enabled);
                Assert.True(C<ToolStripItem>("mnuIniciarSesion").Enabled);
                Assert.False(C<ToolStripItem>("clientesToolStripMenuItem").Enabled);
            });

            Gui.Responder<frmAcceso>(f => Entrar(f, "cajero", "cajero"));
            Clic("iniciarSesiónToolStripMenuItem_Click");
            Assert.Equal(2, Globales.Usuario);
            // The cashier logs in as user 2 with an empty permission list, so Sesion expects every
            // gated item to be disabled.
            Assert.Empty(Globales.permisosUsuario);
            Sesion(false);
        }

        [Fact]
        public void Contrasena_erronea_o_usuario_vacio_no_entran_y_la_etiqueta_reintenta()
        {
            Gui.Limpiar();
            // Queued handlers answer successive login prompts in order. Startup gets a wrong-case
            // password, and the first label click gets a user name that is only a space.
            Gui.Responder<frmAcceso>(f => Entrar(f, "admin", "ADMIN"));
            Gui.Responder<frmAcceso>(f => Entrar(f, " ", "admin"));
            v = Gui.Iniciar("admin");
            Assert.False(Globales.Logueado);
            // Only the wrong password produces this message. The blank user is reported later,
            // when the label retries.
            Assert.Equal(new[] { "Usuario o contraseña incorrectos." }, Gui.Mensajes);
            Gui.Ejecutar(() => Assert.False(C<Control>("principal").Enabled));
            // Every drop-down item that has a Tag stays disabled while no one is logged in.
            Gui.Ejecutar(() => Assert.All(v.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).Where(m => m.Tag != null), m => Assert.False(m.Enabled)));

            Clic("lblNombreUsuario_Click");
            Assert.False(Globales.Logueado);
            Assert.Equal("Escriba el usuario.", Gui.Mensajes.Last());

            // The second retry through the label ends in a full administrator session.
            Clic("lblNombreUsuario_Click");
            Sesion(true);
        }

        [Fact]
        public void Autorizacion_por_nivel()
        {
            Gui.Limpiar();
            int id = 0;
            string detalle = "";
            Gui.Autorizar("admin", "admin");
            // Inicializar returns 0 when the admin credentials satisfy level 2, and sets id to 1
            // with a non-empty detail.
            Gui.Ejecutar(() => Assert.Equal(0, new frmAuntenticar().Inicializar(ref id, ref detalle, 2)));
            Assert.Equal(1, id);
            Assert.NotEmpty(detalle);

            id = 0;
            Gui.Autorizar("cajero", "otra");
            // A wrong password at level 0 returns 1 and leaves id at 0. It shows one error
            // message.
            Gui.Ejecutar(() => Assert.Equal(1, new frmAuntenticar().Inicializar(ref id, ref detalle, 0)));
            Assert.Equal(0, id);
            Assert.Equal("Usuario o contraseña incorrectos.", Gui.Mensajes.Single());
        }

        [Fact]
        public void Sin_impresoras_pide_autorizacion_y_las_guarda()
        {
            Gui.Limpiar();
            // Removes this machine's printer rows, so the new form's startup has to ask for
            // authorization and open printer setup.
            Sql("DELETE FROM impresoras WHERE equipo = '" + Environment.MachineName + "'");
            string titulo = null;
            Gui.Responder<frmAuntenticar>(f => { titulo = f.Text; Entrar(f, "admin", "admin"); });
            Gui.Responder<frmAcceso>(f => Entrar(f, "admin", "admin"));
            Gui.Ejecutar(() =>
            {
                // Earlier main forms are disposed and a new one is built, so that its startup runs
                // the printer check while the queued handlers are waiting.
                foreach (Form f in Application.OpenForms.OfType<frmPuntoDeVenta>().ToList()) f.Dispose();
                v = new frmPuntoDeVenta();
                v.Show();
            });
            Assert.EndsWith("[Configuración de Impresoras]", titulo);
            Gui.Ejecutar(() =>
            {
                // The printer form is owned by the main form. Choosing the two printers and
                // accepting saves them into Globales.listaImpresoras.
                frmImpresoras imp = v.OwnedForms.OfType<frmImpresoras>().Single();
                Gui.Campo<ComboBox>(imp, "cmbTicket").SelectedItem = "EPSON_TM-T20II";
                Gui.Campo<ComboBox>(imp, "cmbPresupuesto").SelectedItem = "Reportes";
                Gui.Campo<Button>(imp, "btnAceptar").PerformClick();
            });
            Assert.Equal("EPSON_TM-T20II", Globales.listaImpresoras["impresoraTicket"]);

            bool pidio = false;
            Gui.Responder<frmAuntenticar>(f => pidio = true);
            Gui.Responder<frmAcceso>(f => Entrar(f, "admin", "admin"));
            // Logging in again must not ask for authorization, because this machine now has
            // printer rows. The saved printers are loaded back.
            Clic("cerrarSesiónToolStripMenuItem_Click");
            Assert.True(Globales.Logueado);
            Assert.False(pidio);
            Assert.Equal("Reportes", Globales.listaImpresoras["impresoraPresupuesto"]);

            // Un usuario sin nivel de administracion no abre la configuracion
            Gui.Limpiar();
            Gui.Autorizar("cajero", "cajero");
            // The configuration menu rejects a cashier authorization with a single message and
            // opens no printer form.
            Clic("configurarImpresorasToolStripMenuItem_Click");
            Assert.Equal("El usuario no tiene el nivel de autorización requerido.", Gui.Mensajes.Single());
            Gui.Ejecutar(() => Assert.Empty(v.OwnedForms.OfType<frmImpresoras>()));
        }

        [Fact]
        public void Color_de_panel_se_guarda_para_el_usuario()
        {
            Gui.Limpiar();
            Sql("DELETE FROM coloresElementos WHERE idUsuario = 1");
            v = Gui.Iniciar("admin");
            // Recolorear runs inside try/finally, so the saved colour rows for user 1 are removed
            // even when an assertion fails.
            try { Recolorear(); }
            finally { Sql("DELETE FROM coloresElementos WHERE idUsuario = 1"); }
        }

        void Recolorear()
        {
            Color color = Color.FromArgb(10, 20, 30);
            // Preset on the colour dialog, and then accepted by a handler that sets OK on the next
            // form shown.
            C<Colores>("oColores").dialogo.Color = color;
            Gui.Responder<Form>(f => f.DialogResult = DialogResult.OK);
            Clic("principal_DoubleClick");
            // The colour is stored as "R,G,B" text under key "3" and applied at once to lblTicket.
            Assert.Equal("10,20,30", Globales.colorElementos["3"]);
            Gui.Ejecutar(() => Assert.Equal(color.ToArgb(), C<Control>("lblTicket").BackColor.ToArgb()));

            // The panel is reset by hand, and then a new login shows the saved colour coming back
            // from storage.
            Gui.Ejecutar(() => C<Control>("principal").BackColor = SystemColors.Control);
            Gui.Responder<frmAcceso>(f => Entrar(f, "admin", "admin"));
            Clic("cerrarSesiónToolStripMenuItem_Click");
            Assert.Equal("10,20,30", Globales.colorElementos["3"]);
            Gui.Ejecutar(() => Assert.Equal(color.ToArgb(), C<Control>("principal").BackColor.ToArgb()));

            // Sin el permiso 9111999 no se abre el dialogo
            Gui.Responder<frmAcceso>(f => Entrar(f, "cajero", "cajero"));
            Clic("cerrarSesiónToolStripMenuItem_Click");
            bool abierto = false;
            // Any form opened by the double-click would set abierto, so a false result means no
            // dialog appeared for the cashier.
            Gui.Responder<Form>(f => abierto = true);
            Clic("principal_DoubleClick");
            Gui.Limpiar();
            Assert.False(abierto);
            Assert.Empty(Globales.colorElementos);
        }

        [Fact]
        public void Parametros_y_mensajes_de_la_base()
        {
            // Parameter 14 is on and 17 is off in the test data. An id with no row, such as 99,
            // reads as off.
            Assert.True(Globales.estatusParametro(14));
            Assert.False(Globales.estatusParametro(17));
            Assert.False(Globales.estatusParametro(99));
            // Parameter 17 is turned on only long enough to see the read follow it, then reset to
            // 0 in finally.
            Sql("UPDATE parametrosGenerales SET estatus = 1 WHERE idParametro = 17");
            try { Assert.True(Globales.estatusParametro(17)); }
            finally { Sql("UPDATE parametrosGenerales SET estatus = 0 WHERE idParametro = 17"); }

            Globales.cargarMensajesConfiguracion();
            Assert.Equal("DISTRIBUIDORA ALFA", Globales.mensaje("00001"));
            // An unknown message key returns an empty string, not null.
            Assert.Equal("", Globales.mensaje("99999"));
        }
    }
}
