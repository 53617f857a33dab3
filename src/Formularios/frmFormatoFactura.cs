using System;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmFormatoFactura : Form
    {
        public frmFormatoFactura()
        {
            InitializeComponent();
        }

        //Muestra el formato del ticket cargado; los importes del ticket incluyen el 16 % de IVA.
        public void inicializar(Venta venta, string serie, string tipo, DateTime fecha)
        {
            double subtotal = 0, iva = 0;
            lblEmisor.Text = Globales.emisor.nombre + "   RFC: " + Globales.emisor.rfc;
            lblSerie.Text = "Serie: " + serie;
            lblTipo.Text = "Tipo: " + tipo;
            lblFolio.Text = "Folio: " + venta.idTicket;
            lblFecha.Text = "Fecha: " + fecha.ToString("dd/MM/yyyy");
            foreach (Conceptos33 concepto in venta.lstConceptos)
            {
                conceptos.Rows.Add(concepto.noIdentificacion, concepto.cantidad, concepto.descripcion, concepto.valorUnitario.ToString("N"), concepto.importe.ToString("N"));
                subtotal += concepto.importe;
                iva += concepto.iva;
            }
            lblSubtotal.Text = "Subtotal: " + subtotal.ToString("N");
            lblIva.Text = "IVA 16 %: " + iva.ToString("N");
            lblTotal.Text = "Total: " + (subtotal + iva).ToString("N");
            ShowDialog();
        }
    }
}
