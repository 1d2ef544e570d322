/*
 * Pairs the configuration query data with the API key sent alongside it.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class DatosParaConsultarConfiguracionConApiKey
    {
        public string ApiKey { get; set; }
        public DatosParaConsultarConfiguracion DatosParaConsultarConfiguracion { get; set; }
    }
}
