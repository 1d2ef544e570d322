using System.Collections.Generic;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;

namespace Evvelin.Firma.Fva.Cliente.UI.Notificaciones.Autentica
{
    /// <summary>
    /// Shows the authentication requests the hub pushes, one SolicitanteDeAutenticacion per request,
    /// and closes the one whose request was already signed on the phone.
    /// </summary>
    public class Coordinador
    {
        private static Coordinador laInstancia;
        private readonly Dictionary<int, SolicitanteDeAutenticacion> lasVentanas = new Dictionary<int, SolicitanteDeAutenticacion>();

        public static Coordinador Instancia()
        {
            if (laInstancia == null)
            {
                laInstancia = new Coordinador();
            }
            return laInstancia;
        }

        /// <summary>
        /// The window is shown, without a modal loop, on the UI thread, queued there, so the hub
        /// callback returns at once and each window closes by itself. A request whose window is
        /// still open brings that window forward instead of opening another.
        /// </summary>
        public void SoliciteLaAutenticacion(SolicitudDeFirma laSolicitud)
        {
            ActualizadorDeTray.Instancia().EjecuteEnLaInterfaz(() => MuestreLaVentana(laSolicitud));
        }

        private void MuestreLaVentana(SolicitudDeFirma laSolicitud)
        {
            SolicitanteDeAutenticacion laVentana;
            lock (lasVentanas)
            {
                if (lasVentanas.TryGetValue(laSolicitud.IdDeLaSolicitud, out laVentana) && !laVentana.IsDisposed)
                {
                    laVentana.Activate();
                    return;
                }
                laVentana = new SolicitanteDeAutenticacion(laSolicitud);
                lasVentanas[laSolicitud.IdDeLaSolicitud] = laVentana;
            }
            laVentana.FormClosed += (sender, e) =>
            {
                lock (lasVentanas)
                {
                    lasVentanas.Remove(laSolicitud.IdDeLaSolicitud);
                }
            };
            laVentana.Show();
        }

        public void CierreLaVentanaSiEsNecesarioPorqueSeFirmoEnElMovil(int elIdSolicitud)
        {
            SolicitanteDeAutenticacion laVentana;
            lock (lasVentanas)
            {
                lasVentanas.TryGetValue(elIdSolicitud, out laVentana);
            }
            if (laVentana != null && !laVentana.IsDisposed)
            {
                SeguimientoDelCliente.Escriba(string.Format("Se cierra la autenticación {0} porque se firmó en el móvil", elIdSolicitud), string.Empty);
                laVentana.Cierrese();
            }
        }
    }
}
