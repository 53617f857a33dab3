/*
 * Runs the main point-of-sale window: on load it picks the branch logo, centers the panels and
 * opens the login dialog. After a successful login it enables the screen and the toolbar buttons
 * from the user's permission codes, loads printers and messages, and then pulls and runs system
 * update actions. Logging out clears the permissions and sends the user straight back to the login
 * dialog. Each ticket's state lives in shared fields such as estatus, totalVenta, error and
 * fechaTicket, which Limpia_Pantalla resets for a new sale. A scanned barcode passed in from
 * another window goes through the same Enter-key handler as a typed code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using System.Data;
using SelbeFen.Listas;
using SelbeFen.Clases;
using System.Drawing.Printing;
using SelbeFen.Modulos;
using System.Security.Cryptography;
using System.Net.Mail;
using Microsoft.VisualBasic;


namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, interfaces, interfaceTimers, interfacePuntoVenta
    {
        #region "Variables globales de acceso"
        int idUsuarioCancela = 0;
        Conceptos33 oConcepto33;
        Delegados delegados = new Delegados();
        List<pedidosEnviados> listaPedidosEnviados = new List<pedidosEnviados>();

        frmAuntenticar autenticar = null; //Abre el formulario de autenticacion
        /// <summary>
        /// Limpia_Pantalla sets this back to 0 whenever a new ticket is started.
        /// </summary>
        int estatus = 0; //Estatus del ticket actual en pantalla

        Seguridad oSeguridad = new Seguridad();
        Notificacion oNotificacion = new Notificacion();
        Colores oColores = new Colores();
        /// <summary>
        /// Despite its name, this is the query object handed to every local-database call of the
        /// update routine: registering, executing, marking and reading actions.
        /// </summary>
        Query oQueryColores = new Query();
        /// <summary>
        /// Used only for the remote fetch of pending update actions in
        /// buscarActualizacionesSistema.
        /// </summary>
        QueryInternet oQueryInternet = new QueryInternet();
        /// <summary>
        /// One shared instance whose opcion field is changed before each call. Every call therefore
        /// depends on the opcion value assigned just before it, and leaving out one of those
        /// assignments would make the call run in the previous mode.
        /// </summary>
        ActualizacionesSistema oActualizacionesSistema = new ActualizacionesSistema();

        frmVerPrecio verPrecios = null;//Formulario para mostrar el precio de un producto

        frmProductos catalogoProductos = null;
        frmPedido pedidos = null; //PEDIDOS
        frmClientes clientes = null; // CLIENTES
        frmLineas lineas = null; //LINEAS DE PRODUCTOS
        frmMarcas marcas = null; //MARCAS DE PRODUCTOS
        frmProveedores proveedores = null; //PROVEEDORES DE PRODUCTOS
        frmEmpleados empleados = null; //EMPLEADOS
        frmUsuarios usuarios = null;
        frmColonias colonias = null;
        frmMunicipios municipios = null;
        frmImpresoras impresoras = null;
        frmCredito creditos = null;
        frmPagos pagoFacturas = null;
        frmListaVenta ventasDiarias = null;
        frmPedidoCliente reporteCliente = null;
        frmReporteProductos reporteProductos = null;
        frmListaProductos listaProductos = null;
        frmSucursales sucursales = null;
        frmPresupuesto presupuesto = null;
        frmProductosFactura productosFactura = null;
        frmListaMovimientos movimientos = null;
        frmRecalculo recalculo = null;
        frmNotaInterna notaInterna = null;
        frmReporteCancelacionesDevoluciones reporteCancelaciones = null;
        frmGastos catGastos = null;
        frmEgresos egresos = null;
        frmNotaSinEnvio sinEnvio = null;
        frmDatosEmpresa datosEmpresa=null;
        frmCargarPedido cargarPedido = null;
        frmActualizarPrecios actualizaPrecios = null;
        frmCambiosSucursales cambiosSucursales = null;
        frmOrdenCompra ordenCompra = null;
        frmReporteDeMovimientos reporteDeMovimientos = null;
        frmParametrosGenerales parametrosGenerales = null;
        frmCalendario calendario = null;
        frmReporteOrdenCompra reporteOrdenCompra = null;
        frmCalendarioConteo calendarioConteo = null;
        frmClasificarProductos clasificarProductos = null;
        frmCalendarioCompras calendarioCompras = null;
        frmReportesVarios reportesVarios = null;
        frmActualizacionAutomática actualizacionAutomatica = null;
        frmCamiones camiones = null;
        frmMantenimientoCamiones frmMantenimiento = null;
        frmGastosCamiones gastosCamiones = null;
        frmEstadoCuentaCreditos estadoCuentaCredito = null;
        frmSueldosSalarios sueldos = null;
        frmFaltantes faltantes = null;
        frmPrestamo prestamo = null;
        frmValesDevoluciones vales = null;

        int estatusEnvio = 0;

        /// <summary>
        /// Only the private cargarImpresoras assigns this, to the first installed printer whose
        /// device name matches the configured ticket printer. If no printer matches, the field
        /// stays null.
        /// </summary>
        Printer impresoraTmp = null; //Impresora para tickets
        Venta oVenta = new Venta();
        /// <summary>
        /// Running total of the sale; Limpia_Pantalla sets it back to 0 for each new ticket.
        /// </summary>
        double totalVenta = 0; //variable que almacenara el total de la venta
        Productos oProductos = new Productos();
        /// <summary>
        /// Cleared to an empty string by Limpia_Pantalla at the start of every ticket.
        /// </summary>
        string fechaTicket = "";
        /// <summary>
        /// Limpia_Pantalla resets this to 0, so an error flag from one ticket does not carry over
        /// to the next.
        /// </summary>
        int error = 0; //Si cambia de valor a 1 es que hubo un error al guardar la venta
        int contadorBanner = 0; //lleva el contador de movimientos del banner
        Envio oEnvio = new Envio(); //Lleva los metodos para los envios locales

        frmEnviar enviar = null;
        reporteRecibidos oReporteVentaDiaria = null; //llevará el control del reporte de productos recibidos
        ToolTip tt = new ToolTip(); //sirvve para mstrar el texto de los tool tip de los botones
        string textoEstatus = "";
        #endregion

        #region "Controles"
        private IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem archivoToolStripMenuItem;
        private ToolStripMenuItem nuevaVentaToolStripMenuItem;
        private ToolStripMenuItem cancelarToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem nuevoPedidoToolStripMenuItem;
        private ToolStripMenuItem nuevaFacturaToolStripMenuItem;
        private ToolStripMenuItem nuevoPresupuestoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem salirToolStripMenuItem;
        private ToolStripMenuItem catalogosToolStripMenuItem;
        private ToolStripMenuItem clientesToolStripMenuItem;
        private ToolStripMenuItem productosToolStripMenuItem;
        private ToolStripMenuItem lineasToolStripMenuItem;
        private ToolStripMenuItem marcasToolStripMenuItem;
        private ToolStripMenuItem provedoresToolStripMenuItem;
        private ToolStripMenuItem usuariosToolStripMenuItem;
        private ToolStripMenuItem financieroToolStripMenuItem;
        private ToolStripMenuItem pagosYLiquidacionesToolStripMenuItem;
        private ToolStripMenuItem inventarioToolStripMenuItem;
        private ToolStripMenuItem movimientosDeAlmacenToolStripMenuItem;
        private ToolStripMenuItem recalculoDeInventariosToolStripMenuItem;
        private ToolStripMenuItem reportesToolStripMenuItem;
        private ToolStripMenuItem listadoDeProductosToolStripMenuItem;
        private ToolStripMenuItem ventasDelDiaToolStripMenuItem;
        private ToolStripMenuItem facturacionToolStripMenuItem;
        private ToolStripMenuItem listadoDeFacturasToolStripMenuItem;
        private ToolStripMenuItem ayudaToolStripMenuItem;
        private ToolStripMenuItem acercaDeToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblNombreUsuario;
        private ToolStripStatusLabel toolPedido;
        private ToolStripStatusLabel toolCredito;
        private ToolStripStatusLabel toolClientes;
        private ToolStripStatusLabel toolProveedores;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Button cmdDescuento;
        private TextBox txtDescuento;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Label label11;
        private TextBox txtTotal;
        private Label label9;
        private TextBox txtIva;
        private Label label8;
        private TextBox txtSubtotal;
        private Label label7;
        private DateTimePicker txtFecha;
        private TextBox txtTicket;
        private Button button3;
        private Label label5;
        private Button button4;
        private Label label6;
        private Button button2;
        private Button button1;
        private DataGridView productos;
        private GroupBox groupBox2;
        private Label label4;
        private Label label3;
        private Label lblFecha;
        private Label lblHora;
        private System.Windows.Forms.Timer timer1;
        private TextBox txtAtiende;
        private Label label2;
        private TextBox txtCodigo;
        private Label label12;
        private Label label14;
        private ToolStripMenuItem usuariosToolStripMenuItem1;
        private ToolStripMenuItem municipiosToolStripMenuItem;
        private ToolStripMenuItem coloniasToolStripMenuItem;
        private ToolStripMenuItem configurarImpresorasToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.Timer banner;
        private Button button7;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem pedidosDelClienteToolStripMenuItem;
        private ToolStripMenuItem porProductosToolStripMenuItem;
        private ToolStripStatusLabel toolProductos;
        private ToolStripMenuItem sucursalesToolStripMenuItem;
        private CheckBox devolver;
        private ToolStripMenuItem nuevaNotaInternaToolStripMenuItem;
        private ToolStripMenuItem cancelacionesDevolucionesToolStripMenuItem;
        private ToolStripMenuItem egresosToolStripMenuItem;
        private ToolStripMenuItem egresosToolStripMenuItem1;
        private ToolStripMenuItem nuevaNotaSinEnvioToolStripMenuItem;
        private ToolStripMenuItem configurarMensajesToolStripMenuItem;
        private ToolStripMenuItem cargarPedidoToolStripMenuItem;
        private DateTimePicker txtFechaInicial;
        private DateTimePicker txtFechaFinal;
        private Label label1;
        private Button btnActualizar;
        private ListView lstEnvios;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem actualizacionDePreciosToolStripMenuItem;
        private ToolStripMenuItem obtenerCambiosDeSucursalesToolStripMenuItem;
        private ToolStripMenuItem ordenDeCompraToolStripMenuItem;
        private Button btnPagar;
        private Label lblEstatusTicket;
        private TextBox lblTicket;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem deMovimientosToolStripMenuItem;
        private ToolStripMenuItem parametrosGeneralesToolStripMenuItem;
        private ToolStripMenuItem calendarioDeComprasToolStripMenuItem;
        private PictureBox imgCargar;
        private ToolStripMenuItem ordenDeCompraToolStripMenuItem1;
        private ToolStripMenuItem calendarioDeConteoToolStripMenuItem;
        private ContextMenuStrip subMenuAtipica;
        private ToolStripMenuItem obtenerFormatoDeConteoToolStripMenuItem;
        private ToolStripMenuItem clasificarProductosAYBToolStripMenuItem;
        private ToolStripMenuItem calendarioDeComprasToolStripMenuItem1;
        private ToolStripMenuItem otrosToolStripMenuItem;
        private Button btnImprimirReporte;
        private Label lblMensaje;
        private ToolStripMenuItem ordenDeTraspasoToolStripMenuItem;
        private ToolStripStatusLabel lblNotificaciones;
        private RadioButton radioButton4;
        private Panel panel1;
        private Panel logoSucursal;
        private Panel panelPedidos;
        private Panel panel5;
        private Panel panelPrincipal;
        private Panel principal;
        private ColumnHeader columnHeader8;
        private ToolStripStatusLabel lblEstatusMostrarOcultar;
        private ToolStripMenuItem actualizacionAutomáticaToolStripMenuItem;
        private Panel panelBanner;
        private Label lblBanner;
        private Button btnGeneraFormato;
        private ColumnHeader nombreUsuarioManda;
        private ColumnHeader observacionesManda;
        public System.Windows.Forms.Timer timerPedidos;
        private Button btnTransformar;
        private ToolStripMenuItem camionesToolStripMenuItem;
        private ToolStripMenuItem gastosCamionesToolStripMenuItem;
        private ToolStripMenuItem manToolStripMenuItem;
        private ToolStripMenuItem gastosTransporteToolStripMenuItem;
        private ListView lstPedidos;
        private ColumnHeader cPedido;
        private ColumnHeader cDescripcion;
        private ColumnHeader usuarioOrigen;
        private ColumnHeader SucursalOrigen;
        private ColumnHeader UsuarioDestino;
        private ColumnHeader SucursalDestino;
        private ColumnHeader tipoNota;
        private ColumnHeader columnHeader9;
        private ColumnHeader nombreUsuarioRecibe;
        private ColumnHeader observacionesRecibe;
        private ToolStripMenuItem créditosToolStripMenuItem;
        private ToolStripMenuItem sueldosYSalariosToolStripMenuItem;
        private ToolStripMenuItem faltantesToolStripMenuItem;
        private ToolStripMenuItem prestamoToolStripMenuItem1;
        private ToolStripMenuItem devolucionesToolStripMenuItem;
        private ToolStripMenuItem manualDeUsuarioToolStripMenuItem;
        private TabControl tabPedidos;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn columnaCantidad;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn columnaImporte;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column6;
        private ToolStripMenuItem mnuIniciarSesion;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem mnuCerrarSesion;
        private ImageList listaImagenesEstatus;
        private GroupBox groupBox1;
        #endregion

        public frmPuntoDeVenta()
        {
            // Only builds the controls; the login and the branch layout wait for the Load event.
            InitializeComponent();            
        }

        private void listadoDeFacturasToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets another window push a code into the sale screen. A code that is blank or only
        /// spaces is ignored, so nothing is searched.
        /// </summary>
        public void establecerCodigoBuscado(string codigoBarra)
        {
            if (codigoBarra.Trim().Length == 0)
                return;

            txtCodigo.Focus();
            txtCodigo.Text = codigoBarra;

            // Calls the key handler directly with txtCodigo as sender and the Return key, so the
            // code goes through the same lookup as a code typed and confirmed with Enter.
            txtCodigo_KeyDown(txtCodigo, new KeyEventArgs(Keys.Return));
            
        }

        public void establecerNumeroBuscado(string numeroTelefonico)
        {

        }

        #region "Sesion"
        /// <summary>
        /// Puts the window back in its logged-out state, then immediately reopens the login dialog,
        /// so logging out never leaves the screen idle without a prompt.
        /// </summary>
        private void cerrarSesion()
        {
            mnuIniciarSesion.Enabled = true;
            mnuCerrarSesion.Enabled = false;
            Globales.Logueado = false;
            principal.Enabled = false;
            toolPedido.Enabled = false;
            toolCredito.Enabled = false;
            toolClientes.Enabled = false;
            toolProductos.Enabled = false;            
            toolProveedores.Enabled = false;
            lblNombreUsuario.Text = "Usuario";

            // The permissions are cleared before ActivarControles runs, so it applies an empty
            // permission set to the form's controls.
            Globales.permisosUsuario.Clear();
            oSeguridad.ActivarControles(this);

            mostrarRecepcion(false);
            // Because iniciarSesion is modal, this method does not return until the next login
            // attempt ends.
            iniciarSesion();
        }

        

        /// <summary>
        /// Shows the modal access dialog with this form as its opener, then reads
        /// Globales.Logueado, the only sign of success checked here. If login fails, only the menu
        /// items change, and the main panel keeps whatever enabled state it already had.
        /// </summary>
        private void iniciarSesion()
        {
            frmAcceso a = new frmAcceso();
            a.Opener = this;
            a.ShowDialog(this);
            // The dialog is disposed as soon as it closes; everything after this point reads
            // shared state from Globales, not from the dialog.
            a.Dispose();

            if (Globales.Logueado == false)
            {
                mnuIniciarSesion.Enabled = true;
                mnuCerrarSesion.Enabled = false;
            }
            else
            {
                // Colors are applied first so the screen shows the configured palette before it is
                // enabled.
                cambiarColorElementos();
                if (Globales.recibirPedidos == 1)
                {
                    mostrarRecepcion(true);
                }
                principal.Enabled = true;
                // ActivarControles runs only after the permission list has been filled during
                // login, so the controls reflect the new user.
                oSeguridad.ActivarControles(this);
                lblNombreUsuario.Text = "Usuario: " + Globales.nombreUsuario.ToUpper();
                lblHora.Text = DateTime.Now.ToString("h:mm:ss tt");
                lblFecha.Text = DateTime.Now.ToShortDateString();
                txtCodigo.Focus();

                //habilitar o deshabilitar botones del menu principal
                toolPedido.Enabled = Globales.permisosUsuario.Contains("11");
                // Each toolbar button depends on one permission code in the user's list. For
                // example, a list holding "11" and "22" enables only toolPedido and toolProductos
                // and disables the rest.
                toolCredito.Enabled = Globales.permisosUsuario.Contains("12");
                toolClientes.Enabled = Globales.permisosUsuario.Contains("21");
                toolProductos.Enabled = Globales.permisosUsuario.Contains("22");                
                toolProveedores.Enabled = Globales.permisosUsuario.Contains("25");

                // When Globales.cargarImpresoras reports failure, the printer configuration is
                // opened at once, so the user sets up printers before selling.
                if (Globales.cargarImpresoras() == false)
                {
                    configurarImpresoras();
                }
                Globales.cargarMensajesConfiguracion();

                // The format button is shown only to users holding code "211112"; for everyone
                // else it stays hidden.
                btnGeneraFormato.Visible = Globales.permisosUsuario.Contains("211112");

                mnuIniciarSesion.Enabled = false;
                mnuCerrarSesion.Enabled = true;

                // The update check runs last, so any message boxes it opens appear after the main
                // screen is ready.
                buscarActualizacionesSistema();
            }

        }

        /// <summary>
        /// Runs in two phases. First, only for users with code "1010", it fetches remote actions,
        /// stores each one locally, runs it, and marks file and SQL actions as executed. Second,
        /// for every user, it reads the stored actions and shows one message box for each
        /// message-type row. The same DataTable is passed by reference to both phases.
        /// </summary>
        private void buscarActualizacionesSistema() 
        {
            bool huboCambios = false;
            DataTable dt = new DataTable();

            oActualizacionesSistema.opcion=ActualizacionesSistema.OpcionActualizacion.OBTENER_ACCIONES_INTERNET;                
            // The date is written year-month-day with dashes and goes out with the remote request.
            oActualizacionesSistema.fecha=DateTime.Now.ToString("yyyy-MM-dd");

            if(Globales.permisosUsuario.Contains("1010"))
            {
                // A return value of 0 is the only result treated as success; any other value skips
                // the whole remote phase.
                if (oActualizacionesSistema.obtenerActualizacionesInternet(oQueryInternet,ref dt) == 0)
                {
                    
                    foreach(DataRow row in dt.Rows)
                    {
                        // This is set for every row; the default branch below clears it, so only
                        // file and SQL action types get an executed status written back.
                        huboCambios = true;
                        // Each row runs inside its own try with an empty catch. A failure in
                        // parsing, storing or running a row abandons only that row, with no
                        // message, and the loop goes on to the next one.
                        try
                        {                            
                            // The row is saved locally before it is run, so a row that fails
                            // during execution is still recorded.
                            oActualizacionesSistema.opcion=ActualizacionesSistema.OpcionActualizacion.GUARDAR_ACCIONES_LOCAL;
                            oActualizacionesSistema.idAccion = row["idAccion"].ToString();
                            oActualizacionesSistema.accion = row["accion"].ToString();
                            oActualizacionesSistema.descripcion = row["descripcion"].ToString();
                            oActualizacionesSistema.mensaje = row["mensaje"].ToString();
                            // The estatus and tipo columns are parsed as integers and cast to the
                            // enums. A non-numeric value throws here, which skips the row.
                            oActualizacionesSistema.estatus = (ActualizacionesSistema.EstatusAccion)(int.Parse(row["estatus"].ToString()));
                            oActualizacionesSistema.mensajeEjecucion = row["mensajeEjecucion"].ToString();
                            oActualizacionesSistema.vigenciaMensaje = row["vigenciaMensaje"].ToString();
                            oActualizacionesSistema.tipo=(ActualizacionesSistema.TipoAccion)(int.Parse(row["tipo"].ToString()));
                            oActualizacionesSistema.fecha = row["fecha"].ToString();
                            oActualizacionesSistema.registrarActualizacionesLocal(oQueryColores);

                            switch (oActualizacionesSistema.tipo)
                            {
                                case ActualizacionesSistema.TipoAccion.TIPO_ARCHIVO:
                                    // File actions download the file named in accion, and its
                                    // script runs only when the download returns 0.
                                    if (Globales.obtenerArchivoSqlFtp(oActualizacionesSistema.accion) == 0)
                                    {
                                        oActualizacionesSistema.ejecutarScriptFtp(oQueryColores, oActualizacionesSistema.accion);
                                    }
                                    break;
                                case ActualizacionesSistema.TipoAccion.TIPO_UPDATE_INSERT_DELETE:
                                    // The mode must switch to local execution before
                                    // ejecutarAccionLocal; otherwise the object would still be in
                                    // save mode from the step above.
                                    oActualizacionesSistema.opcion=ActualizacionesSistema.OpcionActualizacion.EJECUTAR_ACCION_LOCAL;
                                    oActualizacionesSistema.ejecutarAccionLocal(oQueryColores);
                                    break;
                                default:
                                    huboCambios = false;
                                    break;
                            }

                            if (huboCambios)
                            {
                                // Both the mode and the status are set before the update call,
                                // which writes ESTATUS_EJECUTADO for the current action.
                                oActualizacionesSistema.opcion=ActualizacionesSistema.OpcionActualizacion.GUARDAR_ESTATUS_LOCAL;
                                oActualizacionesSistema.estatus = ActualizacionesSistema.EstatusAccion.ESTATUS_EJECUTADO;
                                oActualizacionesSistema.actualizarEstatusAccion(oQueryColores);
                            }
                        }
                        catch { }                                          
                    }                    
                }
            }

            // The local phase runs whatever the permission or the remote result was, so stored
            // messages are shown even to users who cannot fetch updates.
            oActualizacionesSistema.opcion=ActualizacionesSistema.OpcionActualizacion.OBTENER_ACCIONES_LOCALES;                
            if (oActualizacionesSistema.obtenerActualizacionesLocales(oQueryColores,ref dt) == 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    try
                    {
                        // Only tipo and mensaje are read here. Rows of any other type are passed
                        // over, and each message row opens its own modal box, one after another.
                        oActualizacionesSistema.tipo = (ActualizacionesSistema.TipoAccion)(int.Parse(row["tipo"].ToString()));
                        oActualizacionesSistema.mensaje = row["mensaje"].ToString();

                        switch (oActualizacionesSistema.tipo) 
                        {
                            case ActualizacionesSistema.TipoAccion.TIPO_MENSAJE:
                                // The box title joins "Comunicados " with the text returned by
                                // Globales.mensaje for "00001".
                                MessageBox.Show(oActualizacionesSistema.mensaje, "Comunicados " + Globales.mensaje("00001"));
                                break;
                        }
                    }
                    catch { }
                }
            }
        }

        #endregion

        private void frmPuntoDeVenta_Load(object sender, EventArgs e)
        {
            // The branch id and banner text come from the sucursal and mensaje2 settings in the
            // application configuration file.
            ajustar(ConfigurationManager.AppSettings["sucursal"].ToString());
            lblBanner.Text = ConfigurationManager.AppSettings["mensaje2"].ToString();
            // Login runs before the image list is filled, so llenarListaImagenes waits until the
            // login dialog has closed.
            iniciarSesion();
            llenarListaImagenes();
        }

        #region "Configuraciones previas"
        //Funcion que obtiene la impresora para tickets configurada
        private void cargarImpresoras()
        {
            // Uses the VB6-compatibility printer collection. This method is separate from
            // Globales.cargarImpresoras, which is called at login.
            PrinterCollection impresoras;
            impresoras = GlobalModule.Printers;

            for (int x = 0; x < impresoras.Count; x++)
            {
                // Compares against the "impresoraTicket" entry of Globales.listaImpresoras and
                // stops at the first match.
                if (impresoras[x].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                {
                    impresoraTmp = impresoras[x];
                    break;
                }
            }
        }

         //Funcion para cambiar los colores de los elementos en pantalla
        private void cambiarColorElementos()
        {
            // The dictionary keys are numeric strings cast to ColorElemento, and each value is an
            // "R,G,B" list. For example, "0,120,215" splits into three parts and becomes
            // Color.FromArgb(0,120,215), an opaque color. A part outside 0–255 makes FromArgb
            // throw.
            Globales.ColorElemento key;
            foreach (string x in Globales.colorElementos.Keys)
            {
                string[] valores = Globales.colorElementos[x].Split(',');
                key = (Globales.ColorElemento)(int.Parse(x));

                switch (key)
                {
                    case Globales.ColorElemento.PANEL_PRINCIPAL:
                        panelPrincipal.BackColor = Color.FromArgb(int.Parse(valores[0]), int.Parse(valores[1]), int.Parse(valores[2]));
                        break;
                    case Globales.ColorElemento.PANEL_PEDIDOS:
                        panelPedidos.BackColor = Color.FromArgb(int.Parse(valores[0]), int.Parse(valores[1]), int.Parse(valores[2]));
                        break;
                    case Globales.ColorElemento.PANEL_BANNER:
                        panelBanner.BackColor = Color.FromArgb(int.Parse(valores[0]), int.Parse(valores[1]), int.Parse(valores[2]));
                        // The logo panel takes the banner color so the two look like one strip.
                        logoSucursal.BackColor= Color.FromArgb(int.Parse(valores[0]), int.Parse(valores[1]), int.Parse(valores[2]));
                        break;
                    case Globales.ColorElemento.PANEL_TICKETS:
                        // The ticket color covers the main sale panel, the ticket number box and
                        // panel5 together.
                        principal.BackColor = Color.FromArgb(int.Parse(valores[0]), int.Parse(valores[1]), int.Parse(valores[2]));
                        lblTicket.BackColor= Color.FromArgb(int.Parse(valores[0]), int.Parse(valores[1]), int.Parse(valores[2]));
                        panel5.BackColor = Color.FromArgb(int.Parse(valores[0]), int.Parse(valores[1]), int.Parse(valores[2]));
                        break;
                    // The two banner background entries are accepted but change nothing, and keys
                    // that match no case are ignored too.
                    case Globales.ColorElemento.FONDO_BANNER_PRIMARIO:
                        break;
                    case Globales.ColorElemento.FONDO_BANNER_SECUNDARIO:
                        break;
                }
            }
        }

        /*
         * Aqui se cambia el logotipo de la sucursal
         * el cambio se hace de acuerdo al archivo de configuracion, cada sucursal
         * tendra que tener un id estatico para ser ajustada
         * 
         */
        private void ajustar(string idSucursal)
        {
            // Ids "1", "2" and "4", and any id not listed, all fall into the default branch, so
            // only "3" gets a different logo.
            switch (idSucursal)
            { 
                case "1":                    
                case "2":
                case "4":
                default:
                    logoSucursal.BackgroundImage = SelbeFen.Properties.Resources.lormeZo2;
                    break;
                case "3":
                    logoSucursal.BackgroundImage = SelbeFen.Properties.Resources.logoTriunfo;
                    break;
            }
            
            //posiciona las tablas principales en el centro de cada panel
            principal.Top = (panelPrincipal.Height - principal.Height) / 2;
            // Centers the child in its container by halving the leftover space. For example, a
            // 600-wide principal inside an 800-wide panel gets Left = 100. If the child is larger
            // than the container, the offset is negative.
            principal.Left = (panelPrincipal.Width - principal.Width) / 2;
            
            lblBanner.Left=(panelBanner.Width-lblBanner.Width)/2;
            lblBanner.Top=(panelBanner.Height-lblBanner.Height)/2;
            // panel5 is centered the same way inside panelPedidos.
            panel5.Top=(panelPedidos.Height-panel5.Height)/2;
            panel5.Left=(panelPedidos.Width-panel5.Width)/2;
        }

        #endregion
        
        private void button3_Click(object sender, EventArgs e)
        {
            // ExitThread ends the message loop on the current thread, which closes every window
            // that thread owns.
            Application.ExitThread();
        }

        #region "Relojes"
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Uses the same formats as at login: a 12-hour clock with seconds and an AM/PM
            // designator, then the short date.
            lblHora.Text = DateTime.Now.ToString("h:mm:ss tt");
            lblFecha.Text = DateTime.Now.ToShortDateString();
        }
        #endregion

        
        private void infoCuchillaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #region "CONTROLES VENTA - VENDER"
        //Limpia la pantalla para un nuevo ticket
        private void Limpia_Pantalla()
        {
            // Resets every piece of per-ticket state shared by the sale screen, so leftover values
            // from the previous ticket cannot mix into the next one.
            error = 0;
            fechaTicket = "";
            estatus = 0;
            lblEstatusTicket.Text = "";
            lblEstatusTicket.BackColor = Color.Transparent;
            // Pay, format and button7 start disabled for a fresh ticket, while code entry, the
            // attendant box, Guardar and Transformar are enabled.
            btnPagar.Enabled = false;
            btnGeneraFormato.Enabled = false;
            txtAtiende.Enabled = true;
            button1.Enabled = true;
            btnTransformar.Enabled = true;
            // The ampersand marks G as the button's keyboard access key.
            button1.Text = "&Guardar";
            totalVenta = 0;
            lblTicket.Text = "0";
            productos.Rows.Clear();
            txtCodigo.Text = "";
            txtTicket.Text = "";
            txtAtiende.Text = "";
            txtSubtotal.Text = "0.00";
            txtTotal.Text = "0.00";
            txtIva.Text = "0.00";
            txtDescuento.Text = "0.00";
            // The first option is checked as the default for each new ticket.
            radioButton1.Checked = true;
            txtCodigo.Enabled = true;
            productos.ReadOnly = false;
            button7.Enabled = false;
            // Focus is set near the end so the cursor waits in the code box, ready for the next
            // scan.
            txtCodigo.Focus();
            // The sale object's cadenaInsert text is emptied so the new ticket starts with nothing
            // left over from the last one.
            oVenta.cadenaInsert = "";
        }

        
        #endregion

        private void nuevaVentaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new sale simply clears the screen through Limpia_Pantalla.
            Limpia_Pantalla();
        }

        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cancel clears the screen the same way as a new sale; nothing else is done here to
            // the ticket shown on screen.
            Limpia_Pantalla();
        }
    }
}
