/*
 * Sends HTTP requests to a remote accessibility query service and turns every outcome into a bool.
 * The constructor builds one base address from a configured URL. It keeps only the scheme and
 * authority of that URL and adds a fixed service path. The notification call and the parameterless
 * availability check append a method name to that base. The overriding availability check builds
 * the same kind of address from a URL its caller passes. Request bodies are JSON made by
 * Convertidor and responses are read as a JSON boolean. Any exception is passed to
 * SeguimientoDelCliente.Escriba and becomes false.
 */
using System;
using System.Net;
using System.Runtime.Serialization.Json;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.ConsultaAccesibilidad;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ConsultaAccesibilidad
{
    public class Consultante : ConsultanteBase
    {
        /// <summary>
        /// Base address built once by the constructor: scheme, authority and service path, ending
        /// in a slash so a method name can be appended directly.
        /// </summary>
        private string laUrlDelServicioAConsultar;
        /// <summary>
        /// Relative path with no leading slash, because the domain it follows already ends in one.
        /// </summary>
        private object laUrlDelServicio;

        private readonly string elNombreDelMetodoDelServicioEstaDisponible;
        private readonly object elNombreDelMetodoDeConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad;

        /// <summary>
        /// The service path must be assigned before ObtengaLaUrlDeConsultas reads it. A configured
        /// URL that Uri cannot parse makes this constructor throw, since nothing here catches it.
        /// </summary>
        public Consultante()
        {
            laUrlDelServicio = "wcfv2/Evvelin.Firma.Fva.Configuraciones.Gaudi.Servicios/";

            elNombreDelMetodoDelServicioEstaDisponible = "ElServicioEstaDisponible";
            elNombreDelMetodoDeConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad = "ConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad";

            ObtengaLaUrlDeConsultas();
        }

        private void ObtengaLaUrlDeConsultas()
        {
            Configuracion.Repositorio elRepositorioDeLaConfiguracion = new Configuracion.Repositorio();

            string laUrlDelDmzAgenteGaudi = elRepositorioDeLaConfiguracion.ObtengaElUrlDelDmzFirmador(this);
            string elDominioDelDmzAgenteGaudi = ObtengaElDominio(laUrlDelDmzAgenteGaudi);

            // Operators.ConcatenateObject joins the domain and the path as text, giving the domain
            // followed directly by the wcfv2 service path.
            laUrlDelServicioAConsultar = Conversions.ToString(Operators.ConcatenateObject(elDominioDelDmzAgenteGaudi, laUrlDelServicio));
        }

        /// <summary>
        /// Drops path, query and fragment and keeps the scheme plus the authority, which is the
        /// host and any non-default port. For scheme https, host h and port 8443 it returns https,
        /// then ://, then h:8443 and a trailing slash. new Uri throws on null or relative input.
        /// </summary>
        private string ObtengaElDominio(string laUrlDelHub)
        {
            Uri laUri = new Uri(laUrlDelHub);

            return string.Format("{0}://{1}/", laUri.Scheme, laUri.Authority);
        }

        public bool ConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad(DatosParaConsultarConApiKey losDatosParaConsultar)
        {
            try
            {
                // The JSON is copied into an array so its exact length is known for ContentLength.
                byte[] losDatosEnBytes = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatosParaConsultar));

                string laUrlDelAgenteGaudiCuyoSistemaDeAccesibilidadDeseamosContactar = Conversions.ToString(Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad));
                HttpWebRequest elHttpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelAgenteGaudiCuyoSistemaDeAccesibilidadDeseamosContactar);

                elHttpRequest.Method = "POST";
                elHttpRequest.Expect = "application/json";

                // Must come before GetRequestStream, because HttpWebRequest refuses a
                // ContentLength change once the request stream has been obtained.
                elHttpRequest.ContentLength = losDatosEnBytes.Length;

                elHttpRequest.GetRequestStream().Write(losDatosEnBytes, 0, losDatosEnBytes.Length);

                // The request is only sent when the helper calls GetResponse. A non-success HTTP
                // status arrives as a WebException and is handled by the catch below.
                return ObtengaElResultadoAlConsultar(elHttpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar solicitudes en gaudi", ex.ToString());

                // False stands both for a service answer of false and for any failure, so callers
                // cannot tell the two apart.
                return false;
            }
        }

        /// <summary>
        /// Reads the whole body as one JSON boolean. A body that is not a boolean makes ReadObject
        /// throw, and that exception reaches the caller's catch.
        /// </summary>
        private static bool ObtengaElResultadoAlConsultar(HttpWebRequest httpRequest)
        {
            bool seEncuentraDisponible = false;

            using (WebResponse laRespuestaDelServidor = httpRequest.GetResponse())
            {
                using (System.IO.Stream streamDeLaRespuesta = laRespuestaDelServidor.GetResponseStream())
                {
                    DataContractJsonSerializer serializadorJson = new DataContractJsonSerializer(typeof(bool));
                    seEncuentraDisponible = (bool)serializadorJson.ReadObject(streamDeLaRespuesta);
                }
            }

            return seEncuentraDisponible;
        }

        /// <summary>
        /// Ignores the configured base and reduces the given URL to its domain. It then appends the
        /// service path and the availability method name and sends a GET with no body.
        /// </summary>
        public override bool ValideSiElServicioEstaDisponible(string laUrlDelDominio)
        {
            try
            {
                string laUrlDelDominioDelServicioGaudiCuyaDiponibilidadDeseamosConsultar = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(ObtengaElDominio(laUrlDelDominio), laUrlDelServicio), elNombreDelMetodoDelServicioEstaDisponible));
                HttpWebRequest elHttpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelDominioDelServicioGaudiCuyaDiponibilidadDeseamosConsultar);

                elHttpRequest.Method = "GET";
                elHttpRequest.Expect = "application/json";

                return ObtengaElResultadoDelServicioDisponible(elHttpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para consultas de accesibilidad está disponible", ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// Checks availability at the base address the constructor built from configuration.
        /// </summary>
        public bool ValideSiElServicioSeEncuentraDisponible()
        {
            try
            {
                // With + the object operand is turned into its string, so the result matches what
                // ConcatenateObject gives elsewhere.
                string laUrlDelServicioGaudiCuyaDisponibilidadDeseamosConsultar = (laUrlDelServicioAConsultar + elNombreDelMetodoDelServicioEstaDisponible);
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelServicioGaudiCuyaDisponibilidadDeseamosConsultar);

                httpRequest.Method = "GET";
                httpRequest.Expect = "application/json";

                return ObtengaElResultadoDelServicioDisponible(httpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para consultas de accesibilidad está disponible", ex.ToString());

                return false;
            }
        }

        private static bool ObtengaElResultadoDelServicioDisponible(HttpWebRequest httpRequest)
        {
            bool seEncuentraDisponible = false;

            using (WebResponse laRespuestaDelServidor = httpRequest.GetResponse())
            {
                using (System.IO.Stream streamDeLaRespuesta = laRespuestaDelServidor.GetResponseStream())
                {
                    DataContractJsonSerializer serializadorJson = new DataContractJsonSerializer(typeof(bool));
                    seEncuentraDisponible = (bool)serializadorJson.ReadObject(streamDeLaRespuesta);
                }
            }

            return seEncuentraDisponible;
        }
    }
}
