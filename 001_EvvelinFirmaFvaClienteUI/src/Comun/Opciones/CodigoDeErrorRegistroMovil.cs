/*
 * Result codes for mobile registration, covering success, refusal, a blocked PIN, timeout, signing
 * failure and failure to complete.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones
{
    public enum CodigoDeErrorRegistroMovil
    {
        SinErrores = 1,
        RechazadaEnElCliente = 2,
        PinBloqueadoEnElCliente = 3,
        TiempoDeFirmaExpiradoEnElCliente = 4,
        ProblemasAlFirmarEnElCliente = 5,
        FalloAlCompletar = 6,
        Canceladaporelprocesodecancelación = 6
    }
}
