/*
 * Request payloads for starting a signature: certificate, identity, the document as a string, an
 * integer file extension code and a document name. The token type adds Token by inheritance, and
 * the two ApiKey types nest a payload beside the key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos
{
    public class DatosParaSolicitar
    {
        public string CertificadoDeFirma { get; set; }
       
        public string Identificacion { get; set; }
        /// <summary>
        /// Held as a string, so any binary content must already be encoded as text before it is set
        /// here.
        /// </summary>
        public string Documento { get; set; }
        public int ExtensionArchivo { get; set; }
        public string NombreDocumento { get; set; }
    }

    public class DatosParaSolicitarConApiKey
    {
        public DatosParaSolicitar DatosParaSolicitar { get; set; }
        public string ApiKey { get; set; }
    }
    //Con Token
    public class DatosParaSolicitarConToken : DatosParaSolicitar
    {
        public string Token { get; set; }
    }

    public class DatosParaSolicitarConApiKeyYToken
    {
        public DatosParaSolicitarConToken DatosParaSolicitar { get; set; }
        public string ApiKey { get; set; }
    }
}
