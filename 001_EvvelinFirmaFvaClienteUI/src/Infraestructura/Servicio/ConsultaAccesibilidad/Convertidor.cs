/*
 * Turns request data into JSON bytes in two chained steps. The first writes the object into a
 * MemoryStream and leaves it positioned at its end. The second rewinds that stream and copies it
 * out as an array.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using Evvelin.Firma.Fva.Cliente.UI.ConsultaAccesibilidad;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ConsultaAccesibilidad
{
    public sealed class Convertidor
    {
        public static Stream ConvertirLosDatosAStream(DatosParaConsultarConApiKey losDatos)
        {
            Stream elArchivo = new MemoryStream();
            DataContractJsonSerializer serializador = new DataContractJsonSerializer(typeof(DatosParaConsultarConApiKey));
            serializador.WriteObject(elArchivo, losDatos);

            return elArchivo;
        }

        public static byte[] ConvertirStreamAByte(Stream elArchivo)
        {
            // Without this rewind CopyTo would start at the end and return an empty array. The
            // stream must therefore support seeking.
            elArchivo.Position = 0;

            using (MemoryStream laCopia = new MemoryStream())
            {
                elArchivo.CopyTo(laCopia);
                return laCopia.ToArray();
            }
        }
    }
}
