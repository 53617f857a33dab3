using CrystalDecisions.CrystalReports.Engine;

namespace SelbeFen.Clases
{
    //Reporte de pedidos recibidos pagados en el rango
    public class reporteRecibidos : ReportDocument
    {
        public reporteRecibidos() : base("rangoFechas", "totalPedidos", "totalPagado", "totalPorCobrar", "totalReporte")
        {
        }
    }
}
