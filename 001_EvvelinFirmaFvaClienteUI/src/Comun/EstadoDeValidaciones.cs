/*
 * Validation outcome; numbering starts at 1, so a default zero matches neither value.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum EstadoDeValidaciones
    {
        Correcto = 1,
        Fallido = 2
    }
}
