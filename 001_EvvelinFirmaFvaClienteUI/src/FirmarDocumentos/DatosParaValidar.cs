/*
 * Payloads for asking about a document before signing: certificate, identity and the document as a
 * string. The token type adds Token by inheritance, while the two ApiKey types hold a payload in a
 * property next to the key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos
{
    public class DatosParaValidar
    {
        public string CertificadoDeFirma { get; set; }
        public string Identificacion { get; set; }
        public string Documento { get; set; }
    }

    public class DatosParaValidarConToken : DatosParaValidar
    {
        public string Token { get; set; }
    }

    public class DatosParaValidarConApiKey
    {
        public DatosParaValidar DatosParaValidar { get; set; }
        public string ApiKey { get; set; }
    }

    public class DatosParaValidarConApiKeyYToken
    {
        public DatosParaValidarConToken DatosParaValidar { get; set; }
        public string ApiKey { get; set; }
    }
}
