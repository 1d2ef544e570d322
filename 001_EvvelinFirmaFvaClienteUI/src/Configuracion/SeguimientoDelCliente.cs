using System;
using System.IO;

namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion
{
    /// <summary>
    /// The agent's log: one line per entry (date, message, detail) appended to Seguimiento.log in
    /// the user's local application data folder. A log that can't be written never stops the
    /// agent.
    /// </summary>
    public static class SeguimientoDelCliente
    {
        private static readonly object elCandado = new object();

        public static string RutaDelArchivo
        {
            get
            {
                string laCarpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Agente GAUDI");
                return Path.Combine(laCarpeta, "Seguimiento.log");
            }
        }

        public static void Escriba(string elMensaje, string elDetalle)
        {
            try
            {
                lock (elCandado)
                {
                    string laRuta = RutaDelArchivo;
                    Directory.CreateDirectory(Path.GetDirectoryName(laRuta));
                    string laLinea = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}{3}", DateTime.Now, elMensaje, elDetalle, Environment.NewLine);
                    File.AppendAllText(laRuta, laLinea);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
