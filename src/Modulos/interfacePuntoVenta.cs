namespace SelbeFen.Modulos
{
    public interface interfacePuntoVenta
    {
        void establecerCodigoBuscado(string codigoBarra);
        void establecerNumeroBuscado(string numeroTelefonico);
    }
}
