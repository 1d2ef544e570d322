/*
 * Result of a signature query: completed with no error on the client or the phone, completed with
 * an error code, or not completed.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones
{
    public enum ResultadoConsultaFirma
    {
        CompletadaSinErroresEnElCliente = 0,
        CompletadaSinErroresEnElMovil = 1,
        CompletadaConCodigoDeError = 2,
        NoCompletada = 3,
    }
}
