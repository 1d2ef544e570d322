/*
 * The constructor splits the request's timeout into minutes and seconds. Load places the form at
 * the bottom-right of the working area, fills in text, logo and the three codes, then starts
 * Contador. Picking a code enables the PIN box, four or more characters enable Firmar, and Firmar
 * calls FirmadorDigital on the UI thread and acts on the error code it returns. Contador ticks
 * each second and sends the rejection itself when time runs out. ocurrioUnErrorAlFirmar and
 * elCodigoDeVerificacion are read by every exit path, so the picked code and any earlier signing
 * failure shape whichever response is sent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// A signature request pushed by the hub: shows the entity and the three codes, the subscriber
    /// picks the code on the entity's screen and types the PIN; the card signs both hashes and the
    /// result goes back with FirmaRealizada. Rejecting sends code 2, running out of time code 3
    /// (1 after a signing error) and a locked PIN code 14, as the authentication window does.
    /// </summary>
    public class SolicitanteDeFirma : FormularioBase, IFormulario
    {
        /// <summary>
        /// The pushed request: its timeout, texts, codes and logo are read here, and its
        /// IdDeLaSolicitud goes into every response.
        /// </summary>
        public SolicitudDeFirma laSolicitud;
        /// <summary>
        /// Remaining time, decremented once per tick by Contador_Tick.
        /// </summary>
        private int losMinutosRestantes;
        private int losSegundosRestantes;
        /// <summary>
        /// Set once an attempt reports ProblemasAlFirmar and never cleared, so every later
        /// rejection or timeout reports that failure.
        /// </summary>
        private bool ocurrioUnErrorAlFirmar;
        /// <summary>
        /// The text of the picked code, which every response carries; until a code is picked it
        /// holds the value set in the constructor.
        /// </summary>
        private string elCodigoDeVerificacion;

        private System.ComponentModel.IContainer components;
        internal Timer Contador;
        internal Label lblTitulo;
        internal Label lblTiempo;
        internal Label lblContador;
        internal Label lblLineaPrincipal;
        internal RichTextBox rtbInstruccion;
        internal PictureBox pb_LogoEntidad;
        internal Label lblSeleccioneElCodigo;
        internal BotonRedondeado btnCodigo1;
        internal BotonRedondeado btnCodigo2;
        internal BotonRedondeado btnCodigo3;
        internal Label lblPin;
        internal TextBox txtPin;
        internal Label lblMensajeDeError;
        internal BotonRedondeado btnFirmar;
        internal BotonRedondeado btnRechazar;
        internal BotonRedondeado btnCerrar;

        public SolicitanteDeFirma(SolicitudDeFirma laSolicitud)
        {
            InitializeComponent();
            this.laSolicitud = laSolicitud;
            // The modulo drops whole hours. For example, 150 s gives 2 min 30 s, while 3700 s
            // gives 3700 % 3600 = 100, which is 1 min 40 s.
            losMinutosRestantes = laSolicitud.TimeoutEnSegundos % 3600 / 60;
            losSegundosRestantes = laSolicitud.TimeoutEnSegundos % 3600 % 60;
            elCodigoDeVerificacion = string.Empty;
            // Load runs once, before the form is first shown.
            Load += SolicitanteDeFirma_Load;
        }

        private void SolicitanteDeFirma_Load(object sender, EventArgs e)
        {
            // The working area excludes the taskbar, so the form sits in the bottom-right corner
            // of the screen that holds it.
            var elArea = Screen.GetWorkingArea(this);
            Location = new Point(elArea.Right - Width, elArea.Bottom - Height);
            rtbInstruccion.Text = string.Format("La entidad {0}, a través de {1}, solicita su firma digital. Para autorizar esta firma:", laSolicitud.RazonSocial, laSolicitud.IdentidadDeMarca);
            if (laSolicitud.DebeInformarVencimiento)
            {
                rtbInstruccion.AppendText("\r\n" + laSolicitud.TextoVencimiento);
            }
            // The logo arrives as Base64 image data; text that is not valid Base64, or bytes that
            // are not an image, make the conversion throw inside Load.
            if (!string.IsNullOrEmpty(laSolicitud.LogoDeLaEntidad))
            {
                pb_LogoEntidad.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(laSolicitud.LogoDeLaEntidad)));
            }
            btnCodigo1.Text = laSolicitud.Codigo1;
            btnCodigo2.Text = laSolicitud.Codigo2;
            btnCodigo3.Text = laSolicitud.Codigo3;
            // Started last, so the countdown begins only after every field is filled.
            Contador.Start();
        }

        /// <summary>
        /// May be called from a thread other than the UI thread; Invoke reruns it on the UI thread
        /// and waits for it to finish.
        /// </summary>
        public void Cierrese()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(Cierrese));
                return;
            }
            Contador.Stop();
            Close();
            // Disposing also disposes components, and with it Contador.
            Dispose();
        }

        private void btnCodigo_Click(object sender, EventArgs e)
        {
            // Fills only the clicked button blue with white text and resets the others, so a
            // second pick moves the highlight.
            foreach (var elBoton in new[] { btnCodigo1, btnCodigo2, btnCodigo3 })
            {
                elBoton.BackColor = elBoton == sender ? Color.FromArgb(39, 64, 99) : Color.White;
                elBoton.ForeColor = elBoton == sender ? Color.White : Color.FromArgb(39, 64, 99);
            }
            // Picking a code is the only thing that enables the PIN box, which starts disabled.
            elCodigoDeVerificacion = ((Button)sender).Text;
            txtPin.Enabled = true;
            txtPin.Focus();
        }

        private void txtPin_TextChanged(object sender, EventArgs e)
        {
            // With MaxLength 14, Firmar is enabled for 4 to 14 characters; every edit also clears
            // the error line.
            btnFirmar.Enabled = txtPin.Text.Length >= 4;
            lblMensajeDeError.Text = string.Empty;
        }

        private void btnFirmar_Click(object sender, EventArgs e)
        {
            // Inputs stay disabled while FirmadorDigital runs synchronously on the UI thread; the
            // form does not respond until the call returns.
            txtPin.Enabled = false;
            btnFirmar.Enabled = false;
            Cursor = Cursors.WaitCursor;
            RespuestaDelFirmador laRespuestaDelFirmador = new FirmadorDigital().FirmeSinSolicitarElPin(laSolicitud, txtPin.Text);
            Cursor = Cursors.Default;
            switch (laRespuestaDelFirmador.CodigoDeError)
            {
                case CodigoDeError.PinIncorrecto:
                    // Clear fires TextChanged, which empties the error line and disables Firmar,
                    // so the message must be set after the clear.
                    txtPin.Clear();
                    // For example, with 2 attempts left the text ends in ": 2"; when no count is
                    // returned, the short message is shown.
                    lblMensajeDeError.Text = laRespuestaDelFirmador.CantidadDeIntentosRestantes.HasValue
                        ? "PIN de tarjeta incorrecto. Número de intentos restantes: " + laRespuestaDelFirmador.CantidadDeIntentosRestantes
                        : "PIN de tarjeta incorrecto.";
                    txtPin.Enabled = true;
                    txtPin.Focus();
                    break;
                case CodigoDeError.PinBloqueado:
                    // The response goes out before the form ends, and TermineConElMensaje stops
                    // the timer, so no timeout response follows.
                    RetorneLaRespuestaAlServicio(GeneradorDeRespuestas.ConstruyaLaRespuestaConRechazo(elCodigoDeVerificacion, 14, laSolicitud.IdDeLaSolicitud));
                    TermineConElMensaje("El PIN parece estar bloqueado. Reinserte la tarjeta e intente nuevamente. Si el problema persiste, solicite una cita en la oficina de su preferencia.");
                    break;
                case CodigoDeError.ProblemasAlFirmar:
                    // Keeps the typed PIN and re-enables both controls so the subscriber can
                    // retry; the timer keeps running meanwhile.
                    ocurrioUnErrorAlFirmar = true;
                    txtPin.Enabled = true;
                    btnFirmar.Enabled = true;
                    ComunicadorDeMensajes.ComuniqueElMensajeDeErrorConSoporte(ConstructorDeMensajes.ObtengaElMensajeErrorAlFirmar(), "Error al firmar");
                    break;
                // Any other code is treated as a completed signature; the timer stops before the
                // response goes out, so no timeout can follow it.
                default:
                    Contador.Stop();
                    RetorneLaRespuestaAlServicio(GeneradorDeRespuestas.ConstruyaLaRespuestaCorrecta(elCodigoDeVerificacion, laRespuestaDelFirmador, laSolicitud.IdDeLaSolicitud));
                    Close();
                    break;
            }
        }

        private void btnRechazar_Click(object sender, EventArgs e)
        {
            // Disabled first so a second click cannot send a second rejection.
            btnRechazar.Enabled = false;
            Contador.Stop();
            RetorneLaRespuestaAlServicio(GeneradorDeRespuestas.ConstruyaLaRespuestaConRechazo(elCodigoDeVerificacion, ocurrioUnErrorAlFirmar ? 1 : 2, laSolicitud.IdDeLaSolicitud));
            Close();
        }

        /// <summary>
        /// Sends nothing: Cerrar becomes visible only through TermineConElMensaje, and both callers
        /// of that method send their response first.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Contador.Stop();
            Close();
        }

        private void Contador_Tick(object sender, EventArgs e)
        {
            try
            {
                // Shows the current values before decrementing, so the first tick displays the
                // starting minutes and seconds.
                lblContador.Text = AdministradorDeTiempo.CalculeElTiempoAMostrar(losMinutosRestantes) + ":" + AdministradorDeTiempo.CalculeElTiempoAMostrar(losSegundosRestantes);
                if (AdministradorDeTiempo.HayCambioDeMinuto(losMinutosRestantes, losSegundosRestantes))
                {
                    losMinutosRestantes -= 1;
                    // Setting 60 lets the decrement below, which always runs, land on 59 for the
                    // new minute.
                    losSegundosRestantes = 60;
                }
                else if (AdministradorDeTiempo.SeAcaboElTiempo(losMinutosRestantes, losSegundosRestantes))
                {
                    // The code depends on whether an earlier attempt failed; TermineConElMensaje
                    // stops the timer, so this branch runs only once.
                    RetorneLaRespuestaAlServicio(GeneradorDeRespuestas.ConstruyaLaRespuestaConRechazo(elCodigoDeVerificacion, ocurrioUnErrorAlFirmar ? 1 : 3, laSolicitud.IdDeLaSolicitud));
                    TermineConElMensaje("El tiempo para realizar la firma ha expirado. Operación cancelada.");
                }
                losSegundosRestantes -= 1;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failing tick does not stop the timer.
                SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador", ex.ToString());
            }
        }

        /// <summary>
        /// The single point where every outcome reaches the hub.
        /// </summary>
        private void RetorneLaRespuestaAlServicio(ResultadoDeFirma elResultado)
        {
            ComunicacionAlHub.Instancia.FirmaRealizada(elResultado);
        }

        private void TermineConElMensaje(string elMensaje)
        {
            // Leaves the form open with only Cerrar active; Cerrar takes Rechazar's place at the
            // same position.
            Contador.Stop();
            lblMensajeDeError.Text = elMensaje;
            txtPin.Enabled = false;
            btnFirmar.Visible = false;
            btnRechazar.Visible = false;
            btnCerrar.Visible = true;
            btnCodigo1.Enabled = false;
            btnCodigo2.Enabled = false;
            btnCodigo3.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns Contador, so disposing it ends further ticks.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets both the standard and the BotonRedondeado colour properties to the same values;
        /// font sizes are given in pixels.
        /// </summary>
        private static BotonRedondeado CreeElBoton(string elTexto, Color elColor, Point laPosicion, Size elTamanno)
        {
            return new BotonRedondeado
            {
                BackColor = elColor,
                BackgroundColor = elColor,
                BorderRadius = 12,
                BorderSize = 0,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = SystemColors.Window,
                TextColor = SystemColors.Window,
                Location = laPosicion,
                Size = elTamanno,
                Text = elTexto,
                UseVisualStyleBackColor = false
            };
        }

        private static BotonRedondeado CreeElBotonDeCodigo(Point laPosicion)
        {
            // White with a 2-pixel border in the same blue that btnCodigo_Click uses to mark the
            // selection.
            var elBoton = CreeElBoton(string.Empty, Color.White, laPosicion, new Size(97, 58));
            elBoton.BorderSize = 2;
            elBoton.BorderColor = Color.FromArgb(39, 64, 99);
            elBoton.ForeColor = Color.FromArgb(39, 64, 99);
            elBoton.TextColor = Color.FromArgb(39, 64, 99);
            elBoton.Font = new Font("Arial", 28f, FontStyle.Bold, GraphicsUnit.Pixel);
            return elBoton;
        }

        /// <summary>
        /// Builds every control in code. Contador ticks every 1000 ms, the PIN box and Firmar start
        /// disabled, and Cerrar starts hidden. Enter triggers Firmar through AcceptButton, and the
        /// form stays on top with a manual start position so Load can place it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var elAzul = Color.FromArgb(39, 64, 99);
            Contador = new Timer(components) { Interval = 1000 };
            Contador.Tick += Contador_Tick;
            lblTitulo = new Label { AutoSize = true, Font = new Font("Arial", 22f, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = elAzul, Location = new Point(20, 30), Text = "Solicitud de firma" };
            lblTiempo = new Label { AutoSize = true, Font = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = elAzul, Location = new Point(523, 94), Text = "Tiempo restante:" };
            lblContador = new Label { AutoSize = true, Font = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = elAzul, Location = new Point(646, 94) };
            lblLineaPrincipal = new Label { BackColor = elAzul, Location = new Point(20, 118), Size = new Size(670, 1) };
            rtbInstruccion = new RichTextBox { BackColor = Color.White, BorderStyle = BorderStyle.None, Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = elAzul, Location = new Point(20, 125), ReadOnly = true, Size = new Size(670, 79), TabStop = false };
            pb_LogoEntidad = new PictureBox { Location = new Point(267, 202), Size = new Size(184, 84), SizeMode = PictureBoxSizeMode.Zoom };
            lblSeleccioneElCodigo = new Label { AutoSize = true, Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = elAzul, Location = new Point(157, 287), Text = "Seleccione el código que aparece en su pantalla:" };
            btnCodigo1 = CreeElBotonDeCodigo(new Point(207, 311));
            btnCodigo2 = CreeElBotonDeCodigo(new Point(310, 311));
            btnCodigo3 = CreeElBotonDeCodigo(new Point(413, 311));
            btnCodigo1.Name = "btnCodigo1";
            btnCodigo2.Name = "btnCodigo2";
            btnCodigo3.Name = "btnCodigo3";
            btnCodigo1.Click += btnCodigo_Click;
            btnCodigo2.Click += btnCodigo_Click;
            btnCodigo3.Click += btnCodigo_Click;
            lblPin = new Label { AutoSize = true, Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = elAzul, Location = new Point(249, 372), Text = "Digite el PIN de su tarjeta:" };
            txtPin = new TextBox { Name = "txtPin", Enabled = false, Font = new Font("Calibri Light", 22f, FontStyle.Regular, GraphicsUnit.Pixel), Location = new Point(205, 401), MaxLength = 14, PasswordChar = '●', Size = new Size(300, 34) };
            txtPin.TextChanged += txtPin_TextChanged;
            lblMensajeDeError = new Label { Font = new Font("Arial", 17f, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(231, 55, 71), Location = new Point(20, 440), Size = new Size(670, 38), TextAlign = ContentAlignment.MiddleCenter };
            btnFirmar = CreeElBoton("Firmar", elAzul, new Point(205, 480), new Size(152, 38));
            btnFirmar.Name = "btnFirmar";
            btnFirmar.Enabled = false;
            btnFirmar.Click += btnFirmar_Click;
            btnRechazar = CreeElBoton("Rechazar", Color.FromArgb(231, 55, 71), new Point(365, 480), new Size(152, 38));
            btnRechazar.Name = "btnRechazar";
            btnRechazar.Click += btnRechazar_Click;
            btnCerrar = CreeElBoton("Cerrar", Color.FromArgb(231, 55, 71), new Point(365, 480), new Size(152, 38));
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Visible = false;
            btnCerrar.Click += btnCerrar_Click;
            SuspendLayout();
            AcceptButton = btnFirmar;
            BackColor = Color.White;
            ClientSize = new Size(710, 530);
            Controls.AddRange(new Control[] { lblTitulo, lblTiempo, lblContador, lblLineaPrincipal, rtbInstruccion, pb_LogoEntidad, lblSeleccioneElCodigo, btnCodigo1, btnCodigo2, btnCodigo3, lblPin, txtPin, lblMensajeDeError, btnFirmar, btnRechazar, btnCerrar });
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SolicitanteDeFirma";
            StartPosition = FormStartPosition.Manual;
            Text = "Agente GAUDI - Solicitud de firma";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
