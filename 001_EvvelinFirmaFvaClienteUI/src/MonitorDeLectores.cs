/*
 * Static pass-throughs that stop card monitoring or reader monitoring on the shared instance from
 * Lectores.Instancia(); the class holds no state.
 */
using Evvelin.Firma.Fva.Cliente.UI.Controladores;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public sealed class MonitorDeLectores
    {

        public static void DetengaElMonitoreoDeTarjetas()
        {
            Lectores.Instancia().DetengaElMonitoreoDeTarjetas();
        }

        public static void DetengaElMonitoreoDeLectores()
        {
            Lectores.Instancia().DetengaElMonitoreoDeLectores();
        }
    }
}
