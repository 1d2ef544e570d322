/*
 * Sends HTTP requests to a remote authentication service and turns its JSON replies into results.
 * The constructor asks the repository for the signer hub URL, keeps only its scheme and authority,
 * and appends a fixed service path. That gives the base address that each later call extends with
 * one method name. The availability checks use GET; requesting, querying and cancelling an
 * authentication use POST with a JSON body built by Convertidor. Each public call catches any
 * exception, writes it to the client trace and returns false or a result object marked as failed,
 * so errors come back as return values rather than exceptions.
 */
using Evvelin.Firma.Fva.Cliente.UI.Autenticacion;
using Evvelin.Firma.Fva.Cliente.UI.Autenticacion.RespuestaAutenticacion;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using System;
using System.Net;
using System.Runtime.Serialization.Json;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.Autenticacion
{
    public class Consultante : ConsultanteBase
    {
        /// <summary>
        /// Base address of the service: scheme, authority and service path, ending in a slash. It
        /// is set once by the constructor and used by every call except the overload that takes a
        /// domain.
        /// </summary>
        private string laUrlDelServicioAConsultar;
        /// <summary>
        /// Relative service path, held as object; string concatenation calls ToString on it, so its
        /// text is appended as is.
        /// </summary>
        private object laUrlDelServicio;
        /// <summary>
        /// Method names appended to the base address; each selects one endpoint, e.g. base address
        /// plus ElServicioEstaDisponible for the availability check.
        /// </summary>
        private readonly object elNombreDelMetodoDelServicioEstaDisponible;
        private readonly object elNombreDelMetodoDeRecibaLaSolicitud;
        private readonly object elNombreDelMetodoDeConsulteLaSolicitud;
        private readonly object elNombreDelMetodoDeCanceleLaSolicitud;

        public Consultante()
        {
            laUrlDelServicio = "wcfv2/Evvelin.Firma.Fva.Autenticacion.Gaudi.Servicios/";
            elNombreDelMetodoDelServicioEstaDisponible = "ElServicioEstaDisponible";
            elNombreDelMetodoDeRecibaLaSolicitud = "RecibaLaSolicitudDeAutenticacion";
            elNombreDelMetodoDeConsulteLaSolicitud = "ConsulteElEstadoDeLaSolicitudDeAutenticacion";
            elNombreDelMetodoDeCanceleLaSolicitud = "CanceleLaSolicitudDeAutenticacionOFirmaDelSuscriptor";
            // Must run after the fields above are assigned because it reads laUrlDelServicio. A
            // null or unparsable hub URL makes Uri throw, and that exception leaves the
            // constructor uncaught.
            ObtengaLaUrlDeConsultas();
        }

        private void ObtengaLaUrlDeConsultas()
        {
            // The repository receives this instance; the string it returns must be an absolute URL
            // for the Uri parse in ObtengaElDominio to succeed.
            var urlHubFirmador = new Repositorio().ObtengaElUrlDelDmzFirmador(this);
            var dominio = ObtengaElDominio(urlHubFirmador);
            laUrlDelServicioAConsultar = dominio + laUrlDelServicio;
        }

        private string ObtengaElDominio(string laUrlDelHub)
        {
            var urlPeticion = new Uri(laUrlDelHub);
            return string.Format("{0}://{1}/", urlPeticion.Scheme, urlPeticion.Authority);
        }

        /// <summary>
        /// Checks availability against the domain of the URL passed in, not the address stored at
        /// construction, with the same service path and method name. Any failure is logged and
        /// reported as false; this includes a non-success HTTP status, which makes GetResponse
        /// throw.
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
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para autenticarse en gaudi está disponible", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }
        /// <summary>
        /// Same check as the overload above, but against the stored base address, so it reflects
        /// the hub URL the repository gave at construction.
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
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para autenticarse en gaudi está disponible", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }

        public ResultadoAlSolicitarAutenticacionAgenteGaudi SoliciteLaAutenticacion(DatosParaSolicitarAutenticacionConApiKey losDatosParaSolicitar)
        {
            ResultadoAlSolicitarAutenticacionAgenteGaudi elResultado;
            try
            {
                // The data is serialized to JSON in a memory stream, then rewound and copied into
                // a byte array so its exact length is known for ContentLength.
                var request = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar));

                var laDireccionDelMetodo = this.laUrlDelServicioAConsultar + elNombreDelMetodoDeRecibaLaSolicitud;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laDireccionDelMetodo);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                // ContentLength has to be set before GetRequestStream, because HttpWebRequest
                // fixes its headers once the body stream is opened; the bytes written must match
                // it.
                httpRequest.ContentLength = request.Length;
                httpRequest.GetRequestStream().Write(request, 0, request.Length);

                // The helper reads and deserializes the reply; a WebException for an error status
                // or a parse failure falls into the catch below.
                elResultado = ObtengaElResultadoAlSolicitar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al solicitar la autenticacion en gaudi", ex.ToString());
                // A failed call still returns an object, with FueExitosaLaSolicitud false, so
                // callers test that flag instead of catching an exception.
                elResultado = new ResultadoAlSolicitarAutenticacionAgenteGaudi { FueExitosaLaSolicitud = false };
            }
            return elResultado;
        }

        public ResultadoConsulta ConsulteLaSolicitud(DatosParaConsultarConApiKey losDatosParaConsultar)
        {
            ResultadoConsulta elResultado;
            try
            {
                var request = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaConsultar));

                var laDireccionDelMetodo = this.laUrlDelServicioAConsultar + elNombreDelMetodoDeConsulteLaSolicitud;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laDireccionDelMetodo);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = request.Length;
                httpRequest.GetRequestStream().Write(request, 0, request.Length);

                elResultado = ObtengaElResultadoAlConsultar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar el estado de la solicitud de autenticacion en gaudi", ex.ToString());
                // As with the request call, failure gives a result object with FueExitosa false
                // instead of an exception.
                elResultado = new ResultadoConsulta() { FueExitosa = false };
            }
            return elResultado;
        }


        /// <summary>
        /// Returns the boolean the service replies with; false covers both a negative answer from
        /// the service and any local or network failure, and the caller cannot tell them apart.
        /// </summary>
        public bool CanceleLaSolicitud(DatosParaCancelarConApiKey losDatosParaCancelar)
        {
            bool elResultado;
            try
            {
                var request = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaCancelar));

                var laDireccionDelMetodo = this.laUrlDelServicioAConsultar + elNombreDelMetodoDeCanceleLaSolicitud;
                var httpRequest = (HttpWebRequest)WebRequest.Create(laDireccionDelMetodo);
                httpRequest.Method = "POST";
                httpRequest.Expect = "application/json";
                httpRequest.ContentLength = request.Length;
                httpRequest.GetRequestStream().Write(request, 0, request.Length);

                elResultado = ObtengaElResultadoAlCancelar(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al cancelar la solicitud de autenticacion en gaudi", ex.ToString());
                elResultado = false;
            }
            return elResultado;
        }

        /// <summary>
        /// The reply body must be a bare JSON true or false; any other content makes ReadObject
        /// throw, which the calling method turns into false. The using blocks close the stream and
        /// response even when ReadObject throws.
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
        /// Deserializes the whole reply body into the result type through its data contract;
        /// members absent from the JSON are left at their type's default values.
        /// </summary>
        private static ResultadoAlSolicitarAutenticacionAgenteGaudi ObtengaElResultadoAlSolicitar(HttpWebRequest httpRequest)
        {
            ResultadoAlSolicitarAutenticacionAgenteGaudi laSolicitud;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var serializer = new DataContractJsonSerializer(typeof(ResultadoAlSolicitarAutenticacionAgenteGaudi));
                    laSolicitud = (ResultadoAlSolicitarAutenticacionAgenteGaudi)serializer.ReadObject(stream);
                }
            }
            return laSolicitud;
        }
        private static ResultadoConsulta ObtengaElResultadoAlConsultar(HttpWebRequest httpRequest)
        {
            ResultadoConsulta laSolicitud;
            using (var response = httpRequest.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    var serializer = new DataContractJsonSerializer(typeof(ResultadoConsulta));
                    laSolicitud = (ResultadoConsulta)serializer.ReadObject(stream);
                }
            }
            return laSolicitud;
        }
        /// <summary>
        /// Same parsing as the availability check: the cancel reply must be a JSON boolean.
        /// </summary>
        private static bool ObtengaElResultadoAlCancelar(HttpWebRequest httpRequest)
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
    }
}
