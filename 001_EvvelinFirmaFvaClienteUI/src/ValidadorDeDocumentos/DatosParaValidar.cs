namespace Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos
{
    /// <summary>
    /// Datos que se envían para validar las firmas de un documento: el documento en Base 64 y los
    /// datos de quien consulta.
    /// </summary>
    public class DatosParaValidar
    {
        public string CertificadoDeFirma { get; set; }
        public string Identificacion { get; set; }
        public string Documento { get; set; }
    }

    public class DatosParaValidarConToken : DatosParaValidar
    {
        public string Token { get; set; }
    }

    public class DatosParaValidarConApiKey
    {
        public DatosParaValidar DatosParaValidar { get; set; }
        public string ApiKey { get; set; }
    }

    public class DatosParaValidarConApiKeyYToken
    {
        public DatosParaValidarConToken DatosParaValidar { get; set; }
        public string ApiKey { get; set; }
    }
}
