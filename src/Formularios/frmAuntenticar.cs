using System;
using System.Windows.Forms;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    public partial class frmAuntenticar : Form
    {
        int nivel;
        int idUsuario;

        public frmAuntenticar()
        {
            InitializeComponent();
        }

        //nivel: 0 cualquier usuario, 1 administracion, 2 cancelaciones y devoluciones (incluye 1)
        public int Inicializar(ref int idUsuario, ref string detalle, int nivel)
        {
            this.nivel = nivel;
            if (this.ShowDialog() != DialogResult.OK)
            {
                return 1;
            }
            idUsuario = this.idUsuario;
            detalle = "CONTRASEÑA";
            return 0;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            using (Query q = new Query())
            {
                if (q.EjecutarAccion("operacionesUsuarios", new string[] { "1", "0", txtUsuario.Text.Trim(), txtContrasena.Text }) != 0 || q.Registros == 0)
                {
                    MessageBox.Show(q.Error.Length > 0 ? q.Error : "Usuario o contraseña incorrectos.", this.Text);
                    txtContrasena.SelectAll();
                    txtContrasena.Focus();
                    return;
                }
                if (int.Parse(q.Resultado.Rows[0]["nivel"].ToString()) < nivel)
                {
                    MessageBox.Show("El usuario no tiene el nivel de autorización requerido.", this.Text);
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                idUsuario = int.Parse(q.Resultado.Rows[0]["idUsuario"].ToString());
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
