using Evvelin.Firma.Fva.Cliente.UI.Autenticacion.RespuestaAutenticacion;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.Autenticacion;

namespace Evvelin.Firma.Fva.Cliente.UI.Autenticacion
{
    /// <summary>
    /// Login with a mobile token: starts the request for an identification, polls its state and
    /// cancels it. Each call checks first that the service is reachable; when it is not, the reply
    /// is a failed one and nothing is sent.
    /// </summary>
    public class Coordinador
    {
        private static readonly string elApiKey = "YOUR_API_KEY";

        private readonly Consultante elConsultante;

        public Coordinador()
        {
            elConsultante = new Consultante();
        }

        private bool ValideSiElServicioSeEncuentraDisponible()
        {
            return elConsultante.ValideSiElServicioSeEncuentraDisponible();
        }

        public ResultadoAlSolicitarAutenticacionAgenteGaudi SoliciteLaAutenticacion(string laIdentificacion)
        {
            ResultadoAlSolicitarAutenticacionAgenteGaudi laRespuesta = new ResultadoAlSolicitarAutenticacionAgenteGaudi { FueExitosaLaSolicitud = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                laRespuesta = elConsultante.SoliciteLaAutenticacion(new DatosParaSolicitarAutenticacionConApiKey
                {
                    ApiKey = elApiKey,
                    DatosParaSolicitarAutenticacion = new DatosParaSolicitar { Identificacion = laIdentificacion }
                });
            }

            return laRespuesta;
        }

        /// <summary>
        /// The token sent is the one the request returned, kept in the session by the login form.
        /// </summary>
        public ResultadoConsulta ConsulteLaSolicitud(string laIdentificacion)
        {
            ResultadoConsulta laRespuesta = new ResultadoConsulta { FueExitosa = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                laRespuesta = elConsultante.ConsulteLaSolicitud(new DatosParaConsultarConApiKey
                {
                    ApiKey = elApiKey,
                    DatosParaConsultar = new DatosParaConsultar
                    {
                        Identificacion = laIdentificacion,
                        Token = Sesion.Instancia.TokenAutenticacion
                    }
                });
            }

            return laRespuesta;
        }

        public bool CanceleLaSolicitud(string elToken)
        {
            bool laRespuesta = false;

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                laRespuesta = elConsultante.CanceleLaSolicitud(new DatosParaCancelarConApiKey
                {
                    ApiKey = elApiKey,
                    DatosParaCancelar = new DatosParaCancelar { Token = elToken }
                });
            }

            return laRespuesta;
        }
    }
}
