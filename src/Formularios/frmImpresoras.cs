using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmImpresoras : Form
    {
        public frmImpresoras()
        {
            InitializeComponent();
            foreach (string impresora in PrinterSettings.InstalledPrinters)
            {
                cmbTicket.Items.Add(impresora);
                cmbPresupuesto.Items.Add(impresora);
            }
            if (Globales.listaImpresoras.ContainsKey("impresoraTicket")) cmbTicket.SelectedItem = Globales.listaImpresoras["impresoraTicket"];
            if (Globales.listaImpresoras.ContainsKey("impresoraPresupuesto")) cmbPresupuesto.SelectedItem = Globales.listaImpresoras["impresoraPresupuesto"];
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (cmbTicket.SelectedIndex < 0 || cmbPresupuesto.SelectedIndex < 0)
            {
                MessageBox.Show("Seleccione las dos impresoras.", this.Text);
                return;
            }
            using (Query q = new Query())
            {
                if (q.EjecutarAccion("operacionesImpresoras", new string[] { "2", Environment.MachineName, "impresoraTicket", cmbTicket.Text }) != 0
                    || q.EjecutarAccion("operacionesImpresoras", new string[] { "2", Environment.MachineName, "impresoraPresupuesto", cmbPresupuesto.Text }) != 0)
                {
                    MessageBox.Show(q.Error, this.Text);
                    return;
                }
            }
            Globales.cargarImpresoras();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
