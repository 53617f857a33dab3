using System;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmTransformarTicket : Form
    {
        Globales.TransformarProductosTicket opcion = Globales.TransformarProductosTicket.NINGUNA;

        public frmTransformarTicket()
        {
            InitializeComponent();
        }

        public Globales.TransformarProductosTicket inicializar()
        {
            ShowDialog();
            return opcion;
        }

        private void elegir(Globales.TransformarProductosTicket ventana)
        {
            opcion = ventana;
            Close();
        }

        private void btnPedido_Click(object sender, EventArgs e)
        {
            elegir(Globales.TransformarProductosTicket.VENTANA_PEDIDOS);
        }

        private void btnCredito_Click(object sender, EventArgs e)
        {
            elegir(Globales.TransformarProductosTicket.VENTANA_CREDITOS);
        }

        private void btnNotaSinEnvio_Click(object sender, EventArgs e)
        {
            elegir(Globales.TransformarProductosTicket.VENTANA_NOTAS_SIN_ENVIO);
        }
    }
}
