/*
 * Reasons a signing request was refused; the first four take 0 to 3, the last 14.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum MotivoDeRechazo
    {
        SinErrores,

        ProblemasAlFirmar,

        RechazoDelSuscriptor,

        TimeOutDeLaSolicitud,

        SuscriptorBloqueoElPin = 14,
    }
}
