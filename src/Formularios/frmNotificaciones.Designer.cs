namespace SelbeFen.Formularios
{
    partial class frmNotificaciones
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstNotificaciones = new System.Windows.Forms.ListView();
            this.colFecha = new System.Windows.Forms.ColumnHeader();
            this.colMensaje = new System.Windows.Forms.ColumnHeader();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstNotificaciones
            // 
            this.lstNotificaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstNotificaciones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colFecha, this.colMensaje });
            this.lstNotificaciones.FullRowSelect = true;
            this.lstNotificaciones.Location = new System.Drawing.Point(12, 12);
            this.lstNotificaciones.Name = "lstNotificaciones";
            this.lstNotificaciones.Size = new System.Drawing.Size(560, 300);
            this.lstNotificaciones.TabIndex = 0;
            this.lstNotificaciones.View = System.Windows.Forms.View.Details;
            this.colFecha.Text = "Fecha";
            this.colFecha.Width = 120;
            this.colMensaje.Text = "Mensaje";
            this.colMensaje.Width = 420;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.Location = new System.Drawing.Point(472, 322);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(100, 28);
            this.btnCerrar.TabIndex = 1;
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmNotificaciones
            // 
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.lstNotificaciones);
            this.Controls.Add(this.btnCerrar);
            this.Name = "frmNotificaciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notificaciones";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lstNotificaciones;
        private System.Windows.Forms.ColumnHeader colFecha;
        private System.Windows.Forms.ColumnHeader colMensaje;
        private System.Windows.Forms.Button btnCerrar;
    }
}
