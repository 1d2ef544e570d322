/*
 * Whether startup is manual or automatic, with labels in Description attributes.
 */
using System.ComponentModel;

namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum TipoDeInicio
    {
        [Description("Manual")]
        Manual = 1,

        [Description("Automático")]
        Automatico = 2
    }
}
