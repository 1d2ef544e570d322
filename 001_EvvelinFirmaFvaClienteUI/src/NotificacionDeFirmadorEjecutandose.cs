/*
 * Shows a borderless, topmost warning that the application is already running. The form starts
 * minimized; on Load it restores itself, moves to the bottom-right corner of the working area and
 * sets its text and accessibility descriptions. Aceptar closes and disposes it through Cierrese.
 */
using System;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class NotificacionDeFirmadorEjecutandose
    {
        public NotificacionDeFirmadorEjecutandose()
        {
            Load += new EventHandler(NotificacionDeFirmaNoCompleta_Load);

            InitializeComponent();
            WindowState = FormWindowState.Minimized;
        }

        public void Cierrese()
        {
            // When called from another thread, Invoke runs Close and Dispose on the form's UI
            // thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    this.Close();
                    this.Dispose();
                }));
            }
            else
            {
                this.Close();
                this.Dispose();
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Cierrese();
        }

        #region "Métodos"

        void NotificacionDeFirmaNoCompleta_Load(object sender, EventArgs e)
        {
            MuestreElFormularioEnLaEsquina();
            var nombreDeLaFirma = "La aplicación ya se encuentra en ejecución";
            var rolDeLaFirma = "disponible en la barra de notificaciones.";
            this.AccessibleDescription =string.Format("{0}, {1}",nombreDeLaFirma,rolDeLaFirma);
            txtAdvertencia.Text = string.Format("{0}.", nombreDeLaFirma);
            txtAdvertencia.AccessibleDescription = rolDeLaFirma;
        }
        private void MuestreElFormularioEnLaEsquina()
        {
            WindowState = FormWindowState.Normal;
            // With a 1920x1040 working area and a 399x283 form, Location becomes (1521, 757).
            Location = new System.Drawing.Point(((Screen.GetWorkingArea(this).Right) - this.Width), (Screen.GetWorkingArea(this).Bottom - this.Height));
        }

        #endregion
    }
}
