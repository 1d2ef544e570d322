/*
 * Connection states; Conectando is zero, so it is the default of an unset field.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum EstadoDeConexion
    {
        Conectando = 0,
        Conectado = 1,
        Reconectando = 2,
        Desconectado = 3,
    }
}
