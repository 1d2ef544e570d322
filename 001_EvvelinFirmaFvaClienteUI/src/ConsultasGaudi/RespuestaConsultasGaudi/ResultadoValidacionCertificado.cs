namespace Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi
{
    /// <summary>
    /// FueExitosa tells whether the check ran; CodigoDeError tells its outcome.
    /// </summary>
    public class ResultadoValidacionCertificado
    {
        public bool FueExitosa { get; set; }

        public CodigoDeError CodigoDeError { get; set; }
    }
}
