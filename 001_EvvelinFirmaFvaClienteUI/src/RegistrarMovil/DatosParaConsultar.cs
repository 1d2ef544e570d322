/*
 * Query for one device's details: its id plus the derivation token and subscriber identification,
 * paired with the API key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    public class DatosParaConsultar
    {
        public int IdDispositivoMovil { get; set; }

        public string Token { get; set; }

        public string Identificacion { get; set; }
    }

    public class DatosParaConsultarConApiKey
    {
        public DatosParaConsultar DatosParaConsultar { get; set; }

        public string ApiKey { get; set; }
    }
}
