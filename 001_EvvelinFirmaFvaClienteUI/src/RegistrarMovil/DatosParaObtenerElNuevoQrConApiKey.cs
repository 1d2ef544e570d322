/*
 * QR renewal request: the subscriber identification and derivation token, wrapped together with
 * the API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    public class DatosParaObtenerElNuevoQrConApiKey
    {
        public DatosParaRenovarCodigoQR DatosParaRenovarCodigoQR { get; set; }

        public string ApiKey { get; set; }
    }

    public class DatosParaRenovarCodigoQR
    {
        public string Identificacion { get; set; }

        public string Token { get; set; }
    }
}
