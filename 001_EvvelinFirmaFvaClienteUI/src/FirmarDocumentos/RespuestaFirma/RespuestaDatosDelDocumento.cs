/*
 * Document details as reported back: format and size as text, success and PDF flags, a
 * failed-validation flag with message, and numeric signature and format types.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.RespuestaFirma
{
    public class RespuestaDatosDelDocumento
    {
        public string Formato { get; set; }

        public string Tamano { get; set; }

        public bool FueExitosa { get; set; }

        public bool SiEsPdf { get; set; }

        public bool ExisteUnValidacionFallida { get; set; }

        public string MensajeValidacionFallida { get; set; }

        public int TipoDeFirma { get; set; }

        public int TipoDeFormato { get; set; }
    }
}
