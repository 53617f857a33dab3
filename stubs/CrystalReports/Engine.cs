// Stand-in for the Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine), which isn't available here.
// A plain renderer: it prints the formula values, then the rows of the data source, as text lines.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class FormulaFieldDefinition
    {
        public string Name;
        public string Text = "";
    }

    public class FormulaFieldDefinitions
    {
        internal List<FormulaFieldDefinition> lista = new List<FormulaFieldDefinition>();

        // A name the report did not declare is added.
        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition campo = lista.Find(f => f.Name == name);
                if (campo == null)
                {
                    campo = new FormulaFieldDefinition { Name = name };
                    lista.Add(campo);
                }
                return campo;
            }
        }
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields = new FormulaFieldDefinitions();
    }

    public class PrintOptions
    {
        public bool DissociatePageSizeAndPrinterPaperSize;
        internal PageMargins? margenes;

        public void ApplyPageMargins(PageMargins margins)
        {
            margenes = margins;
        }
    }

    public class ReportDocument
    {
        public DataDefinition DataDefinition = new DataDefinition();
        public PrintOptions PrintOptions = new PrintOptions();
        DataSet datos;
        List<string> lineas;
        int siguiente;

        // A report class names its formula fields here, in the order they print.
        public ReportDocument(params string[] formulas)
        {
            foreach (string nombre in formulas)
                DataDefinition.FormulaFields[nombre].Text = "";
        }

        public void SetDataSource(DataSet dataSet)
        {
            datos = dataSet;
        }

        /// <summary>
        /// Unlike Crystal Reports, which prints the layout designed in the report, this stub prints
        /// only a text listing: each formula as "name: value" with surrounding quotes trimmed, then
        /// each table's column names and rows separated by two spaces, in a monospaced 8-point
        /// font.
        /// </summary>
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool collated)
        {
            lineas = new List<string>();
            foreach (FormulaFieldDefinition campo in DataDefinition.FormulaFields.lista)
                lineas.Add(campo.Name + ": " + campo.Text.Trim('\'', '"'));
            if (datos != null)
                foreach (DataTable tabla in datos.Tables)
                {
                    lineas.Add("");
                    List<string> columnas = new List<string>();
                    foreach (DataColumn columna in tabla.Columns) columnas.Add(columna.ColumnName);
                    lineas.Add(string.Join("  ", columnas));
                    foreach (DataRow fila in tabla.Rows) lineas.Add(string.Join("  ", fila.ItemArray));
                }
            if (PrintOptions.margenes.HasValue)
            {
                PageMargins m = PrintOptions.margenes.Value;
                pageSettings.Margins = new Margins((int)(m.leftMargin / 14.4), (int)(m.rightMargin / 14.4), (int)(m.topMargin / 14.4), (int)(m.bottomMargin / 14.4));
            }
            using (PrintDocument documento = new PrintDocument())
            {
                printerSettings.Collate = collated;
                documento.PrinterSettings = printerSettings;
                documento.DefaultPageSettings = pageSettings;
                documento.DocumentName = GetType().Name;
                siguiente = 0;
                documento.PrintPage += ImprimirPagina;
                documento.Print();
            }
        }

        void ImprimirPagina(object sender, PrintPageEventArgs e)
        {
            using (Font fuente = new Font(FontFamily.GenericMonospace, 8))
            {
                float alto = fuente.GetHeight(e.Graphics), y = e.MarginBounds.Top;
                while (siguiente < lineas.Count && y + alto <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lineas[siguiente++], fuente, Brushes.Black, e.MarginBounds.Left, y);
                    y += alto;
                }
                e.HasMorePages = siguiente < lineas.Count;
            }
        }
    }
}
