using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Envio
    {
        public int idPedido;
        public string fechaInicial = "";
        public string fechaFinal = "";
        public string observaciones = "";
        public DataTable tablaEnvios;
        public DataTable tablaDetalle;

        //Envios de esta sucursal en el rango; recibido = 1 cuando esta sucursal es el destino
        public int ObtenerEnvios()
        {
            DataTable tabla = null;
            int resultado = Ejecutar("1", ref tabla);
            tablaEnvios = tabla;
            return resultado;
        }

        public int ObtenerDetalle()
        {
            return Ejecutar("2", ref tablaDetalle);
        }

        public int RegistrarRecepcion()
        {
            DataTable tabla = null;
            if (Ejecutar("3", ref tabla) == 0 && tabla.Rows.Count > 0 && tabla.Rows[0][0].ToString() == "0") return 0;
            return 1;
        }

        private int Ejecutar(string opcion, ref DataTable tabla)
        {
            string[] parametros = { opcion, idPedido.ToString(), Globales.Sucursal.ToString(), fechaInicial, fechaFinal, Globales.Usuario.ToString(), observaciones };
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesEnvios", parametros) != 0) return 1;
                tabla = query.Resultado;
                return 0;
            }
        }
    }
}
