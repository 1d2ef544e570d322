/*
 * Builds the user-facing Spanish texts for startup, card, session and certificate-validation
 * conditions. Most are fixed literals. Several append the support phone constant through
 * string.Format and end at "enlace:", so the link itself is not part of the string. The two
 * certificate methods map three CodigoDeError values and return an empty string for any other.
 */
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi;
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
		public sealed class ConstructorDeMensajes
		{
				/// <summary>
				/// Every message that ends with contact instructions uses this constant, so
				/// changing it updates all of them.
				/// </summary>
				private const string elNumeroDeTelefonoDeSoporte = "+506 5550 0100";
				public static string ObtengaElMensajeDeComponenteNoEncontrado()
				{
						// The first placeholder receives "\r\n", so the text breaks onto a new
						// line after "en el sistema.".
						return "No se puede ejecutar el Servicio de Firma Digital porque alguno de los componentes requeridos para su ejecución no se encuentra" + string.Format(" en el sistema.{0}Contacte al Centro de Soporte de Firma Digital,",  "\r\n") + string.Format(" al teléfono {0} o al siguiente enlace:",  elNumeroDeTelefonoDeSoporte);
				}

				public static string ObtengaElMensajeErrorAlFirmar()
				{
						// Contains a literal "\n" after "Intente realizar", which breaks the line
						// at that point.
						return "Ocurrió un error al realizar la firma. Intente realizar\n la transacción nuevamente, si el problema persiste,  contacte al Centro de Soporte de Firma Digital, " + string.Format(" al teléfono {0} o al siguiente enlace:",  elNumeroDeTelefonoDeSoporte);
                 }

				public static string ObtengaElMensajeErrorAlBorrarCertificados()
				{
						// Same wording and structure as the signing error, worded for a failed
						// attempt to correct the card.
						return "Ocurrió un error al intentar corregir la tarjeta. Intente realizar\n la transacción nuevamente, si el problema persiste,  contacte al Centro de Soporte de Firma Digital, " + string.Format(" al teléfono {0} o al siguiente enlace:",  elNumeroDeTelefonoDeSoporte);
				}

				public static string ObtengaElMensajeDeUrlNoEncontrada()
				{
						return "No se puede ejecutar el Cliente por que el URL del Servicio de Firma Digital no fue encontrado en el sistema.";
				}

				/// <summary>
				/// ComunicacionAlHub stores this text as the disconnect reason before stopping the
				/// connection.
				/// </summary>
				public static string ObtengaElMensajeDeDesconexionPorInactividad()
				{
						return "Se ha finalizado la sesión por inactividad.";
						 
				}

				/// <summary>
				/// ComunicacionAlHub stores this text before stopping the connection when the
				/// server reports a login from another device.
				/// </summary>
				public static string ObtengaElMensajeDeDesconexionPorNuevoInicio()
				{
						return "Fin de la sesión. Se ha iniciado sesión desde otro dispositivo.";
						 
				}

				public static string ObtengaElMensajeDeTarjetaInvalida()
				{
						// Ends at "enlace:" like the other contact messages; the caller must
						// supply the link.
						return "Error leyendo la información de su tarjeta. Por favor inserte de nuevo su tarjeta. Si el problema persiste, contacte al Centro de Soporte de Firma Digital," + string.Format(" al teléfono {0} o al siguiente enlace:",  elNumeroDeTelefonoDeSoporte);
				}

				public static string ObtengaElMensajeDeErrorAlIniciarSesion()
				{
						return "Ocurrió un error al intentar iniciar sesión, intente nuevamente. Si el error persiste, contacte al Centro de Soporte de Firma Digital," + string.Format(" al teléfono {0} o al siguiente enlace:",  elNumeroDeTelefonoDeSoporte);
				}

				public static string ObtengaElMensajeDeTarjetaRequerida()
				{
						return "Por favor inserte su tarjeta.";
				}

				public static string ObtengaElMensajeDeRetiroDeTarjeta()
				{
						return "El suscriptor ha retirado la tarjeta del lector.";
				}

				public static string ObtengaElMensajeDeValidacionDeRequisitos()
				{
						return "No se puede ejecutar el Servicio de Firma Digital por las siguientes razones:";
				}

				public static string ObtengaElMensajeDeUsoIndebidoDeTarjeta()
				{
						return "Para autenticarse.";
				}

				/// <summary>
				/// The return type is object even though the value is always a string, so callers
				/// need ToString or a cast to use it as text.
				/// </summary>
				public static object ObtengaElMensajeDeValidacionDeRequisitosContacto()
				{
						return string.Format("Contacte al Centro de Soporte de Firma Digital, al teléfono {0} o al siguiente enlace:", elNumeroDeTelefonoDeSoporte);
				}

				/// <summary>
				/// Codes other than the three handled here give an empty string. Keep these cases
				/// aligned with ObtengaElMensajeDeValidacionDeCertificado so each title has a
				/// matching message.
				/// </summary>
				public static object ObtengaElTituloDeValidacionDeCertificado(CodigoDeError elCodigoDeError)
				{
						var toReturn = string.Empty;

						switch (elCodigoDeError)
						{
								case CodigoDeError.CertificadoNoValido:
										toReturn = "Certificado no válido";
										break;
								case CodigoDeError.CertificadoNoVigente:
										toReturn = "Certificado vencido";
										break;
								case CodigoDeError.CertificadoRevocado:
										toReturn = "Certificado revocado";
										break;
						}
						return toReturn;
				}
				/// <summary>
				/// Covers the same three codes as the title method above; any other code also
				/// yields an empty string.
				/// </summary>
				public static object ObtengaElMensajeDeValidacionDeCertificado(CodigoDeError elCodigoDeError)
				{
						var toReturn = string.Empty;

						switch (elCodigoDeError)
						{
								case CodigoDeError.CertificadoNoValido:
										toReturn = "Su certificado de firma digital no es válido.";
										break;
								case CodigoDeError.CertificadoNoVigente:
										toReturn = "Su certificado de firma digital se encuentra vencido.";										
										 break;
								case CodigoDeError.CertificadoRevocado:
										toReturn = "Su certificado de firma digital se encuentra revocado.";
								  break;
						}
						return toReturn;
			  

				}

				/// <summary>
				/// Returned as object even though it always holds a string.
				/// </summary>
				public static object ObtengaElMensajeDeTarjetaDesconocida()
				{
						return "Se ha detectado que insertó una tarjeta desconocida, favor contactar al Centro de Soporte de Firma Digital.";
				}

				/// <summary>
				/// Returned as object; the text reports a missing component that prevents
				/// connecting to the card.
				/// </summary>
				public static object ObtengaElMensajeDeComponenteRequerido()
				{
						return "El Agente GAUDI no se puede conectar con la tarjeta porque uno de los componentes requeridos para su ejecución no se encuentra en el sistema.";
				}
		}
}
