/*
 * Signature request body: the derivation token, subscriber identification and Base64 signing
 * certificate, with a wrapper that carries the API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    public class DatosParaSolicitarFirma
    {
        public string Token { get; set; }

        public string Identificacion { get; set; }

        public string CertificadoDeFirma { get; set; }
    }

    public class DatosParaSolicitarFirmaConApiKey
    {
        public DatosParaSolicitarFirma DatosParaSolicitar { get; set; }

        public string ApiKey { get; set; }
    }
}
