namespace Evvelin.Firma.Fva.Cliente.UI.ConsultaAccesibilidad
{
    /// <summary>
    /// Request body asking the service to send again the request pending for this subscriber.
    /// </summary>
    public class DatosParaConsultar
    {
        public string Identificacion { get; set; }
    }

    /// <summary>
    /// Pairs the query with the API key.
    /// </summary>
    public class DatosParaConsultarConApiKey
    {
        public DatosParaConsultar DatosParaConsultar { get; set; }

        public string ApiKey { get; set; }
    }
}
