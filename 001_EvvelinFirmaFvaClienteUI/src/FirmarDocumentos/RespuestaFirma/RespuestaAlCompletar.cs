namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma
{
    /// <summary>
    /// Base service response when completing a signature.
    /// </summary>
    public class RespuestaAlCompletar
    {
        #region  "Propiedades"

        /// <summary>
        /// indica si fue exitosa la firma.
        /// </summary>
        public bool FueExitosa { get; set; }

        #endregion

    }
}
