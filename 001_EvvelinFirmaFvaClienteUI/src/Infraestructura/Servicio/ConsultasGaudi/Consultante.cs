/*
 * Client for a remote query service reached over HTTP with JSON. The constructor builds one base
 * address from a configured URL. It keeps only the scheme and authority of that URL and adds a
 * fixed service path. Every call except the overriding availability check appends a method name to
 * that shared base. The overriding check builds its address from a URL passed by its caller. POST
 * calls send a JSON body made by Convertidor and read a typed JSON result. Each public call
 * catches every exception, passes it to SeguimientoDelCliente.Escriba and returns false or a
 * result object marked unsuccessful.
 */
using System;
using System.Net;
using System.Runtime.Serialization.Json;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi;
using RespuestaConsultasGaudi = Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ConsultasGaudi
{
    public class Consultante : ConsultanteBase
    {
        /// <summary>
        /// Shared base address set once in the constructor. It ends in a slash, so each method name
        /// is appended with no separator.
        /// </summary>
        private string laUrlDelServicioAConsultar;
        /// <summary>
        /// Relative path with no leading slash, because the domain it follows already ends in one.
        /// </summary>
        private object laUrlDelServicio;

        /// <summary>
        /// Each of these holds the final path segment of one remote operation, appended to the base
        /// address.
        /// </summary>
        private readonly object elNombreDelMetodoDelServicioEstaDisponible;
        private readonly object elNombreDelMetodoDeObtengaElAnio;
        private readonly object elNombreDelMetodoObtengaLosCerticadosAInstalar;
        private readonly object elNombreDelMetodoValideElCertificadoDeAutenticacion;

        /// <summary>
        /// All name fields and the path must be assigned before ObtengaLaUrlDeConsultas, because
        /// the path is read there. An unparsable configured URL makes construction throw, since
        /// nothing here catches it.
        /// </summary>
        public Consultante()
        {
            laUrlDelServicio = "wcfv2/Evvelin.Firma.Fva.Cliente.Consultas.Gaudi.Servicios/";

            elNombreDelMetodoDelServicioEstaDisponible = "ElServicioEstaDisponible";
            elNombreDelMetodoDeObtengaElAnio = "ObtengaElAnioActual";
            elNombreDelMetodoObtengaLosCerticadosAInstalar = "ObtengaLosCerticadosAInstalar";
            elNombreDelMetodoValideElCertificadoDeAutenticacion = "ValideElCertificadoDeAutenticacion";

            ObtengaLaUrlDeConsultas();
        }

        private void ObtengaLaUrlDeConsultas()
        {
            Configuracion.Repositorio elRepositorioDeLaConfiguracion = new Configuracion.Repositorio();

            string laUrlDelDmzAgenteGaudi = elRepositorioDeLaConfiguracion.ObtengaElUrlDelDmzFirmador(this);
            string elDominioDelDmzAgenteGaudi = ObtengaElDominio(laUrlDelDmzAgenteGaudi);

            // ConcatenateObject joins the domain and the object-typed path as text.
            laUrlDelServicioAConsultar = Conversions.ToString(Operators.ConcatenateObject(elDominioDelDmzAgenteGaudi, laUrlDelServicio));
        }

        /// <summary>
        /// Keeps the scheme plus the authority, which is the host and any non-default port, and
        /// drops the rest. For scheme https, host h and port 8443 the result is https, ://, h:8443
        /// and a trailing slash. new Uri throws on null or relative input.
        /// </summary>
        private string ObtengaElDominio(string laUrlDelHub)
        {
            Uri laUri = new Uri(laUrlDelHub);

            return string.Format("{0}://{1}/", laUri.Scheme, laUri.Authority);
        }

        /// <summary>
        /// Uses the caller's URL instead of the configured base. It reduces that URL to its domain,
        /// appends the service path and the availability method name, and sends a GET with no body.
        /// </summary>
        public override bool ValideSiElServicioEstaDisponible(string laUrlDelDominio)
        {
            try
            {
                string laUrlDelDominioDelServicioGaudiCuyaDisponibilidadDeseamosConsultar = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(ObtengaElDominio(laUrlDelDominio), laUrlDelServicio), elNombreDelMetodoDelServicioEstaDisponible));

                HttpWebRequest elHttpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelDominioDelServicioGaudiCuyaDisponibilidadDeseamosConsultar);

                elHttpRequest.Method = "GET";
                elHttpRequest.Expect = "application/json";

                return ObtengaElResultadoDelServicioDisponible(elHttpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para consultas de gaudi está disponible", ex.ToString());

                // False covers both a service answering false and any failure, such as a bad URL,
                // a network error, a non-success status or a body that is not a JSON boolean.
                return false;
            }
        }

        /// <summary>
        /// Same check as above, but against the base address built from configuration.
        /// </summary>
        public bool ValideSiElServicioSeEncuentraDisponible()
        {
            try
            {
                string laUrlDelServicioGaudiCuyaDisponibilidadDeseamosConsultar = Conversions.ToString(Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDelServicioEstaDisponible));

                HttpWebRequest elHttpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelServicioGaudiCuyaDisponibilidadDeseamosConsultar);

                elHttpRequest.Method = "GET";
                elHttpRequest.Expect = "application/json";

                return ObtengaElResultadoDelServicioDisponible(elHttpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para consultas de gaudi está disponible", ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// Sends the API key data as a JSON POST and returns the deserialized ResultadoConsulta. On
        /// any exception it returns a fresh ResultadoConsulta whose only set value is FueExitoso =
        /// false.
        /// </summary>
        public RespuestaConsultasGaudi.ResultadoConsulta ObtengaElAnioActual(DatosApiKey losDatos)
        {
            try
            {
                // The JSON is turned into an array first so that ContentLength can be set to its
                // exact size.
                byte[] losDatosEnBytes = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatos));

                string laUrlDelAgenteGaudiCuyoAnioDeseamosActual = Conversions.ToString(Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeObtengaElAnio));
                HttpWebRequest elHttpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelAgenteGaudiCuyoAnioDeseamosActual);

                elHttpRequest.Method = "POST";
                elHttpRequest.Expect = "application/json";

                // Must precede GetRequestStream, because HttpWebRequest rejects a ContentLength
                // change after the request stream has been obtained.
                elHttpRequest.ContentLength = losDatosEnBytes.Length;
                elHttpRequest.GetRequestStream().Write(losDatosEnBytes, 0, losDatosEnBytes.Length);

                // The request is only sent when the helper calls GetResponse. HTTP error statuses
                // surface there as a WebException and are caught below.
                return ObtengaElResultadoDelAnio(elHttpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar el anio en gaudi", ex.ToString());

                return new RespuestaConsultasGaudi.ResultadoConsulta() { FueExitoso = false };
            }
        }

        /// <summary>
        /// Same POST sequence as ObtengaElAnioActual but with its own method name and result type.
        /// On any exception it returns a ResultadoConsultaCertificados marked FueExitoso = false.
        /// </summary>
        public RespuestaConsultasGaudi.ResultadoConsultaCertificados ObtengaLosCerticadosAInstalar(DatosApiKey losDatos)
        {
            try
            {
                byte[] losDatosEnBytes = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatos));

                string laUrlDelAgenteGaudiCuyosCertificadosDeseamosConsultar = Conversions.ToString(Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoObtengaLosCerticadosAInstalar));
                HttpWebRequest elHttpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelAgenteGaudiCuyosCertificadosDeseamosConsultar);

                elHttpRequest.Method = "POST";
                elHttpRequest.Expect = "application/json";

                elHttpRequest.ContentLength = losDatosEnBytes.Length;
                elHttpRequest.GetRequestStream().Write(losDatosEnBytes, 0, losDatosEnBytes.Length);

                return ObtengaLosCertificados(elHttpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al consultar los certificados en gaudi", ex.ToString());

                return new RespuestaConsultasGaudi.ResultadoConsultaCertificados() { FueExitoso = false };
            }
        }

        /// <summary>
        /// Uses the DatosParaValidarCertificadoConApiKey overload of Convertidor. On any exception
        /// it returns a ResultadoValidacionCertificado whose flag is FueExitosa, not FueExitoso.
        /// </summary>
        public RespuestaConsultasGaudi.ResultadoValidacionCertificado ValideElCertificadoDeAutenticacion(DatosParaValidarCertificadoConApiKey losDatos)
        {
            try
            {
                byte[] losDatosEnBytes = Convertidor.ConvertirStreamAByte(Convertidor.ConvertirLosDatosAStream(losDatos));

                string laUrlDelAgenteGaudiCuyoCertificadoDeAutenticacionDeseamosValidar = Conversions.ToString(Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoValideElCertificadoDeAutenticacion));
                HttpWebRequest elHttpRequest = (HttpWebRequest)WebRequest.Create(laUrlDelAgenteGaudiCuyoCertificadoDeAutenticacionDeseamosValidar);

                elHttpRequest.Method = "POST";
                elHttpRequest.Expect = "application/json";
                elHttpRequest.ContentLength = losDatosEnBytes.Length;

                elHttpRequest.GetRequestStream().Write(losDatosEnBytes, 0, losDatosEnBytes.Length);

                return ObtengaElResultadoDeValidacionDelCertificado(elHttpRequest);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al validar el estado del certificado de autenticación en gaudi", ex.ToString());

                return new RespuestaConsultasGaudi.ResultadoValidacionCertificado() { FueExitosa = false };
            }
        }

        /// <summary>
        /// Reads the whole body as one JSON boolean. The initial false is either replaced by that
        /// value or an exception escapes to the caller's catch.
        /// </summary>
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

        /// <summary>
        /// Deserializes the body into ResultadoConsulta. Any read or format error is left to the
        /// calling method's catch.
        /// </summary>
        private static RespuestaConsultasGaudi.ResultadoConsulta ObtengaElResultadoDelAnio(HttpWebRequest httpRequest)
        {
            RespuestaConsultasGaudi.ResultadoConsulta losCertificadosAInstalar;

            using (WebResponse laRespuestaDelServidor = httpRequest.GetResponse())
            {
                using (System.IO.Stream streamDeLaRespuesta = laRespuestaDelServidor.GetResponseStream())
                {
                    DataContractJsonSerializer serializadorJson = new DataContractJsonSerializer(typeof(RespuestaConsultasGaudi.ResultadoConsulta));
                    losCertificadosAInstalar = (RespuestaConsultasGaudi.ResultadoConsulta)serializadorJson.ReadObject(streamDeLaRespuesta);
                }
            }

            return losCertificadosAInstalar;
        }

        /// <summary>
        /// Deserializes the body into ResultadoConsultaCertificados. Errors are left to the caller.
        /// </summary>
        private static RespuestaConsultasGaudi.ResultadoConsultaCertificados ObtengaLosCertificados(HttpWebRequest httpRequest)
        {
            RespuestaConsultasGaudi.ResultadoConsultaCertificados losCertificadosAInstalar;

            using (WebResponse laRespuestaDelServidor = httpRequest.GetResponse())
            {
                using (System.IO.Stream streamDeLaRespuesta = laRespuestaDelServidor.GetResponseStream())
                {
                    DataContractJsonSerializer serializadorJson = new DataContractJsonSerializer(typeof(RespuestaConsultasGaudi.ResultadoConsultaCertificados));
                    losCertificadosAInstalar = (RespuestaConsultasGaudi.ResultadoConsultaCertificados)serializadorJson.ReadObject(streamDeLaRespuesta);
                }
            }

            return losCertificadosAInstalar;
        }

        /// <summary>
        /// Deserializes the body into ResultadoValidacionCertificado. Errors are left to the
        /// caller.
        /// </summary>
        private static RespuestaConsultasGaudi.ResultadoValidacionCertificado ObtengaElResultadoDeValidacionDelCertificado(HttpWebRequest httpRequest)
        {
            RespuestaConsultasGaudi.ResultadoValidacionCertificado lasRespuestas;

            using (WebResponse laRespuestaDelServidor = httpRequest.GetResponse())
            {
                using (System.IO.Stream streamDeLaRespuesta = laRespuestaDelServidor.GetResponseStream())
                {
                    DataContractJsonSerializer serializadorJson = new DataContractJsonSerializer(typeof(RespuestaConsultasGaudi.ResultadoValidacionCertificado));
                    lasRespuestas = (RespuestaConsultasGaudi.ResultadoValidacionCertificado)serializadorJson.ReadObject(streamDeLaRespuesta);
                }
            }

            return lasRespuestas;
        }
    }
}
