/*
 * Ends the session when the given reader matches the one stored in Sesion: every form except the
 * console is closed, the hub is disconnected and the session is reset.
 */
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Comun.ManejoDeFormularios;
using Evvelin.Firma.Fva.Cliente.UI.ComunicacionHub;

namespace Evvelin.Firma.Fva.Cliente.UI.Sesiones.Cierre
{
	public class Coordinador
	{
		public void CierreSesion(string elIdDelLector)
		{
			if (ExisteUnaSesionActiva() & ElLectorCorrespondeALaSesion(elIdDelLector))
			{
				ManejoFormularios.CierreTodosLosFormulariosMenosLaConsola();
				ComunicacionAlHub.Instancia.Desconecte();
				Sesion.Instancia.Estado = Comun.EstadoDeConexion.Desconectado;
				Sesion.Instancia.IdDelDelLector = null;
			}
		}

		private bool ExisteUnaSesionActiva()
		{
			return Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado;
		}

		private bool ElLectorCorrespondeALaSesion(string elIdDelLector)
		{
			// With false, CompareString compares case-sensitively and treats null as an empty
			// string, so a null stored id matches an empty argument.
			return global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Sesion.Instancia.IdDelDelLector, elIdDelLector, false) == 0;
		}
	}
}
