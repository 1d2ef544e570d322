namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    /// <summary>
    /// A card found in a reader: the reader's id, the subscriber's two certificates, the card's
    /// serial number and what the card check found on it.
    /// </summary>
    public class Tarjeta
    {
        public string Lector { get; set; }

        public string NumeroDeSerieDeLaTarjeta { get; set; }

        public Certificado CertificadoDeAutenticacion { get; set; }

        public Certificado CertificadoDeFirma { get; set; }

        /// <summary>
        /// Both certificates are issued by a trusted authority.
        /// </summary>
        public bool TieneCertificadosValidos { get; set; }

        /// <summary>
        /// The card holds objects that don't belong to the subscriber's two certificates.
        /// </summary>
        public bool TieneObjetosDeMas { get; set; }

        public bool TieneElCertificadoDeFirmaYAutenticacion
        {
            get
            {
                return CertificadoDeAutenticacion?.X509Certificado != null && CertificadoDeFirma?.X509Certificado != null;
            }
        }
    }
}
