namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    /// <summary>
    /// A request the hub pushes with "Firme": an authentication or a signature, the three codes
    /// the user picks from, the hashes to sign, the entity asking and the time to answer.
    /// </summary>
    public class SolicitudDeFirma
    {
        public int IdDeLaSolicitud { get; set; }

        public TipoDeFirma TipoDeFirma { get; set; }

        public string HashAFirmarDocumento { get; set; }

        public string HashAFirmarResumen { get; set; }

        public string Codigo1 { get; set; }

        public string Codigo2 { get; set; }

        public string Codigo3 { get; set; }

        public int TimeoutEnSegundos { get; set; }

        public string RazonSocial { get; set; }

        public string IdentidadDeMarca { get; set; }

        /// <summary>
        /// The entity's logo, Base64.
        /// </summary>
        public string LogoDeLaEntidad { get; set; }

        public bool DebeInformarVencimiento { get; set; }

        public string TextoVencimiento { get; set; }

        public bool UtilizaMotorDeRiesgos { get; set; }

        public ResultadoValidacionMotor ResultadoValidacionMotor { get; set; }
    }

    /// <summary>
    /// What the risk engine found about the place the request came from.
    /// </summary>
    public class ResultadoValidacionMotor
    {
        public bool NegocioConocido { get; set; }

        public bool DispositivoSeguro { get; set; }

        public string Dispositivo { get; set; }

        public string SistemaOperativo { get; set; }

        public string Navegador { get; set; }
    }
}
