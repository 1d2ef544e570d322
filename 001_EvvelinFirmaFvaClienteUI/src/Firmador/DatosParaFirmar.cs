/*
 * Carries the inputs for one smart-card signature: the bytes to sign, the hash algorithm, and the
 * signer's certificate.
 */
using System.Security.Cryptography.X509Certificates;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    [System.Serializable()]
    public class DatosParaFirmar
    {
        public byte[] HashAFirmar { get; set; }

        public AlgoritmosDeHash Algoritmo { get; set; }

        public X509Certificate2 CertificadoDelFirmante { get; set; }
    }
}
