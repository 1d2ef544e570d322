/*
 * Turns request data objects into JSON held in memory streams, and turns a stream back into a byte
 * array. Each ConvertirLosDatosAStream overload serializes its one argument type with
 * DataContractJsonSerializer into a new MemoryStream. ConvertirStreamAByte rewinds a stream and
 * copies all of its bytes out. Streams returned by the overloads are left positioned just past the
 * written JSON, so the usual path is an overload followed by ConvertirStreamAByte, which does the
 * rewind. No state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.FirmarDocumentos
{
    /// <summary>
    /// The overloads have the same body and differ only in the type handed to the serializer, so
    /// the compile-time type of the argument picks both the overload and the JSON shape.
    /// </summary>
    public static class Convertidor
    {
        /// <summary>
        /// Serializes the argument as JSON into a fresh stream that the caller then owns and must
        /// dispose.
        /// </summary>
        public static Stream ConvertirLosDatosAStream(DatosParaObtenerParametroConApiKey losDatosParaObtenerElParametro)
        {
            // A MemoryStream is seekable, which is what lets ConvertirStreamAByte set its Position
            // back to 0.
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(DatosParaObtenerParametroConApiKey));
            // WriteObject leaves Position at the end of the JSON: after 40 bytes are written,
            // Position is 40, so reading at once yields nothing until Position is set back to 0.
            serializer.WriteObject(streamDeSalida, losDatosParaObtenerElParametro);
            // Returned without rewinding and without disposing.
            return streamDeSalida;
        }

        /// <summary>
        /// Same steps as above for the type that also carries a token; the serializer's type has to
        /// stay equal to the parameter type, since an unrelated type makes WriteObject throw.
        /// </summary>
        public static Stream ConvertirLosDatosAStream(DatosParaObtenerParametroConApiKeyYToken losDatosParaObtenerElParametro)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(DatosParaObtenerParametroConApiKeyYToken));
            serializer.WriteObject(streamDeSalida, losDatosParaObtenerElParametro);
            return streamDeSalida;
        }

        /// <summary>
        /// These types are fully qualified, so they come from a different namespace than the types
        /// in the first two overloads.
        /// </summary>
        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaValidarConApiKey losDatosParaValidar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaValidarConApiKey));
            serializer.WriteObject(streamDeSalida, losDatosParaValidar);
            return streamDeSalida;
        }

        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaValidarConApiKeyYToken losDatosParaValidar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaValidarConApiKeyYToken));
            serializer.WriteObject(streamDeSalida, losDatosParaValidar);
            return streamDeSalida;
        }

        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaSolicitarConApiKey losDatosParaValidar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaSolicitarConApiKey));
            serializer.WriteObject(streamDeSalida, losDatosParaValidar);
            return streamDeSalida;
        }

        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaSolicitarConApiKeyYToken losDatosParaValidar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaSolicitarConApiKeyYToken));
            serializer.WriteObject(streamDeSalida, losDatosParaValidar);
            return streamDeSalida;
        }

        /// <summary>
        /// The PDF request variants are serialized in exactly the same way as the other request
        /// types.
        /// </summary>
        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaSolicitarPDFConApiKey losDatosParaValidar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaSolicitarPDFConApiKey));
            serializer.WriteObject(streamDeSalida, losDatosParaValidar);
            return streamDeSalida;
        }

        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaSolicitarPDFConApiKeyYToken losDatosParaValidar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaSolicitarPDFConApiKeyYToken));
            serializer.WriteObject(streamDeSalida, losDatosParaValidar);
            return streamDeSalida;
        }

        /// <summary>
        /// Completion data uses the same pattern; a newly added data type needs its own overload
        /// here with a matching serializer type.
        /// </summary>
        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaCompletarLaFirmaConApiKey losDatosParaCompletar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaCompletarLaFirmaConApiKey));
            serializer.WriteObject(streamDeSalida, losDatosParaCompletar);
            return streamDeSalida;
        }

        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaCompletarCancelandoConApiKey losDatosParaCompletar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaCompletarCancelandoConApiKey));
            serializer.WriteObject(streamDeSalida, losDatosParaCompletar);
            return streamDeSalida;
        }

        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaConsultarConApiKey losDatosParaConsultar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaConsultarConApiKey));
            serializer.WriteObject(streamDeSalida, losDatosParaConsultar);
            return streamDeSalida;
        }

        public static Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaConsultarConApiKeyYToken losDatosParaConsultar)
        {
            Stream streamDeSalida = new MemoryStream();
            var serializer = new DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos.DatosParaConsultarConApiKeyYToken));
            serializer.WriteObject(streamDeSalida, losDatosParaConsultar);
            return streamDeSalida;
        }

        /// <summary>
        /// Copies the whole content of a seekable stream into a new byte array, always starting
        /// from the beginning wherever Position stood.
        /// </summary>
        public static byte[] ConvertirStreamAByte(Stream elArchivo)
        {
            byte[] datosDelArchivo;
            // This rewind is what lets streams from the overloads above be read; setting Position
            // on a non-seekable stream throws.
            elArchivo.Position = 0;
            // The temporary stream is disposed by the using block only after ToArray has copied
            // its contents out.
            using (var memoryStream = new MemoryStream())
            {
                // CopyTo reads to the end and leaves elArchivo positioned there, at 40 for a
                // 40-byte stream; elArchivo itself is not disposed.
                elArchivo.CopyTo(memoryStream);
                // ToArray returns exactly the bytes written, not spare buffer capacity, so an
                // empty stream gives an empty array.
                datosDelArchivo = memoryStream.ToArray();
            }
            return datosDelArchivo;
        }
    }
}
