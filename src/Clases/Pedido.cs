namespace SelbeFen.Clases
{
    public class Pedido
    {
        public int idPedido;
        public int idSucursal;
        public int idCliente;

        //Opcion 31: regresa a idSucursal (origen) el inventario del envio cancelado hacia idCliente (destino), una sola vez
        public int RegresarInventarioFrenteCancelado(int opcion)
        {
            string[] parametros = { opcion.ToString(), idPedido.ToString(), idSucursal.ToString(), idCliente.ToString() };
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesPedidos", parametros) == 0 && query.Registros > 0
                    && query.Resultado.Rows[0][0].ToString() == "0") return 0;
            }
            return 1;
        }
    }
}
