using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;

namespace SelbeFen.Modulos
{
    public static class Globales
    {
        public static Query oQuery = new Query();
        public static int Accion = 0; //2 = alta, otro valor = modificacion

        #region "Sesion"
        public static bool Logueado = false;
        public static int Usuario = 0;
        public static string nombreUsuario = "";
        public static List<string> permisosUsuario = new List<string>();
        public static int recibirPedidos = 0;
        public static int Sucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
        #endregion

        public static Dictionary<string, string> listaImpresoras = new Dictionary<string, string>();
        public static Dictionary<string, string> colorElementos = new Dictionary<string, string>();
        public static Dictionary<string, string> mensajesConfiguracion = new Dictionary<string, string>();
        public static List<Notificacion> listaNotificaciones = new List<Notificacion>();
        public static Emisor emisor = new Emisor();

        public static int TipoNota = 0;
        public static int esRecepcion = 0;
        public static int TipoOrden = 0;
        public static bool seEstaMigrando = false;
        public static bool seActualizanPedidos = false;
        public static VentanaEnvios estatusVentanaEnvios = VentanaEnvios.ESTA_CERRADA;

        public const int BASE_TAMANIO_FUENTE_MENSAJES = 20;
        public const int BASE_TAMANIO_LABEL_MENSAJES = 900;

        public enum ColorElemento { PANEL_PRINCIPAL, PANEL_PEDIDOS, PANEL_BANNER, PANEL_TICKETS, FONDO_BANNER_PRIMARIO, FONDO_BANNER_SECUNDARIO }
        public enum VentanaEnvios { ESTA_CERRADA, ESTA_ABIERTA }
        public enum DisponibilidadProducto { DISPONIBLE, NO_SE_MANEJA_EN_LA_SUCURSAL, SOBRE_PEDIDO }
        public enum OpcionesModificarControles { LIMPIAR_LIST_VIEW, AGREGAR_RANGE_ITEM_LIST_VIEW, CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO, ACTIVAR_DESACTIVAR, MOSTRAR_OCULTAR, CAMBIAR_TEXTO_ELEMENTO_BARRA_ESTADO }
        public enum TransformarProductosTicket { NINGUNA, VENTANA_PEDIDOS, VENTANA_CREDITOS, VENTANA_NOTAS_SIN_ENVIO }

        //Parametro general activo
        public static bool estatusParametro(int id)
        {
            using (Query q = new Query())
            {
                return q.EjecutarAccion("operacionesParametros", new string[] { "1", id.ToString() }) == 0
                    && q.Registros > 0 && q.Resultado.Rows[0]["estatus"].ToString() == "1";
            }
        }

        //Impresoras configuradas para este equipo
        public static bool cargarImpresoras()
        {
            listaImpresoras.Clear();
            using (Query q = new Query())
            {
                if (q.EjecutarAccion("operacionesImpresoras", new string[] { "1", Environment.MachineName, "", "" }) == 0)
                {
                    foreach (DataRow row in q.Resultado.Rows)
                    {
                        listaImpresoras[row["clave"].ToString()] = row["impresora"].ToString();
                    }
                }
            }
            return listaImpresoras.Count > 0;
        }

        public static void cargarMensajesConfiguracion()
        {
            mensajesConfiguracion.Clear();
            using (Query q = new Query())
            {
                if (q.EjecutarAccion("operacionesMensajes", new string[] { "1", "" }) == 0)
                {
                    foreach (DataRow row in q.Resultado.Rows)
                    {
                        mensajesConfiguracion[row["clave"].ToString()] = row["texto"].ToString();
                    }
                }
            }
            emisor.ObtenerEmisor();
        }

        public static string mensaje(string clave)
        {
            return mensajesConfiguracion.ContainsKey(clave) ? mensajesConfiguracion[clave] : "";
        }

        #region "Mensajes en pantalla"
        public static void establecerMensaje(Label etiqueta, string mensaje)
        {
            etiqueta.Text = mensaje;
            etiqueta.Visible = true;
        }

        public static void establecerMensaje(Label etiqueta, string mensaje, Control foco)
        {
            establecerMensaje(etiqueta, mensaje);
            foco.Focus();
        }

        public static void establecerMensaje(Label etiqueta, string mensaje, DataGridViewRow fila)
        {
            establecerMensaje(etiqueta, mensaje);
            fila.Selected = true;
        }

        public static void ocultarMensaje(Label etiqueta)
        {
            etiqueta.Text = "";
            etiqueta.Visible = false;
        }

        public static void centrarControl(Control control)
        {
            control.Left = (control.Parent.ClientSize.Width - control.Width) / 2;
            control.Top = (control.Parent.ClientSize.Height - control.Height) / 2;
        }
        #endregion

        #region "Validaciones de teclado"
        public static void validaCaracteresEspeciales(KeyPressEventArgs e)
        {
            if ("'\"\\;%`".IndexOf(e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
        }

        public static void Numeros(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        public static void soloNumeros(KeyPressEventArgs e, TextBox texto)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = texto.Text.Contains(".");
                return;
            }
            Numeros(e);
        }
        #endregion

        //Descarga el archivo sql de la ruta configurada a la carpeta temporal
        public static int obtenerArchivoSqlFtp(string archivo)
        {
            try
            {
                using (WebClient cliente = new WebClient())
                {
                    cliente.DownloadFile(ConfigurationManager.AppSettings["rutaArchivosSql"].ToString() + archivo, Path.Combine(Path.GetTempPath(), archivo));
                }
                return 0;
            }
            catch
            {
                return 1;
            }
        }

        public static void AbrirVentanaGeneraFormatoFactura(Venta venta, string serie, string tipo, bool timbrar, DateTime fecha)
        {
            new frmFormatoFactura().inicializar(venta, serie, tipo, fecha);
        }
    }
}
