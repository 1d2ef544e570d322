using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Negocio.VersionIDProtect
{
    /// <summary>
    /// Rules on the version of the card middleware (IDProtect) installed on the machine.
    /// </summary>
    public static class Reglas
    {
        /// <summary>
        /// Compares dotted versions part by part ("7.10.1" is greater than "7.9"). A version that
        /// is not in that form (empty when nothing is installed) throws, and the callers treat it
        /// as out of date or log it.
        /// </summary>
        public static bool LaVersionEsMenor(string laVersion, string laVersionMinima)
        {
            return System.Version.Parse(laVersion.Trim()) < System.Version.Parse(laVersionMinima.Trim());
        }
    }
}
