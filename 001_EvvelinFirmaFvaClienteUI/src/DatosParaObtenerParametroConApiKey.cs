/*
 * Pairs the parameter request data with an API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class DatosParaObtenerParametroConApiKey
    {
        public DatosParaObtenerParametro DatosParaObtenerParametro { get; set; }
        public string ApiKey { get; set; }
    }
}
