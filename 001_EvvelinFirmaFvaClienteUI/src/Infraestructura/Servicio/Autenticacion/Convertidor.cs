/*
 * Serializes authentication request objects to JSON with DataContractJsonSerializer into new
 * MemoryStreams, and turns a stream back into a byte array. The three overloads differ only in the
 * type given to the serializer. A stream just written is left positioned at its end, so
 * ConvertirStreamAByte rewinds it before copying.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using Evvelin.Firma.Fva.Cliente.UI.Autenticacion;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.Autenticacion
{
    public static class Convertidor
    {
        public static Stream ConvertirLosDatosAStream(DatosParaSolicitarAutenticacionConApiKey losDatosParaSolicitar)
        {
            // Returned to the caller without being disposed, so the caller owns the stream and its
            // position after writing.
            Stream streamDeRespuesta = new MemoryStream();

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(DatosParaSolicitarAutenticacionConApiKey));

            // write the object out to the stream
            ser.WriteObject(streamDeRespuesta, losDatosParaSolicitar);
            return streamDeRespuesta;
        }


        public static Stream ConvertirLosDatosAStream(DatosParaConsultarConApiKey losDatosParaConsultar)
        {
            Stream streamDeRespuesta = new MemoryStream();

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(DatosParaConsultarConApiKey));

            // write the object out to the stream
            ser.WriteObject(streamDeRespuesta, losDatosParaConsultar);
            return streamDeRespuesta;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaCancelarConApiKey losDatosParaCancelar)
        {
            Stream streamDeRespuesta = new MemoryStream();

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(DatosParaCancelarConApiKey));

            // write the object out to the stream
            ser.WriteObject(streamDeRespuesta, losDatosParaCancelar);
            return streamDeRespuesta;
        }


        public static byte[] ConvertirStreamAByte(Stream elArchivo)
        {
            // Return the result as a byte array.
            byte[] elArchivoByte;
            // Without this rewind, CopyTo would start at the current position and copy nothing
            // from a stream just written; setting Position needs a seekable stream, and a
            // non-seekable one throws.
            elArchivo.Position = 0;

            using (var ms = new MemoryStream())
            {
                elArchivo.CopyTo(ms);
                // Taken after the copy so the array holds everything CopyTo wrote, and it stays
                // valid after the using block disposes ms.
                elArchivoByte= ms.ToArray();
            }

            return elArchivoByte;
        }
    }
}
