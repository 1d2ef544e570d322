/*
 * Payload for obtaining the QR code: signing outcome, signed hash, token and identification, with
 * no request id, wrapped with the API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    public class DatosParaGenerar
    {
        public bool FueExitosa { get; set; }

        public int CodigoDeError { get; set; }

        public string HashFirmado { get; set; }

        public string Token { get; set; }

        public string Identificacion { get; set; }
    }

    public class DatosParaGenerarConApiKey
    {
        public DatosParaGenerar DatosParaGenerar { get; set; }

        public string ApiKey { get; set; }
    }
}
