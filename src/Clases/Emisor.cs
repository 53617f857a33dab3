namespace SelbeFen.Clases
{
    using System.Data;

    public class Emisor
    {
        public string serie = "";
        public string nombre = "";
        public string rfc = "";

        public int ObtenerEmisor()
        {
            using (Query query = new Query())
            {
                if (query.EjecutarAccion("operacionesEmisor", new string[] { "1" }) != 0 || query.Registros == 0)
                {
                    return 1;
                }
                DataRow fila = query.Resultado.Rows[0];
                this.serie = fila["serie"].ToString();
                this.nombre = fila["nombre"].ToString();
                this.rfc = fila["rfc"].ToString();
                return 0;
            }
        }
    }
}
