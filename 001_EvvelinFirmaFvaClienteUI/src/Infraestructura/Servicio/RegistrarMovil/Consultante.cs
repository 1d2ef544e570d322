/*
 * Sends JSON requests over HTTP to a remote mobile-registration service and turns its JSON replies
 * back into typed response objects. The constructor reads a configured URL once, keeps only its
 * scheme and authority, and appends a fixed service path, so each later call only adds a method
 * name. Each public request method serializes its argument through a Convertidor overload into a
 * byte array, posts it, then hands the request to a matching static reader that deserializes the
 * reply. Inside those methods any exception is logged and becomes a response with FueExitosa set
 * to false, or plain false for the availability checks, so callers see failure as a value rather
 * than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil;
using RespuestaRegistroMovil = Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.RegistrarMovil
{
    /// <summary>
    /// Holds the base URL computed at construction. Every request method depends on it, except
    /// ValideSiElServicioEstaDisponible, which builds its own URL from its argument. That method is
    /// the one member overridden from ConsultanteBase.
    /// </summary>
    public class Consultante : ConsultanteBase
    {
        /// <summary>
        /// Absolute base URL: the domain plus the service path, ending in a slash. It is set once
        /// in the constructor and only read afterwards, by each request method that appends a
        /// method name to it.
        /// </summary>
        string laUrlDelServicioAConsultar;
        /// <summary>
        /// Relative service path placed after the domain. The domain ends in a slash and this path
        /// ends in one, so method names join onto the result without any extra separator.
        /// </summary>
        object laUrlDelServicio = "wcfv2/Evvelin.Firma.Fva.RegistroMovil.Gaudi.Servicios/";
        /// <summary>
        /// Method names appended verbatim to the base URL, one per public call. Changing one of
        /// these strings moves only the endpoint that call reaches. The other calls are unaffected.
        /// </summary>
        readonly object elNombreDelMetodoDelServicioEstaDisponible = "ElServicioEstaDisponible";
        readonly object elNombreDelMetodoDeSolicitud = "SoliciteLaAutenticacion";
        readonly object elNombreDelMetodoDeCompletar = "CompleteLaAutenticacion";
        readonly object elNombreDelMetodoDeObtenerLosDispositivos = "ObtengaLosDipositivosPorRegistrar";
        readonly object elNombreDelMetodoDeObtenerLaInformacion = "ObtengaLaInformacion";
        readonly object elNombreDelMetodoDeSolicitudDeFirma = "SoliciteLaFirma";
        readonly object elNombreDelMetodoDeObtenerElQR = "ObtengaElCodigoQR";
        readonly object elNombreDelMetodoDeObtenerElNuevoQR = "ObtengaElNuevoQr";

        /// <summary>
        /// Resolves the base URL eagerly, so a bad configured URL surfaces here. The Uri
        /// constructor inside ObtengaElDominio runs outside any try, so construction itself throws
        /// instead of a later call failing quietly.
        /// </summary>
        public Consultante()
        {
            ObtengaLaUrlDeConsultas();
        }

        void ObtengaLaUrlDeConsultas()
        {
            // The configured URL may carry a path of its own. Only its scheme and authority
            // survive the next step.
            string laUrlDelDmz = new Configuracion.Repositorio().ObtengaElUrlDelDmzFirmador(this);
            string elDominio = ObtengaElDominio(laUrlDelDmz);
            // The fixed service path is appended to the bare domain. The resulting value is what
            // every POST method and the parameterless availability check build their endpoints on.
            laUrlDelServicioAConsultar = (elDominio + laUrlDelServicio).ToString();
        }

        string ObtengaElDominio(string laUrlDelHub)
        {
            var laUri = new Uri(laUrlDelHub);
            return string.Format("{0}://{1}/", laUri.Scheme, laUri.Authority);
        }

        /// <summary>
        /// Checks availability against a domain chosen by the caller rather than the stored base
        /// URL. Only the argument's scheme and authority are used, and the same service path and
        /// method name follow, so any path in the argument is discarded.
        /// </summary>
        public override bool ValideSiElServicioEstaDisponible(string laUrlDelDominio)
        {
            bool elResultado = false;
            try
            {
                var elMetodoAConsultar = ObtengaElDominio(laUrlDelDominio) + laUrlDelServicio +
                    elNombreDelMetodoDelServicioEstaDisponible;
                // WebRequest.Create is invoked through Visual Basic late binding, resolved by name
                // at run time. An http or https URL yields an HttpWebRequest. Any other scheme
                // makes the cast throw, which the catch below reports as false.
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "GET";
                // The request is a GET with no body, so unlike the POST methods no ContentLength
                // is set and no request stream is opened.
                httpRequest.Expect = "application/json";
                // The reply body must be a bare JSON boolean, as read by
                // ObtengaElResultadoDelServicioDisponible.
                elResultado = ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                // Lands here for malformed URLs, network errors, non-success HTTP statuses
                // (GetResponse throws on those) and unreadable replies. All of them are logged
                // with the full exception text and reported as unavailable.
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para registrar un móvil está disponible en gaudi", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }

        /// <summary>
        /// Same GET check as the overload above, but against the base URL resolved in the
        /// constructor. It needs no argument and works only after construction has succeeded.
        /// </summary>
        public bool ValideSiElServicioSeEncuentraDisponible()
        {
            bool elResultado = false;
            try
            {
                var elMetodoAConsultar = laUrlDelServicioAConsultar + elNombreDelMetodoDelServicioEstaDisponible;
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "GET";
                httpRequest.Expect = "application/json";
                elResultado = ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para registrar un móvil está disponible en gaudi", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }

        /// <summary>
        /// Serializes the request to JSON, posts it to the authentication-request endpoint and
        /// deserializes the reply. The POST methods that follow repeat exactly these steps. They
        /// differ only in argument type, endpoint name and reader method, so a change to the
        /// sequence here usually belongs in all of them.
        /// </summary>
        public RespuestaRegistroMovil.RespuestaAlSolicitar SoliciteLaAutenticacion(DatosParaSolicitarAutenticacionConApiKey losDatosParaSolicitar)
        {
            RespuestaRegistroMovil.RespuestaAlSolicitar laRespuestaDelWebService;
            try
            {
                // Overload resolution on the argument's declared type picks the Convertidor method
                // whose serializer matches that type. The bytes are produced up front because
                // their count is needed for ContentLength before anything is sent.
                byte[] laInformacionConvertida = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar));
                var elMetodoAConsultar = laUrlDelServicioAConsultar + elNombreDelMetodoDeSolicitud;
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                // ContentLength has to be set before GetRequestStream is called. Once the request
                // stream is open, HttpWebRequest refuses further header changes.
                httpRequest.ContentLength = laInformacionConvertida.Length;
                // Only the body is written here. The request is actually sent when the reader
                // calls GetResponse, so that call must follow the write.
                httpRequest.GetRequestStream().Write(laInformacionConvertida, 0, laInformacionConvertida.Length);
                laRespuestaDelWebService = ObtengaElResultadoAlSolicitar(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la autenticacion del registro móvil en gaudi", ex.ToString());
                // The failure response carries only FueExitosa = false, and every other member
                // keeps its default. Callers must check FueExitosa before reading anything else.
                laRespuestaDelWebService = new RespuestaRegistroMovil.RespuestaAlSolicitar { FueExitosa = false };
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Completes the authentication with the same serialize, post and deserialize sequence as
        /// SoliciteLaAutenticacion. Only the endpoint and the request and response types differ.
        /// </summary>
        public RespuestaRegistroMovil.RespuestaAlCompletar CompleteLaAutenticacion(DatosParaCompletarAutenticacionConApiKey losDatosParaCompletar)
        {
            RespuestaRegistroMovil.RespuestaAlCompletar laRespuestaDelWebService;
            try
            {
                byte[] laInformacionConvertida = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaCompletar));
                var elMetodoAConsultar = laUrlDelServicioAConsultar + elNombreDelMetodoDeCompletar;
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = laInformacionConvertida.Length;
                httpRequest.GetRequestStream().Write(laInformacionConvertida, 0, laInformacionConvertida.Length);
                laRespuestaDelWebService = ObtengaElResultadoAlCompletar(httpRequest);
            }
            catch (Exception ex)
            {
                // As in every POST method, a failure anywhere between serializing and
                // deserializing ends here. The log message names the step that failed.
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar completar la autenticacion del registro móvil en gaudi", ex.ToString());
                laRespuestaDelWebService = new RespuestaRegistroMovil.RespuestaAlCompletar { FueExitosa = false };
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Lists devices through the shared POST sequence. On failure the returned list response
        /// has FueExitosa false and default members.
        /// </summary>
        public RespuestaRegistroMovil.RespuestaAlListar ObtengaLosDipositivosPorRegistrar(DatosParaListarConApiKey losDatosParaListar)
        {
            RespuestaRegistroMovil.RespuestaAlListar laRespuestaDelWebService;
            try
            {
                byte[] laInformacionConvertida = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaListar));
                var elMetodoAConsultar = laUrlDelServicioAConsultar + elNombreDelMetodoDeObtenerLosDispositivos;
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = laInformacionConvertida.Length;
                httpRequest.GetRequestStream().Write(laInformacionConvertida, 0, laInformacionConvertida.Length);
                laRespuestaDelWebService = ObtengaElResultadoAlListar(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar listar los dispositivos del registro móvil en gaudi", ex.ToString());
                laRespuestaDelWebService = new RespuestaRegistroMovil.RespuestaAlListar { FueExitosa = false };
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Fetches information to display through the shared POST sequence. The reply is
        /// deserialized into DatosParaMostrar.
        /// </summary>
        public RespuestaRegistroMovil.DatosParaMostrar ObtengaLaInformacion(DatosParaConsultarConApiKey losDatosParaConsultar)
        {
            RespuestaRegistroMovil.DatosParaMostrar laRespuestaDelWebService;
            try
            {
                byte[] laInformacionConvertida = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaConsultar));
                var elMetodoAConsultar = laUrlDelServicioAConsultar + elNombreDelMetodoDeObtenerLaInformacion;
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = laInformacionConvertida.Length;
                httpRequest.GetRequestStream().Write(laInformacionConvertida, 0, laInformacionConvertida.Length);
                laRespuestaDelWebService = ObtengaElResultadoAMostrar(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar obtener la información de evidencia del registro móvil en gaudi", ex.ToString());
                laRespuestaDelWebService = new RespuestaRegistroMovil.DatosParaMostrar { FueExitosa = false };
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Requests a signature through the shared POST sequence against its own endpoint name.
        /// </summary>
        public RespuestaRegistroMovil.RespuestaAlSolicitarFirma SoliciteLaFirma(DatosParaSolicitarFirmaConApiKey losDatosParaSolicitar)
        {
            RespuestaRegistroMovil.RespuestaAlSolicitarFirma laRespuestaDelWebService;
            try
            {
                byte[] laInformacionConvertida = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar));
                var elMetodoAConsultar = laUrlDelServicioAConsultar + elNombreDelMetodoDeSolicitudDeFirma;
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = laInformacionConvertida.Length;
                httpRequest.GetRequestStream().Write(laInformacionConvertida, 0, laInformacionConvertida.Length);
                laRespuestaDelWebService = ObtengaElResultadoAlSolicitarLaFirma(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al solicitar la firma del registro móvil en gaudi", ex.ToString());
                laRespuestaDelWebService = new RespuestaRegistroMovil.RespuestaAlSolicitarFirma { FueExitosa = false };
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Requests a QR code through the shared POST sequence. The reply's shape is fixed by
        /// RespuestaAlGenerarQR.
        /// </summary>
        public RespuestaRegistroMovil.RespuestaAlGenerarQR ObtengaElCodigoQR(DatosParaGenerarConApiKey losDatosParaGenerar)
        {
            RespuestaRegistroMovil.RespuestaAlGenerarQR laRespuestaDelWebService;
            try
            {
                byte[] laInformacionConvertida = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaGenerar));
                var elMetodoAConsultar = laUrlDelServicioAConsultar + elNombreDelMetodoDeObtenerElQR;
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = laInformacionConvertida.Length;
                httpRequest.GetRequestStream().Write(laInformacionConvertida, 0, laInformacionConvertida.Length);
                laRespuestaDelWebService = ObtengaElResultadoAlGenerarQR(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al obtener el código QR del registro móvil en gaudi", ex.ToString());
                laRespuestaDelWebService = new RespuestaRegistroMovil.RespuestaAlGenerarQR { FueExitosa = false };
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Requests a renewed QR code through the shared POST sequence, using the last endpoint
        /// name defined above.
        /// </summary>
        public RespuestaRegistroMovil.RespuestaAlRenovarCodigoQR ObtengaElNuevoQr(DatosParaObtenerElNuevoQrConApiKey losDatosParaObtener)
        {
            RespuestaRegistroMovil.RespuestaAlRenovarCodigoQR laRespuestaDelWebService;
            try
            {
                byte[] laInformacionConvertida = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaObtener));
                var elMetodoAConsultar = laUrlDelServicioAConsultar + elNombreDelMetodoDeObtenerElNuevoQR;
                var httpRequest =
                    (HttpWebRequest)
                        NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { elMetodoAConsultar },
                            null, null, null);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = laInformacionConvertida.Length;
                httpRequest.GetRequestStream().Write(laInformacionConvertida, 0, laInformacionConvertida.Length);
                laRespuestaDelWebService = ObtengaElResultadoAlRenovarQR(httpRequest);
            }
            catch (Exception ex)
            {
                Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al renovar el código QR del registro móvil en gaudi", ex.ToString());
                laRespuestaDelWebService = new RespuestaRegistroMovil.RespuestaAlRenovarCodigoQR { FueExitosa = false };
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Calls GetResponse, which is what sends the request, and reads the body as one JSON
        /// boolean. A body of true gives true and false gives false. Any other body makes
        /// ReadObject throw to the caller's catch, which then reports false.
        /// </summary>
        static bool ObtengaElResultadoDelServicioDisponible(HttpWebRequest httpRequest)
        {
            bool elResultadoDelServicio = false;

            // The response and its stream are both disposed on exit, even when deserialization
            // throws. This releases the connection either way.
            using (var httpResponse = httpRequest.GetResponse())
            {
                using (var mensajeRecibido = httpResponse.GetResponseStream())
                {
                    // A new serializer is built on each call and bound to the exact target type.
                    // Its type has to match the cast on the next line, or the cast throws.
                    DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(bool));
                    elResultadoDelServicio = (bool)ds.ReadObject(mensajeRecibido);
                }
            }
            return elResultadoDelServicio;
        }

        /// <summary>
        /// Same pattern as the boolean reader, but deserializes into RespuestaAlSolicitar. JSON
        /// member names must match that type's data contract. Members absent from the reply keep
        /// their defaults unless the contract marks them required.
        /// </summary>
        static RespuestaRegistroMovil.RespuestaAlSolicitar ObtengaElResultadoAlSolicitar(HttpWebRequest httpRequest)
        {
            RespuestaRegistroMovil.RespuestaAlSolicitar laRespuestaDelWebService;

            using (var httpResponse = httpRequest.GetResponse())
            {
                using (var mensajeRecibido = httpResponse.GetResponseStream())
                {
                    DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(RespuestaRegistroMovil.RespuestaAlSolicitar));
                    laRespuestaDelWebService = (RespuestaRegistroMovil.RespuestaAlSolicitar)ds.ReadObject(mensajeRecibido);
                }
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Reads the completion reply using the same pattern. The serializer type and the cast must
        /// name the same class.
        /// </summary>
        static RespuestaRegistroMovil.RespuestaAlCompletar ObtengaElResultadoAlCompletar(HttpWebRequest httpRequest)
        {
            RespuestaRegistroMovil.RespuestaAlCompletar laRespuestaDelWebService;

            using (var httpResponse = httpRequest.GetResponse())
            {
                using (var mensajeRecibido = httpResponse.GetResponseStream())
                {
                    DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(RespuestaRegistroMovil.RespuestaAlCompletar));
                    laRespuestaDelWebService = (RespuestaRegistroMovil.RespuestaAlCompletar)ds.ReadObject(mensajeRecibido);
                }
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Reads the device-list reply using the same pattern.
        /// </summary>
        static RespuestaRegistroMovil.RespuestaAlListar ObtengaElResultadoAlListar(HttpWebRequest httpRequest)
        {
            RespuestaRegistroMovil.RespuestaAlListar laRespuestaDelWebService;

            using (var httpResponse = httpRequest.GetResponse())
            {
                using (var mensajeRecibido = httpResponse.GetResponseStream())
                {
                    DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(RespuestaRegistroMovil.RespuestaAlListar));
                    laRespuestaDelWebService = (RespuestaRegistroMovil.RespuestaAlListar)ds.ReadObject(mensajeRecibido);
                }
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Reads the display-data reply into DatosParaMostrar using the same pattern.
        /// </summary>
        static RespuestaRegistroMovil.DatosParaMostrar ObtengaElResultadoAMostrar(HttpWebRequest httpRequest)
        {
            RespuestaRegistroMovil.DatosParaMostrar laRespuestaDelWebService;

            using (var httpResponse = httpRequest.GetResponse())
            {
                using (var mensajeRecibido = httpResponse.GetResponseStream())
                {
                    DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(RespuestaRegistroMovil.DatosParaMostrar));
                    laRespuestaDelWebService = (RespuestaRegistroMovil.DatosParaMostrar)ds.ReadObject(mensajeRecibido);
                }
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Reads the signature-request reply using the same pattern.
        /// </summary>
        static RespuestaRegistroMovil.RespuestaAlSolicitarFirma ObtengaElResultadoAlSolicitarLaFirma(HttpWebRequest httpRequest)
        {
            RespuestaRegistroMovil.RespuestaAlSolicitarFirma laRespuestaDelWebService;

            using (var httpResponse = httpRequest.GetResponse())
            {
                using (var mensajeRecibido = httpResponse.GetResponseStream())
                {
                    DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(RespuestaRegistroMovil.RespuestaAlSolicitarFirma));
                    laRespuestaDelWebService = (RespuestaRegistroMovil.RespuestaAlSolicitarFirma)ds.ReadObject(mensajeRecibido);
                }
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Reads the QR-generation reply using the same pattern.
        /// </summary>
        static RespuestaRegistroMovil.RespuestaAlGenerarQR ObtengaElResultadoAlGenerarQR(HttpWebRequest httpRequest)
        {
            RespuestaRegistroMovil.RespuestaAlGenerarQR laRespuestaDelWebService;

            using (var httpResponse = httpRequest.GetResponse())
            {
                using (var mensajeRecibido = httpResponse.GetResponseStream())
                {
                    DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(RespuestaRegistroMovil.RespuestaAlGenerarQR));
                    laRespuestaDelWebService = (RespuestaRegistroMovil.RespuestaAlGenerarQR)ds.ReadObject(mensajeRecibido);
                }
            }
            return laRespuestaDelWebService;
        }

        /// <summary>
        /// Reads the QR-renewal reply using the same pattern. Errors propagate to ObtengaElNuevoQr,
        /// which logs them.
        /// </summary>
        static RespuestaRegistroMovil.RespuestaAlRenovarCodigoQR ObtengaElResultadoAlRenovarQR(HttpWebRequest httpRequest)
        {
            RespuestaRegistroMovil.RespuestaAlRenovarCodigoQR laRespuestaDelWebService;

            using (var httpResponse = httpRequest.GetResponse())
            {
                using (var mensajeRecibido = httpResponse.GetResponseStream())
                {
                    DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(RespuestaRegistroMovil.RespuestaAlRenovarCodigoQR));
                    laRespuestaDelWebService = (RespuestaRegistroMovil.RespuestaAlRenovarCodigoQR)ds.ReadObject(mensajeRecibido);
                }
            }
            return laRespuestaDelWebService;
        }

    }

    /// <summary>
    /// Turns each request type into JSON bytes. All seven serializing overloads share one body: a
    /// fresh MemoryStream, a serializer bound to the exact argument type, and WriteObject. The
    /// argument type alone fixes the JSON shape sent to the service.
    /// </summary>
    public static class Convertidor
    {
        public static Stream ConvertirLosDatosAStream(DatosParaSolicitarAutenticacionConApiKey losDatosParaSolicitar)
        {
            // After writing, the stream is left positioned at its end, not rewound.
            // ConvertirStreamAByte relies on being able to reset that position.
            Stream laInformacion = new MemoryStream();
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DatosParaSolicitarAutenticacionConApiKey));
            // A null argument is written as the JSON literal null rather than throwing, so the
            // service receives a body in that case too.
            jsonSerializer.WriteObject(laInformacion, losDatosParaSolicitar);
            return laInformacion;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaCompletarAutenticacionConApiKey losDatosParaCompletar)
        {
            Stream laInformacion = new MemoryStream();
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DatosParaCompletarAutenticacionConApiKey));
            jsonSerializer.WriteObject(laInformacion, losDatosParaCompletar);
            return laInformacion;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaListarConApiKey losDatosParaListar)
        {
            Stream laInformacion = new MemoryStream();
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DatosParaListarConApiKey));
            jsonSerializer.WriteObject(laInformacion, losDatosParaListar);
            return laInformacion;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaConsultarConApiKey losDatosParaConsultar)
        {
            Stream laInformacion = new MemoryStream();
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DatosParaConsultarConApiKey));
            jsonSerializer.WriteObject(laInformacion, losDatosParaConsultar);
            return laInformacion;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaSolicitarFirmaConApiKey losDatosParaSolicitar)
        {
            Stream laInformacion = new MemoryStream();
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DatosParaSolicitarFirmaConApiKey));
            jsonSerializer.WriteObject(laInformacion, losDatosParaSolicitar);
            return laInformacion;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaGenerarConApiKey losDatosParaGenerar)
        {
            Stream laInformacion = new MemoryStream();
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DatosParaGenerarConApiKey));
            jsonSerializer.WriteObject(laInformacion, losDatosParaGenerar);
            return laInformacion;
        }

        public static Stream ConvertirLosDatosAStream(DatosParaObtenerElNuevoQrConApiKey losDatosParaObtener)
        {
            Stream laInformacion = new MemoryStream();
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DatosParaObtenerElNuevoQrConApiKey));
            jsonSerializer.WriteObject(laInformacion, losDatosParaObtener);
            return laInformacion;
        }

        /// <summary>
        /// Copies an entire seekable stream into a new array. Position is reset to 0 first because
        /// the Convertidor streams end up positioned after their last byte. Without the reset,
        /// CopyTo would copy nothing and the request would go out with an empty body and a
        /// ContentLength of 0.
        /// </summary>
        public static byte[] ConvertirStreamAByte(Stream elArchivo)
        {
            elArchivo.Position = 0;
            byte[] elResultado;
            using (var ms = new MemoryStream())
            {
                elArchivo.CopyTo(ms);
                // ToArray returns exactly the bytes written. For a 120-byte JSON body, the array
                // length is 120, and that becomes the request's ContentLength.
                elResultado = ms.ToArray();
            }
            return elResultado;
        }
    }
}
