using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Autenticacion.RespuestaAutenticacion
{
    /// <summary>
    /// Reply to a login request: the code and summary shown to the user, the countdowns in
    /// seconds, and the token the poll is made with.
    /// </summary>
    public class ResultadoAlSolicitarAutenticacionAgenteGaudi
    {
        public bool FueExitosaLaSolicitud { get; set; }

        public bool DebeMostrarElError { get; set; }

        public string DescripcionDelError { get; set; }

        public string CodigoDeVerificacion { get; set; }

        public string ResumenDelDocumento { get; set; }

        public int TiempoMaximoDeFirmaEnSegundos { get; set; }

        public int TiempoDeEsperaParaConsultarLaFirmaEnSegundos { get; set; }

        public string Token { get; set; }

        public DateTime FechaExpiracionDelToken { get; set; }
    }
}
