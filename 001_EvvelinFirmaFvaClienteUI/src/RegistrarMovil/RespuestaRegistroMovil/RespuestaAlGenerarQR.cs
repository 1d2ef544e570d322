namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    /// <summary>
    /// The QR code as a Base64 image, and how many seconds to wait before it is refreshed.
    /// </summary>
    public class RespuestaAlGenerarQR
    {
        public string CodigoQR { get; set; }

        public int TiempoDeRefrescamientoEnSegundos { get; set; }

        public bool FueExitosa { get; set; }
    }
}
