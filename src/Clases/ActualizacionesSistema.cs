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
        private bool tomada;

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

        //Solo la ejecuta quien la toma en la base local: una vez por sucursal aunque dos equipos inicien sesion a la vez
        private int ejecutar(Query query, string sql)
        {
            opcion = OpcionActualizacion.EJECUTAR_ACCION_LOCAL;
            tomada = query.EjecutarAccion("operacionesActualizaciones", parametros()) == 0 && query.Registros > 0 && query.Resultado.Rows[0][0].ToString() == "1";
            if (!tomada)
            {
                return 1;
            }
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
            tomada = false;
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
        //una accion no tomada (archivo que no se descargo, o ya tomada por otro equipo) no se registra
        public int actualizarEstatusAccion(Query query)
        {
            if (!tomada)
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
