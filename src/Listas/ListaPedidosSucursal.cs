/*
 * Mutable pedido record; apart from integer idPedido every field is unvalidated text.
 */
namespace SelbeFen.Listas
{
    public class ListaPedidosSucursal
    {
        public int idPedido { get; set; }
        public string cliente { get; set; }
        public string direccion { get; set; }
        /// <summary>
        /// Date stored as text; format unenforced.
        /// </summary>
        public string fecha { get; set; }
        public string sucursalOrigen { get; set; }
        public string sucursalDestino { get; set; }
        public string filtro { get; set; }
    }
}
