namespace Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi
{
    /// <summary>
    /// The current year as the service's clock gives it.
    /// </summary>
    public class ResultadoConsulta
    {
        public bool FueExitoso { get; set; }

        public int Anio { get; set; }
    }
}
