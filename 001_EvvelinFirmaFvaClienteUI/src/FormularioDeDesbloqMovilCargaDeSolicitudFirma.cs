/*
 * Shows a waiting screen while a signature request is made in the background, then opens the
 * signing screen of the mobile PIN unlock flow. On Load the form writes a centered loading message
 * and starts a BackgroundWorker, whose DoWork asks a Coordinador to request the signature. The
 * completion handler runs on the UI thread, closes and disposes this form, and opens
 * FormularioDeDesbloqMovilFirma modally, passing the response and the device data only when the
 * request succeeded. The debeHabilitarElBoton flag decides whether closing this form updates the
 * console's unlock button: it does unless the hand-off to the signing form happened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil;
using RespuestaDesbloqueoPinMovil = Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormularioDeDesbloqMovilCargaDeSolicitudFirma : FormularioBase, Comun.IFormulario
    {
        /// <summary>
        /// The worker is assigned before InitializeComponent and Load because its setter subscribes
        /// the handlers; the device data is kept only for the signing form and is not used by the
        /// request itself.
        /// </summary>
        public FormularioDeDesbloqMovilCargaDeSolicitudFirma(DatosDispositivoMovil losDatosDelDispositivoMovil)
        {
            Load += FormularioDeDesbloqMovilCargaDeSolicitudFirma_Load;
            Closing += (a0, a1) => Formulario_Closing(a0, (FormClosingEventArgs)a1);

            elProcesoDelListar = new BackgroundWorker();
            InitializeComponent();

            elCoordinador = new Coordinador();

            this.losDatosDelDispositivoMovil = losDatosDelDispositivoMovil;
            debeHabilitarElBoton = true;
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it marshals through Invoke, which
        /// blocks the caller until the form is closed and disposed.
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke((Action)(() =>
                {
                    Close();
                    Dispose();
                }));
            }
            else
            {
                Close();
                Dispose();
            }
        }

        /// <summary>
        /// The message is written first so it is visible while the request runs off the UI thread.
        /// </summary>
        private void FormularioDeDesbloqMovilCargaDeSolicitudFirma_Load(object sender, EventArgs e)
        {
            CargueLaInstruccion();

            elProcesoDelListar.RunWorkerAsync();
        }

        private RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma SoliciteLaFirma()
        {
            return elCoordinador.SoliciteLaFirma();
        }

        /// <summary>
        /// Font and alignment are set on the empty selection before AppendText so the appended text
        /// takes 16-pixel Arial, centered; the session's foreground color replaces the designer
        /// color.
        /// </summary>
        private void CargueLaInstruccion()
        {
            Font font = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, Convert.ToByte(0));
            rtbInstruccion.Text = "";
            rtbInstruccion.SelectionFont = font;
            rtbInstruccion.SelectionAlignment = HorizontalAlignment.Center;
            rtbInstruccion.AppendText("Cargando la solicitud de firma");
            rtbInstruccion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        /// <summary>
        /// The flag is cleared before Close so Formulario_Closing leaves the console button alone;
        /// a failed request still opens the signing form, through its parameterless constructor and
        /// without the response or device data.
        /// </summary>
        private void MuestreElResultadoObtenido(RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma laRespuestaAlSolicitarFirma)
        {
            debeHabilitarElBoton = false;
            Close();
            Dispose();

            if (laRespuestaAlSolicitarFirma.FueExitosa)
            {
                FormularioDeDesbloqMovilFirma elFormulario = new FormularioDeDesbloqMovilFirma(laRespuestaAlSolicitarFirma, losDatosDelDispositivoMovil);
                elFormulario.ShowDialog();
            }
            else
            {
                FormularioDeDesbloqMovilFirma elFormulario = new FormularioDeDesbloqMovilFirma();
                elFormulario.ShowDialog();
            }
        }

        /// <summary>
        /// The setter removes the handlers from the previous worker before adding them to the new
        /// one, so swapping workers never leaves events on the old instance or subscribes twice.
        /// </summary>
        protected virtual BackgroundWorker elProcesoDelListar
        {
            get
            {
                return _elProcesoDelListar;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler null_ElProcesoDelListar_DoWork = InicieElListar;
                RunWorkerCompletedEventHandler null_ElProcesoDelListar_RunWorkerCompleted = FinaliceElListar;

                if (_elProcesoDelListar != null)
                {
                    _elProcesoDelListar.DoWork -= null_ElProcesoDelListar_DoWork;
                    _elProcesoDelListar.RunWorkerCompleted -= null_ElProcesoDelListar_RunWorkerCompleted;
                }

                _elProcesoDelListar = value;

                if (_elProcesoDelListar != null)
                {
                    _elProcesoDelListar.DoWork += null_ElProcesoDelListar_DoWork;
                    _elProcesoDelListar.RunWorkerCompleted += null_ElProcesoDelListar_RunWorkerCompleted;
                }
            }
        }
        private BackgroundWorker _elProcesoDelListar;

        /// <summary>
        /// Runs on a worker thread, so it must not touch controls; an exception thrown here reaches
        /// FinaliceElListar as e.Error.
        /// </summary>
        private void InicieElListar(object sender, DoWorkEventArgs e)
        {
            RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma resultado = SoliciteLaFirma();
            e.Result = resultado;
        }

        private void FinaliceElListar(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the form was already closed or hidden before the request finished, the result is
            // dropped and no signing form opens.
            if (IsDisposed || !Visible)
            {
                return;
            }
            // Runs on the UI thread. If the background call threw, e.Error holds the exception;
            // the form then closes without opening a next screen.
            if (e.Error != null)
            {
                Close();
                Dispose();
                return;
            }
            // e.Result holds exactly the object InicieElListar stored.
            object resultado = e.Result;
            MuestreElResultadoObtenido((RespuestaDesbloqueoPinMovil.RespuestaAlSolicitarFirma)resultado);
        }

        /// <summary>
        /// Only acts while the flag is still true, that is when the flow ends on this form; the
        /// console button is disabled if the session is not Conectado and enabled otherwise.
        /// </summary>
        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (debeHabilitarElBoton)
            {
                if (Sesion.Instancia.Estado != EstadoDeConexion.Conectado)
                {
                    FormularioConsola.laInstancia.DeshabiliteElBotonDesbloqueoPinMovil();
                }
                else
                {
                    FormularioConsola.laInstancia.HabiliteElBotonDesbloqueoPinMovil();
                }
            }
        }

        /// <summary>
        /// True from construction until MuestreElResultadoObtenido hands off to the signing form.
        /// </summary>
        private bool debeHabilitarElBoton;

        private Coordinador elCoordinador;

        private DatosDispositivoMovil losDatosDelDispositivoMovil;
    }
}
