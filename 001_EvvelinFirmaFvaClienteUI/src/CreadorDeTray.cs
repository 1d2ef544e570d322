/*
 * Builds the notification-area icon in its disconnected state. It creates a new NotifyIcon with
 * the disconnected icon resource, the given menu's context menu and a disconnected tooltip, then
 * makes it visible and returns it.
 */
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.My.Resources;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class CreadorDeTray
    {
        
        public virtual NotifyIcon elTray { get; set; }
        
        public NotifyIcon ConstruyaElTray(Menu elMenu)
        {
            elTray = new NotifyIcon();
            
            AsigneElIconoAMostrar();
            
            AsigneElMenu(elMenu);
            
            // WinForms NotifyIcon.Text rejects strings of 64 or more characters, so tooltip text
            // set here or later must stay short.
            AsigneElTextoInformativo("Agente GAUDI (Desconectado)");

            MuestreElTray();
            
            return elTray;
        }

        private void AsigneElIconoAMostrar()
        {
            elTray.Icon = Resources.firma_digital_desconectado;
        }

        private void AsigneElMenu(Menu elMenu)
        {
            elTray.ContextMenu = elMenu.Valor;
        }

        private void AsigneElTextoInformativo(string elTexto)
        {
            elTray.Text = elTexto;
        }

        private void MuestreElTray()
        {
            elTray.Visible = true;
        }
    }
}
