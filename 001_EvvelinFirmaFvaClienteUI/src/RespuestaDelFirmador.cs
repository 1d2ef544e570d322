using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// Answer of FirmadorDigital for a signature request: both signed hashes, or the error and,
    /// for a wrong PIN, the attempts left.
    /// </summary>
    public class RespuestaDelFirmador
    {
        public byte[] HashFirmadoDocumento { get; set; }

        public byte[] HashFirmadoResumen { get; set; }

        public CodigoDeError CodigoDeError { get; set; }

        public int? CantidadDeIntentosRestantes { get; set; }
    }

    /// <summary>
    /// Answer of FirmadorDigital for one hash: the signed hash, or the error and, for a wrong PIN,
    /// the attempts left.
    /// </summary>
    public class RespuestaDeLaFirma
    {
        public byte[] HashFirmado { get; set; }

        public CodigoDeError CodigoDeError { get; set; }

        public int? CantidadDeIntentosRestantes { get; set; }
    }
}
