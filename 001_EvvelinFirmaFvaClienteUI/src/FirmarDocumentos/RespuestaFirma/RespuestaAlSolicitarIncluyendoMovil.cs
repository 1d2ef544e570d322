/*
 * Adds to RespuestaAlSolicitar a mobile-signing flag and a wait, in seconds, before the signature
 * is queried.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma
{
    public class RespuestaAlSolicitarIncluyendoMovil : RespuestaAlSolicitar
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
