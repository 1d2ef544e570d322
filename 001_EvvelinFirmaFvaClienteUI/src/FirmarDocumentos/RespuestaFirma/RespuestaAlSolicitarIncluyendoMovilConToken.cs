/*
 * Same two additions on RespuestaAlSolicitarConToken, which lacks the hash to sign and the
 * expiry-notice fields.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma
{
    public class RespuestaAlSolicitarIncluyendoMovilConToken : RespuestaAlSolicitarConToken
    {
        #region  "Propiedades"

        /// <summary>
        /// indica si posee firma movil
        /// </summary>
        public bool TieneFirmaMovil { get; set; }

        public int TiempoDeEsperaParaConsultarLaFirmaEnSegundos { get; set; }

        #endregion
    }
}
