using System.Windows.Forms;

namespace SelbeFen.Modulos
{
    public class Seguridad
    {
        //Habilita cada opcion de menu que lleva un codigo de permiso solo si el usuario lo tiene
        public void ActivarControles(Form formulario)
        {
            foreach (Control control in formulario.Controls)
            {
                if (control is MenuStrip)
                {
                    ActivarElementos(((MenuStrip)control).Items);
                }
            }
        }

        private void ActivarElementos(ToolStripItemCollection elementos)
        {
            foreach (ToolStripItem elemento in elementos)
            {
                if (elemento.Tag != null && elemento.Tag.ToString().Trim().Length > 0)
                {
                    elemento.Enabled = Globales.permisosUsuario.Contains(elemento.Tag.ToString().Trim());
                }
                if (elemento is ToolStripDropDownItem)
                {
                    ActivarElementos(((ToolStripDropDownItem)elemento).DropDownItems);
                }
            }
        }
    }
}
