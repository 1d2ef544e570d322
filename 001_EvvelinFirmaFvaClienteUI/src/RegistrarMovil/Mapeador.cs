/*
 * Builds every request payload the registration flow sends, each as an inner body wrapped with the
 * same elApiKey. No state passes between the methods. Each one reads the current Sesion.Instancia
 * at call time, so any change to the session between calls shows up in the next payload.
 * Certificates travel as Base64 of their raw encoded bytes, and fields taken from an argument are
 * copied without any checks.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using static System.Convert;
using static Evvelin.Firma.Fva.Cliente.UI.Sesion;

namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil
{
    public static class Mapeador
    {
        /// <summary>
        /// The same value goes into the ApiKey of every payload built below.
        /// </summary>
        private static readonly string elApiKey = "YOUR_API_KEY";

        public static DatosParaSolicitarAutenticacionConApiKey MapeeLosDatosParaSolicitarLaAutenticacion()
        {
            // GetRawCertData gives the certificate's DER-encoded bytes; a null CertificadoDeFirma
            // throws NullReferenceException here, before any wrapper is returned.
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
            // FueExitosa, CodigoDeError, HashFirmado and IdSolicitud are copied as given, so a
            // failed signature is reported through the same payload as a successful one.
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

        /// <summary>
        /// Uses TokenAutenticacionDerivacion, so authentication must have completed first.
        /// </summary>
        public static DatosParaListarConApiKey MapeeLosDatosParaListarLosDispositivos()
        {
            // A null token is copied as null; nothing here compares it with
            // FechaExpiracionTokenDerivacion.
            return new DatosParaListarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaListar = new DatosParaListar
                {
                    Token = Instancia.TokenAutenticacionDerivacion,
                    Identificacion = Instancia.IdentificacionDelSuscriptor
                }
            };
        }

        public static DatosParaConsultarConApiKey MapeeLosDatosParaMostrarElPdf(int elIdDispositivoMovil)
        {
            // elIdDispositivoMovil is copied without a range check, next to the same token and
            // identification the listing sends.
            return new DatosParaConsultarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaConsultar = new DatosParaConsultar
                {
                    IdDispositivoMovil = elIdDispositivoMovil,
                    Token = Instancia.TokenAutenticacionDerivacion,
                    Identificacion = Instancia.IdentificacionDelSuscriptor
                }
            };
        }

        /// <summary>
        /// Combines the certificate with the current derivation token, so both must already be in the
        /// session.
        /// </summary>
        public static DatosParaSolicitarFirmaConApiKey MapeeLosDatosParaSolicitarLaFirma()
        {
            // Only this mapper and the two authentication mappers encode the certificate; the rest
            // send just identification and token.
            return new DatosParaSolicitarFirmaConApiKey
            {
                ApiKey = elApiKey,
                DatosParaSolicitar = new DatosParaSolicitarFirma
                {
                    CertificadoDeFirma = ToBase64String(Instancia.CertificadoDeFirma.GetRawCertData()),
                    Identificacion = Instancia.IdentificacionDelSuscriptor,
                    Token = Instancia.TokenAutenticacionDerivacion
                }
            };
        }

        public static DatosParaGenerarConApiKey MapeeLosDatosParaGenerar(DatosParaCompletarFirmaSinIdSolicitud losDatos)
        {
            // Carries the same outcome fields as the authentication completion, but without
            // IdSolicitud or the certificate; the derivation token is sent in their place.
            return new DatosParaGenerarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaGenerar = new DatosParaGenerar
                {
                    FueExitosa = losDatos.FueExitosa,
                    CodigoDeError = losDatos.CodigoDeError,
                    HashFirmado = losDatos.HashFirmado,
                    Identificacion = Instancia.IdentificacionDelSuscriptor,
                    Token = Instancia.TokenAutenticacionDerivacion
                }
            };
        }

        public static DatosParaObtenerElNuevoQrConApiKey MapeeLosDatosParaObtenerElNuevoQr()
        {
            // Uses no argument data: only the identification and token from the session.
            return new DatosParaObtenerElNuevoQrConApiKey
            {
                ApiKey = elApiKey,
                DatosParaRenovarCodigoQR = new DatosParaRenovarCodigoQR
                {
                    Identificacion = Instancia.IdentificacionDelSuscriptor,
                    Token = Instancia.TokenAutenticacionDerivacion
                }
            };
        }
    }
}
