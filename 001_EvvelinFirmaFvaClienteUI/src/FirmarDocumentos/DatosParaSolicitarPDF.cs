/*
 * Extends the signature request payload with Razon, the one field that sets PDF requests apart.
 * Token and ApiKey variants follow the same pattern as the general request types: inherit to add
 * Token, wrap to add ApiKey.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos
{
    public class DatosParaSolicitarPDF : DatosParaSolicitar
    {
        public string Razon { get; set; }
    }

    public class DatosParaSolicitarPDFConApiKey
    {
        public DatosParaSolicitarPDF DatosParaSolicitarPDF { get; set; }
        public string ApiKey { get; set; }
    }

    public class DatosParaSolicitarPDFConToken : DatosParaSolicitarPDF
    {
        public string Token { get; set; }
    }

    public class DatosParaSolicitarPDFConApiKeyYToken
    {
        public DatosParaSolicitarPDFConToken DatosParaSolicitarPDF { get; set; }
        public string ApiKey { get; set; }
    }
}
