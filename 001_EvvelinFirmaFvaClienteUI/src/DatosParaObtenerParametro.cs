/*
 * Request data pairing a signing certificate string with an identification value.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class DatosParaObtenerParametro
    {
        public string CertificadoDeFirma { get; set; }
        public string Identificacion { get; set; }
    }
}
