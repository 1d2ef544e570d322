/*
 * Implements the infrastructure view by routing connection and signing events to the tray, the
 * console form and the signing and authentication coordinators. The tray updater singleton is
 * fetched once in the constructor and reused by the failed-signature and state-change paths.
 * Signature and authentication requests pass unchanged to their coordinators' singletons. When a
 * signature is completed on the mobile, both coordinators are asked, signature first, to close any
 * window tied to that request id. Disconnections for inactivity or a new login only show an
 * information message.
 */
#pragma warning disable
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura;
using Evvelin.Firma.Fva.Cliente.UI.Notificaciones.Autentica;
using Evvelin.Firma.Fva.Cliente.UI.Notificaciones.Firma;
using System.Threading;
using Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.RegistroMovil;

namespace Evvelin.Firma.Fva.Cliente.UI.Sesiones.Vistas.Infraestructura
{
    public class Vista : Evvelin.Firma.Fva.Cliente.UI.Infraestructura.IVista
    {
        /// <summary>
        /// This holds the tray updater taken at construction, while FormularioConsola is reached
        /// through its static instance on each call.
        /// </summary>
        private ActualizadorDeTray elActualizadorDeTray;

        public Vista()
        {
            elActualizadorDeTray = ActualizadorDeTray.Instancia();
        }

        public void ComuniqueDesconexionPorInactividad()
        {
            ComunicadorDeMensajes.ComuniqueMensajeDeInformacion(ConstructorDeMensajes.ObtengaElMensajeDeDesconexionPorInactividad());
        }

        public void ComuniqueDesconexionPorNuevoInicio()
        {
            ComunicadorDeMensajes.ComuniqueMensajeDeInformacion(ConstructorDeMensajes.ObtengaElMensajeDeDesconexionPorNuevoInicio());
        }

        /// <summary>
        /// The dialog runs on the UI thread, queued there, so ShowDialog does not block the caller
        /// while the notice is open.
        /// </summary>
        public void ComuniqueElMensajeDeFirmaNoRealizada()
        {
            elActualizadorDeTray.EjecuteEnLaInterfaz(ComuniqueElMensajeDeFirmaNoRealizadaThread);
        }

        /// <summary>
        /// This method shows the dialog modally on whatever thread calls it, which is why the
        /// public entry point above hands it to the tray updater instead.
        /// </summary>
        public void ComuniqueElMensajeDeFirmaNoRealizadaThread()
        {
            (new NotificacionDeFirmaNoCompleta()).ShowDialog();
        }

        /// <summary>
        /// The tray gets both states and the disconnect type, while the console form is only told
        /// the new state. Both run on the UI thread.
        /// </summary>
        public void NotifiqueCambioDeEstado(EstadoDeConexion elEstadoAnterior, EstadoDeConexion elNuevoEstado, TipoDeDesconexion tipoDeDesconexion)
        {
            // FormularioConsola.laInstancia is dereferenced without a check, so the console form
            // has to exist before any state change is reported.
            elActualizadorDeTray.ManejeElCambioDeEstado(elEstadoAnterior, elNuevoEstado, tipoDeDesconexion);
            FormularioConsola.laInstancia.ActualicePorCambioDeEstado(elNuevoEstado);
        }

        public void SoliciteLaAutenticacion(Comun.SolicitudDeFirma laSolicitudDeAutenticacion)
        {
            Notificaciones.Autentica.Coordinador.Instancia().SoliciteLaAutenticacion(laSolicitudDeAutenticacion);
        }

        public void SoliciteLaFirma(SolicitudDeFirma laSolicitud)
        {

            Notificaciones.Firma.Coordinador.Instancia().SoliciteLaFirma(laSolicitud);
        }

        public void CierreLasVentanasDeFirmaYAutenticacionPorqueSeFirmoEnElMovil(int elIdSolicitud)
        {
            // The same id goes to both coordinators, and each of these calls decides for itself
            // whether there is a window to close.
            Notificaciones.Firma.Coordinador.Instancia().CierreLaVentanaSiEsNecesarioPorqueSeFirmoEnElMovil(elIdSolicitud);
            Notificaciones.Autentica.Coordinador.Instancia().CierreLaVentanaSiEsNecesarioPorqueSeFirmoEnElMovil(elIdSolicitud);
        }

        public void ActiveLaSolicitudDeNotificacionPorAccesibilidad()
        {
            // Accessibility keyboard shortcuts are enabled on the console form instance, not on
            // the tray.
            FormularioConsola.laInstancia.HabiliteAtajosDeTecladoDeAccesibilidad();
        }

    }
}
