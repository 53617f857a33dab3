// Stand-in for the VB PowerPacks printing library (VB6 Printer), which isn't available here.
// It collects the text and pictures of a document and prints them through PrintDocument at EndDoc.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    public class Printer
    {
        const int ANCHO_ZONA = 14;
        const float TWIPS_POR_CENTESIMA = 14.4f;

        class Elemento
        {
            public string texto; public string fuente; public float tamanio; public bool saltoLinea;
            public Image imagen; public RectangleF area;
        }

        List<Elemento> elementos = new List<Elemento>();
        int siguiente;

        public string DeviceName { get; set; }
        public string FontName { get; set; } = "Verdana";
        public float FontSize { get; set; } = 8;

        public void Print(params object[] args)
        {
            Agregar(args, true);
        }

        public void Write(params object[] args)
        {
            Agregar(args, false);
        }

        // Each argument after the first starts at the next print zone, as VB6 does with commas.
        void Agregar(object[] args, bool saltoLinea)
        {
            string linea = "";
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0) linea = linea.PadRight((linea.Length / ANCHO_ZONA + 1) * ANCHO_ZONA);
                linea += Convert.ToString(args[i]);
            }
            elementos.Add(new Elemento { texto = linea, fuente = FontName, tamanio = FontSize, saltoLinea = saltoLinea });
        }

        // Coordinates come in twips, as the VB6 Printer's default scale.
        public void PaintPicture(Image picture, float x, float y, float width, float height)
        {
            elementos.Add(new Elemento { imagen = picture, area = new RectangleF(x / TWIPS_POR_CENTESIMA, y / TWIPS_POR_CENTESIMA, width / TWIPS_POR_CENTESIMA, height / TWIPS_POR_CENTESIMA) });
        }

        public void EndDoc()
        {
            if (elementos.Count == 0) return;
            using (PrintDocument documento = new PrintDocument())
            {
                documento.PrinterSettings.PrinterName = DeviceName;
                documento.DocumentName = "Printer";
                siguiente = 0;
                documento.PrintPage += ImprimirPagina;
                documento.Print();
            }
            KillDoc();
        }

        public void KillDoc()
        {
            elementos.Clear();
        }

        void ImprimirPagina(object sender, PrintPageEventArgs e)
        {
            // Positions here are measured inside the PrintDocument margin bounds, which are one
            // inch by default, while the VB6 Printer measures CurrentX, CurrentY and PaintPicture
            // coordinates from the edge of the printable area.
            RectangleF margen = e.MarginBounds;
            float x = 0, y = 0;
            while (siguiente < elementos.Count)
            {
                Elemento el = elementos[siguiente];
                if (el.imagen != null)
                {
                    e.Graphics.DrawImage(el.imagen, margen.Left + el.area.X, margen.Top + el.area.Y, el.area.Width, el.area.Height);
                    siguiente++;
                    continue;
                }
                using (Font fuente = new Font(el.fuente, el.tamanio))
                {
                    float alto = fuente.GetHeight(e.Graphics);
                    string[] partes = el.texto.Split('\n');
                    if (y > 0 && y + alto * partes.Length > margen.Height)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    for (int i = 0; i < partes.Length; i++)
                    {
                        if (i > 0) { x = 0; y += alto; }
                        e.Graphics.DrawString(partes[i], fuente, Brushes.Black, margen.Left + x, margen.Top + y);
                        x += e.Graphics.MeasureString(partes[i], fuente, PointF.Empty, StringFormat.GenericTypographic).Width;
                    }
                    if (el.saltoLinea) { x = 0; y += alto; }
                }
                siguiente++;
            }
        }
    }
}
