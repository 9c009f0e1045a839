/*
 * Copies the HTML page embedded as the manifest resource "recurso.html" into a new per-run
 * temporary folder, then opens it with its default handler. The exit code is 0 on success and 1
 * after any failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal static class Inicio
{
    private const string App = "Explorador-de-Solidos";
    private const string Archivo = "Explorador de Sólidos Geométricos.html";

    [STAThread]
    private static int Main(string[] args)
    {
        try
        {
            // The GUID in "N" format is 32 hex digits without hyphens, so each run gets its own
            // empty folder and CreateNew below never meets an existing file.
            string carpeta = Path.Combine(Path.GetTempPath(), "De-aula-en-aula", App, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string destino = Path.Combine(carpeta, Archivo);
            using (Stream fuente = Assembly.GetExecutingAssembly().GetManifestResourceStream("recurso.html")) using (FileStream salida = new FileStream(destino, FileMode.CreateNew, FileAccess.Write, FileShare.None))
            {
                if (fuente == null) throw new InvalidOperationException("El archivo del recurso no está dentro del ejecutable.");
                fuente.CopyTo(salida);
            }
            // Only the exact single argument "--verificar" stops here, without opening the page.
            if (args.Length == 1 && args[0] == "--verificar") return File.Exists(destino) ? 0 : 1;
            ProcessStartInfo abrir = new ProcessStartInfo(destino);
            // Shell execution hands the .html path to whatever program Windows associates with it.
            abrir.UseShellExecute = true;
            Process.Start(abrir);
            return 0;
        }
        catch (Exception)
        {
            // Every exception, including a missing resource, ends here.
            MessageBox.Show("Windows no pudo abrir el recurso. Abrí la copia HTML de la carpeta del ZIP con Chrome o Edge.", "De aula en aula", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return 1;
        }
    }
}
