// Stand-in for the VB PowerPacks printing library (VB6 global Printers), which isn't available here.
using System.Drawing.Printing;

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    public static class GlobalModule
    {
        // One Printer per installed printer (the CUPS queues here).
        public static PrinterCollection Printers
        {
            get
            {
                PrinterCollection coleccion = new PrinterCollection();
                foreach (string nombre in PrinterSettings.InstalledPrinters)
                    coleccion.Agregar(new Printer { DeviceName = nombre });
                return coleccion;
            }
        }
    }
}
