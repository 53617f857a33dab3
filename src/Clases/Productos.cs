namespace SelbeFen.Clases
{
    using System.Data;
    using SelbeFen.Modulos;

    public class Productos
    {
        public int idProducto;
        public string codigoInterno;
        public string codigoBarra;
        public string descripcion;
        public double precioVenta;
        public double existencia;
        public Globales.DisponibilidadProducto disponibilidad;

        public int BuscarProductoVenta()
        {
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesProductos", new string[] { "1", this.codigoInterno, this.codigoBarra, Globales.Sucursal.ToString() }) != 0 || query.Registros == 0)
                {
                    return 1;
                }
                DataRow fila = query.Resultado.Rows[0];
                this.idProducto = int.Parse(fila["idProducto"].ToString());
                this.codigoInterno = fila["codigoInterno"].ToString();
                this.codigoBarra = fila["codigoBarra"].ToString();
                this.descripcion = fila["descripcion"].ToString();
                this.precioVenta = double.Parse(fila["precioVenta"].ToString());
                this.existencia = double.Parse(fila["existencia"].ToString());
                this.disponibilidad = (Globales.DisponibilidadProducto)int.Parse(fila["disponibilidad"].ToString());
                return 0;
            }
        }
    }
}
