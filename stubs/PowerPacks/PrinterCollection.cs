// Stand-in for the VB PowerPacks printing library (VB6 Printers collection), which isn't available here.
using System.Collections.Generic;

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    public class PrinterCollection
    {
        List<Printer> impresoras = new List<Printer>();

        internal void Agregar(Printer impresora)
        {
            impresoras.Add(impresora);
        }

        public int Count { get { return impresoras.Count; } }

        public Printer this[int index] { get { return impresoras[index]; } }
    }
}
