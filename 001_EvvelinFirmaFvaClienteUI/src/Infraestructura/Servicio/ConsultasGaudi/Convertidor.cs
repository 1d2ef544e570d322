/*
 * Turns request data into JSON bytes in two chained steps. One of two ConvertirLosDatosAStream
 * overloads, picked by the data type, writes the object into a MemoryStream that ends up
 * positioned at its end. ConvertirStreamAByte then rewinds that stream and copies out its bytes.
 * Both overloads differ only in the type given to DataContractJsonSerializer.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ConsultasGaudi
{
    public sealed class Convertidor
    {
        public static Stream ConvertirLosDatosAStream(DatosApiKey losDatos)
        {
            Stream elArchivo = new MemoryStream();
            DataContractJsonSerializer serializador = new DataContractJsonSerializer(typeof(DatosApiKey));
            serializador.WriteObject(elArchivo, losDatos);

            return elArchivo;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaValidarCertificadoConApiKey losDatos)
        {
            Stream elArchivo = new MemoryStream();
            DataContractJsonSerializer serializador = new DataContractJsonSerializer(typeof(DatosParaValidarCertificadoConApiKey));
            serializador.WriteObject(elArchivo, losDatos);

            return elArchivo;
        }

        /// <summary>
        /// Rewinding is required because writing leaves the stream at its end, and CopyTo would
        /// otherwise return an empty array. The stream must support seeking.
        /// </summary>
        public static byte[] ConvertirStreamAByte(Stream elArchivo)
        {
            elArchivo.Position = 0;

            using (MemoryStream laCopia = new MemoryStream())
            {
                elArchivo.CopyTo(laCopia);
                return laCopia.ToArray();
            }
        }
    }
}
