/*
 * Result of the signature request: maximum signing time, hash to sign, a new token and success
 * flag.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    public class RespuestaAlSolicitarFirma
    {
        public int TiempoMaximoDeFirma { get; set; }

        public string HashAFirmar { get; set; }

        public string NuevoToken { get; set; }

        public bool FueExitosa { get; set; }
    }
}
