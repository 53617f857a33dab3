namespace SelbeFen.Clases
{
    using System.Data;

    //Concepto de un comprobante CFDI 3.3 tomado de una linea del ticket.
    public class Conceptos33
    {
        public string noIdentificacion;
        public double cantidad;
        public string descripcion;
        public double valorUnitario;
        public double importe;
        public double iva;

        //desglosado: los precios de la fila ya vienen sin el 16 % de IVA.
        public Conceptos33(bool desglosado, DataRow fila)
        {
            double factor = desglosado ? 1 : 1.16;
            this.noIdentificacion = fila["codigoInterno"].ToString();
            this.cantidad = double.Parse(fila["cantidad"].ToString());
            this.descripcion = fila["descripcion"].ToString();
            this.valorUnitario = double.Parse(fila["precioProducto"].ToString()) / factor;
            this.importe = double.Parse(fila["monto"].ToString()) / factor;
            this.iva = this.importe * 0.16;
        }
    }
}
