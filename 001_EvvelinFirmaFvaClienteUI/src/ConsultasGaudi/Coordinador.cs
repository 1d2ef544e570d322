using Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.ConsultasGaudi;

namespace Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi
{
    /// <summary>
    /// Start-up and login queries: the current year, the certificates to install and the state of
    /// the authentication certificate. Each checks first that the service is reachable; when it
    /// is not, the reply is a failed one and nothing is sent.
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

        public ResultadoConsulta ObtengaElAnioActual()
        {
            ResultadoConsulta laRespuesta = new ResultadoConsulta { FueExitoso = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                laRespuesta = elConsultante.ObtengaElAnioActual(Mapeador.MapeeLosDatosApiKey());
            }

            return laRespuesta;
        }

        public ResultadoConsultaCertificados ObtengaLosCerticadosAInstalar()
        {
            ResultadoConsultaCertificados laRespuesta = new ResultadoConsultaCertificados { FueExitoso = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                laRespuesta = elConsultante.ObtengaLosCerticadosAInstalar(Mapeador.MapeeLosDatosApiKey());
            }

            return laRespuesta;
        }

        public ResultadoValidacionCertificado ValideElCertificadoDeAutenticacion()
        {
            ResultadoValidacionCertificado laRespuesta = new ResultadoValidacionCertificado { FueExitosa = false };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                laRespuesta = elConsultante.ValideElCertificadoDeAutenticacion(Mapeador.MapeeLosDatosParaValidarElCertificadoDeAutenticacion());
            }

            return laRespuesta;
        }
    }
}
