using System.Security.Cryptography.X509Certificates;
using Evvelin.Firma.Fva.Cliente.UI.Firmador;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Reads the subscriber and the issuer from a certificate's subject and issuer names.
    /// </summary>
    public static class InformacionDelCertificado
    {
        /// <summary>
        /// Given name and surname (G= and SN=) and the identification (SERIALNUMBER=).
        /// </summary>
        public static DatosPersonales ObtengaLosDatosPersonales(X509Certificate2 elCertificado)
        {
            var elSujeto = new Sujeto(elCertificado.Subject);
            return new DatosPersonales
            {
                Nombre = string.Format("{0} {1}", elSujeto.Nombre, elSujeto.Apellidos),
                Identificacion = elSujeto.NumeroSerial
            };
        }

        /// <summary>
        /// The certificate's common name (CN=).
        /// </summary>
        public static string ObtengaElNombre(X509Certificate2 elCertificado)
        {
            return new Sujeto(elCertificado.Subject).NombreComun;
        }

        /// <summary>
        /// The issuer's common name (CN=).
        /// </summary>
        public static string ObtengaElNombreDelEmisor(X509Certificate2 elCertificado)
        {
            return new Sujeto(elCertificado.Issuer).NombreComun;
        }
    }
}
