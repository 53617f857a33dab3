/*
 * Prints a sale or return ticket on the configured ticket printer by building a PrintDocument with
 * a narrow custom paper size and drawing the whole receipt in one PrintPage handler.
 * callPrintDocument stores the status text in the form field textoEstatus before calling Print,
 * and impresionPrintDocument reads that field back when PrintPage is raised, so the field must be
 * set first. The handler pulls header texts from app settings, the date from fechaTicket or the
 * form's date and time labels, and the item lines from the productos grid. It moves down the page
 * with one running vertical offset.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using SelbeFen.Modulos;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Resources;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, interfaces, interfaceTimers, interfacePuntoVenta
    {
        /// <summary>
        /// Keeps the status text in a form field because the PrintPage handler receives only the
        /// sender and event args.
        /// </summary>
        private void callPrintDocument(String textoEstatus){
            this.textoEstatus = textoEstatus;
            PrintDocument pd = new PrintDocument();

            int tamanioTicket = 280;

            // PaperSize takes hundredths of an inch, so the ticket is 2.8 inches wide and 300
            // inches long; the handler never sets HasMorePages, so the whole receipt must fit on
            // this one long page.
            PaperSize ps = new PaperSize("Custom", tamanioTicket, 30000);

            pd.PrintPage += new PrintPageEventHandler(impresionPrintDocument);
            // StandardPrintController sends the job without the progress dialog that Windows Forms
            // shows by default.
            pd.PrintController = new StandardPrintController();
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = ps;
            // The target printer is looked up under the key "impresoraTicket" rather than using
            // the system default printer.
            pd.PrinterSettings.PrinterName = Globales.listaImpresoras["impresoraTicket"];
            pd.Print();
        }

        private void impresionPrintDocument(object sender, PrintPageEventArgs e){
            // valorInicial is the running vertical position in page units; each printed line adds
            // separacion, which is 15.
            int valorInicial = 75;
            int separacion = 15;
            int tamanioTicket = 280;
            float widthIconoLogo = 180;
            float heightIconoLogo = 45;

            float tamanioFuenteTexto = 7;
            float tamanioFuenteTextoStatus = 11;
            // Despite its name, y is the fixed left x coordinate for the item lines.
            int y = 5;

            Graphics graphics = e.Graphics;
            // Centered lines use x = (textWidth - measured width) / 2; for example, text measuring
            // 100 wide starts at (280 - 100) / 2 = 90.
            float textWidth = tamanioTicket;
            String texto = "";

            // Only branch settings "1" and "3" draw a logo; any other value prints no logo. A
            // missing "sucursal" setting makes ToString throw.
            switch(ConfigurationManager.AppSettings["sucursal"].ToString()){
                case "1":
                    graphics.DrawImage(Properties.Resources.nuevoLogo, 50, 7, widthIconoLogo, heightIconoLogo);
                    break;
                case "3":
                    graphics.DrawImage(Properties.Resources.logoTriunfo, 50, 7, widthIconoLogo, heightIconoLogo);
                    break;
            }
            Font font = new Font("Verdana", tamanioFuenteTexto, FontStyle.Regular);
            Font fontEstatus = new Font("Verdana", tamanioFuenteTextoStatus, FontStyle.Regular);
            SolidBrush solidBrush = new SolidBrush(Color.Black);

            texto = ConfigurationManager.AppSettings["textoImpresionTitulo"].ToString();
            SizeF size = graphics.MeasureString(texto, font);
            // The title sits at a fixed y of 60, just below the logo, which ends at 7 + 45 = 52.
            // The running offset then starts at 75.
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, 60);
            texto = ConfigurationManager.AppSettings["textoImpresionRfc"].ToString();
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            texto = ConfigurationManager.AppSettings["textoImpresionCalleNumero"].ToString();
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            texto = ConfigurationManager.AppSettings["textoImpresionColoniaCp"].ToString();
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            texto = ConfigurationManager.AppSettings["textoImpresionMunicipio"].ToString();
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            texto = ConfigurationManager.AppSettings["textoImpresionTelefonos"].ToString();
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            // An empty fechaTicket prints the current date and time labels. Otherwise the first 10
            // characters are the date and the rest is the time, so the value needs at least 10
            // characters or Substring throws.
            texto = fechaTicket == "" ? lblFecha.Text + "          " + lblHora.Text : fechaTicket.Substring(0, 10) + "          " + fechaTicket.Substring(10);
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            texto = textoEstatus;
            size = graphics.MeasureString(texto, fontEstatus);
            graphics.DrawString(texto, fontEstatus, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            // The separator rule is drawn only 15 - 7 = 8 units below the larger status text.
            valorInicial = valorInicial + separacion - 7;

            texto = "________________________________________________________";
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            // The ticket label is parsed as an integer and zero-padded to six digits, so 42 prints
            // as 000042; non-numeric text throws FormatException.
            texto = (devolver.Checked ? "DEVOLUCION #: " : "TICKET #: ") + int.Parse(lblTicket.Text).ToString("000000");
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            // Each grid row takes three lines. Cell 0 and cell 2 are printed on their own lines.
            // Then quantity, unit price and amount are printed on one line at x = 5, 50 and 150.
            foreach (DataGridViewRow row in productos.Rows)
            {
                graphics.DrawString(row.Cells[0].Value.ToString(), font, Brushes.Black, y, valorInicial);
                valorInicial += separacion;

                graphics.DrawString(row.Cells[2].Value.ToString(), font, Brushes.Black, y, valorInicial);
                valorInicial += separacion;


                // A quantity of exactly 0.5 or 0.6 is printed as "1/2"; any other value is printed
                // as the cell's raw text. The parse uses the current culture.
                texto = (double.Parse(row.Cells[1].Value.ToString()) != 0.5 && double.Parse(row.Cells[1].Value.ToString()) != 0.6) ? row.Cells[1].Value.ToString() : "1/2";
                graphics.DrawString(texto, font, Brushes.Black, y, valorInicial);

                texto = "P.U. $" + row.Cells[3].Value.ToString();
                graphics.DrawString(texto, font, Brushes.Black, y + 45, valorInicial);

                texto = "$" + row.Cells[5].Value.ToString();
                graphics.DrawString(texto, font, Brushes.Black, y + 145, valorInicial);

                // The step after the price line is 20, so each row uses 15 + 15 + 20 = 50 units.
                valorInicial = valorInicial + separacion + 5;
            }

            texto = "TOTAL: $" + txtTotal.Text;
            size = graphics.MeasureString(texto, fontEstatus);
            graphics.DrawString(texto, fontEstatus, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;

            texto = "________________________________________________________";
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;

            
            texto = "LO ATENDIÓ: " + txtAtiende.Text.ToUpper();
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            // The rule after the attendant line is drawn only 6 units lower.
            valorInicial = valorInicial + separacion - 9;


            texto = "________________________________________________________";
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);

            // This gap of 17 gives the closing message a little more room than the normal line
            // step.
            valorInicial = valorInicial + separacion + 2;
            texto = "GRACIAS POR SU PREFERENCIA!";

            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            // "PEDIDOS EN LINEA" is printed only for branch "1". The order URL below is printed
            // for any branch whenever its setting is not blank.
            if(ConfigurationManager.AppSettings["sucursal"].ToString() == "1"){
                texto = "PEDIDOS EN LINEA";
                size = graphics.MeasureString(texto, font);
                graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
                valorInicial += separacion;
            }
            texto = ConfigurationManager.AppSettings["textoImpresionUrlPedidoEnLinea"].ToString();
            if (texto.Trim().Length > 0) { 
                size = graphics.MeasureString(texto, font);
                graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
                valorInicial += separacion;
            }

            texto = "VISITENOS EN FACEBOOK";
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;

            texto = ConfigurationManager.AppSettings["textoImpresionFacebook"].ToString();
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;

            texto = ConfigurationManager.AppSettings["textoImpresionSucursal"].ToString();
            size = graphics.MeasureString(texto, font);
            graphics.DrawString(texto, font, solidBrush, (textWidth - size.Width) / 2, valorInicial);
            valorInicial += separacion;
            // The fonts and brush are created on each page and are freed here. Brushes.Black is a
            // shared system brush and is not disposed.
            font.Dispose();
            fontEstatus.Dispose();
            solidBrush.Dispose();
        }

        /// <summary>
        /// Releases the designer's components container when disposing is true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing){
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
