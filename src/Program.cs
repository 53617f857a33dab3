using System;
using System.Windows.Forms;
using SelbeFen.Formularios;

namespace SelbeFen
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPuntoDeVenta());
        }
    }
}
