/*
 * Starts the client as a single-instance Windows Forms app. The first launch checks prerequisites,
 * registers itself to run at logon and runs the main application with its command line. Later
 * launches are handed to the running instance. That instance either brings the console window
 * forward or opens the signing or validation form for the first argument. These hand-overs use the
 * console form's static instance, so it must exist before one arrives.
 */
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class AplicacionDeInstanciaUnica : WindowsFormsApplicationBase
    {
        public AplicacionDeInstanciaUnica()
        {
            // With this set, a second launch does not run OnStartup; its arguments are passed to
            // OnStartupNextInstance in the first process.
            IsSingleInstance = true;
        }

        protected override bool OnStartup(StartupEventArgs eventArgs)
        {
            CoordinadorDeValidaciones coordinadorDeValidaciones = new CoordinadorDeValidaciones();
            if (coordinadorDeValidaciones.SeCumplenLosPrerrequisitos())
            {
                AgregueElClienteAlRegistroParaCorrerAlIniciarWindows();
                Application.EnableVisualStyles();
                Application.Run(new Aplicacion(eventArgs.CommandLine));
            }
            else
            {
                // When prerequisites fail, only the support error message is shown and the
                // application never runs.
                ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeDeComponenteNoEncontrado(), "Error al iniciar la aplicación");
            }

            // Returns false so the base class does not start its own main form; Application.Run
            // above has already run until the application closed.
            return default;

        }

        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            // Under Mono the hand-over arrives on a thread of its own: the windows open on the UI thread.
            if (FormularioConsola.laInstancia.InvokeRequired)
            {
                // Re-enters this method on the UI thread and returns, so the checks below run only
                // there.
                FormularioConsola.laInstancia.BeginInvoke(new Action(() => OnStartupNextInstance(eventArgs)));
                return;
            }
            var commandLine = eventArgs.CommandLine;
            // No arguments brings the console forward, exactly two pick a form by the second one,
            // and any other count does nothing.
            if (commandLine.Count == 0)
            {
                InicieLaConsola();
            }
            else if (commandLine.Count == 2)
            {
                if (commandLine[1] == "Firmar")
                {
                    // The first argument, e.g. x in "x Firmar", is what the form receives.
                    FormularioConsola.laInstancia.MuestreElFormularioDeFirma(commandLine.FirstOrDefault());
                }
                else if (commandLine[1] == "Validar")
                {
                    FormularioConsola.laInstancia.MuestreElFormularioDeValidacion(commandLine.FirstOrDefault());
                }
                else
                {
                    InicieLaConsola();
                }
            }

        }

        private void InicieLaConsola()
        {
            ActualizadorDeTray.Instancia().DesHabiliteLaOpcionConsola();
            string lpClassName = null;
            var lpWindowName = "Agente GAUDI";
            // The class name is null, so the window is found by its title alone.
            IntPtr hWnd = (IntPtr)LibreriaWin32.FindWindow(ref lpClassName, ref lpWindowName);
            // 1 is SW_SHOWNORMAL, restoring a minimized window before it is brought to the front.
            LibreriaWin32.ShowWindow(hWnd, 1);
            LibreriaWin32.SetForegroundWindow(hWnd);
        }

        public void AgregueElClienteAlRegistroParaCorrerAlIniciarWindows()
        {
            // CreateSubKey opens the key writable, or creates it where it is missing (Mono's own
            // registry starts without the Run key Windows always has).
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            string rutaDelAccesoInicialDelCliente = ObtengaLaRutaDelAcceso();
            // Writing under the same value name replaces the earlier entry, so repeated startups
            // leave one logon entry.
            key.SetValue("Agente GAUDI", rutaDelAccesoInicialDelCliente);
        }

        public string ObtengaLaRutaDelAcceso()
        {
            // Joins the Start menu Programs folder, a subfolder and the shortcut name, then
            // appends ".appref-ms", the ClickOnce application reference that the logon entry
            // launches.
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), "Publicador Ejemplo"), "Agente GAUDI")
                + ".appref-ms";
        }
    }
}
