/*
 * Saves and reloads an internal-use record and its product lines by building MySQL query text and
 * running it through Query objects, where EjecutarSelect returning 0 means success. To save, a
 * caller fills the public fields, can take the next folio from obtenerFolioUsoInterno, and then
 * calls registrarUsoInterno for the header and registrarProductosUsoInterno for the lines as two
 * separate calls. Only the lines call writes a stock movement for each line. buscarUsoInterno
 * reads the header by id and branch, then fills listaProductosUsoInterno from a join with the
 * products table. Methods return 0 on success and -1 otherwise, except the folio method, which
 * returns the folio or 0.
 */
using SelbeFen.Listas;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace SelbeFen.Clases
{
    public class UsoInterno
    {
        public int idUsoInterno;
        public DateTime fecha;
        public int idUsuario;
        public int idSucursal;
        public int estatus;
        public string solicita;
        public string autoriza;
        public string entrega;
        public string comentarios;
        public string motivoCancelacion;
        /// <summary>
        /// The fields are strings, but idProducto and cantidad are parsed with Int32.Parse and
        /// Double.Parse when stock movements are written, so they must hold numeric text.
        /// </summary>
        public List<ListaProductosUsoInterno> listaProductosUsoInterno = new List<ListaProductosUsoInterno>();

        #region QUERYS GENERALES

        /// <summary>
        /// Holds two statements in one string: the first increments the counter row for the folio
        /// id and branch, and the second reads it back, so the caller gets the value after the
        /// increment.
        /// </summary>
        private string consultaObtenerFolio()
        {
            StringBuilder query = new StringBuilder("");
            query.Append("update folios set folio=folio+1 where idfolio={0} and idSucursal={1}; ");
            query.Append("select Folio as folio from folios where idfolio={0} and idSucursal={1}; ");
            return query.ToString();
        }

        /// <summary>
        /// Null passes through unchanged, and String.Format then writes it as an empty string
        /// inside the surrounding quotes.
        /// </summary>
        private static string escapar(string valor)
        {
            return valor == null ? null : MySqlHelper.EscapeString(valor);
        }

        #endregion

        public int obtenerFolioUsoInterno()
        {
            int folio = 0;
            using (Query consulta = new Query())
            {
                // Uses counter id 18 for this instance's idSucursal; if the stored folio was 41,
                // the update makes it 42 and 42 is returned.
                if (consulta.EjecutarSelect(String.Format(consultaObtenerFolio(), 18, idSucursal)) == 0)
                {
                    if (consulta.Registros > 0)
                    {
                        folio = Int32.Parse(consulta.Resultado.Rows[0]["folio"].ToString());
                    }
                }
            }
            // Stays 0 when the query fails or the branch has no counter row.
            return folio;
        }

        #region REGISTRAR USO INTERNO

        /// <summary>
        /// Writes only the header row; product lines need a separate call to
        /// registrarProductosUsoInterno.
        /// </summary>
        public int registrarUsoInterno()
        {
            using (Query consulta = new Query())
            {
                if (consulta.EjecutarSelect(consultaInsertarUsoInterno()) == 0)
                {
                    return 0;
                }
            }
            return -1;
        }

        private string consultaInsertarUsoInterno()
        {
            StringBuilder query = new StringBuilder("");
            query.Append("insert into usointerno(idUsoInterno, fecha, idUsuario, idSucursal, estatus, solicita, autoriza, entrega, comentarios, motivoCancelacion)");
            // The fecha field is ignored because the server's now() stamps the row, and estatus is
            // always written as 0 whatever the field holds.
            query.Append("values ({0},now(),'{1}',{2},'{3}','{4}','{5}','{6}','{7}','{8}'); ");
            return String.Format(query.ToString(), idUsoInterno, idUsuario, idSucursal, 0, escapar(solicita), escapar(autoriza), escapar(entrega), escapar(comentarios), escapar(motivoCancelacion));
        }

        public int registrarProductosUsoInterno()
        {
            using (Query consulta = new Query())
            {
                if (consulta.EjecutarSelect(consultaInsertarProductosUsoInterno()) == 0)
                {
                    // Movements are written only after the lines insert returns 0; their outcomes
                    // do not affect the 0 returned here.
                    registrarMovimientosAlmacen();
                    return 0;
                }
            }
            return -1;
        }

        private void registrarMovimientosAlmacen()
        {
            // One Movimientos object is reused for every line, with its fields overwritten before
            // each InsertarMovimiento call.
            Movimientos movimiento = new Movimientos();
            movimiento.idMovimiento = 0;
            foreach (var item in listaProductosUsoInterno)
	        {
                movimiento.idProducto = Int32.Parse(item.idProducto);
                movimiento.fecha = DateTime.Now.ToString("yyyy-MM-dd");
                // Uses the header's idUsoInterno, not the id stored on each line.
                movimiento.descripcion = "Uso interno folio " + idUsoInterno.ToString();
                // Negated so the movement removes stock: a line with cantidad "3.5" is recorded as
                // -3.5.
                movimiento.cantidad = Double.Parse(item.cantidad) * -1;
                movimiento.tipo = 2;
                movimiento.idCatalogoMovimiento = 6;
                movimiento.InsertarMovimiento();                
	        }
        }


        /// <summary>
        /// Builds one multi-row insert, for example ('7','12','3','1'),('7','15','1','1') for two
        /// lines, using each line's own idUsoInterno and idSucursal rather than the header fields;
        /// an empty list leaves nothing after values.
        /// </summary>
        private string consultaInsertarProductosUsoInterno()
        {
            List<string> productos = new List<string>();
            StringBuilder query = new StringBuilder("");
            query.Append("insert into productosusointerno(idUsoInterno, idProducto, cantidad, idSucursal) values ");
            foreach (var item in listaProductosUsoInterno)
            {
                productos.Add(String.Format("('{0}','{1}','{2}','{3}')",
                    escapar(item.idUsoInterno),escapar(item.idProducto),escapar(item.cantidad),escapar(item.idSucursal)));    
            }
            query.Append(String.Join(",",productos));
            query.Append(";");
            return query.ToString();
        }
        
        #endregion

        #region BUSCAR USO INTERNO

        /// <summary>
        /// Loads the record whose id and branch are already set in idUsoInterno and idSucursal, since
        /// each branch numbers its own records. Returns 0 and fills the fields
        /// only when a row is found, and -1 otherwise.
        /// </summary>
        public int buscarUsoInterno()
        {
            string consulta = String.Format("select * from usointerno where idUsoInterno={0} and idSucursal={1};", idUsoInterno, idSucursal);
            using (Query procesar = new Query())
            {
                // Both checks are needed, because a query that succeeds with zero rows must still
                // give -1 and leave the fields untouched.
                if (procesar.EjecutarSelect(consulta) == 0 && procesar.Registros > 0)
                {
                    this.idUsoInterno = int.Parse(procesar.Resultado.Rows[0]["idUsoInterno"].ToString());
                    // The value is converted to text and back with Convert.ToDateTime, so parsing
                    // depends on the current culture's date format.
                    this.fecha = Convert.ToDateTime(procesar.Resultado.Rows[0]["fecha"].ToString());
                    this.idUsuario = int.Parse(procesar.Resultado.Rows[0]["idUsuario"].ToString());
                    this.idSucursal = int.Parse(procesar.Resultado.Rows[0]["idSucursal"].ToString());
                    this.estatus = int.Parse(procesar.Resultado.Rows[0]["estatus"].ToString());
                    this.solicita = procesar.Resultado.Rows[0]["solicita"].ToString();
                    this.autoriza = procesar.Resultado.Rows[0]["autoriza"].ToString();
                    this.entrega = procesar.Resultado.Rows[0]["entrega"].ToString();
                    this.comentarios = procesar.Resultado.Rows[0]["comentarios"].ToString();
                    this.motivoCancelacion = procesar.Resultado.Rows[0]["motivoCancelacion"].ToString();
                    // Loads the lines with the id and branch just read back; if none match, the
                    // result is an empty list rather than null.
                    this.listaProductosUsoInterno = productosUsoInterno();
                    return 0;
                }
            }
            return -1;
        }

        private List<ListaProductosUsoInterno> productosUsoInterno()
        {
            List<ListaProductosUsoInterno> lista = new List<ListaProductosUsoInterno>();
            using (Query procesar = new Query())
            {
                // The query text from consultaProductosUsoInterno is only a template, and the
                // header's id and branch are filled in here.
                if (procesar.EjecutarSelect(String.Format(consultaProductosUsoInterno(), idUsoInterno, idSucursal)) == 0)
                {
                    if (procesar.Registros > 0)
                    {
                        foreach (DataRow item in procesar.Resultado.Rows)
                        {
                            lista.Add(new ListaProductosUsoInterno
                            {
                                idUsoInterno = item["idUsoInterno"].ToString(),
                                idProducto = item["idProducto"].ToString(),
                                codigoInterno = item["codigoInterno"].ToString(),
                                descripcion = item["descripcion"].ToString(),
                                cantidad = item["cantidad"].ToString(),
                                idSucursal= item["idSucursal"].ToString(),
                            });
                        }
                    }
                }
            }
            return lista;
        }

        private string consultaProductosUsoInterno()
        {
            StringBuilder query = new StringBuilder("");
            query.Append("select A.idUsoInterno, ");
            query.Append("A.idProducto, ");
            query.Append("B.codigoInterno, ");
            query.Append("A.cantidad, ");
            query.Append("B.descripcion, ");
            query.Append("A.idSucursal ");
            query.Append("from productosusointerno A ");
            // The inner join drops any line whose idProducto has no row in productos, so such
            // lines never appear in the loaded list.
            query.Append("inner join productos B on (A.idProducto=B.idProducto) ");
            query.Append("where idUsoInterno={0} and A.idSucursal={1}; ");
            return query.ToString();
        }
        #endregion
    }
}
