/*
 * Calls a remote document-validation web service over HTTP, sending and receiving JSON. The
 * constructor builds the base service URL once from a configured DMZ address. Every later call
 * except the availability check that takes a domain appends a method name to that stored URL. Each
 * public call builds an HttpWebRequest, writes a JSON body from Convertidor for POST calls, and
 * passes the request to one of three private readers that deserialize the JSON reply. In the
 * public calls other than the constructor, errors are logged through SeguimientoDelCliente and
 * returned as false, null or an unsuccessful Respuesta, so no exception escapes.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ValidadorDeDocumentos
{
    public class Consultante : ConsultanteBase
    {
        /// <summary>
        /// Base URL ending in the relative service path with its trailing slash. Method names are
        /// appended directly to it, so that slash is what separates them from the path.
        /// </summary>
        private string laUrlDelServicioAConsultar;
        /// <summary>
        /// Relative service path placed after the domain root. It is typed object, so string
        /// concatenation uses its ToString.
        /// </summary>
        private object laUrlDelServicio = "wcfv2/Evvelin.Firma.Fva.ValidarDocumento.Gaudi.Servicios/";
        private readonly object elNombreDelMetodoDelServicioEstaDisponible = "ElServicioEstaDisponible";
        private readonly object elNombreDelMetodoDelTamanoMaximo = "ObtengaElTamanoMaximoParaValidarDocumentos";
        private readonly object elNombreDelMetodoDelTamanoMaximoConToken = "ObtengaElTamanoMaximoParaValidarDocumentosConToken";
        private readonly object elNombreDelMetodoDelValidadorDeDocumentos = "ValideElDocumento";
        private readonly object elNombreDelMetodoDelValidadorDeDocumentosConToken = "ValideElDocumentoConToken";
        /// <summary>
        /// Resolves the base URL eagerly, so a repository failure or a malformed DMZ URL throws
        /// here, when the object is created, rather than on the first call.
        /// </summary>
        public Consultante()
        {
            ObtengaLaUrlDeConsultas();
        }

        private void ObtengaLaUrlDeConsultas()
        {
            // The repository receives this instance. Only the scheme and authority of the URL it
            // returns are kept.
            var laUrlDelDominioDelDmz = new Configuracion.Repositorio().ObtengaElUrlDelDmzFirmador(this);
            var elDominioDelDmz = ObtengaElDominio(laUrlDelDominioDelDmz);
            laUrlDelServicioAConsultar = Convert.ToString(elDominioDelDmz + laUrlDelServicio);
        }

        private string ObtengaElDominio(string laUrlDelHub)
        {
            var hostUri = new Uri(laUrlDelHub);
            return string.Format("{0}://{1}/", hostUri.Scheme, hostUri.Authority);
        }

        /// <summary>
        /// Unlike the other calls, builds the URL from the given domain instead of the stored base
        /// URL, so it can probe a server other than the configured one. Every failure is logged and
        /// reported as false. That includes an invalid domain, an HTTP error status that makes
        /// GetResponse throw, and a body that is not a JSON boolean.
        /// </summary>
        public override bool ValideSiElServicioEstaDisponible(string laUrlDelDominio)
        {
            bool elServicioEstaDisponible = false;
            try
            {
                var laUrl = ObtengaElDominio(laUrlDelDominio) + laUrlDelServicio + elNombreDelMetodoDelServicioEstaDisponible;
                var httpRequest = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(laUrl);

                httpRequest.Method = "GET";
                httpRequest.Expect = "application/json";
                elServicioEstaDisponible = ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para validar los documentos está disponible en gaudi", ex.ToString());
                elServicioEstaDisponible = false;
            }
            return elServicioEstaDisponible;
        }

        /// <summary>
        /// Same GET probe, but against the base URL built in the constructor.
        /// </summary>
        public bool ValideSiElServicioSeEncuentraDisponible()
        {
            bool elServicioEstaDisponible = false;
            try
            {
                var laUrl = laUrlDelServicioAConsultar + elNombreDelMetodoDelServicioEstaDisponible;
                var httpRequest = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(laUrl);

                httpRequest.Method = "GET";
                httpRequest.Expect = "application/json";
                elServicioEstaDisponible = ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para validar los documentos está disponible en gaudi", ex.ToString());
                elServicioEstaDisponible = false;
            }
            return elServicioEstaDisponible;
        }

        /// <summary>
        /// Returns null on any failure, so null means the limit could not be obtained, which
        /// callers can tell apart from a real limit of zero.
        /// </summary>
        public int? ObtengaElTamanoMaximoParaValidarDocumentos(DatosParaObtenerParametroConApiKey losDatosParaObtenerElParametro)
        {
            try
            {
                var elContenidoDeLaSolicitud = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaObtenerElParametro));

                var laUrl = laUrlDelServicioAConsultar + elNombreDelMetodoDelTamanoMaximo;
                var httpRequest = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(laUrl);

                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                // ContentLength is set before GetRequestStream is called, and exactly that many
                // bytes are then written. HttpWebRequest does not accept a length change once the
                // stream is open.
                httpRequest.ContentLength = elContenidoDeLaSolicitud.Length;

                httpRequest.GetRequestStream().Write(elContenidoDeLaSolicitud, 0, elContenidoDeLaSolicitud.Length);

                return ObtengaElResultadoDelTamanoMaximo(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar el tamaño máximo para validar documentos en gaudi", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Same flow as the call without a token, differing only in the request type, the method
        /// name and the log text.
        /// </summary>
        public int? ObtengaElTamanoMaximoParaValidarDocumentosConToken(DatosParaObtenerParametroConApiKeyYToken losDatosParaObtenerElParametro)
        {
            try
            {
                var elContenidoDeLaSolicitud = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaObtenerElParametro));

                var laUrl = laUrlDelServicioAConsultar + elNombreDelMetodoDelTamanoMaximoConToken;
                var httpRequest = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(laUrl);

                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elContenidoDeLaSolicitud.Length;

                httpRequest.GetRequestStream().Write(elContenidoDeLaSolicitud, 0, elContenidoDeLaSolicitud.Length);

                return ObtengaElResultadoDelTamanoMaximo(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar el tamaño máximo para validar documentos en gaudi con token", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends the document data as JSON and deserializes the service's Respuesta.
        /// </summary>
        public Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Respuesta ValideElDocumento(Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.DatosParaValidarConApiKey losDatosParaValidar)
        {
            try
            {
                var elContenidoDeLaSolicitud = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaValidar));

                var laUrl = laUrlDelServicioAConsultar + elNombreDelMetodoDelValidadorDeDocumentos;
                var httpRequest = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(laUrl);

                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elContenidoDeLaSolicitud.Length;
                // Both limits are 5 × 60 × 1000 = 300000 ms, or five minutes: one covers waiting
                // for the response and the other covers reads and writes on the streams.
                httpRequest.ReadWriteTimeout = 5 * 60 * 1000;
                httpRequest.Timeout = 5 * 60 * 1000;

                httpRequest.GetRequestStream().Write(elContenidoDeLaSolicitud, 0, elContenidoDeLaSolicitud.Length);

                return ObtengaElResultadoDeLaValidacionDelDocumento(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar validar el documento en gaudi", ex.ToString());
                // Failure is reported as a Respuesta with FueExitosa false rather than null, so
                // callers can check the flag without a null test.
                return new Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Respuesta {FueExitosa = false};
            }
        }

        /// <summary>
        /// Token variant of ValideElDocumento, with the same five-minute limits and the same
        /// failure result.
        /// </summary>
        public Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Respuesta ValideElDocumentoConToken(Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.DatosParaValidarConApiKeyYToken losDatosParaValidar)
        {
            try
            {
                var elContenidoDeLaSolicitud = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaValidar));

                var laUrl = laUrlDelServicioAConsultar + elNombreDelMetodoDelValidadorDeDocumentosConToken;
                var httpRequest = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(laUrl);

                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elContenidoDeLaSolicitud.Length;
                httpRequest.ReadWriteTimeout = 5 * 60 * 1000;
                httpRequest.Timeout = 5 * 60 * 1000;

                httpRequest.GetRequestStream().Write(elContenidoDeLaSolicitud, 0, elContenidoDeLaSolicitud.Length);

                return ObtengaElResultadoDeLaValidacionDelDocumento(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar validar el documento en gaudi con token", ex.ToString());
                return new Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Respuesta {FueExitosa = false};
            }
        }

        /// <summary>
        /// Sends the request and reads the whole body as a JSON boolean. The using blocks close
        /// both the response and its stream. Exceptions from GetResponse or ReadObject propagate to
        /// the calling method's catch.
        /// </summary>
        private static bool ObtengaElResultadoDelServicioDisponible(System.Net.HttpWebRequest httpRequest)
        {
            bool elResultado = false;
            using (var laRespuesta = httpRequest.GetResponse())
            {
                using (var elContenidoDeLaRespuesta = laRespuesta.GetResponseStream())
                {
                    var elSerializador = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(bool));
                    elResultado = (bool) elSerializador.ReadObject(elContenidoDeLaRespuesta);
                }
            }
            return elResultado;
        }

        /// <summary>
        /// Reads a JSON integer. A body of another shape makes ReadObject or the unboxing cast
        /// throw, and the caller logs that and returns null.
        /// </summary>
        private static int ObtengaElResultadoDelTamanoMaximo(System.Net.HttpWebRequest httpRequest)
        {
            int elResultado;
            using (var laRespuesta = httpRequest.GetResponse())
            {
                using (var elContenidoDeLaRespuesta = laRespuesta.GetResponseStream())
                {
                    var elSerializador = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(int));
                    elResultado = (int) elSerializador.ReadObject(elContenidoDeLaRespuesta);
                }
            }
            return elResultado;
        }

        /// <summary>
        /// Deserializes the body into Respuesta. Any exception goes to the caller, which turns it
        /// into a Respuesta with FueExitosa false.
        /// </summary>
        private static Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Respuesta ObtengaElResultadoDeLaValidacionDelDocumento(System.Net.HttpWebRequest httpRequest)
        {
            Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Respuesta elResultado;
            using (var laRespuesta = httpRequest.GetResponse())
            {
                using (var elContenidoDeLaRespuesta = laRespuesta.GetResponseStream())
                {
                    var elSerializador = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Respuesta));
                    elResultado = (Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Respuesta) elSerializador.ReadObject(elContenidoDeLaRespuesta);
                }
            }
            return elResultado;
        }
    }
}
