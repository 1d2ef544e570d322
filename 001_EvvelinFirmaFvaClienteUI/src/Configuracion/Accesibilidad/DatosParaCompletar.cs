namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad
{
    /// <summary>
    /// Request body for completing the authentication; IdSolicitud ties it to the request that
    /// produced the hash.
    /// </summary>
    public class DatosParaCompletar
    {
        public bool FueExitosa { get; set; }

        public string Identificacion { get; set; }

        public string CertificadoDeFirma { get; set; }

        public int IdSolicitud { get; set; }

        public int CodigoDeError { get; set; }

        public string HashFirmado { get; set; }
    }

    /// <summary>
    /// Pairs the completion with the API key.
    /// </summary>
    public class DatosParaCompletarAutenticacionConApiKey
    {
        public string ApiKey { get; set; }

        public DatosParaCompletar DatosParaCompletarAutenticacion { get; set; }
    }
}
