/*
 * Shows a dialog that takes a card PIN and passes it to
 * Invocador.Instancia.BorreLosCertificadosNoValidosDeLaTarjeta, then acts on the result code. The
 * Aceptar button is enabled only while the PIN has at least four characters. Pressing Enter in the
 * PIN box clicks Aceptar, and any other key clears the error text. An incorrect PIN clears the box
 * for another try, a blocked PIN leaves only Cerrar usable, and an unhandled error is reported
 * through ComunicadorDeMensajes. Any other code stores the deleted certificates in the session and
 * starts a new session through a Coordinador built from the view. Every close path clears the
 * session's reader id before closing and disposing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Controles;
using Evvelin.Firma.Fva.Cliente.UI.Interops.PKCS_11;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class BorrarCertificados : FormularioBase, Comun.IFormulario
    {

        /// <summary>
        /// The Load handler is attached before InitializeComponent runs. The form starts minimized
        /// and is only restored to Normal once Load has filled in the message and placed the form.
        /// </summary>
        public BorrarCertificados(IVista laVista)
        {
            Load += BorrarCertificados_Load;
            InitializeComponent();
            this.laVista = laVista;
            rtbMensajeDeError.SelectionAlignment = HorizontalAlignment.Center;
            WindowState = FormWindowState.Minimized;
        }

        #region "Inicialización del formulario"

        /// <summary>
        /// Aceptar starts disabled until the PIN reaches four characters. Cerrar stays hidden until
        /// a final state, because it sits at the same spot as Cancelar (269, 337).
        /// </summary>
        private void BorrarCertificados_Load(object sender, EventArgs e)
        {
            CargueLosMensajes();
            AsigneLaDescripcionAccesible();
            btnAceptar.Enabled = false;
            btnCerrar.Visible = false;
            txtPIN.Select();
            MuestreElFormularioCentrado();
        }

        private void CargueLosMensajes()
        {
            rtbMensaje.SelectionAlignment = HorizontalAlignment.Center;
            rtbMensaje.Font = new Font("Arial", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            rtbMensaje.AppendText(ConstructorDeMensajes.ObtengaElMensajeDeUsoIndebidoDeTarjeta());
            rtbMensaje.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        /// <summary>
        /// This must run after CargueLosMensajes, otherwise rtbMensaje.Text is still empty and only
        /// the PIN prompt ends up in the description.
        /// </summary>
        private void AsigneLaDescripcionAccesible()
        {
            AccessibleDescription = rtbMensaje.Text + " " + labelDigitePin.Text;
        }

        private void MuestreElFormularioCentrado()
        {
            WindowState = FormWindowState.Normal;
            Point posicionDelFormulario = CalculeLaPosicionDelFormulario();
            Location = posicionDelFormulario;
        }

        /// <summary>
        /// Centers the form on the primary screen's working area. For example, with a 1920x1040
        /// area and the 494x387 form, x = 960 - 247 = 713 and y = Math.Round(520 - 193.5) = 326.
        /// </summary>
        private Point CalculeLaPosicionDelFormulario()
        {
            Size laSuperficieVisible = Screen.PrimaryScreen.WorkingArea.Size;
            int ladoX = (int)Math.Round(laSuperficieVisible.Width / 2d - Width / 2d);
            int ladoY = (int)Math.Round(laSuperficieVisible.Height / 2d - Height / 2d);
            return new Point(ladoX, ladoY);
        }

        #endregion

        #region "Botón aceptar"

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            IntenteEliminarLosCertificadosYProcederAConectarse();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            CierreLaVentana();
        }

        /// <summary>
        /// The inputs are disabled before the call and the cursor shows wait. The response handler
        /// then re-enables only what the outcome allows, and the cursor is reset after handling.
        /// </summary>
        private void IntenteEliminarLosCertificadosYProcederAConectarse()
        {
            Cursor = Cursors.WaitCursor;
            txtPIN.Enabled = false;
            btnAceptar.Enabled = false;
            btnCancelar.Enabled = false;
            string elPin = txtPIN.Text;
            ResultadoAlBorrarLosCertificados elResultado = Invocador.Instancia.BorreLosCertificadosNoValidosDeLaTarjeta(elPin);
            ManejeLaRespuestaAlBorrarLosCertificados(elResultado);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only three codes are handled specifically. Every other code falls to the default branch
        /// and is treated as completed deletion.
        /// </summary>
        private void ManejeLaRespuestaAlBorrarLosCertificados(ResultadoAlBorrarLosCertificados elResultado)
        {
            switch (elResultado.CodigoDeError)
            {
                case CodigoDeError.PinIncorrecto:
                    {
                        ManejeLaRespuestaPorPinIncorrecto(elResultado.CantidadDeIntentosRestantes);
                        break;
                    }

                case CodigoDeError.PinBloqueado:
                    {
                        ActualiceLaInterfazPorEstadoFinal("El PIN parece estar bloqueado. Reinserte la tarjeta e intente nuevamente. Si el problema persiste, solicite una cita en la oficina de su preferencia.");
                        break;
                    }

                case CodigoDeError.NoControlada:
                    {
                        HabiliteElPinPorIntentosRestantes();
                        ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeErrorAlBorrarCertificados(), "Error al corregir la tarjeta");
                        break;
                    }

                default:
                    {
                        Sesion.Instancia.CertificadosBorradosDeLaTarjeta = elResultado.CertificadosBorrados;
                        // Guardamos para arrancar de nuevo
                        Sesion.Instancia.IdDelDelLectorParaBorrarCertificados = null;
                        // The coordinator gets the same view this form received in its
                        // constructor.
                        var elCoordinador = new Sesiones.Inicio.Coordinador(laVista);
                        elCoordinador.InicieSesionThread(false, true);
                        break;
                    }
            }
        }

        /// <summary>
        /// This is a terminal state: Cerrar is the only action left. Cerrar is also the form's
        /// CancelButton, so Escape closes the form as well.
        /// </summary>
        private void ActualiceLaInterfazPorEstadoFinal(string elMensaje)
        {
            MuestreMensajeDeErrorDespuesIrAlBotonCerrar(elMensaje);
            txtPIN.Enabled = false;
            btnAceptar.Enabled = false;
            btnCancelar.Visible = false;
            btnCerrar.Visible = true;
            rtbMensaje.TabStop = false;
        }

        /// <summary>
        /// With no count, the message omits the number. With a count of 2, it reads "...Número de
        /// intentos restantes: 2".
        /// </summary>
        private void ManejeLaRespuestaPorPinIncorrecto(int? laCantidadDeIntentosRestantes)
        {
            if (!Information.IsNothing(laCantidadDeIntentosRestantes))
            {
                MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto. Número de intentos restantes: " + laCantidadDeIntentosRestantes);
            }
            else
            {
                MuestreMensajeDeErrorDespuesIrAlPin("PIN de tarjeta incorrecto.");
            }

            HabiliteElPinPorIntentosRestantes();
        }

        private void MuestreMensajeDeErrorDespuesIrAlBotonCerrar(string elMensaje)
        {
            MuestreMensajeDeError(elMensaje);
        }

        private void MuestreMensajeDeErrorDespuesIrAlPin(string elMensaje)
        {
            MuestreMensajeDeError(elMensaje);
        }

        /// <summary>
        /// TabStop is switched on so focus can land on the read-only error box. The designer gives
        /// that box the accessible description "Presione tab para continuar".
        /// ElimineElMensajeDeError switches TabStop off again.
        /// </summary>
        private void MuestreMensajeDeError(string elMensaje)
        {
            rtbMensajeDeError.Text = elMensaje;
            rtbMensajeDeError.TabStop = true;
            rtbMensajeDeError.Focus();
        }

        /// <summary>
        /// Clearing the text fires TextChanged, which reruns IntenteHabilitarElPin and keeps
        /// Aceptar disabled while the box is empty.
        /// </summary>
        private void HabiliteElPinPorIntentosRestantes()
        {
            txtPIN.Enabled = true;
            btnAceptar.Enabled = false;
            btnCancelar.Enabled = true;
            txtPIN.Clear();
        }

        private void IntenteHabilitarElPin()
        {
            // The designer sets MaxLength to 14, so Aceptar is enabled for 4 to 14 characters.
            if (txtPIN.Text.Length < 4)
            {
                btnAceptar.Enabled = false;
            }
            else
            {
                btnAceptar.Enabled = true;
            }
        }
        #endregion

        #region "Cierre del formulario"

        /// <summary>
        /// This may be called from a non-UI thread, so Invoke moves the close onto the form's
        /// thread.
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => CierreLaVentana()));
            }
            else
            {
                CierreLaVentana();
            }
        }
        #endregion

        #region "Pintura y eventos sobre componentes"

        /// <summary>
        /// Text is blanked and "Aceptar" is drawn by hand in white, centered in the clip rectangle.
        /// </summary>
        private void btnAceptar_Paint(object sender, PaintEventArgs e)
        {

            // Colocar el texto del boton
            var button = (Button)sender;
            button.Text = string.Empty;
            var drawTextFormat = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, "Aceptar", button.Font, e.ClipRectangle, Color.White, drawTextFormat);
        }

        /// <summary>
        /// Grey marks the disabled state. Enabling restores the designer's blue (39, 64, 99).
        /// </summary>
        private void btnAceptar_EnabledChanged(object sender, EventArgs e)
        {

            // Cambiar el estilo del botón
            var button = (Button)sender;
            if (!button.Enabled)
            {
                button.ForeColor = Color.White;
                button.BackColor = Color.FromArgb(136, 136, 136);
            }
            else
            {
                button.ForeColor = Color.White;
                button.BackColor = Color.FromArgb(39, 64, 99);
            }
        }

        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            IntenteHabilitarElPin();
        }

        private void txtPIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, which triggers the Aceptar click handler. Any other key
            // clears the shown error.
            if (e.KeyChar == Convert.ToChar(13))
            {
                btnAceptar.PerformClick();
            }
            else
            {
                ElimineElMensajeDeError();
            }
        }

        private void ElimineElMensajeDeError()
        {
            rtbMensajeDeError.Text = string.Empty;
            rtbMensajeDeError.TabStop = false;
        }
        #endregion

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            CierreLaVentana();
        }

        /// <summary>
        /// Every close path (Cancelar, Cerrar, Cierrese) clears the stored reader id first, then
        /// closes and disposes the form.
        /// </summary>
        private void CierreLaVentana()
        {
            // Guardamos para retomar la seleccion de lector
            Sesion.Instancia.IdDelDelLectorParaBorrarCertificados = null;
            Close();
            Dispose();
        }

        /// <summary>
        /// The view is given to the Coordinador when a new session is started after deletion.
        /// </summary>
        private readonly IVista laVista;
    }
}
