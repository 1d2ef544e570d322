/*
 * Result of QR generation: the code, the seconds until a refresh, and success.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    public class RespuestaAlGenerarQR
    {
        public string CodigoQR { get; set; }

        public int TiempoDeRefrescamientoEnSegundos { get; set; }

        public bool FueExitosa { get; set; }
    }
}
