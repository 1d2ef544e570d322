using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Con varias tarjetas válidas, el suscriptor escoge una en VisorDeCertificados por su
    /// certificado de autenticación.
    /// </summary>
    public class SelectorDeCertificados
    {
        /// <summary>
        /// Devuelve la tarjeta del certificado escogido, o null si el suscriptor cancela.
        /// </summary>
        public Tarjeta SoliciteLaTarjetaDelSuscriptor(List<Tarjeta> lasTarjetas)
        {
            X509Certificate2Collection losCertificados = new X509Certificate2Collection();
            foreach (Tarjeta laTarjeta in lasTarjetas)
            {
                losCertificados.Add(laTarjeta.CertificadoDeAutenticacion.X509Certificado);
            }

            X509Certificate2 elEscogido;
            using (VisorDeCertificados elVisor = new VisorDeCertificados(losCertificados))
            {
                elVisor.ShowDialog();
                elEscogido = elVisor.ElCertificadoSeleccionado;
            }

            return elEscogido == null ? null : lasTarjetas.Find(t => t.CertificadoDeAutenticacion.X509Certificado.Equals(elEscogido));
        }
    }
}
