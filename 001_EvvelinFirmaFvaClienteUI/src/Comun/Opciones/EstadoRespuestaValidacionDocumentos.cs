/*
 * Document validation verdict, ordered so a higher number is a better result.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones
{
    public enum EstadoRespuestaValidacionDocumentos
    {
        NoValido = 0,
        ValidoConAdvertencia = 1,
        Valido = 2
    }
}
