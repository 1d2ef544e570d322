using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Respuesta;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.Configuraciones;

namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad
{
    /// <summary>
    /// The agent's configuration through the service: the card authentication that gives the
    /// configuration token, and the accessibility setting saved and read per subscriber. Each call
    /// checks first that the service is reachable; when it is not, the reply is a failed one and
    /// nothing is sent.
    /// </summary>
    public class Coordinador
    {
        private readonly Consultante elConsultante;

        public Coordinador()
        {
            elConsultante = new Consultante();
        }

        private bool ValideSiElServicioSeEncuentraDisponible()
        {
            return elConsultante.ValideSiElServicioSeEncuentraDisponible();
        }

        /// <summary>
        /// Asks for the hash the card must sign, for the session's subscriber and signing certificate.
        /// </summary>
        public RespuestaAlSolicitar SoliciteLaAutenticacion()
        {
            RespuestaAlSolicitar laRespuesta = new RespuestaAlSolicitar { FueExitosa = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                laRespuesta = elConsultante.SoliciteLaAutenticacion(Mapeador.MapeeLosDatosParaSolicitarLaAutenticacion());
            }

            return laRespuesta;
        }

        /// <summary>
        /// Sends the card's result (the signed hash, or the code of what went wrong); on success the
        /// reply holds the configuration token.
        /// </summary>
        public RespuestaAlCompletar CompleteLaAutenticacion(DatosParaCompletarFirma losDatos)
        {
            RespuestaAlCompletar laRespuesta = new RespuestaAlCompletar { FueExitosa = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                laRespuesta = elConsultante.CompleteLaAutenticacion(Mapeador.MapeeLosDatosParaCompletarLaAutenticacion(losDatos));
            }

            return laRespuesta;
        }

        /// <summary>
        /// Saves the accessibility setting with the configuration token. False when the service is
        /// unavailable or refuses.
        /// </summary>
        public bool ActualiceLaConfiguracion(bool laAccesibilidadActiva)
        {
            if (!ValideSiElServicioSeEncuentraDisponible())
            {
                return false;
            }

            return elConsultante.ActualiceLaConfiguracion(Mapeador.MapeeLosDatosParaActualizarLaConfiguracion(laAccesibilidadActiva));
        }

        /// <summary>
        /// The stored accessibility setting of the session's subscriber; false when the service is
        /// unavailable.
        /// </summary>
        public bool ObtengaLaConfiguracion()
        {
            if (!ValideSiElServicioSeEncuentraDisponible())
            {
                return false;
            }

            return elConsultante.ObtengaLaConfiguracion(Mapeador.MapeeLosDatosParaConsultarLaConfiguracion());
        }
    }
}
