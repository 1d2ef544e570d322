/*
 * Starts a smart-card session. InicieSesionThread checks for a PKCS#11 driver and readers, then
 * runs InicieSesion on an STA thread. InicieSesion validates requirements, picks a card, stores
 * its reader, subscriber data and certificates in the shared Sesion singleton, validates the
 * authentication certificate and connects to the hub with retries. Sesion.Instancia.Estado goes
 * from Desconectado to Conectando and then Conectado, and falls back to Desconectado when a step
 * fails. EstaBloqueadoElInicio keeps a second start from running alongside, and failures travel as
 * exceptions that InicieSesion turns into views through IVista.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Comun.ManejoDeFormularios;
using Evvelin.Firma.Fva.Cliente.UI.Comun.ManejoDeReintentosDeConexion;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad;
using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi;
using Evvelin.Firma.Fva.Cliente.UI.Controladores;
using Evvelin.Firma.Fva.Cliente.UI.Negocio.VersionIDProtect;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Cierre;
using Evvelin.Firma.Fva.Cliente.UI.Inicio;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.VersionIDProtect;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.Actualizaciones.MonitorDeActualizacion;
using Evvelin.Firma.Fva.Cliente.UI.ComunicacionHub;
using Evvelin.Firma.Fva.Cliente.UI.ConsoleHub;
using RespuestaConsultasGaudi = Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi;

namespace Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio
{
	public class Coordinador
	{
		/// <summary>
		/// Callbacks through which the coordinator reports errors and asks the user to pick a card
		/// or enter a PIN.
		/// </summary>
		private readonly IVista laVista;

		public Coordinador(IVista laVista)
		{
			this.laVista = laVista;
		}

		/// <summary>
		/// Without a driver, readers are never listed, so HayLectores stays false. Outside the
		/// authentication screen with no reader holding a card, only the options dialog may open,
		/// and only when no connection mode is set. Otherwise a missing driver is reported and
		/// nothing starts; with a driver, the update monitor runs first and InicieSesion starts on
		/// a new thread.
		/// </summary>
		public void InicieSesionThread(bool desdeOpcionDeConectarManual, bool desdePantallaAutenticacion)
		{
			ValidadorDeRequisitos.ValideQueTengaInstaladoAlMenosUnDriver();
			bool HayLectores = false;
			if (Sesion.Instancia.TieneInstaladoAlMenosUnDriver)
			{
				HayLectores = ObtengaLosLectoresConTarjeta().Count > 0;
			}

			if (!desdePantallaAutenticacion && !HayLectores)
			{
				if (Sesion.Instancia.ModoDeConexion == ModoDeConexion.Ninguno)
				{
					new FormularioDeIngresoOpciones().ShowDialog();
				}
			}
			else
			{
				if (!Sesion.Instancia.TieneInstaladoAlMenosUnDriver)
				{
					laVista.ComuniqueQueNoTieneNingunDriverInstalado();
					return;
				}

				MonitorDeActualizacionEInstalacionDeCertificados.Instancia().ActualiceSiExisteUnaActualizacion();
				Thread threadInicio = new Thread(parametro => InicieSesion((bool)parametro));
				// STA so the Windows Forms dialogs that InicieSesion opens with ShowDialog run in
				// a single-threaded apartment.
				threadInicio.SetApartmentState(ApartmentState.STA);
				threadInicio.Start(desdeOpcionDeConectarManual);

			}


		}

		/// <summary>
		/// A call made while EstaBloqueadoElInicio is set returns without doing anything. The flag
		/// is set inside the try and cleared in finally, so a throwing step still releases it.
		/// Because the option dialogs open modally further down, it stays set until they close. A
		/// session already Conectando or Conectado also makes the call do nothing.
		/// </summary>
		public void InicieSesion(bool desdeOpcionDeConectarManual)
		{
			if (!Sesion.Instancia.MonitoreoActivo)
			{
				Lectores.Instancia().InicieElMonitoreoDeLectoresYTarjetas();
			}

			if (!Sesion.Instancia.EstaBloqueadoElInicio)
			{
				try
				{
					Sesion.Instancia.EstaBloqueadoElInicio = true;
					AdministradorFormularioDeValidaciones.Instancia().CierreLaVentanaSiExiste();
					if (!ExisteUnaSesionEnCurso())
					{
						// Cleared so that only an empty reader list found in this attempt sets it
						// again for the manual-connect message.
						Sesion.Instancia.DebeMostrarQueSeleccioneUnaTarjeta = false;
						ManejoFormularios.CierreTodosLosFormulariosDeReintentosDeConexion();

						if (CumpleConLosRequisitosSiNoMuestreLaVentana())
						{
							// Conectando is set only after requirements pass, because the
							// requirements check itself resets the state to Desconectado.
							ActualiceElEstadoDeLaSesionAConectando();
							var losLectores = ObtengaLosLectoresConTarjeta();
							Tarjeta laTarjeta = ObtengaLaTarjetaParaIniciar(losLectores);

							IntenteIniciarSesion(laTarjeta, desdeOpcionDeConectarManual);
						}
					}
				}
				catch (ProblemasAlCargarPkcs11Exception ex)
				{
					// Specific exceptions are caught before Exception. PKCS#11 load failures and
					// missing readers open the requirements window, connection failures go to the
					// retry-or-requirements handler, and an unknown hub URL gets its own message.
					MuestreLaVistaDeRequisitos();
					SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
				}
				catch (ProblemasAlConectarException ex)
				{
					SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
					ManejeErorGenericoAlConectar();
				}
				catch (UrlNoEncontradaException ex)
				{
					ManejeErrorPorUrlNoEncontrada();
					SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
				}
				catch (SinLectoresException ex)
				{
					MuestreLaVistaDeRequisitos();
					SeguimientoDelCliente.Escriba("Ocurrió un error al iniciar sesión", ex.ToString());
				}
				catch (Exception ex)
				{
					// Any other error only resets the state and logs; no view is shown.
					ActualiceElEstadoDeLaSesionADesconectado();
					SeguimientoDelCliente.Escriba("Ocurrió un error al iniciar sesión", ex.ToString());
				}
				finally
				{
					Sesion.Instancia.EstaBloqueadoElInicio = false;
				}
			}


		}

		/// <summary>
		/// Resets the state to Desconectado, then asks CoordinadorDeValidaciones for missing
		/// requirements. An empty list returns true; otherwise the list goes to the view and false
		/// is returned.
		/// </summary>
		private bool CumpleConLosRequisitosSiNoMuestreLaVentana()
		{
			List<string> losRequisitos;
			bool CumpleConRequisitos;

			ActualiceElEstadoDeLaSesionADesconectado();
			losRequisitos = new CoordinadorDeValidaciones().ValideLosRequisitos();
			CumpleConRequisitos = losRequisitos.Count == 0;
			if (!CumpleConRequisitos)
			{
				laVista.ComuniqueRequisitosFaltantes(losRequisitos);
			}

			return CumpleConRequisitos;
		}

		/// <summary>
		/// Opens the requirements window through CoordinadorDeValidaciones, and only when something
		/// is missing.
		/// </summary>
		private void MuestreLaVistaDeRequisitos()
		{
			ActualiceElEstadoDeLaSesionADesconectado();
			
			CoordinadorDeValidaciones elCoordinador = new CoordinadorDeValidaciones();
			var losRequisitos = elCoordinador.ValideLosRequisitos();
			if (losRequisitos.Count > 0)
			{
				elCoordinador.MuestreLaVentanaDeRequisitosFaltantes(losRequisitos, laVista);
			}

		}

		/// <summary>
		/// Handles ProblemasAlConectarException. If the static validator finds every requirement
		/// met, the failure counts as a connection problem and the retry window opens; otherwise
		/// the missing requirements are shown. SeCumplenTodosLosRequisitos also records the outcome
		/// in Sesion.EstadoDeLasValidaciones.
		/// </summary>
		private void ManejeErorGenericoAlConectar()
		{
			List<string> losRequisitos;
			bool CumpleConRequisitos;
			
			ActualiceElEstadoDeLaSesionADesconectado();
			losRequisitos = ValidadorDeRequisitos.ValideLosRequisitos();
			CumpleConRequisitos = ValidadorDeRequisitos.SeCumplenTodosLosRequisitos(losRequisitos);
			if (CumpleConRequisitos)
			{
				MuestreLaVentanaDeReintentoDeConexion();
			}
			else
			{
				laVista.ComuniqueRequisitosFaltantes(losRequisitos);
			}
		}

		private void MuestreLaVentanaDeReintentoDeConexion()
		{
			ActualizadorDeTray.Instancia().ActualiceElTrayPorErrorAlConectar(laVista);
			var ThreadMuestreReintento = new Thread(parametro => MuestreVentanaDeReintentosDeConexiton());
			// Start does not block, so this returns at once and InicieSesion's finally releases
			// the start lock while the retry window is still open.
			ThreadMuestreReintento.Start();
		}

		private void MuestreVentanaDeReintentosDeConexiton()
		{ 
			string elMensaje = ConstructorDeMensajes.ObtengaElMensajeDeErrorAlIniciarSesion();
			new FormularioDeReintentoDeConexion(laVista, elMensaje).ShowDialog();
		}

		/// <summary>
		/// Any state other than Desconectado, Conectando included, counts as a session in progress.
		/// </summary>
		private bool ExisteUnaSesionEnCurso()
		{
			return Sesion.Instancia.Estado != EstadoDeConexion.Desconectado;
		}

		private List<Lector> ObtengaLosLectoresConTarjeta()
		{
			return global::Evvelin.Firma.Fva.Cliente.UI.Controladores.Lectores.Instancia().ListeLosLectoresConTarjeta();
		}

		/// <summary>
		/// Returns the single valid card, or the one the user picks when several are valid. For
		/// example, readers holding valid A, invalid B and valid C give a count of 2, so the view
		/// receives [A, C]. With no valid card it returns null, after asking for a PIN for the lone
		/// card or after reporting an invalid card. With no card at all it also sets
		/// DebeMostrarQueSeleccioneUnaTarjeta.
		/// </summary>
		private Tarjeta ObtengaLaTarjetaParaIniciar(List<Lector> losLectores)
		{
			Tarjeta laTarjeta = null;

			if (HayLectoresConTarjeta(losLectores))
			{
				List<Tarjeta> lasTarjetas = ObtengaTodasLasTarjetas(losLectores);
				int laCantidadDeTarjetasValidas = ObtengaLaCantidadDeTarjetasValidas(lasTarjetas);

				if (HayTarjetasValidas(laCantidadDeTarjetasValidas))
				{
					List<Tarjeta> lasTarjetasValidas = ObtengaSolamenteLasTarjetasValidas(lasTarjetas);
					if (HayMasDeUnaTarjetaValida(laCantidadDeTarjetasValidas))
					{
						// The view may return null, which IntenteIniciarSesion treats as no card
						// chosen.
						laTarjeta = laVista.SoliciteLaTarjetaDelSuscriptor(lasTarjetasValidas);
					}
					else
					{
						laTarjeta = lasTarjetasValidas.FirstOrDefault();
					}
				}
				else if (HaySolaUnaTarjetaConDeMasObjetosNoValidos(lasTarjetas))
				{
					var laTarjetaNoVali = lasTarjetas[0];
					Sesion.Instancia.IdDelDelLectorParaBorrarCertificados = laTarjetaNoVali.Lector;

					laVista.SoliciteElPinAlUsuarioParaBorrarCertificadosNoValidos();

				}
				else
				{
					ActualiceElEstadoDeLaSesionADesconectado();
					AgregueEnSeguimientoQueNoSeEncontraronTarjetasValidas();
					laVista.ComuniqueErrorDeTarjetaInvalida();
				}
			}
			else
			{
				Sesion.Instancia.DebeMostrarQueSeleccioneUnaTarjeta = true;
				ActualiceElEstadoDeLaSesionADesconectado();
			}

			return laTarjeta;
		}

		/// <summary>
		/// Any exception ends the loop silently and the count so far is returned: if the third of
		/// three cards throws, the result counts only the first two.
		/// ObtengaSolamenteLasTarjetasValidas repeats the test without a catch, so the same
		/// exception there reaches InicieSesion's handlers.
		/// </summary>
		private int ObtengaLaCantidadDeTarjetasValidas(List<Tarjeta> lasTarjetas)
		{
			int cant = 0;

			try
			{
				foreach (var laTarjeta in lasTarjetas)
				{
					if (laTarjeta.TieneCertificadosValidos)
					{
						cant += 1;
					}
				}
			}
			catch
			{
			}

			return cant;
		}

		/// <summary>
		/// Called only when no valid card was counted. It is true just for exactly one card that
		/// has both the signing and authentication certificates plus extra objects.
		/// </summary>
		private bool HaySolaUnaTarjetaConDeMasObjetosNoValidos(List<Tarjeta> lasTarjetasNoValidas)
		{
			bool haySolaUna = false;
			if (lasTarjetasNoValidas.Count == 1)
			{
				var laTarjeta = lasTarjetasNoValidas[0];
				haySolaUna = laTarjeta.TieneElCertificadoDeFirmaYAutenticacion && laTarjeta.TieneObjetosDeMas;
			}
			else
			{
				haySolaUna = false;
			}

			return haySolaUna;

		}

		private List<Tarjeta> ObtengaSolamenteLasTarjetasValidas(List<Tarjeta> lasTarjetas)
		{
			List<Tarjeta> lasValidas = new List<Tarjeta>();
			foreach (var laTarjeta in lasTarjetas)
			{
				if (laTarjeta.TieneCertificadosValidos)
				{
					lasValidas.Add(laTarjeta);
				}
			}

			return lasValidas;
		}

		private void AgregueEnSeguimientoQueNoSeEncontraronTarjetasValidas()
		{
			SeguimientoDelCliente.Escriba($"No se encontraron tarjetas con certificados válidos, fecha {DateTime.Now}", string.Empty);
		}


		private bool HayMasDeUnaTarjetaValida(int laCantidadDeTarjetasValidas)
		{
			return laCantidadDeTarjetasValidas > 1;
		}

		private bool HayLectoresConTarjeta(List<Lector> losLectores)
		{
			return losLectores.Count > 0;
		}

		/// <summary>
		/// A reader whose Tarjeta throws ends the loop silently, so the list holds only the cards
		/// read before it.
		/// </summary>
		private List<Tarjeta> ObtengaTodasLasTarjetas(List<Lector> losLectores)
		{
			List<Tarjeta> lasTarjetas = new List<Tarjeta>();
			try
			{
				foreach (var elLector in losLectores)
				{
					lasTarjetas.Add(elLector.Tarjeta);
				}
			}
			catch
			{ 
			}
			return lasTarjetas;
		}

		private bool HayTarjetasValidas(int laCantidadDeTarjetasValidas)
		{
			return laCantidadDeTarjetasValidas > 0;
		}

		/// <summary>
		/// Before connecting, writes the reader id, then the subscriber name and id from the
		/// authentication certificate, then both certificates and the card serial. A null card
		/// writes nothing, may show the manual-connect message and resets the state.
		/// </summary>
		private void IntenteIniciarSesion(Tarjeta laTarjeta, bool desdeOpcionConectar)
		{
			if (ElSuscriptorSeleccionoUnaTarjeta(laTarjeta))
			{
				AgregueElLectorALaSesion(laTarjeta.Lector);
				DatosPersonales losDatosPersonales = ExtraigaLosDatos(laTarjeta.CertificadoDeAutenticacion.X509Certificado);
				AgregueElSuscriptorALaSesion(losDatosPersonales);
				AgregueLosCertificadosYElNumeroDeSerieALaSesion(laTarjeta);
				
				ConecteSiLosCertificadosEstanPresentes();
			}
			else
			{
				SiEsDesDesLaOpcionConectarMuestreMensaje(desdeOpcionConectar);
				ActualiceElEstadoDeLaSesionADesconectado();
			}
		}

		/// <summary>
		/// Checks that the card is still inserted, then queries the service about the
		/// authentication certificate. A failed query and the ProblemasAlValidar code both throw
		/// ProblemasAlConectarException, which InicieSesion sends to the retry-or-requirements
		/// handler. SinErrores connects, and any other code is passed to the view as the card's
		/// status.
		/// </summary>
		private void ConecteSiLosCertificadosEstanPresentes()
		{
			if (!LosCertificadosEstanPresentesEnLaTarjeta())
			{
				ActualiceElEstadoDeLaSesionADesconectado();
				laVista.ComuniqueQueLaTarjetaSeRetiroAlConectar();
			}
			else
			{
				RespuestaConsultasGaudi.ResultadoValidacionCertificado elResultadoDeLaValidacion = new ConsultasGaudi.Coordinador().ValideElCertificadoDeAutenticacion();
				if (!elResultadoDeLaValidacion.FueExitosa)
				{
					ActualiceElEstadoDeLaSesionADesconectado();
					SeguimientoDelCliente.Escriba("Ocurrió un error al intentar validar el estado del certificado de autenticación. " + string.Format("FueExitosa = {0}.", elResultadoDeLaValidacion.FueExitosa), string.Empty);
					throw new ProblemasAlConectarException("problema al conectar", new Exception());
				}
				else if (elResultadoDeLaValidacion.CodigoDeError == RespuestaConsultasGaudi.CodigoDeError.SinErrores)
				{
					Conecte();
					CambieLaInterfazSegunElEstadoDeConexion();
				}
				else if (elResultadoDeLaValidacion.CodigoDeError == RespuestaConsultasGaudi.CodigoDeError.ProblemasAlValidar)
				{
					ActualiceElEstadoDeLaSesionADesconectado();
					SeguimientoDelCliente.Escriba("Ocurrió un error al intentar validar el estado del certificado de autenticación. " + string.Format("FueExitosa = {0}, ", elResultadoDeLaValidacion.FueExitosa) + string.Format("CodigoDeError = {0}.", elResultadoDeLaValidacion.CodigoDeError), string.Empty);
					throw new ProblemasAlConectarException("problema al conectar", new Exception());
				}
				else
				{
					ActualiceElEstadoDeLaSesionADesconectado();

					laVista.ComuniqueElEstadoDeLaTarjeta(elResultadoDeLaValidacion);
				}
			}
		}

		/// <summary>
		/// The card is checked again because ConecteConReintentos can wait up to 10 seconds. A
		/// removed card disconnects quietly with DebeMostrarMesajeDeDesconectado false. Otherwise
		/// the tray switches to connected, and only if that succeeds does the chosen option's
		/// dialog open and accessibility load.
		/// </summary>
		private void CambieLaInterfazSegunElEstadoDeConexion()
		{

			if (!LosCertificadosEstanPresentesEnLaTarjeta())
			{
				Sesion.Instancia.DebeMostrarMesajeDeDesconectado = false;
				ComunicacionAlHub.Instancia.Desconecte();
				ActualiceElEstadoDeLaSesionADesconectado();
			}
			else
			{
				Sesion.Instancia.DebeMostrarMesajeDeDesconectado = true;
				if (CambieLaInterfazComoConectado())
				{
					ManejoFormularios.CierreElFormularioDeIngresoALasOpcionesSiEstaAbierto();
					AbraLaOpcionSeleccionadaPorAutenticacion();
					// Runs only after the option dialog closes, since ShowDialog blocks this
					// thread.
					ObtengaLaConfiguracionDeAccesibilidadThread();
				}
				else
					DesconecteElClienteYCambieLaInterfazComoDesconectado();
			}

		}

		/// <summary>
		/// Tray failures are logged and returned as false, so the caller disconnects instead of the
		/// exception propagating.
		/// </summary>
		private bool CambieLaInterfazComoConectado()
		{
			bool seCambio;
			try
			{
				ActualizadorDeTray.Instancia().NotifiqueEstadoConectado();
				seCambio = true;
			}
			catch (Exception ex)
			{
				SeguimientoDelCliente.Escriba("Ocurrió un problema al cambiar la interfaz como conectado", ex.ToString());
				seCambio = false;
			}
			return seCambio;
		}

		private void AbraLaOpcionSeleccionadaPorAutenticacion()
		{
			if (Sesion.Instancia.OpcionSeleccionadaAutenticacion == Opcion.Validacion)
			{
				new FormularioDeValidacionCargaDeParametro().ShowDialog();
			}
			else if (Sesion.Instancia.OpcionSeleccionadaAutenticacion == Opcion.Firma)
			{
				new FormularioDeFirmaCargaDeParametro().ShowDialog();
			}
		}

		/// <summary>
		/// Reports a user disconnection to the tray. The hub is disconnected first and the state
		/// reset last, even when the tray notification throws.
		/// </summary>
		private void DesconecteElClienteYCambieLaInterfazComoDesconectado()
		{
			Sesion.Instancia.DebeMostrarMesajeDeDesconectado = true;
			ComunicacionAlHub.Instancia.Desconecte();
			try
			{
				TipoDeDesconexion tipo = new TipoDeDesconexion()
				{
					tipoDeDesconexion = TipoDeDesconexionEnum.desconexionPorUsuario
				};
				ActualizadorDeTray.Instancia().NotifiqueEstadoDesconectado(tipo);
			}
			catch (Exception ex)
			{
				SeguimientoDelCliente.Escriba("Ocurrió un problema al cambiar la interfaz como desconectado", ex.ToString());
			}
			ActualiceElEstadoDeLaSesionADesconectado();
		}

		private void VerifiqueSiElComponenteEstaDesactualizado()
		{
			Sesion.Instancia.DebeMostrarMesajeDeComponenteDesactualizado = false;
			try
			{
				string laVersionMinimaIdProtect = new Infraestructura.Servicio.Consultante().ObtengaLaVersionActual();
				if (Negocio.VersionIDProtect.Reglas.LaVersionEsMenor(new global::Evvelin.Firma.Fva.Cliente.UI.Infraestructura.VersionIDProtect.Consultante().ObtengaLaVersion(), laVersionMinimaIdProtect))
				{
					Sesion.Instancia.DebeMostrarMesajeDeComponenteDesactualizado = true;
				}
			}
			catch (Exception ex)
			{
				SeguimientoDelCliente.Escriba("Ocurrió un error al validar la versión del IDProtect.", ex.ToString());
			}
		}

		private bool LosCertificadosEstanPresentesEnLaTarjeta()
		{
			return Lectores.Instancia().LosCertificadosEstanPresentesEnLaTarjeta();
		}

		/// <summary>
		/// Shows a message only on a manual connect when the last search found no reader with a
		/// card. The single &amp; evaluates both checks, and the new-driver message needs an
		/// unrecognized card and an older driver together.
		/// </summary>
		private void SiEsDesDesLaOpcionConectarMuestreMensaje(bool desdeOpcionConectar)
		{
			if (desdeOpcionConectar && Sesion.Instancia.DebeMostrarQueSeleccioneUnaTarjeta)
			{
				if (ExisteUnaTarjetaNoReconocida() & CargadorDePkcs11Dll.Instancia.EsDriverAnterior())
				{
					laVista.ComuniqueQueDebeInstalarDriverNuevo();
				}
				else
					laVista.ComuniqueQueLaTarjetaEsRequerida();
			}
		}

		private bool ExisteUnaTarjetaNoReconocida()
		{
			return Lectores.Instancia().ExisteUnaTarjetaNoReconocida();
		}

		private void AgregueLosCertificadosYElNumeroDeSerieALaSesion(Tarjeta laTarjeta)
		{
			Sesion.Instancia.CertificadoDeAutenticacion = laTarjeta.CertificadoDeAutenticacion.X509Certificado;
			Sesion.Instancia.CertificadoDeFirma = laTarjeta.CertificadoDeFirma.X509Certificado;
			Sesion.Instancia.NumeroDeSerieDeLaTarjeta = laTarjeta.NumeroDeSerieDeLaTarjeta;
		}

		private void AgregueElSuscriptorALaSesion(DatosPersonales losDatosPersonales)
		{
			// ToTitleCase leaves all-uppercase words unchanged, so the name is lowercased first: "
			// ABC DEF " becomes "Abc Def".
			Sesion.Instancia.NombreDelSuscriptor = CapitaliceLaCadena(losDatosPersonales.Nombre.Trim());
			Sesion.Instancia.IdentificacionDelSuscriptor = losDatosPersonales.Identificacion;
		}

		private string CapitaliceLaCadena(string laCadena)
		{
			return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(laCadena.ToLower());
		}

		private void AgregueElLectorALaSesion(string idDelLector)
		{
			Sesion.Instancia.IdDelDelLector = idDelLector;
		}

		private bool ElSuscriptorSeleccionoUnaTarjeta(Tarjeta laTarjeta)
		{
			return laTarjeta != null;
		}

		private DatosPersonales ExtraigaLosDatos(X509Certificate2 certificadoDeAutenticacion)
		{
			return InformacionDelCertificado.ObtengaLosDatosPersonales(certificadoDeAutenticacion);
		}

		/// <summary>
		/// Conectado is set only after the hub connects; if ConecteConReintentos throws, the
		/// deleted-certificates value is kept and the state is not changed here.
		/// </summary>
		private void Conecte()
		{
			ConecteConReintentos();
			ElimineLosCertificadosNoValidosDeSesion();
			ActualiceElEstadoDeLaSesionAConectado();
		}

		private void ManejeErrorPorUrlNoEncontrada()
		{
			ActualiceElEstadoDeLaSesionADesconectado();
			laVista.ComuniqueUrlDelHubNoEncontrada();
		}

		/// <summary>
		/// Makes up to three attempts, waiting 5000 ms before the second and third, so at most 10
		/// seconds are spent waiting. UrlNoEncontradaException is rethrown without more tries.
		/// Other failures are logged with the attempt number and, on the third, wrapped in
		/// ProblemasAlConectarException. A throw from ElimineLaOpcionReintentarSiExiste after
		/// Conecte also counts as a failed attempt.
		/// </summary>
		private void ConecteConReintentos()
		{
			short losIntentos = 0;
			while (!(losIntentos == 3))
			{
				try
				{
					losIntentos += 1;
					SiNoEsElPrimerIntentoEspera(losIntentos);
					ComunicacionAlHub.Instancia.Conecte();
					ActualizadorDeTray.laInstancia.ElimineLaOpcionReintentarSiExiste();
					break;
				}
				catch (UrlNoEncontradaException)
				{
					throw;
				}
				catch (Exception ex)
				{
					SeguimientoDelCliente.Escriba(string.Format("Ocurrió un error en la conexión, en el intento {0} ", losIntentos), ex.ToString());
					if (losIntentos == 3)
					{
						throw new ProblemasAlConectarException("problema al conectar", ex);
					}
				}
			}
		}

		private void SiNoEsElPrimerIntentoEspera(short losIntentos)
		{
			if (losIntentos > 1)
			{
				Thread.Sleep(5000);
			}
		}

		private void ActualiceElEstadoDeLaSesionAConectando()
		{
			Sesion.Instancia.Estado = EstadoDeConexion.Conectando;
		}

		private void ActualiceElEstadoDeLaSesionAConectado()
		{
			Sesion.Instancia.Estado = EstadoDeConexion.Conectado;
		}

		private void ElimineLosCertificadosNoValidosDeSesion()
		{
			Sesion.Instancia.CertificadosBorradosDeLaTarjeta = null;
		}

		private void ActualiceElEstadoDeLaSesionADesconectado()
		{
			Sesion.Instancia.Estado = EstadoDeConexion.Desconectado;
		}

		private void ObtengaLaConfiguracionDeAccesibilidadThread()
		{
			var threadAccesibilidad = new Thread(parametro => ObtengaLaConfiguracionDeAccesibilidad());
			threadAccesibilidad.Start();
		}

		/// <summary>
		/// Active accessibility disables the console's accessibility keyboard shortcuts; inactive
		/// enables them.
		/// </summary>
		private void ObtengaLaConfiguracionDeAccesibilidad()
		{
			bool AccesibilidadActiva = new Configuracion.Accesibilidad.Coordinador().ObtengaLaConfiguracion();
			Sesion.Instancia.AccesibilidadActiva = AccesibilidadActiva;
			if (Sesion.Instancia.AccesibilidadActiva)
				FormularioConsola.laInstancia.DeshabiliteAtajosDeTecladoDeAccesibilidad();
			else
				FormularioConsola.laInstancia.HabiliteAtajosDeTecladoDeAccesibilidad();
		}


	}
}
