using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class Query : IDisposable
    {
        public DataTable Resultado = new DataTable();
        public int Registros = 0;
        public string Error = "";
        protected string nombreConexion = "conexion";

        //Llama al procedimiento almacenado con los valores como parametros @p0, @p1, ...
        public int EjecutarAccion(string procedimiento, string[] parametros)
        {
            string[] nombres = new string[parametros.Length];
            for (int x = 0; x < parametros.Length; x++)
            {
                nombres[x] = "@p" + x;
            }
            return Ejecutar("CALL " + procedimiento + "(" + string.Join(",", nombres) + ")", parametros);
        }

        public int EjecutarSelect(string consulta)
        {
            return Ejecutar(consulta, new string[0]);
        }

        private int Ejecutar(string consulta, string[] parametros)
        {
            Limpiar();
            try
            {
                using (MySqlConnection conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings[nombreConexion].ConnectionString))
                using (MySqlCommand comando = new MySqlCommand(consulta, conexion))
                using (MySqlDataAdapter adaptador = new MySqlDataAdapter(comando))
                {
                    for (int x = 0; x < parametros.Length; x++)
                    {
                        comando.Parameters.AddWithValue("@p" + x, (object)parametros[x] ?? DBNull.Value);
                    }
                    DataSet ds = new DataSet();
                    adaptador.Fill(ds);
                    if (ds.Tables.Count > 0)
                    {
                        Resultado = ds.Tables[0];
                    }
                    Registros = Resultado.Rows.Count;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return 1;
            }
        }

        public void Limpiar()
        {
            Resultado = new DataTable();
            Registros = 0;
            Error = "";
        }

        public void Dispose()
        {
            Limpiar();
        }
    }
}
