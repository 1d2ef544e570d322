/*
 * Two-value tracking switch; zero names no member, so an unset field matches neither.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum EstadoDeSeguimiento
    {
        Inactivo = 1,
        Activo = 2
    }
}
