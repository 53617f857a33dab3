namespace SelbeFen.Clases
{
    //Ticket de venta sobre el sustituto de Crystal Reports: imprime las filas de la tabla del ticket.
    public class reporteTickets : CrystalDecisions.CrystalReports.Engine.ReportDocument
    {
    }
}
