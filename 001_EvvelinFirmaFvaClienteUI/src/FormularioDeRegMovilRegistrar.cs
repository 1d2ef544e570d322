/*
 * Shows a QR code for registering a mobile device and keeps it fresh until the phone scans it or
 * the user closes the window. The constructor receives the first code and the refresh interval. A
 * one-second timer counts the interval down. When it runs out, a background worker asks the
 * coordinator for a new code, and the completion handler either shows that code and restarts the
 * countdown, shows an error, or switches to the console once the device is validated. On close, a
 * flag decides whether the console's mobile-registration button is re-enabled or disabled,
 * depending on the connection state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil;
using Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [DesignerGenerated]
    public class FormularioDeRegMovilRegistrar : FormularioBase, IFormulario
    {
        private Timer _Contador;
        private RichTextBox _rtbInformacion;
        private BotonRedondeado _btnCerrar;

        /// <summary>
        /// Starts true and is cleared only when the form hands off to the authentication form, so
        /// that path leaves the console's button untouched on close.
        /// </summary>
        private bool debeHabilitarElBoton;
        private Coordinador elCoordinador;
        private RespuestaAlGenerarQR laRespuesta;
        /// <summary>
        /// Counts whole seconds, because the timer interval is 1000 ms; it is reset from the
        /// interval each time a new code is shown.
        /// </summary>
        private int losSegundosRestantes;
        private IContainer components;

        /// <summary>
        /// Each wired property setter detaches the handler from the old control before attaching it
        /// to the new one, so replacing a control never leaves a stale or doubled subscription.
        /// </summary>
        internal virtual Timer Contador
        {
            get => _Contador;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var value2 = new EventHandler(Contador_Tick);
                var contador = _Contador;
                if (contador != null)
                {
                    contador.Tick -= value2;
                }

                _Contador = value;
                contador = _Contador;
                if (contador != null)
                {
                    contador.Tick += value2;
                }
            }
        }

        internal virtual PictureBox PictureBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual RichTextBox rtbInformacion
        {
            get => _rtbInformacion;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var value2 = new LinkClickedEventHandler(rtbInformacion_LinkClicked);
                var rtb = _rtbInformacion;
                if (rtb != null)
                {
                    rtb.LinkClicked -= value2;
                }

                _rtbInformacion = value;
                rtb = _rtbInformacion;
                if (rtb != null)
                {
                    rtb.LinkClicked += value2;
                }
            }
        }

        internal virtual PictureBox pbxQR { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Label lblLineaPrincipal { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Label lblAyudaTitulo { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual BotonRedondeado btnCerrar
        {
            get => _btnCerrar;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var value2 = new EventHandler(btnCerrar_Click);
                var btn = _btnCerrar;
                if (btn != null)
                {
                    btn.Click -= value2;
                }

                _btnCerrar = value;
                btn = _btnCerrar;
                if (btn != null)
                {
                    btn.Click += value2;
                }
            }
        }

        protected virtual BackgroundWorker elProcesoDeActualizacionQR
        {
            get => _elProcesoDeActualizacionQR;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var initiateValue = new DoWorkEventHandler(InicieLaActualizacionDelQR);
                var finishValue = new RunWorkerCompletedEventHandler(FinaliceLaActualizacionDelQR);
                var worker = _elProcesoDeActualizacionQR;
                if (worker != null)
                {
                    worker.DoWork -= initiateValue;
                    worker.RunWorkerCompleted -= finishValue;
                }

                _elProcesoDeActualizacionQR = value;
                worker = _elProcesoDeActualizacionQR;
                if (worker != null)
                {
                    worker.DoWork += initiateValue;
                    worker.RunWorkerCompleted += finishValue;
                }
            }
        }

        private BackgroundWorker _elProcesoDeActualizacionQR;

        public FormularioDeRegMovilRegistrar(RespuestaAlGenerarQR laRespuesta)
        {
            Load += FormularioDeRegMovilRegistrar_Load;
            Closing += (sender, e) => Formulario_Closing(RuntimeHelpers.GetObjectValue(sender), (FormClosingEventArgs)e);
            // Assigning through the property subscribes DoWork and RunWorkerCompleted, so the
            // worker must exist before the timer can start it.
            elProcesoDeActualizacionQR = new BackgroundWorker();
            InitializeComponent();
            elCoordinador = new Coordinador();
            this.laRespuesta = laRespuesta;
            debeHabilitarElBoton = true;
        }

        private void FormularioDeRegMovilRegistrar_Load(object sender, EventArgs e)
        {
            CargueLaInstruccion();
            // The code is a Base64-encoded image; invalid text throws from CargueElCodigoQR during
            // Load.
            CargueElCodigoQR(laRespuesta.CodigoQR);
            losSegundosRestantes = laRespuesta.TiempoDeRefrescamientoEnSegundos;
            Contador.Start();
        }

        private void CargueLaInstruccion()
        {
            // Each SelectionFont or SelectionColor set before AppendText styles only the text
            // appended after it, so the warning lines come out bold and red and the final
            // instruction regular.
            var boldFont = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var regularFont = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            rtbInformacion.SelectionAlignment = HorizontalAlignment.Left;
            rtbInformacion.SelectionFont = boldFont;
            rtbInformacion.SelectionColor = Color.Red;
            rtbInformacion.AppendText($"ATENCIÓN:{"\r\n"}{"\r\n"}");
            rtbInformacion.SelectionFont = boldFont;
            rtbInformacion.AppendText($"Por favor nunca comparta este código con otra persona.{"\r\n"}{"\r\n"}");
            rtbInformacion.SelectionFont = boldFont;
            rtbInformacion.AppendText($"Si alguien le solicita este código podría estar siendo víctima de una estafa.{"\r\n"}{"\r\n"}");
            rtbInformacion.SelectionFont = regularFont;
            rtbInformacion.AppendText("Desde GAUDI Móvil, presione el bóton Escanear código QR.");
            rtbInformacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
        }

        private void CargueElErrorAlIntentarActualizarElQR()
        {
            var regularFont = new Font("Arial", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            // Clearing the text first replaces the instructions instead of appending the error
            // below them.
            rtbInformacion.Text = "";
            rtbInformacion.SelectionColor = Color.Red;
            rtbInformacion.SelectionFont = regularFont;
            rtbInformacion.AppendText("No es posible registrar el dispositivo móvil, por favor intente de nuevo. Si el problema persiste, contacte al Centro de Soporte de Firma Digital al teléfono +506 0000 0000 o al siguiente enlace: https://www.centro-ayuda.example");
            rtbInformacion.Select();
        }

        private void CargueElCodigoQR(string elCodigoQR)
        {
            // Decodes the Base64 text, builds a bitmap from the bytes, and copies it at 200×200,
            // which overrides the 188×187 size set in the designer.
            var valueBytes = Convert.FromBase64String(elCodigoQR);
            var sourceStream = new System.IO.MemoryStream(valueBytes);
            var map = new Bitmap(sourceStream);
            var size = new Size(200, 200);
            pbxQR.Image = new Bitmap(map, size);
            pbxQR.Width = 200;
            pbxQR.Height = 200;
        }

        private void Contador_Tick(object sender, EventArgs e)
        {
            try
            {
                // The WinForms timer ticks on the UI thread, so the counter and controls can be
                // touched here without marshalling.
                if (AdministradorDeTiempo.SeAcaboElTiempo(losSegundosRestantes))
                {
                    // Stopping first keeps further ticks from starting the busy worker again while
                    // the renewal is still running.
                    Contador.Stop();
                    if (ValidacionToken.ObtengaSiElTokenDeDerivacionEstaActivo())
                    {
                        elProcesoDeActualizacionQR.RunWorkerAsync();
                    }
                    else
                    {
                        // Clearing the flag before Close makes Formulario_Closing skip the console
                        // button, because control passes to the authentication dialog instead.
                        debeHabilitarElBoton = false;
                        Close();
                        Dispose();
                        new FormularioDeRegMovilCargaDeAutenticacion().ShowDialog();
                    }
                }

                // Runs on every tick, including the one that stopped the timer; with an interval
                // of 30, after five ticks the counter reads 25.
                losSegundosRestantes -= 1;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed tick leaves the form open; if the
                // timer had already been stopped, it stays stopped.
                SeguimientoDelCliente.Escriba("Ocurrió un error en el Contador para actualizar el codigo QR al registrar el móvil", ex.ToString());
            }
        }

        /// <summary>
        /// Called from DoWork, so it runs on the worker's thread and must not touch controls.
        /// </summary>
        private RespuestaAlRenovarCodigoQR ObtengaElNuevoQr()
        {
            return elCoordinador.ObtengaElNuevoQr();
        }

        /// <summary>
        /// Runs on the UI thread through RunWorkerCompleted and picks one of three outcomes: on
        /// failure, the message replaces the instructions and the QR is hidden with the timer left
        /// stopped; once validated, the form closes and the console shows; otherwise the new code
        /// is drawn and the countdown restarts.
        /// </summary>
        private void MuestreElResultadoObtenido(RespuestaAlRenovarCodigoQR laRespuestaAlRenovar)
        {
            if (!laRespuestaAlRenovar.FueExitosa)
            {
                CargueElErrorAlIntentarActualizarElQR();
                pbxQR.Visible = false;
            }
            else if (laRespuestaAlRenovar.YaFueValidado)
            {
                Close();
                Dispose();
                FormularioConsola.laInstancia.Show();
            }
            else
            {
                CargueElCodigoQR(laRespuestaAlRenovar.CodigoQR);
                // The interval always comes from the response given to the constructor, so every
                // cycle lasts the same length.
                losSegundosRestantes = laRespuesta.TiempoDeRefrescamientoEnSegundos;
                Contador.Start();
            }
        }

        private void InicieLaActualizacionDelQR(object sender, DoWorkEventArgs e)
        {
            var result = ObtengaElNuevoQr();
            // Passing the response through e.Result hands it to FinaliceLaActualizacionDelQR,
            // where it is cast back.
            e.Result = result;
        }

        private void FinaliceLaActualizacionDelQR(object sender, RunWorkerCompletedEventArgs e)
        {
            var unObjeto = RuntimeHelpers.GetObjectValue(e.Result);
            MuestreElResultadoObtenido((RespuestaAlRenovarCodigoQR)unObjeto);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Can be called from another thread; Invoke runs Close and Dispose on the UI thread, and
        /// the return keeps them from running twice.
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
                return;
            }
            Close();
            Dispose();
        }

        private void rtbInformacion_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            NavegadorWeb.IngreseALaPaginaDeSoporte();
        }

        private void Formulario_Closing(object sender, FormClosingEventArgs e)
        {
            // When the flag is set, the console button is enabled only while the session is
            // connected and disabled otherwise.
            if (debeHabilitarElBoton)
            {
                if (Sesion.Instancia.Estado != EstadoDeConexion.Conectado)
                {
                    FormularioConsola.laInstancia.DeshabiliteElBotonRegistroMovil();
                    return;
                }
                FormularioConsola.laInstancia.HabiliteElBotonRegistroMovil();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The timer was created with this container, so disposing it also stops and
                // releases the timer.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Sets the timer to one-second ticks, lays out the fixed 606×506 window above other
        /// windows, and makes the close button the CancelButton, so pressing Esc also closes the
        /// form through btnCerrar_Click.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            Contador = new Timer(components);
            PictureBox1 = new PictureBox();
            btnCerrar = new BotonRedondeado();
            rtbInformacion = new RichTextBox();
            pbxQR = new PictureBox();
            lblLineaPrincipal = new Label();
            lblAyudaTitulo = new Label();
            ((ISupportInitialize)PictureBox1).BeginInit();
            ((ISupportInitialize)pbxQR).BeginInit();
            SuspendLayout();
            Contador.Interval = 1000;
            PictureBox1.Image = My.Resources.Resources.logo_firma_digital;
            PictureBox1.Location = new Point(543, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(33, 33);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            btnCerrar.BackColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BackgroundColor = Color.FromArgb(231, 55, 71);
            btnCerrar.BorderColor = Color.PaleVioletRed;
            btnCerrar.BorderRadius = 12;
            btnCerrar.BorderSize = 0;
            btnCerrar.DialogResult = DialogResult.Cancel;
            btnCerrar.FlatAppearance.BorderSize = 0;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Font = new Font("Arial", 11f);
            btnCerrar.ForeColor = SystemColors.Window;
            btnCerrar.Location = new Point(464, 442);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(112, 34);
            btnCerrar.TabIndex = 3;
            btnCerrar.Text = "Cerrar";
            btnCerrar.TextColor = SystemColors.Window;
            btnCerrar.UseVisualStyleBackColor = false;
            rtbInformacion.AccessibleRole = AccessibleRole.StaticText;
            rtbInformacion.BackColor = Color.White;
            rtbInformacion.BorderStyle = BorderStyle.None;
            rtbInformacion.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbInformacion.ForeColor = Color.FromArgb(39, 64, 99);
            rtbInformacion.Location = new Point(30, 82);
            rtbInformacion.Margin = new Padding(2);
            rtbInformacion.Name = "rtbInformacion";
            rtbInformacion.ReadOnly = true;
            rtbInformacion.Size = new Size(546, 193);
            rtbInformacion.TabIndex = 2;
            rtbInformacion.Text = "";
            pbxQR.Location = new Point(209, 279);
            pbxQR.Margin = new Padding(2);
            pbxQR.Name = "pbxQR";
            pbxQR.Size = new Size(188, 187);
            pbxQR.TabIndex = 15;
            pbxQR.TabStop = false;
            lblLineaPrincipal.BackColor = Color.FromArgb(39, 64, 99);
            lblLineaPrincipal.BorderStyle = BorderStyle.Fixed3D;
            lblLineaPrincipal.Location = new Point(30, 60);
            lblLineaPrincipal.Margin = new Padding(2, 0, 2, 0);
            lblLineaPrincipal.Name = "lblLineaPrincipal";
            lblLineaPrincipal.Size = new Size(546, 1);
            lblLineaPrincipal.TabIndex = 1;
            lblAyudaTitulo.AutoSize = true;
            lblAyudaTitulo.Font = new Font("Arial", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAyudaTitulo.ForeColor = Color.FromArgb(39, 64, 99);
            lblAyudaTitulo.Location = new Point(30, 30);
            lblAyudaTitulo.Margin = new Padding(2, 0, 2, 0);
            lblAyudaTitulo.Name = "lblAyudaTitulo";
            lblAyudaTitulo.Size = new Size(443, 27);
            lblAyudaTitulo.TabIndex = 0;
            lblAyudaTitulo.Text = "Registro de Dispositivo Móvil Código QR";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            CancelButton = btnCerrar;
            ClientSize = new Size(606, 506);
            Controls.Add(lblLineaPrincipal);
            Controls.Add(lblAyudaTitulo);
            Controls.Add(pbxQR);
            Controls.Add(rtbInformacion);
            Controls.Add(PictureBox1);
            Controls.Add(btnCerrar);
            Margin = new Padding(4);
            MaximumSize = new Size(606, 506);
            MinimumSize = new Size(606, 506);
            Name = "FormularioDeRegMovilRegistrar";
            Text = "Agente GAUDI -Registro de Dispositivo Móvil Código QR";
            TopMost = true;
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)pbxQR).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
