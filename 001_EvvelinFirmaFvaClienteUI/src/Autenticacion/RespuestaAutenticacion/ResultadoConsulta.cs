namespace Evvelin.Firma.Fva.Cliente.UI.Autenticacion.RespuestaAutenticacion
{
    /// <summary>
    /// Reply to a poll. SeRealizo false means the phone has not answered yet; once it has,
    /// FueExitosa tells whether the login was approved.
    /// </summary>
    public class ResultadoConsulta
    {
        public bool SeRealizo { get; set; }

        public bool FueExitosa { get; set; }

        public string TokenDeAutenticacion { get; set; }

        public string Identificacion { get; set; }

        public string NombreCompleto { get; set; }

        public bool DebeMostrarElError { get; set; }

        public string DescripcionDelError { get; set; }
    }
}
