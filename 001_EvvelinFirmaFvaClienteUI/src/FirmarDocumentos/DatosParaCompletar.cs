/*
 * Request payloads for completing a signature. DatosParaCompletar carries the signed hash,
 * certificate, identity, success flag, error code and request id. DatosParaCompletarCancelando
 * carries a token and error code in place of any signed data, and each ConApiKey wrapper nests one
 * of them next to an ApiKey string.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos
{
    public class DatosParaCompletar
    {
        public string Identificacion { get; set; }
        public string CertificadoDeFirma { get; set; }

        public bool FueExitosa { get; set; }

        public int CodigoDeError { get; set; }

        public string HashFirmado { get; set; }

        public int IdSolicitud { get; set; }
    }

    public class DatosParaCompletarLaFirmaConApiKey
    {
        public DatosParaCompletar DatosParaCompletarLaFirma { get; set; }
        public string ApiKey { get; set; }
    }

    public class DatosParaCompletarCancelando
    {
        public string Identificacion { get; set; }
      
        public int CodigoDeError { get; set; }

        public string Token { get; set; }

        public int IdSolicitud { get; set; }
    }

    public class DatosParaCompletarCancelandoConApiKey
    {
        public DatosParaCompletarCancelando DatosParaCompletarLaFirma { get; set; }
        public string ApiKey { get; set; }
    }
}
