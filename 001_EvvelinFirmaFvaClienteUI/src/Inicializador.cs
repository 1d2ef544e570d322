/*
 * Decides at startup whether to launch the single-instance application. It launches when there are
 * exactly two arguments (read as a start from the Windows menu), when there are no arguments, or
 * when no window titled "Agente GAUDI" can be found. Otherwise Main returns without starting
 * anything. A FileNotFoundException is logged and also reported to the user with a support
 * message; any other exception is only logged. Window lookups go through LibreriaWin32.FindWindow,
 * and the helpers return the ConstantesWin32 TRUE/FALSE integers rather than bool.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public static class Inicializador
    {
        /// <summary>
        /// STAThread puts the main thread in the single-threaded apartment that Windows Forms
        /// needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        [STAThread]
        public static void Main(string[] losArgumentos)
        {
            try
            {
                // A start with no arguments while the agent runs also goes through the single
                // instance, which hands it to the running agent to show its console
                // (AplicacionDeInstanciaUnica.OnStartupNextInstance).
                if (EsDesdeElMenuDeWindows(losArgumentos) || losArgumentos.Count() == 0 || EstaCorriendoElAgente() == ConstantesWin32.FALSE)
                {
                    // Example: three arguments while the agent window exists fails all three
                    // tests, so no application starts and the process ends quietly.
                    var laAplicacionDeInstanciaUnica = new AplicacionDeInstanciaUnica();
                    laAplicacionDeInstanciaUnica.Run(losArgumentos);
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // The exception is logged before the message box, so the log entry exists even if
                // the box is never dismissed.
                Configuracion.SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
                ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeDeComponenteNoEncontrado(), "Error al iniciar la aplicación");
            }
            catch (Exception e)
            {
                // Any other failure is only logged, so the process ends with nothing shown to the
                // user.
                Configuracion.SeguimientoDelCliente.Escriba(e.Message, e.ToString());
            }
        }

        private static bool EsDesdeElMenuDeWindows(string[] losArgumentos)
        {
            // Only the count is checked: any two arguments count as a start from the Windows menu,
            // whatever their content.
            return losArgumentos.Count() == 2;
        }

        private static int EstaCorriendoElAgente()
        {
            string elNombreDeLaClase = null;
            string elNombreDeLaVentana = "Agente GAUDI";
            int estaCorriendo;

            // A null class name makes FindWindow match on the exact window title alone; a zero
            // handle means no such window exists.
            if (LibreriaWin32.FindWindow(ref elNombreDeLaClase, ref elNombreDeLaVentana) == ConstantesWin32.NULL)
            {
                estaCorriendo = ConstantesWin32.FALSE;
            }
            else
            {
                estaCorriendo = ConstantesWin32.TRUE;
            }

            return estaCorriendo;
        }
        private static void MuestreMensajeQueDebeIniciarElAgente()
        {
            // The flag is true when no window with this caption is open yet, so repeated calls
            // never stack a second copy of the warning.
            bool pasarelaCorriendo = EstaCorriendoElMensajeQueDebeIniciarElAgente() == ConstantesWin32.FALSE;

            if (pasarelaCorriendo)
            {
                const string elMensaje = "No se puede realizar esta acción porque el Agente GAUDI no se está ejecutando. Si desea utilizar esta funcionalidad debe iniciar la aplicación.";
                // This caption must stay equal to the title searched in
                // EstaCorriendoElMensajeQueDebeIniciarElAgente, or the duplicate check stops
                // matching.
                const string elCaption = "Agente GAUDI no se está ejecutando";
                const MessageBoxButtons losBotones = MessageBoxButtons.OK;
                const MessageBoxIcon elIcono = MessageBoxIcon.Warning;

                MessageBox.Show(elMensaje, elCaption, losBotones, elIcono);
            }
        }
        private static int EstaCorriendoElMensajeQueDebeIniciarElAgente()
        {
            string elNombreDeLaClase = null;
            string elNombreDeLaVentana = "Agente GAUDI no se está ejecutando";
            int estaCorriendo;

            if (LibreriaWin32.FindWindow(ref elNombreDeLaClase, ref elNombreDeLaVentana) == ConstantesWin32.NULL)
            {
                estaCorriendo = ConstantesWin32.FALSE;
            }
            else
            {
                estaCorriendo = ConstantesWin32.TRUE;
            }
            
            return estaCorriendo;
        }
    }
}
