/*
 * Abstract contract for checking whether the service at a given domain URL is available.
 */
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio
{
    public abstract class ConsultanteBase
    {
        public abstract bool ValideSiElServicioEstaDisponible(string laUrlDelDominio);
    }
}
