/*
 * Shows a QR image that arrives in the constructor's response, counts down its lifetime with the
 * one-second Contador timer, and then renews or abandons it. When the count runs out, an active
 * unlock token starts elProcesoDeActualizacionQR. The worker asks the Coordinador for a new QR off
 * the UI thread, and its completion handler applies the result on the UI thread. An inactive token
 * closes the form and opens the authentication form instead. losSegundosRestantes is the countdown
 * shared by the tick and the renewal result. debeHabilitarElBoton decides whether closing also
 * updates the console's unlock button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil;
using RespuestaDesbloqueoPinMovil = Evvelin.Firma.Fva.Cliente.UI.DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Comun;


namespace Evvelin.Firma.Fva.Cliente.UI
{
    public partial class FormularioDeDesbloqMovilRegistrar : FormularioBase, Comun.IFormulario
    {
        /// <summary>
        /// Assigning elProcesoDeActualizacionQR goes through its property setter, which attaches
        /// the DoWork and RunWorkerCompleted handlers. The flag starts true so that an ordinary
        /// close resyncs the console button.
        /// </summary>
        public FormularioDeDesbloqMovilRegistrar(RespuestaDesbloqueoPinMovil.RespuestaAlGenerarQR laRespuesta)
        {
            Load += FormularioDeDesbloqMovilRegistrar_Load;
            Closing += (object a0, CancelEventArgs a1) => Formulario_Closing(a0, (FormClosingEventArgs)a1);
            elProcesoDeActualizacionQR = new System.ComponentModel.BackgroundWorker();
            InitializeComponent();
            this.elCoordinador = new DesbloqueoPinMovil.Coordinador();
            this.laRespuesta = laRespuesta;
            this.debeHabilitarElBoton = true;
        }

        /// <summary>
        /// Order matters: the instructions and QR are drawn before the countdown is seeded and the
        /// timer starts. With a refresh time of 60, the QR stays for roughly 60 ticks.
        /// </summary>
        private void FormularioDeDesbloqMovilRegistrar_Load(object sender, EventArgs e)
        {
            CargueLaInstruccion();
            CargueElCodigoQR(laRespuesta.CodigoQR);
            losSegundosRestantes = laRespuesta.TiempoDeRefrescamientoEnSegundos;
            Contador.Start();
        }

        /// <summary>
        /// Each SelectionFont or SelectionColor set before AppendText applies to the text appended
        /// after it, so every paragraph gets its own 16-pixel font.
        /// </summary>
        private void CargueLaInstruccion()
        {
            var fuenteParaHeading = new Font("Arial", (float)16, FontStyle.Bold, GraphicsUnit.Pixel, (byte)0);
            var fuenteNormal = new Font("Arial", (float)16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);

            rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
            rtbInformacion.SelectionFont = fuenteParaHeading;
            rtbInformacion.SelectionColor = Color.Red;
            rtbInformacion.AppendText(String.Format("ATENCIÓN:{0}{1}", Environment.NewLine, Environment.NewLine));
            rtbInformacion.SelectionFont = fuenteParaHeading;
            rtbInformacion.AppendText(String.Format("Por favor nunca comparta este código con otra persona.{0}{1}", Environment.NewLine, Environment.NewLine));
            rtbInformacion.SelectionFont = fuenteParaHeading;
            rtbInformacion.AppendText(String.Format("Si alguien le solicita este código podría estar siendo víctima de una estafa.{0}{1}", Environment.NewLine, Environment.NewLine));
            rtbInformacion.SelectionFont = fuenteNormal;
            rtbInformacion.AppendText("Desde GAUDI Móvil, presione el bóton Escanear código QR.");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        /// <summary>
        /// Clearing Text first drops the instructions, so only the red error message remains.
        /// </summary>
        private void CargueElErrorAlIntentarActualizarElQR()
        {
            var fuenteDelMensajeParaActualizarElQR = new Font("Arial", (float)16, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);

            rtbInformacion.Text = "";
            rtbInformacion.SelectionColor = Color.Red;
            rtbInformacion.SelectionFont = fuenteDelMensajeParaActualizarElQR;
            rtbInformacion.AppendText("No es posible desbloquear el PIN del dispositivo móvil, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 5550 0100 o al siguiente enlace: https://www.centrodeayuda.example");
            rtbInformacion.Select();
        }

        /// <summary>
        /// Convert.FromBase64String throws FormatException on text that is not valid Base64. The
        /// decoded bytes are drawn into a 200x200 copy, and the box is resized to match the
        /// designer's 188x187.
        /// </summary>
        private void CargueElCodigoQR(string elCodigoQR)
        {
            var laImagenElCodigoQR = System.Convert.FromBase64String(elCodigoQR);
            MemoryStream ms = new MemoryStream(laImagenElCodigoQR);
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(ms);
            Size nuevoTam = new Size(200, 200);
            pbxQR.Image = new System.Drawing.Bitmap(bm, nuevoTam);
            pbxQR.Width = 200;
            pbxQR.Height = 200;
        }

        /// <summary>
        /// The counter is decremented on every tick, including the tick that stops the timer.
        /// Checked arithmetic makes an overflow throw, and the catch logs it instead of letting it
        /// escape the timer.
        /// </summary>
        private void Contador_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (AdministradorDeTiempo.SeAcaboElTiempo(losSegundosRestantes))
                {
                    Contador.Stop();
                    if (ValidacionToken.ObtengaSiElTokenDeDesbloqueoEstaActivo())
                    {
                        elProcesoDeActualizacionQR.RunWorkerAsync();
                    }
                    else
                    {
                        // Clearing the flag keeps Formulario_Closing from touching the console
                        // button while the authentication dialog takes over.
                        this.debeHabilitarElBoton = false;
                        this.Close();
                        base.Dispose();
                        new FormularioDeDesbloqMovilCargaDeAutenticacion().ShowDialog();
                    }
                }

                losSegundosRestantes = checked(losSegundosRestantes - 1);
            }
            catch (Exception ex)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador para actualizar el codigo QR al registrar el móvil", ex.ToString());
            }
        }

        private DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR ObtengaElNuevoQr()
        {
            return elCoordinador.ObtengaElNuevoQr();
        }

        /// <summary>
        /// A failed renewal shows the error and hides the QR. An already validated one closes this
        /// form and shows the console. Otherwise the new QR is drawn and the countdown restarts
        /// from the original response's refresh time.
        /// </summary>
        private void MuestreElResultadoObtenido(DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR laRespuestaAlRenovar)
        {
            if (laRespuestaAlRenovar.FueExitosa == false)
            {
                CargueElErrorAlIntentarActualizarElQR();
                pbxQR.Visible = false;
                return;
            }
            if (laRespuestaAlRenovar.YaFueValidado)
            {
                this.Close();
                base.Dispose();
                FormularioConsola.laInstancia.Show();
                return;
            }
            CargueElCodigoQR(laRespuestaAlRenovar.CodigoQR);
            losSegundosRestantes = laRespuesta.TiempoDeRefrescamientoEnSegundos;
            Contador.Start();
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls and hands the renewal back through
        /// e.Result.
        /// </summary>
        private void InicieLaActualizacionDelQR(object sender, DoWorkEventArgs e)
        {
            DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR laRespuestaAlRenovar = ObtengaElNuevoQr();
            e.Result = laRespuestaAlRenovar;
        }

        /// <summary>
        /// Runs on the UI thread. Reading e.Result rethrows if DoWork threw.
        /// </summary>
        private void FinaliceLaActualizacionDelQR(object sender, RunWorkerCompletedEventArgs e)
        {
            var elResultado = e.Result;
            MuestreElResultadoObtenido((DesbloqueoPinMovil.RespuestaDesbloqueoPinMovil.RespuestaAlRenovarCodigoQR)elResultado);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
            base.Dispose();
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it marshals the close and dispose through
        /// Invoke.
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action(() => { Close(); base.Dispose(); }));
                return;
            }
            Close();
            base.Dispose();
        }

        /// <summary>
        /// Every link in the box opens the same support page, whichever link was clicked.
        /// </summary>
        private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        /// <summary>
        /// While the flag is set, the console's unlock button is enabled only if the session is
        /// connected and disabled otherwise.
        /// </summary>
        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.debeHabilitarElBoton)
            {
                if (Sesion.Instancia.Estado == Comun.EstadoDeConexion.Conectado)
                {
                    FormularioConsola.laInstancia.HabiliteElBotonDesbloqueoPinMovil();
                }
                else
                {
                    FormularioConsola.laInstancia.DeshabiliteElBotonDesbloqueoPinMovil();
                }
            }
        }
    }
}
