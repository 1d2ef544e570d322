/*
 * Request shapes for the validation service, all filled by Mapeador. They are the base data, a
 * variant that adds the session token, and two wrappers that pair either one with the API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos
{
    /// <summary>
    /// The document to check, base64-encoded, with the identity of who asks.
    /// </summary>
    public class DatosParaValidar
    {
        public string CertificadoDeFirma { get; set; }
        public string Identificacion { get; set; }
        /// <summary>
        /// Base64 text of the whole file's bytes, as ObtengaElDocumento builds it.
        /// </summary>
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
