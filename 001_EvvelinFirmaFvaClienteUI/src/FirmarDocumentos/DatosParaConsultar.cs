/*
 * Request payloads for checking whether a signing request finished, keyed by IdSolicitud. The
 * token type inherits all three fields and adds Token, while each ConApiKey wrapper holds a
 * payload in a property next to the key rather than inheriting from it.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos
{
    public class DatosParaConsultar
    {
        public int IdSolicitud { get; set; }
        public string Identificacion { get; set; }
        public string CertificadoDeFirma { get; set; }
    }

    public class DatosParaConsultarConToken : DatosParaConsultar
    {
        public string Token { get; set; }
    }

    public class DatosParaConsultarConApiKey
    {
        public DatosParaConsultar DatosParaConsultar { get; set; }
        public string ApiKey { get; set; }
    }

    public class DatosParaConsultarConApiKeyYToken
    {
        public DatosParaConsultarConToken DatosParaConsultar { get; set; }
        public string ApiKey { get; set; }
    }
}
