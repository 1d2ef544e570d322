namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma
{
    /// <summary>
    /// Response to a signing request. HashAFirmar is what gets signed on the card, and IdSolicitud
    /// links the later completion and status calls.
    /// </summary>
    public class RespuestaAlSolicitar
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
        /// Representacion en base 64 del hash a firmar.
        /// </summary>
        public string HashAFirmar { get; set; }

        /// <summary>
        /// indica si fue exitosa la firma.
        /// </summary>
        public bool FueExitosa { get; set; }

        /// <summary>
        ///  indica si es necesario informar al usuario sobre el vencimiento del certificado
        /// </summary>
        public bool DebeInformarVencimiento { get; set; }

        /// <summary>
        /// indica el texto que se le va a informar al usuario del cliente sobre el vencimiento de su certificado,
        /// </summary>
        public string TextoVencimiento { get; set; }
        #endregion
    }
}
