/*
 * Builds the request payloads for the signing web service. Each method pairs the shared API key
 * with data read from the Sesion.Instancia singleton. That data is the subscriber's identification
 * plus one of two things: the signing certificate as Base64 of its raw bytes, or, in the methods
 * ending in ConToken, the session's authentication token with no certificate bytes. Methods that
 * take a path read the whole file and send it as Base64. Nothing is cached, so every call reads
 * the session afresh, and the non-token methods need Sesion.Instancia.CertificadoDeFirma to be
 * set.
 */
using System;
using Evvelin.Firma.Fva.Cliente.UI;

namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos
{
    public sealed class Mapeador
    {
        /// <summary>
        /// Single key sent with every request built here.
        /// </summary>
        private static readonly string elApiKey = "YOUR_API_KEY";

        /// <summary>
        /// Parameter request: only certificate and identification, no document.
        /// </summary>
        public static DatosParaObtenerParametroConApiKey MapeeLosDatosParaObtenerElParametro()
        {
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

        /// <summary>
        /// CertificadoDeFirma is sent as an empty string, so the session's certificate is not
        /// touched here; the token goes instead.
        /// </summary>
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
        /// Validation payload: the file at laRutaDelArchivo travels as Base64 alongside the
        /// certificate and identification.
        /// </summary>
        public static DatosParaValidarConApiKey MapeeLosDatosParaValidar(string laRutaDelArchivo)
        {
            string elDocumento = ObtengaElDocumento(laRutaDelArchivo);

            return new DatosParaValidarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaValidar = new DatosParaValidar()
                {
                    CertificadoDeFirma = Convert.ToBase64String(Sesion.Instancia.CertificadoDeFirma.GetRawCertData()),
                    Documento = elDocumento,
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor
                }
            };
        }

        /// <summary>
        /// Same validation payload, with the token in place of certificate bytes.
        /// </summary>
        public static DatosParaValidarConApiKeyYToken MapeeLosDatosParaValidarConToken(string laRutaDelArchivo)
        {
            string elDocumento = ObtengaElDocumento(laRutaDelArchivo);

            return new DatosParaValidarConApiKeyYToken { ApiKey = elApiKey, DatosParaValidar = new DatosParaValidarConToken() { CertificadoDeFirma = string.Empty, Documento = elDocumento, Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor, Token = Sesion.Instancia.TokenAutenticacion } };
        }

        /// <summary>
        /// Request to start signing. laExtensionDelArchivo and elNombreDelDocumento are passed
        /// through unchecked.
        /// </summary>
        public static DatosParaSolicitarConApiKey MapeeLosDatosParaSolicitarLaFirma(string laRutaDelArchivo, int laExtensionDelArchivo, string elNombreDelDocumento)
        {
            string elDocumento = ObtengaElDocumento(laRutaDelArchivo);

            return new DatosParaSolicitarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaSolicitar = new DatosParaSolicitar()
                {
                    CertificadoDeFirma = Convert.ToBase64String(Sesion.Instancia.CertificadoDeFirma.GetRawCertData()),
                    Documento = elDocumento,
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor,
                    ExtensionArchivo = laExtensionDelArchivo,
                    NombreDocumento = elNombreDelDocumento
                }
            };
        }

        public static DatosParaSolicitarConApiKeyYToken MapeeLosDatosParaSolicitarLaFirmaConToken(string laRutaDelArchivo, int laExtensionDelArchivo, string elNombreDelDocumento)
        {
            string elDocumento = ObtengaElDocumento(laRutaDelArchivo);

            return new DatosParaSolicitarConApiKeyYToken
            {
                ApiKey = elApiKey,
                DatosParaSolicitar = new DatosParaSolicitarConToken() { CertificadoDeFirma = string.Empty, Documento = elDocumento, Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor, ExtensionArchivo = laExtensionDelArchivo, NombreDocumento = elNombreDelDocumento, Token = Sesion.Instancia.TokenAutenticacion }
            };
        }

        /// <summary>
        /// PDF variant of the signing request: adds laRazon to the general request's fields.
        /// </summary>
        public static DatosParaSolicitarPDFConApiKey MapeeLosDatosParaSolicitarLaFirmaPDF(string laRutaDelArchivo, int laExtensionDelArchivo, string laRazon, string elNombreDelDocumento)
        {
            string elDocumento = ObtengaElDocumento(laRutaDelArchivo);

            return new DatosParaSolicitarPDFConApiKey
            {
                ApiKey = elApiKey,
                DatosParaSolicitarPDF = new DatosParaSolicitarPDF
                {
                    CertificadoDeFirma = Convert.ToBase64String(
                                             Sesion.Instancia.CertificadoDeFirma.GetRawCertData()),
                    Documento = elDocumento,
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor,
                    ExtensionArchivo = laExtensionDelArchivo,
                    Razon = laRazon, NombreDocumento = elNombreDelDocumento
                }
            };
        }

        public static DatosParaSolicitarPDFConApiKeyYToken MapeeLosDatosParaSolicitarLaFirmaPDFConToken(string laRutaDelArchivo, int laExtensionDelArchivo, string laRazon, string elNombreDelDocumento)
        {
            string elDocumento = ObtengaElDocumento(laRutaDelArchivo);

            return new DatosParaSolicitarPDFConApiKeyYToken
            {
                ApiKey = elApiKey, DatosParaSolicitarPDF = new DatosParaSolicitarPDFConToken
                {
                    CertificadoDeFirma = string.Empty,
                    Documento = elDocumento,
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor,
                    ExtensionArchivo = laExtensionDelArchivo,
                    Razon = laRazon, NombreDocumento = elNombreDelDocumento,
                    Token = Sesion.Instancia.TokenAutenticacion
                }
            };
        }

        /// <summary>
        /// Copies the local signing outcome (success flag, error code, signed hash and request id)
        /// from losDatos, and adds certificate and identification.
        /// </summary>
        public static DatosParaCompletarLaFirmaConApiKey MapeeLosDatosParaCompletarLaFirma(Comun.Opciones.DatosParaCompletarFirma losDatos)
        {
            return new DatosParaCompletarLaFirmaConApiKey
            {
                ApiKey = elApiKey, DatosParaCompletarLaFirma = new DatosParaCompletar()
                {
                    CertificadoDeFirma = Convert.ToBase64String(Sesion.Instancia.CertificadoDeFirma.GetRawCertData()),
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor,
                    CodigoDeError = losDatos.CodigoDeError,
                    FueExitosa = losDatos.FueExitosa,
                    HashFirmado = losDatos.HashFirmado,
                    IdSolicitud = losDatos.IdSolicitud
                }
            };
        }

        /// <summary>
        /// Builds a cancelling completion: only identification, error code, request id and token,
        /// with no certificate and no signed hash.
        /// </summary>
        public static DatosParaCompletarCancelandoConApiKey MapeeLosDatosParaCompletarLaFirmaConToken(int elCodigoDeError, int elIdSolicitud)
        {
            return new DatosParaCompletarCancelandoConApiKey
            {
                ApiKey = elApiKey, DatosParaCompletarLaFirma = new DatosParaCompletarCancelando
                {
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor,
                    CodigoDeError = elCodigoDeError,
                    IdSolicitud = elIdSolicitud,
                    Token = Sesion.Instancia.TokenAutenticacion
                }
            };
        }

        /// <summary>
        /// Asks whether request elIdSolicitud has completed, identifying the caller by certificate;
        /// the ConToken method below sends an empty certificate plus the token.
        /// </summary>
        public static DatosParaConsultarConApiKey MapeeLosDatosParaConsultarSiSeCompleto(int elIdSolicitud)
        {
            return new DatosParaConsultarConApiKey
            {
                ApiKey = elApiKey,
                DatosParaConsultar = new DatosParaConsultar
                {
                    IdSolicitud = elIdSolicitud,
                    CertificadoDeFirma = Convert.ToBase64String(Sesion.Instancia.CertificadoDeFirma.GetRawCertData()),
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor
                }
            };
        }

        public static DatosParaConsultarConApiKeyYToken MapeeLosDatosParaConsultarSiSeCompletoConToken(int elIdSolicitud)
        {
            return new DatosParaConsultarConApiKeyYToken
            {
                ApiKey = elApiKey, DatosParaConsultar = new DatosParaConsultarConToken
                {
                    IdSolicitud = elIdSolicitud,
                    CertificadoDeFirma = string.Empty,
                    Identificacion = Sesion.Instancia.IdentificacionDelSuscriptor, Token = Sesion.Instancia.TokenAutenticacion
                }
            };
        }

        /// <summary>
        /// Reads the whole file into memory and Base64-encodes it, so a 3-byte file becomes 4
        /// characters. A null or empty path leaves elDocumento null, and Convert.ToBase64String
        /// then throws ArgumentNullException; a missing file throws from ReadAllBytes.
        /// </summary>
        private static string ObtengaElDocumento(string laRutaDelArchivo)
        {
            byte[] elDocumento = null;
            if (!string.IsNullOrEmpty(laRutaDelArchivo))
            {
                elDocumento = System.IO.File.ReadAllBytes(laRutaDelArchivo);
            }
            return Convert.ToBase64String(elDocumento);
        }
    }
}
