namespace SelbeFen.Formularios
{
    partial class frmPagos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Name = "frmPagos";
            this.Text = "Pagos y liquidaciones";
            this.ResumeLayout(false);
        }
    }
}
