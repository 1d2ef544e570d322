namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma
{
    /// <summary>
    /// Token variant of the request response. It carries no HashAFirmar and no expiration fields,
    /// so callers cannot expect a hash here.
    /// </summary>
    public class RespuestaAlSolicitarConToken
    {
        #region  "Propiedades"

        /// <summary>
        /// indica el tiempo maximo que se tiene de espera para concluir el proceso de firmado.
        /// </summary>
        public int TiempoMaximoDeFirma { get; set; }

        /// <summary>
        /// se guarda el id de solicitud.
        /// </summary>
        public int IdSolicitud { get; set; }

        /// <summary>
        /// indica si fue exitosa la firma.
        /// </summary>
        public bool FueExitosa { get; set; }
        #endregion
    }
}
