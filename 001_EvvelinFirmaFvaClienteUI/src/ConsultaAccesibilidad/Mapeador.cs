namespace Evvelin.Firma.Fva.Cliente.UI.ConsultaAccesibilidad
{
    /// <summary>
    /// Builds the query for the pending request of the session's subscriber.
    /// </summary>
    public static class Mapeador
    {
        private static readonly string elApiKey = "YOUR_API_KEY";

        public static DatosParaConsultarConApiKey MapeeLosDatosParaConsultar()
        {
            return new DatosParaConsultarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaConsultar = new DatosParaConsultar
                {
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor
                }
            };
        }
    }
}
