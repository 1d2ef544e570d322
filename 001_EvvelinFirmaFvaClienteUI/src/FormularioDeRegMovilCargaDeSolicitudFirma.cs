/*
 * Shows a fixed-size, topmost loading window while a signature request is made through the
 * coordinator on a background worker, then opens the signature form with the outcome. Load writes
 * the loading text and starts the worker. DoWork calls the coordinator off the UI thread and
 * stores its answer in e.Result. The completion handler closes this form and opens the signature
 * form modally. That form gets the answer and the device data from the constructor only when the
 * request succeeded; a failed answer or an exception opens it with no arguments. The
 * debeHabilitarElBoton flag tells the closing handler whether to update the console's
 * mobile-registration button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil;
using RespuestaRegistroMovil = Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormularioDeRegMovilCargaDeSolicitudFirma : FormularioBase, Comun.IFormulario
    {

        // Una instancia que puede ejecutar procesos en segundo plano.
        private System.ComponentModel.BackgroundWorker _elProcesoDelListar;
        /// <summary>
        /// True until the form closes to show a follow-up form; while true, closing re-evaluates
        /// the console's mobile-registration button.
        /// </summary>
        private bool debeHabilitarElBoton;
        private Coordinador elCoordinador;

        /// <summary>
        /// Kept only to pass on to the signature form after a successful request.
        /// </summary>
        private Comun.Opciones.DatosDispositivoMovil losDatosDelDispositivoMovil;

        // Un constructor al que se le pasan los datos del dispositivo
        public FormularioDeRegMovilCargaDeSolicitudFirma(Comun.Opciones.DatosDispositivoMovil losDatosDelDispositivoMovil)
        {
            Load += FormularioDeRegMovilCargaDeSolicitudFirma_Load;
            Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
            // Assigning through the property makes its setter attach InicieElListar and
            // FinaliceElListar, so this must happen before Load calls RunWorkerAsync.
            elProcesoDelListar = new System.ComponentModel.BackgroundWorker();
            InitializeComponent();
            elCoordinador = new Coordinador();

            this.losDatosDelDispositivoMovil = losDatosDelDispositivoMovil;
            debeHabilitarElBoton = true;
        }

        public void Cierrese()
        {
            // Close and Dispose must run on the form's own thread, so a call from another thread
            // is marshalled with Invoke.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    Close();
                    Dispose();
                }));
                return;
            }

            Close();
            Dispose();
        }


        // Cuando se carga el formulario, se inicia el proceso en segundo plano
        private void FormularioDeRegMovilCargaDeSolicitudFirma_Load(object sender, EventArgs e)
        {
            CargueLaInstruccion();
            // Started after CargueLaInstruccion so the loading text shows while the request runs.
            elProcesoDelListar.RunWorkerAsync();
        }

        private RespuestaRegistroMovil.RespuestaAlSolicitarFirma SoliciteLaFirma()
        {
            return elCoordinador.SoliciteLaFirma();
        }

        private void CargueLaInstruccion()
        {
            var laFuente = new System.Drawing.Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            rtbInstruccion.Text = "";
            // Set on the empty selection first so the appended text takes this font and centring.
            rtbInstruccion.SelectionFont = laFuente;
            rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInstruccion.AppendText("Cargando la solicitud de firma");
            rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void MuestreElResultadoObtenido(RespuestaRegistroMovil.RespuestaAlSolicitarFirma laRespuestaAlSolicitarFirma)
        {
            // Cleared before Close so Formulario_Closing skips the console button while the
            // signature form is shown.
            debeHabilitarElBoton = false;

            Close();
            Dispose();

            // FueExitosa picks the constructor: a successful answer goes with the device data,
            // anything else gets the parameterless form.
            if (laRespuestaAlSolicitarFirma.FueExitosa)
            {
                new FormularioDeRegMovilFirma(laRespuestaAlSolicitarFirma, losDatosDelDispositivoMovil).ShowDialog();
            }
            else
            {
                new FormularioDeRegMovilFirma().ShowDialog();
            }
        }

        private void InicieElListar(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread; the answer reaches FinaliceElListar through e.Result.
            var elResultado = SoliciteLaFirma();
            e.Result = elResultado;
        }

        private void FinaliceElListar(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The form may have been closed, for example through Cierrese, before the worker
            // finished; the answer is then dropped.
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (e.Error != null)
            {
                // An exception still leads to the signature form, as a failed answer does, so the
                // flag is cleared and the closing handler leaves the console button alone.
                debeHabilitarElBoton = false;
                Close();
                Dispose();
                new FormularioDeRegMovilFirma().ShowDialog();
                return;
            }
            var elResultado = e.Result;
            // Runs on the thread that called RunWorkerAsync, here the UI thread from Load. An
            // exception raised in the background work was handled above, through e.Error.
            MuestreElResultadoObtenido((RespuestaRegistroMovil.RespuestaAlSolicitarFirma)elResultado);
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            // Only reached with the flag set, when the form closes without moving on; the button
            // is enabled only while the session is connected.
            if (debeHabilitarElBoton)
            {
                // antes de deshabilitar, verificamos si el usuario está conectado
                if (Sesion.Instancia.Estado != Comun.EstadoDeConexion.Conectado)
                    FormularioConsola.laInstancia.DeshabiliteElBotonRegistroMovil();
                else
                    FormularioConsola.laInstancia.HabiliteElBotonRegistroMovil();
            }
        }
    }
}
