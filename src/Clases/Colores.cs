using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Colores
    {
        public ColorDialog dialogo = new ColorDialog();

        //Pide el color, lo aplica a los controles y lo guarda para el usuario
        public int cambiarFondo(Globales.ColorElemento elemento, List<Control> controles, Query oQuery)
        {
            if (dialogo.ShowDialog() != DialogResult.OK)
            {
                return 1;
            }
            Color color = dialogo.Color;
            foreach (Control control in controles)
            {
                control.BackColor = color;
            }
            string valor = color.R + "," + color.G + "," + color.B;
            Globales.colorElementos[((int)elemento).ToString()] = valor;
            return oQuery.EjecutarAccion("operacionesColores", new string[] { "2", Globales.Usuario.ToString(), ((int)elemento).ToString(), valor });
        }
    }
}
