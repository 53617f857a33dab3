/*
 * Mutable record of two strings and two integer codes, without validation or behavior.
 */
namespace SelbeFen.Listas
{
    public class ListaAdquisicionEmpleados
    {
        public string idCatalogoSueldo { get; set; }
        public string descripcion { get; set; }
        public int estatus { get; set; }
        public int movimiento { get; set; }        
    }
}
