/*
 * Shows a fixed-size, topmost loading window while the data for one mobile device, picked by the
 * id given to the constructor, is fetched on a background worker, then hands that data to the
 * agreement form. Load writes the loading text and starts the worker. The worker's DoWork handler
 * asks the coordinator for the data off the UI thread. Its completion handler either closes this
 * form on error, or closes it and opens the next form modally. The debeHabilitarElBoton flag,
 * shared with the closing handler, decides whether closing also updates the console's
 * mobile-registration button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil;
using RespuestaRegistroMovil = Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormularioDeRegMovilCargaDeDocumento : FormularioBase, Comun.IFormulario
    {

        // Una instancia que puede ejecutar procesos en segundo plano.
        private BackgroundWorker _elProcesoDelListar;
        /// <summary>
        /// Stays true until a result is handed on; while true, closing the form re-evaluates the
        /// console's mobile-registration button.
        /// </summary>
        private bool debeHabilitarElBoton;
        private Coordinador elCoordinador;
        private int elIdDispositivoMovil;

        // Un constructor al que se le pasa el id del dispositivo
        public FormularioDeRegMovilCargaDeDocumento(int elIdDispositivoMovil)
        {
            Load += FormularioDeRegMovilCargaDeDocumento_Load;
            Closing += (sender, e) => Formulario_Closing(sender, (FormClosingEventArgs)e);
            // Assigning through the property makes its setter attach InicieElListar and
            // FinaliceElListar, so this must happen before Load calls RunWorkerAsync.
            elProcesoDelListar = new BackgroundWorker();
            InitializeComponent();
            elCoordinador = new Coordinador();

            this.elIdDispositivoMovil = elIdDispositivoMovil;
            debeHabilitarElBoton = true;
        }

        public void Cierrese()
        {
            // Close and Dispose must run on the thread that owns the form, so a call from another
            // thread is marshalled with Invoke, which waits until they finish.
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
        private void FormularioDeRegMovilCargaDeDocumento_Load(object sender, EventArgs e)
        {
            CargueLaInstruccion();
            // Started after CargueLaInstruccion so the loading text is already on screen while the
            // request runs.
            elProcesoDelListar.RunWorkerAsync();
        }

        private RespuestaRegistroMovil.DatosParaMostrar ObtengaLaInformacion()
        {
            return elCoordinador.ObtengaLaInformacion(elIdDispositivoMovil);
        }

        private void CargueLaInstruccion()
        {
            var laFuente = new System.Drawing.Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            rtbInstruccion.Text = "";
            // Font and alignment are set on the empty selection first, so the text appended next
            // takes them.
            rtbInstruccion.SelectionFont = laFuente;
            rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInstruccion.AppendText("Cargando la información del documento");
            rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void MuestreElResultadoObtenido(RespuestaRegistroMovil.DatosParaMostrar losDatosParaMostrar)
        {
            // Cleared before Close so Formulario_Closing leaves the console button alone while the
            // next form takes over.
            debeHabilitarElBoton = false;

            Close();
            Dispose();

            // Opened modally, so this call returns only once the agreement form is closed.
            new FormularioDeRegMovilAcuerdo(losDatosParaMostrar).ShowDialog();
        }

        private void InicieElListar(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; the data reaches FinaliceElListar through e.Result.
            var elResultado = ObtengaLaInformacion();
            e.Result = elResultado;
        }

        private void FinaliceElListar(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form may already have been closed, for example through Cierrese, before the
            // worker finished; the result is then dropped.
            if (IsDisposed || !Visible)
            {
                return;
            }
            // The flag is still true here, so closing lets Formulario_Closing set the console
            // button again.
            if (e.Error != null)
            {
                Close();
                Dispose();
                return;
            }

            var elResultado = e.Result;
            // Runs on the thread that called RunWorkerAsync, here the UI thread from Load. An
            // exception raised in the background work was handled above, through e.Error.
            MuestreElResultadoObtenido((RespuestaRegistroMovil.DatosParaMostrar)elResultado);
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                // The console button is enabled only while the session is connected; any other
                // state disables it.
                if (Sesion.Instancia.Estado != Comun.EstadoDeConexion.Conectado)
                    FormularioConsola.laInstancia.DeshabiliteElBotonRegistroMovil();
                else
                    FormularioConsola.laInstancia.HabiliteElBotonRegistroMovil();
            }
        }
    }
}
