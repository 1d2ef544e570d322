/*
 * Data classes for the validation service's answer, nested inside RespuestaValidacion so that
 * Coordinador can use them through a using static import. Respuesta is the outer envelope: its
 * FueExitosa tells whether the call itself worked. RespuestaAlValidarElDocumento carries the
 * result for the document, with an overall summary and a list of per-signature details. Each
 * signature's DetalleDeLaFirma holds six checks, all built on ResultadoDeVerificacion.
 */
using System;
using System.Collections.Generic;

namespace Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos
{
    /// <summary>
    /// Respuesta del servicio de validación de documentos. Los resultados de cada verificación
    /// (EstadoRespuesta, Resultado) son enteros: 2 con éxito, 1 con advertencia y 0 con error.
    /// </summary>
    public class RespuestaValidacion
    {
        public class Respuesta
        {
            /// <summary>
            /// Indica si la operación del Web Service fue exitosa o no
            /// </summary>
            public bool FueExitosa { get; set; }

            /// <summary>
            /// On the unavailable-service path, Coordinador leaves this flag false and
            /// MensajeValidacionFallida null.
            /// </summary>
            public bool ExisteUnValidacionFallida { get; set; }

            public string MensajeValidacionFallida { get; set; }

            /// <summary>
            /// Filled by Coordinador from its caller's argument, not by the service.
            /// </summary>
            public string NombreDelDocumento { get; set; }

            public string Formato { get; set; }

            public string Tamano { get; set; }

            public RespuestaAlValidarElDocumento RespuestaAlValidarElDocumento { get; set; }
        }

        public class RespuestaAlValidarElDocumento
        {
            /// <summary>
            /// Falso cuando no se pudo validar el documento (por ejemplo, no contiene firmas); el
            /// motivo viene en ErrorGeneradoAlValidar.
            /// </summary>
            public bool FueExitosa { get; set; }

            public string ErrorGeneradoAlValidar { get; set; }

            public DateTime FechaActual { get; set; }

            public ResultadoAdvertenciaCambiosEnDocumentoPDf ResultadoAdvertenciaCambiosEnDocumentoPDf { get; set; }

            /// <summary>
            /// Gives a short per-signature view in ResumenDeFirmas, alongside the full
            /// per-signature data in Firmas.
            /// </summary>
            public ResumenDelResultadoDeValidacion Resumen { get; set; }

            public List<Firma> Firmas { get; set; }
        }

        public class ResultadoAdvertenciaCambiosEnDocumentoPDf
        {
            public bool DebeMostrarLaAdvertencia { get; set; }

            public string Mensaje { get; set; }
        }

        public class ResumenDelResultadoDeValidacion
        {
            public bool GarantiaDeIntegridadYAutenticidad { get; set; }

            public bool GarantiaDeValidezEnElTiempo { get; set; }

            public List<ResumenDeFirma> ResumenDeFirmas { get; set; }
        }

        public class ResumenDeFirma
        {
            public string Firmante { get; set; }

            public int TipoIdentificacion { get; set; }

            public string Identificacion { get; set; }

            public bool TieneFechaEstampaDeTiempo { get; set; }

            /// <summary>
            /// DateTime cannot be null, so TieneFechaEstampaDeTiempo is what tells whether this
            /// date holds a timestamp. Read it only when that flag is true.
            /// </summary>
            public DateTime FechaEstampaDeTiempo { get; set; }

            public bool GarantiaDeIntegridadYAutenticidad { get; set; }

            public bool GarantiaDeValidezEnElTiempo { get; set; }
        }

        public class Firma
        {
            public bool EsValida { get; set; }

            public bool OcurrioUnError { get; set; }

            public string DetalleDelError { get; set; }

            public AutoriaDelFirmante AutoriaDelFirmante { get; set; }

            public bool GarantiaDeIntegridadYAutenticidad { get; set; }

            /// <summary>
            /// Unlike the summary's bool of the same name, this is an object holding a Resultado on
            /// the 2/1/0 scale and a message.
            /// </summary>
            public GarantiaDeValidezEnElTiempo GarantiaDeValidezEnElTiempo { get; set; }

            public DetalleDeLaFirma Detalle { get; set; }
        }

        public class AutoriaDelFirmante
        {
            public bool SeObtuvoAutoria { get; set; }

            public string Nombre { get; set; }

            public string Identificacion { get; set; }
        }

        public class GarantiaDeValidezEnElTiempo
        {
            /// <summary>
            /// Uses the same scale as EstadoRespuesta, so 1 means a warning, neither a plain pass
            /// nor a fail.
            /// </summary>
            public int Resultado { get; set; }

            public string Mensaje { get; set; }
        }

        public class DetalleDeLaFirma
        {
            /// <summary>
            /// Each of the six checks is a ResultadoDeVerificacion. When SeEvalua is false, its
            /// EstadoRespuesta and Respuesta carry no result to read.
            /// </summary>
            public JerarquiaDeConfianza JerarquiaDeConfianza { get; set; }

            public Integridad Integridad { get; set; }

            public Vigencia Vigencia { get; set; }

            public TipoDeCertificado TipoDeCertificado { get; set; }

            public Revocacion Revocacion { get; set; }

            public FechaOficialDeLaFirma FechaOficialDeLaFirma { get; set; }
        }

        /// <summary>
        /// Lo común a cada verificación del detalle: si se evaluó, su resultado y el texto a mostrar.
        /// </summary>
        public class ResultadoDeVerificacion
        {
            public bool SeEvalua { get; set; }

            /// <summary>
            /// An int rather than an enum, so values other than 2, 1 or 0 pass through without any
            /// check.
            /// </summary>
            public int EstadoRespuesta { get; set; }

            public string Respuesta { get; set; }
        }

        /// <summary>
        /// These subclasses add no members; they only give each check its own type.
        /// </summary>
        public class JerarquiaDeConfianza : ResultadoDeVerificacion
        {
        }

        public class Integridad : ResultadoDeVerificacion
        {
        }

        public class Vigencia : ResultadoDeVerificacion
        {
        }

        public class TipoDeCertificado : ResultadoDeVerificacion
        {
        }

        public class Revocacion : ResultadoDeVerificacion
        {
        }

        public class FechaOficialDeLaFirma : ResultadoDeVerificacion
        {
            /// <summary>
            /// Only this check carries a date of its own, in addition to the common fields.
            /// </summary>
            public DateTime FechaDeLaEstamaDeTiempo { get; set; }
        }
    }
}
