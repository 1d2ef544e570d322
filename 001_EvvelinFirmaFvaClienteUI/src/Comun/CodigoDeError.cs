/*
 * Error codes for a signing attempt: wrong PIN, blocked PIN or another signing problem.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum CodigoDeError
    {
        PinIncorrecto = 1,
        PinBloqueado = 2,
        ProblemasAlFirmar = 3
    }
}
