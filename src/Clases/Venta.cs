namespace SelbeFen.Clases
{
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using SelbeFen.Modulos;

    public class Venta
    {
        public int Operacion;
        public int idTicket;
        public double monto;
        public int idUsuario;
        public int idSucursal = Globales.Sucursal;
        public double descuento;
        public int idTipoPago = 1;
        public string nombreUsuario = "";
        public string fechaInicio;
        public string fechaFin;
        public string cadenaInsert = "";
        public DataTable tablaVenta;
        public List<Conceptos33> lstConceptos = new List<Conceptos33>();

        string[] parametros()
        {
            return new string[] { this.Operacion.ToString(), this.idTicket.ToString(), this.fechaInicio, this.idSucursal.ToString(), this.monto.ToString(),
                this.idUsuario.ToString(), this.descuento.ToString(), this.idTipoPago.ToString(), this.nombreUsuario };
        }

        //Siguiente numero del dia y la sucursal (10 venta, 20 devolucion); 0 si no se pudo.
        public int ObtenerTicket()
        {
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesVentas", parametros()) != 0 || query.Registros == 0)
                {
                    return 0;
                }
                this.idTicket = int.Parse(query.Resultado.Rows[0]["idTicket"].ToString());
                return this.idTicket;
            }
        }

        //Guarda las lineas de cadenaInsert y mueve las existencias (1 venta, 21 devolucion).
        public int GuardarVenta()
        {
            using (Query query = new Query())
            {
                if (query.EjecutarSelect(this.cadenaInsert) != 0)
                {
                    return 1;
                }
                return query.EjecutarAccion("operacionesVentas", parametros());
            }
        }

        //Lineas del ticket (11 venta, 22 devolucion) en tablaVenta.
        public int ObtenerVenta()
        {
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesVentas", parametros()) != 0 || query.Registros == 0)
                {
                    return 1;
                }
                this.tablaVenta = query.Resultado;
                return 0;
            }
        }

        //12 cancela una venta, 23 una devolucion, 24 marca la venta pagada.
        public int CancelarVenta()
        {
            using (Query query = new Query())
            {
                return query.EjecutarAccion("operacionesVentas", parametros());
            }
        }

        public static int buscarVentaAtipica(int tipo, string idTicket, string fecha, Label etiqueta, string texto)
        {
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesVentasAtipicas", new string[] { "1", tipo.ToString(), idTicket, fecha, Globales.Sucursal.ToString(), "", "0" }) != 0 || query.Registros == 0)
                {
                    return 1;
                }
                etiqueta.Text = texto + " ATIPICA";
                return 0;
            }
        }

        public static int marcarVentaAtipica(int tipo, string idTicket, string fecha, string tipoAutenticacion, int idUsuario, Label etiqueta, string texto)
        {
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesVentasAtipicas", new string[] { "2", tipo.ToString(), idTicket, fecha, Globales.Sucursal.ToString(), tipoAutenticacion, idUsuario.ToString() }) != 0)
                {
                    return 1;
                }
            }
            return buscarVentaAtipica(tipo, idTicket, fecha, etiqueta, texto);
        }
    }
}
