/*
 * Reply to the card-authentication request: the id the completion sends back and the hash the card
 * signs.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Respuesta
{
    public class RespuestaAlSolicitar
    {
        public int IdSolicitud { get; set; }

        public int TiempoMaximoDeFirma { get; set; }

        public bool FueExitosa { get; set; }

        public string HashAFirmar { get; set; }
    }
}
