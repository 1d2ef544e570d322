/*
 * Builds the request objects that Coordinador sends. It reads the subscriber's identification,
 * signing certificate and token from the Sesion singleton at call time, so each request reflects
 * the session as it is at that moment. Every request is wrapped with the same API key.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos
{
    /// <summary>
    /// Arma las solicitudes al servicio de validación con los datos de la sesión. Las variantes
    /// ConToken envían el certificado vacío y el token de la sesión.
    /// </summary>
    public sealed class Mapeador
    {
        /// <summary>
        /// Shared by all four mappers; each one copies it into the ApiKey field of the wrapper it
        /// returns.
        /// </summary>
        private static readonly string elApiKey = "YOUR_API_KEY";

        public static DatosParaObtenerParametroConApiKey MapeeLosDatosParaObtenerElParametro()
        {
            // GetRawCertData gives the certificate's raw bytes, which are sent as base64. This
            // path needs Sesion.Instancia.CertificadoDeFirma to be set, while the token variants
            // never read it.
            return new DatosParaObtenerParametroConApiKey
            {
                ApiKey = elApiKey,
                DatosParaObtenerParametro = new DatosParaObtenerParametro
                {
                    CertificadoDeFirma = Convert.ToBase64String(Sesion.Instancia.CertificadoDeFirma.GetRawCertData()),
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor
                }
            };
        }

        public static DatosParaObtenerParametroConApiKeyYToken MapeeLosDatosParaObtenerElParametroConToken()
        {
            return new DatosParaObtenerParametroConApiKeyYToken
            {
                ApiKey = elApiKey,
                DatosParaObtenerParametroConToken = new DatosParaObtenerParametroConToken
                {
                    CertificadoDeFirma = string.Empty,
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor,
                    Token = Sesion.Instancia.TokenAutenticacion
                }
            };
        }

        /// <summary>
        /// Reads the whole file into memory before encoding, and base64 adds about a third to its
        /// size. For example, a 3 MB file becomes about 4 MB of text in the request.
        /// </summary>
        public static DatosParaValidarConApiKey MapeeLosDatosParaValidar(string laRutaDelArchivo)
        {
            return new DatosParaValidarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaValidar = new DatosParaValidar
                {
                    CertificadoDeFirma = Convert.ToBase64String(Sesion.Instancia.CertificadoDeFirma.GetRawCertData()),
                    Documento = ObtengaElDocumento(laRutaDelArchivo),
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor
                }
            };
        }

        /// <summary>
        /// Builds the same document data as MapeeLosDatosParaValidar, but sends the session token
        /// in place of the certificate.
        /// </summary>
        public static DatosParaValidarConApiKeyYToken MapeeLosDatosParaValidarConToken(string laRutaDelArchivo)
        {
            return new DatosParaValidarConApiKeyYToken
            {
                ApiKey = elApiKey,
                DatosParaValidar = new DatosParaValidarConToken
                {
                    CertificadoDeFirma = string.Empty,
                    Documento = ObtengaElDocumento(laRutaDelArchivo),
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor,
                    Token = Sesion.Instancia.TokenAutenticacion
                }
            };
        }

        /// <summary>
        /// File.ReadAllBytes throws when the path is missing or unreadable. Nothing here or in
        /// Coordinador catches that exception, so it reaches Coordinador's caller.
        /// </summary>
        private static string ObtengaElDocumento(string laRutaDelArchivo)
        {
            return Convert.ToBase64String(System.IO.File.ReadAllBytes(laRutaDelArchivo));
        }
    }
}
