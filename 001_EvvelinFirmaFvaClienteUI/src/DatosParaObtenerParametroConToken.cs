/*
 * Parameter request data extended with a token, inheriting certificate and identification.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class DatosParaObtenerParametroConToken : DatosParaObtenerParametro
    {
        public string Token { get; set; }
    }
}
