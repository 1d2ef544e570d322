namespace Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi
{
    /// <summary>
    /// Request body of the queries that need nothing but the API key (year, certificates to
    /// install).
    /// </summary>
    public class DatosApiKey
    {
        public string ApiKey { get; set; }
    }
}
