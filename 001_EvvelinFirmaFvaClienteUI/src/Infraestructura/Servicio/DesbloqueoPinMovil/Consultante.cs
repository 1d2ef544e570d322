/*
 * Builds HTTP calls to a remote JSON service for mobile PIN unlocking, QR codes and signature
 * requests, and returns typed responses. The constructor sets the service path and the method
 * names. It then builds a base address from the scheme and authority of the URL that the
 * configuration Repositorio returns, followed by that service path. Each public operation
 * serializes its input with Convertidor into a JSON body, appends its method name to the base
 * address and sends the request; the two availability checks use GET and the rest use POST. A
 * private static reader per response type then sends the request and deserializes the reply. Any
 * exception inside an operation is passed to SeguimientoDelCliente.Escriba and becomes a response
 * with FueExitosa set to false, or false for the availability checks, so callers receive a value
 * instead of an exception.
 */
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil;
using RespuestaDesbloqueoPinMovil = Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.DesbloqueoPinMovil
{
    /// <summary>
    /// The base address is resolved once, in the constructor, so a later change to the configured
    /// URL only reaches a new instance. The exception is ValideSiElServicioEstaDisponible, which
    /// takes its domain on every call.
    /// </summary>
    public class Consultante : ConsultanteBase
    {
        private string laUrlDelServicioAConsultar;
        /// <summary>
        /// Relative service path ending in a slash, so appending a method name yields one more path
        /// segment. It is typed as object because it is joined through Operators.ConcatenateObject.
        /// </summary>
        private object laUrlDelServicio;
        /// <summary>
        /// Each of these method-name fields becomes the last path segment of a request URL, so its
        /// text must match the remote endpoint exactly, spelling included.
        /// </summary>
        private readonly object elNombreDelMetodoDelServicioEstaDisponible;
        private readonly object elNombreDelMetodoDeSolicitud;
        private readonly object elNombreDelMetodoDeCompletar;
        private readonly object elNombreDelMetodoDeObtenerLosDispositivos;
        private readonly object elNombreDelMetodoDeObtenerLaInformacion;
        private readonly object elNombreDelMetodoDeSolicitudDeFirma;
        private readonly object elNombreDelMetodoDeObtenerElQR;
        private readonly object elNombreDelMetodoDeObtenerElNuevoQR;

        /// <summary>
        /// Assigns the service path and every method name before calling ObtengaLaUrlDeConsultas,
        /// which reads laUrlDelServicio. Moving that call above the assignments would build the
        /// prefix before the service path is set.
        /// </summary>
        public Consultante()
        {
            laUrlDelServicio = "wcfv2/Evvelin.Firma.Fva.DesbloqueoPinMovil.Gaudi.Servicios/";
            elNombreDelMetodoDelServicioEstaDisponible = "ElServicioEstaDisponible";
            elNombreDelMetodoDeSolicitud = "SoliciteLaAutenticacion";
            elNombreDelMetodoDeCompletar = "CompleteLaAutenticacion";
            elNombreDelMetodoDeObtenerLosDispositivos = "ObtengaLosDipositivos";
            elNombreDelMetodoDeObtenerLaInformacion = "ObtengaLaInformacion";
            elNombreDelMetodoDeSolicitudDeFirma = "SoliciteLaFirma";
            elNombreDelMetodoDeObtenerElQR = "ObtengaElCodigoQR";
            elNombreDelMetodoDeObtenerElNuevoQR = "ObtengaElNuevoQr";
            // A malformed configured URL makes the Uri constructor throw inside this call, and
            // nothing in the constructor catches it, so creating a Consultante fails.
            ObtengaLaUrlDeConsultas();
        }

        /// <summary>
        /// Only the scheme and authority of the configured URL survive, so any path, query or
        /// fragment it carries is discarded before the service path is appended.
        /// </summary>
        private void ObtengaLaUrlDeConsultas()
        {
            var repositorio = new UI.Configuracion.Repositorio();
            string laUrlDelDmz = repositorio.ObtengaElUrlDelDmzFirmador(this);
            string elDominio = ObtengaElDominio(laUrlDelDmz);
            laUrlDelServicioAConsultar = Conversions.ToString(Operators.ConcatenateObject(elDominio, laUrlDelServicio));
        }

        private string ObtengaElDominio(string laUrlDelHub)
        {
            var laUriDelHub = new Uri(laUrlDelHub);
            string elDominio = string.Format("{0}://{1}/", laUriDelHub.Scheme, laUriDelHub.Authority);
            return elDominio;
        }

        /// <summary>
        /// Checks availability against a caller-supplied URL instead of the cached prefix. Only the
        /// scheme and authority of that URL are kept, then the service path and the availability
        /// method name are appended. A bad URL, a network failure, an error status and a
        /// non-boolean body all end in the catch and return false.
        /// </summary>
        public override bool ValideSiElServicioEstaDisponible(string laUrlDelDominio)
        {
            bool servicioDisponible;
            try
            {
                object elRecursoService = Operators.ConcatenateObject(Operators.ConcatenateObject(ObtengaElDominio(laUrlDelDominio), laUrlDelServicio), elNombreDelMetodoDelServicioEstaDisponible);
                // WebRequest.Create is invoked through late binding with the concatenated object
                // as its argument. For an http or https address the result is an HttpWebRequest,
                // which the cast below requires. Any other scheme makes that cast throw
                // InvalidCastException, which the catch handles.
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] { elRecursoService }, null, null, new bool[] { true }));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "GET";
                httpRequest.Expect = "application/json";
                // Nothing is sent until the reader calls GetResponse, so any connection or HTTP
                // failure surfaces from this call.
                servicioDisponible = ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para desbloquear el pin del móvil está disponible en gaudi", ex.ToString());
                servicioDisponible = false;
            }

            return servicioDisponible;
        }

        /// <summary>
        /// Performs the same check as ValideSiElServicioEstaDisponible, but against the prefix
        /// resolved in the constructor, so it needs no argument.
        /// </summary>
        public bool ValideSiElServicioSeEncuentraDisponible()
        {
            bool servicioDisponible;
            try
            {
                object elRecursoService = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDelServicioEstaDisponible);
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] { elRecursoService }, null, null, new bool[] { true }));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "GET";
                httpRequest.Expect = "application/json";
                servicioDisponible = ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para desbloquear el pin del móvil está disponible en gaudi", ex.ToString());
                servicioDisponible = false;
            }
            return servicioDisponible;
        }

        /// <summary>
        /// This operation and the six POST operations below share the same steps: serialize the
        /// DTO, build the URL, set ContentLength, write the body and read the reply. They differ
        /// only in the input type, the method name and the reader they call.
        /// </summary>
        public RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar SoliciteLaAutenticacion(DatosParaSolicitarAutenticacionConApiKey losDatosParaSolicitar)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar respuestaAlSolicitar;
            try
            {
                // The DTO is turned into JSON bytes in memory first, so its exact length is known
                // before anything is sent.
                byte[] elMensaje = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar));
                object elRecursoService = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeSolicitud);
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] { elRecursoService }, null, null, new bool[] { true }));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                // ContentLength must be set before GetRequestStream is called, and the bytes
                // written must match it. Both values come from elMensaje.Length.
                httpRequest.ContentLength = elMensaje.Length;
                httpRequest.GetRequestStream().Write(elMensaje, 0, elMensaje.Length);
                // GetResponse inside the reader throws WebException for an error status, and the
                // catch below turns that into FueExitosa false.
                respuestaAlSolicitar = ObtengaElResultadoAlSolicitar(httpRequest);
            }
            catch (Exception ex)
            {
                // Only FueExitosa is set on this fallback and every other member keeps its
                // default, so callers must check FueExitosa before reading the rest.
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la autenticacion del desbloqueo del pin en el móvil en gaudi", ex.ToString());
                respuestaAlSolicitar = new RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar()
                {
                    FueExitosa = false
                };
            }

            return respuestaAlSolicitar;
        }

        /// <summary>
        /// Posts the completion data to the CompleteLaAutenticacion endpoint. Any failure yields a
        /// RespuestaAlCompletar whose only set member is FueExitosa false.
        /// </summary>
        public RespuestaDesbloqueoPinMovil.RespuestaAlCompletar CompleteLaAutenticacion(DatosParaCompletarAutenticacionConApiKey losDatosParaCompletar)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlCompletar respuestaAlCompletar;
            try
            {
                byte[] elMensaje = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaCompletar));
                object elRecursoService = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeCompletar);
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] { elRecursoService }, null, null, new bool[] { true }));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elMensaje.Length;
                httpRequest.GetRequestStream().Write(elMensaje, 0, elMensaje.Length);
                respuestaAlCompletar = ObtengaElResultadoAlCompletar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar completar la autenticacion del desbloqueo del pin en el móvil en gaudi", ex.ToString());
                respuestaAlCompletar = new RespuestaDesbloqueoPinMovil.RespuestaAlCompletar()
                {
                    FueExitosa = false
                };
            }

            return respuestaAlCompletar;
        }

        /// <summary>
        /// Posts the listing data to the ObtengaLosDipositivos endpoint. The public method and the
        /// endpoint have different names, so renaming one does not change the other.
        /// </summary>
        public RespuestaDesbloqueoPinMovil.RespuestaAlListar ObtengaLosDipositivosPorRegistrar(DatosParaListarConApiKey losDatosParaListar)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlListar respuestaAlListar;
            try
            {
                byte[] elMensaje = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaListar));
                object elRecursoService = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeObtenerLosDispositivos);
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] {elRecursoService}, null, null, new bool[]{true}));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elMensaje.Length;
                httpRequest.GetRequestStream().Write(elMensaje, 0, elMensaje.Length);
                respuestaAlListar = ObtengaElResultadoAlListar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar listar los dispositivos para desbloquear el PIN del móvil en gaudi", ex.ToString());
                respuestaAlListar = new RespuestaDesbloqueoPinMovil.RespuestaAlListar()
                {
                    FueExitosa = false
                };
            }

            return respuestaAlListar;
        }

        /// <summary>
        /// Posts the query data to ObtengaLaInformacion. Failure is reported through FueExitosa on
        /// a DatosParaMostrar, like the other operations.
        /// </summary>
        public RespuestaDesbloqueoPinMovil.DatosParaMostrar ObtengaLaInformacion(DatosParaConsultarConApiKey losDatosParaConsultar)
        {
            RespuestaDesbloqueoPinMovil.DatosParaMostrar respuestaAMostrar;

            try
            {
                byte[] elMensaje = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaConsultar));
                object elRecursoService = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeObtenerLaInformacion);
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] { elRecursoService }, null, null, new bool[] { true }));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elMensaje.Length;
                httpRequest.GetRequestStream().Write(elMensaje, 0, elMensaje.Length);
                respuestaAMostrar = ObtengaElResultadoAMostrar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar obtener la información de evidencia del desbloqueo de PIN del móvil en gaudi", ex.ToString());
                respuestaAMostrar = new RespuestaDesbloqueoPinMovil.DatosParaMostrar()
                {
                    FueExitosa = false
                };
            }

            return respuestaAMostrar;
        }

        /// <summary>
        /// Posts the signature request to SoliciteLaFirma and returns a RespuestaAlSolicitarFirma,
        /// which is a different type from the one returned by SoliciteLaAutenticacion.
        /// </summary>
        public RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma SoliciteLaFirma(DatosParaSolicitarFirmaConApiKey losDatosParaSolicitar)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma respuestaAlSolicitar;
            try
            {
                byte[] elMensaje = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar));
                object elRecursoService = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeSolicitudDeFirma);
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] { elRecursoService }, null, null, new bool[] { true }));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elMensaje.Length;
                httpRequest.GetRequestStream().Write(elMensaje, 0, elMensaje.Length);
                respuestaAlSolicitar = ObtengaElResultadoAlSolicitarLaFirma(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al solicitar la firma del desbloqueo de PIN del móvil en gaudi", ex.ToString());
                respuestaAlSolicitar = new RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma()
                {
                    FueExitosa = false
                };
            }

            return respuestaAlSolicitar;
        }
        /// <summary>
        /// Posts the generation data to ObtengaElCodigoQR. Failure yields a RespuestaAlGenerarQR
        /// with only FueExitosa false.
        /// </summary>
        public RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR ObtengaElCodigoQR(DatosParaGenerarConApiKey losDatosParaGenerar)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR respuestaAlGenerarQr;
            try
            {
                byte[] elMensaje = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaGenerar));
                object elRecursoService = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeObtenerElQR);
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] { elRecursoService }, null, null, new bool[] { true }));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elMensaje.Length;
                httpRequest.GetRequestStream().Write(elMensaje, 0, elMensaje.Length);
                respuestaAlGenerarQr = ObtengaElResultadoAlGenerarQR(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al obtener el código QR del desbloqueo de PIN del móvil en gaudi", ex.ToString());
                respuestaAlGenerarQr = new RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR() { FueExitosa = false };
            }

            return respuestaAlGenerarQr;
        }

        /// <summary>
        /// Posts to the ObtengaElNuevoQr endpoint, whose casing differs from ObtengaElCodigoQR. The
        /// reply type is RespuestaAlRenovarCodigoQR.
        /// </summary>
        public RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR ObtengaElNuevoQr(DatosParaObtenerElNuevoQrConApiKey losDatosParaObtener)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR respuestaAlRenovarCodigo;
            try
            {
                byte[] elMensaje = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaObtener));
                object elRecursoService = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeObtenerElNuevoQR);
                object laSolicitudCreada = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new[] { elRecursoService }, null, null, new bool[] { true }));

                var httpRequest = (HttpWebRequest)laSolicitudCreada;
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = elMensaje.Length;
                httpRequest.GetRequestStream().Write(elMensaje, 0, elMensaje.Length);
                respuestaAlRenovarCodigo = ObtengaElResultadoAlRenovarQR(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al renovar el código QR del desbloqueo de PIN del móvil en gaudi", ex.ToString());
                respuestaAlRenovarCodigo = new RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR() { FueExitosa = false };
            }

            return respuestaAlRenovarCodigo;
        }

        /// <summary>
        /// Sends the request and reads the body as a bare JSON boolean, so a body of true gives
        /// true. A JSON object or any other shape makes ReadObject throw, which the calling check
        /// turns into false. The response and its stream are disposed before returning.
        /// </summary>
        private static bool ObtengaElResultadoDelServicioDisponible(HttpWebRequest httpRequest)
        {
            bool disponible = false;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(bool));
                    disponible = (bool)jsonSerializer.ReadObject(stream);
                }
            }
            return disponible;
        }

        /// <summary>
        /// This reader and the six below it differ only in the type given to
        /// DataContractJsonSerializer, so the JSON member names must match that type's data
        /// contract. The using blocks dispose the response and the stream even when ReadObject
        /// throws, and the exception propagates to the caller's catch.
        /// </summary>
        private static RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar ObtengaElResultadoAlSolicitar(HttpWebRequest httpRequest)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar respuestaAlSolicitar;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar));
                    respuestaAlSolicitar = (RespuestaDesbloqueoPinMovil.RespuestaAlSolicitar)jsonSerializer.ReadObject(stream);
                }
            }

            return respuestaAlSolicitar;
        }

        /// <summary>
        /// Deserializes the reply to CompleteLaAutenticacion. Any failure is left to
        /// CompleteLaAutenticacion to handle.
        /// </summary>
        private static RespuestaDesbloqueoPinMovil.RespuestaAlCompletar ObtengaElResultadoAlCompletar(HttpWebRequest httpRequest)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlCompletar respuestaAlCompletar;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(RespuestaDesbloqueoPinMovil.RespuestaAlCompletar));
                    respuestaAlCompletar = (RespuestaDesbloqueoPinMovil.RespuestaAlCompletar)jsonSerializer.ReadObject(stream);
                }
            }
            return respuestaAlCompletar;
        }

        /// <summary>
        /// Deserializes the device listing reply into RespuestaAlListar.
        /// </summary>
        private static RespuestaDesbloqueoPinMovil.RespuestaAlListar ObtengaElResultadoAlListar(HttpWebRequest httpRequest)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlListar respuestaAlListar;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(RespuestaDesbloqueoPinMovil.RespuestaAlListar));
                    respuestaAlListar = (RespuestaDesbloqueoPinMovil.RespuestaAlListar)jsonSerializer.ReadObject(stream);
                }
            }

            return respuestaAlListar;
        }

        /// <summary>
        /// Deserializes the ObtengaLaInformacion reply into DatosParaMostrar.
        /// </summary>
        private static RespuestaDesbloqueoPinMovil.DatosParaMostrar ObtengaElResultadoAMostrar(HttpWebRequest httpRequest)
        {
            RespuestaDesbloqueoPinMovil.DatosParaMostrar respuestaAMostrar;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(RespuestaDesbloqueoPinMovil.DatosParaMostrar));
                    respuestaAMostrar = (RespuestaDesbloqueoPinMovil.DatosParaMostrar)jsonSerializer.ReadObject(stream);
                }
            }

            return respuestaAMostrar;
        }

        /// <summary>
        /// Deserializes the SoliciteLaFirma reply into RespuestaAlSolicitarFirma.
        /// </summary>
        private static RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma ObtengaElResultadoAlSolicitarLaFirma(HttpWebRequest httpRequest)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma respuestaAlSolicitar;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma));
                    respuestaAlSolicitar = (RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma)jsonSerializer.ReadObject(stream);
                }
            }

            return respuestaAlSolicitar;
        }

        /// <summary>
        /// Deserializes the QR generation reply into RespuestaAlGenerarQR.
        /// </summary>
        private static RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR ObtengaElResultadoAlGenerarQR(HttpWebRequest httpRequest)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR respuestaAlGenerarQr;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR));
                    respuestaAlGenerarQr = (RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR)jsonSerializer.ReadObject(stream);
                }
            }
            return respuestaAlGenerarQr;
        }

        /// <summary>
        /// Deserializes the QR renewal reply into RespuestaAlRenovarCodigoQR.
        /// </summary>
        private static RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR ObtengaElResultadoAlRenovarQR(HttpWebRequest httpRequest)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR respuestaAlRenovarCodigoQr;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR));
                    respuestaAlRenovarCodigoQr = (RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR)jsonSerializer.ReadObject(stream);
                }
            }
            return respuestaAlRenovarCodigoQr;
        }
    }
}
