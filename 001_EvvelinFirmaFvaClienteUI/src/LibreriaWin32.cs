/*
 * Declares user32 entry points used by the client: finding a window by class or title, bringing a
 * window forward, changing how it is shown, and registering or removing global hotkeys. All of
 * them are marked SetLastError, so failure details can be read through Marshal.GetLastWin32Error
 * right after a failed call.
 */
using System;
using System.Runtime.InteropServices;

namespace Evvelin.Firma.Fva.Cliente.UI {
public class LibreriaWin32 {
        // The names are only read, so they go by value: Mono's VBByRefStr marshalling throws on a
        // null string, and the callers pass a null class name.
        [DllImport("user32.dll", EntryPoint = "FindWindowA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)] private static extern int FindWindowA(string elNombreDeLaClase, string elNombreDeLaVentana);
        /// <summary>
        /// The ref parameters are only passed through by value. The window handle comes back as an
        /// int, where 0 means no match.
        /// </summary>
        public static int FindWindow(ref string elNombreDeLaClase, ref string elNombreDeLaVentana) { return FindWindowA(elNombreDeLaClase, elNombreDeLaVentana); }
        [DllImport("USER32.DLL", CharSet=CharSet.Ansi, ExactSpelling=true, SetLastError=true)] public static extern bool SetForegroundWindow(IntPtr elHandleDeLaVentana);
        /// <summary>
        /// The command is one of the Win32 SW_ show codes.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Ansi, ExactSpelling=true, SetLastError=true)] public static extern bool ShowWindow(IntPtr elHandleDeLaVentana, int elComando);
        /// <summary>
        /// Win32 takes these, in order, as window handle, hotkey id, modifier flags and virtual
        /// key, whatever the parameter names say; nonzero means the hotkey was registered.
        /// </summary>
        [DllImport("user32",CharSet = System.Runtime.InteropServices.CharSet.Ansi,ExactSpelling = true,SetLastError = true)]public static extern int RegisterHotKey(System.IntPtr elHandleDeLaTecla, int elIdDeLaVentanaAsignada, int elIdDeLaTeclaCombinacion, int elIdDeLaTeclaAsignada);
        /// <summary>
        /// Removes the hotkey registered with the same window handle and id.
        /// </summary>
        [DllImport("user32",CharSet = System.Runtime.InteropServices.CharSet.Ansi,ExactSpelling = true,SetLastError = true)]public static extern int UnregisterHotKey(System.IntPtr elHandleDeLaTecla, int elIdDeLaVentanaAsignada);	
    }
}
