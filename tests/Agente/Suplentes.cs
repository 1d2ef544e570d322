using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Tests.Agente
{
    /// <summary>
    /// The stand-ins the agent's tests run against: the software card (stubs/tarjeta/crear-tarjeta.sh) and the
    /// tester's side (/control/...) of the stand-in server (stubs/Servidor), both made ready by .ci/test.
    /// </summary>
    static class Suplentes
    {
        static readonly string Carpeta = Environment.GetEnvironmentVariable("TARJETA_DIR") ?? "/tmp/tarjeta-evvelin";

        /// <summary>Points the PKCS#11 module at the software card where .ci/test has not.</summary>
        public static void UseLaTarjeta()
        {
            if (Environment.GetEnvironmentVariable("SOFTHSM2_CONF") == null)
                Environment.SetEnvironmentVariable("SOFTHSM2_CONF", Path.Combine(Carpeta, "softhsm2.conf"));
        }

        /// <summary>One of the card's certificates: "autenticacion", "firma" or the test CA, "ca".</summary>
        public static X509Certificate2 Certificado(string elNombre)
        {
            UseLaTarjeta();
            return new X509Certificate2(Path.Combine(Carpeta, elNombre + ".pem"));
        }

        /// <summary>The tester's side of the stand-in server: the phone and the hub's other side.</summary>
        public static string Control(string laRuta, string elMetodo)
        {
            using (var elCliente = new WebClient())
            {
                string laUrl = ConfigurationManager.AppSettings["UrlsDelDmzFirmador"].Split(';')[0] + "control/" + laRuta;
                return elMetodo == "GET" ? elCliente.DownloadString(laUrl) : elCliente.UploadString(laUrl, "");
            }
        }

        /// <summary>A request as the hub sends it (Firme): three codes, the entity and its logo, the hashes to sign.</summary>
        public static Evvelin.Firma.Fva.Cliente.UI.Comun.SolicitudDeFirma Solicitud(int elId)
        {
            var elLogo = new MemoryStream();
            new System.Drawing.Bitmap(1, 1).Save(elLogo, System.Drawing.Imaging.ImageFormat.Png);
            return new Evvelin.Firma.Fva.Cliente.UI.Comun.SolicitudDeFirma { IdDeLaSolicitud = elId, Codigo1 = "111", Codigo2 = "222", Codigo3 = "333", TimeoutEnSegundos = 120,
                RazonSocial = "ENTIDAD", IdentidadDeMarca = "MARCA", TextoVencimiento = string.Empty, LogoDeLaEntidad = Convert.ToBase64String(elLogo.ToArray()),
                HashAFirmarDocumento = Convert.ToBase64String(new byte[32]), HashAFirmarResumen = Convert.ToBase64String(new byte[32]) };
        }
    }
}
