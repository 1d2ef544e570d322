/*
 * How the session connects: not at all, by card or by phone.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum ModoDeConexion
    {
        Ninguno,
        Tarjeta,
        Movil
    }
}
