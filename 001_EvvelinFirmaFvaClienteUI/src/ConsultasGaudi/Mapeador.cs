using System;

namespace Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi
{
    /// <summary>
    /// Builds the query requests; the certificate check reads the session, so the card must have
    /// been read first.
    /// </summary>
    public static class Mapeador
    {
        private static readonly string elApiKey = "YOUR_API_KEY";

        public static DatosApiKey MapeeLosDatosApiKey()
        {
            return new DatosApiKey
            {
                ApiKey = elApiKey
            };
        }

        public static DatosParaValidarCertificadoConApiKey MapeeLosDatosParaValidarElCertificadoDeAutenticacion()
        {
            return new DatosParaValidarCertificadoConApiKey
            {
                ApiKey = elApiKey,
                DatosParaValidarCertificado = new DatosParaValidarCertificado
                {
                    CertificadoDeAutenticacion = Convert.ToBase64String(Sesion.Instancia.CertificadoDeAutenticacion.GetRawCertData())
                }
            };
        }
    }
}
