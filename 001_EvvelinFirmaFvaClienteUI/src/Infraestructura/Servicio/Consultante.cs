/*
 * Fetches a remote properties text once, at construction, from a fixed path on the same scheme and
 * host as the hub URL, and answers every lookup from that cached copy. Each getter splits the text
 * on carriage returns, takes the first line containing its key and strips "key=" from it,
 * returning null when no line matches.
 */
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio
{
    public class Consultante
    {
        string elTextoDelRecurso;
        public Consultante()
        {
            using(var cliente = new WebClient())
            {
                // A failed download throws out of the constructor, so no instance exists without
                // the text.
                string laUrlDelClienteConsulta = ObtengaLaUrlDeConsultas();
                var elStream = cliente.OpenRead(laUrlDelClienteConsulta);
                var elStreamReader = new StreamReader(elStream);
                this.elTextoDelRecurso = elStreamReader.ReadToEnd();
            }
        }



        private string ObtengaLaUrlDeConsultas()
        {
            var laUrlDelHub = new Repositorio().ObtengaElUrlDelHub();
            string elDominio = ObtengaElDominio(laUrlDelHub);
            return $"{elDominio}Evvelin.Firma.Fva.Cliente.Consultas.SI/configuracion.properties";

        }

        private string ObtengaElDominio(string laUrlDelHub)
        {
            Uri elUri = new Uri(laUrlDelHub);
            string elDominio = String.Format("{0}://{1}/", elUri.Scheme, elUri.Authority);
            return elDominio;
        }
        public string ObtengaLaVersionMinima()
        {
            // Matching uses Contains, so the first line that mentions the key anywhere wins.
            return this.elTextoDelRecurso.Split('\r').Where(e => e.Contains("versionMinimaWindows")).FirstOrDefault()?.Replace("versionMinimaWindows=", "");
        }
        public string ObtengaLaVersionActual()
        {
            return this.elTextoDelRecurso.Split('\r').Where(e => e.Contains("versionActualWindows")).FirstOrDefault()?.Replace("versionActualWindows=", "");
        }
        public string ObtengaElTiempoDeVerificacionDeActualizacionEnHoras()
        {
            return this.elTextoDelRecurso.Split('\r').Where(e => e.Contains("tiempoEnHorasConsultaActualizacionWindows")).FirstOrDefault()?.Replace("tiempoEnHorasConsultaActualizacionWindows=", "");
        }
    }
}
