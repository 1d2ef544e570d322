namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma
{
    /// <summary>
    /// Response to a status query. FueExitosa describes the service call itself, while
    /// ResultadoConsulta holds the state of the signature.
    /// </summary>
    public class RespuestaAlConsultar
    {
        #region "Propiedades"
        
        /// <summary>
        /// Indica si la operación del Web Service fue exitosa o no
        /// </summary>
        public bool FueExitosa { get; set; }

        /// <summary>
        /// Indica en que estado quedó la firma (si se completó o no)
        /// </summary>
        public int ResultadoConsulta { get; set; }

        /// <summary>
        /// Referencia de cual fue el mensaje de error generado en caso de haber fallado
        /// </summary>
        public string MensajeDeError { get; set; }

        /// <summary>
        /// Representación en Base 64 del documento firmado
        /// </summary>
        public string DocumentoFirmado { get; set; }
        #endregion
    }
}
