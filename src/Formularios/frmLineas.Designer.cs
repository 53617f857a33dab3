namespace SelbeFen.Formularios
{
    partial class frmLineas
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
            this.Name = "frmLineas";
            this.Text = "Líneas";
            this.ResumeLayout(false);
        }
    }
}
