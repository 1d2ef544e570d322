namespace Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion
{
    /// <summary>
    /// Reply of the document validation service.
    /// </summary>
    public class Respuesta
    {
        public bool FueExitosa { get; set; }
    }
}
