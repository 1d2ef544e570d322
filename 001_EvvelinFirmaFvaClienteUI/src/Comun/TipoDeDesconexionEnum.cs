/*
 * Causes of a disconnection: the user, a new start, inactivity or a lost connection.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum TipoDeDesconexionEnum
    {
        desconexionPorUsuario = 0,
        desconexionPorNuevoInicio = 1,
        desconexionPorInactividad = 2,
        desconexionPorPerdidaDeConexion = 3
    }
}
