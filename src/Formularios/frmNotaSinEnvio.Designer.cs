namespace SelbeFen.Formularios
{
    partial class frmNotaSinEnvio
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.productos = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
            this.SuspendLayout();
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "colCantidad";
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.Name = "colPrecio";
            this.colImporte.HeaderText = "Importe";
            this.colImporte.Name = "colImporte";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.Visible = false;
            this.productos.AllowUserToAddRows = false;
            this.productos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCodigo, this.colCantidad, this.colDescripcion, this.colPrecio, this.colImporte, this.colIdProducto });
            this.productos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productos.Name = "productos";
            this.productos.TabIndex = 0;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.productos);
            this.Name = "frmNotaSinEnvio";
            this.Text = "Nueva Nota sin Envío";
            ((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView productos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
    }
}
