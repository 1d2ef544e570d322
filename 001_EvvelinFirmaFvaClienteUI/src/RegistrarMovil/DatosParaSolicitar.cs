/*
 * Authentication request body: subscriber identification and the Base64 signing certificate, plus
 * a wrapper that adds the API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    public class DatosParaSolicitar
    {
        public string Identificacion { get; set; }

        public string CertificadoDeFirma { get; set; }
    }

    public class DatosParaSolicitarAutenticacionConApiKey
    {
        public DatosParaSolicitar DatosParaSolicitarAutenticacion { get; set; }

        public string ApiKey { get; set; }
    }
}
