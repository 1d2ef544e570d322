/*
 * Calls a remote document-signing web service over HTTP with JSON bodies. The calls cover
 * availability checks, maximum-size queries, document information, signature requests for ODF,
 * OOXML and PDF, completion and status polling, most in a plain and a token variant. The
 * constructor stores the endpoint names, then builds one base address from the configured signer
 * URL's scheme and authority plus a fixed service path. Every call except the override appends its
 * endpoint name to that base. Each POST call serializes its input through Convertidor, writes the
 * bytes, and hands the request to a private static reader that deserializes the reply with
 * DataContractJsonSerializer. Each public method other than the constructor catches exceptions,
 * logs them through SeguimientoDelCliente, and turns them into false, null or a response whose
 * FueExitosa is false.
 */
using System;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;
using System.Net;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.FirmarDocumentos
{
	using FirmarDocumentos = Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos;

	/// <summary>
	/// Derives from ConsultanteBase and overrides its availability check. The class's fields are
	/// assigned only during construction. Each public call creates its own HttpWebRequest and keeps
	/// no per-call state in fields, so repeated calls do not affect each other through this object.
	/// </summary>
	public class Consultante : ConsultanteBase
	{
		private string laUrlDelServicioAConsultar;
		/// <summary>
		/// Relative service path placed between the domain and the endpoint name. It also ends in a
		/// slash for the same reason. It is typed as object, so it is joined through
		/// Operators.ConcatenateObject rather than plain string concatenation.
		/// </summary>
		private object laUrlDelServicio;
		/// <summary>
		/// This field and the readonly fields after it each hold the name of one service endpoint,
		/// appended as the last segment of the request URL. They are assigned only in the
		/// constructor, so a renamed endpoint needs only the matching string changed there.
		/// </summary>
		private readonly object elNombreDelMetodoDelServicioEstaDisponible;
		private readonly object elNombreDelMetodoDeTamanoMaximo;
		private readonly object elNombreDelMetodoDeTamanoMaximoConToken;
		private readonly object elNombreDelMetodoDeObtenerLaInfoDelDocumento;
		private readonly object elNombreDelMetodoDeObtenerLaInfoDelDocumentoConToken;
		private readonly object elNombreDelMetodoDeSolicitudODF;
		private readonly object elNombreDelMetodoDeSolicitudODFConToken;
		private readonly object elNombreDelMetodoDeSolicitudOOXML;
		private readonly object elNombreDelMetodoDeSolicitudOOXMLConToken;
		private readonly object elNombreDelMetodoDeSolicitudPDF;
		private readonly object elNombreDelMetodoDeSolicitudPDFConToken;
		private readonly object elNombreDelMetodoDeCompletarODF;
		private readonly object elNombreDelMetodoDeCompletarOOXML;
		private readonly object elNombreDelMetodoDeCompletarPDF;
		/// <summary>
		/// Holds the endpoint used by CompleteLaFirmaConToken. That method's body is a
		/// DatosParaCompletarCancelandoConApiKey, and its reply is read as RespuestaAlCompletar
		/// instead of RespuestaAlCompletarSinGuardar.
		/// </summary>
		private readonly object elNombreDelMetodoDeCompletarConToken;
		/// <summary>
		/// The plain and token status queries post to different endpoints, but
		/// ObtengaElResultadoAlConsultarSiSeCompleto reads both replies into RespuestaAlConsultar.
		/// </summary>
		private readonly object elNombreDelMetodoDeConsulteSiLaSolicitudSeCompleto;
		private readonly object elNombreDelMetodoDeConsulteSiLaSolicitudSeCompletoConToken;

		/// <summary>
		/// Runs base() first, then stores every name and the path, and only then builds the base
		/// address. The constructor has no try block. A failure reading the configured URL, or
		/// parsing it as an absolute Uri, therefore propagates to whoever creates the instance,
		/// unlike failures in the public calls.
		/// </summary>
		public Consultante() : base()
		{
			laUrlDelServicio = "wcfv2/Evvelin.Firma.Fva.FirmarDocumento.Gaudi.Servicios/";
			elNombreDelMetodoDelServicioEstaDisponible = "ElServicioEstaDisponible";
			elNombreDelMetodoDeTamanoMaximo = "ObtengaElTamanoMaximoParaFirmarDocumentos";
			elNombreDelMetodoDeTamanoMaximoConToken = "ObtengaElTamanoMaximoParaFirmarDocumentosConToken";
			elNombreDelMetodoDeObtenerLaInfoDelDocumento = "MuestreLosDatosDelDocumento";
			elNombreDelMetodoDeObtenerLaInfoDelDocumentoConToken = "MuestreLosDatosDelDocumentoConToken";
			elNombreDelMetodoDeSolicitudODF = "SoliciteLaFirmaODF";
			elNombreDelMetodoDeSolicitudODFConToken = "SoliciteLaFirmaODFConToken";
			elNombreDelMetodoDeSolicitudOOXML = "SoliciteLaFirmaOOXML";
			elNombreDelMetodoDeSolicitudOOXMLConToken = "SoliciteLaFirmaOOXMLConToken";
			elNombreDelMetodoDeSolicitudPDF = "SoliciteLaFirmaPDF";
			elNombreDelMetodoDeSolicitudPDFConToken = "SoliciteLaFirmaPDFConToken";
			elNombreDelMetodoDeCompletarODF = "CompleteLaFirmaODF";
			elNombreDelMetodoDeCompletarOOXML = "CompleteLaFirmaOOXML";
			elNombreDelMetodoDeCompletarPDF = "CompleteLaFirmaPDF";
			elNombreDelMetodoDeCompletarConToken = "CompleteLaFirmaConResultadoNegativo";
			elNombreDelMetodoDeConsulteSiLaSolicitudSeCompleto = "ConsulteSiLaSolicitudSeCompleto";
			elNombreDelMetodoDeConsulteSiLaSolicitudSeCompletoConToken = "ConsulteSiLaSolicitudSeCompletoConToken";
			// Must stay after the assignment of laUrlDelServicio, which this call concatenates. If
			// it were moved earlier, the base address would be built before the path is set.
			ObtengaLaUrlDeConsultas();
		}


		/// <summary>
		/// Computes laUrlDelServicioAConsultar once. It reads the signer URL from the configuration
		/// repository, keeps only its scheme and authority, and appends the service path.
		/// </summary>
		private void ObtengaLaUrlDeConsultas()
		{
			// The repository receives this instance as its argument. The returned string must be
			// an absolute URL, or ObtengaElDominio throws on the next line.
			string unUrlDelDmzFirmador = new Configuracion.Repositorio().ObtengaElUrlDelDmzFirmador(this);
			var elDominio = ObtengaElDominio(unUrlDelDmzFirmador);
			// ConcatenateObject joins the domain string with the object-typed path and returns an
			// object. Conversions.ToString turns that result back into the string the field needs.
			laUrlDelServicioAConsultar = Conversions.ToString(Operators.ConcatenateObject(elDominio, laUrlDelServicio));
		}

		private string ObtengaElDominio(string laUrlDelHub)
		{
			Uri laUriDeLaUrlDelHub = new Uri(laUrlDelHub);
			return string.Format("{0}://{1}/", laUriDeLaUrlDelHub.Scheme, laUriDeLaUrlDelHub.Authority);
		}

		/// <summary>
		/// Overrides the base check to probe a caller-supplied address instead of the stored base.
		/// The argument is cut to its domain, then the service path and the availability endpoint
		/// name are appended. Returns true only when the service answers with a JSON true. Any
		/// exception is logged and yields false, including a malformed argument, an unreachable
		/// host or an error status.
		/// </summary>
		public override bool ValideSiElServicioEstaDisponible(string laUrlDelDominio)
		{
			// Starts false so that only a parsed true from the service can make the result true.
			bool elResultadoDelServicioDisponible = false;
			try
			{
				// Nested ConcatenateObject calls build domain + path + endpoint name as an object.
				// That object is passed to WebRequest.Create below without first being converted
				// to string.
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(Operators.ConcatenateObject(ObtengaElDominio(laUrlDelDominio), laUrlDelServicio), elNombreDelMetodoDelServicioEstaDisponible);
				// Calls the static WebRequest.Create through late binding, which picks the
				// overload at run time from the object argument. The result is cast to
				// HttpWebRequest. A URL whose scheme yields a different request class makes the
				// cast throw InvalidCastException, which the catch turns into false.
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				// A GET with no body, so no ContentLength or request stream is set up, unlike the
				// POST endpoints.
				httpRequest.Method = "GET";
				httpRequest.Expect = "application/json";
				
				// The request is sent inside the reader, through GetResponse. A non-success HTTP
				// status surfaces there as a WebException and lands in the catch below.
				elResultadoDelServicioDisponible = ObtengaElResultadoDelServicioDisponible(httpRequest);
			}
			catch (Exception ex)
			{
				// Logs the full exception text, stack trace included, before reporting the service
				// as unavailable.
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para firmar documentos está disponible en gaudi", ex.ToString());
				elResultadoDelServicioDisponible = false;
			}
			return elResultadoDelServicioDisponible;
		}

		
		/// <summary>
		/// Same probe as the override, but against the base address computed at construction. It
		/// takes no argument and always checks the configured signer host.
		/// </summary>
		public bool ValideSiElServicioSeEncuentraDisponible()
		{
			bool elResultadoDelServicioDisponible = false;
			try
			{
				// Only the endpoint name is appended, because laUrlDelServicioAConsultar already
				// holds the domain and the path.
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDelServicioEstaDisponible);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "GET";
				httpRequest.Expect = "application/json";
				
				elResultadoDelServicioDisponible = ObtengaElResultadoDelServicioDisponible(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar si el servicio para firmar documentos está disponible en gaudi", ex.ToString());
				elResultadoDelServicioDisponible = false;
			}
			return elResultadoDelServicioDisponible;
		}

		/// <summary>
		/// Posts the serialized input to the maximum-size endpoint and returns the integer from the
		/// reply. null means the size could not be obtained, whether from a network error, an error
		/// status or an unparseable body. A zero or negative value from the service is passed
		/// through unchanged, so callers must tell null apart from 0.
		/// </summary>
		public int? ObtengaElTamanoMaximoParaFirmarDocumentos(DatosParaObtenerParametroConApiKey losDatosParaObtenerElParametro)
		{
			int? tamanoMaximo;
			try
			{
				// Convertidor turns the input into a stream and then into the bytes of the request
				// body. Both steps sit inside the try, so a serialization failure is logged and
				// reported like a network one.
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaObtenerElParametro);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeTamanoMaximo);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				// ContentLength has to be set before GetRequestStream, because HttpWebRequest
				// rejects changes once the request has started. It equals the array length: a
				// 1,024-byte body declares 1024 and then writes exactly 1024 bytes from offset 0.
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				
				// Obtaining the request stream opens the connection. The whole body is then
				// written in a single Write call before the reply is read.
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// The int returned by the reader is widened to int? implicitly. This request sets
				// no explicit timeouts, so the HttpWebRequest defaults apply: 100,000 ms for
				// Timeout and 300,000 ms for ReadWriteTimeout.
				tamanoMaximo = ObtengaElResultadoDelTamanoMaximo(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar el tamaño máximo para firmar documentos en gaudi", ex.ToString());
				// default(int?) is null, which is this method's only failure signal.
				tamanoMaximo = default(int?);
			}
			return tamanoMaximo;
		}

		/// <summary>
		/// Token variant of the size query. It follows the same sequence and uses the same reader,
		/// but sends a DatosParaObtenerParametroConApiKeyYToken body and has its own endpoint and
		/// log text. Returns null on any caught failure.
		/// </summary>
		public int? ObtengaElTamanoMaximoParaFirmarDocumentosConToken(DatosParaObtenerParametroConApiKeyYToken losDatosParaObtenerElParametro)
		{
			int? tamaño;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaObtenerElParametro);
				var losBytes = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				// Targets the token endpoint. The plain and token size queries differ only in this
				// name, the input type and the log message.
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeTamanoMaximoConToken);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytes.Length;
				
				Stream lasPropiedadesDeSalida = httpRequest.GetRequestStream();
				lasPropiedadesDeSalida.Write(losBytes, 0, losBytes.Length);
				// Like the plain size query, this call sets no explicit timeouts, unlike the
				// document-information and signature-request calls.
				tamaño = ObtengaElResultadoDelTamanoMaximo(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar el tamaño máximo para firmar documentos en gaudi con token", ex.ToString());
				tamaño = default(int?);
			}
			return tamaño;
		}

		/// <summary>
		/// Posts the validation data and reads a RespuestaDatosDelDocumento. The failure path
		/// returns a new object with FueExitosa false and every other member at its default, rather
		/// than null. Callers should therefore test FueExitosa before reading the other members.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento ObtengaLaInformacionDelDocumento(FirmarDocumentos.DatosParaValidarConApiKey losDatosParaValidar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento laRespuestaDeLaInfoDelDocumento;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaValidar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				// The only difference from the token variant of this request is this endpoint name
				// and the input type.
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeObtenerLaInfoDelDocumento);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				// Both limits are 5 * 60 * 1000 = 300,000 ms. Timeout bounds GetRequestStream and
				// GetResponse, and ReadWriteTimeout bounds each read or write on the streams.
				// Exceeding either limit throws WebException, which the catch turns into the
				// failure object.
				httpRequest.ReadWriteTimeout = 5 * 60 * 1000; // 5 minutos
				httpRequest.Timeout = 5 * 60 * 1000; // 5 minutos
				
				// The body is written in full here. The reply is requested only afterwards, inside
				// the reader.
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// The reader deserializes the reply body into RespuestaDatosDelDocumento. Which
				// JSON members map to which properties depends on that type's data contract.
				laRespuestaDeLaInfoDelDocumento = ObtengaElResultadoDeLaInfoDelDocumento(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar la información del documento para firmar en gaudi", ex.ToString());
				// Only FueExitosa is set. Every other member keeps its default.
				laRespuestaDeLaInfoDelDocumento = new FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento { FueExitosa = false };
			}
			return laRespuestaDeLaInfoDelDocumento;
		}

		/// <summary>
		/// Token variant: sends a DatosParaValidarConApiKeyYToken body to the token endpoint. It
		/// uses the same 300,000 ms limits, the same reader and the same response type as
		/// ObtengaLaInformacionDelDocumento.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento ObtengaLaInformacionDelDocumentoConToken(FirmarDocumentos.DatosParaValidarConApiKeyYToken losDatosParaValidar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento laRespuestaDeLaInfoDelDocumento;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaValidar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeObtenerLaInfoDelDocumentoConToken);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				httpRequest.ReadWriteTimeout = 5 * 60 * 1000; // 5 minutos
				httpRequest.Timeout = 5 * 60 * 1000; // 5 minutos
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				laRespuestaDeLaInfoDelDocumento = ObtengaElResultadoDeLaInfoDelDocumento(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al consultar la información del documento para firmar en gaudi con token", ex.ToString());
				// Failure object of the same type the success path returns, so callers handle both
				// variants alike.
				laRespuestaDeLaInfoDelDocumento = new FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento { FueExitosa = false };
			}
			return laRespuestaDeLaInfoDelDocumento;
		}

		/// <summary>
		/// Requests an ODF signature by posting DatosParaSolicitarConApiKey and reading a
		/// RespuestaAlSolicitarIncluyendoMovil. It shares its input type, reader and 300,000 ms
		/// limits with SoliciteLaFirmaOOXML; only the endpoint name and the log text differ.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil SoliciteLaFirmaODF(FirmarDocumentos.DatosParaSolicitarConApiKey losDatosParaSolicitar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil laRespuestaAlSolicitar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				// The endpoint name is the only difference in the request itself from the OOXML
				// call.
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeSolicitudODF);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				httpRequest.ReadWriteTimeout = 5 * 60 * 1000; // 5 minutos
				httpRequest.Timeout = 5 * 60 * 1000; // 5 minutos
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// ObtengaElResultadoAlSolicitar is shared by the plain ODF, OOXML and PDF
				// requests.
				laRespuestaAlSolicitar = ObtengaElResultadoAlSolicitar(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la firma odf para firmar documentos en gaudi", ex.ToString());
				// A failure yields a new object with FueExitosa false, not null.
				laRespuestaAlSolicitar = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil { FueExitosa = false };
			}
			return laRespuestaAlSolicitar;
		}

		/// <summary>
		/// Token ODF request: sends DatosParaSolicitarConApiKeyYToken and reads the distinct type
		/// RespuestaAlSolicitarIncluyendoMovilConToken through its own reader.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken SoliciteLaFirmaODFConToken(FirmarDocumentos.DatosParaSolicitarConApiKeyYToken losDatosParaSolicitar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken laRespuestaAlSolicitar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				// Appends the token ODF endpoint to the same base address the plain request uses.
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeSolicitudODFConToken);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				httpRequest.ReadWriteTimeout = 5 * 60 * 1000; // 5 minutos
				httpRequest.Timeout = 5 * 60 * 1000; // 5 minutos
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// A separate reader is needed because this reply type differs from the plain
				// request's.
				laRespuestaAlSolicitar = ObtengaElResultadoAlSolicitarConToken(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la firma odf para firmar documentos en gaudi con token", ex.ToString());
				// The failure object matches the token reply type so the return type stays the
				// same on both paths.
				laRespuestaAlSolicitar = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken { FueExitosa = false };
			}
			return laRespuestaAlSolicitar;
		}

		/// <summary>
		/// OOXML request: the same steps as SoliciteLaFirmaODF, with the OOXML endpoint name.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil SoliciteLaFirmaOOXML(FirmarDocumentos.DatosParaSolicitarConApiKey losDatosParaSolicitar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil laRespuestaAlSolicitar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeSolicitudOOXML);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				httpRequest.ReadWriteTimeout = 5 * 60 * 1000; // 5 minutos
				httpRequest.Timeout = 5 * 60 * 1000; // 5 minutos
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// Same reader and reply type as the ODF and PDF plain requests.
				laRespuestaAlSolicitar = ObtengaElResultadoAlSolicitar(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la firma ooxml para firmar documentos en gaudi", ex.ToString());
				laRespuestaAlSolicitar = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil { FueExitosa = false };
			}
			return laRespuestaAlSolicitar;
		}

		/// <summary>
		/// Token OOXML request: mirrors SoliciteLaFirmaODFConToken with its own endpoint name.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken SoliciteLaFirmaOOXMLConToken(FirmarDocumentos.DatosParaSolicitarConApiKeyYToken losDatosParaSolicitar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken laRespuestaAlSolicitar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeSolicitudOOXMLConToken);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				httpRequest.ReadWriteTimeout = 5 * 60 * 1000; // 5 minutos
				httpRequest.Timeout = 5 * 60 * 1000; // 5 minutos
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// Shares the token reader with the token ODF and PDF requests.
				laRespuestaAlSolicitar = ObtengaElResultadoAlSolicitarConToken(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la firma ooxml para firmar documentos en gaudi con token", ex.ToString());
				laRespuestaAlSolicitar = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken { FueExitosa = false };
			}
			return laRespuestaAlSolicitar;
		}

		/// <summary>
		/// The PDF request takes DatosParaSolicitarPDFConApiKey, the only format-specific input
		/// among the plain requests. It still returns the same RespuestaAlSolicitarIncluyendoMovil
		/// as ODF and OOXML.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil SoliciteLaFirmaPDF(FirmarDocumentos.DatosParaSolicitarPDFConApiKey losDatosParaSolicitar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil laRespuestaAlSolicitar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeSolicitudPDF);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				// ContentLength is set before Expect here. Either order works, since both only
				// have to be set before GetRequestStream.
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				httpRequest.Expect = "application/json";
				httpRequest.ReadWriteTimeout = 5 * 60 * 1000; // 5 minutos
				httpRequest.Timeout = 5 * 60 * 1000; // 5 minutos
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// Same reader as the other plain signature requests.
				laRespuestaAlSolicitar = ObtengaElResultadoAlSolicitar(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la firma pdf para firmar documentos en gaudi", ex.ToString());
				laRespuestaAlSolicitar = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil { FueExitosa = false };
			}
			return laRespuestaAlSolicitar;
		}

		/// <summary>
		/// Token PDF request: sends DatosParaSolicitarPDFConApiKeyYToken, read by the token reader
		/// into RespuestaAlSolicitarIncluyendoMovilConToken.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken SoliciteLaFirmaPDFConToken(FirmarDocumentos.DatosParaSolicitarPDFConApiKeyYToken losDatosParaSolicitar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken laRespuestaAlSolicitar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaSolicitar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeSolicitudPDFConToken);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				httpRequest.ReadWriteTimeout = 5 * 60 * 1000; // 5 minutos
				httpRequest.Timeout = 5 * 60 * 1000; // 5 minutos
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// Same token reader as the ODF and OOXML token requests.
				laRespuestaAlSolicitar = ObtengaElResultadoAlSolicitarConToken(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar solicitar la firma pdf para firmar documentos en gaudi con token", ex.ToString());
				laRespuestaAlSolicitar = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken { FueExitosa = false };
			}
			return laRespuestaAlSolicitar;
		}

		/// <summary>
		/// Completes an ODF signature by posting DatosParaCompletarLaFirmaConApiKey and reading
		/// RespuestaAlCompletarSinGuardar. No timeouts are set, so the HttpWebRequest defaults of
		/// 100,000 ms and 300,000 ms apply, unlike the signature-request calls.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar CompleteLaFirmaODF(FirmarDocumentos.DatosParaCompletarLaFirmaConApiKey losDatosParaCompletar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar laRespuestaAlCompletar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaCompletar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				// The endpoint name is the only difference in the request from the OOXML and PDF
				// completions.
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeCompletarODF);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// ObtengaElResultadoAlCompletar is shared by the ODF, OOXML and PDF completion
				// calls.
				laRespuestaAlCompletar = ObtengaElResultadoAlCompletar(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar completar la firma odf para firmar documentos en gaudi", ex.ToString());
				// The failure object has FueExitosa false and default values elsewhere.
				laRespuestaAlCompletar = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar { FueExitosa = false };
			}
			return laRespuestaAlCompletar;
		}

		/// <summary>
		/// OOXML completion: identical to CompleteLaFirmaODF apart from the endpoint name and the
		/// log text.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar CompleteLaFirmaOOXML(FirmarDocumentos.DatosParaCompletarLaFirmaConApiKey losDatosParaCompletar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar laRespuestaAlCompletar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaCompletar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeCompletarOOXML);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				laRespuestaAlCompletar = ObtengaElResultadoAlCompletar(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar completar la firma ooxml para firmar documentos en gaudi", ex.ToString());
				laRespuestaAlCompletar = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar { FueExitosa = false };
			}
			return laRespuestaAlCompletar;
		}

		/// <summary>
		/// PDF completion. It has the same input and reply types as the ODF and OOXML completions,
		/// so one data object can be sent to any of the three.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar CompleteLaFirmaPDF(FirmarDocumentos.DatosParaCompletarLaFirmaConApiKey losDatosParaCompletar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar laRespuestaAlCompletar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaCompletar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeCompletarPDF);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				laRespuestaAlCompletar = ObtengaElResultadoAlCompletar(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar completar la firma pdf para firmar documentos en gaudi", ex.ToString());
				laRespuestaAlCompletar = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar { FueExitosa = false };
			}
			return laRespuestaAlCompletar;
		}

		/// <summary>
		/// Completion call that posts a DatosParaCompletarCancelandoConApiKey body to the endpoint
		/// held in elNombreDelMetodoDeCompletarConToken and reads the reply as
		/// RespuestaAlCompletar. Default HttpWebRequest timeouts apply.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar CompleteLaFirmaConToken(FirmarDocumentos.DatosParaCompletarCancelandoConApiKey losDatosParaCompletar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar laRespuestaAlCompletar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaCompletar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeCompletarConToken);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// Uses its own reader because RespuestaAlCompletar differs from the SinGuardar
				// type the other completions return.
				laRespuestaAlCompletar = ObtengaElResultadoAlCompletarConToken(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar completar la firma pdf para firmar documentos en gaudi", ex.ToString());
				// The failure object has the RespuestaAlCompletar type to match the success path.
				laRespuestaAlCompletar = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar { FueExitosa = false };
			}
			return laRespuestaAlCompletar;
		}

		/// <summary>
		/// Status query: posts DatosParaConsultarConApiKey and reads RespuestaAlConsultar. Each
		/// call builds a fresh request, so repeated polling keeps nothing from earlier calls in
		/// this object.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar ConsulteSiLaSolicitudSeCompleto(FirmarDocumentos.DatosParaConsultarConApiKey losDatosParaConsultar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar laRespuestaAlCompletar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaConsultar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeConsulteSiLaSolicitudSeCompleto);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				// Shared with the token status query, since both replies have the same type.
				laRespuestaAlCompletar = ObtengaElResultadoAlConsultarSiSeCompleto(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar consultar si se completo la firma en gaudi", ex.ToString());
				// A failed query returns FueExitosa false rather than null.
				laRespuestaAlCompletar = new FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar { FueExitosa = false };
			}
			return laRespuestaAlCompletar;
		}

		/// <summary>
		/// Token status query: posts DatosParaConsultarConApiKeyYToken to its own endpoint, but
		/// shares the reader and reply type with the plain query.
		/// </summary>
		public FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar ConsulteSiLaSolicitudSeCompletoConToken(FirmarDocumentos.DatosParaConsultarConApiKeyYToken losDatosParaConsultar)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar laRespuestaAlCompletar;
			try
			{
				var lasPropiedadesParaAgregar = Convertidor.ConvertirLosDatosAStream(losDatosParaConsultar);
				var losBytesParaEnviar = Convertidor.ConvertirStreamAByte(lasPropiedadesParaAgregar);
				var laUrlDelElServicioACrear = Operators.ConcatenateObject(laUrlDelServicioAConsultar, elNombreDelMetodoDeConsulteSiLaSolicitudSeCompletoConToken);
				var httpRequest = (HttpWebRequest)NewLateBinding.LateGet(null, typeof(WebRequest), "Create", new object[] { laUrlDelElServicioACrear }, null, null, null);
				httpRequest.Method = "POST";
				httpRequest.Expect = "application/json";
				httpRequest.ContentLength = losBytesParaEnviar.Length;
				
				Stream reqStream = httpRequest.GetRequestStream();
				reqStream.Write(losBytesParaEnviar, 0, losBytesParaEnviar.Length);
				laRespuestaAlCompletar = ObtengaElResultadoAlConsultarSiSeCompleto(httpRequest);
			}
			catch (Exception ex)
			{
				Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar consultar si se completo la firma en gaudi con token", ex.ToString());
				laRespuestaAlCompletar = new FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar { FueExitosa = false };
			}
			return laRespuestaAlCompletar;
		}

		/// <summary>
		/// Sends the prepared request and parses the body as a JSON boolean. It catches nothing. An
		/// error status makes GetResponse throw WebException, and a body that is not a boolean
		/// makes ReadObject throw; both reach the caller's catch.
		/// </summary>
		private static bool ObtengaElResultadoDelServicioDisponible(HttpWebRequest httpRequest)
		{
			bool elResultadoDelServicioDisponible = false;
			
			// The using blocks dispose the response stream and then the response, even when
			// deserialization throws.
			using (WebResponse webResponse = httpRequest.GetResponse())
			{
				using (Stream stream = webResponse.GetResponseStream())
				{
					// Creates a serializer per call for the expected root type, bool.
					var serializer = new DataContractJsonSerializer(typeof(bool));
					elResultadoDelServicioDisponible = (bool)serializer.ReadObject(stream);
				}
			}
			
			return elResultadoDelServicioDisponible;
		}

		/// <summary>
		/// Parses the body as a JSON number into int and returns a plain int, which the callers
		/// wrap in int?. Errors propagate exactly as in the boolean reader.
		/// </summary>
		private static int ObtengaElResultadoDelTamanoMaximo(HttpWebRequest httpRequest)
		{
			int tamanoMaximoParaFirmar;
			
			using (WebResponse webResponse = httpRequest.GetResponse())
			{
				using (Stream stream = webResponse.GetResponseStream())
				{
					var serializer = new DataContractJsonSerializer(typeof(int));
					// The unboxing cast targets int, the same type passed to the serializer, so a
					// successfully read value always matches.
					tamanoMaximoParaFirmar = (int)serializer.ReadObject(stream);
				}
			}
			
			return tamanoMaximoParaFirmar;
		}

		/// <summary>
		/// Deserializes the document-information reply. Exceptions from GetResponse or ReadObject
		/// are left to the calling method's catch.
		/// </summary>
		private static FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento ObtengaElResultadoDeLaInfoDelDocumento(HttpWebRequest httpRequest)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento respuestaDatosDelDocumento;
			
			using (WebResponse webResponse = httpRequest.GetResponse())
			{
				using (Stream stream = webResponse.GetResponseStream())
				{
					// The serializer's root type must match the cast on the next line, or the cast
					// would throw.
					var serializer = new DataContractJsonSerializer(typeof(FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento));
					respuestaDatosDelDocumento = (FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento)serializer.ReadObject(stream);
				}
			}
			
			return respuestaDatosDelDocumento;
		}

		/// <summary>
		/// Reader shared by the plain ODF, OOXML and PDF requests. It has the same structure as the
		/// other readers, differing only in the target type.
		/// </summary>
		private static FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil ObtengaElResultadoAlSolicitar(HttpWebRequest httpRequest)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil laRespuestaAlSolicitar;
			
			using (WebResponse webResponse = httpRequest.GetResponse())
			{
				using (Stream stream = webResponse.GetResponseStream())
				{
					var serializer = new DataContractJsonSerializer(typeof(FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil));
					laRespuestaAlSolicitar = (FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil)serializer.ReadObject(stream);
				}
			}
			
			return laRespuestaAlSolicitar;
		}

		/// <summary>
		/// Reader for the token requests. It targets RespuestaAlSolicitarIncluyendoMovilConToken.
		/// </summary>
		private static FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken ObtengaElResultadoAlSolicitarConToken(HttpWebRequest httpRequest)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken laRespuestaAlSolicitar;
			
			using (WebResponse webResponse = httpRequest.GetResponse())
			{
				using (Stream stream = webResponse.GetResponseStream())
				{
					var serializer = new DataContractJsonSerializer(typeof(FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken));
					laRespuestaAlSolicitar = (FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken)serializer.ReadObject(stream);
				}
			}
			
			return laRespuestaAlSolicitar;
		}

		/// <summary>
		/// Reader for the ODF, OOXML and PDF completions, reading RespuestaAlCompletarSinGuardar.
		/// </summary>
		private static FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar ObtengaElResultadoAlCompletar(HttpWebRequest httpRequest)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar laRespuestaAlCompletar;
			
			using (WebResponse webResponse = httpRequest.GetResponse())
			{
				using (Stream stream = webResponse.GetResponseStream())
				{
					var serializer = new DataContractJsonSerializer(typeof(FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar));
					laRespuestaAlCompletar = (FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar)serializer.ReadObject(stream);
				}
			}
			
			return laRespuestaAlCompletar;
		}

		/// <summary>
		/// Reader used only by CompleteLaFirmaConToken, reading RespuestaAlCompletar.
		/// </summary>
		private static FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar ObtengaElResultadoAlCompletarConToken(HttpWebRequest httpRequest)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar laRespuestaAlCompletar;
			
			using (WebResponse webResponse = httpRequest.GetResponse())
			{
				using (Stream stream = webResponse.GetResponseStream())
				{
					var serializer = new DataContractJsonSerializer(typeof(FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar));
					laRespuestaAlCompletar = (FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar)serializer.ReadObject(stream);
				}
			}
			
			return laRespuestaAlCompletar;
		}

		/// <summary>
		/// Reader for both status queries, reading RespuestaAlConsultar. Any failure propagates to
		/// the calling method.
		/// </summary>
		private static FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar ObtengaElResultadoAlConsultarSiSeCompleto(HttpWebRequest httpRequest)
		{
			FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar laRespuestaAlCompletar;
			
			using (WebResponse webResponse = httpRequest.GetResponse())
			{
				using (Stream stream = webResponse.GetResponseStream())
				{
					var serializer = new DataContractJsonSerializer(typeof(FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar));
					laRespuestaAlCompletar = (FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar)serializer.ReadObject(stream);
				}
			}
			
			return laRespuestaAlCompletar;
		}
	}
}
