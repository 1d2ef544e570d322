/*
 * Which operation is chosen; Ninguna is zero, which is the default value.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones
{
    public enum Opcion
    {
        Ninguna = 0,
        Validacion = 1,
        Firma = 2
    }
}
