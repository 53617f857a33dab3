namespace SelbeFen.Formularios
{
    partial class frmFormatoFactura
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblEmisor = new System.Windows.Forms.Label();
            this.lblSerie = new System.Windows.Forms.Label();
            this.lblTipo = new System.Windows.Forms.Label();
            this.lblFolio = new System.Windows.Forms.Label();
            this.lblFecha = new System.Windows.Forms.Label();
            this.conceptos = new System.Windows.Forms.DataGridView();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.lblIva = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.conceptos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmisor
            // 
            this.lblEmisor.AutoSize = true;
            this.lblEmisor.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblEmisor.Location = new System.Drawing.Point(12, 12);
            this.lblEmisor.Name = "lblEmisor";
            this.lblEmisor.TabIndex = 0;
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.Location = new System.Drawing.Point(12, 42);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.TabIndex = 1;
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(150, 42);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.TabIndex = 2;
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.Location = new System.Drawing.Point(290, 42);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.TabIndex = 3;
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.Location = new System.Drawing.Point(430, 42);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.TabIndex = 4;
            // 
            // conceptos
            // 
            this.conceptos.AllowUserToAddRows = false;
            this.conceptos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.conceptos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.conceptos.Columns.Add("noIdentificacion", "Código");
            this.conceptos.Columns.Add("cantidad", "Cantidad");
            this.conceptos.Columns.Add("descripcion", "Descripción");
            this.conceptos.Columns.Add("valorUnitario", "Valor unitario");
            this.conceptos.Columns.Add("importe", "Importe");
            this.conceptos.Location = new System.Drawing.Point(12, 70);
            this.conceptos.Name = "conceptos";
            this.conceptos.ReadOnly = true;
            this.conceptos.RowHeadersVisible = false;
            this.conceptos.Size = new System.Drawing.Size(616, 250);
            this.conceptos.TabIndex = 5;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubtotal.Location = new System.Drawing.Point(428, 330);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Size = new System.Drawing.Size(200, 20);
            this.lblSubtotal.TabIndex = 6;
            this.lblSubtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIva
            // 
            this.lblIva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIva.Location = new System.Drawing.Point(428, 352);
            this.lblIva.Name = "lblIva";
            this.lblIva.Size = new System.Drawing.Size(200, 20);
            this.lblIva.TabIndex = 7;
            this.lblIva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Location = new System.Drawing.Point(378, 374);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(250, 22);
            this.lblTotal.TabIndex = 8;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCerrar.Location = new System.Drawing.Point(12, 370);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(90, 26);
            this.btnCerrar.TabIndex = 9;
            this.btnCerrar.Text = "&Cerrar";
            // 
            // frmFormatoFactura
            // 
            this.AcceptButton = this.btnCerrar;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(640, 408);
            this.Controls.Add(this.lblEmisor);
            this.Controls.Add(this.lblSerie);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblFolio);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.conceptos);
            this.Controls.Add(this.lblSubtotal);
            this.Controls.Add(this.lblIva);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnCerrar);
            this.Name = "frmFormatoFactura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Formato de Factura";
            ((System.ComponentModel.ISupportInitialize)(this.conceptos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEmisor;
        private System.Windows.Forms.Label lblSerie;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.DataGridView conceptos;
        private System.Windows.Forms.Label lblSubtotal;
        private System.Windows.Forms.Label lblIva;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnCerrar;
    }
}
