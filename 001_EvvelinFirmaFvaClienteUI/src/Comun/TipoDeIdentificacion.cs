/*
 * Identification types; Description gives the label shown to users, which differs from the member
 * name for Nacional and Entidad.
 */
using System.ComponentModel;

namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum TipoDeIdentificacion
    {
        [Description("Cédula")]
        Nacional = 1,
        [Description("DIMEX")]
        DIMEX = 2,
        [Description("DIDI")]
        DIDI = 3,
        [Description("Jurídica")]
        Entidad = 4,
    }
}
