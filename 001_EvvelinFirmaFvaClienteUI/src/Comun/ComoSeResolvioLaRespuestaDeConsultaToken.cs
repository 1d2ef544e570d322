namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    /// <summary>
    /// ResultadoConsulta of a signing request queried by id (ConsulteSiLaSolicitudSeCompleto[ConToken]).
    /// </summary>
    public enum ComoSeResolvioLaRespuestaDeConsultaToken
    {
        Firmado = 1,
        NoSeFirmo0Rechazado1SeAgotoElTimeOut = 2,
        EnProceso = 3
    }
}
