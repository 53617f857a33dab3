namespace SelbeFen.Formularios
{
    partial class frmVisualizaPdf
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelPaginas = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panelPaginas
            // 
            this.panelPaginas.AutoScroll = true;
            this.panelPaginas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPaginas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPaginas.Name = "panelPaginas";
            this.panelPaginas.TabIndex = 0;
            this.panelPaginas.WrapContents = false;
            // 
            // frmVisualizaPdf
            // 
            this.ClientSize = new System.Drawing.Size(860, 640);
            this.Controls.Add(this.panelPaginas);
            this.Name = "frmVisualizaPdf";
            this.Text = "Visor de PDF";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel panelPaginas;
    }
}
