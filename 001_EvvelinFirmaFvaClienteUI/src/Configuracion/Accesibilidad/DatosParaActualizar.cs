namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad
{
    /// <summary>
    /// Request body for saving the accessibility setting; it needs the token from a completed
    /// authentication.
    /// </summary>
    public class DatosParaActualizar
    {
        public string IdSuscriptor { get; set; }

        public string Token { get; set; }

        public bool AccesibilidadActiva { get; set; }
    }

    /// <summary>
    /// Pairs the update with the API key.
    /// </summary>
    public class DatosParaActualizarConApiKey
    {
        public DatosParaActualizar DatosParaActualizar { get; set; }

        public string ApiKey { get; set; }
    }
}
