using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeFen.Modulos
{
    //Cambios a controles hechos desde el hilo de la busqueda de pedidos
    public class Delegados
    {
        public delegate void LlamadaBuscaRecepcionPedidos();
        public LlamadaBuscaRecepcionPedidos llamadaBuscaRecepcionPedidos;
        public IAsyncResult asyncrona;

        public void modificarControles(Globales.OpcionesModificarControles opcion, string texto, object valor, Control control, object elemento, bool activo, object extra)
        {
            enHiloDelControl(control, () =>
            {
                switch (opcion)
                {
                    case Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW:
                        ((ListView)control).Items.Clear();
                        break;
                    case Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR:
                        control.Enabled = activo;
                        break;
                    case Globales.OpcionesModificarControles.MOSTRAR_OCULTAR:
                        control.Visible = activo;
                        break;
                    case Globales.OpcionesModificarControles.CAMBIAR_TEXTO_ELEMENTO_BARRA_ESTADO:
                        ((ToolStripItem)elemento).Text = texto;
                        break;
                }
            });
        }

        public void modificarControles(Globales.OpcionesModificarControles opcion, ListView lista, string texto, string clave, List<ListViewItem> items)
        {
            enHiloDelControl(lista, () => lista.Items.AddRange(items.ToArray()));
        }

        public void modificarControles(Globales.OpcionesModificarControles opcion, StatusStrip barra, Color color, int indice)
        {
            enHiloDelControl(barra, () => barra.Items[indice].BackColor = color);
        }

        private void enHiloDelControl(Control control, Action accion)
        {
            if (control.InvokeRequired) control.Invoke(accion);
            else accion();
        }
    }
}
