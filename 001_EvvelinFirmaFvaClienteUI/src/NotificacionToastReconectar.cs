/*
 * A top-most notification form that offers a reconnect button. On load it places itself near the
 * bottom-right corner of the primary screen's working area and starts a 60-second timer that
 * closes and disposes it. The close button stops the timer and closes the form. The reconnect
 * button starts a session on a background thread with the view given to the constructor, then
 * closes and disposes the form.
 */
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class NotificacionToastReconectar
    {
        private BotonRedondeado _BtnCerrar;
        private BotonRedondeado _btnReconectar;
        private System.Windows.Forms.Timer _TiempoNotificacion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _LbServicio;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _RTInformacion;
        private int posicionXDeLaNotificacion;
        private int posicionYDeLaNotificacion;
        public NotificacionToastReconectar(IVista laVista)
        {
            Load += NotificacionToastReconectar_Load;
            // Kept only so that Conecte can hand it to the session coordinator.
            this.laVista = laVista;
            // Llamada necesaria para el diseñador.
            InitializeComponent();
        }
        private IVista laVista;

        #region " Manejadores de eventos "

        private void NotificacionToastReconectar_Load(object sender, EventArgs e)
        {
            try
            {
                TopMost = true;
                // For example, a 1920 by 1040 working area and a 311 by 121 form give X = 1609 and
                // Y = 1040 - 121 - 50 = 869. If the arithmetic overflows, the catch below logs it.
                posicionXDeLaNotificacion = checked(Screen.PrimaryScreen.WorkingArea.Width - Width);
                posicionYDeLaNotificacion = checked(Screen.PrimaryScreen.WorkingArea.Height - Height - 50);
                Location = new Point(posicionXDeLaNotificacion, posicionYDeLaNotificacion);
                // La segunda línea inicia el timer
                TiempoNotificacion.Interval = 60000;
                TiempoNotificacion.Start();
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread after the 60000 ms interval set in Load.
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
            // Cierrese may be called off the UI thread, so the timer stop, Close and Dispose are
            // sent to the UI thread.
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
            Close();
            Dispose();
        }

        private void btnReconectar_Click(object sender, EventArgs e)
        {
            // The background thread keeps the connection work off the UI thread and does not keep
            // the process alive. Conecte reads only laVista, so the form can be disposed right
            // after.
            new Thread(Conecte) { IsBackground = true }.Start();
            Cierrese();
        }

        private void Conecte()
        {
            new Sesiones.Inicio.Coordinador(laVista).InicieSesionThread(true, true);
        }
    }
}
