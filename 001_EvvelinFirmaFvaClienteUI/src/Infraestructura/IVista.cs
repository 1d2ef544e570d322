/*
 * Contract that the connection infrastructure uses to drive the window: reporting forced
 * disconnections and state changes, presenting signing and authentication requests, and closing
 * those windows once the request with the given id has been signed on the phone.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura
{
    public interface IVista
    {
        void ComuniqueDesconexionPorInactividad();

        void ComuniqueDesconexionPorNuevoInicio();

        void NotifiqueCambioDeEstado(EstadoDeConexion elEstadoAnterior, EstadoDeConexion elNuevoEstado, TipoDeDesconexion tipoDeDesconexion);

        void SoliciteLaFirma(SolicitudDeFirma laSolicitudDeFirma);

        void SoliciteLaAutenticacion(SolicitudDeFirma laSolicitudDeFirma);

        void ComuniqueElMensajeDeFirmaNoRealizada();

        void CierreLasVentanasDeFirmaYAutenticacionPorqueSeFirmoEnElMovil(int elIdSolicitud);

        void ActiveLaSolicitudDeNotificacionPorAccesibilidad();
    }
}
