/*
 * Looks up the installed IDProtect product version in the machine-wide uninstall registry list.
 */
using Microsoft.Win32;
using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Infraestructura.VersionIDProtect
{
    public class Consultante
    {
        public string ObtengaLaVersion()
        {
            string uninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            string laVersion = string.Empty;

            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(uninstallKey))
            {
                // Scans the uninstall entries and stops at the first whose DisplayName contains
                // IDProtect, so the enumeration order decides which entry wins when several match.
                foreach (string skName in rk.GetSubKeyNames())
                {
                    using (RegistryKey sk = rk.OpenSubKey(skName))
                    {
                        // Any exception while reading one entry is swallowed, so that entry is
                        // skipped and the scan goes on.
                        try
                        {
                            var elNombre = sk.GetValue("DisplayName");
                            var laVersionDelProducto = sk.GetValue("DisplayVersion");
                            if (elNombre != null && elNombre.ToString().Contains("IDProtect"))
                            {
                                laVersion = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(laVersionDelProducto);
                                break;
                            }
                         }
                        catch (Exception)
                        {

                        }
                    }
                }
                // An empty string means no matching entry was found.
                return laVersion;
            }
            
        }
    }
}
