/*
 * Checks expiry times held on the shared Sesion instance and, through a background poller, moves
 * the client to the disconnected state once the authentication token lapses. Each check compares
 * the current local time with a stored expiry. Only the authentication check also requires the
 * token itself to be present. The poller rechecks every half second, then updates the console form
 * and tray menu to Desconectado, clears the connection mode and deletes the token.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using System;
using System.Threading;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public static class ValidacionToken
    {
        public static bool ObtengaSiElTokenDeDerivacionEstaActivo()
        {
            DateTime fechaActual = DateTime.Now;
            DateTime fechaExpiraDerivacion = Sesion.Instancia.FechaExpiracionTokenDerivacion;
            // Compare returns zero or less when now is before or equal to the expiry, so a token
            // still counts as active at its exact expiry instant.
            return DateTime.Compare(fechaActual, fechaExpiraDerivacion) <= 0;
        }

        public static bool ObtengaSiElTokenEstaActivo()
        {
            DateTime fechaActual = DateTime.Now;
            DateTime fechaExpira = Sesion.Instancia.FechaExpiracionToken;
            return Sesion.Instancia.TokenAutenticacion is not null && DateTime.Compare(fechaActual, fechaExpira) <= 0;
        }

        public static bool ObtengaSiElTokenDeDesbloqueoEstaActivo()
        {
            DateTime fechaActual = DateTime.Now;
            DateTime fechaExpira = Sesion.Instancia.FechaExpiracionTokenDesbloqueo;
            return DateTime.Compare(fechaActual, fechaExpira) <= 0;
        }

        public static bool ObtengaSiElTokenDeConfiguracionEstaActivo()
        {
            DateTime fechaActual = DateTime.Now;
            DateTime fechaExpira = Sesion.Instancia.FechaExpiracionTokenConfiguracion;
            return DateTime.Compare(fechaActual, fechaExpira) <= 0;
        }

        public static void CierreSesionCuandoElTokenNoEsteActivoThread()
        {
            // Polls on its own background thread so the caller is not blocked while the token is
            // still active, and the process can end before the token expires.
            new Thread(new ThreadStart(() => CierreSesionCuandoElTokenNoEsteActivo())) { IsBackground = true }.Start();
        }

        private static void CierreSesionCuandoElTokenNoEsteActivo()
        {
            // Ends at once if the token is null, not only when its expiry time passes.
            while (ObtengaSiElTokenEstaActivo())
            {
                Thread.Sleep(500);
            }
            CierreSesion();
        }

        private static void CierreSesion()
        {
            // Does nothing when no token is present, so the state updates and token deletion are
            // skipped.
            if (Sesion.Instancia.TokenAutenticacion is not null)
            {
                FormularioConsola.laInstancia.ActualicePorCambioDeEstado(EstadoDeConexion.Desconectado);
                ActualizadorDeTray.Instancia().ActualiceElMenuPorCambioDeEstado(EstadoDeConexion.Desconectado);
                Sesion.Instancia.ModoDeConexion = ModoDeConexion.Ninguno;
                EliminadorToken.ElimineElTokenDeAutenticacion();
            }
        }
    }
}
