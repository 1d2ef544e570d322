/*
 * Registers two Explorer context-menu entries for the current user, one for signing and one for
 * validating. Each entry walks or creates the key chain Software\Classes\*\Shell\<entry name>
 * under HKEY_CURRENT_USER. It gets an AppliesTo filter for PDF, Office and OpenDocument extensions
 * and an icon pointing at the signer executable in the running assembly's folder. A command
 * subkey's default value launches that executable with the clicked file and the action name.
 * Running it again reuses the same keys and overwrites their values rather than adding new
 * entries.
 */
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class CreadorDeOpcionesEnWindows
    {
        public const string elNombreDeLaOpcionDeFirma = "Agente GAUDI Firmar";

        public const string laAccionFirmar = "Firmar";
        public const string laAccionValidar = "Validar";

        public const string elNombreDeLaOpcionDeValidacion = "Agente GAUDI Validar";
        
        public void IntenteCrearLasOpcionesEnMenuDeWindows()
        {
            AgregueAlMenuLaOpcion(elNombreDeLaOpcionDeFirma, laAccionFirmar);
            AgregueAlMenuLaOpcion(elNombreDeLaOpcionDeValidacion, laAccionValidar);
        }

        private void AgregueAlMenuLaOpcion(string elNombreDeLaOpcion, string laAccion)
        {
            RegistryKey elRegistro = Registry.CurrentUser;

            elRegistro = ObtengaElRegistroYSiNoExisteCreelo(elRegistro, "Software");
            elRegistro = ObtengaElRegistroYSiNoExisteCreelo(elRegistro, "Classes");
            // The * class attaches the entries to every file type, and the AppliesTo value then
            // narrows them to the listed extensions.
            elRegistro = ObtengaElRegistroYSiNoExisteCreelo(elRegistro, "*");
            elRegistro = ObtengaElRegistroYSiNoExisteCreelo(elRegistro, "Shell");
            elRegistro = ObtengaElRegistroYSiNoExisteCreelo(elRegistro, elNombreDeLaOpcion);

            // Both the icon path and the command path are built from this folder, so the
            // executable must sit beside the running assembly.
            var laRutaDondeSeEjecuta = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            
            var laRutaDelAccesoParaElIcono = ObtengaLaRutaDelAccesoParaElIcono(laRutaDondeSeEjecuta);
            
            AgregueElValorDeContenido(elRegistro, "AppliesTo", " \".pdf\" OR \".docx\" OR \".xlsx\" OR \".pptx\" OR \".odt\" OR \".odp\" OR \".ods\" ");

            AgregueElValorDeContenido(elRegistro, "Icon", laRutaDelAccesoParaElIcono);

            elRegistro = ObtengaElRegistroYSiNoExisteCreelo(elRegistro, "command");

            var laRutaDelAccesoParaElCommand = ObtengaLaRutaDelAccesoParaElCommand(laAccion, laRutaDondeSeEjecuta);

            // An empty value name sets the key's default value, which is what the shell runs for a
            // command subkey.
            elRegistro.SetValue(string.Empty, laRutaDelAccesoParaElCommand);
        }

        private void AgregueElValorDeContenido(RegistryKey elRegistro, string elNombreDeValor, string elContenido)
        {
            elRegistro.SetValue(elNombreDeValor, elContenido);    
        }

        private RegistryKey ObtengaElRegistroYSiNoExisteCreelo(RegistryKey elRegistro, string laLlave)
        {
            // Opening with write access reuses an existing key, and CreateSubKey runs only when
            // the key is missing.
            RegistryKey elSubRegistro = elRegistro.OpenSubKey(laLlave, true);
            if (elSubRegistro == null)
            {
                // Si no está, lo crea
                elSubRegistro = elRegistro.CreateSubKey(laLlave, true);
            }

            return elSubRegistro;
        }

        public string ObtengaLaRutaDelAccesoParaElIcono(string laRutaDondeSeEjecuta)
        {
            return $"{laRutaDondeSeEjecuta}\\Firmador EVVELIN.exe";
        }

        public string ObtengaLaRutaDelAccesoParaElCommand(string laAccion, string laRutaDondeSeEjecuta)
        {
            // "%1" is quoted so paths with spaces reach the program as a single argument. The
            // action goes in the second argument, for example: "...\Firmador EVVELIN.exe" "C:\a
            // b.pdf" "Firmar".
            return $"\"{laRutaDondeSeEjecuta}\\Firmador EVVELIN.exe\"" + $" \"%1\" \"{laAccion}\"";
        }
    }
}
