/*
 * Adds a DocumentoFirmado string to the completion success flag.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma
{
    public class RespuestaAlCompletarSinGuardar : RespuestaAlCompletar
    {
        #region  "Propiedades"


        public string DocumentoFirmado { get; set; }
        #endregion
    }
}
