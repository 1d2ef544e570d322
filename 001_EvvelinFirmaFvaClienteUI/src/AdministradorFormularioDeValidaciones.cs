/*
 * Shows the failed requirements in one window at a time through a shared instance. A new request
 * first closes any window still visible, then starts a thread whose ShowDialog runs its own
 * message loop until that window closes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using System.Threading;
using Evvelin.Firma.Fva.Cliente.UI.Comun;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class AdministradorFormularioDeValidaciones
    {
        ValidacionesFallidas laVentana;
        static AdministradorFormularioDeValidaciones laInstancia;
        

        public static AdministradorFormularioDeValidaciones Instancia()
        {
            if (laInstancia == null) 
            {
                laInstancia = new AdministradorFormularioDeValidaciones();        
            }
            return laInstancia;
        }

        public void MuestreValidacionesFallidas(List<string> losRequisitos, IVista laVista)
        {
            if (HayUnaVentanaAbierta())
            {
                CierreLaVentanaAnterior();
            }
            // laVentana is set on the new thread, so just after this returns it may still refer to
            // the old window.
            new Thread(() => AbraUnaNuevaVentana(losRequisitos, laVista)).Start();
        }

        public void CierreLaVentanaSiExiste()
        {
            if (this.HayUnaVentanaAbierta())
            {
                this.CierreLaVentanaAnterior();
            }            
        }

        private bool HayUnaVentanaAbierta()
        {
            // Null before the first window; a hidden window counts as closed.
            return this.laVentana != null && this.laVentana.Visible;
        }

        private void CierreLaVentanaAnterior()
        {
            this.laVentana.Cierrese();
        }

        private void AbraUnaNuevaVentana(List<string> losRequisitos, IVista laVista)
        {            
            this.laVentana = new ValidacionesFallidas(losRequisitos, laVista);            
            this.laVentana.ShowDialog();            
        }                 
    }
}
