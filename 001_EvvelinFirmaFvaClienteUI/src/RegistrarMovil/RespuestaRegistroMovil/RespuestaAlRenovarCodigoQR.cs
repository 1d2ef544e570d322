/*
 * Result of QR renewal: success, the new code, and whether it was already validated.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    public class RespuestaAlRenovarCodigoQR
    {
        public bool FueExitosa { get; set; }

        public string CodigoQR { get; set; }

        public bool YaFueValidado { get; set; }
    }
}
