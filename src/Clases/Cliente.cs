/*
 * Cliente holds one customer record in public fields and sends those fields to the stored
 * procedure "operacionesClientes" as a fixed 16-entry string array, whose first entry picks the
 * operation: "10" list, "1" search, "2" report, "0" insert, "3" update, "4" delete.
 * ObtenerClientes and BuscarClientes use their own Query and copy the result into tablaClientes or
 * into the fields. The other methods use the shared Modulos.Globales.oQuery, so a caller reads
 * oQuery.Resultado afterwards. On a successful save, GuardarDatos passes the parameters to
 * GuardarDatosInternet, which writes a row to movimientosSucursal. Every int method returns 0 for
 * success and 1 otherwise.
 */
namespace SelbeFen.Clases
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class Cliente
    {
        public int idCliente;
        public string descripcion;
        public string telefono;
        public string celular;
        public string direccion;
        /// <summary>
        /// fechaRegistro is never sent to the procedure; the insert text built in
        /// GuardarDatosInternet uses the current date instead.
        /// </summary>
        public string fechaRegistro;
        public int tipoCliente;
        /// <summary>
        /// GuardarDatosInternet moves this value into entreCalles and sets it to an empty string,
        /// so after an insert or update this field is always empty.
        /// </summary>
        public string rfcCliente;
        public int estatus;
        public string referencias;
        public string recibe;
        public int idMunicipio;
        public int idColonia;
        public int idCp;
        public string alerta;
        public string entreCalles;
        public int estatusCliente;
        public string sucursalAlta;
        public int idSegmentoCliente;
        public string email;
        public string cp;
        public int idEstado;
        /// <summary>
        /// Only ObtenerClientes sets this, and only when the procedure returns 0 with rows;
        /// otherwise it keeps its previous value, which may be null.
        /// </summary>
        public DataTable tablaClientes;

        public int ObtenerClientes()
        {
            // Every method uses this same order of entries, and position 14 is the "sucursal"
            // appSettings value in upper case. A missing key makes ToString throw here, before the
            // try block, so the exception reaches the caller.
            string[] strParametros = new string[] { "10", this.idCliente.ToString(), this.descripcion, this.telefono, this.celular, this.direccion, this.rfcCliente, this.tipoCliente.ToString(), this.referencias, this.recibe, this.idMunicipio.ToString(), this.idColonia.ToString(), this.idCp.ToString(), this.alerta, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), this.idSegmentoCliente.ToString() };
            int resultado = 1;
            // The using block disposes this private Query, unlike the methods that share
            // Modulos.Globales.oQuery.
            using (Query query = new Query()) {
                try
                {
                    // resultado keeps the procedure's own code. If the procedure returns 0 with no
                    // rows, the method still returns 0 and tablaClientes is left unchanged.
                    if (((resultado = query.EjecutarAccion("operacionesClientes", strParametros)) == 0) && (query.Registros > 0))
                    {
                        // The copy is taken so the table still exists after the using block
                        // disposes query.
                        this.tablaClientes = query.Resultado.Copy();
                    }
                }
                catch
                {
                    // Any exception, including one from EjecutarAccion, is reported as 1 with no
                    // message.
                    resultado = 1;
                }
            }
            return resultado;
        }

        public int BuscarClientes()
        {
            string[] strParametros = new string[] { "1", this.idCliente.ToString(), this.descripcion, this.telefono, this.celular, this.direccion, this.rfcCliente, this.tipoCliente.ToString(), this.referencias, this.recibe, this.idMunicipio.ToString(), this.idColonia.ToString(), this.idCp.ToString(), this.alerta, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), this.idSegmentoCliente.ToString() };
            int resultado = 1;
            using (Query query = new Query()) {
                // There is no try here. int.Parse throws on a non-numeric column, and a DBNull
                // column becomes "" and also throws. Only the first row is read.
                if ((query.EjecutarAccion("operacionesClientes", strParametros) == 0) && (query.Registros > 0))
                {
                    this.idCliente = int.Parse(query.Resultado.Rows[0]["idCliente"].ToString());
                    this.descripcion = query.Resultado.Rows[0]["descripcion"].ToString();
                    this.telefono = query.Resultado.Rows[0]["telefono"].ToString();
                    this.celular = query.Resultado.Rows[0]["celular"].ToString();
                    this.direccion = query.Resultado.Rows[0]["direccion"].ToString();
                    this.referencias = query.Resultado.Rows[0]["referencias"].ToString();
                    this.recibe = query.Resultado.Rows[0]["recibe"].ToString();
                    this.idMunicipio = int.Parse(query.Resultado.Rows[0]["idMunicipio"].ToString());
                    this.idColonia = int.Parse(query.Resultado.Rows[0]["idColonia"].ToString());
                    this.idCp = int.Parse(query.Resultado.Rows[0]["idCp"].ToString());
                    this.estatus = int.Parse(query.Resultado.Rows[0]["estatus"].ToString());
                    this.alerta = query.Resultado.Rows[0]["alerta"].ToString();
                    this.entreCalles = query.Resultado.Rows[0]["entrecalles"].ToString();
                    this.estatusCliente = int.Parse(query.Resultado.Rows[0]["estatusCliente"].ToString());
                    this.sucursalAlta = query.Resultado.Rows[0]["sucursalAlta"].ToString();
                    this.idSegmentoCliente = int.Parse(query.Resultado.Rows[0]["idSegmentoCliente"].ToString());
                    // The method returns 0 only on this path. A failed call or an empty result
                    // leaves every field as it was and returns 1.
                    this.idEstado = int.Parse(query.Resultado.Rows[0]["idEstado"].ToString());
                    resultado = 0;
                }
            }
            return resultado;
        }

        public int ObtenerReporteClientes()
        {
            string[] strParametros = new string[] { "2", this.idCliente.ToString(), this.descripcion, this.telefono, this.celular, this.direccion, this.rfcCliente, this.tipoCliente.ToString(), this.referencias, this.recibe, this.idMunicipio.ToString(), this.idColonia.ToString(), this.idCp.ToString(), this.alerta, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), this.idSegmentoCliente.ToString() };
            // Limpiar clears the shared query before the call. The report rows stay in
            // Modulos.Globales.oQuery.Resultado for the caller, and the method returns 0 only when
            // there is at least one row.
            Modulos.Globales.oQuery.Limpiar();
            if ((Modulos.Globales.oQuery.EjecutarAccion("operacionesClientes", strParametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
            {
                return 0;
            }
            return 1;
        }

        public int GuardarDatos()
        {
            bool migrar;
            string idClienteNuevo;
            // When Modulos.Globales.Accion is 2 the operation is an insert ("0"); any other value
            // makes it an update ("3").
            string[] strParametros = new string[] { (Modulos.Globales.Accion == 2) ? "0" : "3", this.idCliente.ToString(), this.descripcion, this.telefono, this.celular, this.direccion, this.rfcCliente, this.tipoCliente.ToString(), this.referencias, this.recibe, this.idMunicipio.ToString(), this.idColonia.ToString(), this.idCp.ToString(), this.alerta, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), this.idSegmentoCliente.ToString() };
            Modulos.Globales.oQuery.Limpiar();
            if ((Modulos.Globales.oQuery.EjecutarAccion("operacionesClientes", strParametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
            {
                // The first column of the first row is a status code, and "0" means the procedure
                // accepted the save.
                if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                {
                    // The flag from Modulos.Globales.estatusParametro(3) is passed unchanged to
                    // GuardarDatosInternet, which stores it in the migrar column as 1 or 0.
                    migrar = Modulos.Globales.estatusParametro(3);
                    if (strParametros[0] == "0")
                    {
                        // On insert, the second column holds the new customer's id, which becomes
                        // idCliente in the generated insert text.
                        idClienteNuevo = Modulos.Globales.oQuery.Resultado.Rows[0][1].ToString();
                    }
                    else
                    {
                        idClienteNuevo = "";
                    }
                    // GuardarDatosInternet clears oQuery again, so this procedure's result is gone
                    // once it returns. Its outcome is not checked, and 0 is still returned.
                    this.GuardarDatosInternet(strParametros, idClienteNuevo, migrar);
                    return 0;
                }
                // Status "1" on an insert shows the duplicate-phone message. Every other non-zero
                // status shows the generic message, and all of them fall through to return 1.
                if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                {
                    if (Modulos.Globales.Accion == 2)
                    {
                        MessageBox.Show("El número telefonico especificado ya existe", "Clientes");
                    }
                    else
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                    }
                }
                else if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "2")
                {
                    MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                }
                else
                {
                    MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                }
            }
            // This is also reached with no message when the procedure fails or returns no rows.
            return 1;
        }

        /// <summary>
        /// Builds one text of several statements and runs it. For "0", accion is a VALUES tuple
        /// holding the placeholders 'idClienteNuevo' and 'sucursalClienteNuevo', and accionInsertar
        /// is a full insert. For "3", accion is an update and accionInsertar stays empty. Any other
        /// value leaves tipoAccion 0 and both texts empty.
        /// </summary>
        public void GuardarDatosInternet(string[] Parametros, string idCliente, bool migrar)
        {
            string consulta;
            string identificador;
            int tipoAccion = 0;
            string accion = "";
            string accionInsertar = "";
            if (Parametros[0] == "0")
            {
                this.entreCalles = this.rfcCliente;
                this.rfcCliente = "";
                // Each string value is passed through EscaparSql. Numbers are substituted into
                // quoted slots, registration date is today as yyyy-MM-dd, estatus is 1,
                // estatusCliente is 0 and idSucursal is Parametros[14].
                accionInsertar = string.Format("insert into clientes(idCliente,descripcion,telefono,celular,direccion,fechaRegistro,tipoCliente,rfcCliente,estatus,referencias,recibe,idMunicipio,idColonia,idCp,alerta,entrecalles,idSucursal,estatusCliente)values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}');", new object[] { EscaparSql(idCliente), EscaparSql(this.descripcion), EscaparSql(this.telefono), EscaparSql(this.celular), EscaparSql(this.direccion), System.DateTime.Now.ToString("yyyy-MM-dd"), this.tipoCliente, EscaparSql(this.rfcCliente), 1, EscaparSql(this.referencias), EscaparSql(this.recibe), this.idMunicipio, this.idColonia, this.idCp, EscaparSql(this.alerta), EscaparSql(this.entreCalles), EscaparSql(Parametros[14]), 0 });
                // Slot {4} is the unquoted text now(), so the date is evaluated where this tuple
                // is later executed, not here.
                accion = string.Format("('idClienteNuevo','{0}','{1}','{2}','{3}',{4},'{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','sucursalClienteNuevo')", new object[] { EscaparSql(this.descripcion), EscaparSql(this.telefono), EscaparSql(this.celular), EscaparSql(this.direccion), "now()", 0, EscaparSql(this.rfcCliente), 1, EscaparSql(this.referencias), EscaparSql(this.recibe), "", this.idMunicipio, this.idColonia, this.idCp, EscaparSql(this.alerta), EscaparSql(this.entreCalles), 0 });
                tipoAccion = 7;
            }
            if (Parametros[0] == "3")
            {
                this.entreCalles = this.rfcCliente;
                this.rfcCliente = "";
                // The update finds the row by telefono and always sets estatusCliente to 2; idCp
                // and telefono themselves are not changed.
                consulta = string.Format("update \tclientes set descripcion='{0}',celular='{1}',direccion='{2}',tipoCliente='{3}',rfcCliente='{4}',referencias='{5}',recibe='{6}',idMunicipio='{7}',idColonia='{8}',alerta='{9}',entreCalles='{10}',estatusCliente=2 where telefono='{11}';", new object[] { EscaparSql(this.descripcion), EscaparSql(this.celular), EscaparSql(this.direccion), this.tipoCliente, EscaparSql(this.rfcCliente), EscaparSql(this.referencias), EscaparSql(this.recibe), this.idMunicipio, this.idColonia, EscaparSql(this.alerta), EscaparSql(this.entreCalles), EscaparSql(this.telefono) });
                accion = consulta;
                tipoAccion = 8;
            }
            // Sets any earlier movement for the same phone and tipoAccion with estatus 1 or 4 to
            // 0, so only the row inserted next is left with estatus 1 for that pair.
            identificador = string.Format("update movimientosSucursal set estatus=0 where identificador='{0}' and tipoAccion='{1}' and estatus in (1,4); ", EscaparSql(this.telefono), tipoAccion);
            // identificador is already formatted, so its braces are doubled to keep the second
            // string.Format from reading them as placeholders. Straight quotes in accion and
            // accionInsertar become ´ before escaping. idAccion is the time down to hundredths of
            // a second, for example 2401311530459 followed by two more digits.
            consulta = string.Format(identificador.Replace("{", "{{").Replace("}", "}}") + "insert into movimientosSucursal(idAccion,tipoAccion,accion,accionInsertar,idSucursal,fecha,estatus,tipo,migrar,maquina,identificador)values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');", new object[] { System.DateTime.Now.ToString("yyyyMMddHHmmssff"), tipoAccion, EscaparSql(accion.Replace("'", "´")), EscaparSql(accionInsertar.Replace("'", "´")), EscaparSql(Parametros[14]), System.DateTime.Now.ToString("yyyy-MM-dd"), 1, 0, migrar ? 1 : 0, EscaparSql(Environment.MachineName), EscaparSql(this.telefono) });
            Modulos.Globales.oQuery.Limpiar();
            // The statements are run through EjecutarSelect and the result is not checked, so a
            // failure here does not change GuardarDatos's return value.
            Modulos.Globales.oQuery.EjecutarSelect(consulta);
        }

        /// <summary>
        /// Backslashes are doubled and single quotes are doubled; for example O'Brien becomes
        /// O''Brien and a\b becomes a\\b. A null value returns null, which string.Format writes as
        /// an empty string.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            if (valor == null)
            {
                return null;
            }
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        public int buscarTelefonoCliente()
        {
            // Sends the same insert-or-update operation code as GuardarDatos, shows the same
            // messages for the same statuses, but never calls GuardarDatosInternet.
            string[] strParametros = new string[] { (Modulos.Globales.Accion == 2) ? "0" : "3", this.idCliente.ToString(), this.descripcion, this.telefono, this.celular, this.direccion, this.rfcCliente, this.tipoCliente.ToString(), this.referencias, this.recibe, this.idMunicipio.ToString(), this.idColonia.ToString(), this.idCp.ToString(), this.alerta, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), this.idSegmentoCliente.ToString() };
            Modulos.Globales.oQuery.Limpiar();
            if ((Modulos.Globales.oQuery.EjecutarAccion("operacionesClientes", strParametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
            {
                if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                {
                    return 0;
                }
                if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                {
                    if (Modulos.Globales.Accion == 2)
                    {
                        MessageBox.Show("El número telefonico especificado ya existe", "Clientes");
                    }
                    else
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                    }
                }
                else if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "2")
                {
                    MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                }
                else
                {
                    MessageBox.Show("No se pudo guardar los cambios", "Clientes");
                }
            }
            return 1;
        }

        public int EliminarClientes()
        {
            // Operation "4" is sent with every field, although the result is judged only by the
            // returned status code.
            string[] strParametros = new string[] { "4", this.idCliente.ToString(), this.descripcion, this.telefono, this.celular, this.direccion, this.rfcCliente, this.tipoCliente.ToString(), this.referencias, this.recibe, this.idMunicipio.ToString(), this.idColonia.ToString(), this.idCp.ToString(), this.alerta, System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper(), this.idSegmentoCliente.ToString() };
            Modulos.Globales.oQuery.Limpiar();
            try
            {
                if ((Modulos.Globales.oQuery.EjecutarAccion("operacionesClientes", strParametros) == 0) && (Modulos.Globales.oQuery.Registros > 0))
                {
                    // A status of 0 returns 0. Any other number returns 1, and non-numeric text
                    // makes int.Parse throw, which the catch also turns into 1.
                    if (int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString()) != 0)
                    {
                        return 1;
                    }
                    return 0;
                }
                return 1;
            }
            catch
            {
                return 1;
            }
        }
    }
}
