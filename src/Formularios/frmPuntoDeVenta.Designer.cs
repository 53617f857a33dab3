using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    partial class frmPuntoDeVenta
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.statusStrip1 = new StatusStrip();
            this.panelBanner = new Panel();
            this.logoSucursal = new Panel();
            this.lblBanner = new Label();
            this.panelPrincipal = new Panel();
            this.principal = new Panel();
            this.groupBox2 = new GroupBox();
            this.label12 = new Label();
            this.txtCodigo = new TextBox();
            this.label2 = new Label();
            this.txtAtiende = new TextBox();
            this.label4 = new Label();
            this.lblFecha = new Label();
            this.label3 = new Label();
            this.lblHora = new Label();
            this.panel1 = new Panel();
            this.label14 = new Label();
            this.lblTicket = new TextBox();
            this.lblEstatusTicket = new Label();
            this.productos = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.columnaCantidad = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.columnaImporte = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.groupBox1 = new GroupBox();
            this.label5 = new Label();
            this.txtTicket = new TextBox();
            this.button4 = new Button();
            this.label6 = new Label();
            this.txtFecha = new DateTimePicker();
            this.devolver = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.label11 = new Label();
            this.txtDescuento = new TextBox();
            this.cmdDescuento = new Button();
            this.groupBox3 = new GroupBox();
            this.label7 = new Label();
            this.txtSubtotal = new TextBox();
            this.label8 = new Label();
            this.txtIva = new TextBox();
            this.label9 = new Label();
            this.txtTotal = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button7 = new Button();
            this.btnPagar = new Button();
            this.btnTransformar = new Button();
            this.btnGeneraFormato = new Button();
            this.button3 = new Button();
            this.lblMensaje = new Label();
            this.panelPedidos = new Panel();
            this.panel5 = new Panel();
            this.imgCargar = new PictureBox();
            this.txtFechaInicial = new DateTimePicker();
            this.label1 = new Label();
            this.txtFechaFinal = new DateTimePicker();
            this.btnActualizar = new Button();
            this.btnImprimirReporte = new Button();
            this.tabPedidos = new TabControl();
            this.tabPage1 = new TabPage();
            this.lstPedidos = new ListView();
            this.cPedido = new ColumnHeader();
            this.cDescripcion = new ColumnHeader();
            this.usuarioOrigen = new ColumnHeader();
            this.SucursalOrigen = new ColumnHeader();
            this.UsuarioDestino = new ColumnHeader();
            this.SucursalDestino = new ColumnHeader();
            this.tipoNota = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.nombreUsuarioRecibe = new ColumnHeader();
            this.observacionesRecibe = new ColumnHeader();
            this.tabPage2 = new TabPage();
            this.lstEnvios = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.nombreUsuarioManda = new ColumnHeader();
            this.observacionesManda = new ColumnHeader();
            this.subMenuAtipica = new ContextMenuStrip(this.components);
            this.timer1 = new Timer(this.components);
            this.banner = new Timer(this.components);
            this.timerPedidos = new Timer(this.components);
            this.listaImagenesEstatus = new ImageList(this.components);
            this.archivoToolStripMenuItem = new ToolStripMenuItem();
            this.catalogosToolStripMenuItem = new ToolStripMenuItem();
            this.financieroToolStripMenuItem = new ToolStripMenuItem();
            this.inventarioToolStripMenuItem = new ToolStripMenuItem();
            this.gastosCamionesToolStripMenuItem = new ToolStripMenuItem();
            this.reportesToolStripMenuItem = new ToolStripMenuItem();
            this.facturacionToolStripMenuItem = new ToolStripMenuItem();
            this.ayudaToolStripMenuItem = new ToolStripMenuItem();
            this.mnuIniciarSesion = new ToolStripMenuItem();
            this.mnuCerrarSesion = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripSeparator();
            this.nuevaVentaToolStripMenuItem = new ToolStripMenuItem();
            this.cancelarToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.nuevoPedidoToolStripMenuItem = new ToolStripMenuItem();
            this.nuevaFacturaToolStripMenuItem = new ToolStripMenuItem();
            this.nuevoPresupuestoToolStripMenuItem = new ToolStripMenuItem();
            this.nuevaNotaInternaToolStripMenuItem = new ToolStripMenuItem();
            this.nuevaNotaSinEnvioToolStripMenuItem = new ToolStripMenuItem();
            this.cargarPedidoToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.configurarImpresorasToolStripMenuItem = new ToolStripMenuItem();
            this.configurarMensajesToolStripMenuItem = new ToolStripMenuItem();
            this.parametrosGeneralesToolStripMenuItem = new ToolStripMenuItem();
            this.actualizacionAutomáticaToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.salirToolStripMenuItem = new ToolStripMenuItem();
            this.clientesToolStripMenuItem = new ToolStripMenuItem();
            this.productosToolStripMenuItem = new ToolStripMenuItem();
            this.lineasToolStripMenuItem = new ToolStripMenuItem();
            this.marcasToolStripMenuItem = new ToolStripMenuItem();
            this.provedoresToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.usuariosToolStripMenuItem = new ToolStripMenuItem();
            this.usuariosToolStripMenuItem1 = new ToolStripMenuItem();
            this.sucursalesToolStripMenuItem = new ToolStripMenuItem();
            this.municipiosToolStripMenuItem = new ToolStripMenuItem();
            this.coloniasToolStripMenuItem = new ToolStripMenuItem();
            this.pagosYLiquidacionesToolStripMenuItem = new ToolStripMenuItem();
            this.créditosToolStripMenuItem = new ToolStripMenuItem();
            this.egresosToolStripMenuItem = new ToolStripMenuItem();
            this.egresosToolStripMenuItem1 = new ToolStripMenuItem();
            this.sueldosYSalariosToolStripMenuItem = new ToolStripMenuItem();
            this.prestamoToolStripMenuItem1 = new ToolStripMenuItem();
            this.devolucionesToolStripMenuItem = new ToolStripMenuItem();
            this.movimientosDeAlmacenToolStripMenuItem = new ToolStripMenuItem();
            this.recalculoDeInventariosToolStripMenuItem = new ToolStripMenuItem();
            this.actualizacionDePreciosToolStripMenuItem = new ToolStripMenuItem();
            this.obtenerCambiosDeSucursalesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripSeparator();
            this.ordenDeCompraToolStripMenuItem = new ToolStripMenuItem();
            this.ordenDeTraspasoToolStripMenuItem = new ToolStripMenuItem();
            this.calendarioDeComprasToolStripMenuItem = new ToolStripMenuItem();
            this.calendarioDeComprasToolStripMenuItem1 = new ToolStripMenuItem();
            this.calendarioDeConteoToolStripMenuItem = new ToolStripMenuItem();
            this.clasificarProductosAYBToolStripMenuItem = new ToolStripMenuItem();
            this.faltantesToolStripMenuItem = new ToolStripMenuItem();
            this.camionesToolStripMenuItem = new ToolStripMenuItem();
            this.manToolStripMenuItem = new ToolStripMenuItem();
            this.gastosTransporteToolStripMenuItem = new ToolStripMenuItem();
            this.ventasDelDiaToolStripMenuItem = new ToolStripMenuItem();
            this.listadoDeProductosToolStripMenuItem = new ToolStripMenuItem();
            this.pedidosDelClienteToolStripMenuItem = new ToolStripMenuItem();
            this.porProductosToolStripMenuItem = new ToolStripMenuItem();
            this.cancelacionesDevolucionesToolStripMenuItem = new ToolStripMenuItem();
            this.deMovimientosToolStripMenuItem = new ToolStripMenuItem();
            this.ordenDeCompraToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.otrosToolStripMenuItem = new ToolStripMenuItem();
            this.listadoDeFacturasToolStripMenuItem = new ToolStripMenuItem();
            this.manualDeUsuarioToolStripMenuItem = new ToolStripMenuItem();
            this.acercaDeToolStripMenuItem = new ToolStripMenuItem();
            this.obtenerFormatoDeConteoToolStripMenuItem = new ToolStripMenuItem();
            this.lblNombreUsuario = new ToolStripStatusLabel();
            this.toolPedido = new ToolStripStatusLabel();
            this.toolCredito = new ToolStripStatusLabel();
            this.toolClientes = new ToolStripStatusLabel();
            this.toolProductos = new ToolStripStatusLabel();
            this.toolProveedores = new ToolStripStatusLabel();
            this.lblEstatusMostrarOcultar = new ToolStripStatusLabel();
            this.lblNotificaciones = new ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelBanner.SuspendLayout();
            this.panelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).BeginInit();
            this.principal.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panelPedidos.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPedidos.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.subMenuAtipica.SuspendLayout();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.archivoToolStripMenuItem,
            this.catalogosToolStripMenuItem,
            this.financieroToolStripMenuItem,
            this.inventarioToolStripMenuItem,
            this.gastosCamionesToolStripMenuItem,
            this.reportesToolStripMenuItem,
            this.facturacionToolStripMenuItem,
            this.ayudaToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1366, 24);
            this.menuStrip1.TabIndex = 0;
            this.archivoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuIniciarSesion,
            this.mnuCerrarSesion,
            this.toolStripMenuItem7,
            this.nuevaVentaToolStripMenuItem,
            this.cancelarToolStripMenuItem,
            this.toolStripMenuItem2,
            this.nuevoPedidoToolStripMenuItem,
            this.nuevaFacturaToolStripMenuItem,
            this.nuevoPresupuestoToolStripMenuItem,
            this.nuevaNotaInternaToolStripMenuItem,
            this.nuevaNotaSinEnvioToolStripMenuItem,
            this.cargarPedidoToolStripMenuItem,
            this.toolStripMenuItem5,
            this.configurarImpresorasToolStripMenuItem,
            this.configurarMensajesToolStripMenuItem,
            this.parametrosGeneralesToolStripMenuItem,
            this.actualizacionAutomáticaToolStripMenuItem,
            this.toolStripMenuItem3,
            this.salirToolStripMenuItem});
            this.archivoToolStripMenuItem.Text = "&Archivo";
            this.mnuIniciarSesion.Text = "&Iniciar sesión";
            this.mnuIniciarSesion.Click += new EventHandler(this.iniciarSesiónToolStripMenuItem_Click);
            this.mnuCerrarSesion.Text = "&Cerrar sesión";
            this.mnuCerrarSesion.Enabled = false;
            this.mnuCerrarSesion.Click += new EventHandler(this.cerrarSesiónToolStripMenuItem_Click);
            this.nuevaVentaToolStripMenuItem.Text = "Nueva &venta";
            this.nuevaVentaToolStripMenuItem.Click += new EventHandler(this.nuevaVentaToolStripMenuItem_Click);
            this.cancelarToolStripMenuItem.Text = "Ca&ncelar venta";
            this.cancelarToolStripMenuItem.Click += new EventHandler(this.cancelarToolStripMenuItem_Click);
            this.nuevoPedidoToolStripMenuItem.Enabled = false;
            this.nuevoPedidoToolStripMenuItem.Tag = "11";
            this.nuevoPedidoToolStripMenuItem.Text = "Nuevo &pedido";
            this.nuevoPedidoToolStripMenuItem.Click += new EventHandler(this.nuevoPedidoToolStripMenuItem_Click);
            this.nuevaFacturaToolStripMenuItem.Enabled = false;
            this.nuevaFacturaToolStripMenuItem.Tag = "12";
            this.nuevaFacturaToolStripMenuItem.Text = "Nuevo &crédito";
            this.nuevaFacturaToolStripMenuItem.Click += new EventHandler(this.nuevaFacturaToolStripMenuItem_Click);
            this.nuevoPresupuestoToolStripMenuItem.Text = "Nuevo p&resupuesto";
            this.nuevoPresupuestoToolStripMenuItem.Click += new EventHandler(this.nuevoPresupuestoToolStripMenuItem_Click);
            this.nuevaNotaInternaToolStripMenuItem.Text = "Nueva nota &interna";
            this.nuevaNotaInternaToolStripMenuItem.Click += new EventHandler(this.nuevaNotaInternaToolStripMenuItem_Click);
            this.nuevaNotaSinEnvioToolStripMenuItem.Text = "Nueva nota sin &envío";
            this.nuevaNotaSinEnvioToolStripMenuItem.Click += new EventHandler(this.nuevaNotaSinEnvioToolStripMenuItem_Click);
            this.cargarPedidoToolStripMenuItem.Text = "Car&gar pedido";
            this.cargarPedidoToolStripMenuItem.Click += new EventHandler(this.cargarPedidoToolStripMenuItem_Click);
            this.configurarImpresorasToolStripMenuItem.Text = "Configurar i&mpresoras";
            this.configurarImpresorasToolStripMenuItem.Click += new EventHandler(this.configurarImpresorasToolStripMenuItem_Click);
            this.configurarMensajesToolStripMenuItem.Text = "Configurar me&nsajes";
            this.configurarMensajesToolStripMenuItem.Click += new EventHandler(this.configurarMensajesToolStripMenuItem_Click);
            this.parametrosGeneralesToolStripMenuItem.Text = "Parámetros &generales";
            this.parametrosGeneralesToolStripMenuItem.Click += new EventHandler(this.parametrosGeneralesToolStripMenuItem_Click);
            this.actualizacionAutomáticaToolStripMenuItem.Text = "Actualización &automática";
            this.actualizacionAutomáticaToolStripMenuItem.Click += new EventHandler(this.actualizacionAutomáticaToolStripMenuItem_Click);
            this.salirToolStripMenuItem.Text = "&Salir";
            this.salirToolStripMenuItem.Click += new EventHandler(this.salirToolStripMenuItem_Click);
            this.catalogosToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.clientesToolStripMenuItem,
            this.productosToolStripMenuItem,
            this.lineasToolStripMenuItem,
            this.marcasToolStripMenuItem,
            this.provedoresToolStripMenuItem,
            this.toolStripMenuItem4,
            this.usuariosToolStripMenuItem,
            this.usuariosToolStripMenuItem1,
            this.sucursalesToolStripMenuItem,
            this.municipiosToolStripMenuItem,
            this.coloniasToolStripMenuItem});
            this.catalogosToolStripMenuItem.Text = "&Catálogos";
            this.clientesToolStripMenuItem.Enabled = false;
            this.clientesToolStripMenuItem.Tag = "21";
            this.clientesToolStripMenuItem.Text = "&Clientes";
            this.clientesToolStripMenuItem.Click += new EventHandler(this.clientesToolStripMenuItem_Click);
            this.productosToolStripMenuItem.Enabled = false;
            this.productosToolStripMenuItem.Tag = "22";
            this.productosToolStripMenuItem.Text = "&Productos";
            this.productosToolStripMenuItem.Click += new EventHandler(this.productosToolStripMenuItem_Click);
            this.lineasToolStripMenuItem.Text = "&Líneas";
            this.lineasToolStripMenuItem.Click += new EventHandler(this.lineasToolStripMenuItem_Click);
            this.marcasToolStripMenuItem.Text = "&Marcas";
            this.marcasToolStripMenuItem.Click += new EventHandler(this.marcasToolStripMenuItem_Click);
            this.provedoresToolStripMenuItem.Enabled = false;
            this.provedoresToolStripMenuItem.Tag = "25";
            this.provedoresToolStripMenuItem.Text = "P&roveedores";
            this.provedoresToolStripMenuItem.Click += new EventHandler(this.provedoresToolStripMenuItem_Click);
            this.usuariosToolStripMenuItem.Text = "&Empleados";
            this.usuariosToolStripMenuItem.Click += new EventHandler(this.usuariosToolStripMenuItem_Click);
            this.usuariosToolStripMenuItem1.Text = "&Usuarios";
            this.usuariosToolStripMenuItem1.Click += new EventHandler(this.usuariosToolStripMenuItem1_Click);
            this.sucursalesToolStripMenuItem.Text = "&Sucursales";
            this.sucursalesToolStripMenuItem.Click += new EventHandler(this.sucursalesToolStripMenuItem_Click);
            this.municipiosToolStripMenuItem.Text = "M&unicipios";
            this.municipiosToolStripMenuItem.Click += new EventHandler(this.municipiosToolStripMenuItem_Click);
            this.coloniasToolStripMenuItem.Text = "C&olonias";
            this.coloniasToolStripMenuItem.Click += new EventHandler(this.coloniasToolStripMenuItem_Click);
            this.financieroToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.pagosYLiquidacionesToolStripMenuItem,
            this.créditosToolStripMenuItem,
            this.egresosToolStripMenuItem,
            this.egresosToolStripMenuItem1,
            this.sueldosYSalariosToolStripMenuItem,
            this.prestamoToolStripMenuItem1,
            this.devolucionesToolStripMenuItem});
            this.financieroToolStripMenuItem.Text = "&Financiero";
            this.pagosYLiquidacionesToolStripMenuItem.Text = "&Pagos y liquidaciones";
            this.pagosYLiquidacionesToolStripMenuItem.Click += new EventHandler(this.pagosYLiquidacionesToolStripMenuItem_Click);
            this.créditosToolStripMenuItem.Enabled = false;
            this.créditosToolStripMenuItem.Tag = "12";
            this.créditosToolStripMenuItem.Text = "Estado de cuenta de &créditos";
            this.créditosToolStripMenuItem.Click += new EventHandler(this.créditosToolStripMenuItem_Click);
            this.egresosToolStripMenuItem.Text = "Catálogo de &gastos";
            this.egresosToolStripMenuItem.Click += new EventHandler(this.egresosToolStripMenuItem_Click);
            this.egresosToolStripMenuItem1.Text = "&Egresos";
            this.egresosToolStripMenuItem1.Click += new EventHandler(this.egresosToolStripMenuItem1_Click);
            this.sueldosYSalariosToolStripMenuItem.Text = "&Sueldos y salarios";
            this.sueldosYSalariosToolStripMenuItem.Click += new EventHandler(this.sueldosYSalariosToolStripMenuItem_Click);
            this.prestamoToolStripMenuItem1.Text = "P&réstamos";
            this.prestamoToolStripMenuItem1.Click += new EventHandler(this.prestamoToolStripMenuItem1_Click);
            this.devolucionesToolStripMenuItem.Text = "&Vales de devolución";
            this.devolucionesToolStripMenuItem.Click += new EventHandler(this.devolucionesToolStripMenuItem_Click);
            this.inventarioToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.movimientosDeAlmacenToolStripMenuItem,
            this.recalculoDeInventariosToolStripMenuItem,
            this.actualizacionDePreciosToolStripMenuItem,
            this.obtenerCambiosDeSucursalesToolStripMenuItem,
            this.toolStripMenuItem6,
            this.ordenDeCompraToolStripMenuItem,
            this.ordenDeTraspasoToolStripMenuItem,
            this.calendarioDeComprasToolStripMenuItem,
            this.calendarioDeComprasToolStripMenuItem1,
            this.calendarioDeConteoToolStripMenuItem,
            this.clasificarProductosAYBToolStripMenuItem,
            this.faltantesToolStripMenuItem});
            this.inventarioToolStripMenuItem.Text = "&Inventario";
            this.movimientosDeAlmacenToolStripMenuItem.Text = "&Movimientos de almacén";
            this.movimientosDeAlmacenToolStripMenuItem.Click += new EventHandler(this.movimientosDeAlmacenToolStripMenuItem_Click);
            this.recalculoDeInventariosToolStripMenuItem.Text = "&Recálculo de inventarios";
            this.recalculoDeInventariosToolStripMenuItem.Click += new EventHandler(this.recalculoDeInventariosToolStripMenuItem_Click);
            this.actualizacionDePreciosToolStripMenuItem.Text = "&Actualización de precios";
            this.actualizacionDePreciosToolStripMenuItem.Click += new EventHandler(this.actualizacionDePreciosToolStripMenuItem_Click);
            this.obtenerCambiosDeSucursalesToolStripMenuItem.Text = "&Obtener cambios de sucursales";
            this.obtenerCambiosDeSucursalesToolStripMenuItem.Click += new EventHandler(this.obtenerCambiosDeSucursalesToolStripMenuItem_Click);
            this.ordenDeCompraToolStripMenuItem.Text = "Orden de &compra";
            this.ordenDeCompraToolStripMenuItem.Click += new EventHandler(this.ordenDeCompraToolStripMenuItem_Click);
            this.ordenDeTraspasoToolStripMenuItem.Text = "Orden de &traspaso";
            this.ordenDeTraspasoToolStripMenuItem.Click += new EventHandler(this.ordenDeTraspasoToolStripMenuItem_Click);
            this.calendarioDeComprasToolStripMenuItem.Text = "Ca&lendario";
            this.calendarioDeComprasToolStripMenuItem.Click += new EventHandler(this.calendarioDeComprasToolStripMenuItem_Click);
            this.calendarioDeComprasToolStripMenuItem1.Text = "Calendario de com&pras";
            this.calendarioDeComprasToolStripMenuItem1.Click += new EventHandler(this.calendarioDeComprasToolStripMenuItem1_Click);
            this.calendarioDeConteoToolStripMenuItem.Text = "Calendario de co&nteo";
            this.calendarioDeConteoToolStripMenuItem.Click += new EventHandler(this.calendarioDeConteoToolStripMenuItem_Click);
            this.clasificarProductosAYBToolStripMenuItem.Text = "Clasificar productos A &y B";
            this.clasificarProductosAYBToolStripMenuItem.Click += new EventHandler(this.clasificarProductosAYBToolStripMenuItem_Click);
            this.faltantesToolStripMenuItem.Text = "&Faltantes";
            this.faltantesToolStripMenuItem.Click += new EventHandler(this.faltantesToolStripMenuItem_Click);
            this.gastosCamionesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.camionesToolStripMenuItem,
            this.manToolStripMenuItem,
            this.gastosTransporteToolStripMenuItem});
            this.gastosCamionesToolStripMenuItem.Text = "&Transporte";
            this.camionesToolStripMenuItem.Text = "&Camiones";
            this.camionesToolStripMenuItem.Click += new EventHandler(this.camionesToolStripMenuItem_Click);
            this.manToolStripMenuItem.Text = "&Mantenimiento de camiones";
            this.manToolStripMenuItem.Click += new EventHandler(this.manToolStripMenuItem_Click);
            this.gastosTransporteToolStripMenuItem.Text = "&Gastos de transporte";
            this.gastosTransporteToolStripMenuItem.Click += new EventHandler(this.gastosTransporteToolStripMenuItem_Click);
            this.reportesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.ventasDelDiaToolStripMenuItem,
            this.listadoDeProductosToolStripMenuItem,
            this.pedidosDelClienteToolStripMenuItem,
            this.porProductosToolStripMenuItem,
            this.cancelacionesDevolucionesToolStripMenuItem,
            this.deMovimientosToolStripMenuItem,
            this.ordenDeCompraToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.otrosToolStripMenuItem});
            this.reportesToolStripMenuItem.Text = "&Reportes";
            this.ventasDelDiaToolStripMenuItem.Text = "&Ventas del día";
            this.ventasDelDiaToolStripMenuItem.Click += new EventHandler(this.ventasDelDiaToolStripMenuItem_Click);
            this.listadoDeProductosToolStripMenuItem.Text = "&Listado de productos";
            this.listadoDeProductosToolStripMenuItem.Click += new EventHandler(this.listadoDeProductosToolStripMenuItem_Click);
            this.pedidosDelClienteToolStripMenuItem.Text = "&Pedidos del cliente";
            this.pedidosDelClienteToolStripMenuItem.Click += new EventHandler(this.pedidosDelClienteToolStripMenuItem_Click);
            this.porProductosToolStripMenuItem.Text = "Por p&roductos";
            this.porProductosToolStripMenuItem.Click += new EventHandler(this.porProductosToolStripMenuItem_Click);
            this.cancelacionesDevolucionesToolStripMenuItem.Text = "&Cancelaciones y devoluciones";
            this.cancelacionesDevolucionesToolStripMenuItem.Click += new EventHandler(this.cancelacionesDevolucionesToolStripMenuItem_Click);
            this.deMovimientosToolStripMenuItem.Text = "De &movimientos";
            this.deMovimientosToolStripMenuItem.Click += new EventHandler(this.deMovimientosToolStripMenuItem_Click);
            this.ordenDeCompraToolStripMenuItem1.Text = "Ó&rdenes de compra";
            this.ordenDeCompraToolStripMenuItem1.Click += new EventHandler(this.ordenDeCompraToolStripMenuItem1_Click);
            this.otrosToolStripMenuItem.Text = "&Otros";
            this.otrosToolStripMenuItem.Click += new EventHandler(this.otrosToolStripMenuItem_Click);
            this.facturacionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.listadoDeFacturasToolStripMenuItem});
            this.facturacionToolStripMenuItem.Text = "Fac&turación";
            this.listadoDeFacturasToolStripMenuItem.Text = "&Listado de facturas";
            this.listadoDeFacturasToolStripMenuItem.Click += new EventHandler(this.listadoDeFacturasToolStripMenuItem_Click);
            this.ayudaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.manualDeUsuarioToolStripMenuItem,
            this.acercaDeToolStripMenuItem});
            this.ayudaToolStripMenuItem.Text = "A&yuda";
            this.manualDeUsuarioToolStripMenuItem.Text = "&Manual de usuario";
            this.manualDeUsuarioToolStripMenuItem.Click += new EventHandler(this.manualDeUsuarioToolStripMenuItem_Click);
            this.acercaDeToolStripMenuItem.Text = "&Acerca de...";
            this.acercaDeToolStripMenuItem.Click += new EventHandler(this.acercaDeToolStripMenuItem_Click);
            // statusStrip1
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.lblNombreUsuario,
            this.toolPedido,
            this.toolCredito,
            this.toolClientes,
            this.toolProductos,
            this.toolProveedores,
            this.lblEstatusMostrarOcultar,
            this.lblNotificaciones});
            this.statusStrip1.Location = new Point(0, 718);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1366, 22);
            this.statusStrip1.TabIndex = 4;
            // lblNombreUsuario
            this.lblNombreUsuario.Name = "lblNombreUsuario";
            this.lblNombreUsuario.Text = "Usuario";
            this.lblNombreUsuario.Spring = true;
            this.lblNombreUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNombreUsuario.Click += new EventHandler(this.lblNombreUsuario_Click);
            // toolPedido
            this.toolPedido.Name = "toolPedido";
            this.toolPedido.Text = "Pedido";
            this.toolPedido.Enabled = false;
            this.toolPedido.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolPedido.Click += new EventHandler(this.toolStripStatusLabel3_Click);
            // toolCredito
            this.toolCredito.Name = "toolCredito";
            this.toolCredito.Text = "Crédito";
            this.toolCredito.Enabled = false;
            this.toolCredito.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolCredito.Click += new EventHandler(this.toolStripStatusLabel4_Click);
            // toolClientes
            this.toolClientes.Name = "toolClientes";
            this.toolClientes.Text = "Clientes";
            this.toolClientes.Enabled = false;
            this.toolClientes.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolClientes.Click += new EventHandler(this.toolStripStatusLabel7_Click);
            // toolProductos
            this.toolProductos.Name = "toolProductos";
            this.toolProductos.Text = "Productos";
            this.toolProductos.Enabled = false;
            this.toolProductos.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolProductos.Click += new EventHandler(this.toolStripStatusLabel5_Click);
            // toolProveedores
            this.toolProveedores.Name = "toolProveedores";
            this.toolProveedores.Text = "Proveedores";
            this.toolProveedores.Enabled = false;
            this.toolProveedores.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolProveedores.Click += new EventHandler(this.toolStripStatusLabel8_Click);
            // lblEstatusMostrarOcultar
            this.lblEstatusMostrarOcultar.Name = "lblEstatusMostrarOcultar";
            this.lblEstatusMostrarOcultar.Text = "Mostrar/ocultar pedidos";
            this.lblEstatusMostrarOcultar.Visible = false;
            this.lblEstatusMostrarOcultar.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.lblEstatusMostrarOcultar.Click += new EventHandler(this.toolStripStatusLabel1_Click);
            // lblNotificaciones
            this.lblNotificaciones.Name = "lblNotificaciones";
            this.lblNotificaciones.Text = "Notificaciones (0)";
            this.lblNotificaciones.Visible = false;
            this.lblNotificaciones.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.lblNotificaciones.Click += new EventHandler(this.lblNotificaciones_Click);
            // panelBanner
            this.panelBanner.BackColor = Color.FromArgb(64, 64, 64);
            this.panelBanner.Controls.Add(this.lblBanner);
            this.panelBanner.Controls.Add(this.logoSucursal);
            this.panelBanner.Dock = DockStyle.Top;
            this.panelBanner.Location = new Point(0, 24);
            this.panelBanner.Name = "panelBanner";
            this.panelBanner.Size = new Size(1366, 90);
            this.panelBanner.TabIndex = 1;
            this.panelBanner.DoubleClick += new EventHandler(this.panelBanner_DoubleClick);
            // logoSucursal
            this.logoSucursal.BackColor = Color.FromArgb(64, 64, 64);
            this.logoSucursal.BackgroundImageLayout = ImageLayout.Zoom;
            this.logoSucursal.Dock = DockStyle.Left;
            this.logoSucursal.Location = new Point(0, 0);
            this.logoSucursal.Name = "logoSucursal";
            this.logoSucursal.Size = new Size(220, 90);
            this.logoSucursal.TabIndex = 0;
            this.logoSucursal.DoubleClick += new EventHandler(this.logoSucursal_DoubleClick);
            // lblBanner
            this.lblBanner.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblBanner.BackColor = Color.Chocolate;
            this.lblBanner.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            this.lblBanner.ForeColor = Color.Yellow;
            this.lblBanner.Location = new Point(233, 15);
            this.lblBanner.Name = "lblBanner";
            this.lblBanner.Size = new Size(900, 60);
            this.lblBanner.TabIndex = 1;
            this.lblBanner.Text = "SelbeFen";
            this.lblBanner.TextAlign = ContentAlignment.MiddleCenter;
            // panelPrincipal
            this.panelPrincipal.Controls.Add(this.principal);
            this.panelPrincipal.Dock = DockStyle.Fill;
            this.panelPrincipal.Location = new Point(0, 114);
            this.panelPrincipal.Name = "panelPrincipal";
            this.panelPrincipal.Size = new Size(806, 604);
            this.panelPrincipal.TabIndex = 2;
            this.panelPrincipal.DoubleClick += new EventHandler(this.panel6_DoubleClick);
            // principal
            this.principal.Anchor = AnchorStyles.None;
            this.principal.BackColor = Color.WhiteSmoke;
            this.principal.BorderStyle = BorderStyle.FixedSingle;
            this.principal.Controls.Add(this.lblMensaje);
            this.principal.Controls.Add(this.groupBox2);
            this.principal.Controls.Add(this.panel1);
            this.principal.Controls.Add(this.productos);
            this.principal.Controls.Add(this.groupBox1);
            this.principal.Controls.Add(this.groupBox4);
            this.principal.Controls.Add(this.groupBox3);
            this.principal.Controls.Add(this.button1);
            this.principal.Controls.Add(this.button2);
            this.principal.Controls.Add(this.button7);
            this.principal.Controls.Add(this.btnPagar);
            this.principal.Controls.Add(this.btnTransformar);
            this.principal.Controls.Add(this.btnGeneraFormato);
            this.principal.Controls.Add(this.button3);
            this.principal.Enabled = false;
            this.principal.Location = new Point(13, 17);
            this.principal.Name = "principal";
            this.principal.Size = new Size(780, 570);
            this.principal.TabIndex = 0;
            this.principal.DoubleClick += new EventHandler(this.principal_DoubleClick);
            // groupBox2
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtCodigo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtAtiende);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblFecha);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.lblHora);
            this.groupBox2.Location = new Point(8, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(500, 80);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "Venta";
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new Point(10, 23);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "Código:";
            // txtCodigo
            this.txtCodigo.Location = new Point(70, 19);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(210, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.KeyDown += new KeyEventHandler(this.txtCodigo_KeyDown);
            this.txtCodigo.KeyPress += new KeyPressEventHandler(this.txtCodigo_KeyPress);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 51);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Atendió:";
            // txtAtiende
            this.txtAtiende.Location = new Point(70, 47);
            this.txtAtiende.Name = "txtAtiende";
            this.txtAtiende.Size = new Size(210, 20);
            this.txtAtiende.TabIndex = 3;
            this.txtAtiende.KeyDown += new KeyEventHandler(this.txtAtiende_KeyDown);
            this.txtAtiende.KeyPress += new KeyPressEventHandler(this.txtAtiende_KeyPress);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(300, 23);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "Fecha:";
            // lblFecha
            this.lblFecha.AutoSize = true;
            this.lblFecha.Location = new Point(350, 23);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.TabIndex = 5;
            this.lblFecha.Text = "";
            this.lblFecha.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(300, 51);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "Hora:";
            // lblHora
            this.lblHora.AutoSize = true;
            this.lblHora.Location = new Point(350, 51);
            this.lblHora.Name = "lblHora";
            this.lblHora.TabIndex = 7;
            this.lblHora.Text = "";
            this.lblHora.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            // panel1
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.lblTicket);
            this.panel1.Controls.Add(this.lblEstatusTicket);
            this.panel1.Location = new Point(516, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(256, 75);
            this.panel1.TabIndex = 1;
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new Point(6, 4);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Ticket No.";
            // lblTicket
            this.lblTicket.BackColor = Color.WhiteSmoke;
            this.lblTicket.BorderStyle = BorderStyle.None;
            this.lblTicket.ContextMenuStrip = this.subMenuAtipica;
            this.lblTicket.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            this.lblTicket.Location = new Point(6, 26);
            this.lblTicket.Name = "lblTicket";
            this.lblTicket.Size = new Size(120, 31);
            this.lblTicket.TabIndex = 1;
            this.lblTicket.ReadOnly = true;
            this.lblTicket.TabStop = false;
            this.lblTicket.Text = "0";
            this.lblTicket.TextAlign = HorizontalAlignment.Right;
            this.lblTicket.TextChanged += new EventHandler(this.lblTicket_TextChanged);
            this.lblTicket.MouseDoubleClick += new MouseEventHandler(this.lblTicket_MouseDoubleClick);
            // lblEstatusTicket
            this.lblEstatusTicket.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblEstatusTicket.Location = new Point(134, 22);
            this.lblEstatusTicket.Name = "lblEstatusTicket";
            this.lblEstatusTicket.Size = new Size(114, 40);
            this.lblEstatusTicket.TabIndex = 2;
            this.lblEstatusTicket.TextAlign = ContentAlignment.MiddleCenter;
            // productos
            this.productos.AllowUserToAddRows = false;
            this.productos.AllowUserToDeleteRows = false;
            this.productos.BackgroundColor = Color.White;
            this.productos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.productos.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.columnaCantidad,
            this.Column3,
            this.Column4,
            this.Column5,
            this.columnaImporte,
            this.Column7,
            this.Column2,
            this.Column6});
            this.productos.Location = new Point(8, 92);
            this.productos.Name = "productos";
            this.productos.Size = new Size(764, 300);
            this.productos.TabIndex = 2;
            this.productos.RowHeadersVisible = false;
            this.productos.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.productos_CellBeginEdit);
            this.productos.CellClick += new DataGridViewCellEventHandler(this.productos_CellClick);
            this.productos.CellContentClick += new DataGridViewCellEventHandler(this.productos_CellContentClick);
            this.productos.CellDoubleClick += new DataGridViewCellEventHandler(this.productos_CellDoubleClick);
            this.productos.CellEndEdit += new DataGridViewCellEventHandler(this.productos_CellEndEdit);
            this.productos.CellValidating += new DataGridViewCellValidatingEventHandler(this.productos_CellValidating);
            this.productos.Leave += new EventHandler(this.productos_Leave);
            // Column1
            this.Column1.HeaderText = "Código";
            this.Column1.Name = "Column1";
            this.Column1.Width = 110;
            // columnaCantidad
            this.columnaCantidad.HeaderText = "Cantidad";
            this.columnaCantidad.Name = "columnaCantidad";
            this.columnaCantidad.Width = 70;
            // Column3
            this.Column3.HeaderText = "Descripción";
            this.Column3.Name = "Column3";
            this.Column3.Width = 295;
            // Column4
            this.Column4.HeaderText = "Precio";
            this.Column4.Name = "Column4";
            this.Column4.Width = 80;
            // Column5
            this.Column5.HeaderText = "Desc.";
            this.Column5.Name = "Column5";
            this.Column5.Width = 50;
            // columnaImporte
            this.columnaImporte.HeaderText = "Importe";
            this.columnaImporte.Name = "columnaImporte";
            this.columnaImporte.Width = 90;
            // Column7
            this.Column7.HeaderText = "Id";
            this.Column7.Name = "Column7";
            this.Column7.Width = 50;
            // Column2
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Visible = false;
            this.Column2.Width = 50;
            // Column6
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            this.Column6.Visible = false;
            this.Column6.Width = 50;
            // groupBox1
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTicket);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtFecha);
            this.groupBox1.Controls.Add(this.devolver);
            this.groupBox1.Location = new Point(8, 398);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(300, 100);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "Buscar ticket";
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 25);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Folio:";
            // txtTicket
            this.txtTicket.Location = new Point(60, 21);
            this.txtTicket.Name = "txtTicket";
            this.txtTicket.Size = new Size(90, 20);
            this.txtTicket.TabIndex = 1;
            this.txtTicket.TextChanged += new EventHandler(this.txtTicket_TextChanged);
            this.txtTicket.KeyDown += new KeyEventHandler(this.txtTicket_KeyDown);
            this.txtTicket.KeyPress += new KeyPressEventHandler(this.txtTicket_KeyPress);
            // button4
            this.button4.Location = new Point(160, 19);
            this.button4.Name = "button4";
            this.button4.Size = new Size(90, 24);
            this.button4.TabIndex = 2;
            this.button4.Text = "&Buscar";
            this.button4.Click += new EventHandler(this.button4_Click);
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 58);
            this.label6.Name = "label6";
            this.label6.TabIndex = 3;
            this.label6.Text = "Fecha:";
            // txtFecha
            this.txtFecha.Format = DateTimePickerFormat.Short;
            this.txtFecha.Location = new Point(60, 54);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Size = new Size(95, 20);
            this.txtFecha.TabIndex = 4;
            this.txtFecha.ValueChanged += new EventHandler(this.txtFecha_ValueChanged);
            this.txtFecha.KeyDown += new KeyEventHandler(this.txtFecha_KeyDown);
            // devolver
            this.devolver.AutoSize = true;
            this.devolver.Location = new Point(166, 56);
            this.devolver.Name = "devolver";
            this.devolver.Size = new Size(84, 17);
            this.devolver.TabIndex = 5;
            this.devolver.Text = "Devolución";
            this.devolver.CheckedChanged += new EventHandler(this.devolver_CheckedChanged);
            // groupBox4
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.radioButton3);
            this.groupBox4.Controls.Add(this.radioButton4);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtDescuento);
            this.groupBox4.Controls.Add(this.cmdDescuento);
            this.groupBox4.Location = new Point(316, 398);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(220, 100);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.Text = "Descuento";
            // radioButton1
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(10, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(95, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "Ninguno";
            this.radioButton1.TabStop = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton1_CheckedChanged);
            // radioButton2
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(10, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(95, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Ninguno";
            this.radioButton2.Visible = false;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            // radioButton3
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(10, 44);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(95, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Porcentaje (%)";
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            // radioButton4
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(10, 68);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(95, 17);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Text = "Cantidad ($)";
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton4_CheckedChanged);
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new Point(115, 22);
            this.label11.Name = "label11";
            this.label11.TabIndex = 4;
            this.label11.Text = "Valor:";
            // txtDescuento
            this.txtDescuento.Location = new Point(115, 42);
            this.txtDescuento.Name = "txtDescuento";
            this.txtDescuento.Size = new Size(95, 20);
            this.txtDescuento.TabIndex = 5;
            this.txtDescuento.TextAlign = HorizontalAlignment.Right;
            this.txtDescuento.Visible = false;
            this.txtDescuento.KeyDown += new KeyEventHandler(this.txtDescuento_KeyDown);
            this.txtDescuento.KeyPress += new KeyPressEventHandler(this.txtDescuento_KeyPress);
            // cmdDescuento
            this.cmdDescuento.Location = new Point(115, 67);
            this.cmdDescuento.Name = "cmdDescuento";
            this.cmdDescuento.Size = new Size(95, 24);
            this.cmdDescuento.TabIndex = 6;
            this.cmdDescuento.Text = "&Aplicar";
            this.cmdDescuento.Visible = false;
            this.cmdDescuento.Click += new EventHandler(this.cmdDescuento_Click);
            // groupBox3
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtSubtotal);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtIva);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtTotal);
            this.groupBox3.Location = new Point(544, 398);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(228, 100);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.Text = "Totales";
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 23);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "Subtotal:";
            // txtSubtotal
            this.txtSubtotal.Location = new Point(90, 19);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.Size = new Size(128, 20);
            this.txtSubtotal.TabIndex = 1;
            this.txtSubtotal.ReadOnly = true;
            this.txtSubtotal.TabStop = false;
            this.txtSubtotal.Text = "0.00";
            this.txtSubtotal.TextAlign = HorizontalAlignment.Right;
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(10, 49);
            this.label8.Name = "label8";
            this.label8.TabIndex = 2;
            this.label8.Text = "IVA:";
            // txtIva
            this.txtIva.Location = new Point(90, 45);
            this.txtIva.Name = "txtIva";
            this.txtIva.Size = new Size(128, 20);
            this.txtIva.TabIndex = 3;
            this.txtIva.ReadOnly = true;
            this.txtIva.TabStop = false;
            this.txtIva.Text = "0.00";
            this.txtIva.TextAlign = HorizontalAlignment.Right;
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point(10, 75);
            this.label9.Name = "label9";
            this.label9.TabIndex = 4;
            this.label9.Text = "Total:";
            this.label9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            // txtTotal
            this.txtTotal.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.txtTotal.Location = new Point(90, 71);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new Size(128, 20);
            this.txtTotal.TabIndex = 5;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TabStop = false;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = HorizontalAlignment.Right;
            // button1
            this.button1.Location = new Point(8, 508);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.TabIndex = 6;
            this.button1.Text = "&Guardar";
            this.button1.Click += new EventHandler(this.button1_Click);
            // button2
            this.button2.Location = new Point(112, 508);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 30);
            this.button2.TabIndex = 7;
            this.button2.Text = "&Nuevo";
            this.button2.Click += new EventHandler(this.button2_Click);
            // button7
            this.button7.Enabled = false;
            this.button7.Location = new Point(216, 508);
            this.button7.Name = "button7";
            this.button7.Size = new Size(100, 30);
            this.button7.TabIndex = 8;
            this.button7.Text = "Cancelar ticket";
            this.button7.Click += new EventHandler(this.button7_Click);
            // btnPagar
            this.btnPagar.Enabled = false;
            this.btnPagar.Location = new Point(320, 508);
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.Size = new Size(100, 30);
            this.btnPagar.TabIndex = 9;
            this.btnPagar.Text = "&Pagar";
            this.btnPagar.Click += new EventHandler(this.button8_Click);
            // btnTransformar
            this.btnTransformar.Location = new Point(424, 508);
            this.btnTransformar.Name = "btnTransformar";
            this.btnTransformar.Size = new Size(100, 30);
            this.btnTransformar.TabIndex = 10;
            this.btnTransformar.Text = "&Transformar";
            this.btnTransformar.Click += new EventHandler(this.btnTransformar_Click);
            // btnGeneraFormato
            this.btnGeneraFormato.Enabled = false;
            this.btnGeneraFormato.Visible = false;
            this.btnGeneraFormato.Location = new Point(528, 508);
            this.btnGeneraFormato.Name = "btnGeneraFormato";
            this.btnGeneraFormato.Size = new Size(100, 30);
            this.btnGeneraFormato.TabIndex = 11;
            this.btnGeneraFormato.Text = "Formato factura";
            this.btnGeneraFormato.Click += new EventHandler(this.btnGeneraFormato_Click);
            // button3
            this.button3.Location = new Point(672, 508);
            this.button3.Name = "button3";
            this.button3.Size = new Size(100, 30);
            this.button3.TabIndex = 12;
            this.button3.Text = "&Salir";
            this.button3.Click += new EventHandler(this.button3_Click);
            // lblMensaje
            this.lblMensaje.BackColor = Color.Firebrick;
            this.lblMensaje.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.lblMensaje.ForeColor = Color.White;
            this.lblMensaje.Location = new Point(8, 543);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(764, 20);
            this.lblMensaje.TabIndex = 13;
            this.lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMensaje.Visible = false;
            // panelPedidos
            this.panelPedidos.Controls.Add(this.panel5);
            this.panelPedidos.Dock = DockStyle.Right;
            this.panelPedidos.Location = new Point(806, 114);
            this.panelPedidos.Name = "panelPedidos";
            this.panelPedidos.Size = new Size(560, 604);
            this.panelPedidos.TabIndex = 3;
            this.panelPedidos.Visible = false;
            this.panelPedidos.DoubleClick += new EventHandler(this.panelPedidos_DoubleClick);
            // panel5
            this.panel5.Anchor = AnchorStyles.None;
            this.panel5.BackColor = Color.WhiteSmoke;
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.imgCargar);
            this.panel5.Controls.Add(this.txtFechaInicial);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.txtFechaFinal);
            this.panel5.Controls.Add(this.btnActualizar);
            this.panel5.Controls.Add(this.btnImprimirReporte);
            this.panel5.Controls.Add(this.tabPedidos);
            this.panel5.Location = new Point(10, 32);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(540, 540);
            this.panel5.TabIndex = 0;
            // imgCargar
            this.imgCargar.Image = global::SelbeFen.Properties.Resources.progreso2;
            this.imgCargar.Location = new Point(238, 238);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new Size(64, 64);
            this.imgCargar.TabIndex = 0;
            this.imgCargar.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            this.imgCargar.Click += new EventHandler(this.imgCargar_Click);
            // txtFechaInicial
            this.txtFechaInicial.Format = DateTimePickerFormat.Short;
            this.txtFechaInicial.Location = new Point(8, 9);
            this.txtFechaInicial.Name = "txtFechaInicial";
            this.txtFechaInicial.Size = new Size(100, 20);
            this.txtFechaInicial.TabIndex = 1;
            this.txtFechaInicial.ValueChanged += new EventHandler(this.txtFechaInicial_ValueChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(114, 13);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "al";
            // txtFechaFinal
            this.txtFechaFinal.Format = DateTimePickerFormat.Short;
            this.txtFechaFinal.Location = new Point(134, 9);
            this.txtFechaFinal.Name = "txtFechaFinal";
            this.txtFechaFinal.Size = new Size(100, 20);
            this.txtFechaFinal.TabIndex = 3;
            this.txtFechaFinal.ValueChanged += new EventHandler(this.txtFechaFinal_ValueChanged);
            // btnActualizar
            this.btnActualizar.Location = new Point(300, 7);
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Size = new Size(110, 24);
            this.btnActualizar.TabIndex = 4;
            this.btnActualizar.Text = "&Actualizar";
            this.btnActualizar.Click += new EventHandler(this.btnActualizar_Click);
            // btnImprimirReporte
            this.btnImprimirReporte.Location = new Point(420, 7);
            this.btnImprimirReporte.Name = "btnImprimirReporte";
            this.btnImprimirReporte.Size = new Size(110, 24);
            this.btnImprimirReporte.TabIndex = 5;
            this.btnImprimirReporte.Text = "&Reporte";
            this.btnImprimirReporte.Click += new EventHandler(this.btnImprimirReporte_Click);
            // tabPedidos
            this.tabPedidos.Controls.Add(this.tabPage1);
            this.tabPedidos.Controls.Add(this.tabPage2);
            this.tabPedidos.Location = new Point(8, 38);
            this.tabPedidos.Name = "tabPedidos";
            this.tabPedidos.Size = new Size(522, 492);
            this.tabPedidos.TabIndex = 6;
            // tabPage1
            this.tabPage1.Controls.Add(this.lstPedidos);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(514, 466);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Recibidos";
            // lstPedidos
            this.lstPedidos.Columns.AddRange(new ColumnHeader[] {
            this.cPedido,
            this.cDescripcion,
            this.usuarioOrigen,
            this.SucursalOrigen,
            this.UsuarioDestino,
            this.SucursalDestino,
            this.tipoNota,
            this.columnHeader9,
            this.nombreUsuarioRecibe,
            this.observacionesRecibe});
            this.lstPedidos.Dock = DockStyle.Fill;
            this.lstPedidos.FullRowSelect = true;
            this.lstPedidos.MultiSelect = false;
            this.lstPedidos.Location = new Point(0, 0);
            this.lstPedidos.Name = "lstPedidos";
            this.lstPedidos.Size = new Size(514, 466);
            this.lstPedidos.TabIndex = 0;
            this.lstPedidos.SmallImageList = this.listaImagenesEstatus;
            this.lstPedidos.UseCompatibleStateImageBehavior = false;
            this.lstPedidos.View = View.Details;
            this.lstPedidos.MouseClick += new MouseEventHandler(this.lstPedidos_MouseClick);
            this.lstPedidos.MouseDoubleClick += new MouseEventHandler(this.lstPedidos_MouseDoubleClick);
            this.cPedido.Text = "Pedido";
            this.cPedido.Width = 60;
            this.cDescripcion.Text = "Descripción";
            this.cDescripcion.Width = 150;
            this.usuarioOrigen.Text = "Usuario origen";
            this.usuarioOrigen.Width = 60;
            this.SucursalOrigen.Text = "Suc. origen";
            this.SucursalOrigen.Width = 60;
            this.UsuarioDestino.Text = "Usuario destino";
            this.UsuarioDestino.Width = 60;
            this.SucursalDestino.Text = "Suc. destino";
            this.SucursalDestino.Width = 60;
            this.tipoNota.Text = "Tipo";
            this.tipoNota.Width = 60;
            this.columnHeader9.Text = "Pagado";
            this.columnHeader9.Width = 60;
            this.nombreUsuarioRecibe.Text = "Usuario";
            this.nombreUsuarioRecibe.Width = 90;
            this.observacionesRecibe.Text = "Observaciones";
            this.observacionesRecibe.Width = 200;
            // tabPage2
            this.tabPage2.Controls.Add(this.lstEnvios);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(514, 466);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Enviados";
            // lstEnvios
            this.lstEnvios.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.nombreUsuarioManda,
            this.observacionesManda});
            this.lstEnvios.Dock = DockStyle.Fill;
            this.lstEnvios.FullRowSelect = true;
            this.lstEnvios.MultiSelect = false;
            this.lstEnvios.Location = new Point(0, 0);
            this.lstEnvios.Name = "lstEnvios";
            this.lstEnvios.Size = new Size(514, 466);
            this.lstEnvios.TabIndex = 0;
            this.lstEnvios.SmallImageList = this.listaImagenesEstatus;
            this.lstEnvios.UseCompatibleStateImageBehavior = false;
            this.lstEnvios.View = View.Details;
            this.lstEnvios.MouseClick += new MouseEventHandler(this.lstEnvios_MouseClick);
            this.lstEnvios.MouseDoubleClick += new MouseEventHandler(this.lstEnvios_MouseDoubleClick);
            this.columnHeader1.Text = "Pedido";
            this.columnHeader1.Width = 60;
            this.columnHeader2.Text = "Descripción";
            this.columnHeader2.Width = 150;
            this.columnHeader3.Text = "Usuario origen";
            this.columnHeader3.Width = 60;
            this.columnHeader4.Text = "Suc. origen";
            this.columnHeader4.Width = 60;
            this.columnHeader5.Text = "Usuario destino";
            this.columnHeader5.Width = 60;
            this.columnHeader6.Text = "Suc. destino";
            this.columnHeader6.Width = 60;
            this.columnHeader7.Text = "Tipo";
            this.columnHeader7.Width = 60;
            this.columnHeader8.Text = "Pagado";
            this.columnHeader8.Width = 60;
            this.nombreUsuarioManda.Text = "Usuario";
            this.nombreUsuarioManda.Width = 90;
            this.observacionesManda.Text = "Observaciones";
            this.observacionesManda.Width = 200;
            // subMenuAtipica
            this.subMenuAtipica.Items.AddRange(new ToolStripItem[] {
            this.obtenerFormatoDeConteoToolStripMenuItem});
            this.subMenuAtipica.Name = "subMenuAtipica";
            this.subMenuAtipica.Size = new Size(220, 26);
            this.obtenerFormatoDeConteoToolStripMenuItem.Text = "Marcar venta como &atípica";
            this.obtenerFormatoDeConteoToolStripMenuItem.Click += new EventHandler(this.obtenerFormatoDeConteoToolStripMenuItem_Click);
            // timer1
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // banner
            this.banner.Enabled = true;
            this.banner.Interval = 5000;
            this.banner.Tick += new EventHandler(this.banner_Tick);
            // timerPedidos
            this.timerPedidos.Interval = 60000;
            this.timerPedidos.Tick += new EventHandler(this.timerPedidos_Tick);
            // listaImagenesEstatus
            this.listaImagenesEstatus.ColorDepth = ColorDepth.Depth32Bit;
            this.listaImagenesEstatus.ImageSize = new Size(16, 16);
            this.listaImagenesEstatus.TransparentColor = Color.Transparent;
            // frmPuntoDeVenta
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1366, 740);
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.panelPedidos);
            this.Controls.Add(this.panelBanner);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPuntoDeVenta";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SelbeFen - Punto de Venta";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmPuntoDeVenta_Load);
            this.KeyDown += new KeyEventHandler(this.frmPuntoDeVenta_KeyDown);
            this.Resize += new EventHandler(this.frmPuntoDeVenta_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelBanner.ResumeLayout(false);
            this.panelPrincipal.ResumeLayout(false);
            this.principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panelPedidos.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPedidos.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.subMenuAtipica.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
