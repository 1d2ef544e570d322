/*
 * Builds the entries of the tray context menu. Each class that implements IOpcion creates a
 * WinForms MenuItem in its constructor, exposes it through Valor, and lets other code trigger it
 * through EjecuteElEventoClick, which calls PerformClick. Most click handlers first disable their
 * own item, or ask FormularioConsola or ActualizadorDeTray to disable it, and then open a form or
 * start work. Mapeador writes token strings and expiry dates into the shared Sesion.Instancia.
 * Salir stops reader monitoring, hides the tray, disconnects from the hub and ends the process.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion.Seguimiento;
using Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.Tray;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones
{
	/// <summary>
	/// Parent item with no click handler of its own; its three children all route through
	/// MuestreLaSubOpcion, and Valor hands out the parent so the whole submenu is added at once.
	/// </summary>
	class Ayuda : IOpcion
	{
		public string Nombre { get; }

		private MenuItem _laOpcionAyuda;

		protected virtual MenuItem laOpcionAyuda
		{
			get
			{
				return _laOpcionAyuda;
			}

			// Synchronized locks on this instance for the duration of the setter.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_laOpcionAyuda = value;
			}
		}

		private MenuItem _laOpcionAcercaDe;

		protected virtual MenuItem laOpcionAcercaDe
		{
			get
			{
				return _laOpcionAcercaDe;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_laOpcionAcercaDe = value;
			}
		}

		private MenuItem _laOpcionMiCuenta;

		protected virtual MenuItem laOpcionMiCuenta
		{
			get
			{
				return _laOpcionMiCuenta;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_laOpcionMiCuenta = value;
			}
		}

		private MenuItem _laOpcionSoporte;

		protected virtual MenuItem laOpcionSoporte
		{
			get
			{
				return _laOpcionSoporte;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_laOpcionSoporte = value;
			}
		}

		public MenuItem Valor
		{
			get
			{
				return laOpcionAyuda;
			}
		}

		/// <summary>
		/// The order of the Agregue calls fixes the submenu order: Mi Cuenta, Soporte, Acerca de.
		/// laOpcionAyuda must exist before them because each one adds its child to its MenuItems.
		/// </summary>
		public Ayuda()
		{
			Nombre = "Ayuda";
			laOpcionAyuda = new MenuItem(Nombre)
			{
				Name = Nombre,
				Text = "Ay&uda"
			};
			AgregueOpcionMiCuenta();
			AgregueOpcionSoporte();
			AgregueOpcionAcercaDe();
		}

		private void AgregueOpcionAcercaDe()
		{
			string text = "Acerca de";
			laOpcionAcercaDe = new MenuItem(text)
			{
				Name = text,
				Text = "&Acerca de"
			};
			laOpcionAcercaDe.Click += new EventHandler(MuestreLaSubOpcion);
			laOpcionAyuda.MenuItems.Add(laOpcionAcercaDe);
		}

		/// <summary>
		/// Dispatches on the sender's Name, which is the caption without the '&amp;' (e.g.
		/// "Soporte"). TextCompare false makes the comparison binary and case-sensitive. A sender
		/// whose Name matches none of the three does nothing.
		/// </summary>
		private void MuestreLaSubOpcion(object sender, EventArgs e)
		{
			string name = ((MenuItem)sender).Name;
			if (Operators.CompareString(name, laOpcionAcercaDe.Name, TextCompare: false) == 0)
			{
				MuestreElFormularioDeAcercaDe();
			}
			else if (Operators.CompareString(name, laOpcionMiCuenta.Name, TextCompare: false) == 0)
			{
				MuestreElFormularioDeMiCuenta();
			}
			else if (Operators.CompareString(name, laOpcionSoporte.Name, TextCompare: false) == 0)
			{
				MuestreElFormularioDeSoporte();
			}
		}

		/// <summary>
		/// The item is disabled and passed to the form. Show is modeless, so this handler returns
		/// at once, while the other two sub-options use ShowDialog and block until their form
		/// closes.
		/// </summary>
		private void MuestreElFormularioDeAcercaDe()
		{
			laOpcionAcercaDe.Enabled = false;
			new FormularioDeAcercaDe(laOpcionAcercaDe).Show();
		}

		/// <summary>
		/// Created with Enabled false, so it stays unavailable until other code enables it.
		/// </summary>
		private void AgregueOpcionMiCuenta()
		{
			string text = "Mi Cuenta";
			laOpcionMiCuenta = new MenuItem(text)
			{
				Name = text,
				Enabled = false,
				Text = "&Mi Cuenta"
			};
			laOpcionMiCuenta.Click += new EventHandler(MuestreLaSubOpcion);
			laOpcionAyuda.MenuItems.Add(laOpcionMiCuenta);
		}

		/// <summary>
		/// Disables both the tray item and the console's Mi Cuenta button before the modal dialog
		/// opens, so neither entry point can open a second copy while it is shown.
		/// </summary>
		private void MuestreElFormularioDeMiCuenta()
		{
			laOpcionMiCuenta.Enabled = false;
			FormularioConsola.laInstancia.DeshabiliteElBotonMiCuenta();
			new FormularioMiCuenta(laOpcionMiCuenta).ShowDialog();
		}

		private void AgregueOpcionSoporte()
		{
			string text = "Soporte";
			laOpcionSoporte = new MenuItem(text)
			{
				Name = text,
				Text = "So&porte"
			};
			laOpcionSoporte.Click += new EventHandler(MuestreLaSubOpcion);
			laOpcionAyuda.MenuItems.Add(laOpcionSoporte);
		}

		private void MuestreElFormularioDeSoporte()
		{
			laOpcionSoporte.Enabled = false;
			new FormularioDeSoporte(laOpcionSoporte).ShowDialog();
		}

		/// <summary>
		/// Clicks the Mi Cuenta child, not the parent Ayuda item.
		/// </summary>
		public void EjecuteElEventoClick()
		{
			laOpcionMiCuenta.PerformClick();
		}

	}

	class Conectar : IOpcion
	{

		public string Nombre { get; }

		private MenuItem _laOpcionConectar;

		protected virtual MenuItem laOpcionConectar
		{
			get
			{
				return _laOpcionConectar;
			}

			// Moves the Click subscription along with the item: it is unhooked from the old
			// MenuItem and hooked to the new one. The removal works because a new delegate for the
			// same method and target compares equal to the one added earlier.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var value2 = new EventHandler(OpcionConectar_Click);
				var value3 = _laOpcionConectar;
				if (value3 != null)
				{
					value3.Click -= value2;
				}

				_laOpcionConectar = value;
				value3 = _laOpcionConectar;
				if (value3 != null)
				{
					value3.Click += value2;
				}
			}
		}

		private Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones.IVista laVista;

		public MenuItem Valor
		{
			get
			{
				return laOpcionConectar;
			}
		}

		public Conectar(Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones.IVista laVista)
		{
			Nombre = "Conectar";
			laOpcionConectar = new MenuItem(Nombre)
			{
				Name = Nombre,
				Text = "&Conectar"
			};
			this.laVista = laVista;
		}

		/// <summary>
		/// Sign-in runs off the UI thread so the menu stays responsive. IsBackground keeps this
		/// thread from holding the process open when it exits.
		/// </summary>
		private void OpcionConectar_Click(object sender, EventArgs e)
		{
			new Thread(Conecte)
			{
				IsBackground = true
			}.Start();
		}

		private void Conecte()
		{
			// A fresh Coordinador is built for every click and receives the view given to the
			// constructor.
			Sesiones.Inicio.Coordinador elSesion = new Sesiones.Inicio.Coordinador(laVista);
			elSesion.InicieSesionThread(true, false);
		}

		public void EjecuteElEventoClick()
		{
			laOpcionConectar.PerformClick();
		}
	}

	/// <summary>
	/// Starts disabled. Its public read and save methods wrap a single Repositorio created in the
	/// constructor.
	/// </summary>
	public class Configurar : IOpcion
	{
		public string Nombre { get; set; }

		private MenuItem _opcionConfigurar;

		protected virtual MenuItem opcionConfigurar
		{
			get
			{
				return _opcionConfigurar;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var value2 = new EventHandler(OpcionConfigurar_Click);
				var value3 = _opcionConfigurar;
				if (value3 != null)
				{
					value3.Click -= value2;
				}

				_opcionConfigurar = value;
				value3 = _opcionConfigurar;
				if (value3 != null)
				{
					value3.Click += value2;
				}
			}
		}

		public MenuItem Valor
		{
			get
			{
				return opcionConfigurar;
			}
		}

		private UI.Configuracion.Seguimiento.Coordinador elAdministradorDeConfiguracion;

		private UI.Configuracion.Repositorio elRepositorio;

		private Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones.IVista laVista;

		private ToolTip eltooltip;

		public Configurar()
		{
			Nombre = "Configuración";
			opcionConfigurar = new MenuItem(Nombre)
			{
				Name = Nombre,
				Text = "C&onfiguración",
				Enabled = false
			};

			elAdministradorDeConfiguracion = new UI.Configuracion.Seguimiento.Coordinador();
			elRepositorio = new UI.Configuracion.Repositorio();
		}

		/// <summary>
		/// Disables the tray item and the console's Configurar button, then opens the
		/// authentication form modally. Passing this gives that form access to the Obtenga and
		/// Guarde methods below.
		/// </summary>
		private void OpcionConfigurar_Click(object sender, EventArgs e)
		{
			Valor.Enabled = false;
			FormularioConsola.laInstancia.DeshabiliteElBotonConfigurar();
			MuestreElFormularioDeAutenticacion();
		}

		private void MuestreElFormularioDeAutenticacion()
		{
			new FormularioDeConfigCargaDeAutenticacion(this).ShowDialog();
		}

		/// <summary>
		/// Reads and writes all go to the same elRepositorio instance.
		/// </summary>
		public TipoDeInicio ObtengaLaConfiguracionDelTipoInicio()
		{
			return elRepositorio.ObtengaLaConfiguracionDelTipoInicio();
		}

		public InicioAtajosDelTeclado ObtengaLaConfiguracionDelInicioAtajosDelTeclado()
		{
			return elRepositorio.ObtengaLaConfiguracionDelInicioAtajosDelTeclado();
		}

		public void GuardeLaConfiguracion(TipoDeInicio laNuevaConfiguracion)
		{
			elRepositorio.EstablezcaLaConfiguracionDeTipoDeInicio(laNuevaConfiguracion);
		}

		public void GuardeLaConfiguracionAtajosDelTeclado(InicioAtajosDelTeclado laNuevaConfiguracion)
		{
			elRepositorio.EstablezcaLaConfiguracionDeAtajosDelTeclado(laNuevaConfiguracion);
		}

		public void EjecuteElEventoClick()
		{
			opcionConfigurar.PerformClick();
		}
	}

	
	/// <summary>
	/// Item that brings an existing top-level window to the front instead of creating a form.
	/// </summary>
	class Consola : IOpcion
	{
		public string Nombre { get; set; }
		private MenuItem _opcionConsola;

		protected virtual MenuItem opcionConsola
		{
			get
			{
				return _opcionConsola;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same handler-moving setter as in Conectar; here the handler is this class's own
				// OpcionConfigurar_Click.
				var value2 = new EventHandler(OpcionConfigurar_Click);
				var value3 = _opcionConsola;
				if (value3 != null)
				{
					value3.Click -= value2;
				}

				_opcionConsola = value;
				value3 = _opcionConsola;
				if (value3 != null)
				{
					value3.Click += value2;
				}
			}
		}

		public MenuItem Valor
		{
			get
			{
				return opcionConsola;
			}
		}

		public Consola()
		{
			Nombre = "Consola";
			opcionConsola = new MenuItem(Nombre)
			{
				Name = Nombre,
				Text = "&Consola"
			};
		}

		/// <summary>
		/// Asks the tray updater to disable this option before the window is raised.
		/// </summary>
		private void OpcionConfigurar_Click(object sender, EventArgs e)
		{
			ActualizadorDeTray.laInstancia.DesHabiliteLaOpcionConsola();
			MuestreElFormularioDeConsola();
		}

		public void MuestreElFormularioDeConsola()
		{
			InicieLaConsola();
			
		}

		/// <summary>
		/// FindWindow with a null class name searches top-level windows by the exact title only.
		/// The handle it returns is then passed to ShowWindow and SetForegroundWindow.
		/// </summary>
		private void InicieLaConsola()
		{
			string noIniciarDesde = null;
			string sinTitulo = "Agente GAUDI";

			IntPtr ptr = (IntPtr)LibreriaWin32.FindWindow(ref noIniciarDesde, ref sinTitulo);
			LibreriaWin32.ShowWindow(ptr, 1);
			LibreriaWin32.SetForegroundWindow(ptr);
		}

		public void EjecuteElEventoClick()
		{
			opcionConsola.PerformClick();
		}
	}

	/// <summary>
	/// Starts disabled, like Configurar.
	/// </summary>
	class Desconectar : IOpcion
	{
		public string Nombre { get; set; }

		private MenuItem _laOpcionDesconectar;

		protected virtual MenuItem laOpcionDesconectar
		{
			get
			{
				return _laOpcionDesconectar;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var value2 = new EventHandler(OpcionDesconectar_Click);
				var value3 = _laOpcionDesconectar;
				if (value3 != null)
				{
					value3.Click -= value2;
				}

				_laOpcionDesconectar = value;
				value3 = _laOpcionDesconectar;
				if (value3 != null)
				{
					value3.Click += value2;
				}
			}
		}

		public MenuItem Valor
		{
			get
			{
				return laOpcionDesconectar;
			}
		}

		public Desconectar()
		{
			Nombre = "Desconectar";
			laOpcionDesconectar = new MenuItem(Nombre)
			{
				Name = Nombre,
				Text = "&Desconectar",
				Enabled = false
			};
		}

		/// <summary>
		/// The mode check must come before ModoDeConexion is reset to Ninguno, because only a
		/// Tarjeta connection closes the session on the reader stored in IdDelDelLector. Console
		/// and tray are then switched to Desconectado, and the authentication token is removed
		/// last.
		/// </summary>
		private void OpcionDesconectar_Click(object sender, EventArgs e)
		{
			if (Sesion.Instancia.ModoDeConexion == Evvelin.Firma.Fva.Cliente.UI.Comun.ModoDeConexion.Tarjeta)
			{
				new Evvelin.Firma.Fva.Cliente.UI.Sesiones.Cierre.Coordinador()
					.CierreSesion(Sesion.Instancia.IdDelDelLector);
			}

			FormularioConsola.laInstancia.ActualicePorCambioDeEstado(EstadoDeConexion.Desconectado);
			ActualizadorDeTray.Instancia().ActualiceElMenuPorCambioDeEstado(EstadoDeConexion.Desconectado);
			Sesion.Instancia.ModoDeConexion = Evvelin.Firma.Fva.Cliente.UI.Comun.ModoDeConexion.Ninguno;

			EliminadorToken.ElimineElTokenDeAutenticacion();
		}

		public void EjecuteElEventoClick()
		{
			laOpcionDesconectar.PerformClick();
		}

	}

	/// <summary>
	/// Each token kind has two overloads. The one with a date sets both the token and its expiry.
	/// The one without a date sets only the token and leaves any earlier expiry in Sesion.Instancia
	/// unchanged.
	/// </summary>
	public sealed class Mapeador
	{
		public static void MapeeLosDatosDelTokenDeDerivacion(string elToken, DateTime laFechaExpiracion)
		{
			Sesion.Instancia.TokenAutenticacionDerivacion = elToken;
			Sesion.Instancia.FechaExpiracionTokenDerivacion = laFechaExpiracion;
		}
		public static void MapeeLosDatosDelTokenDeDerivacion(string elToken)
		{
			Sesion.Instancia.TokenAutenticacionDerivacion = elToken;
		}

		public static void MapeeLosDatosDelToken(string elToken, DateTime laFechaExpiracion)
		{
			Sesion.Instancia.TokenAutenticacion = elToken;
			Sesion.Instancia.FechaExpiracionToken = laFechaExpiracion;
		}
		public static void MapeeLosDatosDelToken(string elToken)
		{
			Sesion.Instancia.TokenAutenticacion = elToken;
		}
		public static void MapeeLosDatosDelTokenDeDesbloqueo(string elToken, DateTime laFechaExpiracion)
		{
			Sesion.Instancia.TokenAutenticacionDesbloqueo = elToken;
			Sesion.Instancia.FechaExpiracionTokenDesbloqueo = laFechaExpiracion;
		}

		public static void MapeeLosDatosDelTokenDeDesbloqueo(string elToken)
		{
			Sesion.Instancia.TokenAutenticacionDesbloqueo = elToken;

		}

		public static void MapeeLosDatosDelTokenDeConfiguracion(string elToken, DateTime laFechaExpiracion)
		{
			Sesion.Instancia.TokenAutenticacionConfiguracion = elToken;
			Sesion.Instancia.FechaExpiracionTokenConfiguracion = laFechaExpiracion;
		}
		public static void MapeeLosDatosDelTokenDeConfiguracion(string elToken)
		{
			Sesion.Instancia.TokenAutenticacionConfiguracion = elToken;
		}
	}

	/// <summary>
	/// Item that shuts the whole application down.
	/// </summary>
	class Salir : IOpcion
	{
		public string Nombre { get; set; }

		private MenuItem _laOpcionSalir;

		protected virtual MenuItem laOpcionSalir
		{
			get
			{
				return _laOpcionSalir;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var value2 = new EventHandler(OpcionSalir_Click);
				var value3 = _laOpcionSalir;
				if (value3 != null)
				{
					value3.Click -= value2;
				}

				_laOpcionSalir = value;
				value3 = _laOpcionSalir;
				if (value3 != null)
				{
					value3.Click += value2;
				}
			}
		}

		public MenuItem Valor
		{
			get
			{
				return laOpcionSalir;
			}
		}

		public Salir()
		{
			Nombre = "Salir";
			laOpcionSalir = new MenuItem(Nombre)
			{
				Name = Nombre,
				Text = "&Salir"
			};
		}

		/// <summary>
		/// Card monitoring is stopped before reader monitoring, then the tray is hidden and the hub
		/// connection is closed. Environment.Exit ends the process with exit code 1 without
		/// returning to the message loop, so every cleanup step has to come before it.
		/// </summary>
		private void OpcionSalir_Click(object sender, EventArgs e)
		{
			MonitorDeLectores.DetengaElMonitoreoDeTarjetas();
			MonitorDeLectores.DetengaElMonitoreoDeLectores();
			ActualizadorDeTray.Instancia().OculteElTray();
			ComunicacionAlHub.Instancia.Desconecte();
			Environment.Exit(1);
		}

		public void EjecuteElEventoClick()
		{
			laOpcionSalir.PerformClick();
		}

	}
}
