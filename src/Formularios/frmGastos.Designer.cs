namespace SelbeFen.Formularios
{
    partial class frmGastos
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
            this.Name = "frmGastos";
            this.Text = "Catálogo de gastos";
            this.ResumeLayout(false);
        }
    }
}
