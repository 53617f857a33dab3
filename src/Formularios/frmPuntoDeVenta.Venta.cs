/*
 * Runs the sale screen of the point-of-sale form: it adds scanned codes to the products grid,
 * recomputes line amounts and totals, applies a discount as an extra negative line, saves and
 * prints a sale or a return, reloads an existing ticket by folio, and opens or refocuses the owned
 * catalogue windows. A code goes through buscarProducto into a new grid row, and quantity edits
 * update that row's amount and then calcularTotales, which also stores totalVenta for percentage
 * discounts. guardarVenta gets a ticket number from oVenta, prints through impresionGeneral,
 * builds the insert text with obtenerCadena and saves it. The methods share the grid's column
 * layout (0 code, 1 quantity, 2 description, 3 unit price, 4 tax, 5 amount, 6 product id),
 * lblTicket (0 while unsaved), the error flag, estatus and fechaTicket. The "sucursal" app setting
 * and the ticket printer's name decide which printing routine runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelbeFen.Clases;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using SelbeFen.Modulos;
using SelbeFen.Listas;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, Modulos.interfaces,Modulos.interfaceTimers,Modulos.interfacePuntoVenta
    {
        /// <summary>
        /// Opens the price-check window, or brings back the one already open so there is never a
        /// second copy; a minimized instance is restored to Normal before it gets focus.
        /// </summary>
        private void verificaPrecioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Revisa que este abierto el modulo
            frmVerPrecio verPrecio = null;
            // Show(this) below makes the new window owned by this form, which is why searching
            // OwnedForms finds it on later clicks.
            foreach (Form formulario in this.OwnedForms)
            {
                if (formulario is frmVerPrecio)
                {
                    verPrecio = (frmVerPrecio)formulario;
                    break;
                }
            }
            //Verifica que el estatus de la ventana.
            if (verPrecio != null)
            {
                verPrecio.Show();
                verPrecio.WindowState = FormWindowState.Normal;
                verPrecio.Focus();
            }
            else
            {
                // The new instance is kept in the verPrecios field, but later clicks find it again
                // through OwnedForms, not through that field.
                verPrecios = new frmVerPrecio();
                verPrecios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void nuevoPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes false so the order window is only shown and no grid data is handed to it.
            abrirVentanaPedidos(false);
        }

        /// <summary>
        /// Finds or creates the order window. When esTransformacion is true, a new window gets the
        /// current products grid through inicializarTranformacion in place of a plain Show.
        /// </summary>
        private void abrirVentanaPedidos(bool esTransformacion)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The shared globals are set before the search, so they change even when an existing
            // order window is only refocused.
            Modulos.Globales.TipoNota = 1;
            Modulos.Globales.esRecepcion = 0;
            //Revisa que este abierto el modulo
            frmPedido pedido = null;
            foreach (Form formulario in this.OwnedForms)
            {
                if (formulario is frmPedido)
                {
                    pedido = (frmPedido)formulario;
                    break;
                }
            }
            //Verifica que el estatus de la ventana.
            if (pedido != null)
            {
                pedido.Show();
                pedido.WindowState = FormWindowState.Normal;
                pedido.Focus();
            }
            else
            {
                pedidos = new frmPedido();
                // This flag is checked only when a new window is created; if an order window is
                // already open it is just refocused, and the grid is not handed to it.
                if (!esTransformacion)
                {
                    pedidos.Show(this);
                }
                else
                {
                    pedidos.inicializarTranformacion(productos,this);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored. Clicks on the code or quantity
        /// column enter edit mode at once, so the user can type without a second click;
        /// BeginEdit(false) leaves the existing text unselected.
        /// </summary>
        private void productos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                productos.BeginEdit(false);
            }
        }

        private void productos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the quantity column sends the cursor back to the scan box; edits in other
            // columns leave focus in the grid.
            if (e.ColumnIndex == 1)
            {
                txtCodigo.Text = "";
                // BeginInvoke queues the focus change to run after the grid has finished its
                // end-edit event, not inside it.
                BeginInvoke(new Action(() => txtCodigo.Focus()));
            }
        }

        /// <summary>
        /// Looks the code up as both barcode and internal code. On success (BuscarProductoVenta
        /// returns 0) it appends one row with quantity 1 and amount equal to the sale price, then
        /// moves the current cell to the quantity column. It sets error to 1 when the product is
        /// not found, is refused for this branch, or any exception occurs, and calcularDescuento
        /// checks that flag right after calling it.
        /// </summary>
        void buscarProducto(string codigoBarra)
        {
            // An empty code returns before error is reset, so the flag keeps whatever value it had
            // from the previous call.
            if (codigoBarra.Equals(""))
            {
                Modulos.Globales.establecerMensaje(lblMensaje, "No se especificó un Código Válido.", txtCodigo);
                return;
            }

            error = 0;

            try
            {
                oProductos.codigoBarra = codigoBarra;
                oProductos.codigoInterno = codigoBarra;
                if (oProductos.BuscarProductoVenta() == 0)
                {
                    // A product the branch does not handle is refused unless parameter 17 is on;
                    // with it on, the product is added like any other.
                    if (oProductos.disponibilidad == Modulos.Globales.DisponibilidadProducto.NO_SE_MANEJA_EN_LA_SUCURSAL 
                        && !Modulos.Globales.estatusParametro(17))
                    {
                        Modulos.Globales.establecerMensaje(lblMensaje, "El producto no esta disponible en esta sucursal.", txtCodigo);
                        error = 1;
                        return;
                    }

                    // Made-to-order products only show a warning; the row is still added below.
                    if (oProductos.disponibilidad == Modulos.Globales.DisponibilidadProducto.SOBRE_PEDIDO)
                    {
                        Modulos.Globales.establecerMensaje(lblMensaje, "El producto solo se maneja sobre pedido.");                        
                    }

                    productos.Rows.Add();
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Value = oProductos.codigoInterno;
                    // Cell 0 shows the internal code while its Tag keeps the barcode, so both stay
                    // with the row.
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Tag = oProductos.codigoBarra;
                    productos.Rows[productos.Rows.Count - 1].Cells[1].Value = "1";
                    productos.Rows[productos.Rows.Count - 1].Cells[2].Value = oProductos.descripcion;
                    // Unit price and amount both start at precioVenta in "N" format (grouping and
                    // two decimals); 1234.5 becomes "1,234.50" under an en-US culture.
                    // calcularTotales and the quantity validation read these strings back with
                    // double.Parse in the same culture.
                    productos.Rows[productos.Rows.Count - 1].Cells[3].Value = oProductos.precioVenta.ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[4].Value = "0";
                    productos.Rows[productos.Rows.Count - 1].Cells[5].Value = oProductos.precioVenta.ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[6].Value = oProductos.idProducto.ToString();
                    productos.CurrentCell = productos.Rows[productos.Rows.Count - 1].Cells[1];
                    // Stock at or below zero only warns; the row stays in the sale.
                    if (oProductos.existencia <= 0)
                    {
                        Modulos.Globales.establecerMensaje(lblMensaje, "No hay existencia en Inventario.", productos.Rows[productos.Rows.Count - 1]);
                    }
                    // The discount code skips edit mode because calcularDescuento overwrites this
                    // row's price right away and makes the row read-only.
                    if (codigoBarra != "987654")
                    {
                        productos.BeginEdit(true);
                    }
                }
                else
                {
                    Modulos.Globales.establecerMensaje(lblMensaje, "El producto no se Encontró.", txtCodigo);
                    error = 1;
                }
            }
            catch { error = 1; }
        }

        /// <summary>
        /// Every key press in the scan box selects the first radio button, which hides and clears
        /// the discount input when that button was not already checked.
        /// </summary>
        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            radioButton1.Checked = true;
            txtCodigo.Focus();
            // Typing the discount code by hand does nothing, even on Enter, so that row can only
            // be added through calcularDescuento.
            if (txtCodigo.Text.Trim() == "987654")
                return;
            if (e.KeyData == Keys.Return)
            {
                // para insertar descuentos y autorizar
                if (txtCodigo.Text.Trim() == "001" || txtCodigo.Text.Trim() == "002")
                {
                    // Codes "001" and "002" need authorization before the lookup runs. The caption
                    // gets the code appended, and any nonzero result from Inicializar drops the
                    // key press without adding the product.
                    autenticar = new frmAuntenticar();
                    autenticar.Text = autenticar.Text + "[Autorizar venta de Código " + txtCodigo.Text.Trim() + "]";
                    //Inicializa
                    if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 1) != 0)
                    {
                        autenticar = null;
                        return;
                    }

                }
                // fin para insert
                buscarProducto(txtCodigo.Text.Trim());
            }
        }

        /// <summary>
        /// Sums column 5 of every row, including the negative discount row, so a discount lowers
        /// the total. The sum is treated as tax-inclusive and split with the factor 1.16: a total
        /// of 116.00 gives subtotal 100.00 and IVA 16.00. Every row must hold a parseable number in
        /// column 5.
        /// </summary>
        private void calcularTotales()
        {
            Double total = 0;
            
            foreach (DataGridViewRow fila in productos.Rows)
            {
                total = total + double.Parse(fila.Cells[5].Value.ToString());
            }
            txtSubtotal.Text = (total/1.16).ToString("N");
            txtIva.Text = (total-(total/1.16)).ToString("N");
            txtTotal.Text = total.ToString("N");
            // totalVenta keeps the raw sum; calcularDescuento uses it as the base for a percentage
            // discount.
            totalVenta = total;
        }
     
        /// <summary>
        /// Only the quantity column is checked. A negative or non-numeric value sets Cancel, which
        /// keeps the user in the cell. Zero and fractions such as 0.5 are accepted.
        /// </summary>
        private void productos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            Double cantidad = 0;
            if (e.ColumnIndex == 1)
            {
                if (Double.TryParse(e.FormattedValue.ToString(), out cantidad))
                {
                    if (cantidad < 0)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // The amount becomes unit price times quantity: 25.00 with quantity 3
                        // gives "75.00". It is written before the edit commits, so calcularTotales
                        // already sees the new amount.
                        productos.Rows[e.RowIndex].Cells[5].Value = (double.Parse(productos.Rows[e.RowIndex].Cells[3].Value.ToString()) * cantidad).ToString("N");
                        calcularTotales();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // lblTicket is 0 until a sale is saved or loaded, so "0 with rows" means the grid
            // holds an unsaved sale.
            int numeroTicket = int.Parse(lblTicket.Text);
            int total = productos.Rows.Count;
            if (numeroTicket == 0 && total > 0)
            {
                // Answering No leaves the grid, the return checkbox and the message unchanged.
                if (MessageBox.Show("Existe informacion sin guardar. ¿Desea continuar? ", this.Text, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            Modulos.Globales.ocultarMensaje(lblMensaje);
            // The return checkbox is cleared before Limpia_Pantalla, so the next sale starts as a
            // normal sale.
            devolver.Checked = false;
            Limpia_Pantalla();
        }

        /// <summary>
        /// Opens the product catalogue, or refocuses the one already open, the same way as the
        /// other menu handlers. A new instance also gets this form as its Opener before it is
        /// shown.
        /// </summary>
        private void productosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //Revisa que este abierto el modulo
            frmProductos fproductos = null;
            foreach (Form formulario in this.OwnedForms)
            {
                if (formulario is frmProductos)
                {
                    fproductos = (frmProductos)formulario;
                    break;
                }
            }
            //Verifica que el estatus de la ventana.
            if (fproductos != null)
            {
                fproductos.Show();
                fproductos.WindowState = FormWindowState.Normal;
                fproductos.Focus();
            }
            else
            {
                catalogoProductos = new frmProductos();
                catalogoProductos.Opener = this;
                catalogoProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor covers the whole save or reprint, including authorization dialogs
            // and printing.
            guardarVenta();
            Cursor.Current = Cursors.Default;
        }

        //Método para guardar la venta y generar el Ticket.
        void guardarVenta()
        {
            //depende la sucursal si imprime o no al momento de guardar la venta
            if (estatus == 2)
            {
                // estatus comes from the last loaded ticket; the value 2, which the message treats
                // as cancelled, stops both the reprint and the save branches.
                Modulos.Globales.establecerMensaje(lblMensaje, "No se puede imprimir un ticket cancelado.", txtTicket);
                return;
            }
            // A ticket number above zero with rows means a saved or loaded ticket. This branch
            // only reprints after authorization and never calls GuardarVenta again; every other
            // case goes to the new-sale branch below.
            if (int.Parse(lblTicket.Text) > 0 && productos.Rows.Count > 0)
            {
                autenticar = new frmAuntenticar();
                if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 1) == 0)
                {
                    // The printing routine depends on the sucursal setting and on the ticket
                    // printer's name. Values outside 1 to 6 print nothing. This reprint path sends
                    // one "REIMPRESION" document where impresionGeneral sends an original and a
                    // copy.
                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "1" || ConfigurationManager.AppSettings["sucursal"].ToString() == "4" || ConfigurationManager.AppSettings["sucursal"].ToString() == "6" || ConfigurationManager.AppSettings["sucursal"].ToString() == "5")
                    {
                        if (Modulos.Globales.listaImpresoras["impresoraTicket"].IndexOf("T20II") > 0)
                        {
                            callPrintDocument("REIMPRESION");
                        }
                        else
                        {
                            impresionEpson();
                            
                        }
                    }
                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "2")
                    {
                        impresionHuinala();
                    }

                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "3")
                    {
                        if (Modulos.Globales.listaImpresoras["impresoraTicket"].IndexOf("T20III") > 0 || Modulos.Globales.listaImpresoras["impresoraTicket"].IndexOf("TM-T20") > 0)
                        {
                            callPrintDocument("REIMPRESION");
                        }
                        else{
                            impresionEpsonTriunfo();     
                       }
                    }
                    // autenticar is cleared only after a successful authorization; on failure the
                    // reference stays set.
                    autenticar = null;
                }
            }
            else
            {
                // The checks run in this order: rows, attendant name, authorization for a discount
                // row, then authorization for a return. Each failure returns before a ticket
                // number is requested.
                if (productos.Rows.Count == 0)
                {
                    Modulos.Globales.establecerMensaje(lblMensaje, "No hay productos para realizar la venta.", txtCodigo);
                    return;
                }
                if (txtAtiende.Text.Trim().Length == 0)
                {
                    Modulos.Globales.establecerMensaje(lblMensaje, "Favor de especificar quien atendió.", txtAtiende);
                    return;
                }
                //verifica codigo 987654
                if (productos.Rows.OfType<DataGridViewRow>().Count(x => x.Cells[0].Value.ToString() == "987654") > 0)
                {
                    // Any row carrying the discount code needs its own authorization (mode 1). A
                    // failure stops the save with nothing written.
                    autenticar = new frmAuntenticar();
                    if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 1) != 0)
                    {
                        autenticar = null;
                        return;
                    }                               
                }
                // A return needs authorization in mode 2. Success sets Operacion 20, and a normal
                // sale uses 10. ObtenerTicket runs under this code, and the same oVenta object is
                // switched to 21 or 1 below before GuardarVenta.
                if (devolver.Checked)
                {
                    autenticar = new frmAuntenticar();
                    //Si  quiere cancelar la venta... le pedimos permisos.
                    if (autenticar.Inicializar(ref idUsuarioCancela, ref oVenta.cadenaInsert, 2) == 0)
                    {
                        autenticar = null;
                        oVenta.Operacion = 20;//Operacion de devolucion
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    oVenta.Operacion = 10;
                }
                // The amount is parsed back from the formatted total text. If the discount text
                // does not parse, TryParse leaves descuento at 0. Start and end dates are both the
                // picker's day.
                oVenta.monto = double.Parse(txtTotal.Text);
                oVenta.idUsuario = Modulos.Globales.Usuario;
                oVenta.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
                double.TryParse(txtDescuento.Text, out oVenta.descuento);
                oVenta.idTipoPago = 1;
                oVenta.nombreUsuario = txtAtiende.Text.Trim();
                oVenta.fechaInicio = txtFecha.Value.ToString("yyyy-MM-dd");
                oVenta.fechaFin = txtFecha.Value.ToString("yyyy-MM-dd");

                //Revisa que se pueda generar el Ticket.
                int numeroTicket = oVenta.ObtenerTicket();
                // The number shown comes from oVenta.idTicket, not from the return value, which
                // only signals success when above zero.
                if (numeroTicket > 0)
                {
                    lblTicket.Text = oVenta.idTicket.ToString();
                     // Printing happens before the sale is saved, so a ticket is printed even when
                     // GuardarVenta fails. In that case lblTicket goes back to 0 and the screen
                     // counts as unsaved again.
                     impresionGeneral();
                    //Crea la cadena para guardar la venta.
                    string cadena = obtenerCadena(oVenta.idTicket);
                    // The insert text is built from the grid as it is now, using the ticket number
                    // just obtained.
                    oVenta.cadenaInsert = cadena;
                    if (devolver.Checked)
                        oVenta.Operacion = 21;
                    else
                        oVenta.Operacion = 1;
                    //Revisa que la venta se pueda guardar.
                    if (oVenta.GuardarVenta() == 0)
                    {
                        // After a successful save, scanning, saving again, transforming and the
                        // attendant field are disabled, so the saved ticket cannot be changed from
                        // this screen.
                        txtCodigo.Enabled = false;
                        button1.Enabled = false;
                        btnTransformar.Enabled = false;
                        txtAtiende.Enabled = false;
                        cambiarEstatus(1);
                    }
                    else
                    {
                        Modulos.Globales.establecerMensaje(lblMensaje, "No se pudo guardar la Venta.");
                        lblTicket.Text = "0";
                    }
                }
                else
                {
                    Modulos.Globales.establecerMensaje(lblMensaje, "No se pudo generar el numero de Ticket.");
                }
            }
        }

        /// <summary>
        /// Uses the same printer selection as the reprint path in guardarVenta. Printers whose
        /// names match a model go through callPrintDocument twice, once as "ORIGINAL" and once as
        /// "COPIA"; the Epson routines print a single ticket.
        /// </summary>
        private void impresionGeneral() {
             string sucursal = ConfigurationManager.AppSettings["sucursal"].ToString();
                        if (sucursal == "1" || sucursal == "4" || sucursal == "6" || sucursal == "5")
                        {
                            if (Modulos.Globales.listaImpresoras["impresoraTicket"].IndexOf("T20II") > 0)
                            {
                                callPrintDocument("ORIGINAL");
                                callPrintDocument("COPIA");
                            }
                            else
                            {
                                impresionEpson();
                                
                            }
                        }
                        if (sucursal == "2")
                        {
                            impresionHuinala();
                        }
                        if (sucursal == "3")
                        {
                            if (Modulos.Globales.listaImpresoras["impresoraTicket"].IndexOf("T20III") > 0 || Modulos.Globales.listaImpresoras["impresoraTicket"].IndexOf("TM-T20") > 0)
                            {
                                callPrintDocument("ORIGINAL");
                                callPrintDocument("COPIA");
                            }
                            else
                            {
                                impresionEpsonTriunfo();
  
                            }
                        }
        
        }

        /// <summary>
        /// Builds the ticket as plain text lines and sends it as raw text to the ticket printer. If
        /// the "impresoraTicket" entry is missing, it only shows a message.
        /// </summary>
        private void impresionEpsonTriunfo()
        {
            string impresion = "";
            string fecha = fechaTicket == "" ? "     " + lblFecha.Text + "       " + lblHora.Text : "     " + fechaTicket.Substring(0,10) + "       " + fechaTicket.Substring(10);

            if (!Modulos.Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Modulos.Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
            }
            else
            {

                // The header is the six elTriunfoLinea settings in order; all six keys must exist,
                // because each value is read with ToString.
                impresion = impresion + ConfigurationManager.AppSettings["elTriunfoLinea1"].ToString() + "\n";
                impresion = impresion + ConfigurationManager.AppSettings["elTriunfoLinea2"].ToString() + "\n";
                impresion = impresion + ConfigurationManager.AppSettings["elTriunfoLinea3"].ToString() + "\n";
                impresion = impresion + ConfigurationManager.AppSettings["elTriunfoLinea4"].ToString() + "\n";
                impresion = impresion + ConfigurationManager.AppSettings["elTriunfoLinea5"].ToString() + "\n";
                impresion = impresion + ConfigurationManager.AppSettings["elTriunfoLinea6"].ToString() + "\n";
                // A new sale has an empty fechaTicket and uses the on-screen date and time labels.
                // A loaded ticket uses fechaTicket, with its first 10 characters as the date and
                // the rest as the time, so that string must be at least 10 characters long.
                impresion += fechaTicket == "" ? "     " + lblFecha.Text + "       " + lblHora.Text : "     " + fechaTicket.Substring(0, 10) + "       " + fechaTicket.Substring(10);
                impresion += "\n_________________________________\n";
                // The number is zero-padded to six digits, so 42 prints as "000042". The label
                // changes when the return checkbox is on.
                impresion = impresion + (!devolver.Checked ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000") + "\n";
                foreach(DataGridViewRow row in productos.Rows){
                    impresion = impresion + row.Cells[0].Value.ToString() + "\n";
                    impresion = impresion + row.Cells[2].Value.ToString() + "\n";
                    // Each product prints as three lines: code, description, then quantity, unit
                    // price and amount separated by tabs. A quantity of 0.5 or 0.6 prints as
                    // "1/2".
                    impresion = impresion + ((double.Parse(row.Cells[1].Value.ToString()) == 0.5 || double.Parse(row.Cells[1].Value.ToString()) == 0.6) ? "1/2" : row.Cells[1].Value.ToString()) + "\t" + row.Cells[3].Value.ToString() + "\t" + row.Cells[5].Value.ToString() + "\n";
                }
                impresion = impresion + "\n           TOTAL: " + txtTotal.Text + "\n\n";
                impresion += "_________________________________\n";
                impresion = impresion + "          LO ATENDIO:" + txtAtiende.Text + "\n";
                impresion += "_________________________________\n";
                // The trailing newlines add blank lines after the closing message.
                impresion += "     ¡GRACIAS POR SU PREFERENCIA!\n\n\n\n\n\n\n\n\n";
                RawPrinterHelper.SendStringToPrinter(Modulos.Globales.listaImpresoras["impresoraTicket"], impresion);
                
            }
            
        }

        /// <summary>
        /// Builds a one-table DataSet with one row per product. The header fields (date, time,
        /// ticket, attendant, subtotal, IVA, total) repeat on every row. The set is bound to the
        /// reporteTickets report, which is printed on the ticket printer with zero margins.
        /// </summary>
        private void imprimirTicket() {
            //Se imprimir el ticket.
            reporteTickets report = new reporteTickets();
            DataSet tablaDatos = new DataSet();
            DataTable tablaTicket = new DataTable();
            tablaTicket.Columns.Add("fecha", typeof(String));
            tablaTicket.Columns.Add("hora", typeof(String));
            tablaTicket.Columns.Add("idTicket", typeof(String));
            tablaTicket.Columns.Add("atendido", typeof(String));
            tablaTicket.Columns.Add("codigoProducto", typeof(String));
            tablaTicket.Columns.Add("cantidad", typeof(String));
            tablaTicket.Columns.Add("descripcion", typeof(String));
            tablaTicket.Columns.Add("precioUnitario", typeof(String));
            tablaTicket.Columns.Add("importe", typeof(String));
            tablaTicket.Columns.Add("subtotal", typeof(String));
            tablaTicket.Columns.Add("iva", typeof(String));
            tablaTicket.Columns.Add("total", typeof(String));
            foreach (DataGridViewRow row in productos.Rows)
            {
                // The time is the first eight characters of TimeOfDay, such as "14:05:09" from
                // "14:05:09.1234567"; the ticket number is padded to six digits and the quantity
                // formatted with "N".
                tablaTicket.Rows.Add(new object[] { DateTime.Now.ToShortDateString(), DateTime.Now.TimeOfDay.ToString().Substring(0, 8),
                                          int.Parse(lblTicket.Text).ToString("000000"), txtAtiende.Text,
                                          row.Cells[0].Value.ToString(), double.Parse(row.Cells[1].Value.ToString()).ToString("N"),
                                          row.Cells[2].Value.ToString(), row.Cells[3].Value.ToString(), row.Cells[5].Value.ToString(),
                                          txtSubtotal.Text, txtIva.Text, txtTotal.Text });
            }
            tablaDatos.Tables.Add(tablaTicket);
            report.SetDataSource(tablaDatos);
            CrystalDecisions.Shared.PrintLayoutSettings printerSetting = new CrystalDecisions.Shared.PrintLayoutSettings();
            printerSetting.Scaling = CrystalDecisions.Shared.PrintLayoutSettings.PrintScaling.PasteSize;

            System.Drawing.Printing.PrinterSettings printSettings = new System.Drawing.Printing.PrinterSettings();
            printSettings.PrinterName = Modulos.Globales.listaImpresoras["impresoraTicket"];
            System.Drawing.Printing.PageSettings ps = new System.Drawing.Printing.PageSettings(printSettings);
            ps.Margins.Left = 0;
            ps.Margins.Top = 0;
            ps.Margins.Right = 0;
            ps.Margins.Bottom = 0;
            // Page size is decoupled from the printer's paper size, so the zero-margin page
            // settings above are used as given.
            report.PrintOptions.DissociatePageSizeAndPrinterPaperSize = true;
            report.PrintToPrinter(printSettings, ps, false);
        }

        /// <summary>
        /// Asks the shell to print a fixed PDF path through the "print" verb of its associated
        /// program. It waits until that program is idle, gives it three more seconds, then closes
        /// its main window, or kills the process if the close request is not accepted.
        /// </summary>
        private void SendToPrinter()
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.Verb = "print";
            info.FileName = @"c:\reportes\reporte.pdf";
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            Process p = new Process();
            p.StartInfo = info;
            p.Start();

            p.WaitForInputIdle();
            System.Threading.Thread.Sleep(3000);
            if (false == p.CloseMainWindow())
                p.Kill();

        }

        //Se crea la cadena para guardar la venta.
        string obtenerCadena(int idTicket)
        {
            // Builds a single multi-row insert: into productosDevolucion for a return, into ventas
            // otherwise. The ticket number fills the fourth column in both.
            string cadena = "";
            if (devolver.Checked)
                cadena = "insert into productosDevolucion(idProducto,cantidad,monto,idDevolucion,origen,fecha,idSucursal,precioProducto)values";
            else
                cadena = "insert into ventas(idProducto,cantidad,monto,idTicket,origen,fecha,idSucursal,precioProducto)values";
            // The countdown ends the last tuple with ";" and every earlier one with ",". Two rows
            // give "values(...),(...);". An empty grid would leave only the prefix, which
            // guardarVenta prevents by checking for rows first.
            int filasRestantes = productos.Rows.Count;
            foreach (DataGridViewRow row in productos.Rows)
            {
                filasRestantes--;
                if (filasRestantes == 0)
                {
                    // Each tuple is product id (column 6), quantity (column 1), amount (column 5),
                    // ticket, the literal 1, the database's now(), Globales.Sucursal and unit
                    // price (column 3). The numbers are written with double.ToString in the
                    // current culture.
                    cadena = cadena + "(" + row.Cells[6].Value.ToString() + "," + double.Parse(row.Cells[1].Value.ToString()).ToString() +
                         "," + double.Parse(row.Cells[5].Value.ToString()).ToString() + "," + idTicket.ToString() + ",1,now()," +
                         Globales.Sucursal.ToString() + "," + double.Parse(row.Cells[3].Value.ToString()).ToString() + ");";
                }
                else
                {
                    cadena = cadena + "(" + row.Cells[6].Value.ToString() + "," + double.Parse(row.Cells[1].Value.ToString()).ToString() +
                         "," + double.Parse(row.Cells[5].Value.ToString()).ToString() + "," + idTicket.ToString() + ",1,now()," +
                         Globales.Sucursal.ToString() + "," + double.Parse(row.Cells[3].Value.ToString()).ToString() + "),";
                }
            }
            return cadena;
        }

        /// <summary>
        /// Hides and clears the discount input, then recomputes totals. A discount row already in
        /// the grid stays, because only calcularDescuento removes it.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            txtDescuento.Text = "";
            txtDescuento.Visible = false;
            cmdDescuento.Visible = false;

            calcularTotales();
        }

        private void quitarDescuento()
        {

        }

        /// <summary>
        /// Does the same as the first option and also hides the message label.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
            txtDescuento.Text = "";
            txtDescuento.Visible = false;
            cmdDescuento.Visible = false;
            calcularTotales();
        }

        /// <summary>
        /// Choosing the percentage option shows the discount input through
        /// mostrarCantidadDescuento.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            mostrarCantidadDescuento();
        }

        /// <summary>
        /// Clears any old message first so only this calculation's result is shown.
        /// </summary>
        private void cmdDescuento_Click(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
            calcularDescuento();
        }

        /// <summary>
        /// Removes any existing discount row first, so applying a discount again replaces it
        /// instead of stacking a second one. With the percentage option, the entered value is a
        /// percentage of totalVenta; otherwise it is a fixed amount. The result is added as a
        /// read-only row whose price and amount are negative.
        /// </summary>
        private void calcularDescuento()
        {
            error = 0;
            double descuento = 0;
            // The loop runs over a copied list, so removing rows does not disturb the enumeration.
            // Recomputing totals after each removal keeps totalVenta free of the old discount
            // before it is used as the percentage base.
            foreach (DataGridViewRow fila in productos.Rows.Cast<DataGridViewRow>().ToList())
            {
                if (fila.Cells[0].Value.ToString() == "987654")
                {
                    productos.Rows.Remove(fila);
                    calcularTotales();
                }
            }

            if (double.TryParse(txtDescuento.Text.Trim(), out descuento))
            {
                // Only the percentage option checks the upper limit; a fixed amount larger than
                // the total is not checked here.
                if (radioButton3.Checked && descuento > 100)
                {
                    Modulos.Globales.establecerMensaje(lblMensaje,"El porcentaje de descuento excede el monto de la compra. Favor de verificar.",txtDescuento);
                    txtDescuento.Focus();
                    return;
                }
                if (descuento > 0)
                {
                    if (radioButton3.Checked)
                        descuento = double.Parse(txtDescuento.Text) * totalVenta / 100;
                    buscarProducto("987654");
                    // error is 0 only if buscarProducto found the discount code; otherwise no row
                    // was added and nothing is overwritten.
                    if (error == 0)
                    {
                        productos.Rows[productos.Rows.Count - 1].Cells[3].Value = (descuento * -1).ToString("N");
                        productos.Rows[productos.Rows.Count- 1].Cells[5].Value = (descuento * -1).ToString("N");
                        productos.Rows[productos.Rows.Count - 1].ReadOnly = true;
                    }
                }
            }
            else
            {
                // Text that does not parse only shows the message; any old discount row has
                // already been removed above.
                Modulos.Globales.establecerMensaje(lblMensaje, "El porcentaje especificado no es correcto. Favor de verificar.", txtDescuento);
            }

            // Totals are recomputed on every path, so any removed or added discount row is
            // reflected in them.
            calcularTotales();
            txtCodigo.Focus();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
            // Only an empty folio is rejected here; buscarInformacionTicket parses the text with
            // int.Parse, so the folio must be digits only.
            if (txtTicket.Text.Trim().Length == 0)
            {
                Modulos.Globales.establecerMensaje(lblMensaje, "Favor de especificar un número de folio para buscar.",txtTicket);
                return;
            }
            buscarInformacionTicket();
        }

        //Método para buscar la venta.
        private void buscarInformacionTicket()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Folio and date go into oVenta before the screen is cleared, and the query uses the
            // picker's day as both start and end.
            oVenta.idTicket = int.Parse(txtTicket.Text);
            oVenta.fechaInicio =txtFecha.Value.ToString("yyyy-MM-dd");
            oVenta.fechaFin = txtFecha.Value.ToString("yyyy-MM-dd");
            Limpia_Pantalla();
            // lstConceptos is emptied so the lines rebuilt below belong only to this ticket.
            oVenta.lstConceptos.Clear();
            // The return checkbox decides which operation ObtenerVenta runs: 22 when it is
            // checked, 11 when it is not.
            if (devolver.Checked)
                oVenta.Operacion = 22;
            else
                oVenta.Operacion = 11;
            if (oVenta.ObtenerVenta() == 0)
            {
                productos.ReadOnly = true;
                // estatus, the attendant and fechaTicket are overwritten on every row, so the last
                // row's values are the ones kept. Each row also becomes a Conceptos33 entry in
                // oVenta.lstConceptos.
                foreach (DataRow fila in oVenta.tablaVenta.Rows)
                {
                    estatus = int.Parse(fila["estatus"].ToString());
                    productos.Rows.Add();
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Value = fila["codigoInterno"].ToString();
                    productos.Rows[productos.Rows.Count - 1].Cells[1].Value = fila["cantidad"].ToString();
                    productos.Rows[productos.Rows.Count - 1].Cells[2].Value = fila["descripcion"].ToString();
                    // A discount-code row shows its monto as the unit price; every other row shows
                    // precioProducto.
                    productos.Rows[productos.Rows.Count - 1].Cells[3].Value = fila["codigoBarra"].ToString() == "987654" ? double.Parse(fila["monto"].ToString()).ToString("N") : double.Parse(fila["precioProducto"].ToString()).ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[4].Value = fila["iva"].ToString();
                    productos.Rows[productos.Rows.Count - 1].Cells[5].Value = double.Parse(fila["monto"].ToString()).ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[6].Value = fila["idProducto"].ToString();
                    txtAtiende.Text = fila["nombreUsuario"].ToString();
                    fechaTicket = fila["fechaTicket"].ToString();

                    oConcepto33 = new Conceptos33(false, fila);
                    oVenta.lstConceptos.Add(oConcepto33);
                }
                // tablaVenta is released once its rows are copied into the grid and the concept
                // list.
                oVenta.tablaVenta = null;
                // A status-2 ticket disables button7 but can still be loaded and viewed. button1
                // becomes "&Imprimir" (Alt+I), and because lblTicket is set below, guardarVenta
                // takes its reprint branch.
                if (estatus == 2)
                {
                    button7.Enabled = false;
                }
                else
                {
                    button7.Enabled = true;
                }
                button1.Enabled = true;
                btnTransformar.Enabled = true;
                button1.Text = "&Imprimir";
                txtAtiende.Enabled = false;
                calcularTotales();
                txtCodigo.Enabled = false;
                lblTicket.Text = oVenta.idTicket.ToString();
                btnPagar.Enabled = true;
                btnGeneraFormato.Enabled = true;
                cambiarEstatus(estatus);
            }
            else
            {
                // When no ticket is found, status 10 is applied and the grid is left editable for
                // a new sale.
                cambiarEstatus(10);
                productos.ReadOnly = false;
            }
            // The folio box is refilled and selected, so the next folio can be typed straight over
            // it.
            txtTicket.Text = oVenta.idTicket.ToString();
            txtTicket.Focus();
            txtTicket.SelectAll();
            Cursor.Current = Cursors.Default;
        }

        private void txtTicket_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the folio box does the same empty check and search as the search button.
            if (e.KeyData == Keys.Return)
            {
                if (txtTicket.Text.Trim().Length == 0)
                {
                    Modulos.Globales.establecerMensaje(lblMensaje, "Favor de especificar un número de folio para buscar.", txtTicket);
                    return;
                }
                buscarInformacionTicket();
            }
        }

        /// <summary>
        /// Opens the clients window, or refocuses the one already open, with the same owned-form
        /// search as the other menu handlers.
        /// </summary>
        private void clientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //Revisa que este abierto el modulo
            frmClientes fclientes = null;
            foreach (Form formulario in this.OwnedForms)
            {
                if (formulario is frmClientes)
                {
                    fclientes = (frmClientes)formulario;
                    break;
                }
            }
            //Verifica que el estatus de la ventana.
            if (fclientes != null)
            {
                fclientes.Show();
                fclientes.WindowState = FormWindowState.Normal;
                fclientes.Focus();
            }
            else
            {
                clientes = new frmClientes();
                clientes.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
    
        /// <summary>
        /// Opens the product lines window, or refocuses the one already open, with the same
        /// owned-form search.
        /// </summary>
        private void lineasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //Revisa que este abierto el modulo
            frmLineas flineas = null;
            foreach (Form formulario in this.OwnedForms)
            {
                if (formulario is frmLineas)
                {
                    flineas = (frmLineas)formulario;
                    break;
                }
            }
            //Verifica que el estatus de la ventana.
            if (flineas != null)
            {
                flineas.Show();
                flineas.WindowState = FormWindowState.Normal;
                flineas.Focus();
            }
            else
            {
                lineas = new frmLineas();
                lineas.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the brands window, or refocuses the one already open, with the same owned-form
        /// search.
        /// </summary>
        private void marcasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //Revisa que este abierto el modulo
            frmMarcas fmarcas = null;
            foreach (Form formulario in this.OwnedForms)
            {
                if (formulario is frmMarcas)
                {
                    fmarcas = (frmMarcas)formulario;
                    break;
                }
            }
            //Verifica que el estatus de la ventana.
            if (fmarcas != null)
            {
                fmarcas.Show();
                fmarcas.WindowState = FormWindowState.Normal;
                fmarcas.Focus();
            }
            else
            {
                marcas = new frmMarcas();
                marcas.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the suppliers window, or refocuses the one already open, with the same owned-form
        /// search.
        /// </summary>
        private void provedoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //Revisa que este abierto el modulo
            frmProveedores fproveedores = null;
            foreach (Form formulario in this.OwnedForms)
            {
                if (formulario is frmProveedores)
                {
                    fproveedores = (frmProveedores)formulario;
                    break;
                }
            }
            //Verifica que el estatus de la ventana.
            if (fproveedores != null)
            {
                fproveedores.Show();
                fproveedores.WindowState = FormWindowState.Normal;
                fproveedores.Focus();
            }
            else
            {
                proveedores = new frmProveedores();
                proveedores.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
    }

}
