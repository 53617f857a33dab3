using System;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmAcceso : Form
    {
        public interfaces Opener;

        public frmAcceso()
        {
            InitializeComponent();
            Globales.Logueado = false;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtUsuario.Text.Trim().Length == 0)
            {
                MessageBox.Show("Escriba el usuario.", this.Text);
                txtUsuario.Focus();
                return;
            }
            using (Query q = new Query())
            {
                if (q.EjecutarAccion("operacionesUsuarios", new string[] { "1", "0", txtUsuario.Text.Trim(), txtContrasena.Text }) != 0 || q.Registros == 0)
                {
                    MessageBox.Show(q.Error.Length > 0 ? q.Error : "Usuario o contraseña incorrectos.", this.Text);
                    txtContrasena.SelectAll();
                    txtContrasena.Focus();
                    return;
                }
                DataRow usuario = q.Resultado.Rows[0];
                Globales.Usuario = int.Parse(usuario["idUsuario"].ToString());
                Globales.nombreUsuario = usuario["nombre"].ToString();
                Globales.recibirPedidos = int.Parse(usuario["recibirPedidos"].ToString());

                Globales.permisosUsuario.Clear();
                q.EjecutarAccion("operacionesUsuarios", new string[] { "2", Globales.Usuario.ToString(), "", "" });
                foreach (DataRow row in q.Resultado.Rows)
                {
                    Globales.permisosUsuario.Add(row["codigo"].ToString());
                }

                Globales.colorElementos.Clear();
                q.EjecutarAccion("operacionesColores", new string[] { "1", Globales.Usuario.ToString(), "0", "" });
                foreach (DataRow row in q.Resultado.Rows)
                {
                    Globales.colorElementos[row["elemento"].ToString()] = row["color"].ToString();
                }
            }
            Globales.Logueado = true;
            Opener.cambiarTextoEncabezado("SelbeFen - Punto de venta - Sucursal " + Globales.Sucursal + " - " + Globales.nombreUsuario);
            this.DialogResult = DialogResult.OK;
        }
    }
}
