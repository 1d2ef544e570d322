/*
 * Pairs the token-bearing parameter request with an API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class DatosParaObtenerParametroConApiKeyYToken
    {
        public DatosParaObtenerParametroConToken DatosParaObtenerParametroConToken { get; set; }
        public string ApiKey { get; set; }
    }
}
