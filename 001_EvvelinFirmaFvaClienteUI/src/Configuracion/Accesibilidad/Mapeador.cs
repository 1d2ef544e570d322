/*
 * Each method wraps one request body in an envelope carrying the same API key, and fills the body
 * from Sesion.Instancia at the moment of the call; only the card's result and the accessibility
 * flag come from arguments. The request and the completion both send the signing certificate as
 * Base64 of its raw bytes, so the session must already hold that certificate. The update sends the
 * configuration token from the session, so it belongs after a completed authentication.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using static System.Convert;
using static Evvelin.Firma.Fva.Cliente.UI.Sesion;

namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad
{
    /// <summary>
    /// Builds the configuration requests from the session: the subscriber and signing certificate
    /// read from the card, and the configuration token once the authentication completed.
    /// </summary>
    public static class Mapeador
    {
        private static readonly string elApiKey = "YOUR_API_KEY";

        public static DatosParaSolicitarAutenticacionConApiKey MapeeLosDatosParaSolicitarLaAutenticacion()
        {
            // A null CertificadoDeFirma in the session makes GetRawCertData throw here, before
            // anything is sent.
            return new DatosParaSolicitarAutenticacionConApiKey
            {
                ApiKey = elApiKey,
                DatosParaSolicitarAutenticacion = new DatosParaSolicitar
                {
                    CertificadoDeFirma = ToBase64String(Instancia.CertificadoDeFirma.GetRawCertData()),
                    Identificacion = Instancia.IdentificacionDelSuscriptor
                }
            };
        }

        public static DatosParaCompletarAutenticacionConApiKey MapeeLosDatosParaCompletarLaAutenticacion(DatosParaCompletarFirma losDatos)
        {
            // The certificate and identification are read again from the session, so they must be
            // the same ones used for the request; IdSolicitud from the card's result ties the two
            // calls together.
            return new DatosParaCompletarAutenticacionConApiKey
            {
                ApiKey = elApiKey,
                DatosParaCompletarAutenticacion = new DatosParaCompletar
                {
                    CertificadoDeFirma = ToBase64String(Instancia.CertificadoDeFirma.GetRawCertData()),
                    Identificacion = Instancia.IdentificacionDelSuscriptor,
                    FueExitosa = losDatos.FueExitosa,
                    CodigoDeError = losDatos.CodigoDeError,
                    HashFirmado = losDatos.HashFirmado,
                    IdSolicitud = losDatos.IdSolicitud
                }
            };
        }

        public static DatosParaActualizarConApiKey MapeeLosDatosParaActualizarLaConfiguracion(bool laAccesibilidadActiva)
        {
            // IdSuscriptor takes the same value that the other bodies send as Identificacion.
            return new DatosParaActualizarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaActualizar = new DatosParaActualizar
                {
                    IdSuscriptor = Instancia.IdentificacionDelSuscriptor,
                    Token = Instancia.TokenAutenticacionConfiguracion,
                    AccesibilidadActiva = laAccesibilidadActiva
                }
            };
        }

        public static DatosParaConsultarConfiguracionConApiKey MapeeLosDatosParaConsultarLaConfiguracion()
        {
            // Only the subscriber is sent; reading the setting needs no token.
            return new DatosParaConsultarConfiguracionConApiKey
            {
                ApiKey = elApiKey,
                DatosParaConsultarConfiguracion = new DatosParaConsultarConfiguracion
                {
                    IdSuscriptor = Instancia.IdentificacionDelSuscriptor
                }
            };
        }
    }
}
