using System.Data;
using System.IO;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    //Acciones que el servidor central envia a la sucursal (sql, archivo sql o mensaje)
    public class ActualizacionesSistema
    {
        public enum OpcionActualizacion { OBTENER_ACCIONES_INTERNET, GUARDAR_ACCIONES_LOCAL, EJECUTAR_ACCION_LOCAL, GUARDAR_ESTATUS_LOCAL, OBTENER_ACCIONES_LOCALES }
        public enum EstatusAccion { ESTATUS_PENDIENTE, ESTATUS_EJECUTADO }
        public enum TipoAccion { TIPO_ARCHIVO, TIPO_UPDATE_INSERT_DELETE, TIPO_MENSAJE }

        public OpcionActualizacion opcion;
        public string idAccion = "";
        public string accion = "";
        public string descripcion = "";
        public string mensaje = "";
        public EstatusAccion estatus;
        public string mensajeEjecucion = "";
        public string vigenciaMensaje = "";
        public TipoAccion tipo;
        public string fecha = "";
        private bool ejecutada;

        private string[] parametros()
        {
            return new string[] { ((int)opcion).ToString(), idAccion, accion, descripcion, mensaje, ((int)estatus).ToString(), mensajeEjecucion, vigenciaMensaje, ((int)tipo).ToString(), fecha, Globales.Sucursal.ToString() };
        }

        private int consultar(Query query, ref DataTable tabla)
        {
            if (query.EjecutarAccion("operacionesActualizaciones", parametros()) != 0)
            {
                return 1;
            }
            tabla = query.Resultado;
            return 0;
        }

        private int ejecutar(Query query, string sql)
        {
            ejecutada = true;
            int resultado = query.EjecutarSelect(sql);
            mensajeEjecucion = (resultado == 0) ? "Ejecutado" : query.Error;
            return resultado;
        }

        public int obtenerActualizacionesInternet(QueryInternet query, ref DataTable tabla)
        {
            return consultar(query, ref tabla);
        }

        public int registrarActualizacionesLocal(Query query)
        {
            ejecutada = false;
            return query.EjecutarAccion("operacionesActualizaciones", parametros());
        }

        public int ejecutarAccionLocal(Query query)
        {
            return ejecutar(query, accion);
        }

        public int ejecutarScriptFtp(Query query, string archivo)
        {
            return ejecutar(query, File.ReadAllText(Path.Combine(Path.GetTempPath(), archivo)));
        }

        //Se registra en la base local y en la central para que no se vuelva a ejecutar en la sucursal;
        //una accion que no se ejecuto (archivo que no se descargo) no se registra
        public int actualizarEstatusAccion(Query query)
        {
            if (!ejecutada)
            {
                return 1;
            }
            int resultado = query.EjecutarAccion("operacionesActualizaciones", parametros());
            using (QueryInternet queryInternet = new QueryInternet())
            {
                return resultado | queryInternet.EjecutarAccion("operacionesActualizaciones", parametros());
            }
        }

        public int obtenerActualizacionesLocales(Query query, ref DataTable tabla)
        {
            return consultar(query, ref tabla);
        }
    }
}
