namespace Evvelin.Firma.Fva.Cliente.UI.Autenticacion
{
    /// <summary>
    /// Request body for cancelling a pending login, identified by its token.
    /// </summary>
    public class DatosParaCancelar
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// Pairs the cancellation with the API key.
    /// </summary>
    public class DatosParaCancelarConApiKey
    {
        public DatosParaCancelar DatosParaCancelar { get; set; }

        public string ApiKey { get; set; }
    }
}
