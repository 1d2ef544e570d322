namespace Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi
{
    /// <summary>
    /// Request body for checking the authentication certificate; the certificate is sent
    /// base64-encoded.
    /// </summary>
    public class DatosParaValidarCertificado
    {
        public string CertificadoDeAutenticacion { get; set; }
    }

    /// <summary>
    /// Pairs the certificate check with the API key.
    /// </summary>
    public class DatosParaValidarCertificadoConApiKey
    {
        public DatosParaValidarCertificado DatosParaValidarCertificado { get; set; }

        public string ApiKey { get; set; }
    }
}
