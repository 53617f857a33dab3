namespace SelbeFen.Formularios
{
    partial class frmCamiones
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
            this.Name = "frmCamiones";
            this.Text = "Camiones";
            this.ResumeLayout(false);
        }
    }
}
