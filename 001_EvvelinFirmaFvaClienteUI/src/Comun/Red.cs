/*
 * Network in use, Internet or SINPE, with its display text in Description.
 */
using System.ComponentModel;

namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum Red
    {
        [Description("Internet")]
        Internet = 1,

        [Description("SINPE")]
        SINPE
    }
}
