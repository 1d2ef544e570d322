/*
 * Payload for completing authentication: session identification and certificate plus the signing
 * outcome and request id, wrapped together with the API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    public class DatosParaCompletar
    {
        public bool FueExitosa { get; set; }

        public string Identificacion { get; set; }

        public string CertificadoDeFirma { get; set; }

        public int IdSolicitud { get; set; }

        public int CodigoDeError { get; set; }

        public string HashFirmado { get; set; }
    }

    public class DatosParaCompletarAutenticacionConApiKey
    {
        public string ApiKey { get; set; }

        public DatosParaCompletar DatosParaCompletarAutenticacion { get; set; }
    }
}
