namespace SelbeFen.Formularios
{
    partial class frmFaltantes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Código:";
            this.txtCodigo.Location = new System.Drawing.Point(78, 12);
            this.txtCodigo.Size = new System.Drawing.Size(150, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.TabIndex = 0;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtCodigo });
            this.Name = "frmFaltantes";
            this.Text = "Faltantes";
            this.Load += new System.EventHandler(this.frmFaltantes_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodigo;
    }
}
