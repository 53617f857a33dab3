/*
 * Mutable requisition-line record; every field, numeric-looking ones included, is a string that
 * nothing here parses or checks.
 */
namespace SelbeFen.Listas
{
    public class ListaProductosRequisicion
    {
        public string idRequisicion { get; set; }
        public string idProducto { get; set; }
        public string codigoInterno { get; set; }
        public string cantidadOrigen { get; set; }
        public string cantidadRequisicion { get; set; }
        public string descripcion { get; set; }
        public string precio { get; set; }
        /// <summary>
        /// Independent setter; nothing recomputes it when precio or quantities change.
        /// </summary>
        public string importe { get; set; }
        public string idSucursal { get; set; }
        public string renglon { get; set; }
        public string estatusRenglon { get; set; }
    }
}
