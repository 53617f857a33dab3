/*
 * Mutable record of six string fields, including idProducto and a cantidad, with no validation or
 * parsing.
 */
namespace SelbeFen.Listas
{
    public class ListaProductosUsoInterno
    {
        public string idUsoInterno { get; set; }
        public string idProducto { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public string cantidad { get; set; }
        public string idSucursal { get; set; }        
    }
}
