using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmNotaSinEnvio : Form
    {
        public frmNotaSinEnvio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the ticket's rows (code, quantity, description, price, amount, product id) and
        /// shows this window owned by the main window.
        /// </summary>
        public void inicializarTranformacion(DataGridView productos, Form owner)
        {
            foreach (DataGridViewRow fila in productos.Rows)
                this.productos.Rows.Add(fila.Cells[0].Value, fila.Cells[1].Value, fila.Cells[2].Value, fila.Cells[3].Value, fila.Cells[5].Value, fila.Cells[6].Value);
            Show(owner);
        }
    }
}
