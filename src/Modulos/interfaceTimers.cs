namespace SelbeFen.Modulos
{
    public interface interfaceTimers
    {
        void cambiaEstatusTimer(bool activado);
    }
}
