/*
 * Assembles the tray interface. It copies the start-type and keyboard-shortcut settings from the
 * repository into the session, builds the option list and its menu, and creates the tray through
 * CreadorDeTray. It then wires the mouse handlers, hands the tray to the tray updater and returns
 * the options. A left click connects a session on a background thread using the stored view. A
 * double click disables the console option and brings the console window to the front.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Inicio;
using Evvelin.Firma.Fva.Cliente.UI.My;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class CreadorDeUI
    {
        public virtual NotifyIcon elTray { get; set; }
        private IVista laVista;

        internal List<IOpcion> CreeElUI(IVista laVista)
        {
            // Each setting is cast to int here and then to its session enum. C# enum casts do not
            // check range, so an unknown stored number is kept as an undefined enum value.
            var elTipoDeInicio = ObtengaElTipoDeInicio();
            GuardeEnSesion(elTipoDeInicio);

            var elTipoDeInicioAtajosDelTeclado = ObtengaElInicioAtajosDelTeclado();
            GuardeEnSesionLosAtajosDelTeclado(elTipoDeInicioAtajosDelTeclado);
            
            var lasOpciones = CreadorDeOpciones.ObtengaLasOpciones(laVista);
            var elMenu = CreeElMenuDelTray(lasOpciones);
            elTray = CreeElTray(elMenu);
            CreeElEventoMouseClick();
            CreeElEventoMouseDobleClick();
            
            this.laVista = laVista;
            ActualizadorDeTray.Instancia().EstablezcaElTray(elTray);
        
            return lasOpciones;
        }

        private int ObtengaElTipoDeInicio()
        {
            return (int)new Repositorio().ObtengaLaConfiguracionDelTipoInicio();
        }
        
        private int ObtengaElInicioAtajosDelTeclado()
        {
            return (int)new Repositorio().ObtengaLaConfiguracionDelInicioAtajosDelTeclado();
        }
        
        private void GuardeEnSesion(int elTipoDeInicio)
        {
            Sesion.Instancia.TipoDeInicio = (TipoDeInicio) elTipoDeInicio;
        }
        
        private void GuardeEnSesionLosAtajosDelTeclado(int elTipoDeInicioAtajosDelTeclado)
        {
            Sesion.Instancia.InicioAtajosDelTeclado = (InicioAtajosDelTeclado) elTipoDeInicioAtajosDelTeclado;
        }

        private Menu CreeElMenuDelTray(List<IOpcion> lasOpciones)
        {
            return new Menu(lasOpciones);
        }

        private NotifyIcon CreeElTray(Menu elMenu)
        {
            return new CreadorDeTray().ConstruyaElTray(elMenu);
        }

        private void CreeElEventoMouseClick()
        {
            elTray.MouseClick += Mouse_Click;    
        }
        
        private void CreeElEventoMouseDobleClick()
        {
            elTray.MouseDoubleClick += MouseDoubleClick;    
        }

        private void MouseDoubleClick(object sender, MouseEventArgs e)
        {
            InicieLaConsola(); 
        }
        
        private void InicieLaConsola()
        {
            ActualizadorDeTray.Instancia().DesHabiliteLaOpcionConsola();
            
            string className = null;
            var windowName = "Agente GAUDI";
            // A null class name makes FindWindow match the window by title only. ShowWindow with 1
            // shows and activates it before it is brought to the foreground.
            var windowHandle = (System.IntPtr)LibreriaWin32.FindWindow(ref className, ref windowName);
            LibreriaWin32.ShowWindow(windowHandle, 1);
            LibreriaWin32.SetForegroundWindow(windowHandle);
        }
        
        private void Mouse_Click(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The connection runs off the UI thread so the tray stays responsive. IsBackground
                // lets the process exit without waiting for the thread.
                new Thread(Conecte) {IsBackground = true}.Start();
            }
        }

        private void Conecte()
        {
            var elCoordinador = new Coordinador(laVista);
            elCoordinador.InicieSesionThread(true, false);
        }
    }
}
