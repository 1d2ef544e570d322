using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ConsultaAccesibilidad;

namespace Evvelin.Firma.Fva.Cliente.UI.ConsultaAccesibilidad
{
    /// <summary>
    /// The accessibility shortcut (Ctrl+Alt+S, enabled by the hub's
    /// ActiveLaSolicitudDeNotificacionPorAccesibilidad): asks the service to send again the
    /// request pending for the session's subscriber.
    /// </summary>
    public class Coordinador
    {
        private readonly Consultante elConsultante;

        public Coordinador()
        {
            elConsultante = new Consultante();
        }

        public void EjecuteLaConsultaDeLaSolicitud()
        {
            if (elConsultante.ValideSiElServicioSeEncuentraDisponible())
            {
                elConsultante.ConsulteYNotifiqueSolicitudEnProcesoAlAgenteGaudiPorAccesibilidad(Mapeador.MapeeLosDatosParaConsultar());
            }
        }
    }
}
