using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Lets the subscriber choose among several valid cards: VisorDeCertificados lists each card's
    /// authentication certificate, and the card holding the chosen one is returned (null when the
    /// user cancels).
    /// </summary>
    public class SelectorDeCertificados
    {
        public Tarjeta SoliciteLaTarjetaDelSuscriptor(List<Tarjeta> lasTarjetas)
        {
            var losCertificados = new X509Certificate2Collection();
            foreach (var laTarjeta in lasTarjetas)
    /// Con varias tarjetas válidas, el suscriptor escoge una en VisorDeCertificados por su
    /// certificado de autenticación.
        /// <summary>
        /// Devuelve la tarjeta del certificado escogido, o null si el suscriptor cancela.
        /// </summary>
            X509Certificate2Collection losCertificados = new X509Certificate2Collection();
            foreach (Tarjeta laTarjeta in lasTarjetas)
            {
                losCertificados.Add(laTarjeta.CertificadoDeAutenticacion.X509Certificado);
            }

            X509Certificate2 elSeleccionado;
            using (var elVisor = new VisorDeCertificados(losCertificados))
            {
                elVisor.ShowDialog();
                elSeleccionado = elVisor.ElCertificadoSeleccionado;
            }

            return elSeleccionado == null
                ? null
                : lasTarjetas.FirstOrDefault(t => t.CertificadoDeAutenticacion.X509Certificado.Thumbprint == elSeleccionado.Thumbprint);
            X509Certificate2 elEscogido;
            using (VisorDeCertificados elVisor = new VisorDeCertificados(losCertificados))
                elEscogido = elVisor.ElCertificadoSeleccionado;
            return elEscogido == null ? null : lasTarjetas.Find(t => t.CertificadoDeAutenticacion.X509Certificado.Equals(elEscogido));
        }
    }
}
