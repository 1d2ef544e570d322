/*
 * Calls a remote configuration service for the agent over HTTP: requesting and completing an
 * authentication, and updating and reading configuration. The constructor builds the base address
 * once from the scheme and authority of the hub URL returned by the configuration repository,
 * followed by a fixed service path; each call then appends a method name. The availability checks
 * use GET; the other four calls POST a JSON body made by the Convertidor overload that matches the
 * argument's type. Every public or internal call catches all exceptions, logs them to the client
 * trace and reports failure through its return value.
 */
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Respuesta;
using System;
using System.Net;
using System.Runtime.Serialization.Json;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.Configuraciones
{
    public class Consultante : ConsultanteBase
    {
        /// <summary>
        /// Scheme, authority and the configuration service path, ending in a slash; fixed after
        /// construction.
        /// </summary>
        private string laUrlDelServicioAConsultar;
        private object laUrlDelServicio;
        private readonly object elNombreDelMetodoDelServicioEstaDisponible;
        /// <summary>
        /// Each method name is the last segment of one endpoint URL; the method that uses the name
        /// decides which request type is posted to it.
        /// </summary>
        private readonly object elNombreDelMetodoDeSolicitud;
        private readonly object elNombreDelMetodoDeCompletar;
        private readonly object elNombreDelMetodoDeActualizar;
        private readonly object elNombreDelMetodoDeConsultar;

        public Consultante()
        {
            laUrlDelServicio = "wcfv2/Evvelin.Firma.Fva.Configuraciones.Gaudi.Servicios/";
            elNombreDelMetodoDelServicioEstaDisponible = "ElServicioEstaDisponible";
            elNombreDelMetodoDeSolicitud = "SoliciteLaAutenticacion";
            elNombreDelMetodoDeCompletar = "CompleteLaAutenticacion";
            elNombreDelMetodoDeActualizar = "ActualiceLaConfiguracion";
            elNombreDelMetodoDeConsultar = "ObtengaLaConfiguracion";
            // Stays last in the constructor because it reads laUrlDelServicio; a hub URL that Uri
            // cannot parse throws out of the constructor.
            ObtengaLaUrlDeConsultas();
        }

        private void ObtengaLaUrlDeConsultas()
        {
            // Uses the repository from the Configuracion namespace, qualified explicitly, and
            // passes this instance to it.
            var urlHubFirmador = new Configuracion.Repositorio().ObtengaElUrlDelDmzFirmador(this);
            var dominio = ObtengaElDominio(urlHubFirmador);
            laUrlDelServicioAConsultar = dominio + laUrlDelServicio;
        }

        private string ObtengaElDominio(string laUrlDelHub)
        {
            var urlPeticion = new Uri(laUrlDelHub);
            return string.Format("{0}://{1}/", urlPeticion.Scheme, urlPeticion.Authority);
        }

        /// <summary>
        /// Override of the base check: probes the domain of the given URL instead of the stored
        /// address. Any exception is logged and yields false, such as the WebException GetResponse
        /// throws for a 404 or 500 status.
        /// </summary>
        public override bool ValideSiElServicioEstaDisponible(string laUrlDelDominio)
        {
            var elResultado = false;
            try
            {
                var laUrlDelServicio = ObtengaElDominio(laUrlDelDominio) + this.laUrlDelServicio + elNombreDelMetodoDelServicioEstaDisponible;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelServicio);
                httpRequest.Method = "GET";
                httpRequest.Expect = "application/json";

                elResultado = ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para configurar el agente gaudi está disponible en gaudi", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }
        /// <summary>
        /// Probes the stored base address; returns false both when the service answers false and
        /// when the call fails.
        /// </summary>
        public bool ValideSiElServicioSeEncuentraDisponible()
        {
            var elResultado = false;
            try
            {
                var laUrlDelServicio = this.laUrlDelServicioAConsultar + elNombreDelMetodoDelServicioEstaDisponible;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelServicio);
                httpRequest.Method = "GET";
                httpRequest.Expect = "application/json";

                elResultado = ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para configurar el agente gaudi está disponible en gaudi", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }

        public RespuestaAlSolicitar SoliciteLaAutenticacion(DatosParaSolicitarAutenticacionConApiKey losDatosParaSolicitar)
        {
            RespuestaAlSolicitar laRespuesta;
            try
            {
                // The static type of the argument selects the ConvertirLosDatosAStream overload.
                // ConvertirStreamAByte rewinds the stream before copying; otherwise the body would
                // be empty.
                var request = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar));

                var laDireccionDelMetodo = this.laUrlDelServicioAConsultar + elNombreDelMetodoDeSolicitud;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laDireccionDelMetodo);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                // Length is set before opening the request stream because headers cannot change
                // after that. Writing a different number of bytes than declared makes the write or
                // the send fail, which lands in the catch.
                httpRequest.ContentLength = request.Length;
                httpRequest.GetRequestStream().Write(request, 0, request.Length);

                laRespuesta = ObtengaElResultadoAlSolicitar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la autenticacion para configurar el agente en gaudi", ex.ToString());
                // Failure yields a new response with FueExitosa false rather than null, so callers
                // can check the flag directly.
                laRespuesta = new RespuestaAlSolicitar() { FueExitosa = false };
            }
            return laRespuesta;
        }

        public RespuestaAlCompletar CompleteLaAutenticacion(DatosParaCompletarAutenticacionConApiKey losDatosParaCompletar)
        {
            RespuestaAlCompletar laRespuesta;
            try
            {
                var request = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaCompletar));

                var laDireccionDelMetodo = this.laUrlDelServicioAConsultar + elNombreDelMetodoDeCompletar;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laDireccionDelMetodo);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = request.Length;
                httpRequest.GetRequestStream().Write(request, 0, request.Length);

                laRespuesta = ObtengaElResultadoAlCompletar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar completar la autenticacion para configurar el agente en gaudi", ex.ToString());
                laRespuesta = new RespuestaAlCompletar() { FueExitosa = false };
            }
            return laRespuesta;
        }
        /// <summary>
        /// Sends the update and returns the service's boolean answer; false does not separate a
        /// negative answer from a transport or parse error.
        /// </summary>
        internal bool ActualiceLaConfiguracion(DatosParaActualizarConApiKey losDatos)
        {
            bool elResultado;
            try
            {
                var request = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatos));

                var laDireccionDelMetodo = this.laUrlDelServicioAConsultar + elNombreDelMetodoDeActualizar;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laDireccionDelMetodo);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = request.Length;
                httpRequest.GetRequestStream().Write(request, 0, request.Length);

                elResultado = ObtengaElResultadoAlActualizar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar modificar la configuración en el agente en gaudi", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }
        /// <summary>
        /// ObtengaElResultadoAlConsultar reads the reply body as a JSON boolean, and this method
        /// returns that boolean. Any other body makes deserialization throw, and the result here
        /// becomes false.
        /// </summary>
        internal bool ObtengaLaConfiguracion(DatosParaConsultarConfiguracionConApiKey losDatos)
        {
            bool elResultado;
            try
            {
                var request = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatos));

                var laDireccionDelMetodo = this.laUrlDelServicioAConsultar + elNombreDelMetodoDeConsultar;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laDireccionDelMetodo);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = request.Length;
                httpRequest.GetRequestStream().Write(request, 0, request.Length);

                elResultado = ObtengaElResultadoAlConsultar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar consultar la configuración en el agente en gaudi", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }
        /// <summary>
        /// Reads the reply as one JSON boolean; the using blocks dispose stream and response even
        /// when ReadObject throws.
        /// </summary>
        private static bool ObtengaElResultadoDelServicioDisponible(HttpWebRequest httpRequest)
        {
            bool elResultado = false;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var serializer = new DataContractJsonSerializer(typeof(bool));
                    elResultado = (bool)serializer.ReadObject(stream);
                }
            }
            return elResultado;
        }

        /// <summary>
        /// Maps the JSON reply onto RespuestaAlSolicitar through its data contract; members missing
        /// from the JSON stay at their type's defaults.
        /// </summary>
        private static RespuestaAlSolicitar ObtengaElResultadoAlSolicitar(HttpWebRequest httpRequest)
        {
            RespuestaAlSolicitar laRespuesta;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var serializer = new DataContractJsonSerializer(typeof(RespuestaAlSolicitar));
                    laRespuesta = (RespuestaAlSolicitar)serializer.ReadObject(stream);
                }
            }
            return laRespuesta;
        }
        /// <summary>
        /// Same pattern for the completion reply, deserialized as RespuestaAlCompletar.
        /// </summary>
        private static RespuestaAlCompletar ObtengaElResultadoAlCompletar(HttpWebRequest httpRequest)
        {
            RespuestaAlCompletar laRespuesta;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var serializer = new DataContractJsonSerializer(typeof(RespuestaAlCompletar));
                    laRespuesta = (RespuestaAlCompletar)serializer.ReadObject(stream);
                }
            }
            return laRespuesta;
        }

        /// <summary>
        /// Reads the update reply with the same boolean parsing as the availability check.
        /// </summary>
        private bool ObtengaElResultadoAlActualizar(HttpWebRequest httpRequest)
        {
            var elResultado = false;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var serializer = new DataContractJsonSerializer(typeof(bool));
                    elResultado = (bool)serializer.ReadObject(stream);
                }
            }
            return elResultado;
        }
        private bool ObtengaElResultadoAlConsultar(HttpWebRequest httpRequest)
        {
            var elResultado = false;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var serializer = new DataContractJsonSerializer(typeof(bool));
                    elResultado = (bool)serializer.ReadObject(stream);
                }
            }
            return elResultado;
        }
    }
}
