/*
 * Request data carrying only the subscriber identifier for a configuration query.
 */
namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class DatosParaConsultarConfiguracion
    {
        public string IdSuscriptor { get; set; }
    }
}
