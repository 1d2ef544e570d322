namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    /// <summary>
    /// The answer sent back to the hub with "FirmaRealizada": the code the user picked, the signed
    /// hashes (Base64) or the error code (0 is success), and the request it answers.
    /// </summary>
    public class ResultadoDeFirma
    {
        public string CodigoDeVerificacion { get; set; }

        public int CodigoDeError { get; set; }

        public string HashFirmadoDocumento { get; set; }

        public string HashFirmadoResumen { get; set; }

        public int IdDelaSolicitud { get; set; }
    }
}
