/*
 * Token and subscriber identification used to list devices, plus the wrapper that adds the API
 * key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    public class DatosParaListar
    {
        public string Token { get; set; }

        public string Identificacion { get; set; }
    }

    public class DatosParaListarConApiKey
    {
        public DatosParaListar DatosParaListar { get; set; }

        public string ApiKey { get; set; }
    }
}
