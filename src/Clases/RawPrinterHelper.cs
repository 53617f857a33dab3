namespace SelbeFen.Clases
{
    using System.Diagnostics;
    using System.IO;

    public class RawPrinterHelper
    {
        //Entrega el texto a la cola de CUPS con lp; 0 si la cola lo acepto.
        public static int SendStringToPrinter(string impresora, string texto)
        {
            string archivo = Path.GetTempFileName();
            try
            {
                File.WriteAllText(archivo, texto);
                using (Process proceso = Process.Start(new ProcessStartInfo("lp", "-d \"" + impresora + "\" \"" + archivo + "\"") { UseShellExecute = false }))
                {
                    proceso.WaitForExit();
                    return proceso.ExitCode == 0 ? 0 : 1;
                }
            }
            catch
            {
                return 1;
            }
            finally
            {
                File.Delete(archivo);
            }
        }
    }
}
