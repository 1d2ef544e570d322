/*
 * PKCS#11 operation outcome: no error, wrong PIN, blocked PIN or an unhandled error.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Interops.PKCS_11
{
    public enum CodigoDeError
    {
        SinErrores = 0,
        PinIncorrecto = 1,
        PinBloqueado = 2,
        NoControlada = 3
    }
}
