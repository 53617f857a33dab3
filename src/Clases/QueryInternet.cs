namespace SelbeFen.Clases
{
    //Consultas al servidor central (conexion "conexionInternet")
    public class QueryInternet : Query
    {
        public QueryInternet()
        {
            nombreConexion = "conexionInternet";
        }
    }
}
