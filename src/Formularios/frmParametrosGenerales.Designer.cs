namespace SelbeFen.Formularios
{
    partial class frmParametrosGenerales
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
            this.Name = "frmParametrosGenerales";
            this.Text = "Parámetros generales";
            this.ResumeLayout(false);
        }
    }
}
