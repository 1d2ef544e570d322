using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using System;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class NotificacionToast
    {
        private Button _BtnCerrar;
        private Timer _TiempoNotificacion;
        private Label _RTInformacion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _LbServicio;
        private int posicionXDeLaNotificacion;
        private int posicionYDeLaNotificacion;
        public NotificacionToast()
        {
            Load += NotificacionToast_Load;
            // Llamada necesaria para el diseñador.
            InitializeComponent();
        }

        #region " Manejadores de eventos "

        private void NotificacionToast_Load(object sender, EventArgs e)
        {
            // Any failure here is only logged, so the toast still shows.
            try
            {
                TopMost = true;
                // Places the toast in the primary screen's lower right, 50 pixels above the
                // working area's bottom edge. For example, a 1920 by 1040 working area and a 311
                // by 109 form give (1609, 881).
                posicionXDeLaNotificacion = checked(Screen.PrimaryScreen.WorkingArea.Width - Width);
                posicionYDeLaNotificacion = checked(Screen.PrimaryScreen.WorkingArea.Height - Height - 50);
                Location = new Point(posicionXDeLaNotificacion, posicionYDeLaNotificacion);
                // La segunda línea inicia el timer
                TiempoNotificacion.Interval = 5000;
                TiempoNotificacion.Start();
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// Stopping first keeps the timer from ticking again while the form closes.
        /// </summary>
        private void HandleTimer(object sender, EventArgs e)
        {
            // Detiene el timer, cierra y dispone el form; Dispose lo quita también cuando una ventana
            // modal lo tiene deshabilitado, pues entonces Mono no atiende el Close.
            TiempoNotificacion.Stop();
            Cierrese();
        }

        private void BtCerrar_Click(object sender, EventArgs e)
        {
            // Detiene el timer y cierra la notificación
            TiempoNotificacion.Stop();
            Close();
        }

        #endregion " Manejadores de eventos "
        /// <summary>
        /// Cierra y dispone del formulario
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action((() =>
                {
                    TiempoNotificacion.Stop();
                    Close();
                    Dispose();
                })));
                return;
            }
            // On the owning thread the timer is not stopped explicitly; disposing the form
            // disposes components, which holds the timer.
            Close();
            Dispose();
        }

        private void RTInformacion_Click(object sender, EventArgs e)
        {
        }
    }
}
