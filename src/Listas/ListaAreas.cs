/*
 * Mutable record: integer idArea and idUsuario plus a string descripcion.
 */
namespace SelbeFen.Listas
{
    public class ListaAreas
    {
        public int idArea { get; set; }
        public string descripcion { get; set; }
        public int idUsuario { get; set; }
    }
}
