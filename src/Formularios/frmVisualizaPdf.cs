using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    public partial class frmVisualizaPdf : Form
    {
        public frmVisualizaPdf()
        {
            InitializeComponent();
        }

        public void inicializar(string ruta, string titulo)
        {
            if (!File.Exists(ruta))
            {
                MessageBox.Show("No se encontró el archivo " + ruta, titulo);
                return;
            }
            string carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(carpeta);
            ProcessStartInfo info = new ProcessStartInfo("pdftoppm", "-png -r 96 \"" + ruta.Replace('\\', '/') + "\" \"" + Path.Combine(carpeta, "pagina") + "\"");
            info.UseShellExecute = false;
            using (Process proceso = Process.Start(info)) proceso.WaitForExit();
            foreach (string pagina in Directory.GetFiles(carpeta, "*.png").OrderBy(p => p))
            {
                PictureBox imagen = new PictureBox();
                // Copia de 32 bits: Mono no pinta los PNG RGB de 24 bits de pdftoppm.
                using (Image original = Image.FromFile(pagina)) imagen.Image = new Bitmap(original);
                imagen.SizeMode = PictureBoxSizeMode.AutoSize;
                panelPaginas.Controls.Add(imagen);
            }
            Directory.Delete(carpeta, true);
            Text += " - " + titulo;
            Show();
        }
    }
}
