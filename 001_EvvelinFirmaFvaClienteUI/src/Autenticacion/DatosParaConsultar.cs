namespace Evvelin.Firma.Fva.Cliente.UI.Autenticacion
{
    /// <summary>
    /// Request body for polling a pending login; the token is the one the request returned.
    /// </summary>
    public class DatosParaConsultar
    {
        public string Identificacion { get; set; }

        public string Token { get; set; }
    }

    /// <summary>
    /// Pairs the poll with the API key.
    /// </summary>
    public class DatosParaConsultarConApiKey
    {
        public DatosParaConsultar DatosParaConsultar { get; set; }

        public string ApiKey { get; set; }
    }
}
