using System.Collections.Generic;
using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Notificacion
    {
        public int opcion;
        public string fechaInicial = "";
        public string fechaFinal = "";
        public string fecha;
        public string mensaje;

        //Llena Globales.listaNotificaciones; 0 cuando hay al menos una
        public int ObtenerNotificaciones()
        {
            List<Notificacion> lista = new List<Notificacion>();
            string[] parametros = { opcion.ToString(), Globales.Sucursal.ToString(), fechaInicial, fechaFinal };
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesNotificaciones", parametros) == 0)
                {
                    foreach (DataRow fila in query.Resultado.Rows)
                    {
                        lista.Add(new Notificacion { fecha = fila["fecha"].ToString(), mensaje = fila["mensaje"].ToString() });
                    }
                }
            }
            Globales.listaNotificaciones = lista;
            return lista.Count > 0 ? 0 : 1;
        }
    }
}
