namespace SelbeFen.Clases
{
    public class pedidosEnviados
    {
        public string fecha;
        public string idPedido;
        public string pagado;
        public string idSucursalOrigen;
        public string idSucursalDestino;
        public string tipo;
        public string chofer;
        public string importe;
        public string fechaPago;
        public string montoAbono;
        public string montoRestante;
        public string idSucursalPago;
        public string firmas;
    }
}
