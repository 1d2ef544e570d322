/*
 * Static checks for session start. They look for required files next to the executable and for a
 * PKCS#11 driver, and they build messages for missing requirements: no card reader, or no hub
 * reachable. Results are written to the shared Sesion singleton, and the hayConexion field keeps
 * the hub check's result between calls.
 */
using Evvelin.Firma.Fva.Cliente.UI.Negocio.VersionIDProtect;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Controladores;
using System.Collections.Generic;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio
{
	public sealed class ValidadorDeRequisitos
	{
		/// <summary>
		/// Written only by the hub check that takes a ref list. A request that completes without an
		/// exception leaves it unchanged.
		/// </summary>
		private static bool hayConexion;

		/// <summary>
		/// Returns false at the first missing file, and that early return skips the driver check
		/// below. It returns true only when all four files exist. An exception in the loop is
		/// swallowed and the last value is kept.
		/// </summary>
		public static bool ValideLosPrerrequisitos()
		{
			List<KeyValuePair<string, string>> losComponentes = ObtengaLosComponentesAValidar();
			bool sonCorrectos = false;

			try
			{
				foreach (KeyValuePair<string, string> item in losComponentes)
				{
					if (!ValideElComponente(item.Key, item.Value))
					{
						sonCorrectos = false;
						return sonCorrectos;
					}

					sonCorrectos = true;
				}
			}
			catch
			{
			}

			ValideQueTengaInstaladoAlMenosUnDriver();

			return sonCorrectos;
		}

		/// <summary>
		/// Readers are checked before the hub, and each check adds at most one message. The list
		/// therefore holds 0 to 2 entries, and empty means all requirements are met.
		/// </summary>
		public static List<string> ValideLosRequisitos()
		{
			var losRequisitos = new List<string>();
			HayLectoresConectados(ref losRequisitos);
			HayConexionConElServicioFVA(ref losRequisitos);

			return losRequisitos;
		}

		/// <summary>
		/// Also records Correcto or Fallido in Sesion.EstadoDeLasValidaciones, whereas
		/// SeCumplenTodosLosRequisitosAlIniciar only computes the result.
		/// </summary>
		public static bool SeCumplenTodosLosRequisitos(List<string> losRequisitos)
		{
			bool seCumplenLosRequisitos = SeCumplenTodosLosRequisitosAlIniciar(losRequisitos);
			GuardeElEstadoDeLasValidaciones(seCumplenLosRequisitos);
			return seCumplenLosRequisitos;
		}

		public static bool SeCumplenTodosLosRequisitosAlIniciar(List<string> losRequisitos)
		{
			return losRequisitos.Count <= 0;
		}

		private static void GuardeElEstadoDeLasValidaciones(bool seCumplenLosRequisitos)
		{
			if (seCumplenLosRequisitos)
			{
				Sesion.Instancia.EstadoDeLasValidaciones = EstadoDeValidaciones.Correcto;
			}
			else
				Sesion.Instancia.EstadoDeLasValidaciones = EstadoDeValidaciones.Fallido;
		}

		private static List<KeyValuePair<string, string>> ObtengaLosComponentesAValidar()
		{
			// Files are looked up in the executing assembly's directory, whatever the working
			// directory is.
			string rutaDeEjecutablesDelComponente = Path.GetDirectoryName(Assembly
				.GetExecutingAssembly()
				.Location);

			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("Microsoft.AspNet.SignalR.Client.dll", rutaDeEjecutablesDelComponente),
				new KeyValuePair<string, string>("Newtonsoft.Json.dll", rutaDeEjecutablesDelComponente),
				new KeyValuePair<string, string>("Pkcs11Interop.dll", rutaDeEjecutablesDelComponente),
				new KeyValuePair<string, string>("Firmador EVVELIN.exe.config", rutaDeEjecutablesDelComponente)
			};
		}

		/// <summary>
		/// Either of the two PKCS#11 libraries is enough, or, where neither exists, the module that
		/// the RutaDelModuloPkcs11 setting names (as CargadorDePkcs11Dll loads it); only the second
		/// path is written to the log when all are missing.
		/// </summary>
		public static void ValideQueTengaInstaladoAlMenosUnDriver()
		{
			if (
				File.Exists(Environment.SystemDirectory + "\\asepkcs.dll") ||
			File.Exists("C:\\Program Files\\Smart Card Middleware\\bin\\idoPKCS.dll") ||
			File.Exists(System.Configuration.ConfigurationManager.AppSettings["RutaDelModuloPkcs11"]))
			{
				Sesion.Instancia.TieneInstaladoAlMenosUnDriver = true;
			}
			else
			{
				Sesion.Instancia.TieneInstaladoAlMenosUnDriver = false;
				SeguimientoDelCliente.Escriba("No se encuentra instalado la libreria de PKCS11 en la ruta especifica. " + string.Format("Ruta: {0}", "C:\\Program Files\\Smart Card Middleware\\bin\\idoPKCS.dll"), string.Empty);
			}
		}

		private static bool ValideElComponente(string elNombreDelComponente, string laRuta)
		{
			return File.Exists(laRuta + "\\" + elNombreDelComponente);
		}

		/// <summary>
		/// A failure to count readers is reported the same way as zero readers.
		/// </summary>
		private static void HayLectoresConectados(ref List<string> losRequisitos)
		{
			try
			{
				if (!(Lectores.Instancia().CantidadDeLectores() > 0))
				{
					losRequisitos.Add("No hay lectores de tarjetas conectados.");
				}
			}
			catch (Exception ex)
			{
				losRequisitos.Add("No hay lectores de tarjetas conectados.");
			}
		}

		/// <summary>
		/// Only a request that throws is judged. A message containing 403 sets hayConexion and adds
		/// nothing, and any other error adds the message. A request that returns normally adds
		/// nothing.
		/// </summary>
		private static void HayConexionConElServicioFVA(ref List<string> losRequisitos)
		{
			try
			{
				var proxy = WebRequest.Create(ObtengaElUrlDelHub()).GetResponse();
			}
			catch (Exception ex)
			{

				if (ex.Message.Contains("403"))
				{
					hayConexion = true;
				}
				else
				{
					hayConexion = false;
					losRequisitos.Add("No hay conexión con el servicio de Firma Digital.");
				}
			}
		}

		/// <summary>
		/// Creates the request by reflection from the untyped URL. Returns true only when the
		/// request throws with 403 in its message. The local hayConexion hides the static field,
		/// which stays untouched.
		/// </summary>
		public static bool HayConexionConElServicioFVA(object laUrlDelHub)
		{
			bool hayConexion = false;
			try
			{
				var proxy = ((WebRequest)typeof(WebRequest).InvokeMember("Create", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { laUrlDelHub })).GetResponse();
			}
			catch (Exception ex)
			{
				hayConexion = ex.Message.Contains("403");
			}

			return hayConexion;
		}

		private static void ValideQueTengaLaVersionMinimaDelIDProtect(ref List<string> losRequisitos)
		{
			if (hayConexion)
			{

				try
				{
					string laVersionMinimaIdProtect = new global::Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.Consultante().ObtengaLaVersionMinima();

					if (Reglas.LaVersionEsMenor(new global::Evvelin.Firma.Fva.Cliente.UI.Infraestructura.VersionIDProtect.Consultante().ObtengaLaVersion(), laVersionMinimaIdProtect))
					{
						losRequisitos.Add("Los instaladores de firma digital se encuentran desactualizados.");
					}
				}
				catch (Exception ex)
				{
					SeguimientoDelCliente.Escriba("Ocurrió un error al validar la versión mínima del IDProtect.", ex.ToString());
					losRequisitos.Add("Los instaladores de firma digital se encuentran desactualizados.");
				}
			}

		}

		private static string ObtengaElUrlDelHub()
		{
			return new Repositorio().ObtengaElUrlDelHub();
		}
	}
}
