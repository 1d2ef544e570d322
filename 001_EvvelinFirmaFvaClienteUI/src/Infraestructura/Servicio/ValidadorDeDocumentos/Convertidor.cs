/*
 * Turns request objects into JSON bytes for the HTTP calls. Each ConvertirLosDatosAStream overload
 * serializes one request type with DataContractJsonSerializer into a new MemoryStream.
 * ConvertirStreamAByte then rewinds that stream and copies it into a byte array, so the two are
 * used in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ValidadorDeDocumentos
{
    public static class Convertidor
    {
        /// <summary>
        /// The returned stream is left positioned after the last byte written, so reading it
        /// without rewinding yields nothing. The other overloads behave the same way.
        /// </summary>
        public static System.IO.Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.DatosParaValidarConApiKey losDatosParaValidar)
        {
            System.IO.Stream elResultado = new System.IO.MemoryStream();
            var elSerializador = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.DatosParaValidarConApiKey));
            elSerializador.WriteObject(elResultado, losDatosParaValidar);
            return elResultado;
        }

        public static System.IO.Stream ConvertirLosDatosAStream(Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.DatosParaValidarConApiKeyYToken losDatosParaValidar)
        {
            System.IO.Stream elResultado = new System.IO.MemoryStream();
            var elSerializador = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.DatosParaValidarConApiKeyYToken));
            elSerializador.WriteObject(elResultado, losDatosParaValidar);
            return elResultado;
        }

        public static System.IO.Stream ConvertirLosDatosAStream(DatosParaObtenerParametroConApiKey losDatosParaObtenerElParametro)
        {
            System.IO.Stream elResultado = new System.IO.MemoryStream();
            var elSerializador = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DatosParaObtenerParametroConApiKey));
            elSerializador.WriteObject(elResultado, losDatosParaObtenerElParametro);
            return elResultado;
        }

        public static System.IO.Stream ConvertirLosDatosAStream(DatosParaObtenerParametroConApiKeyYToken losDatosParaObtenerElParametro)
        {
            System.IO.Stream elResultado = new System.IO.MemoryStream();
            var elSerializador = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DatosParaObtenerParametroConApiKeyYToken));
            elSerializador.WriteObject(elResultado, losDatosParaObtenerElParametro);
            return elResultado;
        }

        /// <summary>
        /// Needs a seekable stream because it sets Position. A non-seekable stream throws
        /// NotSupportedException. The input stream is not disposed here.
        /// </summary>
        public static byte[] ConvertirStreamAByte(System.IO.Stream elArchivo)
        {
            byte[] elResultado;
            // Rewinding is what makes a freshly written MemoryStream readable. Without it, CopyTo
            // would start at the end and the result would be an empty array.
            elArchivo.Position = 0;
            using (var ms = new System.IO.MemoryStream())
            {
                elArchivo.CopyTo(ms);
                // ToArray returns only the bytes written, not the spare capacity of the internal
                // buffer.
                elResultado = ms.ToArray();
            }
            return elResultado;
        }
    }
}
