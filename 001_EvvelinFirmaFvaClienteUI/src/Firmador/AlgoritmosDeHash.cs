/*
 * Hash algorithms for signing, numbered from 0, so an unset value defaults to SHA1.
 */
using System.ComponentModel;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    public enum AlgoritmosDeHash
    {
        [Description("SHA1")]
        SHA1 = 0,

        [Description("SHA256")]
        SHA256 = 1,

        [Description("SHA384")]
        SHA384 = 2,

        [Description("SHA512")]
        SHA512 = 3
    }
}
