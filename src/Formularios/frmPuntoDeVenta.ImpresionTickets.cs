/*
 * Handles the menu and button clicks of the point-of-sale window and prints sale tickets. Most
 * menu handlers follow one pattern: search OwnedForms for a child window of a given type, restore
 * it if found, or otherwise create one, keep it in a field and show it owned by this form. Ticket
 * printing reads the current sale from shared form state: lblTicket, lblFecha and lblHora or
 * fechaTicket, the productos grid, txtTotal, txtAtiende and the devolver checkbox. That sale is
 * either drawn through a VB6-compatible Printer matched by device name or built as a plain string
 * and sent raw to the printer named under the "impresoraTicket" key of Globales.listaImpresoras.
 * The sucursal app setting decides which ticket layout the print buttons use, and cancelling a
 * ticket or opening printer settings first requires a successful frmAuntenticar check.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using SelbeFen.Modulos;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : System.Windows.Forms.Form, interfaces, interfaceTimers, interfacePuntoVenta
    {
        /// <summary>
        /// Opens the employees window while keeping at most one instance. Windows opened with
        /// Show(this) are added to OwnedForms, so the loop below finds the one created on an
        /// earlier click.
        /// </summary>
        private void usuariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the search and the construction of a new form, and is reset
            // to Default at the end of the handler.
            Cursor.Current = Cursors.WaitCursor;
            frmEmpleados f = null;
            // Stops at the first owned form of the wanted type. If none matches, f stays null and
            // a new window is created instead.
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmEmpleados)
                {
                    f = (frmEmpleados)frm;
                    break;
                }
            }

            if (f != null)
            {
                // Show makes a hidden window visible, and setting WindowState to Normal restores a
                // minimized one before Focus brings it forward.
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.empleados = new frmEmpleados();
                // Passing this as owner is what places the new window in OwnedForms, where the
                // next click's lookup will find it.
                this.empleados.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern as the employees menu, applied to frmUsuarios, with a new
        /// instance kept in the usuarios field.
        /// </summary>
        private void usuariosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmUsuarios f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmUsuarios)
                {
                    f = (frmUsuarios)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.usuarios = new frmUsuarios();
                this.usuarios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern for frmColonias, with a new instance kept in the colonias
        /// field.
        /// </summary>
        private void coloniasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmColonias f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmColonias)
                {
                    f = (frmColonias)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.colonias = new frmColonias();
                this.colonias.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern for frmMunicipios, with a new instance kept in the
        /// municipios field.
        /// </summary>
        private void municipiosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmMunicipios f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmMunicipios)
                {
                    f = (frmMunicipios)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.municipios = new frmMunicipios();
                this.municipios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The menu entry only delegates, so the authentication gate lives in one place.
        /// </summary>
        private void configurarImpresorasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.configurarImpresoras();
        }

        /// <summary>
        /// Requires authentication before opening the printer settings window. Only a 0 result from
        /// Inicializar lets the window open.
        /// </summary>
        private void configurarImpresoras()
        {
            this.autenticar = new frmAuntenticar();
            this.autenticar.Text += "[Configuración de Impresoras]";
            // detalleTmp only satisfies the ref parameter, and its value is not read afterwards.
            string detalleTmp = "";
            // Inicializar writes the authenticated user into idUsuarioCancela by reference, which
            // is the same field the ticket cancellation flow uses. Any nonzero result stops here.
            if (this.autenticar.Inicializar(ref this.idUsuarioCancela, ref detalleTmp, 1) != 0) //ADMINISTRACION
            {
                // On a failed check the authentication form reference is dropped and no window is
                // opened.
                this.autenticar = null;
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                frmImpresoras f = null;
                // After a successful check, the same owned-form lookup as the other menus keeps a
                // single printer settings window.
                foreach (Form frm in this.OwnedForms)
                {
                    if (frm is frmImpresoras)
                    {
                        f = (frmImpresoras)frm;
                        break;
                    }
                }

                if (f != null)
                {
                    f.Show();
                    f.WindowState = FormWindowState.Normal;
                    f.Focus();
                }
                else
                {
                    this.impresoras = new frmImpresoras();
                    this.impresoras.Show(this);
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same open-or-restore pattern for frmPresupuesto, with a new instance kept in the
        /// presupuesto field.
        /// </summary>
        private void nuevoPresupuestoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPresupuesto f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmPresupuesto)
                {
                    f = (frmPresupuesto)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.presupuesto = new frmPresupuesto();
                this.presupuesto.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Swaps the banner on each timer tick. When contadorBanner is 0, it shows mensaje1 in gold
        /// and red and sets the counter to 1. Any other value shows mensaje2 and resets the counter
        /// to 0, so the two messages alternate. Both settings must exist, or ToString on the null
        /// result throws NullReferenceException.
        /// </summary>
        private void banner_Tick(object sender, EventArgs e)
        {
            if (this.contadorBanner == 0)
            {
                this.contadorBanner = 1;
                this.lblBanner.Text = ConfigurationManager.AppSettings["mensaje1"].ToString();
                this.lblBanner.BackColor = System.Drawing.Color.DarkGoldenrod;
                this.lblBanner.ForeColor = System.Drawing.Color.DarkRed;
            }
            else
            {
                this.lblBanner.Text = ConfigurationManager.AppSettings["mensaje2"].ToString();
                this.lblBanner.BackColor = System.Drawing.Color.Chocolate;
                this.lblBanner.ForeColor = System.Drawing.Color.Yellow;
                this.contadorBanner = 0;
            }
        }

        /// <summary>
        /// Prints the current ticket in the layout chosen by the sucursal setting. Values "1", "4",
        /// "5" and "6" use impresionEpson, "2" uses impresionHuinala and "3" uses
        /// impresionEpsonTriunfo. Any other value prints nothing and shows no message.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string sucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();

            if (sucursal == "1" || sucursal == "4" || sucursal == "6" || sucursal == "5") //SI ES LA SUCURSAL 1, 4, 5 ó 6
                this.impresionEpson();
            if (sucursal == "2") //matriz huinala
                this.impresionHuinala();
            if (sucursal == "3") //TRIUNFO
                this.impresionEpsonTriunfo();
        }

        /// <summary>
        /// Draws the ticket through a VB6-compatible Printer object instead of a raw string, so
        /// font name and size can change between sections.
        /// </summary>
        private void impresionNuevaHuinalaTicket()
        {
            Printer printer = null;
            //Imprimir a la impresora seleccionada
            PrinterCollection pcol = GlobalModule.Printers;
            //Primero obtener el objeto de la impresora.
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            // Finds the installed printer whose DeviceName exactly equals the configured name. The
            // key check above guarantees that the dictionary lookup does not throw.
            for (int i = 0; i < pcol.Count; i++)
            {
                if (pcol[i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                {
                    printer = pcol[i];
                    break;
                }
            }
            // The key can exist while no installed printer carries that name, so this second guard
            // shows the same message and stops.
            if (printer == null)
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            // Each Print uses the font size set most recently, which is why the size is reassigned
            // before every section.
            printer.FontName = "Verdana";
            printer.FontSize = 5;
            printer.Print("        DISTRIBUIDORA ALFA\n");
            printer.Print("         COMERCIAL SA DE CV\n");
            printer.Print("         R. F. C.  AAA010101AAA\n");
            printer.Print("      CALLE EJEMPLO  #100 Pte.\n");
            printer.Print("     COL. CENTRO. CP 00000\n");
            printer.Print("     CIUDAD EJEMPLO, N.L.\n");
            printer.Print("    Tels. 5555 - 0000 / 5555 - 0001\n");
            printer.FontSize = 7;
            printer.Print("     " + this.lblFecha.Text + "       " + this.lblHora.Text + "\n");
            printer.FontSize = 4;
            printer.Print("________________________________________\n");
            printer.FontSize = 6;
            // The ticket number is parsed and padded to six digits, so "42" prints as "000042".
            // Text that is not an integer throws FormatException. A checked devolver changes the
            // heading to DEVOLUCION.
            printer.Print((devolver.Checked == false ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(this.lblTicket.Text).ToString("000000") + "\n");
            // Each grid row prints three lines: column 0, then column 2, then columns 1, 3 and 5
            // passed as separate Print arguments, which land in successive print zones. Every cell
            // read must be non-null, or ToString throws.
            foreach (DataGridViewRow row in this.productos.Rows)
            {
                printer.FontSize = 6;
                printer.Print(row.Cells[0].Value.ToString() + "\n");
                printer.Print(row.Cells[2].Value.ToString() + "\n");
                printer.Print(row.Cells[1].Value.ToString(), row.Cells[3].Value.ToString(), row.Cells[5].Value.ToString() + "\n");
            }
            printer.FontSize = 7;
            printer.Print("\n\n\n           TOTAL: " + this.txtTotal.Text + "\n\n\n\n");
            printer.FontSize = 4;
            printer.Print("________________________________________");
            printer.FontSize = 5;
            printer.Print("          LO ATENDIO:" + this.txtAtiende.Text + "\n");
            printer.FontSize = 4;
            printer.Print("________________________________________");

            printer.FontSize = 5;
            printer.Print("     ¡GRACIAS POR SU PREFERENCIA!\n\n\n\n\n\n");
            printer.Write("__");
            // EndDoc sends the page built so far to the printer as one document.
            printer.EndDoc();
            printer.KillDoc();
        }

        /// <summary>
        /// Prints a short customer slip showing only the order folio and the attendant. It uses the
        /// same two-step printer lookup as impresionNuevaHuinalaTicket.
        /// </summary>
        private void impresionFolioCliente()
        {
            Printer printer = null;
            //Imprimir a la impresora seleccionada
            PrinterCollection pcol = GlobalModule.Printers;
            //Primero obtener el objeto de la impresora.
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            for (int i = 0; i < pcol.Count; i++)
            {
                if (pcol[i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                {
                    printer = pcol[i];
                    break;
                }
            }
            if (printer == null)
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            printer.FontName = "Verdana";
            printer.FontSize = 5;
            // The header comes from the linea1 and linea6 app settings, not from fixed text.
            printer.Print(ConfigurationManager.AppSettings["linea1"].ToString());
            printer.Print(ConfigurationManager.AppSettings["linea6"].ToString());
            printer.FontSize = 5;
            printer.Print("                               SU FOLIO DE PEDIDO ES:");
            printer.FontSize = 9;
            // PadLeft pads to six characters without parsing: "42" becomes "000042", a longer
            // value such as "1234567" prints unchanged, and non-numeric text is accepted as is.
            printer.Print("                      " + this.lblTicket.Text.PadLeft(6, '0'));
            printer.FontSize = 4;
            printer.Print("___________________________________________________________________________________");
            printer.FontSize = 5;
            printer.Print("                                     LO ATENDIÓ:", this.txtAtiende.Text);
            printer.FontSize = 4;
            printer.Print("___________________________________________________________________________________");

            printer.FontSize = 5;
            printer.Print("                ¡G R A C I A S  P O R  S U  P R E F E R E N C I A! \n\n");
            printer.Write("__");
            printer.EndDoc();
        }

        /// <summary>
        /// Prints numeroImpresiones copies to impresoraTmp, which must already be set. A null
        /// printer only shows the message, and a count of 0 or less prints nothing.
        /// </summary>
        private void impresionNueva2(int numeroImpresiones, bool esReimpresion)
        {
            if (this.impresoraTmp == null)
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            Printer printer = this.impresoraTmp;
            while (numeroImpresiones > 0)
            {
                // A reprint labels every copy REIMPRESION. Otherwise, only the pass where the
                // counter equals 2 is ORIGINAL. A count of 2 gives ORIGINAL then COPIA, a count of
                // 3 gives COPIA, ORIGINAL, COPIA, and a count of 1 gives a single COPIA.
                string tipoImpresion = "";
                if (esReimpresion)
                    tipoImpresion = "REIMPRESION";
                else
                {
                    if (numeroImpresiones == 2)
                        tipoImpresion = "ORIGINAL";
                    else
                        tipoImpresion = "COPIA";
                }
                // The logo is painted at a fixed position and size on every copy, and is disposed
                // after that copy's EndDoc.
                System.Drawing.Image image = global::SelbeFen.Properties.Resources.nuevoLogo;
                printer.PaintPicture(image, 300, 50, 3500, 700);
                // Four empty arguments advance the text below the painted logo.
                printer.Print("\n", "\n", "\n", "\n");
                printer.FontName = "Verdana";
                printer.FontSize = 7;
                printer.Print("           Distribuidora Alfa Comercial SA de CV");
                printer.Print("                        R.F.C. AAA010101AAA");
                printer.Print("                    Calle Ejemplo #100 PTE");
                printer.Print("                   Col. Centro, CP 00000");
                printer.Print("                   Ciudad Ejemplo N.L");
                printer.Print("                   Tels. 5555-0000, 5555-0001");
                // An empty fechaTicket prints the form's date and time labels. Otherwise its first
                // 10 characters are the date and the rest the time, so an 18-character value
                // splits into 10 and 8. A non-empty value shorter than 10 characters throws
                // ArgumentOutOfRangeException.
                printer.Print("           " + (this.fechaTicket == "" ? this.lblFecha.Text + "                     " + this.lblHora.Text : this.fechaTicket.Substring(0, 10) + "                     " + this.fechaTicket.Substring(10)));
                printer.FontSize = 8;
                // Two empty arguments move the copy label into the third print zone.
                printer.Print("", "", tipoImpresion);
                printer.FontSize = 4;
                printer.Print("___________________________________________________________________________________");
                printer.FontSize = 8;
                printer.Print((devolver.Checked == false ? "                        TICKET #: " : "                    DEVOLUCION #: ") + int.Parse(this.lblTicket.Text).ToString("000000"));
                foreach (DataGridViewRow row in this.productos.Rows)
                {
                    printer.FontSize = 7;
                    printer.Print(row.Cells[0].Value.ToString());
                    printer.Print(row.Cells[2].Value.ToString());
                    // A quantity that parses to exactly 0.5 or 0.6 prints as "1/2", and any other
                    // value prints as its cell text. So "0.6" shows "1/2" while "2" shows "2". The
                    // cell must parse as a double, or FormatException is thrown.
                    printer.Print("     " + (double.Parse(row.Cells[1].Value.ToString()) == 0.5 || double.Parse(row.Cells[1].Value.ToString()) == 0.6 ? "1/2" : row.Cells[1].Value.ToString()), "", "P.U. $" + row.Cells[3].Value.ToString(), "", "$" + row.Cells[5].Value.ToString() + "\n");
                }
                printer.FontSize = 7;
                printer.Print("", "                TOTAL: ", "$" + this.txtTotal.Text);
                printer.FontSize = 4;
                printer.Print("___________________________________________________________________________________");
                printer.FontSize = 5;
                printer.Print("                                     LO ATENDIÓ:", this.txtAtiende.Text.ToUpper());
                printer.FontSize = 4;
                printer.Print("___________________________________________________________________________________");

                printer.FontSize = 5;
                printer.Print("                               GRACIAS POR SU PREFERENCIA!\n");
                printer.Print("                                         PEDIDOS EN LINEA");
                printer.Print("                               www.construrama.com / alfa");
                printer.Print("                                     VISITENOS EN FACEBOOK");
                printer.Print("                         www.facebook.com/DistribuidoraAlfa");
                printer.Print("                                   Suc. Matriz Centro");
                printer.FontSize = 8;
                // EndDoc inside the loop closes each copy as its own document before the next copy
                // starts.
                printer.EndDoc();
                image.Dispose();
                // The decrement is what ends the loop after exactly numeroImpresiones passes.
                numeroImpresiones--;
            }
        }

        /// <summary>
        /// Builds the whole ticket as one string and sends it raw to the printer named under
        /// "impresoraTicket". Unlike the Printer-based methods, it checks only that the key exists,
        /// not that an installed printer has that name.
        /// </summary>
        private void impresionEpson()
        {
            string cadenaTicketParaImpresion = "";

            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            // The seven header lines come from lineaEpson1 through lineaEpson7. Each key must
            // exist, since AppSettings returns null for a missing key and ToString then throws
            // NullReferenceException.
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["lineaEpson1"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["lineaEpson2"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["lineaEpson3"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["lineaEpson4"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["lineaEpson5"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["lineaEpson6"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["lineaEpson7"].ToString() + "\n";

            // Uses the same date rule as impresionNueva2: form labels when fechaTicket is empty,
            // otherwise its first 10 characters and the remainder.
            cadenaTicketParaImpresion += (this.fechaTicket == "" ? "     " + this.lblFecha.Text + "       " + this.lblHora.Text : "     " + this.fechaTicket.Substring(0, 10) + "       " + this.fechaTicket.Substring(10));
            cadenaTicketParaImpresion += "\n________________________________________\n";
            cadenaTicketParaImpresion += (devolver.Checked == false ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(this.lblTicket.Text).ToString("000000") + "\n";
            foreach (DataGridViewRow row in this.productos.Rows)
            {
                cadenaTicketParaImpresion += row.Cells[0].Value.ToString() + "\n";
                cadenaTicketParaImpresion += row.Cells[2].Value.ToString() + "\n";
                // Quantity (with the same 1/2 rule), unit price and amount are separated by tab
                // characters, so column alignment is left to how the printer expands tabs.
                cadenaTicketParaImpresion += (double.Parse(row.Cells[1].Value.ToString()) == 0.5 || double.Parse(row.Cells[1].Value.ToString()) == 0.6 ? "1/2" : row.Cells[1].Value.ToString()) + "\t" + row.Cells[3].Value.ToString() + "\t" + row.Cells[5].Value.ToString() + "\n";
            }
            cadenaTicketParaImpresion += "\n           TOTAL: " + this.txtTotal.Text + "\n\n";
            cadenaTicketParaImpresion += "________________________________________\n";
            cadenaTicketParaImpresion += "          LO ATENDIO:" + this.txtAtiende.Text + "\n";
            cadenaTicketParaImpresion += "________________________________________\n";
            // The trailing newlines add blank space after the closing line of the ticket.
            cadenaTicketParaImpresion += "     ¡GRACIAS POR SU PREFERENCIA!\n\n\n\n\n\n\n\n\n";

            // Only the printer name and the finished text are passed; no Printer object or font
            // settings take part in this path.
            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraTicket"], cadenaTicketParaImpresion);
        }

        /// <summary>
        /// Pressing Enter loads the ticket whose number is in txtTicket. Blank or whitespace-only
        /// text is ignored without a message.
        /// </summary>
        private void txtFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (this.txtTicket.Text.Trim().Length == 0)
                    return;
                this.buscarInformacionTicket();
            }
        }

        /// <summary>
        /// Pressing Enter in the attendant field saves the sale, with the wait cursor shown while
        /// guardarVenta runs.
        /// </summary>
        private void txtAtiende_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.guardarVenta();
                Cursor.Current = Cursors.Default;
            }
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When focus leaves the grid, rows whose quantity in column 1 parses to 0 are removed, and
        /// then the totals are recomputed so they match the remaining rows.
        /// </summary>
        private void productos_Leave(object sender, EventArgs e)
        {
            // Walks from the last row to the first, because removing row i shifts only rows
            // already visited. Walking forward with rows 0 to 3 where rows 1 and 2 are zero would
            // remove row 1, move old row 2 into index 1 and then skip it.
            for (int i = this.productos.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = this.productos.Rows[i];
                // Every row needs a non-null column 1 value that parses as a double. Otherwise an
                // exception is thrown and calcularTotales is not reached.
                if (double.Parse(row.Cells[1].Value.ToString()) == 0)
                {
                    productos.Rows.Remove(row);
                }
            }
            this.calcularTotales();
        }

        /// <summary>
        /// Opens the credit window in its normal mode rather than as a transformation of the
        /// current grid.
        /// </summary>
        private void nuevaFacturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.abrirVentanaCreditos(false);
        }

        /// <summary>
        /// Opens or restores the credit window. When esTransformacion is true and no window exists
        /// yet, the new window is not shown here; it receives the product grid and this form
        /// through inicializarTranformacion instead.
        /// </summary>
        private void abrirVentanaCreditos(bool esTransformacion)
        {
            Globales.TipoNota = 2;//Factura por default, para que no ignore el impuesto
            Globales.esRecepcion = 0; //Venta.
            Cursor.Current = Cursors.WaitCursor;
            frmCredito f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmCredito)
                {
                    f = (frmCredito)frm;
                    break;
                }
            }

            if (f != null)
            {
                // An existing window is only restored and retitled. esTransformacion has no effect
                // on this path, so the grid is not passed to it.
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Text = "Crédito";
                f.Focus();
            }
            else
            {
                this.creditos = new frmCredito();
                this.creditos.Text = "Crédito";
                if (!esTransformacion)
                {
                    this.creditos.Show(this);
                }
                else
                {
                    this.creditos.inicializarTranformacion(this.productos, this);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern for frmPagos, with a new instance kept in the pagoFacturas
        /// field.
        /// </summary>
        private void pagosYLiquidacionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPagos f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmPagos)
                {
                    f = (frmPagos)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.pagoFacturas = new frmPagos();
                this.pagoFacturas.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same routing as button5_Click, except that the sucursal setting is re-read for each
        /// comparison. Values map to the same three print methods, and unmatched values print
        /// nothing.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() == "1" || System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() == "4" || System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() == "6" || System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() == "5") //SI ES LA SUCURSAL 1, 4, 5 ó 6 |    6 matriz defensores
                this.impresionEpson();
            if (System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() == "2") //matriz huinala
                this.impresionHuinala();
            if (System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString() == "3") //TRIUNFO
                this.impresionEpsonTriunfo();
        }

        /// <summary>
        /// Branch "2" of the print buttons ends here and always uses the raw-string Epson layout.
        /// </summary>
        private void impresionHuinala()
        {
            this.impresionNuevaHuinalaTicketEpson();
        }

        /// <summary>
        /// Builds the same raw-string layout as impresionEpson, but reads its header from
        /// HuinalaEpson1 through HuinalaEpson7 and adds more blank lines around the total. The two
        /// separator strings after the total have no trailing newline, so the following text is
        /// appended straight after them.
        /// </summary>
        private void impresionNuevaHuinalaTicketEpson()
        {
            string cadenaTicketParaImpresion = "";

            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets");
                return;
            }

            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["HuinalaEpson1"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["HuinalaEpson2"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["HuinalaEpson3"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["HuinalaEpson4"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["HuinalaEpson5"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["HuinalaEpson6"].ToString() + "\n";
            cadenaTicketParaImpresion += ConfigurationManager.AppSettings["HuinalaEpson7"].ToString() + "\n";

            cadenaTicketParaImpresion += (this.fechaTicket == "" ? "     " + this.lblFecha.Text + "       " + this.lblHora.Text : "     " + this.fechaTicket.Substring(0, 10) + "       " + this.fechaTicket.Substring(10));
            cadenaTicketParaImpresion += "\n________________________________________\n";
            cadenaTicketParaImpresion += (devolver.Checked == false ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(this.lblTicket.Text).ToString("000000") + "\n";
            foreach (DataGridViewRow row in this.productos.Rows)
            {
                cadenaTicketParaImpresion += row.Cells[0].Value.ToString() + "\n";
                cadenaTicketParaImpresion += row.Cells[2].Value.ToString() + "\n";
                cadenaTicketParaImpresion += (double.Parse(row.Cells[1].Value.ToString()) == 0.5 || double.Parse(row.Cells[1].Value.ToString()) == 0.6 ? "1/2" : row.Cells[1].Value.ToString()) + "\t" + row.Cells[3].Value.ToString() + "\t" + row.Cells[5].Value.ToString() + "\n";
            }
            cadenaTicketParaImpresion += "\n\n\n           TOTAL: " + this.txtTotal.Text + "\n\n\n\n";
            cadenaTicketParaImpresion += "________________________________________";
            cadenaTicketParaImpresion += "          LO ATENDIO:" + this.txtAtiende.Text + "\n";
            cadenaTicketParaImpresion += "________________________________________ ";
            cadenaTicketParaImpresion += "     ¡GRACIAS POR SU PREFERENCIA!\u001b\n\n\n\n\n\n\n\n\n";
            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraTicket"], cadenaTicketParaImpresion);
        }

        /// <summary>
        /// Same open-or-restore pattern for frmListaVenta, with a new instance kept in the
        /// ventasDiarias field.
        /// </summary>
        private void ventasDelDiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmListaVenta f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmListaVenta)
                {
                    f = (frmListaVenta)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.ventasDiarias = new frmListaVenta();
                this.ventasDiarias.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cancels the loaded ticket only after three guards, a confirmation and an authentication
        /// succeed, in that order.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            // A status of 2 is rejected. It is also the value passed to cambiarEstatus after a
            // successful cancellation below.
            if (this.estatus == 2)
            {
                Globales.establecerMensaje(lblMensaje, "El ticket ya esta cancelado.", this.txtTicket);
                return;
            }

            // A ticket label of "0" is rejected as having no ticket to cancel, and focus goes to
            // txtTicket.
            if (this.lblTicket.Text.Trim() == "0")
            {
                Globales.establecerMensaje(lblMensaje, "Debe de especificar un ticket para cancelarlo.", this.txtTicket);
                return;
            }

            DialogResult dlg = MessageBox.Show("¿Confirma que desea Cancelar el ticket #" + this.lblTicket.Text.Trim() + "?", this.Text, MessageBoxButtons.YesNo);
            if (dlg == DialogResult.No)
                return;

            // The operation code is chosen before authentication: 23 when devolver is checked,
            // otherwise 12. It is stored in oVenta for the cancellation call.
            if (this.devolver.Checked)
                this.oVenta.Operacion = 23;
            else
                this.oVenta.Operacion = 12;

            this.autenticar = new frmAuntenticar();
            // Inicializar fills idUsuarioCancela and oVenta.cadenaInsert by reference. Any nonzero
            // result leaves the ticket uncancelled.
            if (this.autenticar.Inicializar(ref this.idUsuarioCancela, ref this.oVenta.cadenaInsert, 2) != 0)
            {
                this.autenticar = null;
            }
            else
            {
                this.autenticar = null;
                // The authenticated user, not the logged-in seller, is recorded on oVenta before
                // the cancellation runs.
                this.oVenta.idUsuario = this.idUsuarioCancela;

                // Only a 0 result disables the cancel button, reports success and changes the
                // status. Any other result leaves the button enabled, and this handler shows no
                // message.
                if (this.oVenta.CancelarVenta() == 0)
                {
                    this.button7.Enabled = false;
                    MessageBox.Show("El Ticket " + this.lblTicket.Text + " se canceló correctamente", this.Text);
                    this.cambiarEstatus(2);
                }
            }
        }

        /// <summary>
        /// Same open-or-restore pattern for frmPedidoCliente, with a new instance kept in the
        /// reporteCliente field.
        /// </summary>
        private void pedidosDelClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPedidoCliente f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmPedidoCliente)
                {
                    f = (frmPedidoCliente)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.reporteCliente = new frmPedidoCliente();
                this.reporteCliente.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern for frmReporteProductos, with a new instance kept in the
        /// reporteProductos field.
        /// </summary>
        private void porProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmReporteProductos f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmReporteProductos)
                {
                    f = (frmReporteProductos)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.reporteProductos = new frmReporteProductos();
                this.reporteProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern for frmListaProductos, with a new instance kept in the
        /// listaProductos field.
        /// </summary>
        private void listadoDeProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmListaProductos f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmListaProductos)
                {
                    f = (frmListaProductos)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.listaProductos = new frmListaProductos();
                this.listaProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern for frmSucursales, with a new instance kept in the
        /// sucursales field.
        /// </summary>
        private void sucursalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmSucursales f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmSucursales)
                {
                    f = (frmSucursales)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.sucursales = new frmSucursales();
                this.sucursales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern for frmProductosFactura, with a new instance kept in the
        /// productosFactura field.
        /// </summary>
        private void facturasYProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmProductosFactura f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmProductosFactura)
                {
                    f = (frmProductosFactura)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.productosFactura = new frmProductosFactura();
                this.productosFactura.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same open-or-restore pattern for frmListaMovimientos, with a new instance kept in the
        /// movimientos field.
        /// </summary>
        private void movimientosDeAlmacenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmListaMovimientos f = null;
            foreach (Form frm in this.OwnedForms)
            {
                if (frm is frmListaMovimientos)
                {
                    f = (frmListaMovimientos)frm;
                    break;
                }
            }

            if (f != null)
            {
                f.Show();
                f.WindowState = FormWindowState.Normal;
                f.Focus();
            }
            else
            {
                this.movimientos = new frmListaMovimientos();
                this.movimientos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
