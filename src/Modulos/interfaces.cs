namespace SelbeFen.Modulos
{
    public interface interfaces
    {
        void cambiarTextoEncabezado(string texto);
    }
}
