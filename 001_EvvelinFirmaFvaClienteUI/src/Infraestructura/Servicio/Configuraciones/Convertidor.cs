/*
 * Serializes request-data objects to JSON in memory streams and turns those streams into byte
 * arrays for HTTP request bodies. Each ConvertirLosDatosAStream overload writes one data type and
 * returns the stream positioned at its end. ConvertirStreamAByte rewinds the stream and copies it
 * out, so the two are called in that order.
 */
using Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad;
using System.IO;
using System.Runtime.Serialization.Json;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.Configuraciones
{
    public sealed class Convertidor
    {
        /// <summary>
        /// Each overload builds a serializer for its exact parameter type, so the JSON member names
        /// follow that type's data contract.
        /// </summary>
        public static Stream ConvertirLosDatosAStream(DatosParaSolicitarAutenticacionConApiKey losDatosParaSolicitar)
        {
            Stream elArchivoADeserializar = new MemoryStream();
            var contenidoADeserealizar = new DataContractJsonSerializer(typeof(DatosParaSolicitarAutenticacionConApiKey));
            contenidoADeserealizar.WriteObject(elArchivoADeserializar, losDatosParaSolicitar);
            // The stream is returned positioned right after the written bytes; it has to be
            // rewound before reading, which ConvertirStreamAByte does.
            return elArchivoADeserializar;
        }
        public static Stream ConvertirLosDatosAStream(DatosParaCompletarAutenticacionConApiKey losDatosParaCompletar)
        {
            Stream elArchivoADeserializar = new MemoryStream();
            var contenidoADeserealizar = new DataContractJsonSerializer(typeof(DatosParaCompletarAutenticacionConApiKey));
            contenidoADeserealizar.WriteObject(elArchivoADeserializar, losDatosParaCompletar);
            return elArchivoADeserializar;
        }
        public static Stream ConvertirLosDatosAStream(DatosParaActualizarConApiKey losDatosParaActualizar)
        {
            Stream elArchivoADeserializar = new MemoryStream();
            var contenidoADeserealizar = new DataContractJsonSerializer(typeof(DatosParaActualizarConApiKey));
            contenidoADeserealizar.WriteObject(elArchivoADeserializar, losDatosParaActualizar);
            return elArchivoADeserializar;
        }
        public static Stream ConvertirLosDatosAStream(DatosParaConsultarConfiguracionConApiKey losDatosParaActualizar)
        {
            Stream elArchivoADeserializar = new MemoryStream();
            var contenidoADeserealizar = new DataContractJsonSerializer(typeof(DatosParaConsultarConfiguracionConApiKey));
            contenidoADeserealizar.WriteObject(elArchivoADeserializar, losDatosParaActualizar);
            return elArchivoADeserializar;
        }

        public static byte[] ConvertirStreamAByte(Stream elArchivo)
        {
            // Required because after WriteObject the position equals the length, so CopyTo would
            // copy nothing; the stream must be seekable for this assignment.
            elArchivo.Position = 0;
            using (var memoryStream = new MemoryStream())
            {
                elArchivo.CopyTo(memoryStream);
                // ToArray returns only the bytes written, not the whole internal buffer, so its
                // length is the exact body size used for ContentLength.
                return memoryStream.ToArray();
            }
        }
    }
}
