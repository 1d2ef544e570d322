namespace Evvelin.Firma.Fva.Cliente.UI.Autenticacion
{
    /// <summary>
    /// Request body for starting a mobile login: only the identification typed by the user.
    /// </summary>
    public class DatosParaSolicitar
    {
        public string Identificacion { get; set; }
    }

    /// <summary>
    /// Pairs the login request with the API key.
    /// </summary>
    public class DatosParaSolicitarAutenticacionConApiKey
    {
        public DatosParaSolicitar DatosParaSolicitarAutenticacion { get; set; }

        public string ApiKey { get; set; }
    }
}
