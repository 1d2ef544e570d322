using System;
using System.Runtime.InteropServices;

namespace Evvelin.Firma.Fva.Cliente.UI {
public class LibreriaWin32 {
        [DllImport("user32.dll", EntryPoint = "FindWindowA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)] public static extern int FindWindow([MarshalAs(UnmanagedType.VBByRefStr)] ref string elNombreDeLaClase, [MarshalAs(UnmanagedType.VBByRefStr)] ref string elNombreDeLaVentana);
        [DllImport("USER32.DLL", CharSet=CharSet.Ansi, ExactSpelling=true, SetLastError=true)] public static extern bool SetForegroundWindow(IntPtr elHandleDeLaVentana);
        [DllImport("user32.dll", CharSet=CharSet.Ansi, ExactSpelling=true, SetLastError=true)] public static extern bool ShowWindow(IntPtr elHandleDeLaVentana, int elComando);
        [DllImport("user32",CharSet = System.Runtime.InteropServices.CharSet.Ansi,ExactSpelling = true,SetLastError = true)]public static extern int RegisterHotKey(System.IntPtr elHandleDeLaTecla, int elIdDeLaVentanaAsignada, int elIdDeLaTeclaCombinacion, int elIdDeLaTeclaAsignada);
        [DllImport("user32",CharSet = System.Runtime.InteropServices.CharSet.Ansi,ExactSpelling = true,SetLastError = true)]public static extern int UnregisterHotKey(System.IntPtr elHandleDeLaTecla, int elIdDeLaVentanaAsignada);	
    }
}
