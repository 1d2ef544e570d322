/*
 * Turns each request DTO into JSON and then into a byte array; Consultante chains these two steps
 * to build each POST body. Every ConvertirLosDatosAStream overload writes into a new MemoryStream,
 * and ConvertirStreamAByte rewinds that stream and copies it out.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.DesbloqueoPinMovil
{
    /// <summary>
    /// Contains only static helpers. The compiler picks an overload from the argument's declared
    /// type, and that choice decides which data contract is written.
    /// </summary>
    public sealed class Convertidor
    {
        public static Stream ConvertirLosDatosAStream(DatosParaSolicitarAutenticacionConApiKey losDatosParaSolicitar)
        {
            // The stream is returned positioned just after the written JSON rather than at its
            // start, and ConvertirStreamAByte rewinds it.
            Stream flujoDeDatos = new MemoryStream();
            (new DataContractJsonSerializer(typeof(DatosParaSolicitarAutenticacionConApiKey))).WriteObject(flujoDeDatos, losDatosParaSolicitar);
            return flujoDeDatos;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaCompletarAutenticacionConApiKey losDatosParaCompletar)
        {
            Stream flujoDeDatos = new MemoryStream();
            (new DataContractJsonSerializer(typeof(DatosParaCompletarAutenticacionConApiKey))).WriteObject(flujoDeDatos, losDatosParaCompletar);
            return flujoDeDatos;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaListarConApiKey losDatosParaListar)
        {
            Stream flujoDeDatos = new MemoryStream();
            (new DataContractJsonSerializer(typeof(DatosParaListarConApiKey))).WriteObject(flujoDeDatos, losDatosParaListar);
            return flujoDeDatos;
        }
        public static Stream ConvertirLosDatosAStream(DatosParaConsultarConApiKey losDatosParaConsultar)
        {
            Stream flujoDeDatos = new MemoryStream();
            (new DataContractJsonSerializer(typeof(DatosParaConsultarConApiKey))).WriteObject(flujoDeDatos, losDatosParaConsultar);
            return flujoDeDatos;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaSolicitarFirmaConApiKey losDatosParaSolicitar)
        {
            Stream flujoDeDatos = new MemoryStream();
            (new DataContractJsonSerializer(typeof(DatosParaSolicitarFirmaConApiKey))).WriteObject(flujoDeDatos, losDatosParaSolicitar);
            return flujoDeDatos;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaGenerarConApiKey losDatosParaGenerar)
        {
            Stream flujoDeDatos = new MemoryStream();
            (new DataContractJsonSerializer(typeof(DatosParaGenerarConApiKey))).WriteObject(flujoDeDatos, losDatosParaGenerar);
            return flujoDeDatos;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaObtenerElNuevoQrConApiKey losDatosParaObtener)
        {
            Stream flujoDeDatos = new MemoryStream();
            (new DataContractJsonSerializer(typeof(DatosParaObtenerElNuevoQrConApiKey))).WriteObject(flujoDeDatos, losDatosParaObtener);
            return flujoDeDatos;
        }

        /// <summary>
        /// Rewinds first, because without that a stream straight from ConvertirLosDatosAStream
        /// would be read from its end and yield zero bytes, sending an empty request body. Setting
        /// Position throws NotSupportedException on a non-seekable stream. The input stream is not
        /// closed or disposed here.
        /// </summary>
        public static byte[] ConvertirStreamAByte(Stream elArchivo)
        {
            elArchivo.Position = 0L;
            byte[] elArchivoEnBytes;
            using (var memoryStream = new MemoryStream())
            {
                elArchivo.CopyTo(memoryStream);
                elArchivoEnBytes = memoryStream.ToArray();
            }
            return elArchivoEnBytes;
        }
    }
}
